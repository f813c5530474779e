// Stand-in for the host's lost-connection dialog: a plain window whose Retry button answers true
// and whose Close button answers false.
using System.Windows;
using System.Windows.Controls;

namespace Privevex.Noah.ExternalComponents
{
    public class DbConnectionClosedWindow : Window
    {
        /// <summary> Whether the database is reachable. </summary>
        public static bool IsDbOnline { get; set; }

        public DbConnectionClosedWindow()
        {
            Title = "Database";
            SizeToContent = SizeToContent.WidthAndHeight;
            Button retry = new Button { Content = "Retry", IsDefault = true, Margin = new Thickness(5) };
            retry.Click += (s, e) => DialogResult = true;
            Button close = new Button { Content = "Close", IsCancel = true, Margin = new Thickness(5) };
            StackPanel panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(new TextBlock { Text = "The connection to the database was lost." });
            panel.Children.Add(retry);
            panel.Children.Add(close);
            Content = panel;
        }
    }
}
