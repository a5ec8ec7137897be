using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENRAVEL.CustomControl.Panels
{
    /// <summary>
    /// 코너별 라운드 패널: like PBRoundPanel, with one radius per corner.
    /// </summary>
    public class PBRoundControlPanel : Panel
    {
        private int m_intLeftTopRadius = 8;
        private int m_intRightTopRadius = 8;
        private int m_intRightBottomRadius = 8;
        private int m_intLeftBottomRadius = 8;

        [Browsable(true)]
        [DefaultValue(8)]
        [Category("PB OPTION")]
        public int LeftTopRadius
        {
            get { return (m_intLeftTopRadius); }
            set { m_intLeftTopRadius = value; Invalidate(); }
        }

        [Browsable(true)]
        [DefaultValue(8)]
        [Category("PB OPTION")]
        public int RightTopRadius
        {
            get { return (m_intRightTopRadius); }
            set { m_intRightTopRadius = value; Invalidate(); }
        }

        [Browsable(true)]
        [DefaultValue(8)]
        [Category("PB OPTION")]
        public int RightBottomRadius
        {
            get { return (m_intRightBottomRadius); }
            set { m_intRightBottomRadius = value; Invalidate(); }
        }

        [Browsable(true)]
        [DefaultValue(8)]
        [Category("PB OPTION")]
        public int LeftBottomRadius
        {
            get { return (m_intLeftBottomRadius); }
            set { m_intLeftBottomRadius = value; Invalidate(); }
        }

        public PBRoundControlPanel()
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
            using (GraphicsPath gpPath = PBCustomControlCommon.GetRoundRect((RectangleF)rectBorder,
                LeftTopRadius, RightTopRadius, RightBottomRadius, LeftBottomRadius))
            using (SolidBrush brush = new SolidBrush(BackColor))
                g.FillPath(brush, gpPath);
        }
    }
}
