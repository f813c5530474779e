// Stand-in for the host's error report that its controls send with an error event.
using System;
using System.Windows;

namespace CommonTools
{
    public class ErrorView
    {
        public ErrorLog ErrorLog { get; set; }
    }

    /// <summary> What went wrong, and how to show it. </summary>
    public class ErrorLog
    {
        public Exception DbException { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorCaption { get; set; }

        public MessageBoxButton ErrorButtons { get; set; }

        public MessageBoxImage ErrorIcon { get; set; }
    }
}
