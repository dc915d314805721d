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
            input = Regex.Replace(input, LookupString(0xA54), LookupString(0xA80));
            if (number < 0L)
            {
                input = LookupString(0xA86) + input;
            }
            return input;
        }

        public static string FormatWithChineseSeparator(double number)
        {
            string[] strArray = number.ToString(LookupString(0xA8C), CultureInfo.InvariantCulture).Split(new char[] { '.' });
            if (strArray.Length < 2)
            {
                return strArray[0];
            }
            string input = strArray[0];
            string fraction = strArray[1];
            string str2 = Regex.Replace(input, LookupString(0xA54), LookupString(0xA80));
            return str2 + LookupString(0) + fraction;
        }

        internal static string LookupString(int id)
        {
            return StringTable.StringTable.GetString(id);
        }
    }
}
