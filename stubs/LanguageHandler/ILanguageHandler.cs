// Stand-in for the host's language handler interface (the host program is not part of this
// library): translation by key and language id, and date formatting.
using System;
using Shared.Interfaces.LanguageHandler;

namespace LanguageHandler
{
    /// <summary> How much of a date <see cref="ILanguageHandler.FormatDateString(DateTime, DateMonthYearPrint)"/> prints. </summary>
    public enum DateMonthYearPrint
    {
        /// <summary> Day, month and year. </summary>
        YES
    }

    public interface ILanguageHandler
    {
        /// <summary> Date and time in the configured language. </summary>
        string FormatDateString(DateTime date);

        string FormatDateString(DateTime date, DateMonthYearPrint print);

        /// <summary> The text of <paramref name="key"/> in the language <paramref name="languageId"/>; the key when there is none. </summary>
        string TranslateTextObject(string key, int languageId);

        /// <summary> The text of <paramref name="key"/> in the configured language. </summary>
        string TranslateText(string key);

        int GetLanguageIdFromConfig();

        /// <summary> The text of <paramref name="key"/> in the language of the current UI culture. </summary>
        string GetTextForCurrentCulture(string key, OutputForm form);
    }
}
