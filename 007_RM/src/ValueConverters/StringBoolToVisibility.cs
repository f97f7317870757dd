/*
 * WPF converter that reads the bound value's text as a boolean and inverts it: true collapses the
 * element and false shows it. Converting back leaves the source unchanged.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace ValueConverters
{
    public class StringBoolToVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool boolVal;
            // Boolean.Parse ignores case and surrounding whitespace, so both bools and strings
            // such as "True" work. Other text throws FormatException, and a null value throws
            // before parsing.
            boolVal = Boolean.Parse(value.ToString());

            if (boolVal == true)
                return Visibility.Collapsed;
            else
                return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
