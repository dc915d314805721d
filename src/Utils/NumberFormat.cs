/*
 * Builds number strings by running a string-table regex replacement over the integer digits. The
 * long overload works on the absolute value and adds a string-table prefix for negatives. The
 * double overload applies the replacement only to the part before the '.' and joins the fraction
 * back with a string-table separator.
 */
namespace DaXieConvertor.Utils
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    public class NumberFormat
    {
        public static string FormatWithChineseSeparator(long number)
        {
            string input = Math.Abs(number).ToString();
            input = Regex.Replace(input, LookupString(2644), LookupString(2688));
            if (number < 0L)
            {
                input = LookupString(2694) + input;
            }
            return input;
        }

        public static string FormatWithChineseSeparator(double number)
        {
            // The invariant culture makes the decimal separator '.', so the split works under any
            // current culture.
            string[] strArray = number.ToString(LookupString(2700), CultureInfo.InvariantCulture).Split(new char[] { '.' });
            if (strArray.Length < 2)
            {
                // With no fractional part, the text is returned without the regex replacement.
                return strArray[0];
            }
            string input = strArray[0];
            string fraction = strArray[1];
            string grouped = Regex.Replace(input, LookupString(2644), LookupString(2688));
            return grouped + LookupString(0) + fraction;
        }

        internal static string LookupString(int id)
        {
            return StringTable.StringTable.GetString(id);
        }
    }
}
