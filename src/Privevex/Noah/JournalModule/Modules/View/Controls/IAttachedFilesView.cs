namespace Privevex.Noah.JournalModule.Modules.View.Controls
{
    using Privevex.Noah.JournalModule.Infrastructure;

    /// <summary> View of the files attached to a journal action. </summary>
    public interface IAttachedFilesView : IView
    {
    }
}
