/*
 * Code-behind for a settings window whose content comes from a view model built on load.
 * Window_Loaded creates that view model with the window, subscribes to its CloseWindow event and
 * publishes the configured language id. ControlsErrorHandler takes error events from controls. A
 * SqlException opens a connection dialog: confirming it resets DbConnectionClosedWindow.IsDbOnline
 * and runs Window_Loaded again to rebuild the view model, and declining closes the window. Any
 * other error is shown in a message box.
 */
#region

using System;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Input;
using CommonTools;
using JournalModule.Modules.ViewModel;
using LanguageHandler;
using Privevex.Noah.ExternalComponents;
using Noah.Common;
using Privevex.Noah.JournalModule.Infrastructure;

#endregion

namespace JournalModule.Modules.View.Windows
{
    /// <summary>
    /// Interaction logic for JournalSettingsWindow.xaml
    /// </summary>
    public partial class JournalSettingsWindow : Window
    {
         #region Constructors and Destructors

        public JournalSettingsWindow()
        {
            InitializeComponent();
            // Each construction logs the current call stack.
            NoahLogging.GetNoahLogging().Log(Environment.StackTrace);
        }

        #endregion

        #region Close

        /// <summary>
        /// Close-window event of JournalSettingsWindow.
        /// </summary>
        private void JournalSettingsWindow_CloseWindow()
        {
            Close();
        }

        #endregion

        #region Error-Handling

        /// <summary>
        /// Handles error events of journal controls
        /// </summary>
        /// <param name="sender">sender of event</param>
        /// <param name="eventArgs">event arguments</param>
        private void ControlsErrorHandler(object sender, EventArgs eventArgs)
        {
            // The cast requires an ErrorView or null as sender; a null sender leaves the handler
            // doing nothing.
            ErrorView errorView = (ErrorView)sender;
            if (errorView != null)
            {
                // Only an exception whose exact runtime type is SqlException takes the reconnect
                // path; every other error goes to the message box.
                if (errorView.ErrorLog.DbException != null &&
                    errorView.ErrorLog.DbException.GetType() == typeof(SqlException))
                {
                    DbConnectionClosedWindow dbClosedWindow = new DbConnectionClosedWindow();
                    bool? isDb = dbClosedWindow.ShowDialog();
                    // ShowDialog gives a nullable bool; only true counts as confirmation, while
                    // false or null fall to the close branch.
                    if (isDb.HasValue && isDb.Value)
                    {
                        // restore connection and reload window
                        DbConnectionClosedWindow.IsDbOnline = false;
                        // Window_Loaded ignores its arguments, so a null sender works; it sets a
                        // new view model as DataContext and publishes the language again.
                        Window_Loaded(null, new RoutedEventArgs());
                        return;
                    }
                    else
                    {
                        // Close form without doing anything
                        Close();
                    }
                }
                else
                {
                    // The ErrorLog supplies the text, caption, buttons and icon, and the window
                    // stays open afterwards.
                    MessageBox.Show(errorView.ErrorLog.ErrorMessage, errorView.ErrorLog.ErrorCaption,
                                    errorView.ErrorLog.ErrorButtons, errorView.ErrorLog.ErrorIcon);
                    return;
                }
            }

        }

        #endregion

        #region FilterPatient

        private void FrameworkElement_OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        private void FrameworkElement_OnUnloaded(object sender, RoutedEventArgs e)
        {
            // ClearValue drops the locally set value, so the property falls back to its default or
            // inherited value; other element types are left untouched.
            if (e.Source is FormattedTextBox)
            {
                ((FormattedTextBox)e.Source).ClearValue(ShortCutHelper.VisibilityProperty);
            }
        }

        #endregion


        #region BaseWindow


        private void CanHelpCommandExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        #endregion


        /// <summary>
        /// Gives the window its view model, and publishes the configured language so that the
        /// title and the page get their texts.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            JournalSettingsWindowViewModel viewModel = new JournalSettingsWindowViewModel(this);
            // This subscription is how the view model closes the window.
            viewModel.CloseWindow += JournalSettingsWindow_CloseWindow;
            DataContext = viewModel;

            LanguageEvents.DoChangeLanguage.Publish(new DoParam<int> { Data = BLLCreateUnity.Resolve<ILanguageHandler>().GetLanguageIdFromConfig() });
        }
    }
}
