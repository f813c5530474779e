/*
 * Marks the view model of the date and subject view.
 */
namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    using Privevex.Noah.JournalModule.Infrastructure;

    public interface IDatePickerSubjectViewModel : IViewModel
    {
    }
}
