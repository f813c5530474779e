// Stand-in for the host's text forms of the language handler.
namespace Shared.Interfaces.LanguageHandler
{
    /// <summary> Form of a translated text. </summary>
    public enum OutputForm
    {
        ShortText
    }
}
