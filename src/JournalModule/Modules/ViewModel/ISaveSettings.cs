/*
 * Contract pairing two void save methods, SaveSettings and SaveSettingsWithoutClose, with a
 * SettingsSaved event.
 */
using System;

namespace JournalModule.Modules.ViewModel
{
    public interface ISaveSettings
    {
        void SaveSettings();
        void SaveSettingsWithoutClose();
        event EventHandler SettingsSaved;
    }
}
