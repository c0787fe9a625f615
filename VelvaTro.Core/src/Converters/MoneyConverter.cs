/*
 * Formats a bound number as dollar text, one way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace VelvaTro.Core.Converters
{
    /// <summary>
    /// A number as money with two decimals: 1234.5 gives "$1,234.50".
    /// </summary>
    public class MoneyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value shows as empty text.
            if (value == null)
            {
                return string.Empty;
            }

            // Values are read with invariant culture, and N2 rounds to two places with comma
            // groups, so -5 gives "$-5.00"; text that is not a number throws.
            return "$" + System.Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString("N2", CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
