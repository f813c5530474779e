using System.Resources;

namespace JournalModule.Modules.ResourceProvider
{
    /// <summary> The module's strings, read from its string table (Resources/Strings.resx). </summary>
    public class JournalResourceProvider
    {
        #region Fields

        private static readonly JournalResourceProvider instance = new JournalResourceProvider();

        private readonly ResourceManager _resourceManager =
            new ResourceManager("JournalPrismstyle.Resources.Strings", typeof(JournalResourceProvider).Assembly);

        #endregion

        public static JournalResourceProvider Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The string for <paramref name="key"/>, null when the table has none. Every
        /// <paramref name="owner"/> reads the same table.
        /// </summary>
        public string GetResource(string key, object owner)
        {
            return _resourceManager.GetString(key);
        }
    }
}
