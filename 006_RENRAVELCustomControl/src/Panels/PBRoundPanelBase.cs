using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENRAVEL.CustomControl.Panels
{
    /// <summary>
    /// 라운드 패널 공통: OnPaint hands the drawing to DrawBase, and the corners outside the rounded
    /// path show the parent rather than BackColor.
    /// </summary>
    public abstract class PBRoundPanelBase : Panel
    {
        protected PBRoundPanelBase()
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
        /// 배경 그리기
        /// </summary>
        protected abstract void DrawBase(Graphics g);
    }
}
