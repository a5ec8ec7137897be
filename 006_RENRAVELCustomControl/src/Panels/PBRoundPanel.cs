using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENRAVEL.CustomControl.Panels
{
    /// <summary>
    /// 라운드 패널: one Radius for all four corners.
    /// </summary>
    public class PBRoundPanel : PBRoundPanelBase
    {
        private int m_intRadius = 8;

        /// <summary>
        /// 반경
        /// </summary>
        [Browsable(true)]
        [DefaultValue(8)]
        [Category("PB OPTION")]
        public int Radius
        {
            get { return (m_intRadius); }
            set
            {
                m_intRadius = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 배경 그리기: fills the rounded path with BackColor
        /// </summary>
        protected override void DrawBase(Graphics g)
        {
            Rectangle rectBorder = ClientRectangle;
            rectBorder.Width -= 1;
            rectBorder.Height -= 1;
            using (GraphicsPath gpPath = PBCustomControlCommon.GetRoundRect((RectangleF)rectBorder, Radius))
            using (SolidBrush brush = new SolidBrush(BackColor))
                g.FillPath(brush, gpPath);
        }
    }
}
