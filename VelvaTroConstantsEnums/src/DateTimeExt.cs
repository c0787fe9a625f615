/*
 * Formats dates for display, parses date strings in fixed invariant formats and computes
 * whole-year age. Parsing returns DateTime.MinValue when input does not match, so callers test for
 * that value instead of catching exceptions.
 */
using System;
using System.Globalization;

namespace VelvaTro.Constants.Enums
{
    public static class DateTimeExt
    {
        public static string ToCardDate(this DateTime date)
        {
            return date.ToString("dd MMM yyyy");
        }

        public static string ToCardTime(this DateTime date)
        {
            // Formats with the current culture, then removes dots and a leading zero and
            // lowercases, so 09:05 AM becomes "9:05am" under an English culture.
            return date.ToString("hh:mmtt").Replace(".", string.Empty).TrimStart(new char[] { '0' }).ToLower();
        }

        public static DateTime ToDate(this string val)
        {
            DateTime tempDate = DateTime.MinValue;
            // On failure, null input included, the result is DateTime.MinValue.
            DateTime.TryParseExact(val, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out tempDate);
            return tempDate;
        }

        public static DateTime ToDateForCreditCard(this string val)
        {
            DateTime tempDate = DateTime.MinValue;
            // The day defaults to 1 and the two-digit year follows the invariant calendar's
            // century rule, so "08/27" gives 1 Aug 2027.
            DateTime.TryParseExact(val, "MM/yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out tempDate);
            return tempDate;
        }

        public static int ToAge(this DateTime dob, DateTime toDate)
        {
            int age = toDate.Year - dob.Year;
            // Subtracts one when the birthday has not yet come in toDate's year: dob 15 Jun 2000
            // and toDate 1 Mar 2024 give 24, then 23.
            if (dob > toDate.AddYears(-age))
            {
                age--;
            }
            return age;
        }
    }
}
