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
            // Reads the text back with the same format and culture that Convert writes it in.
            return value == null ? string.Empty : (object)DateTime.ParseExact((string)value, "dd/MM/yyyy", CultureInfo.CurrentCulture);
        }
    }
}
