#region

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LanguageHandler;
using Noah.Common;

#endregion

namespace ModuleJournalModulePrismStyle.View.Converters
{
    /// <summary>
    /// Returns an Integer that indicates whether a control is visible,
    /// depending on the translation of SpeechType.Value.
    /// </summary>
    [ValueConversion(typeof (int), typeof (int))]
    public class SpeechTypeToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The control is shown only when the SpeechType.Value translation is "Diktat" or
            // "Dictation"; the bound value itself is ignored. The result is the int value of
            // Visibility.Visible or Visibility.Hidden.
            return ((BLLCreateUnity.Resolve<ILanguageHandler>().TranslateText("SpeechType.Value").Equals("Diktat")) ||
                (BLLCreateUnity.Resolve<ILanguageHandler>().TranslateText("SpeechType.Value").Equals("Dictation"))) ? (int)Visibility.Visible : (int)Visibility.Hidden;
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
