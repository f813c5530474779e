namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary>
    /// Marks a view model of the journal module; a view holds it in <see cref="IView.ViewModel"/>.
    /// </summary>
    public interface IViewModel
    {
    }
}
