/*
 * A panel drawn as a flat rectangle with a drop shadow. A shadow rectangle offset down and to the
 * right is filled first, then the base rectangle is filled and stroked on top of it, which leaves
 * the shadow showing as a band along the right and bottom. Each color and the stroke size
 * invalidate the control when set. All three colors start as Transparent, so nothing shows until
 * they are assigned.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENRAVEL.CustomControl.Panels
{
    public class PBSLinePanel : Panel
    {
        #region - Property -

        /// <summary>
        /// 그림자 색상 가져오기 또는 설정
        /// </summary>
        public Color ShadowColor
        {
            get { return shadowColor; }
            set
            {
                shadowColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 배경 색상 가져오기 또는 설정
        /// </summary>
        public Color BaseColor
        {
            get { return baseColor; }
            set
            {
                baseColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 외곡선 색상 가져오기 또는 설정
        /// </summary>
        public Color StrokeColor
        {
            get { return strokeColor; }
            set
            {
                strokeColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 외곡선 굵기 가져오기 또는 설정
        /// </summary>
        public float StrokeSize
        {
            get { return strokeSize; }
            set
            {
                strokeSize = value;
                this.Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// 그림자 색상
        /// </summary>
        private Color shadowColor = Color.Transparent;
        /// <summary>
        /// 배경
        /// </summary>
        private Color baseColor = Color.Transparent;
        /// <summary>
        /// 외곡선 색상
        /// </summary>
        private Color strokeColor = Color.Transparent;
        /// <summary>
        /// 외곡선 굵기
        /// </summary>
        private float strokeSize = 1F;

        #region - ETC -

        public PBSLinePanel()
        {
            // SupportsTransparentBackColor is set before the Transparent BackColor below so that
            // the assignment is accepted. Painting is user-drawn and double-buffered, and a resize
            // triggers a repaint.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            this.BackColor = Color.Transparent;
            BorderStyle = BorderStyle.None;
        }
        private System.ComponentModel.IContainer components = null;

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // The order matters: the shadow must be drawn before the base so that the base covers
            // all of it except the right and bottom band.
            DrawShadow(e.Graphics);
            DrawBase(e.Graphics);
        }

        /// <summary>
        /// 그림자 그리기
        /// </summary>
        /// <param name="g"></param>
        private void DrawShadow(Graphics g)
        {
            // For a 100x50 client the shadow is (2,2,97,47), reaching x=98 and y=48.
            Rectangle rectBorder = ClientRectangle;
            rectBorder.Width -= 3;
            rectBorder.Height -= 3;
            rectBorder.X += 2;
            rectBorder.Y += 2;
            using (Brush drawColor = new SolidBrush(shadowColor))
            {
                g.FillRectangle(drawColor, rectBorder);
            }
        }

        /// <summary>
        /// 배경 그리기
        /// </summary>
        /// <param name="g"></param>
        private void DrawBase(Graphics g)
        {
            // For a 100x50 client the base is (0,0,96,46), so the shadow shows past it along the
            // right and bottom. The shadow's left and top edges start two pixels inside the base
            // and stay hidden.
            Rectangle rectBorder = ClientRectangle;
            rectBorder.Width -= 4;
            rectBorder.Height -= 4;
            using (Brush drawColor = new SolidBrush(BaseColor))
            {
                g.FillRectangle(drawColor, rectBorder);
            }
            // The stroke is drawn after the fill so it sits on the edge of the base. Like the
            // fill, it is drawn even while its color is Transparent.
            using (Pen drawColor = new Pen(strokeColor, strokeSize))
            {
                drawColor.Alignment = PenAlignment.Inset;
                g.DrawRectangle(drawColor, rectBorder);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
