/*
 * Scales a font size given in XAML by how far the primary screen's width is from 1366 pixels.
 * Narrower screens get a smaller font and wider screens a larger one.
 */
using System;
using System.Windows;
using System.Windows.Markup;

namespace DorneVan.Extensions
{
    public class ItemFontSizeExtension : MarkupExtension
    {  
        [ConstructorArgument("fontSize")]
        public double FontSize { get; set; }
            
        public ItemFontSizeExtension()
        {

        }

        public ItemFontSizeExtension(double fontSize)
        {
            FontSize = fontSize;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var width = SystemParameters.PrimaryScreenWidth;
            // At a width of 1920 the ratio is 554 / 2603 * 1.1, about 0.234, so a font size of 12
            // becomes about 14.8.
            var ratio = Math.Abs(1366 - width) / (width + 683) * 1.1;
            if (ratio < 0)
                ratio = 0;
            if (1366 > width)
                return (FontSize) - (FontSize * ratio);
            else
                return (FontSize) + (FontSize  * ratio);
        }
    }
}
