using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RENRAVEL.CustomControl.Buttons
{
    /// <summary>
    /// 아이콘 버튼: draws Icon in the middle, one pixel down and to the right while pressed and
    /// greyed while disabled. The text is not drawn.
    /// </summary>
    public class PBIconButton : PBButtonBase
    {
        private Image m_imgIcon = null;

        [Browsable(true)]
        [DefaultValue(null)]
        [Category("PB OPTION")]
        public Image Icon
        {
            get { return (m_imgIcon); }
            set { m_imgIcon = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Icon != null)
            {
                int intOffset = Pressed ? 1 : 0;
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
