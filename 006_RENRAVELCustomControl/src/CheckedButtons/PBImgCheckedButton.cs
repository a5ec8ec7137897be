/*
 * Adds a checked state to the image button. A click flips Checked, which invalidates and raises
 * CheckedChanged only when the value actually changes. While checked, OnPaintBackground lays
 * CheckedBaseColor over the normal background. The overridden state getters put CheckedImage and
 * CheckedForeColor ahead of the base choices only when the button is enabled and not pressed, so
 * pressing a checked button still shows the pressed face. CheckState is a two-state view over the
 * same flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using RENRAVEL.CustomControl.Buttons;

namespace RENRAVEL.CustomControl.CheckedButtons
{
    /// <summary>
    /// 이미지 체크 버튼: an image button that a click checks and unchecks; while checked it shows
    /// CheckedImage over CheckedBaseColor with CheckedForeColor text.
    /// </summary>
    public class PBImgCheckedButton : PBBImgButton
    {
        private bool m_bChecked = false;
        private Image m_imgChecked = null;
        private Color m_enmCheckedBaseColor = Color.Transparent;
        private Color m_enmCheckedForeColor = Color.White;

        /// <summary>
        /// 추가 태그
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public object TagEx { get; set; }

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("PB OPTION")]
        public bool Checked
        {
            get { return (m_bChecked); }
            set
            {
                // Setting the value it already has returns early, so CheckedChanged fires once per
                // real change; setting CheckState to Checked twice raises it once.
                if (m_bChecked == value)
                    return;
                m_bChecked = value;
                Invalidate();
                OnCheckedChanged(EventArgs.Empty);
            }
        }

        [Browsable(true)]
        [DefaultValue(typeof(CheckState), "Unchecked")]
        [Category("PB OPTION")]
        public CheckState CheckState
        {
            get { return (m_bChecked ? CheckState.Checked : CheckState.Unchecked); }
            // Any value other than Unchecked, Indeterminate included, sets checked, and reading it
            // back gives Checked, so Indeterminate does not round-trip.
            set { Checked = (value != CheckState.Unchecked); }
        }

        [Browsable(true)]
        [DefaultValue(null)]
        [Category("PB OPTION")]
        public Image CheckedImage
        {
            get { return (m_imgChecked); }
            set { m_imgChecked = value; Invalidate(); }
        }

        [Browsable(true)]
        [DefaultValue(typeof(Color), "Transparent")]
        [Category("PB OPTION")]
        public Color CheckedBaseColor
        {
            get { return (m_enmCheckedBaseColor); }
            set { m_enmCheckedBaseColor = value; Invalidate(); }
        }

        [Browsable(true)]
        [DefaultValue(typeof(Color), "White")]
        [Category("PB OPTION")]
        public Color CheckedForeColor
        {
            get { return (m_enmCheckedForeColor); }
            set { m_enmCheckedForeColor = value; Invalidate(); }
        }

        /// <summary>
        /// 체크 상태가 변경될 때 발생
        /// </summary>
        public event EventHandler CheckedChanged;

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }

        protected override void OnClick(EventArgs e)
        {
            // The toggle runs before base.OnClick, so Click handlers already see the new Checked
            // value, after CheckedChanged has fired.
            Checked = !Checked;
            base.OnClick(e);
        }

        internal override Image GetStateImage()
        {
            // Enabled, checked and held down with MouseDownImage set, the call falls to the base
            // and shows MouseDownImage; once released it shows CheckedImage. With CheckedImage
            // null the base rules apply even while checked.
            if (Enabled && Checked && !Pressed && CheckedImage != null)
                return (CheckedImage);
            return (base.GetStateImage());
        }

        internal override Color GetStateForeColor()
        {
            // The same enabled, checked and not pressed test as the image, so text colour and face
            // switch together.
            if (Enabled && Checked && !Pressed)
                return (CheckedForeColor);
            return (base.GetStateForeColor());
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The fill comes after the base background, so with the default Transparent the
            // background stays as it was. Because it is painted here, it sits under the image and
            // text that OnPaint draws.
            base.OnPaintBackground(e);
            if (Checked)
                using (SolidBrush brush = new SolidBrush(CheckedBaseColor))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
