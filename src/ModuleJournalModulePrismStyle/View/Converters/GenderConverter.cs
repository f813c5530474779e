/*
 * Multi-value converter that turns a GenderEnum value, with an optional language id as the second
 * value, into display text, and gives an empty string for any other input.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using LanguageHandler;
using Privevex.Noah.ExternalComponents;
using Shared.Interfaces.LanguageHandler;
using Reports;

namespace ModuleJournalModulePrismStyle.View.Converters
{
    public class GenderConverter : IMultiValueConverter
    {
        //1st is gender and 2nd is language

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {

            string result = string.Empty;

            // Calling GetType needs a non-null first value; an enum of any type other than
            // GenderEnum leaves the result empty.
            var enumAsObject = (values[0].GetType().IsEnum) ? values[0] : null;
            // Without a second value, GeneralDescGeneralID.One is parsed as the language id.
            var languageIDAsObject = (values.Length > 1) ? values[1] : GeneralDescGeneralID.One;

            if ((enumAsObject is GenderEnum))
            {
                result = GetGender((GenderEnum)enumAsObject, int.Parse(languageIDAsObject.ToString()));
            }

            return result;
          
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }


        private string GetGender(GenderEnum sex, int languageID)
        {
            string result = Noah.Common.BLLCreateUnity.Resolve<ILanguageHandler>().TranslateTextObject(sex.ToString(), languageID);
       
            // A translation equal to the enum name, ignoring case, counts as missing, so the short
            // text for the current culture is used instead; a value whose translation comes back
            // as its own name therefore shows the culture text.
            if (result.ToLower().Equals(sex.ToString().ToLower()))
            {
                result = Privevex.Shared.LanguageHandler.GetLanguageHandler.LanguageXmlData.GetTextForCurrentCulture(sex.ToString(), OutputForm.ShortText);                        
            }

            return result;
  
        }
    }
}
