/*
 * Code-behind of the archive settings page; it only loads the page's markup.
 */
using System.Windows.Controls;

namespace Privevex.Noah.JournalModule.Modules.View.Controls
{
    /// <summary>
    /// Interaction logic for ArchiveSettingsView.xaml
    /// </summary>
    public partial class ArchiveSettingsView : UserControl
    {
        public ArchiveSettingsView()
        {
            // Without this call the control would stay empty.
            InitializeComponent();
        }
    }
}
