/*
 * Builds a clickable button out of nested panels. An outer panel carries the check-state
 * background image, and an inset view panel is split vertically into an image panel on top,
 * holding a picture box, and a text panel below, holding two stacked labels. Most properties pass
 * straight through to those inner controls. The layout-related properties store a value and then
 * call SetControlSize, which shares out heights among panels and labels as parts are shown or
 * hidden. Mouse presses and releases on any inner part go to shared raise methods, and in check
 * mode each release toggles Checked before MouseUp and Click are raised.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZENMETOR.Util
{
    /// <summary>
    /// POSET Button(KBase) - POS ÀüÀÚ»ê¿¡ »ç¿ëÇÏ´Â UserControl ÀÔ´Ï´Ù.
    /// </summary>
    public class POSKButton2 : UserControl
    {
        #region µû¸áÇÊµå

        /// <summary>
        /// Vertical space between the bottom of Text0 and the top of Text1 when both labels are
        /// shown; only SetControlSize reads it.
        /// </summary>
        private int m_intTextGap = 0;

        private object m_objDataTag = null;

        /// <summary>
        /// Margin of the labels inside the text panel, applied on both sides: X is subtracted twice
        /// from the label width, and Y is subtracted twice from the height available to the labels.
        /// </summary>
        private Point m_pntTextLocation = new Point(10, 10);

        /// <summary>
        /// When false, mouse releases never toggle m_bChecked, and ChangeBackgroundImage ignores
        /// m_bChecked.
        /// </summary>
        private bool m_bUsedCheck = false;

        private bool m_bChecked = false;

        private bool m_bUseImage = true;

        private bool m_bUseText = true;

        private bool m_bUseText0 = true;

        private bool m_bUseText1 = true;

        /// <summary>
        /// Background for the unchecked state, and for every state when check mode is off; see
        /// ChangeBackgroundImage.
        /// </summary>
        private Image m_imgUnCheckedImage = null;

        private Image m_imgCheckedImage = null;

        /// <summary>
        /// Outer panel docked to fill the control; it carries BackColor, BackgroundImage and
        /// BackgroundImageLayout for the whole button.
        /// </summary>
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// Inset area inside pnlMain holding pnlImage and pnlText. It is anchored on all four
        /// sides, so it is the part that stretches when the control is resized.
        /// </summary>
        private System.Windows.Forms.Panel pnlView;
        private System.Windows.Forms.Panel pnlImage;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblText0;

        //! Container
        private System.ComponentModel.IContainer components = null;

    #endregion

        #region ÀÌº¥Æ®
        
        //! Checked ÀÌº¥Æ®
        public event POSKButton2EventHandler CheckedChanged;

        //! Click ÀÌº¥Æ®
        public event POSKButton2EventHandler Click;

        //! MouseUp ÀÌº¥Æ®
        public event POSKButton2EventHandler MouseUp;

        //! MouseDown ÀÌº¥Æ®
        public event POSKButton2EventHandler MouseDown;

        #endregion

        #region ¼Ó¼º

    #region ÀÀ¿ë ¼Ó¼º

        /// <summary>
        /// ¹öÆ°ÀÇ Checked ±â´ÉÀ» »ç¿ëÇÒÁö ¿©ºÎ¸¦ °áÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("¹öÆ°ÀÇ Checked ±â´ÉÀ» »ç¿ëÇÒÁö ¿©ºÎ¸¦ °áÁ¤ÇÑ´Ù.")]
        public bool UseChecked
        {
            get { return m_bUsedCheck; }
            set
            {
                m_bUsedCheck = value;
                // Switching check mode off forces the unchecked state through the Checked setter,
                // so CheckedChanged is raised with false even if the button was already unchecked.
                if (!value) Checked = false;
                ChangeBackgroundImage();
            }
        }

        /// <summary>
        /// Checked ¼Ó¼ºÀ» ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Checked ¼Ó¼ºÀ» ÁöÁ¤ÇÑ´Ù.")]
        public bool Checked
        {
            get { return m_bChecked; }
            set {
                // There is no comparison with the old value: every assignment, including the same
                // value, refreshes the background and raises CheckedChanged.
                m_bChecked = value;
                ChangeBackgroundImage();
                OnCheckedChanged();
            }
        }

        /// <summary>
        /// UnChecked ÀÌ¹ÌÁö¸¦ ¼³Á¤ÇÑ´Ù. UsedChecked ¼Ó¼ºÀÌ FalseÀÏ °æ¿ì, ±âº» Image°¡ µÈ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("UnChecked ÀÌ¹ÌÁö¸¦ ¼³Á¤ÇÑ´Ù. UsedChecked ¼Ó¼ºÀÌ FalseÀÏ °æ¿ì, ±âº» Image°¡ µÈ´Ù.")]
        public Image UnCheckedImage
        {
            get { return m_imgUnCheckedImage; }
            set {
                m_imgUnCheckedImage = value;
                ChangeBackgroundImage();
            }
        }

        /// <summary>
        /// Checked ÀÌ¹ÌÁö¸¦ ¼³Á¤ÇÑ´Ù. UsedChecked ¼Ó¼ºÀÌ trueÀÏ °æ¿ì, Checked Image·Î »ç¿ëµÈ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Checked ÀÌ¹ÌÁö¸¦ ¼³Á¤ÇÑ´Ù. UsedChecked ¼Ó¼ºÀÌ trueÀÏ °æ¿ì, Checked Image·Î »ç¿ëµÈ´Ù.")]
        public Image CheckedImage
        {
            get { return m_imgCheckedImage; }
            set {
                m_imgCheckedImage = value;
                ChangeBackgroundImage();
            }
        }

        /// <summary>
        /// DataTag¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("DataTag¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public object DataTag
        {
            get { return m_objDataTag; }
            set { m_objDataTag = value; }
        }

        /// <summary>
        /// Image¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Image¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Image Image
        {
            // Stored as the picture box's BackgroundImage rather than its Image, which is why
            // ImageLayout, a background layout, controls how it is drawn.
            get { return picImage.BackgroundImage; }
            set { picImage.BackgroundImage = value; }
        }

        /// <summary>
        /// ImageLayout¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("ImageLayout¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public ImageLayout ImageLayout
        {
            get { return picImage.BackgroundImageLayout; }
            set { picImage.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// BackgroundImageLayout¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("BackgroundImageLayout¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public override ImageLayout BackgroundImageLayout
        {
            // Applies to pnlMain, the control that shows the checked or unchecked image, so this
            // layout governs those images.
            get { return pnlMain.BackgroundImageLayout; }
            set { pnlMain.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// BackColor¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("BackColor¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public override Color BackColor
        {
            // Redirected to pnlMain, so the UserControl's own BackColor stays at its default. The
            // designer code assigns Transparent through this override after setting WhiteSmoke on
            // pnlMain directly, so pnlMain ends up Transparent.
            get { return pnlMain.BackColor; }
            set { pnlMain.BackColor = value; }
        }

        /// <summary>
        /// ImageBackColor¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("ImageBackColor¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Color ImageBackColor
        {
            get { return picImage.BackColor; }
            set { picImage.BackColor = value; }
        }

        /// <summary>
        /// Image PanelÀÇ BackColor¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Image PanelÀÇ BackColor¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Color ImagePanelBackColor
        {
            get { return pnlImage.BackColor; }
            set { pnlImage.BackColor = value; }
        }

        /// <summary>
        /// Text PanelÀÇ BackColor¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text PanelÀÇ BackColor¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Color TextPanelBackColor
        {
            get { return pnlText.BackColor; }
            set { pnlText.BackColor = value; }
        }

        /// <summary>
        /// Text0ÀÇ BackColor¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text0ÀÇ BackColor¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Color Text0BackColor
        {
            get { return lblText0.BackColor; }
            set { lblText0.BackColor = value; }
        }

        /// <summary>
        /// Text0ÀÇ Font¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text0ÀÇ Font¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Font Text0Font
        {
            get { return lblText0.Font; }
            set { lblText0.Font = value; }
        }

        /// <summary>
        /// Text0ÀÇ ForeColor¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text0ÀÇ ForeColor¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Color Text0ForeColor
        {
            get { return lblText0.ForeColor; }
            set { lblText0.ForeColor = value; }
        }

        /// <summary>
        /// Text1ÀÇ BackColor¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text1ÀÇ BackColor¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Color Text1BackColor
        {
            get { return lblText1.BackColor; }
            set { lblText1.BackColor = value; }
        }

        /// <summary>
        /// Text1ÀÇ Font¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text1ÀÇ Font¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Font Text1Font
        {
            get { return lblText1.Font; }
            set { lblText1.Font = value; }
        }

        /// <summary>
        /// Text1ÀÇ ForeColor¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text1ÀÇ ForeColor¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public Color Text1ForeColor
        {
            get { return lblText1.ForeColor; }
            set { lblText1.ForeColor = value; }
        }

        /// <summary>
        /// Image Panel »ç¿ë ¿©ºÎ¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Image Panel »ç¿ë ¿©ºÎ¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public bool UseImage
        {
            // Visible reads false while any parent is hidden, so the requested state is kept in a
            // field and SetControlSize lays out from that.
            get { return m_bUseImage; }
            set {
                m_bUseImage = value;
                // Hiding the panel alone would leave its space empty; SetControlSize then hands
                // the view height to whichever panel remains.
                pnlImage.Visible = value;
                SetControlSize();
            }
        }

        /// <summary>
        /// Text Panel »ç¿ë ¿©ºÎ¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text Panel »ç¿ë ¿©ºÎ¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public bool UseText
        {
            get { return m_bUseText; }
            set {
                m_bUseText = value;
                pnlText.Visible = value;
                SetControlSize();
            }
        }

        /// <summary>
        /// Text0ÀÇ »ç¿ë¿©ºÎ¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text0ÀÇ »ç¿ë¿©ºÎ¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public bool UseText0
        {
            get { return m_bUseText0; }
            set {
                m_bUseText0 = value;
                // Same pattern one level down: the label part of SetControlSize reads this flag
                // and gives the full text area to the label left visible.
                lblText0.Visible = value;
                SetControlSize();
            }
        }

        /// <summary>
        /// Text1ÀÇ »ç¿ë¿©ºÎ¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text1ÀÇ »ç¿ë¿©ºÎ¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public bool UseText1
        {
            get { return m_bUseText1; }
            set
            {
                m_bUseText1 = value;
                lblText1.Visible = value;
                SetControlSize();
            }
        }

        #endregion

    #region ÄÜÆ®·Ñ ¼Ó¼º

        /// <summary>
        /// Image Panel¾È¿¡¼­ÀÇ Image LocationÀ» ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Image Panel¾È¿¡¼­ÀÇ Image LocationÀ» ÁöÁ¤ÇÑ´Ù.")]
        public Point ImageLocation
        {
            get { return picImage.Location; }
            set
            {
                picImage.Location = value;

                // The location doubles as a symmetric margin, because the picture box is sized so
                // the same gap appears on the right and bottom. With pnlImage 79x73 and (10,10),
                // the picture box becomes 59x53. Its four-side anchor keeps that margin when
                // SetControlSize later changes pnlImage's height.
                picImage.Width = pnlImage.Width - value.X * 2;
                picImage.Height = pnlImage.Height - value.Y * 2;
            }
        }

        /// <summary>
        /// Image Panel, Text Panel ÀüÃ¼ LocationÀ» ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Image Panel, Text Panel ÀüÃ¼ LocationÀ» ÁöÁ¤ÇÑ´Ù.")]
        public Point ViewLocation
        {
            get { return pnlView.Location; }
            set
            {
                pnlView.Location = value;

                // Same symmetric-margin rule for the view inside pnlMain: with pnlMain 99x164 and
                // (10,10), the view becomes 79x144.
                pnlView.Width = pnlMain.Width - value.X * 2;
                pnlView.Height = pnlMain.Height - value.Y * 2;

                // The view height changed, so the image/text split and the label heights must be
                // recomputed to fill it.
                SetControlSize();
            }
        }

        /// <summary>
        /// TextµéÀÇ LocationÀ» ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("TextµéÀÇ LocationÀ» ÁöÁ¤ÇÑ´Ù.")]
        public Point TextLocation
        {
            get { return m_pntTextLocation; }
            set {
                m_pntTextLocation = value;
                SetControlSize();
            }
        }

        /// <summary>
        /// Text0°ú Text1 »çÀÌÀÇ °£°ÝÀ» ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text0°ú Text1 »çÀÌÀÇ °£°ÝÀ» ÁöÁ¤ÇÑ´Ù.")]
        public int TextGap
        {
            get { return m_intTextGap; }
            set
            {
                m_intTextGap = value;
                SetControlSize();
            }
        }

        /// <summary>
        /// Image PanelÀÇ Height¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Image PanelÀÇ Height¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public int ImagePanelHeight
        {
            get { return pnlImage.Height; }
            set
            {
                // The new image height is kept, and SetControlSize gives the rest of the view to
                // the text panel. The exception is when the image panel now exactly matches the
                // view's size; then it is shrunk to leave the text panel its height.
                pnlImage.Height = value;
                SetControlSize();
            }
        }

        /// <summary>
        /// Text0ÀÇ Height¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text0ÀÇ Height¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public int Text0Height
        {
            get { return lblText0.Height; }
            set
            {
                // Likewise, Text0 keeps its new height and Text1 takes the remainder. The
                // exception is when Text0 now exactly fills the text area; then Text0 is shrunk to
                // make room for Text1 instead.
                lblText0.Height = value;
                SetControlSize();
            }
        }

        /// <summary>
        /// Text0ÀÇ Text¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text0ÀÇ Text¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public string Text0_Text
        {
            get { return lblText0.Text; }
            // Text changes do not trigger SetControlSize, so the label sizes stay as laid out and
            // the text is centred by the MiddleCenter alignment set in the designer code.
            set { lblText0.Text = value; }
        }

        /// <summary>
        /// Text1ÀÇ Text¸¦ ÁöÁ¤ÇÑ´Ù.
        /// </summary>
        [Category("POSProperty"), Description("Text1ÀÇ Text¸¦ ÁöÁ¤ÇÑ´Ù.")]
        public string Text1_Text
        {
            get { return lblText1.Text; }
            set { lblText1.Text = value; }
        }

        #endregion 

    #endregion

        #region »ý¼ºÀÚ

        /// <summary>
        /// »ý¼ºÀÚ
        /// </summary>
        public POSKButton2()
        {
            InitializeComponent();

            // Has the control paint itself in a single pass into an off-screen buffer, to reduce
            // flicker from the nested panels.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #endregion

        #region ¸Þ¼­µå

    #region ÀÌ¹ÌÁö º¯°æ

        /// <summary>
        /// UsedChecked ¹× Checked °ª¿¡ µû¶ó ¹è°æ ÀÌ¹ÌÁö¸¦ º¯°æÇÑ´Ù.
        /// </summary>
        private void ChangeBackgroundImage()
        {
            // Chooses pnlMain's background. In check mode it is the checked or unchecked image,
            // and a null image clears the background.
            if (m_bUsedCheck)
            {
                if (m_bChecked)
                {
                    pnlMain.BackgroundImage = m_imgCheckedImage;
                }
                else
                {
                    pnlMain.BackgroundImage = m_imgUnCheckedImage;
                }
            }
            else
            {
                // Outside check mode, a null unchecked image leaves whatever background pnlMain
                // already had. So if check mode is turned off while checked, the checked image
                // stays until an unchecked image is assigned.
                if (m_imgUnCheckedImage != null)
                    pnlMain.BackgroundImage = m_imgUnCheckedImage;
            }
        }

    #endregion

    #region ÄÜÆ®·Ñ Size ¼º¤À

        /// <summary>
        /// ÈÀÖÀ¸¸é Á¡Á¡ º¸¿©ÁÖ°í ¾È ÈÀÖÀ¸¸é ¸ð¾Æº¸¿©ÁÖ´Â ¹ö±×¸¦ Á¤¸®ÇÑ´Ù.
        /// </summary>
        private void SetControlSize()
        { 
            // Shares the view height between the image and text panels, then shares the text
            // panel's height between the two labels. Text is placed at y = pnlImage.Height, which
            // relies on pnlImage staying at the top of the view. Equality checks detect a part
            // that was stretched to fill the space while its neighbour was hidden, and shrink it
            // back so the neighbour regains its earlier height. With neither panel enabled, the
            // panels are left as they are.
            if(m_bUseImage && m_bUseText)
            {
                // The image panel fills the whole view, as it does after image-only mode, so it is
                // shrunk to let the text panel keep its own height below.
                if (pnlImage.Size == pnlView.Size)
                {
                        pnlImage.Height = pnlView.Height - pnlText.Height;
                        pnlText.Location = new Point(pnlImage.Location.X, pnlImage.Height);
                }
                else
                {
                    // Otherwise the image height is kept and the text panel fills the rest: a view
                    // of 144 with an image of 73 places the text at y 73 with height 71.
                    pnlText.Location = new Point(pnlImage.Location.X, pnlImage.Height);
                    pnlText.Height = pnlView.Height - pnlImage.Height;
                }
            }
            else if(m_bUseImage)
            {
                // The text panel still fills the view from a text-only stretch. It gets back the
                // height left beside the image, so it returns at that size when shown again, and
                // the image panel then takes the whole view.
                if (pnlText.Height == pnlView.Height && pnlImage.Height < pnlView.Height)
                    pnlText.Height = pnlView.Height - pnlImage.Height;
                pnlImage.Height = pnlView.Height;
            }
            else if(m_bUseText)
            {
                // Mirror of the image-only case; the text panel is also moved to the top, because
                // the hidden image no longer occupies that space.
                if (pnlImage.Height == pnlView.Height && pnlText.Height < pnlView.Height)
                    pnlImage.Height = pnlView.Height - pnlText.Height;
                pnlText.Height = pnlView.Height;
                pnlText.Location = new Point(0, 0);
            }

            // Label layout is skipped while the text panel is hidden and is redone the next time
            // any layout setter runs.
            if (m_bUseText)
            {
                if (m_bUseText0 && m_bUseText1)
                {
                    // Text0 fills the whole inner area, left over from Text0-only mode, so it is
                    // shrunk to leave Text1 its height plus the gap below.
                    if (lblText0.Width == pnlText.Width- m_pntTextLocation.X * 2 && lblText0.Height == pnlText.Height - m_pntTextLocation.Y * 2)
                    {
                        lblText0.Location = m_pntTextLocation;

                        lblText0.Height = pnlText.Height - (m_pntTextLocation.Y * 2 + m_intTextGap + lblText1.Height);
                        lblText1.Location = new Point(m_pntTextLocation.X, m_pntTextLocation.Y + m_intTextGap + lblText0.Height);
                    }
                    else
                    {
                        // Otherwise Text0 keeps its height and Text1 takes the remainder. With
                        // pnlText height 71, TextLocation (10,10), gap 0 and Text0 height 27,
                        // Text1 gets 71 - (20 + 0 + 27) = 24 and sits at y = 10 + 0 + 27 = 37.
                        lblText1.Height = pnlText.Height - (m_pntTextLocation.Y * 2 + m_intTextGap + lblText0.Height);
                        
                        lblText0.Location = m_pntTextLocation;
                        lblText1.Location = new Point(m_pntTextLocation.X, m_pntTextLocation.Y + m_intTextGap + lblText0.Height);
                    }

                    // Both labels span the text panel minus the margin on each side: 79 - 10 * 2 =
                    // 59.
                    lblText0.Width = lblText1.Width = pnlText.Width - m_pntTextLocation.X * 2;
                }
                else if (m_bUseText0)
                {
                    // Text1 was filling the area alone, so its share is restored before Text0
                    // takes the full area. Switching Text1 back on then gives it that height.
                    if (lblText1.Height == pnlText.Height - m_pntTextLocation.Y * 2 && lblText0.Height < lblText1.Height)
                        lblText1.Height = pnlText.Height - (m_pntTextLocation.Y * 2 + m_intTextGap + lblText0.Height);
                    lblText0.Location = m_pntTextLocation;
                    lblText0.Width = pnlText.Width - m_pntTextLocation.X * 2;
                    lblText0.Height = pnlText.Height - m_pntTextLocation.Y * 2;
                }
                else if (m_bUseText1)
                {
                    // Mirror case for Text1 shown alone.
                    if (lblText0.Height == pnlText.Height - m_pntTextLocation.Y * 2 && lblText1.Height < lblText0.Height)
                        lblText0.Height = pnlText.Height - (m_pntTextLocation.Y * 2 + m_intTextGap + lblText1.Height);
                    lblText1.Location = m_pntTextLocation;
                    lblText1.Width = pnlText.Width - m_pntTextLocation.X * 2;
                    lblText1.Height = pnlText.Height - m_pntTextLocation.Y * 2;
                }
            }
        }
    #endregion

    #region ÀÌº¥Æ®

        /// <summary>
        /// CheckedChanged ÀÌº¥Æ®¸¦ ¹ß»ý½ÃÅ°´Â ÇÔ¼ö
        /// </summary>
        protected void OnCheckedChanged()
        {
            // Passes the current Checked value as the second argument. It is raised after the
            // Checked setter has updated the background, so handlers see the new image.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, Checked);
            }
        }

        /// <summary>
        /// Click ÀÌº¥Æ®¸¦ ¹ß»ý½ÃÅ°´Â ÇÔ¼ö
        /// </summary>
        protected void OnMouseClick()
        {
            if (Click != null)
            {
                // Carries no event data; subscribers only learn from the sender which button was
                // clicked.
                Click(this, null);
            }
        }

        /// <summary>
        /// MouseUp ÀÌº¥Æ®¸¦ ¹ß»ý½ÃÅ°´Â ÇÔ¼ö
        /// </summary>
        protected void OnMouseUp()
        {
            if (MouseUp != null)
            {
                MouseUp(this, null);
            }

            // Click is raised on every mouse release, after MouseUp, without checking that the
            // press began on this control or that the pointer is still over it.
            OnMouseClick();
        }

        /// <summary>
        /// MouseDown ÀÌº¥Æ®¸¦ ¹ß»ý½ÃÅ°´Â ÇÔ¼ö
        /// </summary>
        protected void OnMouseDown()
        {
            if (MouseDown != null)
            {
                MouseDown(this, null);
            }
        }

    #endregion

        #endregion

        #region ÄÁÆ®·Ñ ÀÌº¥Æ®

    #region pnlMain

        /// <summary>
        /// Panel¿¡¼­ MouseDown ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void pnlMain_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown();
        }

        /// <summary>
        /// Panel¿¡¼­ MouseUp ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void pnlMain_MouseUp(object sender, MouseEventArgs e)
        {
            // Toggling first means CheckedChanged fires before MouseUp and Click, whose handlers
            // already see the new Checked value. Every MouseUp handler below follows the same
            // order. pnlView itself has no handlers, so a release on any exposed part of it raises
            // nothing.
            if (m_bUsedCheck) Checked = !m_bChecked;

            OnMouseUp();
        }
        #endregion

    #region pnlImage

        /// <summary>
        /// Panel¿¡¼­ MouseDown ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void pnlImage_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown();
        }

        /// <summary>
        /// Panel¿¡¼­ MouseUp ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void pnlImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bUsedCheck) Checked = !m_bChecked;
            
            OnMouseUp();
        }

        /// <summary>
        /// picImage MouseDown ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void picImage_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown();
        }

        /// <summary>
        /// picImage MouseUp ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void picImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bUsedCheck) Checked = !m_bChecked;

            OnMouseUp();
        }
    #endregion

    #region pnlText

        /// <summary>
        /// pnlText MouseDown ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void pnlText_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown();
        }

        /// <summary>
        /// pnlText MouseUp ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void pnlText_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bUsedCheck) Checked = !m_bChecked;

            OnMouseUp();
        }
    #endregion

    #region lblText0

        /// <summary>
        /// lblText0 MouseDown ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void lblText0_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown();
        }

        /// <summary>
        /// lblText0 MouseUp ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void lblText0_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bUsedCheck) Checked = !m_bChecked;

            OnMouseUp();
        }
    #endregion

    #region lblText1

        /// <summary>
        /// lblText1 MouseDown ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void lblText1_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown();
        }

        /// <summary>
        /// lblText1 MouseUp ÀÌº¥Æ®°¡ ¹ß»ýÇÏ¸é ÀÛµ¿ÇÏ´Â ÇÔ¼ö
        /// </summary>
        private void lblText1_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bUsedCheck) Checked = !m_bChecked;

            OnMouseUp();
        }
        #endregion

    #endregion

        #region InitializeComponent()

        /// <summary>
        /// Á¤¸®ÇÕ´Ï´Ù. 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the child panels and labels are
            // disposed by the base class as members of Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 99x164 control with a 10-pixel inset view of 79x144, split into a
        /// 73-high image panel and a 71-high text panel. pnlImage and pnlText are anchored top,
        /// left and right only, so their heights stay fixed when the control is resized, and no
        /// resize runs SetControlSize.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlView = new System.Windows.Forms.Panel();
            this.pnlText = new System.Windows.Forms.Panel();
            this.lblText1 = new System.Windows.Forms.Label();
            this.lblText0 = new System.Windows.Forms.Label();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlView.SuspendLayout();
            this.pnlText.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlView);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(99, 164);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseDown);
            this.pnlMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseUp);
            // 
            // pnlView
            // 
            this.pnlView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlView.Controls.Add(this.pnlText);
            this.pnlView.Controls.Add(this.pnlImage);
            this.pnlView.Location = new System.Drawing.Point(10, 10);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(79, 144);
            this.pnlView.TabIndex = 0;
            // 
            // pnlText
            // 
            this.pnlText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlText.BackColor = System.Drawing.Color.LightGray;
            this.pnlText.Controls.Add(this.lblText1);
            this.pnlText.Controls.Add(this.lblText0);
            this.pnlText.Location = new System.Drawing.Point(0, 73);
            this.pnlText.Name = "pnlText";
            this.pnlText.Size = new System.Drawing.Size(79, 71);
            this.pnlText.TabIndex = 1;
            this.pnlText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlText_MouseDown);
            this.pnlText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlText_MouseUp);
            // 
            // lblText1
            // 
            this.lblText1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblText1.BackColor = System.Drawing.Color.Silver;
            this.lblText1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblText1.Location = new System.Drawing.Point(10, 37);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(59, 26);
            this.lblText1.TabIndex = 2;
            this.lblText1.Text = "Text1";
            this.lblText1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblText1_MouseDown);
            this.lblText1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblText1_MouseUp);
            // 
            // lblText0
            // 
            this.lblText0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblText0.BackColor = System.Drawing.Color.DarkGray;
            this.lblText0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblText0.Location = new System.Drawing.Point(10, 10);
            this.lblText0.Name = "lblText0";
            this.lblText0.Size = new System.Drawing.Size(59, 27);
            this.lblText0.TabIndex = 1;
            this.lblText0.Text = "Text0";
            this.lblText0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblText0_MouseDown);
            this.lblText0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblText0_MouseUp);
            // 
            // pnlImage
            // 
            this.pnlImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlImage.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlImage.Controls.Add(this.picImage);
            this.pnlImage.Location = new System.Drawing.Point(0, 0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(79, 73);
            this.pnlImage.TabIndex = 0;
            this.pnlImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlImage_MouseDown);
            this.pnlImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlImage_MouseUp);
            // 
            // picImage
            // 
            this.picImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.picImage.BackColor = System.Drawing.Color.DarkGray;
            this.picImage.Location = new System.Drawing.Point(10, 10);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(59, 53);
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
            this.picImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseUp);
            // 
            // POSKButton2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            this.Name = "POSKButton2";
            this.Size = new System.Drawing.Size(99, 164);
            this.pnlMain.ResumeLayout(false);
            this.pnlView.ResumeLayout(false);
            this.pnlText.ResumeLayout(false);
            this.pnlImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
