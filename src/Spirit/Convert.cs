/*
 * Spells a decimal amount as an uppercase Chinese currency string, through one lazily created
 * shared instance. Execute rounds the amount to two places, records the sign, and builds a zero
 * integer part directly from the 角 and 分 digits. Otherwise it calls GetRank for four four-digit
 * groups, from highest to lowest. Each call is told whether a higher group had a value and whether
 * the units digit of the group above is zero. Execute joins their RankInfo texts, tidies the
 * zeros, and appends 元 and the fractional part.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DaXieConvertor.Spirit
{
    /// <summary>
    /// 大写小写的转换器
    /// </summary>
    public class Convert
    {
        /// <summary>
        /// Created on the first read of Instance; _syncState is the lock object that guards that
        /// creation.
        /// </summary>
        private static Convert _instance = null;
        private static object _syncState = new object();

        private Convert()
        {
        }

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static Convert Instance
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both passed the first test from each creating
            // one.
            get
            {
                if (_instance == null)
                {
                    lock (_syncState)
                    {
                        if (_instance == null)
                        {
                            _instance = new Convert();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 执行转换
        /// </summary>
        /// <param name="number">要转的数值</param>
        /// <param name="complete">是否使用完整大写</param>
        public string Execute(decimal number, bool complete = false)
        {
            // Holds only the sign prefix, which is added to every result except the all-zero one.
            string ret = "";

            //先求出负数
            if (number < 0)
            {
                ret = "负";
            }
            // Rounds to two decimal places before taking the absolute value, so the digits below
            // come from the rounded amount; the sign was already read from the unrounded value.
            number = Math.Abs(decimal.Parse(number.ToString("0.00")));

            //分出小数部分和整数部分
            string[] strs = number.ToString("0.00", CultureInfo.InvariantCulture).Split('.');

            //整数部分
            decimal integer = decimal.Parse(strs[0]);
            //小数部分
            int dec = int.Parse(strs[1]);

            //角位和分位
            int curDecParts = int.Parse(dec.ToString("00")[0].ToString());
            // dec is the two-digit fraction, and ToString("00") restores a leading zero: 0.05
            // gives dec 5, then "05", so 角 is 0 and 分 is 5.
            int nextDec = int.Parse(dec.ToString("00")[1].ToString());

            //整数部分为0
            if (integer == 0)
            {
                // With no integer part the text is built from 角 and 分 alone, and only the fully
                // zero case leaves out the sign.
                if (curDecParts == 0 && nextDec == 0)
                    return "零元整";

                if (curDecParts == 0)
                    return ret + string.Format("{0}分", Utils.ToCN(nextDec));

                if (nextDec == 0)
                    return ret + string.Format("{0}角整", Utils.ToCN(curDecParts));

                return ret + string.Format("{0}角{1}分", Utils.ToCN(curDecParts), Utils.ToCN(nextDec));
            }

            //大写的整数部分
            string txt = "";

            //万亿级
            RankInfo rank4 = GetRank(integer, 4, false, false, complete);
            // Ranks are read from 万亿 down; hasParent is true when any higher rank had a value, and
            // zeroAhead reports whether the units digit of the rank just above is zero.
            txt += rank4.ToStr();

            //亿级
            RankInfo rank3 = GetRank(integer, 3, rank4.HasValue, rank4.Ge == 0, complete);
            txt += rank3.ToStr();

            //万级
            RankInfo rank2 = GetRank(integer, 2, rank4.HasValue || rank3.HasValue, rank3.Ge == 0, complete);
            txt += rank2.ToStr();

            //个级
            RankInfo rank1 = GetRank(integer, 1, rank4.HasValue || rank3.HasValue || rank2.HasValue, rank2.Ge == 0, complete);
            txt += rank1.ToStr();

            //合并连续的零，去掉首尾的零
            txt = Regex.Replace(txt, "零+", "零");
            txt = txt.Trim(new char[] { '零' });

            // 元 is appended only if the rank text does not already end with it.
            if (!txt.EndsWith("元"))
                txt += "元";

            //拼出大写
            if (curDecParts == 0 && nextDec == 0)
                return ret + txt + "整";

            // A zero 角 with a nonzero 分 is read with an explicit 零 between 元 and 分.
            if (curDecParts == 0)
                return ret + txt + "零" + Utils.ToCN(nextDec) + "分";

            //若参数为true
            if (complete)
                txt += integer % 10 == 0 ? "零" : "";

            // In complete mode an integer part ending in 0 has already had 零 added before 角; for
            // example, 120.30 yields the integer text, then 零, then the 角 digit and 角整.
            if (nextDec == 0)
                return ret + txt + Utils.ToCN(curDecParts) + "角整";

            return ret + txt + Utils.ToCN(curDecParts) + "角" + Utils.ToCN(nextDec) + "分";
        }

        /// <summary>
        /// 获取给定级的读法
        /// </summary>
        /// <param name="integerParts">整数</param>
        /// <param name="level">级（比如4代表万亿的级）</param>
        /// <param name="hasParent">是否有高级位</param>
        /// <param name="zeroAhead">高一级的个位是否为0</param>
        /// <param name="complete">是否使用完整大写</param>
        public static RankInfo GetRank(decimal integerParts, int level, bool hasParent, bool zeroAhead, bool complete)
        {
            // The zero-padded pattern gives at least 16 digits once the group separators are
            // removed, so each of the four levels has four digits to read.
            string content = integerParts.ToString("0000,0000,0000,0000", CultureInfo.InvariantCulture)
                            .Replace(",", "");
            string numStr = "";

            //倒序，使个位在最前
            int pos = content.Length - 1;
            // Reverses the digits so that index 0 is the units digit; level L then owns indices
            // (L-1)*4 through (L-1)*4+3.
            while (pos >= 0)
            {
                numStr += content[pos].ToString();
                pos--;
            }

            content = numStr;

            RankInfo ret = new RankInfo(level, hasParent, zeroAhead, complete);
            // For example, 123456789 pads and reverses to 9876543210000000: level 1 gives Ge 9,
            // Shi 8, Bai 7 and Qian 6, and level 3 gives Ge 1 with zeros above it.
            ret.Ge = int.Parse(content[(level - 1) * 4].ToString());
            ret.Shi = int.Parse(content[1 + (level - 1) * 4].ToString());
            ret.Bai = int.Parse(content[2 + (level - 1) * 4].ToString());
            ret.Qian = int.Parse(content[3 + (level - 1) * 4].ToString());

            return ret;
        }
    }
}
