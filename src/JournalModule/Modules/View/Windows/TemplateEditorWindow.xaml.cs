#region

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Privevex.Noah.JournalModule.Modules.View.Controls;
using Privevex.Noah.JournalModule.Infrastructure;

#endregion

namespace JournalModule.Modules.View.Windows
{
    /// <summary>
    /// Interaction logic for TemplateEditorWindow.xaml
    /// </summary>
    public partial class TemplateEditorWindow : Window, IRichTextEditorView
    {
        #region Constructors and Destructors

        public TemplateEditorWindow()
        {
            InitializeComponent();
        }

        public event NoahJournalEvent NoahJournalViewEvent;

        #endregion

        #region IRichTextEditorView

        public IViewModel ViewModel { get; set; }

        /// <summary>
        /// Exposes the RichTextBox so editor logic can work on it through IRichTextEditorView.
        /// </summary>
        public RichTextBox RichText { get { return rBox; } }

        #endregion


        #region BaseWindow


        private void CanHelpCommandExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        private void tlbRTBToolbar_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region Window Events


        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Every close, through Save, Discard or the title bar, reports false to the caller of
            // ShowDialog.
            DialogResult = false;
        }
        #endregion
    }
}
