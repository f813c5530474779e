/*
 * Modal OK/Cancel message box built and shown by the static ShowDialog. That method sets the
 * title, caption, message, an icon picked from MessageBoxImage, and button labels translated into
 * the configured language. The button handlers store OK or Cancel in _result before closing, and
 * ShowDialog reads that field after the modal loop ends. Closing the window any other way leaves
 * the field null, which is reported as Cancel.
 */
#region



using System;
using System.Media;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using LanguageHandler;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxImage = System.Windows.MessageBoxImage;

#endregion

namespace Privevex.Noah.JournalModule.Modules.View.Windows
{
    /// <summary>
    /// Interaction logic for OkCancelMessageBox.xaml
    /// </summary>
    public partial class OkCancelMessageBox : Window
    {
        #region Constructors and Destructors
        /// <summary>
        /// Null until a button is pressed, and it stays null when the window is closed without one.
        /// </summary>
        private OkCancelMessageBox.Results? _result = null;
        public OkCancelMessageBox()
        {
            InitializeComponent();
        }

         public enum Results
        {
            OK,
            Cancel
        }

        public Results? Result
        {
            get { return _result; }
            private set { _result = value; }
        }

        /// <summary>
        /// Unlike Window.ShowDialog, this static overload builds its own window and returns a
        /// Results, never null.
        /// </summary>
        public static Results ShowDialog(
            string titleText,
            string captionText,
            string messageText,
            string okText,
            string cancelText,
            MessageBoxImage icon)
        {
            ILanguageHandler languageHandler = Privevex.Shared.LanguageHandler.GetLanguageHandler;
            OkCancelMessageBox messageBox = new OkCancelMessageBox();
            messageBox.Title = titleText;
            messageBox.CaptionTextBlock.Text = captionText;
            messageBox.MessageTextBox.Text = messageText;
            messageBox.imgIcon.Source = GetSystemImage(icon);
            // A null or empty okText falls back to the TextOkForMessageBox resource as the key;
            // either way the text goes through TranslateTextObject with the language id from
            // config.
            messageBox.OKButton.Content = String.IsNullOrEmpty(okText)
                       ? languageHandler.TranslateTextObject(messageBox.FindResource("TextOkForMessageBox").ToString(),
                       languageHandler.GetLanguageIdFromConfig())
                       : languageHandler.TranslateTextObject(okText, languageHandler.GetLanguageIdFromConfig());
            // The Cancel label follows the same rule, with TextCancelForMessageBox as the
            // fallback.
            messageBox.CancelButton.Content = String.IsNullOrEmpty(cancelText)
                       ? languageHandler.TranslateTextObject(messageBox.FindResource("TextCancelForMessageBox").ToString(),
                       languageHandler.GetLanguageIdFromConfig())
                       : languageHandler.TranslateTextObject(cancelText, languageHandler.GetLanguageIdFromConfig());
           // ShowDialog blocks until the window closes, so _result is final when it is read.
           messageBox.ShowDialog();
         return messageBox._result ?? Results.Cancel;
        }

        private static System.Windows.Media.ImageSource GetSystemImage(MessageBoxImage icon)
        {
           
            System.Windows.Media.ImageSource imageSource = null;

            // Each of the four cases also plays its matching system sound. Aliases such as Stop
            // share Error's value and take the same case, while None gives a null image and no
            // sound.
            switch (icon)
            {
                case MessageBoxImage.Information:
                    imageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/JournalPrismstyle;component/Resources/Images/Information_Hexagon_48.ico")); 
                    SystemSounds.Asterisk.Play();
                    break;
                case MessageBoxImage.Warning:
                    imageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/JournalPrismstyle;component/Resources/Images/Warning_Hexagon_48.ico"));
                    SystemSounds.Exclamation.Play();
                    break;
                case MessageBoxImage.Question:
                    imageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/JournalPrismstyle;component/Resources/Images/Question_Mark_Speech_Cloud.ico"));
                    SystemSounds.Question.Play();
                    break;
                case MessageBoxImage.Error:
                    imageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/JournalPrismstyle;component/Resources/Images/Stop_Hand_48.ico")); //Error
                    SystemSounds.Hand.Play();
                    break;
            }

            return imageSource;
        }
        #endregion



        /// <summary>
        /// Storing OK before Close lets the static ShowDialog return it.
        /// </summary>
        private void ok_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this._result = OkCancelMessageBox.Results.OK;
            this.Close();
        }

        private void cancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this._result = OkCancelMessageBox.Results.Cancel;
            this.Close();
        }
    }
}
