/*
 * Turns a written amount back into a decimal by splitting it into unit segments and looking each
 * segment up in a table of the forms that Convert produces for 1 to 9999. Instance lazily creates
 * the single object, and its constructor fills ChineseToNumber before any Execute call can use it.
 * Execute normalises the text, then calls ParseSegment once per unit pattern. Each call removes
 * the part it read, so the text shrinks as units are consumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DaXieConvertor.Spirit
{
    /// <summary>
    /// 逆向解析类
    /// </summary>
    public class Reverse
    {
        //实例对象
        private static Reverse _instance;
        //用来防止多人同时访问时的冲突使用
        private static readonly object SyncLock = new object();
        /// <summary>
        /// 大写文字与数字1到9999的对照表
        /// </summary>
        public Dictionary<string, int> ChineseToNumber;
        /// <summary>
        /// 使用单例模式
        /// 初始化时将1到9999的大写形式存放入字典中
        /// 这样在查询时效率高。
        /// 如果不在这个集合中也是错误的数字
        /// </summary>
        private Reverse()
        {
            // The table must be filled here because ParseSegment reads it without a null check;
            // Dictionary.Add throws if Convert gives the same text for two numbers.
            this.initialize();
        }
        public static Reverse Instance
        {
            get
            {
                // 起始设定为空
                if (_instance == null)
                {
                    // 上多线程锁，确保一次只有一个线程访问
                    lock (SyncLock)
                    {
                        // Checked again inside the lock so that a thread that waited on it does
                        // not build a second instance.
                        if (_instance == null)
                        {
                            _instance = new Reverse();
                        }
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        /// 将数字1到9999转为大写并对应存放起来
        /// 以便于查询
        /// </summary>
        public void initialize()
        {
            ChineseToNumber = new Dictionary<string, int>();
            for (int i = 1; i <= 9999; i++)
            {
                // Each key is Convert's output for i with one looked-up text removed, so a segment
                // must match this exact form to be recognised.
                var result = Convert.Instance.Execute(i, false).Replace(LookupText(3126), "");
                ChineseToNumber.Add(result, i);
            }
        }
        /// <summary>
        /// 执行方式
        /// </summary>
        /// <param name="value">输入值</param>
        /// <returns></returns>
        public decimal Execute(string value)
        {
            int sign = 1;

            value = value.Replace(LookupText(254), "");
            // The sign is decided before the marker is removed, so only a marker at the very start
            // makes the result negative; markers elsewhere are dropped.
            if (value.StartsWith(LookupText(2708)))
            {
                sign = -1;
            }
            value = value.Replace(LookupText(2708), "");
            value = value.Replace(LookupText(298), "");
            value = value.Replace(LookupText(304), "");
            value = value.Replace(LookupText(286), LookupText(292));
            value = value.Replace(LookupText(3000), LookupText(3134));
            // Text beginning with either looked-up form gets another looked-up text put in front
            // before ToUpper normalises it.
            if (value.StartsWith(LookupText(424)) || value.StartsWith(LookupText(418)))
                value = LookupText(310) + value;
            value = Utils.ToUpper(value);

            var dic = new Dictionary<string, decimal>();
            // Each entry pairs a unit regex with its multiplier. Example: if the 10^8 pattern
            // yields 3 and the 10000 pattern yields 2500, the total is 3×10^8 + 2500×10000 =
            // 325,000,000; a 0.1 segment of 5 adds 0.5.
            dic.Add(LookupText(3140), new decimal(Math.Pow(10, 12)));
            dic.Add(LookupText(3160), new decimal(Math.Pow(10, 8)));
            dic.Add(LookupText(3180), new decimal(10000));
            dic.Add(LookupText(3200), new decimal(1));
            dic.Add(LookupText(3220), new decimal(0.1));
            dic.Add(LookupText(3240), new decimal(0.01));
            decimal returnValue = 0;
            int count = 0;
            foreach (var key in dic.Keys)
            {
                // ParseSegment removes what it matched, so later patterns only see the text left
                // after earlier units.
                int? number = ParseSegment(ref value, key);
                if (number.HasValue)
                {
                    returnValue += number.Value * dic[key];
                }
                else
                {
                    count++;
                }
            }
            // The input is rejected only when no pattern matched at all; the message carries the
            // text left after normalisation.
            if (count == dic.Count)
            {
                throw new Exception(LookupText(3260) + value);
            }
            return returnValue * sign;
        }

        /// <summary>
        /// 取出与单位匹配的一段并转换为数字
        /// </summary>
        /// <param name="value">输入值，匹配部分会被移除</param>
        /// <param name="key">单位的匹配表达式</param>
        /// <returns>没有匹配时返回空</returns>
        private int? ParseSegment(ref string value, string key)
        {
            // Regex.Match gives an empty Value when nothing matches, which leads to the null
            // result below and leaves value unchanged.
            var tempStr = Regex.Match(value, key).Value;
            // Leading and trailing 元 and then 零 are trimmed, leaving the bare count that is looked
            // up in the table.
            tempStr = tempStr.Trim(new char[] { '元' });
            tempStr = tempStr.Trim(new char[] { '零' });
            int number;
            if (!string.IsNullOrEmpty(tempStr))
            {
                if (ChineseToNumber.ContainsKey(tempStr))
                {
                    number = ChineseToNumber[tempStr];
                }
                else
                {
                    // A matched segment that is not one of the 1 to 9999 forms is an error, not a
                    // missing unit.
                    throw new Exception(LookupText(3260) + tempStr);
                }
            }
            else
            {
                return null;
            }
            // The removal pattern is the unit key followed by another looked-up pattern, and all
            // its matches are removed.
            value = Regex.Replace(value, key + LookupText(0), "");
            return number;
        }

        /// <summary>
        /// Reads a text by numeric id from the shared string table; Utils has the same helper.
        /// </summary>
        internal static string LookupText(int id)
        {
            return StringTable.StringTable.GetString(id);
        }
    }
}
