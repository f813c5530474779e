/*
 * Code-behind for the template manager view, which only loads its XAML layout. Unlike the other
 * journal controls here, it implements no view interface and exposes no view model.
 */
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using System.Linq.Expressions;
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.ModuleJournalModulePrismStyle.Interfaces;

using System.Data.SqlClient;

namespace Privevex.Noah.JournalModule.Modules.View.Controls
{
    /// <summary>
    /// Interaction logic for TemplateManagerView.xaml
    /// </summary>
    public partial class TemplateManagerView : UserControl
    {
        public TemplateManagerView()
        {
            InitializeComponent();
        }
    }
}
