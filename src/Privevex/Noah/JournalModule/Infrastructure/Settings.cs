using System.Configuration;

namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary> The user's settings of the journal module. </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary> Whether the journal shows archived entries. </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Filters_ShowArchived
        {
            get { return (bool)this["Filters_ShowArchived"]; }
            set { this["Filters_ShowArchived"] = value; }
        }
    }
}
