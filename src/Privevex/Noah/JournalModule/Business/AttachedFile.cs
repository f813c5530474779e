namespace Privevex.Noah.JournalModule.Business
{
    /// <summary> A file attached to a journal action, or a group of such files when it is a <see cref="Root"/>. </summary>
    public class AttachedFile
    {
        #region Properties

        public string SubjectOrDescription { get; set; }

        public string StaffIDOrFileName { get; set; }

        public string TimeOrFilePath { get; set; }

        /// <summary> Group the file is shown under; null for none. </summary>
        public AttachedFile Root { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The file's AttachFile action; a file with a <see cref="Root"/> comes back as a child of
        /// its root's action.
        /// </summary>
        public NoahAction Convert()
        {
            NoahAction action = new NoahAction(ActionEnum.AttachFile, SubjectOrDescription, StaffIDOrFileName, TimeOrFilePath);
            if (Root == null)
                return action;

            NoahAction rootAction = Root.Convert();
            rootAction.AddChildAction(action);
            return rootAction;
        }

        #endregion
    }
}
