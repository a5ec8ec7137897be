/*
 * A rounded container panel with one shared corner radius that fills its outline with a linear
 * gradient from GradientColor to BackColor. The gradient is vertical by default. Each gradient
 * property setter invalidates the control, and the DrawBase override builds a new path and brush
 * on every call and disposes both.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENRAVEL.CustomControl.Panels
{
    /// <summary>
    /// 컨테이너 컨트롤 클래스
    /// </summary>
    public class PBGradientRoundPanel : PBRoundPanel
    {
        /// <summary>
        /// These initial values match the DefaultValue attributes, so the designer writes the
        /// properties only when they are changed.
        /// </summary>
        private Color m_enmGradientColor = Color.WhiteSmoke;
        private LinearGradientMode m_enmGradientMode = LinearGradientMode.Vertical;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// GradientColor
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "WhiteSmoke")]
        [Category("PB OPTION")]
        public Color GradientColor
        {
            get { return (m_enmGradientColor); }
            set
            {
                m_enmGradientColor = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [DefaultValue(typeof(LinearGradientMode), "Vertical")]
        [Category("PB OPTION")]
        public LinearGradientMode GradientMode
        {
            get { return (m_enmGradientMode); }
            set
            {
                m_enmGradientMode = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public PBGradientRoundPanel()
        {
        }

        /// <summary>
        /// 그리기 이벤트
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// 그리기
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawBase(Graphics g)
        {
            Rectangle rectBorder = ClientRectangle;
            // Shrinking by two leaves a one-pixel margin at the right and bottom; a 100x50 client
            // gives a path ending at x=98, y=48.
            rectBorder.Width -= 2;
            rectBorder.Height -= 2;

            using (GraphicsPath gpPath = PBCustomControlCommon.GetRoundRect((RectangleF)rectBorder, Radius))
            {
                // In Vertical mode GradientColor is at the top of the path's bounds and BackColor
                // at the bottom.
                using (LinearGradientBrush DrawColor = new LinearGradientBrush(gpPath.GetBounds(),
                    GradientColor, BackColor, GradientMode))
                {
                    g.FillPath(DrawColor, gpPath);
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
            components = new System.ComponentModel.Container();
        }
    }
}
