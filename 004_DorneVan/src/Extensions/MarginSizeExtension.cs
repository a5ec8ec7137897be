/*
 * Scales only the left side of a margin given in XAML by how far the primary screen's width is
 * from 1366 pixels. The ratio is the font extension's ratio doubled, and the top, right and bottom
 * values pass through unchanged.
 */
using System;
using System.Windows;
using System.Windows.Markup;

namespace DorneVan.Extensions
{
    public class MarginSizeExtension : MarkupExtension
    {
        public MarginSizeExtension()
        {

        }

        [ConstructorArgument("margin")]
        public Thickness Margin { get; set; }

        public MarginSizeExtension(Thickness margin)
        {
            Margin = margin;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var width = SystemParameters.PrimaryScreenWidth;
            // At a width of 1024 the ratio is 342 / 1707 * 2, about 0.40, so a left margin of 20
            // shrinks to about 12.
            var ratio = Math.Abs(1366 - width) / (width + 683) * 2;
            if (ratio < 0)
                ratio = 0;
            if (1366 > width)
                return new Thickness(Margin.Left - (Margin.Left * ratio), Margin.Top, Margin.Right, Margin.Bottom);
            else
                return new Thickness(Margin.Left + (Margin.Left * ratio), Margin.Top, Margin.Right, Margin.Bottom);
        }
    }
}
