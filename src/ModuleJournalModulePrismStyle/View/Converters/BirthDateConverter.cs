/*
 * Formats a bound DateTime for display through the resolved language handler with
 * DateMonthYearPrint.YES; a non-DateTime value makes the cast throw, and ConvertBack returns null.
 */
#region

using System;
using System.Globalization;
using System.Windows.Data;
using LanguageHandler;

#endregion

namespace ModuleJournalModulePrismStyle.View.Converters
{
    public class BirthDateConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Noah.Common.BLLCreateUnity.Resolve<ILanguageHandler>()
                       .FormatDateString((DateTime) value, DateMonthYearPrint.YES);
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
