namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary> Kind of a journal action. </summary>
    public enum JournalActionType
    {
        JournalEntry,
        ArchiveEntry
    }
}
