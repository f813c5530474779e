/*
 * Maps a JournalActionType to WPF binding values: true or Visible only when it equals
 * ArchiveEntry, otherwise false or Collapsed. A System.Drawing.Bitmap converts to text and back
 * through the Misc image helpers. A null input gives null, Collapsed or an empty string, so no
 * cast is attempted. The markup-extension form shares one instance per type through its base
 * class, so XAML can use it inline.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Markup;
using System.Globalization;
using Privevex.Noah.JournalModule.Infrastructure;

namespace ModuleJournalModulePrismStyle.View.Converters
{
    /// <summary>
    /// Runs the same ArchiveEntry test inline from XAML. It overrides only the single-value
    /// Convert, so ConvertBack and the multi-value methods return the base class's null.
    /// </summary>
    public class ActionTypeToBoolMarkupConverter : ConverterMarkupExtension<ActionTypeToBoolMarkupConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? (object)null : ((JournalActionType)value == JournalActionType.ArchiveEntry ? true : false);
        }

    }

    public class ActionTypeToBoolConverter : IValueConverter
    {


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? (object)null : ((JournalActionType) value == JournalActionType.ArchiveEntry ? true : false);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class ActionTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null action type hides the element, the same as any type other than ArchiveEntry.
            return value == null ? Visibility.Collapsed : ((JournalActionType)value == JournalActionType.ArchiveEntry ? Visibility.Visible : Visibility.Collapsed);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class BitmapToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the exact Bitmap type is converted; a subclass or any other object gives an
            // empty string.
            return value == null ? string.Empty : (value.GetType() == typeof(System.Drawing.Bitmap) ? Privevex.Noah.JournalModule.Utilities.Misc.ConvertImageToString(value as System.Drawing.Bitmap) : string.Empty);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? null : Privevex.Noah.JournalModule.Utilities.Misc.ConvertStringToImage(value as string);
        }
    }
}
