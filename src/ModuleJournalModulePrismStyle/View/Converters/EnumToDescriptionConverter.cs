/*
 * Multi-value converter that shows the Description attribute text of an enum value, translated
 * into a language id, or the enum's name when that member has no Description.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;
using LanguageHandler;
using Reports;

namespace ModuleJournalModulePrismStyle.View.Converters
{
    public class EnumToDescriptionConverter : IMultiValueConverter
    {

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {

            // values[0] must be non-null because GetType is called on it; a non-enum value ends
            // with Binding.DoNothing, which leaves the target unchanged.
            var enumAsObject = (values[0].GetType().IsEnum) ? values[0] : null;
            // Without a second value, GeneralDescGeneralID.One serves as the language; either way
            // the id is parsed from its ToString text.
            var languageIDAsObject = (values.Length > 1) ? values[1] : GeneralDescGeneralID.One;
            if (!(enumAsObject is Enum))
                return Binding.DoNothing;

            FieldInfo fi = enumAsObject.GetType().GetField(enumAsObject.ToString());
            DescriptionAttribute[] attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
            return (attributes.Length > 0)
              ? GetLocalizedString(attributes[0].Description, int.Parse(languageIDAsObject.ToString()))
              : enumAsObject.ToString();
        }

        private object GetLocalizedString(string enumVal, int languageID)
        {
            return Noah.Common.BLLCreateUnity.Resolve<ILanguageHandler>().TranslateTextObject(enumVal, languageID);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
