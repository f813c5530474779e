using System;
using System.Windows;
using JournalModule.Modules.CustomControls;
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.ViewModel;

namespace JournalModule.Modules.ViewModel
{
    public partial class JournalSettingsWindowViewModel
    {
        #region Fields

        /// <summary> The settings window that this view model serves. </summary>
        private readonly Window m_window;

        /// <summary> The archive page; made once, so its texts and edits stay when the pages are switched. </summary>
        private ArchiveSettingsViewModel m_archiveSettingsViewModel;

        #endregion

        #region Constructors and Destructors

        /// <summary> Joins the page commands and the window's events, and shows the archive page. </summary>
        public JournalSettingsWindowViewModel(Window window)
        {
            m_window = window;
            ArchiveSettingsCommand = new RelayCommand(OnArchiveSettingsCommand);
            PrintConfigurationCommand = new RelayCommand(OnPrintConfigurationCommand);
            TemplateManagementCommand = new RelayCommand(OnTemplateManagementCommand);

            LanguageEvents.DoChangeLanguage.Subscribe(DoChangeLanguage);
            SettingsEvents.DoCloseSettingsWindow.Subscribe(DoCloseSettingsWindow);
            SettingsEvents.DoShowUnsavedSettingsMessageBox.Subscribe(DoShowUnsavedSettingsMessageBox);

            OnArchiveSettingsCommand(null);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Asks the shown page whether it is ready to switch to the page named
        /// <paramref name="viewName"/>; with no page shown, the switch needs no answer.
        /// </summary>
        bool PrepareSwitch(string viewName)
        {
            PrepareParam param = new PrepareParam { To = viewName };
            SettingsEvents.PrepareSwitchSettingsType.Publish(param);
            return Content == null || param.IsReady;
        }

        /// <summary> Shows the page <paramref name="tab"/> with <paramref name="content"/>, null for a page without content. </summary>
        void ShowTab(Tab tab, ISettings content)
        {
            IsArchiveSettingsChecked = tab == Tab.ArchiveSettings;
            IsPrintConfigurationChecked = tab == Tab.PrintConfiguration;
            IsTemplateManagementChecked = tab == Tab.TemplateManagement;
            StartupTab = tab;

            if (Content != null)
                Content.CloseSettingsView -= Content_CloseSettingsView;
            Content = content;
            if (Content != null)
                Content.CloseSettingsView += Content_CloseSettingsView;
        }

        /// <summary> The page's Save or Close closes the window. </summary>
        void Content_CloseSettingsView(object sender, EventArgs e)
        {
            CloseWindowDelegate handler = CloseWindow;
            if (handler != null)
                handler();
        }

        #endregion
    }
}
