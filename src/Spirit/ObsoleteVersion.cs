/*
 * Turns a decimal amount into text by walking its cent digits from left to right and pairing each
 * digit with a digit character and a unit character, both picked by position from two strings
 * taken from the string table. Convert chooses one of two digit/unit string pairs and passes it to
 * ComposeAmountText; with the second pair it also strips entry 298 from the result. All fixed text
 * comes through LookupText, so the output depends on the string table's entries.
 */
using System;

namespace DaXieConvertor.Spirit
{
    public class ObsoleteVersion
    {
        private static string ComposeAmountText(decimal amount, string digits, string units)
        {
            string result = "";
            string unit = "";
            int zeroCount = 0;
            // The sign is dropped and the value is rounded to cents with the default to-even
            // rounding, so both -1.005 and 1.005 become 1.00.
            amount = Math.Round(Math.Abs(amount), 2);
            // After rounding the product is a whole number, so the cast is exact; cent counts
            // beyond the long range throw OverflowException before the length check.
            long cents = (long)(amount * 100);
            string centsText = cents.ToString();
            int length = centsText.Length;
            // More than 15 cent digits returns entry 2858 instead of composed text.
            if (length > 15)
            {
                return LookupText(2858);
            }
            // Drops leading characters so units[i] lines up with digit i; for 123.45, cents is
            // 12345 and length is 5, so digit i uses original unit 10+i and the last digit uses
            // unit 14.
            units = units.Substring(15 - length);
            for (int i = 0; i < length; i++)
            {
                string digitText = centsText.Substring(i, 1);
                int digit = System.Convert.ToInt32(digitText);
                string digitPart;
                // These are the 3rd, 7th, 11th and 15th digits from the right: the integer ones
                // digit and every fourth place above it.
                if (i != length - 3 && i != length - 7 && i != length - 11 && i != length - 15)
                {
                    // Digits equal to entry 2866 emit nothing and are counted in zeroCount; the
                    // next other digit gets entry 2798 in front of it once.
                    if (digitText == LookupText(2866))
                    {
                        digitPart = "";
                        unit = "";
                        zeroCount++;
                    }
                    else if (zeroCount != 0)
                    {
                        digitPart = LookupText(2798) + digits.Substring(digit, 1);
                        unit = units.Substring(i, 1);
                        zeroCount = 0;
                    }
                    else
                    {
                        digitPart = digits.Substring(digit, 1);
                        unit = units.Substring(i, 1);
                        zeroCount = 0;
                    }
                }
                else if (digitText != LookupText(2866) && zeroCount != 0)
                {
                    digitPart = LookupText(2798) + digits.Substring(digit, 1);
                    unit = units.Substring(i, 1);
                    zeroCount = 0;
                }
                else if (digitText != LookupText(2866) && zeroCount == 0)
                {
                    digitPart = digits.Substring(digit, 1);
                    unit = units.Substring(i, 1);
                    zeroCount = 0;
                }
                else if (digitText == LookupText(2866) && zeroCount >= 3)
                {
                    digitPart = "";
                    unit = "";
                    zeroCount++;
                }
                else if (length >= 11)
                {
                    digitPart = "";
                    zeroCount++;
                }
                else
                {
                    digitPart = "";
                    unit = units.Substring(i, 1);
                    zeroCount++;
                }
                // The ones digit and the 11th digit from the right always take their unit, even
                // when their digit part is empty.
                if (i == length - 11 || i == length - 3)
                {
                    unit = units.Substring(i, 1);
                }
                result = result + digitPart + unit;
                // A final digit equal to entry 2866 appends entry 298.
                if (i == length - 1 && digitText == LookupText(2866))
                {
                    result = result + LookupText(298);
                }
            }
            // An amount that is zero after rounding yields entry 2734 alone.
            if (amount == decimal.Zero)
            {
                result = LookupText(2734);
            }
            return result;
        }

        public static string Convert(decimal num, bool traditional = true)
        {
            if (traditional)
            {
                string formalDigits = LookupText(2872);
                string formalUnits = LookupText(2896);
                return ComposeAmountText(num, formalDigits, formalUnits);
            }
            string plainDigits = LookupText(2930);
            string plainUnits = LookupText(2954);
            // Removing entry 298 drops the suffix that ComposeAmountText adds when the last cent
            // digit matches entry 2866.
            return ComposeAmountText(num, plainDigits, plainUnits).Replace(LookupText(298), "");
        }

        internal static string LookupText(int id) => StringTable.StringTable.GetString(id);
    }
}
