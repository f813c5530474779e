/*
 * Turns a curve marker value into an image path and back through the Misc helpers. It also gives a
 * scale factor of 10 divided by a double.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Markup;
using System.Globalization;

namespace ModuleJournalModulePrismStyle.View.Converters
{
    public class CurveMarkersEnumToPathConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The marker's text, so an enum value and a string both give its image path.
            return value == null ? string.Empty : Utilities.Misc.GetImagePath(value.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null gives an empty string rather than null; otherwise the path text goes to
            // GetImageName.
            return value == null ? string.Empty : Utilities.Misc.GetImageName((string)value);
        }
    }

    public class CurveMarkersEnumToPathUniformStretchConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Example: 5.0 gives 2.0, and null gives the int 1. ConvertBack applies the same
            // formula, so the conversion is its own inverse.
            return value == null ? 1 : 10 / (double)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? 1 : 10 / (double)value;
        }
    }
}
