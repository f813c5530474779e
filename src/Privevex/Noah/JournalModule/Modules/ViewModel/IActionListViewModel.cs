/*
 * Extends IViewModel with one parameterless void method, SetInitialView, for callers to invoke.
 */
namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    using Privevex.Noah.JournalModule.Infrastructure;

    public interface IActionListViewModel : IViewModel
    {
        void SetInitialView();
    }
}
