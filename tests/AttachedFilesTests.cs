/*
 * Drives the attached files view model through the journal's static events as the host does:
 * SetAction publishes DoSetAction and then CanSetAction for a new action. Each test reads back
 * either the view model's state or what the view model wrote into the action on PrepareSaveAction.
 * The tests cover which states enable the panel, the view model's own list, removal, the three
 * outcomes of a save, and how cancelled files are grouped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Privevex.Noah.JournalModule.Business;
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.ViewModel;
using Xunit;

namespace JournalPrismstyle.Tests
{
    /// <summary> The attached files control's view model, driven by the journal's events as the host publishes them. </summary>
    public class AttachedFilesTests
    {
        private readonly AttachedFilesViewModel _viewModel;

        public AttachedFilesTests()
        {
            // View models of earlier tests are gone, so they no longer get the events.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            _viewModel = new AttachedFilesViewModel();
        }

        private static AttachedFile File(string name)
        {
            // For the name Report this gives subject Report, file name Report.pdf and path
            // C:\Report.pdf, which later tests check against a child action's fields.
            return new AttachedFile { SubjectOrDescription = name, StaffIDOrFileName = name + ".pdf", TimeOrFilePath = @"C:\" + name + ".pdf" };
        }

        private static NoahAction SetAction(ActionEnum state, bool isInitiated, params AttachedFile[] files)
        {
            NoahAction action = new NoahAction { Action = state, IsInitiated = isInitiated, AttachedFiles = files.ToList() };
            ActionEvents.DoSetAction.Publish(new DoParam<NoahAction> { Data = action });
            ActionEvents.CanSetAction.Publish(new CanSetActionParam { Action = action });
            return action;
        }

        [Fact]
        public void CanSetAction_EnablesThePanelByTheActionsState()
        {
            // Per these asserts, a Created action enables the panel only once initiated, and
            // Edited does so here. Closed enables it only when it has a file, and AttachFile does
            // not, even when initiated and holding a file.
            Assert.False(Enabled(ActionEnum.Created, false));
            Assert.True(Enabled(ActionEnum.Created, true));
            Assert.True(Enabled(ActionEnum.Edited, false));
            Assert.False(Enabled(ActionEnum.Closed, false));
            Assert.True(Enabled(ActionEnum.Closed, false, File("Report")));
            Assert.False(Enabled(ActionEnum.AttachFile, true, File("Report")));
        }

        private bool Enabled(ActionEnum state, bool isInitiated, params AttachedFile[] files)
        {
            SetAction(state, isInitiated, files);
            return _viewModel.IsAttachedFilesEnabled;
        }

        [Fact]
        public void DoSetAction_ListsACopyOfTheActionsFiles()
        {
            NoahAction action = SetAction(ActionEnum.Edited, true, File("Report"));

            _viewModel.AttachedFiles.Add(File("Scan"));

            Assert.Equal(new[] { "Report", "Scan" }, _viewModel.AttachedFiles.Select(f => f.SubjectOrDescription));
            // The action still has its one file after the view model's list gained Scan, so
            // DoSetAction gave the view model a separate list.
            Assert.Single(action.AttachedFiles);
        }

        [Fact]
        public void RemoveFilesCommand_RemovesTheFile()
        {
            AttachedFile report = File("Report");
            SetAction(ActionEnum.Edited, true, report, File("Scan"));

            _viewModel.RemoveFilesCommand.Execute(report);

            Assert.Equal("Scan", _viewModel.AttachedFiles.Single().SubjectOrDescription);
        }

        [Fact]
        public void PrepareSaveAction_WithoutASelectedFile_WritesTheFilesAndUpdatesTheJournalView()
        {
            NoahAction action = SetAction(ActionEnum.Edited, true, File("Report"));
            _viewModel.AttachedFiles.Add(File("Scan"));
            int updates = 0;
            EventHandler onUpdate = (s, e) => updates++;
            JournalEvents.UpdateJournalActionView += onUpdate;
            try
            {
                ActionEvents.PrepareSaveAction.Publish(new PrepareParam());
            }
            finally
            {
                // UpdateJournalActionView is static, so the handler is removed even when Publish
                // throws; otherwise it would outlive this test and keep counting.
                JournalEvents.UpdateJournalActionView -= onUpdate;
            }

            // With no file selected, saving writes the view model's whole list, Report and the
            // added Scan, back into the action, with no child action and exactly one view update.
            Assert.Equal(new[] { "Report", "Scan" }, action.AttachedFiles.Select(f => f.SubjectOrDescription));
            Assert.Empty(action.ChildActions);
            Assert.Equal(1, updates);
        }

        [Fact]
        public void PrepareSaveAction_WithoutFiles_LeavesTheActionWithNone()
        {
            NoahAction action = SetAction(ActionEnum.Edited, true);

            ActionEvents.PrepareSaveAction.Publish(new PrepareParam());

            // With no files at all, the action's list is left null, not empty.
            Assert.Null(action.AttachedFiles);
        }

        [Fact]
        public void PrepareSaveAction_WithASelectedFile_AddsItsAttachFileChildAction()
        {
            NoahAction action = SetAction(ActionEnum.Edited, true, File("Report"));
            AttachedFile scan = File("Scan");
            _viewModel.AttachedFiles.Add(scan);
            _viewModel.AttachedFile = scan;

            ActionEvents.PrepareSaveAction.Publish(new PrepareParam());

            // A selected file replaces the list with that same instance and adds one AttachFile
            // child built from it: subject Scan, StaffID Scan.pdf, DetachedFile true.
            Assert.Same(scan, action.AttachedFiles.Single());
            NoahAction child = action.ChildActions.Single();
            Assert.Equal(ActionEnum.AttachFile, child.Action);
            Assert.Equal("Scan", child.Subject);
            Assert.Equal("Scan.pdf", child.StaffID);
            Assert.True(child.DetachedFile);
        }

        [Fact]
        public void GetAttachedFileActionsForPatient_PutsFilesOfCancelledChildrenUnderACancelledRoot()
        {
            SetAction(ActionEnum.Edited, true, File("Report"), File("Scan"));
            NoahAction journal = new NoahAction();
            journal.AddChildAction(new NoahAction(ActionEnum.Cancelled, "Scan", null, null));
            journal.AddChildAction(new NoahAction(ActionEnum.Edited, "Report", null, null));

            // The journal cancels Scan and edits Report. The result puts Scan under a root action
            // whose subject is Cancelled, and keeps Report as its own action with no children and
            // no Root on its file.
            List<NoahAction> actions = _viewModel.GetAttachedFileActionsForPatient(journal).ToList();

            Assert.Equal(2, actions.Count);
            Assert.Equal("Cancelled", actions[0].Subject);
            Assert.Equal("Scan", actions[0].ChildActions.Single().Subject);
            Assert.Equal("Report", actions[1].Subject);
            Assert.Empty(actions[1].ChildActions);
            Assert.Null(_viewModel.AttachedFiles.Single(f => f.SubjectOrDescription == "Report").Root);
        }
    }
}
