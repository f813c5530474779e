// Stand-in for the host's formatted text box: a plain TextBox.
using System.Windows.Controls;

namespace CommonTools
{
    public class FormattedTextBox : TextBox
    {
    }
}
