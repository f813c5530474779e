/*
 * Builds the journal settings window's state. When the language changes, the title is looked up
 * again. Each of the three commands asks PrepareSwitch about a view name, and only if that returns
 * true does it call ShowTab with a tab and a page. Only the archive settings tab gets a page, and
 * that page is created on first use and kept for every later switch. All label texts are looked up
 * by key each time they are read, so a re-read after a language change returns the new language.
 */
using System;
using System.Windows.Input;
using Privevex.Noah.JournalModule.Infrastructure;
using JournalModule.Modules.CustomControls;
using JournalModule.Modules.ResourceProvider;
using Privevex.Noah.JournalModule.Modules.View.Controls;
using Privevex.Noah.JournalModule.Modules.ViewModel;

namespace JournalModule.Modules.ViewModel
{
    public partial class JournalSettingsWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Looks up the localized title; a null or empty lookup keeps the existing DisplayName
        /// instead of blanking it.
        /// </summary>
        void DoChangeLanguage(DoParam<int> obj)
        {
            string resourceValue = GetResource("JournalSettingsWindow_Title");
            base.DisplayName = (!String.IsNullOrEmpty(resourceValue)) ? resourceValue : DisplayName;
        }

        #region "Properties"

        public bool IsPrintConfigurationChecked
        {
            get;
            set;
        }

        public bool IsArchiveSettingsChecked
        {
            get;
            set;
        }

        /// <summary>
        /// The setter is private, so only this class chooses the tab the window opens on.
        /// </summary>
        public Tab StartupTab
        {
            get;
            private set;
        }

        public bool IsTemplateManagementChecked
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the settings page that is currently shown; the three command handlers switch it.
        /// </summary>
        public ISettings Content
        {
            get;
            set;
        }

        public ICommand PrintConfigurationCommand
        {
            get;
        }

        public ICommand ArchiveSettingsCommand
        {
            get;
        }

        public ICommand TemplateManagementCommand
        {
            get;
        }

        #endregion

        #region "Methods"

        void OnPrintConfigurationCommand(Object obj)
        {
            // Print configuration has no page in this module.
            if (PrepareSwitch("PrintConfigurationView"))
                ShowTab(Tab.PrintConfiguration, null);
        }

        void OnArchiveSettingsCommand(Object obj)
        {
            // The archive page model is created on the first switch and stored in
            // m_archiveSettingsViewModel, so switching away and back hands ShowTab the same
            // instance.
            if (PrepareSwitch(nameof(ArchiveSettingsView)))
                ShowTab(Tab.ArchiveSettings, m_archiveSettingsViewModel ?? (m_archiveSettingsViewModel = new ArchiveSettingsViewModel()));
        }

        void OnTemplateManagementCommand(Object obj)
        {
            // Template management has no page in this module.
            if (PrepareSwitch(nameof(TemplateManagerView)))
                ShowTab(Tab.TemplateManagement, null);
        }

        /// <summary>
        /// Every localized text in this class goes through here, passing the key together with this
        /// view model to the shared JournalResourceProvider instance.
        /// </summary>
        string GetResource(string value)
        {
            return JournalResourceProvider.Instance.GetResource(value, this);
        }

        /// <summary>
        /// The getter looks the text up on every read and the setter ignores its value, so a
        /// binding can only read it.
        /// </summary>
        public string ArchiveSettingsText
        {
            get
            {
                return GetResource("JournalSettingsWindow_ArchiveSettings_Text");
            }
            set
            {

            }
        }
        public string PrintConfigurationText
        {
            get
            {
                return GetResource("JournalSettingsWindow_PrintConfiguration_Text");
            }
            set
            {

            }
        }
        public string TemplateManagementText
        {
            get
            {
                return GetResource("JournalSettingsWindow_TemplateManagement_Text");
            }
            set
            {

            }
        }
        public string SettingsText
        {
            get
            {
                return GetResource("JournalSettingsWindow_Settings_Text");
            }
            set
            {

            }
        }

        public event CloseWindowDelegate CloseWindow;

        /// <summary>
        /// Closes the window held in m_window directly; the parameter is not read.
        /// </summary>
        void DoCloseSettingsWindow(DoParam obj)
        {
            m_window.Close();
        }

        void DoShowUnsavedSettingsMessageBox(DoMessageBoxParam obj)
        {
            
        }
        #endregion
    }
}
