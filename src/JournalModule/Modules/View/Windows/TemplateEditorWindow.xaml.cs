#region

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Privevex.Noah.JournalModule.Modules.View.Controls;
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.ViewModel;
using LanguageHandler;
using Noah.Common;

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

        /// <summary> The editor for <paramref name="template"/>; ShowDialog returns true when it was saved. </summary>
        public TemplateEditorWindow(JournalTemplate template)
            : this()
        {
            ViewModel = new TemplateEditorWindowViewModel(this, template);
            DataContext = ViewModel;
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

        /// <summary>
        /// Applies the user's choice of font family or size; the editor's selection also sets
        /// the combos, and that is no choice.
        /// </summary>
        private void FontCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.IsDropDownOpen || comboBox.IsKeyboardFocusWithin)
                ((TemplateEditorWindowViewModel)ViewModel).ChangeFont();
        }

        /// <summary>
        /// Applies the user's choice of font or highlight colour to the selection; the editor's
        /// selection also sets the combos, and that is no choice.
        /// </summary>
        private void ColorCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.IsDropDownOpen || comboBox.IsKeyboardFocusWithin)
                ((TemplateEditorWindowViewModel)ViewModel).ChangeColor(comboBox == foregroundCombo ? TextElement.ForegroundProperty : TextElement.BackgroundProperty);
        }
        #endregion

        #region Window Events


        /// <summary> The title gets its text with the configured language. </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LanguageEvents.DoChangeLanguage.Publish(new DoParam<int> { Data = BLLCreateUnity.Resolve<ILanguageHandler>().GetLanguageIdFromConfig() });
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Save has set DialogResult to true and the edited subject goes into the template;
            // Discard and the title bar report false to the caller of ShowDialog.
            if (DialogResult == true)
                tBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            else
                DialogResult = false;
        }
        #endregion
    }
}
