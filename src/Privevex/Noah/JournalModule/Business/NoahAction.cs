using System;
using System.Collections.Generic;

namespace Privevex.Noah.JournalModule.Business
{
    /// <summary> A journal action: an entry of the journal with its state, texts, files and child actions. </summary>
    public class NoahAction
    {
        #region Constructors and Destructors

        public NoahAction()
        {
            ChildActions = new List<NoahAction>();
        }

        public NoahAction(ActionEnum action, string subject, string staffID, string time)
            : this()
        {
            Action = action;
            Subject = subject;
            StaffID = staffID;
            Time = time;
        }

        #endregion

        #region Properties

        public ActionEnum Action { get; set; }

        public string Subject { get; set; }

        /// <summary> Short text of the subject, as the journal shows it. </summary>
        public string SubjectDescriptionShort { get; set; }

        public string StaffID { get; set; }

        public string Time { get; set; }

        /// <summary> Whether the action has been started by the user. </summary>
        public bool IsInitiated { get; set; }

        /// <summary> Marks an action made for an attached file. </summary>
        public bool DetachedFile { get; set; }

        /// <summary> Whether the action's details were edited. </summary>
        public bool DetailsChanged { get; set; }

        public DateTime CreatedDateTime { get; set; }

        /// <summary> Missed doses of a missed-dose entry; null for an ordinary entry. </summary>
        public int? MissedDoses { get; set; }

        public DateTime MissedDateTime { get; set; }

        public List<AttachedFile> AttachedFiles { get; set; }

        public List<NoahAction> ChildActions { get; private set; }

        #endregion

        #region Methods

        public void AddChildAction(NoahAction action)
        {
            ChildActions.Add(action);
        }

        #endregion
    }
}
