using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.ViewModel;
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
        /// Creates the view model; the buttons and the list are bound to it in the XAML.
        /// </summary>
        public AttachedFilesView()
        {
            InitializeComponent();
            ViewModel = new AttachedFilesViewModel();
            DataContext = ViewModel;
        }
        public IViewModel ViewModel { get; set; }      
        public event NoahJournalEvent NoahJournalViewEvent;

    }
}
