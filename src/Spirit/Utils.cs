/*
 * Static helpers for digit text: ToCN picks one of ten looked-up forms by index, while ToUpper and
 * ToLower rewrite a string through twelve fixed pairs of looked-up texts, one pair direction each.
 * Reverse.Execute calls ToUpper before matching units. All strings come from StringTable through
 * LookupText.
 */
using System;
using System.Text;

namespace DaXieConvertor.Spirit
{
    /// <summary>
    /// 小工具类
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// 中文数字信息集合
        /// </summary>
        private static string[] CN = new string[]
        {
            LookupText(2798), LookupText(310), LookupText(322), LookupText(334), LookupText(346),
            LookupText(358), LookupText(370), LookupText(382), LookupText(394), LookupText(406)
        };

        /// <summary>
        /// Private so the class cannot be instantiated; every member is static.
        /// </summary>
        private Utils()
        {
        }

        /// <summary>
        /// 中文表示的数字串.
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string ToCN(int number)
        {
            // There is no range check, so any number outside 0 to 9 throws
            // IndexOutOfRangeException. Example: ToCN(3) returns the text read for id 334.
            return CN[number];
        }

        /// <summary>
        /// 将字符串中的中文数字转换为大写
        /// </summary>
        /// <param name="value"></param>
        public static string ToUpper(string value)
        {
            // Each Replace swaps every occurrence of one looked-up text for another, applied in
            // the listed order.
            value = value.Replace(LookupText(316), LookupText(310));
            value = value.Replace(LookupText(328), LookupText(322));
            value = value.Replace(LookupText(340), LookupText(334));
            value = value.Replace(LookupText(352), LookupText(346));
            value = value.Replace(LookupText(364), LookupText(358));
            value = value.Replace(LookupText(376), LookupText(370));
            value = value.Replace(LookupText(388), LookupText(382));
            value = value.Replace(LookupText(400), LookupText(394));
            value = value.Replace(LookupText(412), LookupText(406));
            value = value.Replace(LookupText(424), LookupText(418));
            value = value.Replace(LookupText(436), LookupText(430));
            value = value.Replace(LookupText(448), LookupText(442));
            return value;
        }

        /// <summary>
        /// 将字符串中的中文大写数字转换为小写
        /// </summary>
        /// <param name="value"></param>
        public static string ToLower(string value)
        {
            // Uses the same twelve id pairs as ToUpper with source and target swapped, in the same
            // order.
            value = value.Replace(LookupText(310), LookupText(316));
            value = value.Replace(LookupText(322), LookupText(328));
            value = value.Replace(LookupText(334), LookupText(340));
            value = value.Replace(LookupText(346), LookupText(352));
            value = value.Replace(LookupText(358), LookupText(364));
            value = value.Replace(LookupText(370), LookupText(376));
            value = value.Replace(LookupText(382), LookupText(388));
            value = value.Replace(LookupText(394), LookupText(400));
            value = value.Replace(LookupText(406), LookupText(412));
            value = value.Replace(LookupText(418), LookupText(424));
            value = value.Replace(LookupText(430), LookupText(436));
            value = value.Replace(LookupText(442), LookupText(448));
            return value;
        }

        /// <summary>
        /// Same lookup as Reverse.LookupText; the static CN initializer also calls it.
        /// </summary>
        internal static string LookupText(int id)
        {
            return StringTable.StringTable.GetString(id);
        }
    }
}
