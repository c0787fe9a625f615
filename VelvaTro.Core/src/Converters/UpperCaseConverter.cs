/*
 * Shows a bound value's text in upper case using invariant rules, one way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace VelvaTro.Core.Converters
{
    public class UpperCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null stays null, and any other value goes through ToString first.
            return value?.ToString().ToUpperInvariant();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
