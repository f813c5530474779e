/*
 * Code-behind for the patient banner, where the constructor only loads the XAML. Nothing here sets
 * ViewModel or raises NoahJournalViewEvent.
 */
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.ModuleJournalModulePrismStyle.Interfaces;
using System.Windows;
using System.Windows.Controls;


namespace Privevex.Noah.JournalModule.Modules.View.Controls
{
    /// <summary>
    /// Interaction logic for PatientBannerView.xaml
    /// </summary>
    public partial class PatientBannerView : UserControl, IPatientBannerView
    {

        public PatientBannerView()
        {
            InitializeComponent();
        }
        public IViewModel ViewModel { get; set; }  	
        public event NoahJournalEvent NoahJournalViewEvent;
    }
}
