/*
 * A transparent-background panel that draws a rounded outline and, when BaseColor is set, a filled
 * rounded background beneath it. Every property setter invalidates the control so the next paint
 * uses the new value, and BaseColor also raises BaseColorChanged. OnPaint fills first and strokes
 * second. Both steps build the same inset rectangle and path, so the outline lies on the edge of
 * the fill.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENRAVEL.CustomControl.Panels
{
    public class PBLinePanel : Panel
    {
        #region - Property -

        /// <summary>
        /// 반경 가져오기 또는 설정
        /// </summary>
        public int Radius
        {
            get { return radius; }
            set
            {
                radius = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 라인 굵기 가져오기 또는 설정
        /// </summary>
        public float LineWidth
        {
            get { return lineWidth; }
            set
            {
                lineWidth = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 라인 색상 가져오기 또는 설정
        /// </summary>
        public Color LineColor
        {
            get { return lineColor; }
            set
            {
                lineColor = value;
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

                // The event fires after Invalidate on every assignment, even when the color is
                // unchanged.
                OnBaseColorChanged(new EventArgs());
            }
        }        

        #endregion
                
        #region - BaseColorChanged -

        /// <summary>
        /// 배경 색상이 변경될 때 발생
        /// </summary>
        public event EventHandler BaseColorChanged;

        protected virtual void OnBaseColorChanged(EventArgs e)
        {
            if (BaseColorChanged != null)
                BaseColorChanged(this, e);
        }

        #endregion

        /// <summary>
        /// 반경
        /// </summary>
        private int radius = 8;
        /// <summary>
        /// 라인 너비
        /// </summary>
        private float lineWidth = 1F;
        /// <summary>
        /// 라인 색상
        /// </summary>
        private Color lineColor = Color.Black;
        /// <summary>
        /// 배경
        /// </summary>
        private Color baseColor = Color.Transparent;

        #region - ETC -

        public PBLinePanel()
        {
            // SupportsTransparentBackColor must be on before BackColor is set to Transparent
            // below, because Control rejects a transparent back color otherwise. UserPaint,
            // AllPaintingInWmPaint and DoubleBuffer send all drawing through OnPaint into an
            // off-screen buffer. ResizeRedraw repaints the whole outline whenever the size
            // changes.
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

        protected override void OnPaint(PaintEventArgs pe)
        {
            // base.OnPaint is not called, so handlers attached to the Paint event are not run.
            pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // Color equality also compares names, so only Color.Transparent itself skips the fill;
            // a zero-alpha color built with FromArgb still goes through DrawBase.
            if (baseColor != Color.Transparent)
            {
                DrawBase(pe.Graphics);
            }
            DrawLine(pe.Graphics);
        }

        /// <summary>
        /// 배경 그리기
        /// </summary>
        /// <param name="g"></param>
        private void DrawBase(Graphics g)
        {
            // The rectangle is inset one pixel at the left and top and two at the right and
            // bottom; a 100x50 client gives (1,1,97,47), ending at x=98, y=48.
            Rectangle rectBorder = ClientRectangle;
            rectBorder.Width -= 3;
            rectBorder.Height -= 3;
            rectBorder.X += 1;
            rectBorder.Y += 1;
            using (GraphicsPath gpPath = PBCustomControlCommon.GetRoundRect((RectangleF)rectBorder, radius))
            {
                using (Brush drawColor = new SolidBrush(baseColor))
                {
                    g.FillPath(drawColor, gpPath);
                }
            }
        }

        /// <summary>
        /// 라인 그리기
        /// </summary>
        /// <param name="g"></param>
        protected virtual void DrawLine(Graphics g)
        {
            // DrawLine uses the same rectangle as DrawBase so that the outline follows the fill
            // exactly. Because it is virtual, a subclass can override it to change the outline.
            Rectangle rectBorder = ClientRectangle;
            rectBorder.Width -= 3;
            rectBorder.Height -= 3;
            rectBorder.X += 1;
            rectBorder.Y += 1;
            using (GraphicsPath gpPath = PBCustomControlCommon.GetRoundRect((RectangleF)rectBorder, radius))
            {
                using (Pen drawColor = new Pen(new SolidBrush(lineColor), lineWidth))
                {
                    // Inset asks for the stroke to lie inside the path rather than centred on it.
                    drawColor.Alignment = PenAlignment.Inset;
                    g.DrawPath(drawColor, gpPath);
                }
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
