/*
 * Dialog that offers three actions, new, copy and edit, plus cancel, with every text and tooltip
 * passed in by the caller. Each action button sets its own flag and closes the window at once.
 * After ShowDialog returns, the caller reads NewButtonClick, CopyButtonClick or EditButtonClick.
 * Cancel or any other way of closing leaves all three false.
 */
#region

using System.Windows;
using System.Windows.Controls;
using LanguageHandler;
using Noah.Common;

#endregion

namespace Privevex.Noah.JournalModule.Modules.View.Windows
{
    /// <summary>
    ///     Interaction logic for NewCopyEditAction.xaml
    /// </summary>
    public partial class NewCopyEditAction : Window
    {
        #region Constructors and Destructors

        /// <summary>
        /// This constructor leaves every text block and tooltip as InitializeComponent set them.
        /// </summary>
        public NewCopyEditAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each pair of texts fills the two text blocks of one action, and the tooltip goes to that
        /// action's button.
        /// </summary>
        public NewCopyEditAction(
            string captionText,
            string newText1,
            string newText2,
            string newTextToolTip,
            string copyText1,
            string copyText2,
            string copyTextToolTip,
            string editText1,
            string editText2,
            string editTextToolTip,
            string cancelText)
        {
            InitializeComponent();

            CaptionTextBlock.Text = captionText;
            NewTextBlock1.Text = newText1;
            NewTextBlock2.Text = newText2;
            NewButton.ToolTip = newTextToolTip;

            CopyTextBlock1.Text = copyText1;
            CopyTextBlock2.Text = copyText2;
            CopyButton.ToolTip = copyTextToolTip;

            EditTextBlock1.Text = editText1;
            EditTextBlock2.Text = editText2;
            EditButton.ToolTip = editTextToolTip;

            CancelTextBlock.Text = cancelText;
        }

        public bool NewButtonClick { get; private set; }
        public bool CopyButtonClick { get; private set; }
        public bool EditButtonClick { get; private set; }

        #endregion

        #region WindowEvents

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void NewButton_OnClick(object sender, RoutedEventArgs e)
        {
            NewButtonClick = true;
            Close();
        }

        private void CopyButton_OnClick(object sender, RoutedEventArgs e)
        {
            CopyButtonClick = true;
            Close();
        }

        private void EditButton_OnClick(object sender, RoutedEventArgs e)
        {
            EditButtonClick = true;
            Close();
        }

        #endregion

        private void NewCopyEditAction_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Keyboard focus moves to the window as soon as it has loaded.
            Focus();
        }
    }
}
