using System.Windows;
using System.Windows.Controls;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    public partial class TemplateEditorWindowViewModel
    {
        #region Fields

        /// <summary> The template editor window that this view model serves. </summary>
        private readonly Window m_window;

        /// <summary> The window's editor. </summary>
        private readonly RichTextBox _RBoxText;

        #endregion
    }
}
