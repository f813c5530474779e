using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;

using System.Linq.Expressions;
using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.ViewModel;
using Privevex.Noah.ModuleJournalModulePrismStyle.Interfaces;

using System.Windows.Controls.Primitives;
namespace Privevex.Noah.JournalModule.Modules.View.Controls
{
    /// <summary>
    /// Interaction logic for RichTextEditorView.xaml
    /// </summary>
    public partial class RichTextEditorView : UserControl, IRichTextEditorView
    {

        public IViewModel ViewModel { get; set; }
        public RichTextEditorView()
        {
            InitializeComponent();
            ViewModel = new RichTextEditorViewModel(this);
            DataContext = ViewModel;
        }

        /// <summary>
        /// Runs FontChangeCommand on the user's choice of font family or size; the editor's
        /// selection also sets the combos, and that is no choice.
        /// </summary>
        private void FontCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.IsDropDownOpen || comboBox.IsKeyboardFocusWithin)
                ((RichTextEditorViewModel)ViewModel).FontChangeCommand.Execute(null);
        }

        /// <summary>
        /// Applies the user's choice of font or highlight colour to the selection; the editor's
        /// selection also sets the combos, and that is no choice.
        /// </summary>
        private void ColorCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.IsDropDownOpen || comboBox.IsKeyboardFocusWithin)
                ((RichTextEditorViewModel)ViewModel).ChangeColor(comboBox == foregroundCombo ? TextElement.ForegroundProperty : TextElement.BackgroundProperty);
        }

        /// <summary>
        /// Inserts the template that the user chooses, as when the host inserts one: the subject
        /// control takes its subject and the editor its text.
        /// </summary>
        private void TemplateCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.IsDropDownOpen || comboBox.IsKeyboardFocusWithin)
                TemplateEvents.DoInsertJournalTemplate.Publish(new DoParam<JournalTemplate> { Data = comboBox.SelectedItem as JournalTemplate });
        }

        /// <summary>
        /// Hides the overflow area and clears the main panel margin so the toolbar shows no
        /// overflow arrow or extra gap. Both parts are looked up by template name and skipped when
        /// the template lacks them.
        /// </summary>
        private void tlbRTBToolbar_Loaded(object sender, RoutedEventArgs e)
        {
            ToolBar toolBar = sender as ToolBar;
            var overflowGrid = toolBar.Template.FindName("OverflowGrid", toolBar) as FrameworkElement;
            if (overflowGrid != null)
            {
                overflowGrid.Visibility = Visibility.Collapsed;
            }

            var mainPanelBorder = toolBar.Template.FindName("MainPanelBorder", toolBar) as FrameworkElement;
            if (mainPanelBorder != null)
            {
                mainPanelBorder.Margin = new Thickness();
            }
        }

        public event NoahJournalEvent NoahJournalViewEvent;

        /// <summary>
        /// Exposes the editor control directly so callers can work on its document.
        /// </summary>
        public RichTextBox RichText
        {
            get
            {
                return rBox;
            }
           
        }
    }
}
