/*
 * WPF converter that inverts a bound bool: true collapses the element and false shows it.
 * Converting back leaves the source unchanged.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace ValueConverters
{
    public class PasswordEnableToVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast throws if the bound value is null or not a bool.
            bool state = (bool)value;
            return state ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
