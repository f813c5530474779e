namespace Privevex.Noah.JournalModule.Business
{
    /// <summary> Rules on what may be done with a journal action. </summary>
    public static class JournalActionControl
    {
        /// <summary>
        /// Creating is allowed for an action that is being created, and for an edited one when
        /// <paramref name="isEditAllowed"/>; never for the action of an attached file.
        /// </summary>
        public static bool IsCreateAllowed(NoahAction action, bool isEditAllowed = false)
        {
            if (action == null || action.DetachedFile)
                return false;

            return action.Action == ActionEnum.Created || (isEditAllowed && action.Action == ActionEnum.Edited);
        }
    }
}
