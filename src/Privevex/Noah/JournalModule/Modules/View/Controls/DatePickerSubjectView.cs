using Privevex.Noah.JournalModule.Infrastructure;
using Privevex.Noah.JournalModule.Modules.ViewModel;
using Privevex.Noah.ModuleJournalModulePrismStyle.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace Privevex.Noah.JournalModule.Modules.View.Controls
{
    /// <summary>
    /// Interaction logic for DatePickerSubjectView.xaml - Looks as Calendar chooser
    /// </summary>
    public partial class DatePickerSubjectView : UserControl, IDatePickerSubjectView
    {
        /// <summary> Creates the view model and hands it the subject text box. </summary>
        public DatePickerSubjectView()
        {
            InitializeComponent();
            DatePickerSubjectViewModel viewModel = new DatePickerSubjectViewModel { ViewItem = tBox };
            tBox.Loaded += viewModel.tBox_Loaded;
            tBox.TextChanged += viewModel.tBox_TextChanged;
            ViewModel = viewModel;
            DataContext = viewModel;
        }
        public IViewModel ViewModel { get; set; }  	
        public event NoahJournalEvent NoahJournalViewEvent;

        /// <summary>
        /// The first keyboard focus change adds the pair of handlers once and then unsubscribes
        /// itself, so one click runs the select-all and focus logic once.
        /// </summary>
        private void tBox_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            tBox.IsKeyboardFocusedChanged -= tBox_IsKeyboardFocusedChanged;
            tBox.GotFocus += (s, args) =>
            {
                if (s is TextBox)
                    (s as TextBox).SelectAll();
            };
            // A first click only moves focus and is marked handled, so the caret is not placed and
            // the select-all done on focus stays in effect.
            tBox.PreviewMouseDown += (s, args) =>
            {
                if (!(s as TextBox).IsKeyboardFocusWithin)
                {
                    (s as TextBox).Focus();
                    args.Handled = true;
                }
            };
        }
    }
}
