using System.Windows;

namespace JournalModule.Modules.ViewModel
{
    public partial class JournalSettingsWindowViewModel
    {
        #region Fields

        /// <summary> The settings window that this view model serves. </summary>
        private readonly Window m_window;

        #endregion
    }
}
