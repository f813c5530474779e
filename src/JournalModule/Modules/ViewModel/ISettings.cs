/*
 * Combines the save, reset and close contracts into one type and adds a readable, writable IsDirty
 * flag.
 */
namespace JournalModule.Modules.ViewModel
{
    public interface ISettings : ISaveSettings, IResetSettings, ICloseSettings
    {
        bool IsDirty { get; set; }
    }
}
