/*
 * Formats a bound DateTime through the resolved language handler with its default options; a
 * non-DateTime value makes the cast throw, and ConvertBack returns null.
 */
#region

using System;
using System.Globalization;
using System.Windows.Data;
using LanguageHandler;

#endregion

namespace ModuleJournalModulePrismStyle.View.Converters
{
    public class MinDateConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Noah.Common.BLLCreateUnity.Resolve<ILanguageHandler>().FormatDateString((DateTime) value);
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
