using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace NorsaBex
{
    /// <summary>
    /// The days-left ring of the start form: an arc on the largest circle that fits, from 12 o'clock
    /// clockwise to EndAngle degrees (0 to 359.9; angles outside that are drawn at the nearest end).
    /// </summary>
    public class Arc : Shape
    {
        public static readonly DependencyProperty EndAngleProperty = DependencyProperty.Register(nameof(EndAngle), typeof(double), typeof(Arc),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

        static Arc()
        {
            StrokeThicknessProperty.OverrideMetadata(typeof(Arc), new FrameworkPropertyMetadata(10.0, FrameworkPropertyMetadataOptions.AffectsRender));
        }

        public double EndAngle
        {
            get { return (double)GetValue(EndAngleProperty); }
            set { SetValue(EndAngleProperty, value); }
        }

        protected override Geometry DefiningGeometry
        {
            get
            {
                var angle = Math.Max(0, Math.Min(359.9, EndAngle)) * Math.PI / 180;
                var radius = Math.Max(0, (Math.Min(ActualWidth, ActualHeight) - StrokeThickness) / 2);
                var center = new Point(ActualWidth / 2, ActualHeight / 2);
                var end = new Point(center.X + radius * Math.Sin(angle), center.Y - radius * Math.Cos(angle));
                var figure = new PathFigure { StartPoint = new Point(center.X, center.Y - radius) };
                figure.Segments.Add(new ArcSegment(end, new Size(radius, radius), 0, angle > Math.PI, SweepDirection.Clockwise, true));
                return new PathGeometry(new[] { figure });
            }
        }
    }
}
