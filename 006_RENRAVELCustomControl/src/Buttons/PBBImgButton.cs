/*
 * Draws a button from images. OnPaint asks GetStateImage for the face that matches the Enabled and
 * Pressed state and stretches it over the client area. It then draws Text on top in
 * GetStateForeColor with the TextAlign string format, and calls the base paint last. Pressed comes
 * from PBButtonBase, which sets it on a left mouse down, clears it on mouse up or leave, and
 * invalidates, so each state change repaints through this path. The two state getters are virtual,
 * so a derived button can put its own states ahead of these.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RENRAVEL.CustomControl.Buttons
{
    /// <summary>
    /// 이미지 버튼: BackgroundImage is the normal face, MouseDownImage the pressed one and
    /// DisableImage the disabled one, each stretched over the button, with the text on top in the
    /// state's colour.
    /// </summary>
    public class PBBImgButton : PBButtonBase
    {
        /// <summary>
        /// Both optional images default to null, which GetStateImage treats as use BackgroundImage
        /// instead.
        /// </summary>
        private Image m_imgMouseDown = null;
        private Image m_imgDisable = null;
        private Color m_enmMouseDownForeColor = Color.White;
        private Color m_enmDisableForeColor = Color.DimGray;
        private ContentAlignment m_enmTextAlign = ContentAlignment.MiddleCenter;

        [Browsable(true)]
        [DefaultValue(null)]
        [Category("PB OPTION")]
        public Image MouseDownImage
        {
            get { return (m_imgMouseDown); }
            set { m_imgMouseDown = value; Invalidate(); }
        }

        [Browsable(true)]
        [DefaultValue(null)]
        [Category("PB OPTION")]
        public Image DisableImage
        {
            get { return (m_imgDisable); }
            set { m_imgDisable = value; Invalidate(); }
        }

        [Browsable(true)]
        [DefaultValue(typeof(Color), "White")]
        [Category("PB OPTION")]
        public Color MouseDownForeColor
        {
            get { return (m_enmMouseDownForeColor); }
            set { m_enmMouseDownForeColor = value; Invalidate(); }
        }

        [Browsable(true)]
        [DefaultValue(typeof(Color), "DimGray")]
        [Category("PB OPTION")]
        public Color DisableForeColor
        {
            get { return (m_enmDisableForeColor); }
            set { m_enmDisableForeColor = value; Invalidate(); }
        }

        [Browsable(true)]
        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        [Category("PB OPTION")]
        public ContentAlignment TextAlign
        {
            get { return (m_enmTextAlign); }
            set { m_enmTextAlign = value; Invalidate(); }
        }

        /// <summary>
        /// Invalidates because OnPaint draws the text itself, so a new Text only shows after a
        /// repaint.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// 상태 이미지: a state without its own image falls back to BackgroundImage.
        /// </summary>
        internal virtual Image GetStateImage()
        {
            // Disabled is checked before pressed. A disabled button held down with only
            // MouseDownImage set still shows BackgroundImage, because the pressed branch also
            // requires Enabled.
            if (!Enabled && DisableImage != null)
                return (DisableImage);
            if (Enabled && Pressed && MouseDownImage != null)
                return (MouseDownImage);
            return (BackgroundImage);
        }

        /// <summary>
        /// 상태 글자색
        /// </summary>
        internal virtual Color GetStateForeColor()
        {
            // A disabled button always uses DisableForeColor, even while pressed; unlike the
            // images, the colours have no fallback.
            if (!Enabled)
                return (DisableForeColor);
            return (Pressed ? MouseDownForeColor : ForeColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With no state image and no BackgroundImage nothing is stretched, but the text is
            // still drawn over what OnPaintBackground painted.
            Image img = GetStateImage();
            if (img != null)
                e.Graphics.DrawImage(img, ClientRectangle);

            using (StringFormat sf = PBCustomControlCommon.GetStringFormat(TextAlign))
            using (SolidBrush brush = new SolidBrush(GetStateForeColor()))
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, sf);

            base.OnPaint(e);
        }
    }
}
