/*
 * Holds one four-digit group of a number (thousands, hundreds, tens, ones) and its group level,
 * and renders it as Chinese numeral text with a unit. ToStr interleaves the digits with unit
 * strings from a shared string table, runs a fixed sequence of regex replacements from the same
 * table, may prefix 零, and then appends Unit. The level and flags come from the constructor, while
 * callers set the digits before calling ToStr.
 */
using System;
using System.Text.RegularExpressions;

namespace DaXieConvertor.Spirit
{
    /// <summary>
    /// 级，通过Level获得具体单位千百万
    /// </summary>
    public class RankInfo
    {
        /// <summary>
        /// 个
        /// </summary>
        public int Ge { get; set; }

        /// <summary>
        /// 十
        /// </summary>
        public int Shi { get; set; }

        /// <summary>
        /// 百
        /// </summary>
        public int Bai { get; set; }

        /// <summary>
        /// 千
        /// </summary>
        public int Qian { get; set; }

        /// <summary>
        /// 当前级别 2万  3亿  4万亿 ...
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 当前节点是否有数字
        /// </summary>
        public bool HasValue
        {
            get
            {
                // True when any digit is nonzero. This is the inverse of the all-zero test at the
                // start of ToStr.
                return Ge != 0 || Shi != 0 || Bai != 0 || Qian != 0;
            }
        }

        /// <summary>
        /// 当前级别是否存在前置节点，对于最大级别的节点，需要判定Level>0
        /// </summary>
        public bool HasParent { get; set; }

        /// <summary>
        /// 最后面有没有0
        /// </summary>
        public bool ZeroAhead { get; set; }

        /// <summary>
        /// 当前节点数字是否完整，表示千百十个是不是都有
        /// </summary>
        public bool Complete { get; set; }

        /// <summary>
        /// 构造正常RankInfo级节点
        /// </summary>
        /// <param name="level"></param>
        /// <param name="hasParent"></param>
        /// <param name="zeroAhead"></param>
        /// <param name="complete"></param>
        public RankInfo(int level, bool hasParent, bool zeroAhead, bool complete)
        {
            Level = level;
            HasParent = hasParent;
            ZeroAhead = zeroAhead;
            Complete = complete;
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
            get
            {
                string unit;
                // Levels 2, 3 and 4 map to fixed units. Any other level falls through to
                // string-table entry 292.
                switch (Level)
                {
                    default:
                        unit = GetString(292);
                        break;
                    case 2:
                        unit = "万";
                        break;
                    case 3:
                        unit = "亿";
                        break;
                    case 4:
                        unit = "万亿";
                        break;
                }

                return unit;
            }
        }

        /// <summary>
        /// 转换成字符串 如一万二千
        /// </summary>
        /// <returns></returns>
        public string ToStr()
        {
            string result;
            // For an all-zero group this returns 零 when a higher group precedes it, and an empty
            // string otherwise. No unit is appended in this branch.
            if (Ge == 0 && Shi == 0 && Bai == 0 && Qian == 0)
            {
                if (HasParent)
                {
                    result = "零";
                }
                else
                {
                    result = "";
                }
                return result;
            }

            // Builds the digits from thousands down to ones, each converted by Utils.ToCN and
            // followed by its place string from the table.
            result = string.Concat(new string[]
            {
                Utils.ToCN(Qian), GetString(442),
                Utils.ToCN(Bai), GetString(430),
                Utils.ToCN(Shi), GetString(418),
                Utils.ToCN(Ge)
            });
            // Each replacement runs on the output of the one before it, so the order matters. The
            // last three replace their matches with 零 rather than removing them.
            result = Regex.Replace(result, GetString(3008), "");
            result = Regex.Replace(result, GetString(3016), "");
            result = Regex.Replace(result, GetString(3026), "");
            result = Regex.Replace(result, GetString(3036), "");
            result = Regex.Replace(result, GetString(3046), "");
            result = Regex.Replace(result, GetString(3056), "");
            result = Regex.Replace(result, GetString(3066), "零");
            result = Regex.Replace(result, GetString(3096), "零");
            result = Regex.Replace(result, GetString(2790), "零");

            if (HasParent)
            {
                // A leading 零 is added under a higher group when the thousands digit is zero. For
                // example, Qian 0 and Bai 5 yields text starting with 零. It is also added when
                // ZeroAhead and Complete are both set.
                if (Qian == 0 || (ZeroAhead && Complete))
                {
                    result = "零" + result;
                }
            }

            // The unit is appended to every nonzero group.
            return result + Unit;
        }

        private static string GetString(int id)
        {
            // Looks up the text for the id in the shared StringTable.
            return StringTable.StringTable.GetString(id);
        }
    }
}
