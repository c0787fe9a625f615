/*
 * Formats numbers as prefixed amounts and reshapes strings: it normalises them, splits query
 * strings into dictionaries and splits Pascal-case words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace VelvaTro.Constants.Enums
{
    public static class StringExt
    {
        public static string To2DP(this double number, string prefix = "$")
        {
            // The prefix becomes part of the custom format string, so 1234.5 gives "$1,234.50";
            // characters like 0 or # in a prefix would be read as format symbols.
            return number.ToString(prefix + "#,##0.00");
        }

        public static string To2DP(this decimal number, string prefix = "$")
        {
            return number.ToString(prefix + "#,##0.00");
        }

        public static string ToRounded(this double number, string prefix = "$")
        {
            return number.ToString(prefix + "#,##0");
        }

        public static string ToUnique(this string str)
        {
            // Trims, removes inner spaces and lowercases, so " New York " becomes "newyork".
            return str.Trim().Replace(" ", string.Empty).ToLower();
        }
        
        public static Dictionary<string, string> ToQueryString(this string str)
        {
            // Each run between ?, = and & becomes a key with the text after = as its value, so
            // "?a=1&b" gives a→"1" and b→""; values are not URL-decoded, and a repeated key makes
            // ToDictionary throw.
            return Regex.Matches(str, @"([^?=&]+)(=([^&]*))?")
                .Cast<Match>()
                .ToDictionary(x => x.Groups[1].Value, x => x.Groups[3].Value);
        }

        public static string PascalCaseSplit(this string str)
        {
            // \B leaves the first capital alone, so "PickedUp" becomes "Picked Up".
            return Regex.Replace(str, @"(\B[A-Z])", " $1");
        }
    }
}
