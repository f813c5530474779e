using Privevex.Noah.JournalModule.Business;
using Privevex.Noah.JournalModule.Infrastructure;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    /// <summary> Loads content in <see cref="AttachedFilesView"/>. </summary>
    public class AttachedFilesViewModel : ViewModelBase, IAttachedFilesViewModel, IViewModel
    {
        #region [ Commands ]

        /// <summary> Command to add a file. </summary>
        public DelegateCommand<AttachedFile> AddFilesCommand { get; set; }

        /// <summary> Command to remove a file. </summary>
        public DelegateCommand<AttachedFile> RemoveFilesCommand { get; set; }

        #endregion

        #region [ Constructors ]

        /// <summary> Creates the commands and joins the journal's events. </summary>
        public AttachedFilesViewModel()
        {
            AddFilesCommand = new DelegateCommand<AttachedFile>(AddFile, CanAddFile);
            RemoveFilesCommand = new DelegateCommand<AttachedFile>(RemoveFile, CanRemoveFile);

            LanguageEvents.DoChangeLanguage.Subscribe(DoChangeLanguage);
            ActionEvents.CanSetAction.Subscribe(CanSetAction);
            ActionEvents.DoSetAction.Subscribe(DoSetAction);
            ActionEvents.PrepareSaveAction.Subscribe(PrepareSaveAction);
        }

        #endregion

        #region [ Methods ]

        /// <summary> Do when language has been changed. </summary>
        /// <param name="info"><see cref="Infrastructure.PubSubEvent"/> data.</param>
        void DoChangeLanguage(DoParam<int> info)
        {
            HeaderText = GetResourceValue("AttachedFilesHeader");
            btnAddFile = GetResourceValue("AttachedFilesBtnAddFile");
            btnRemoveFile = GetResourceValue("AttachedFilesBtnRemoveFile");
        }

        /// <summary> Set <see cref="IAttachedFilesView"/> states. </summary>
        void CanSetAction(CanSetActionParam data)
        {
            // Enablement depends on the state of the action; finished states only allow the panel
            // when there are files to show.
            switch (data.Action.Action)
            {
                case ActionEnum.Created:
                    // A newly created action that has not been initiated keeps the panel disabled
                    // whatever the create permission says.
                    if (!IsJournalActionInitiated)
                    {
                        IsAttachedFilesEnabled = false;
                    }
                    else
                    {
                        IsAttachedFilesEnabled = JournalActionControl.IsCreateAllowed(Action, true);
                    }

                    break;
                case ActionEnum.Edited:
                    IsAttachedFilesEnabled = JournalActionControl.IsCreateAllowed(Action, true);
                    break;
                case ActionEnum.HardReceipt:
                case ActionEnum.Cancelled:
                case ActionEnum.Approved:
                case ActionEnum.Closed:
                    // Null and empty file lists are treated the same, so the panel stays disabled
                    // in both cases.
                    if (data.Action.AttachedFiles != null && data.Action.AttachedFiles.Any())
                        IsAttachedFilesEnabled = true;
                    else
                        IsAttachedFilesEnabled = false; // no attached files so disable

                    break;
                default:
                    IsAttachedFilesEnabled = false;
                    break;
            }
        }

        /// <summary> Setter when <see cref="ActionEvents.DoSetAction"/> published. </summary>
        void DoSetAction(DoParam<NoahAction> obj)
        {
            IsJournalActionInitiated = obj.Data.IsInitiated;

            Action = obj.Data;

            // A new collection is always built, so AttachedFiles is never null after an action has
            // been set and edits never touch the action's own list.
            if (obj.Data.AttachedFiles != null && obj.Data.AttachedFiles.Count > 0)
            {
                AttachedFiles = new ObservableCollection<AttachedFile>(obj.Data.AttachedFiles);
            }
            else
            {
                AttachedFiles = new ObservableCollection<AttachedFile>();
            }
        }

        /// <summary> Save action states for <see cref="IJournalActionPresenter"/>. </summary>
        void PrepareSaveAction(DoParam obj)
        {
            // The action gets a copy of the current files before the branches below, which may
            // replace it.
            Action.AttachedFiles = AttachedFiles.ToList(); //<-Need this here for Journal View to update.
            AttachedFileAction = GetAttachedFilesAction(AttachedFile);

            // When a file is selected, the action's file list is cut down to that single file and
            // it is also added as a child action further down.
            if (AttachedFileAction != null)
            {
                Action.AttachedFiles = new System.Collections.Generic.List<AttachedFile>()
                {
                    AttachedFile
                };
            }
            else if(!Action.AttachedFiles.Any())
            {
                Action.AttachedFiles = null;
            }

            if (AttachedFileAction != null)
            {
                Action.AddChildAction(AttachedFileAction);
            }

            // Raised after all changes to the action, so the journal view refreshes with the final
            // file list.
            JournalEvents.OnUpdateJournalActionView(null);
        }

        /// <summary> Check remove button state. </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        bool CanRemoveFile(AttachedFile arg)
        {
            return true;
        }

        #region [ Attached Files ]
        private NoahAction GetAttachedFilesAction(AttachedFile attachedFile)
        {
            if (attachedFile == null)
                return null;

            // The file's fields are passed to the action in the order subject, staff ID or file
            // name, then time or file path.
            NoahAction action = new NoahAction(ActionEnum.AttachFile,
                attachedFile.SubjectOrDescription,
                attachedFile.StaffIDOrFileName,
                attachedFile.TimeOrFilePath);

            // Marks the new action as a detached file; GetAttachedFileActionsForPatient takes a
            // skipDetachedFiles flag that points at this marker.
            action.DetachedFile = true;

            return action;
        }

        /// <summary> Removes the given file from <see cref="AttachedFiles"/>. </summary>
        public void RemoveFile(AttachedFile obj)
        {
            // A null file or a collection that has not been set is ignored rather than throwing.
            if (obj == null || AttachedFiles == null) return;

            AttachedFiles.Remove(obj);
        }

        /// <summary>
        /// Removes the attached files action from the files to be added.
        /// </summary>
        /// <param name="action">The action.</param>
        public bool RemoveAttachedFilesActionFromFilesToBeAdded(NoahAction action)
        {
            if (action == null) return false;
            if (AttachedFileAction == null) return false;
            // Matches on Subject only, so any action with the same subject as the pending attach
            // action counts as a match.
            if (AttachedFileAction.Subject == action.Subject) return true;

            return false;
        }

        /// <summary> Check add button state. </summary>
        bool CanAddFile(AttachedFile arg)
        {
            return true;
        }
        #endregion
        #endregion

        #region [ Properties ]

        /// <summary> Enable/ disable child controls of <see cref="AttachedFilesView"/>. </summary>
        public bool IsAttachedFilesEnabled { get; set; }

        /// <summary> Resource value for <see cref="JournalController.SelectedLanguage"/>. </summary>
        /// <param name="value">Value to search for.</param>
        string GetResourceValue(string value)
        {
            return Language.Get(Language.AttachedFilesView, value);
        }

        /// <summary> Invoked when name button is clicked. </summary>
        /// <remarks> Without a file, the user picks one. The added file is selected, so saving the
        /// action adds its AttachFile child action. </remarks>
        void AddFile(AttachedFile obj)
        {
            if (obj == null)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                if (dialog.ShowDialog() != true) return;

                obj = new AttachedFile
                {
                    SubjectOrDescription = Path.GetFileName(dialog.FileName),
                    StaffIDOrFileName = Path.GetFileName(dialog.FileName),
                    TimeOrFilePath = dialog.FileName
                };
            }

            AttachedFiles.Add(obj);
            AttachedFile = obj;
        }

        /// <summary> Gets/ Sets <see cref="Action"/> has been initiated. </summary>
        public bool IsJournalActionInitiated
        {
            get;
            set;
        }

        /// <summary> Current journal action. </summary>
        public NoahAction Action { get; set; }

        /// <summary> Action created for the attached file. </summary>
        public NoahAction AttachedFileAction { get; set; }

        /// <summary> Currently selected attached file. </summary>
        public AttachedFile AttachedFile { get; set; }

        /// <summary> Add file button text. </summary>
        public string btnAddFile { get; set; }

        /// <summary> Remove file button text. </summary>
        public string btnRemoveFile { get; set; }

        /// <summary> Files attached to <see cref="Action"/>. </summary>
        public ObservableCollection<AttachedFile> AttachedFiles { get; set; }

        /// <summary> Header text of <see cref="AttachedFilesView"/>. </summary>
        public string HeaderText { get; set; }

        #endregion

        /// <summary> Gets the attached files.
        /// Returns <see cref="Business.JournalActionLogic.AttachedFileActions"/>
        /// to be added/removed.</summary>
        /// <returns></returns>
        public ObservableCollection<NoahAction> GetAttachedFileActionsForPatient(
            NoahAction noahActionJournal,
            bool skipDetachedFiles = true)
        {
            // An empty collection is returned rather than null when there are no files.
            var noahActions = new ObservableCollection<NoahAction>();

            if (AttachedFiles == null || AttachedFiles.Count <= 0) return noahActions;

            
            //Cancellations Section
            var cancelledChildActions = noahActionJournal.ChildActions.Where(x => x.Action == ActionEnum.Cancelled).ToList();
            // Files whose description equals the subject of a cancelled child action of the
            // journal are grouped under a Cancelled root.
            var cancelledAttachedFiles = AttachedFiles.Where(x => cancelledChildActions.Any(a => a.Subject == x.SubjectOrDescription)).ToList();

            if (cancelledAttachedFiles.Any())
            {
                foreach (var attachedFile in cancelledAttachedFiles)
                {
                    //Set the Parent reference
                    attachedFile.Root = new AttachedFile
                            {
                                SubjectOrDescription = ActionEnum.Cancelled.EnumMessageString(),
                            };

                    // Each file is cloned before it is converted, so the returned actions do not
                    // share objects with AttachedFiles; the Root set above is still changed on the
                    // original.
                    noahActions.Add(ObjectCopier.Clone(attachedFile).Convert());
                }
            }

            // This is the exact complement of the cancelled set, so every file ends up in the
            // result once; duplicate subjects are not merged.
            var attachedFilesNonCancellation = AttachedFiles.Where(x => cancelledChildActions.All(a => a.Subject != x.SubjectOrDescription)).ToList();
            foreach (var attachedFile in attachedFilesNonCancellation)
            {
                // Any Root left over from an earlier call is cleared, so a file that is no longer
                // cancelled loses its Cancelled parent.
                attachedFile.Root = null; // no root items
                noahActions.Add(ObjectCopier.Clone(attachedFile).Convert());
            }
            
            return noahActions;
        }
    }
}
