/*
 * A WPF value converter that adds the bound value to the integer parameter and returns what a
 * shared ItemFontSizeExtension provides for that sum.
 */
using DorneVan.Enum;
using System;
using System.Windows.Data;

namespace DorneVan.Converters
{
    class FontSizeConverter : IValueConverter
    {
        private static Extensions.ItemFontSizeExtension s = new Extensions.ItemFontSizeExtension();

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both parameter and value must parse as integers: parameter "2" with value 12 sets
            // FontSize to 14.
            int myValue = int.Parse(parameter.ToString());
            s.FontSize = myValue + int.Parse(value.ToString());
            return s.ProvideValue(null);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return 0;
        }
    }
}
