using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENRAVEL.CustomControl.Panels
{
    /// <summary>
    /// 라운드 패널: OnPaint hands the drawing to DrawBase, and the corners outside the rounded
    /// path show the parent rather than BackColor.
    /// </summary>
    public class PBRoundPanel : Panel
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

        public PBRoundPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            PBCustomControlCommon.DrawParentBackground(this, e.Graphics, InvokePaintBackground);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            DrawBase(e.Graphics);
            base.OnPaint(e);
        }

        /// <summary>
        /// 배경 그리기: fills the rounded path with BackColor
        /// </summary>
        protected virtual void DrawBase(Graphics g)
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
