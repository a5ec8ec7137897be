using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RENRAVEL.CustomControl.Buttons
{
    /// <summary>
    /// 버튼 공통: LanguageID, the pressed state that the left mouse button sets and a release or
    /// leave clears, and the background (what lies behind the button, then BackColor).
    /// </summary>
    public abstract class PBButtonBase : Control, ILanguageChangable
    {
        private PBCustomControlCommon.ButtonState m_enmButtonState = PBCustomControlCommon.ButtonState.None;

        [Browsable(true)]
        [DefaultValue("")]
        [Category("PB OPTION")]
        public string LanguageID { get; set; } = "";

        /// <summary>
        /// 눌림 상태
        /// </summary>
        internal bool Pressed
        {
            get { return (m_enmButtonState == PBCustomControlCommon.ButtonState.Pressed); }
        }

        protected PBButtonBase()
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

        /// <summary>
        /// The state image or icon is drawn in OnPaint, so only what lies behind the button and
        /// BackColor are painted here.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackColor.A < 255)
                PBCustomControlCommon.DrawParentBackground(this, e.Graphics, InvokePaintBackground);
            using (SolidBrush brush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
