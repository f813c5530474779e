using JournalModule.Modules.ResourceProvider;

namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary> The module's strings for a view, read through <see cref="JournalResourceProvider"/>. </summary>
    public static class Language
    {
        /// <summary> View name of the attached files view. </summary>
        public const string AttachedFilesView = "AttachedFilesView";

        /// <summary> The module's string for <paramref name="key"/>; null when there is none. </summary>
        public static string Get(string viewName, string key)
        {
            return JournalResourceProvider.Instance.GetResource(key, viewName);
        }
    }
}
