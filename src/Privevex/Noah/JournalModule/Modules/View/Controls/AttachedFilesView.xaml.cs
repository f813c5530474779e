using Privevex.Noah.JournalModule.Infrastructure;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using System.Linq.Expressions;


namespace Privevex.Noah.JournalModule.Modules.View.Controls
{
    /// <summary>
    /// Interaction logic for AttachedFilesView.xaml
    /// </summary>
    public partial class AttachedFilesView : UserControl, IAttachedFilesView
    {
        /// <summary>
        /// Code-behind holds only the view contract; the buttons and list declared in the XAML get
        /// no handlers here.
        /// </summary>
        public AttachedFilesView()
        {
            InitializeComponent();
        }
        public IViewModel ViewModel { get; set; }      
        public event NoahJournalEvent NoahJournalViewEvent;

    }
}
