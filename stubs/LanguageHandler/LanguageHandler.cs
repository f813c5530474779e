// Stand-in for the host's language handler: translates from Translations.xml (in this folder)
// by key and language id, and reads the language id from the application's configuration
// (appSettings "LanguageId", 1 when unset).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using global::LanguageHandler;
using Shared.Interfaces.LanguageHandler;

namespace Privevex.Shared
{
    public class LanguageHandler : ILanguageHandler
    {
        private static readonly LanguageHandler instance = new LanguageHandler();

        /// <summary> The one language handler of the application. </summary>
        public static LanguageHandler GetLanguageHandler
        {
            get { return instance; }
        }

        /// <summary> The translations that this handler reads. </summary>
        public LanguageXmlData LanguageXmlData { get; } = new LanguageXmlData();

        public string FormatDateString(DateTime date)
        {
            return date.ToString("g", LanguageXmlData.GetCulture(GetLanguageIdFromConfig()));
        }

        public string FormatDateString(DateTime date, DateMonthYearPrint print)
        {
            return date.ToString("d", LanguageXmlData.GetCulture(GetLanguageIdFromConfig()));
        }

        public string TranslateTextObject(string key, int languageId)
        {
            return LanguageXmlData.GetText(key, languageId);
        }

        public string TranslateText(string key)
        {
            return TranslateTextObject(key, GetLanguageIdFromConfig());
        }

        public int GetLanguageIdFromConfig()
        {
            int languageId;
            return int.TryParse(ConfigurationManager.AppSettings["LanguageId"], out languageId) ? languageId : 1;
        }

        public string GetTextForCurrentCulture(string key, OutputForm form)
        {
            return LanguageXmlData.GetTextForCurrentCulture(key, form);
        }
    }

    /// <summary> The languages and texts of Translations.xml. </summary>
    public class LanguageXmlData
    {
        private readonly Dictionary<int, string> _cultures = new Dictionary<int, string>();

        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

        public LanguageXmlData()
        {
            XDocument document;
            using (var stream = typeof(LanguageXmlData).Assembly.GetManifestResourceStream("Translations.xml"))
            {
                document = XDocument.Load(stream);
            }

            foreach (XElement language in document.Root.Elements("Language"))
            {
                _cultures.Add((int)language.Attribute("Id"), (string)language.Attribute("Culture"));
            }

            foreach (XElement text in document.Root.Elements("Text"))
            {
                foreach (XElement value in text.Elements("Value"))
                {
                    _texts.Add(TextKey((string)text.Attribute("Key"), (int)value.Attribute("Language")), value.Value);
                }
            }
        }

        /// <summary> The text of <paramref name="key"/> in the language <paramref name="languageId"/>; the key when there is none. </summary>
        public string GetText(string key, int languageId)
        {
            string text;
            return _texts.TryGetValue(TextKey(key, languageId), out text) ? text : key;
        }

        /// <summary> The text of <paramref name="key"/> in the language of the current UI culture, else in the first language. </summary>
        public string GetTextForCurrentCulture(string key, OutputForm form)
        {
            string culture = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            int languageId = _cultures.Where(c => new CultureInfo(c.Value).TwoLetterISOLanguageName == culture)
                                      .Select(c => c.Key)
                                      .DefaultIfEmpty(_cultures.Keys.First())
                                      .First();
            return GetText(key, languageId);
        }

        /// <summary> Culture of the language <paramref name="languageId"/>; the invariant culture for an unknown id. </summary>
        public CultureInfo GetCulture(int languageId)
        {
            string culture;
            return _cultures.TryGetValue(languageId, out culture) ? new CultureInfo(culture) : CultureInfo.InvariantCulture;
        }

        private static string TextKey(string key, int languageId)
        {
            return languageId + "|" + key;
        }
    }
}
