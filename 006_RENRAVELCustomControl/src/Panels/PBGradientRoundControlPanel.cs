/*
 * A rounded container panel that fills its outline with a linear gradient instead of a flat color.
 * It uses a separate offset for each corner, taken from the base class's corner radius properties.
 * The two gradient properties invalidate the control when set, and the DrawBase override builds a
 * new path and brush on every call and disposes both.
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
    public class PBGradientRoundControlPanel : PBRoundControlPanel
    {
        /// <summary>
        /// WhiteSmoke and Vertical match the DefaultValue attributes below, so the designer
        /// serializes these properties only when they differ.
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

        /// <summary>
        /// GradientMode
        /// </summary>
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
        public PBGradientRoundControlPanel()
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
        /// 컨트롤 배경 그리기
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawBase(Graphics g)
        {
            Rectangle rectBorder = ClientRectangle;
            // Shrinking by one keeps the right and bottom edges on the last pixel inside the
            // client area; a 100x50 client gives a path ending at x=99, y=49.
            rectBorder.Width -= 1;
            rectBorder.Height -= 1;

            using (GraphicsPath gpPath = PBCustomControlCommon.GetRoundRect((RectangleF)rectBorder,
                LeftTopRadius, RightTopRadius, RightBottomRadius, LeftBottomRadius))
            {
                // The gradient runs from GradientColor to BackColor across the path's bounds, so
                // in Vertical mode GradientColor is at the top and BackColor at the bottom. Bounds
                // with zero width or height make LinearGradientBrush throw.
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
