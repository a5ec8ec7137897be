/*
 * Fills a rounded rectangle in BackColor, with its own radius for each corner. The four radius
 * properties default to 8, invalidate on set, and go to the shared round-rect helper in left-top,
 * right-top, right-bottom, left-bottom order. The base panel paints the parent background first,
 * then calls DrawBase from OnPaint with high-quality smoothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENRAVEL.CustomControl.Panels
{
    /// <summary>
    /// 코너별 라운드 패널: like PBRoundPanel, with one radius per corner.
    /// </summary>
    public class PBRoundControlPanel : PBRoundPanelBase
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

        /// <summary>
        /// 배경 그리기: fills the rounded path with BackColor
        /// </summary>
        protected override void DrawBase(Graphics g)
        {
            // The path is one pixel narrower and shorter than the client area so its right and
            // bottom edges fall on the last pixel inside it. A 100 by 40 panel gives a path from 0
            // to 99 across and 0 to 39 down.
            Rectangle rectBorder = ClientRectangle;
            rectBorder.Width -= 1;
            rectBorder.Height -= 1;
            // The radii must be passed in this clockwise order starting at the left top; swapping
            // two would round the wrong corners.
            using (GraphicsPath gpPath = PBCustomControlCommon.GetRoundRect((RectangleF)rectBorder,
                LeftTopRadius, RightTopRadius, RightBottomRadius, LeftBottomRadius))
            using (SolidBrush brush = new SolidBrush(BackColor))
                g.FillPath(brush, gpPath);
        }
    }
}
