using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using JournalModule.Modules.View.Windows;
using Privevex.Noah.JournalModule.Infrastructure;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    public partial class TemplateEditorWindowViewModel
    {
        #region Fields

        /// <summary> The template editor window that this view model serves. </summary>
        private readonly Window m_window;

        /// <summary> The window's editor. </summary>
        private readonly RichTextBox _RBoxText;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Edits <paramref name="template"/> in <paramref name="window"/>: puts the template's text
        /// into the window's editor and joins the commands and the editor's events.
        /// </summary>
        public TemplateEditorWindowViewModel(TemplateEditorWindow window, JournalTemplate template)
        {
            m_window = window;
            _RBoxText = window.RichText;
            Template = template;
            SaveCommand = new RelayCommand(OnSaveCommand, OnSaveCommandCanExecute);
            DiscardCommand = new RelayCommand(OnDiscardCommand, OnDiscardCommandCanExecute);

            LanguageEvents.DoChangeLanguage.Subscribe(DoChangeLanguage);

            // The text goes in before TextChanged is joined, so loading it is no edit.
            new TextRange(_RBoxText.Document.ContentStart, _RBoxText.Document.ContentEnd).Text = template.Template ?? string.Empty;
            _RBoxText.TextChanged += _RBoxText_TextChanged;
            _RBoxText.Loaded += rText_Loaded;
            _RBoxText.SelectionChanged += rText_SelectionChanged;
        }

        #endregion
    }
}
