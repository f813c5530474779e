namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary>
    /// Event of a journal view, raised towards the host.
    /// </summary>
    public delegate void NoahJournalEvent(object sender, System.EventArgs e);

    /// <summary>
    /// Asks the owner of a window to close it.
    /// </summary>
    public delegate void CloseWindowDelegate();

    /// <summary>
    /// A view of the journal module: it carries its view model.
    /// </summary>
    public interface IView
    {
        IViewModel ViewModel { get; set; }

        event NoahJournalEvent NoahJournalViewEvent;
    }
}
