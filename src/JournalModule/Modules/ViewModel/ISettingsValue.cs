/*
 * Contract for objects exposing one readable and writable string property, SettingsValue.
 */
namespace JournalModule.Modules.ViewModel
{
    public interface ISettingsValue
    {
        string SettingsValue { get; set; }
    }
}
