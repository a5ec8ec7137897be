/*
 * Extends the C1Button from the C1Input library with the same extras as POSButton: a free TagEx
 * value and an optional swap of BackgroundImage to CImage while the mouse is held. Painting stays
 * with the library. The constructor turns on double buffering, the Office2007Blue visual style and
 * a 9-point Arial font. InitializeComponent attaches the MouseDown and MouseUp handlers, which
 * share m_orgback to restore the original background.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using C1.Win.C1Input;

namespace ZENMETOR.Util
{
    public class POSc1Button : C1.Win.C1Input.C1Button
    {
        #region Variables

        private object m_TagEx;
        private Image m_image;
        private Image m_orgback;
        /// <summary>
        /// True by default, which turns the background swap off.
        /// </summary>
        private bool m_imglock = true;

        #endregion

        #region Constructor

        public POSc1Button()
        {
            InitializeComponent();

            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // UpdateStyles reapplies the changed style bits to the control.
            this.UpdateStyles();

            this.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.Font = new System.Drawing.Font("Arial", 9.0F);
        }

        #endregion

        #region Properties

        [Category("POSProperty"), Description("Tag Extension")]
        public object TagEx
        {
            get { return m_TagEx; }
            set { m_TagEx = value; }
        }

        [Category("POSProperty"), Description("Tag Extension")]
        public bool IMGLOCK
        {
            get { return m_imglock; }
            set { m_imglock = value; }
        }
        
        [Category("POSProperty"), Description("Clicked Image")]
        public Image CImage
        {
            get { return m_image; }
            set { m_image = value; }
        }

        #endregion

        #region EventAction

        /// <summary>
        /// Runs for any mouse button; the current background is saved before CImage replaces it, so
        /// MouseUp can put it back.
        /// </summary>
        private void POSButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (!m_imglock)
            {
                m_orgback = this.BackgroundImage;
                this.BackgroundImage = m_image;
            }
        }

        private void POSButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_imglock)
                this.BackgroundImage = m_orgback;
        }

        #endregion

        #region Designer Function

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.POSButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.POSButton_MouseUp);
        }

        #endregion

    }
}
