using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Markup;
using System.Globalization;

namespace ModuleJournalModulePrismStyle.View.Converters
{
    public class DateConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The slashes in the format are culture date separators, so output can differ by
            // culture; a non-date value is passed to string.Format unchanged.
            return value == null ? string.Empty : string.Format("{0:dd/MM/yyyy}", value);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : Utilities.Misc.GetImageName((string)value);
        }
    }
}
