using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RENRAVEL.CustomControl.Buttons
{
    /// <summary>
    /// 아이콘 버튼: draws Icon in the middle, one pixel down and to the right while pressed and
    /// greyed while disabled. The text is not drawn.
    /// </summary>
    public class PBIconButton : Control, ILanguageChangable
    {
        private Image m_imgIcon = null;
        private PBCustomControlCommon.ButtonState m_enmButtonState = PBCustomControlCommon.ButtonState.None;

        [Browsable(true)]
        [DefaultValue("")]
        [Category("PB OPTION")]
        public string LanguageID { get; set; } = "";

        [Browsable(true)]
        [DefaultValue(null)]
        [Category("PB OPTION")]
        public Image Icon
        {
            get { return (m_imgIcon); }
            set { m_imgIcon = value; Invalidate(); }
        }

        public PBIconButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        private void SetButtonState(PBCustomControlCommon.ButtonState enmState)
        {
            m_enmButtonState = enmState;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                SetButtonState(PBCustomControlCommon.ButtonState.Pressed);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SetButtonState(PBCustomControlCommon.ButtonState.None);
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetButtonState(PBCustomControlCommon.ButtonState.None);
            base.OnMouseLeave(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackColor.A < 255)
                PBCustomControlCommon.DrawParentBackground(this, e.Graphics, InvokePaintBackground);
            using (SolidBrush brush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Icon != null)
            {
                int intOffset = (m_enmButtonState == PBCustomControlCommon.ButtonState.Pressed) ? 1 : 0;
                int intX = (Width - Icon.Width) / 2 + intOffset;
                int intY = (Height - Icon.Height) / 2 + intOffset;
                if (Enabled)
                    e.Graphics.DrawImage(Icon, intX, intY, Icon.Width, Icon.Height);
                else
                    ControlPaint.DrawImageDisabled(e.Graphics, Icon, intX, intY, BackColor);
            }
            base.OnPaint(e);
        }
    }
}
