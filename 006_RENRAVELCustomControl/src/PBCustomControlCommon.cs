/*
 * Static helpers the custom panels use for drawing: shifting a color's brightness, building a
 * rounded-rectangle GraphicsPath from a rectangle and corner offsets, painting a parent's
 * background beneath a child, and mapping a ContentAlignment onto a StringFormat. The methods keep
 * no state and do not call each other. Each returned GraphicsPath or StringFormat is a new object
 * that the caller must dispose, as the panels do with using blocks.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace RENRAVEL.CustomControl
{
    /// <summary>
    /// 컨트롤 공통 기능 클래스
    /// </summary>
    internal class PBCustomControlCommon
    {
        internal enum ButtonState
        {
            None,
            HOver,
            Pressed
        }

        /// <summary>
        /// 컬러 계산
        /// </summary>
        /// <param name="_enmColor">색반전</param>
        /// <param name="_intValue">환산값</param>
        /// <returns>연산된 컬러</returns>
        internal static Color GetSumColor(Color _enmColor, int _intValue)
        {
            // Each channel is shifted by the same amount and may leave the 0..255 range here; the
            // branch below clamps it before Color.FromArgb, which throws for an out-of-range
            // channel.
            int varR = _enmColor.R + _intValue;
            int varG = _enmColor.G + _intValue;
            int varB = _enmColor.B + _intValue;

            // Only the side the shift can cross is clamped: a positive shift can only exceed 255,
            // and a zero or negative one can only drop below 0. Example: (200,100,50) + 80 gives
            // (255,180,130), and (50,100,200) - 80 gives (0,20,120). The input alpha is not passed
            // on, so the result is always opaque.
            if(_intValue > 0)
            {
                return Color.FromArgb((varR > 255 ? 255 : varR),
                        (varG > 255 ? 255 : varG),
                        (varB > 255 ? 255 : varB));
            }
            else
            {
                return Color.FromArgb((varR < 0 ? 0 : varR),
                        (varG < 0 ? 0 : varG),
                        (varB < 0 ? 0 : varB));
            }
        }

        /// <summary>
        /// 라운드 경로 GraphicsPath 가져오기
        /// </summary>
        /// <param name="_cRectangleF">그리기 좌표 RectangleF</param>
        /// <param name="_fRadius0">좌측 상단 지름</param>
        /// <param name="_fRadius1">우측 상단 지름</param>
        /// <param name="_fRadius2">우측 하단 지름</param>
        /// <param name="_fRadius3">좌측 하단 지름</param>
        /// <returns>GraphicsPath</returns>
        internal static GraphicsPath GetRoundRect(RectangleF _cRectangleF,
            float _fRadius0, float _fRadius1, float _fRadius2, float _fRadius3)
        {
            // Each corner is a cubic Bezier from a point on one edge to a point on the next. The
            // corner itself is the first control point and the end point is repeated as the
            // second, so the offset sets how far along each edge the curve starts and ends. The
            // outline runs clockwise from the left edge just below the top-left corner.
            float fX = _cRectangleF.X;
            float fY = _cRectangleF.Y;
            float fWidth = _cRectangleF.Width;
            float fHeight = _cRectangleF.Height;

            GraphicsPath gpPath = new GraphicsPath();
            gpPath.AddBezier(fX, fY + _fRadius0, fX, fY, fX + _fRadius0, fY, fX + _fRadius0, fY);
            // Example: for (0,0,100,50) with offsets 10,20,5,0 the top edge runs from (10,0) to
            // (80,0) and the right edge from (100,20) to (100,45), and the bottom-left curve
            // collapses to the point (0,50).
            gpPath.AddLine(fX + _fRadius0, fY, fX + fWidth - _fRadius1, fY);
            gpPath.AddBezier(fX + fWidth - _fRadius1, fY, fX + fWidth, fY, fX + fWidth, fY + _fRadius1, fX + fWidth, fY + _fRadius1);
            gpPath.AddLine(fX + fWidth, fY + _fRadius1, fX + fWidth, fY + fHeight - _fRadius2);
            gpPath.AddBezier(fX + fWidth, fY + fHeight - _fRadius2, fX + fWidth, fY + fHeight, fX + fWidth - _fRadius2, fY + fHeight, fX + fWidth - _fRadius2, fY + fHeight);
            gpPath.AddLine(fX + fWidth - _fRadius2, fY + fHeight, fX + _fRadius3, fY + fHeight);
            gpPath.AddBezier(fX + _fRadius3, fY + fHeight, fX, fY + fHeight, fX, fY + fHeight - _fRadius3, fX, fY + fHeight - _fRadius3);
            gpPath.AddLine(fX, fY + fHeight - _fRadius3, fX, fY + _fRadius0);

            return (gpPath);
        }

        /// <summary>
        /// 라운드 경로 GraphicsPath 가져오기
        /// </summary>
        /// <param name="_cRectangleF">그리기 좌표 RectangleF</param>
        /// <param name="_fRadius">지름</param>
        /// <returns>GraphicsPath</returns>
        internal static GraphicsPath GetRoundRect(RectangleF _cRectangleF, float _fRadius)
        {
            // Traces the same outline as the four-offset overload, with one offset for every
            // corner. For example, (0,0,100,50) with 8 gives a top edge from (8,0) to (92,0) and a
            // left edge from (0,42) up to (0,8).
            float fX = _cRectangleF.X;
            float fY = _cRectangleF.Y;
            float fWidth = _cRectangleF.Width;
            float fHeight = _cRectangleF.Height;

            GraphicsPath gpPath = new GraphicsPath();
            gpPath.AddBezier(fX, fY + _fRadius, fX, fY, fX + _fRadius, fY, fX + _fRadius, fY);
            gpPath.AddLine(fX + _fRadius, fY, fX + fWidth - _fRadius, fY);
            gpPath.AddBezier(fX + fWidth - _fRadius, fY, fX + fWidth, fY, fX + fWidth, fY + _fRadius, fX + fWidth, fY + _fRadius);
            gpPath.AddLine(fX + fWidth, fY + _fRadius, fX + fWidth, fY + fHeight - _fRadius);
            gpPath.AddBezier(fX + fWidth, fY + fHeight - _fRadius, fX + fWidth, fY + fHeight, fX + fWidth - _fRadius, fY + fHeight, fX + fWidth - _fRadius, fY + fHeight);
            gpPath.AddLine(fX + fWidth - _fRadius, fY + fHeight, fX + _fRadius, fY + fHeight);
            gpPath.AddBezier(fX + _fRadius, fY + fHeight, fX, fY + fHeight, fX, fY + fHeight - _fRadius, fX, fY + fHeight - _fRadius);
            gpPath.AddLine(fX, fY + fHeight - _fRadius, fX, fY + _fRadius);

            return (gpPath);
        }

        /// <summary>
        /// 부모 배경 그리기: paints the parent's background under the child, for the parts that the
        /// child leaves transparent. The child hands in its own InvokePaintBackground, which is
        /// protected.
        /// </summary>
        internal static void DrawParentBackground(Control _ctlChild, Graphics _g, System.Action<Control, PaintEventArgs> _fnInvokePaintBackground)
        {
            // With no parent there is nothing to paint beneath the child, so the graphics are left
            // untouched.
            if (_ctlChild.Parent == null)
                return;
            // The state is saved first so that the translation is undone afterwards and the
            // child's own drawing keeps its own coordinates.
            GraphicsState gsState = _g.Save();
            // Shifting by the child's negative position lands the parent's coordinates on the
            // child's surface; a child at (30,20) sees the parent's point (30,20) at its own
            // (0,0).
            _g.TranslateTransform(-_ctlChild.Left, -_ctlChild.Top);
            // The child's Bounds are in parent coordinates, which match the translated surface, so
            // they serve as the clip rectangle for the parent's paint.
            _fnInvokePaintBackground(_ctlChild.Parent, new PaintEventArgs(_g, _ctlChild.Bounds));
            _g.Restore(gsState);
        }

        /// <summary>
        /// ContentAlignment To StringFormat
        /// </summary>
        /// <param name="_enmContentAlignment"></param>
        /// <returns></returns>
        internal static StringFormat GetStringFormat(ContentAlignment _enmContentAlignment)
        {
            // A new StringFormat starts with Near for both alignments, so any value outside the
            // nine cases gives top-left placement.
            StringFormat enmStringFormat = new StringFormat();
            switch(_enmContentAlignment)
            {
                // Alignment is horizontal and LineAlignment vertical. Bottom maps to Far, Middle
                // to Center and Top to Near, and Left, Center and Right map to Near, Center and
                // Far.
                case ContentAlignment.BottomCenter:
                    enmStringFormat.Alignment = StringAlignment.Center;
                    enmStringFormat.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomLeft:
                    enmStringFormat.Alignment = StringAlignment.Near;
                    enmStringFormat.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomRight:
                    enmStringFormat.Alignment = StringAlignment.Far;
                    enmStringFormat.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.MiddleCenter:
                    enmStringFormat.Alignment = StringAlignment.Center;
                    enmStringFormat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleLeft:
                    enmStringFormat.Alignment = StringAlignment.Near;
                    enmStringFormat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    enmStringFormat.Alignment = StringAlignment.Far;
                    enmStringFormat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopCenter:
                    enmStringFormat.Alignment = StringAlignment.Center;
                    enmStringFormat.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopLeft:
                    enmStringFormat.Alignment = StringAlignment.Near;
                    enmStringFormat.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    enmStringFormat.Alignment = StringAlignment.Far;
                    enmStringFormat.LineAlignment = StringAlignment.Near;
                    break;
            }

            return (enmStringFormat);
        }
    }
}
