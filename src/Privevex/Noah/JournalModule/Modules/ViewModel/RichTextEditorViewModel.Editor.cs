/*
 * Builds the rich text editor's view model around the editor of the view it is given. The
 * constructor takes the editor from the view, creates the font and close commands, subscribes the
 * view model's handlers to the journal's language, action, module and template events, and then
 * joins the editor's text, load and selection events. FilterJournalTemplate produces the sorted
 * list of templates that have text to offer.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Commands;
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.View.Controls;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    internal partial class RichTextEditorViewModel
    {
        #region Fields

        /// <summary> The module configuration that the host set. </summary>
        private object moduleConfig;

        #endregion

        #region Constructors and Destructors

        /// <summary> Works on the editor of <paramref name="view"/>; creates the commands and joins the journal's events. </summary>
        public RichTextEditorViewModel(IRichTextEditorView view)
        {
            // Every later editor step works on rText, so the view must already have its RichText;
            // if it is null, joining its events below throws a NullReferenceException.
            rText = view.RichText;
            FontChangeCommand = new DelegateCommand(ChangeFont);
            CloseCommand = new DelegateCommand(() => CloseView(this));

            LanguageEvents.DoChangeLanguage.Subscribe(DoChangeLanguage);
            ActionEvents.DoSetTextInBlob.Subscribe(DoSetTextInBlob);
            ActionEvents.DoUpdateSubject.Subscribe(DoUpdateSubject);
            ActionEvents.CanAttachFiles.Subscribe(CanAttachFiles);
            ActionEvents.CanDetachFiles.Subscribe(CanDetachFiles);
            ActionEvents.PrepareCreateNewAction.Subscribe(PrepareCreateNewAction);
            ActionEvents.DidCreateNewAction.Subscribe(DidCreateNewAction);
            ActionEvents.CanSetAction.Subscribe(CanSetAction);
            ActionEvents.DoSetAction.Subscribe(DoSetAction);
            ModuleEvents.DoSetModuleConfiguration.Subscribe(DoSetModuleConfiguration);
            ModuleEvents.FillModuleConfiguration.Subscribe(FillModuleConfiguration);
            TemplateEvents.CanInsertJournalTemplate.Subscribe(CanInsertJournalTemplate);
            TemplateEvents.DoInsertJournalTemplate.Subscribe(DoInsertJournalTemplate);
            TemplateEvents.DidAddUpdateOrDeleteJournalTemplate.Subscribe(DidAddUpdateOrDeleteJournalTemplate);

            rText.TextChanged += _RBoxText_TextChanged;
            rText.Loaded += rText_Loaded;
            rText.SelectionChanged += rText_SelectionChanged;
        }

        #endregion

        #region Methods

        /// <summary> The templates for the template list: those with a text, by subject. </summary>
        private List<JournalTemplate> FilterJournalTemplate()
        {
            // Null entries and templates with null or empty Template text are dropped, and the
            // rest are sorted by Payload: Payloads B, A and an empty-text one give A, B. ToList
            // returns a new list, so later changes to Templates do not alter it.
            return Templates.Where(t => t != null && !string.IsNullOrEmpty(t.Template))
                            .OrderBy(t => t.Payload)
                            .ToList();
        }

        #endregion
    }
}
