/*
 * Translates a non-empty string key into text in the configured language. When the translation
 * yields nothing, it falls back to the current culture's short text; null, non-string and empty
 * values become null.
 */
#region

using System;
using System.Globalization;
using System.Windows.Data;
using LanguageHandler;
using Noah.Common;

#endregion

namespace ModuleJournalModulePrismStyle.View.Converters
{
    [ValueConversion(typeof (string), typeof (string))]
    public class LocaleKeyToValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string && !string.IsNullOrEmpty((string)value))
            {
                ILanguageHandler languageHandler = BLLCreateUnity.Resolve<ILanguageHandler>();
                // The language id is read from config on every conversion.
                string translatedString = languageHandler.TranslateTextObject((string)value, languageHandler.GetLanguageIdFromConfig());
                
                // A null or empty translation counts as missing, so the key is looked up again by
                // culture.
                if (!string.IsNullOrEmpty(translatedString))
                {
                    return translatedString;
                }
                
                return languageHandler.GetTextForCurrentCulture((string)value, Shared.Interfaces.LanguageHandler.OutputForm.ShortText);
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion


    }
}
