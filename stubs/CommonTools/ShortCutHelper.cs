// Stand-in for the host's shortcut helper: the attached visibility of a control's shortcut hint.
using System.Windows;

namespace CommonTools
{
    public static class ShortCutHelper
    {
        public static readonly DependencyProperty VisibilityProperty =
            DependencyProperty.RegisterAttached("Visibility", typeof(Visibility), typeof(ShortCutHelper), new PropertyMetadata(Visibility.Collapsed));
    }
}
