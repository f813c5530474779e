namespace Privevex.Noah.ModuleJournalModulePrismStyle.Interfaces
{
    using Privevex.Noah.JournalModule.Infrastructure;

    /// <summary> View of an entry's date and subject. </summary>
    public interface IDatePickerSubjectView : IView
    {
    }
}
