using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.View.Controls;
using JournalModule.Modules.ViewModel;
using System;
using System.Windows.Input;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    /// <summary> Loads <see cref="ContentControl.Content"/> for <see cref="JournalGeneralSettingsView"/>. </summary>
    public class ArchiveSettingsViewModel : ViewModelBase, ISettings, ISaveSettings, IResetSettings, ICloseSettings
    {
        #region [ Fields ]

        ICommand _okEntriesSaveCommand;

        ICommand _cancelEntriesSaveCommand;

        #endregion

        #region [ Constructors ]

        /// <summary> Joins the page's events; the box starts from the stored setting. </summary>
        public ArchiveSettingsViewModel()
        {
            LanguageEvents.DoChangeLanguage.Subscribe(DoChangeLanguage);
            SettingsEvents.PrepareSwitchSettingsType.Subscribe(PrepareSwitchSettingsType);
            IsShowArchivedChecked = Settings.Default.Filters_ShowArchived;
        }

        #endregion

        #region [ Methods ]

        /// <summary> Do when language has been changed. </summary>
        /// <param name="obj"><see cref="Infrastructure.PubSubEvent"/> data.</param>
        void DoChangeLanguage(DoParam<int> obj)
        {
            ShowArchivedText = GetResource("SettingsArchiveEntriesArchivedInDoubt");
            SaveText = GetResource("SettingsSaveText");
            CloseText = GetResource("SettingsCloseText");
        }

        public bool IsShowArchivedChecked 
        { 
            get; 
            set; 
        }


        #region ISaveSettings Members

        /// <summary> Gets whether <see cref="JournalGeneralSettingsView"/> has been changed.
        /// Notify <see cref="PSEvents.EnableSettingButtons"/> when set. </summary>
        public bool IsDirty { get; set; }

        /// <summary> Save the edited settings. </summary>
        public void SaveSettings()
        {
            // Persists the checkbox value first, so the saved setting is updated even when IsDirty
            // is false and SettingsSaved is not raised.
            OnOkCommand(null);

            SaveSettingsWithoutClose();
        }

        /// <summary> Save the edited settings WITHOUT closing the dialog. </summary>
        public void SaveSettingsWithoutClose()
        {
            // SettingsSaved is raised only when something changed, and IsDirty is cleared
            // afterwards, so a second call does nothing until the next edit.
            if (IsDirty)
            {
                // Save.
                EventHandler handler = SettingsSaved;
                // The handler is copied to a local first, so an unsubscribe between the null check
                // and the call cannot make it null.
                if (handler != null)
                    handler(this, null);

                IsDirty = false;
            }
        }

        /// <summary> Invoked when settings saved. </summary>
        public event EventHandler SettingsSaved;

        #endregion

        #region IResetSettings Members

        /// <summary> Reset <see cref="JournalGeneralSettingsView"/> settings. </summary>
        public void Reset() { }

        /// <summary> Reset to its defaults. </summary>
        public void ResetToDefault()
        {
            IsShowArchivedChecked = false;
        }
        #endregion

        #region ICloseSettings Members

        /// <summary> Invoked when user clicks OK or Cancel button on <see cref="JournalGeneralSettingsView"/>. </summary>
        public event EventHandler CloseSettingsView;

        void OnCloseSettingsView()
        {
            EventHandler handler = CloseSettingsView;
            if (handler != null)
                handler(this, null);
        }

        #endregion

        string GetResource(string value)
        {
            return Language.Get(typeof(ArchiveSettingsView).Name, value);
        }

        #endregion

        #region [ Properties ]

        public string ShowArchivedText { get; set; }

        #endregion

        #region [ Commands ]

        public ICommand OkCommand { get { return _okEntriesSaveCommand ?? (_okEntriesSaveCommand = new RelayCommand(OnOkCommand, OnOkCommandCanExecute)); } }
        void OnOkCommand(object obj)
        {
            // Writes the setting and saves it straight away, so OK takes effect even if
            // SaveSettings is never called.
            Settings.Default.Filters_ShowArchived = IsShowArchivedChecked;

            Settings.Default.Save();

            OnCloseSettingsView();
        }
        bool OnOkCommandCanExecute(object obj)
        {
            return true;
        }

        public ICommand CancelCommand { get { return _cancelEntriesSaveCommand ?? (_cancelEntriesSaveCommand = new RelayCommand(OnCancelCommand)); } }
        void OnCancelCommand(object obj)
        {
            // Puts the stored value back, so the box loses its unsaved change.
            IsShowArchivedChecked = Settings.Default.Filters_ShowArchived;

            OnCloseSettingsView();
        }

        public string SaveText { get; set; }

        public string CloseText { get; set; }

        #endregion

        void PrepareSwitchSettingsType(PrepareParam obj)
        {
            string viewName = obj.To as string;
            // Both branches set IsReady to true, so switching away from this view is never held
            // back, whichever view is the target.
            if (viewName != null && viewName != typeof(ArchiveSettingsView).Name)
            {
                obj.IsReady = true;
            }
            else
                obj.IsReady = true;
        }
    }
}
