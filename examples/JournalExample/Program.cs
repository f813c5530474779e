// Example host of the journal module: it does what the host program does, in one run.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using JournalModule.Modules.View.Windows;
using LanguageHandler;
using Noah.Common;
using Privevex.Noah.JournalModule.Business;
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.View.Controls;
using Privevex.Noah.JournalModule.Modules.View.Windows;
using Shared.Modulehandler;

namespace JournalExample
{
    /// <summary> Shows the module's windows and controls, and writes what they give back. </summary>
    public static class Program
    {
        /// <summary>
        /// WPF windows must be made on a single-threaded apartment thread, so every dialog below
        /// depends on this attribute.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The application makes the module's pack URIs work.
            new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };

            // The module's entry is added before any of its windows or controls is created.
            GetModules.Modules.Add(new ModuleInfo { ModulId = 1, ModulAlias = "Journal" });
            // Publish calls only the handlers subscribed at that moment, so views created later,
            // such as the settings window's view model, do not get this language id.
            LanguageEvents.DoChangeLanguage.Publish(new DoParam<int> { Data = BLLCreateUnity.Resolve<ILanguageHandler>().GetLanguageIdFromConfig() });

            // The entry window is modal, so it closes before the settings window opens.
            EditEntry();

            new JournalSettingsWindow().ShowDialog();

            JournalTemplate template = new JournalTemplate { Payload = "Hearing test|both ears", Template = "Hearing tested on both ears." };
            // The template object itself is handed to the editor, and its fields are printed
            // afterwards.
            bool? saved = new TemplateEditorWindow(template).ShowDialog();
            // saved == true turns the nullable dialog result into a bool, so a null result prints
            // as False, as a false result does.
            Console.WriteLine("Template editor saved: {0}; template: {1} / {2}", saved == true, template.Payload, template.Template);

            NewCopyEditAction chooser = new NewCopyEditAction("Journal entry", "New", "Start a new entry", "New entry",
                "Copy", "Copy this entry", "Copy entry", "Edit", "Edit this entry", "Edit entry", "Cancel");
            chooser.ShowDialog();
            // The three flags are read after the dialog closes and say which button ended it.
            Console.WriteLine("New: {0}, Copy: {1}, Edit: {2}", chooser.NewButtonClick, chooser.CopyButtonClick, chooser.EditButtonClick);

            OkCancelMessageBox.Results answer = OkCancelMessageBox.ShowDialog("Journal", "Save the entry?", "The entry has changes.", null, null, MessageBoxImage.Question);
            Console.WriteLine("Message box: {0}", answer);
        }

        /// <summary>
        /// Places the three entry controls in a window, sets an action, hands on the templates and
        /// inserts one; when the window closes, prepares the action for saving and writes its files.
        /// </summary>
        private static void EditEntry()
        {
            StackPanel panel = new StackPanel();
            panel.Children.Add(new DatePickerSubjectView());
            panel.Children.Add(new RichTextEditorView());
            panel.Children.Add(new AttachedFilesView());
            // The stack panel puts the date and subject picker, the text editor and the file list
            // one below the other.
            Window window = new Window { Title = "Journal entry", Content = panel, Width = 700, Height = 500 };

            // The action is Created and has no DetachedFile mark, so
            // JournalActionControl.IsCreateAllowed returns true for it. Its one attached file has
            // no Root, so Convert would return a single AttachFile action with no children.
            NoahAction action = new NoahAction
            {
                Action = ActionEnum.Created,
                IsInitiated = true,
                Subject = "Fitting",
                SubjectDescriptionShort = "Fitting",
                CreatedDateTime = DateTime.Now,
                AttachedFiles = new List<AttachedFile>
                {
                    new AttachedFile { SubjectOrDescription = "Audiogram", StaffIDOrFileName = "audiogram.pdf", TimeOrFilePath = @"C:\Journal\audiogram.pdf" }
                }
            };
            // Publish runs each handler before it returns. So all parts get the action before
            // CanSetAction asks about it, and DidSetAction comes last.
            ActionEvents.DoSetAction.Publish(new DoParam<NoahAction> { Data = action });
            ActionEvents.CanSetAction.Publish(new CanSetActionParam { Action = action });
            ActionEvents.DidSetAction.Publish(new DidParam<NoahAction> { Data = action });
            JournalTemplate followUp = new JournalTemplate { Payload = "Follow-up|in four weeks", Template = "Follow-up appointment in four weeks." };
            // The event is declared for DoParam, so the list is passed as the derived DoParam of a
            // template list.
            TemplateEvents.DidAddUpdateOrDeleteJournalTemplate.Publish(new DoParam<List<JournalTemplate>>
            {
                Data = new List<JournalTemplate> { followUp, new JournalTemplate { Payload = "Hearing test|both ears", Template = "Hearing tested on both ears." } }
            });
            // The inserted template is the same object as the first one in the list just
            // published. Its subject is "Follow-up", the text before the first '|'.
            TemplateEvents.DoInsertJournalTemplate.Publish(new DoParam<JournalTemplate> { Data = followUp });

            window.ShowDialog();

            // Publishing after the window closes lets the parts put their edits into the action
            // before its files and children are printed.
            ActionEvents.PrepareSaveAction.Publish(new PrepareParam());
            // NoahAction leaves AttachedFiles null unless it is set, so a null list prints
            // nothing.
            foreach (AttachedFile file in action.AttachedFiles ?? new List<AttachedFile>())
            {
                Console.WriteLine("File: {0} ({1})", file.SubjectOrDescription, file.TimeOrFilePath);
            }

            // Every NoahAction constructor creates ChildActions, and its setter is private, so no
            // null check is needed.
            foreach (NoahAction child in action.ChildActions)
            {
                Console.WriteLine("Child action: {0} {1} ({2})", child.Action, child.Subject, child.Time);
            }
        }
    }
}
