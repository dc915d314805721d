using System;

namespace DaXieConvertor.Spirit
{
    public class ObsoleteVersion
    {
        private static string ComposeAmountText(decimal amount, object digits, object units)
        {
            string result = "";
            string unit = "";
            int zeroCount = 0;
            amount = RoundTo(AbsoluteValue(amount), 2);
            long cents = TruncateToLong(Multiply(amount, new decimal(100)));
            string centsText = cents.ToString();
            int length = GetStringLength(centsText);
            if (length > 15)
            {
                return (string)LookupText(2858);
            }
            units = SubstringFrom(units, 15 - length);
            for (int i = 0; i < length; i++)
            {
                string digitText = (string)SubstringAt(centsText, i, 1);
                int digit = ParseInt(digitText);
                string digitPart;
                if (i != length - 3 && i != length - 7 && i != length - 11 && i != length - 15)
                {
                    if (AreEqual(digitText, LookupText(2866)))
                    {
                        digitPart = "";
                        unit = "";
                        zeroCount++;
                    }
                    else if (zeroCount != 0)
                    {
                        digitPart = (string)ConcatenateTwo(LookupText(2798), SubstringAt(digits, digit, 1));
                        unit = (string)SubstringAt(units, i, 1);
                        zeroCount = 0;
                    }
                    else
                    {
                        digitPart = (string)SubstringAt(digits, digit, 1);
                        unit = (string)SubstringAt(units, i, 1);
                        zeroCount = 0;
                    }
                }
                else if (AreNotEqual(digitText, LookupText(2866)) && zeroCount != 0)
                {
                    digitPart = (string)ConcatenateTwo(LookupText(2798), SubstringAt(digits, digit, 1));
                    unit = (string)SubstringAt(units, i, 1);
                    zeroCount = 0;
                }
                else if (AreNotEqual(digitText, LookupText(2866)) && zeroCount == 0)
                {
                    digitPart = (string)SubstringAt(digits, digit, 1);
                    unit = (string)SubstringAt(units, i, 1);
                    zeroCount = 0;
                }
                else if (AreEqual(digitText, LookupText(2866)) && zeroCount >= 3)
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
                    unit = (string)SubstringAt(units, i, 1);
                    zeroCount++;
                }
                if (i == length - 11 || i == length - 3)
                {
                    unit = (string)SubstringAt(units, i, 1);
                }
                result = (string)ConcatenateThree(result, digitPart, unit);
                if (i == length - 1 && AreEqual(digitText, LookupText(2866)))
                {
                    result = (string)ConcatenateTwo(result, LookupText(298));
                }
            }
            if (IsEqualAmount(amount, decimal.Zero))
            {
                result = (string)LookupText(2734);
            }
            return result;
        }

        public static string Convert(decimal num, bool traditional = true)
        {
            if (traditional)
            {
                string formalDigits = (string)LookupText(2872);
                string formalUnits = (string)LookupText(2896);
                return (string)BuildAmountText(num, formalDigits, formalUnits);
            }
            string plainDigits = (string)LookupText(2930);
            string plainUnits = (string)LookupText(2954);
            return (string)ReplaceText(BuildAmountText(num, plainDigits, plainUnits), LookupText(298), "");
        }

        internal static decimal AbsoluteValue(decimal e) => Math.Abs(e);
        internal static decimal RoundTo(decimal e, int o) => Math.Round(e, o);
        internal static decimal Multiply(decimal e, decimal o) => e * o;
        internal static long TruncateToLong(decimal e) => (long)e;
        internal static int GetStringLength(object e) => ((string)e).Length;
        internal static object LookupText(int e) => StringTable.StringTable.GetString(e);
        internal static object SubstringFrom(object e, int o) => ((string)e).Substring(o);
        internal static object SubstringAt(object e, int o, int ad) => ((string)e).Substring(o, ad);
        internal static int ParseInt(object e) => System.Convert.ToInt32((string)e);
        internal static bool AreEqual(object e, object o) => (string)e == (string)o;
        internal static bool AreNotEqual(object e, object o) => (string)e != (string)o;
        internal static object ConcatenateTwo(object e, object o) => (string)e + (string)o;
        internal static object ConcatenateThree(object e, object o, object ad) => (string)e + (string)o + (string)ad;
        internal static bool IsEqualAmount(decimal e, decimal o) => e == o;
        internal static object BuildAmountText(decimal e, object o, object ad) => ComposeAmountText(e, o, ad);
        internal static object ReplaceText(object e, object o, object ad) => ((string)e).Replace((string)o, (string)ad);
    }
}
