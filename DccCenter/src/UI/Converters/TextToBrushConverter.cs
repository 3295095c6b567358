using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace DccCenter.UI.Converters
{
    /// <summary>
    /// Converts a colour text ("#4682B4", "SteelBlue", ...) into a Brush.
    /// </summary>
    public class TextToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // BrushConverter throws on a text that is not a colour; the caller handles it.
            return new BrushConverter().ConvertFromString((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
