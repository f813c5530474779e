/*
 * Serves as the base for converters that XAML can use directly as a markup extension, with no
 * resource declaration. ProvideValue hands out one lazily created instance of T. That instance is
 * held in a static field, and each closed generic type has its own copy. Every conversion method
 * returns null until a subclass overrides it.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Markup;
using System.Globalization;

namespace ModuleJournalModulePrismStyle.View.Converters
{
    public abstract class ConverterMarkupExtension<T>:MarkupExtension, IValueConverter, IMultiValueConverter
    where T : class, new()
    {
        private static T _converter = null;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _converter ?? (_converter = new T());
        }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        public virtual object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
