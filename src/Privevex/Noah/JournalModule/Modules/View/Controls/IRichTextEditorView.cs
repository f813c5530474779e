/*
 * Extends IView so callers can reach the view's WPF RichTextBox through the read-only RichText
 * property.
 */
namespace Privevex.Noah.JournalModule.Modules.View.Controls
{
    using Privevex.Noah.JournalModule.Infrastructure;
    using System.Windows.Controls;

    public interface IRichTextEditorView : IView
    {
        RichTextBox RichText { get; }
    }
}
