// Stand-in for the host's WPF helpers: the plain text of a RichTextBox.
using System.Windows.Controls;
using System.Windows.Documents;

namespace Quanolor.Noah.Util.Wpf
{
    public static class RichTextBoxExtensions
    {
        /// <summary> The document's text, without the break that ends its last paragraph. </summary>
        public static string GetPlainText(this RichTextBox richTextBox)
        {
            string text = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd).Text;
            return text.EndsWith("\r\n") ? text.Substring(0, text.Length - 2) : text;
        }
    }
}
