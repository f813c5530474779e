/*
 * Maps a bool to layout values for WPF bindings: column indexes, widths, a height, horizontal
 * alignment and visibility. Each Convert picks one of two fixed values, and most of them treat
 * null the same as true. ConvertBack on the bool converters maps null to true, and otherwise
 * returns true only when the value equals the output for true. The column index converters and the
 * revert width converter work in ints, while the width converters work in doubles, so each
 * ConvertBack casts to its own type. The multi-value height converter subtracts from a second
 * double input.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Markup;
using System.Globalization;

namespace ModuleJournalModulePrismStyle.View.Converters
{
    public class BoolToColumn0Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and true both give 6, and false gives 0; ConvertBack treats only 6 as true.
            return value == null ? 6 : ((bool)value == true ? 6 : 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((int)value == 6 ? true : false);
        }
    }

    public class BoolToColumn1Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Example: true or null gives 12, and false gives 8.
            return value == null ? 12 : ((bool)value == true ? 12 : 8);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((int)value == 12 ? true : false);
        }
    }

    public class BoolToColumnWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns doubles, e.g. 100.0 or 60.0, and ConvertBack compares them as doubles.
            return value == null ? 100.0 : ((bool)value == true ? 100.0 : 60.0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((double)value == 100.0 ? true : false);
        }
    }

    public class BoolToColumnRevertWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns ints, unlike the double width converters: true or null gives 200, and false
            // gives 145. ConvertBack therefore casts to int.
            return value == null ? 200 : ((bool)value == true ? 200 : 145);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((int)value == 200 ? true : false);
        }
    }

    public class BoolToColumn0WidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True gives 100.0 and false 0.0, both doubles.
            return value == null ? 100.0 : ((bool)value == true ? 100.0 : 0.0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((double)value == 100.0 ? true : false);
        }
    }

    public class BoolToHeightConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // values[0] is the flag, and values[1] is a double to subtract from. With values[1] =
            // 800, true gives 620 and false gives 530. A null flag gives the int 200 without
            // reading values[1].
            return values[0] == null ? 200 : ((bool)values[0] == true ? (double)values[1] - 180 : (double)values[1] - 270);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[] { value == null ? true : ((int)value == 626 ? true : false) };
        }

    }

    public class BoolToHorizontalAlignmentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // False right-aligns the element, while true and null stretch it.
            return value == null ? HorizontalAlignment.Stretch : ((bool)value == true ? HorizontalAlignment.Stretch : HorizontalAlignment.Right);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((HorizontalAlignment)value == HorizontalAlignment.Stretch ? true : false);
        }
    }

    public class BoolToHorizontalAlignmentLeftConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Same mapping as the converter above, except that false gives Left instead of Right.
            return value == null ? HorizontalAlignment.Stretch : ((bool)value == true ? HorizontalAlignment.Stretch : HorizontalAlignment.Left);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((HorizontalAlignment)value == HorizontalAlignment.Stretch ? true : false);
        }
    }


    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unlike most converters here, this one treats null as false and hides the element.
            return value == null ? Visibility.Collapsed : ((bool) value == true ? Visibility.Visible : Visibility.Collapsed);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((Visibility) value == Visibility.Visible ? true : false);
        }
    }

    public class BoolToReverseVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // System.Convert.ToBoolean accepts any convertible value, not only a bool, such as the
            // string "True" or a nonzero number. A null value gives Collapsed, the same as true.
            return value == null ? Visibility.Collapsed : ((System.Convert.ToBoolean(value) == true) ? Visibility.Collapsed : Visibility.Visible);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((Visibility)value == Visibility.Collapsed ? true : false);
        }
    }

    public class BoolToVisibilityConverterCollapsed : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Gives the same mapping as the reverse converter, but it casts directly, so only a
            // bool is accepted.
            return value == null ? Visibility.Collapsed : ((bool)value == true ? Visibility.Collapsed : Visibility.Visible);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? true : ((Visibility)value == Visibility.Collapsed ? true : false);
        }
    }

    public class CompareForVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Ignores the bound value and reads only the converter parameter. Only the exact
            // string "Visible" shows the element, and any other string hides it.
            return ((string)parameter == "Visible" ? Visibility.Visible : Visibility.Collapsed);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
