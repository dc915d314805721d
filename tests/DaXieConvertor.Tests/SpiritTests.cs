/*
 * Exercises the conversion library directly. Convert turns decimals into capital-number text and
 * Reverse parses such text back, while ObsoleteVersion is the older converter. Utils swaps plain
 * and capital numerals, and NumberFormat groups digits in fours. InCommaCulture is shared with
 * FrmMainTests so that calls can be repeated under a culture with a comma as the decimal
 * separator.
 */
using System;
using System.Globalization;
using System.Threading;
using DaXieConvertor.Spirit;
using DaXieConvertor.Utils;
using Xunit;

namespace DaXieConvertor.Tests
{
    /// <summary>
    /// 转换库：正向、逆向、旧算法、大小写、分隔符
    /// </summary>
    public class SpiritTests
    {
        /// <summary>
        /// 在以逗号为小数点的区域设置下执行
        /// </summary>
        internal static void InCommaCulture(Action action)
        {
            // Saved so that the finally block can restore it; without that, a failing assertion
            // inside action would leave de-DE on the thread for later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Convert_FullCompactNegativeAndFen()
        {
            // Spirit.Convert is qualified because, with System imported, a bare Convert would
            // clash with System.Convert. Passing true keeps the 零 for the skipped ten-thousands
            // digit, and false drops it.
            Assert.Equal("壹拾万零壹仟元整", Spirit.Convert.Instance.Execute(101000m, true));
            Assert.Equal("壹拾万壹仟元整", Spirit.Convert.Instance.Execute(101000m, false));
            Assert.Equal("负壹拾贰元叁角整", Spirit.Convert.Instance.Execute(-12.3m, true));
            // An amount below one yuan starts at its first nonzero unit and gets no 整 when it has
            // fen.
            Assert.Equal("伍分", Spirit.Convert.Instance.Execute(0.05m, true));
            Assert.Equal("壹万亿零壹元零伍分", Spirit.Convert.Instance.Execute(1000000000001.05m, true));
        }

        [Fact]
        public void Reverse_ReadsPrefixZhengAndPlainDigits()
        {
            Assert.Equal(101000m, Reverse.Instance.Execute("人民币壹拾万零壹仟元正"));
            // Reverse accepts plain numerals, 圆 in place of 元 and the 负 sign, not only capitals.
            Assert.Equal(-12.35m, Reverse.Instance.Execute("负十二圆叁角伍分"));
            Assert.Equal(1000000000001m, Reverse.Instance.Execute("壹万亿零壹元整"));
        }

        [Fact]
        public void Reverse_ThrowsOnTextItCannotRead()
        {
            // Assert.Throws matches the exact type, so the parser must throw a plain Exception;
            // 壹壹元 has two digits with no unit between them.
            Assert.Throws<Exception>(() => Reverse.Instance.Execute("abc"));
            Assert.Throws<Exception>(() => Reverse.Instance.Execute("壹壹元"));
        }

        [Fact]
        public void ObsoleteVersion_PlainTraditionalAndOverflow()
        {
            Assert.Equal("一千二百三十四元五角", ObsoleteVersion.Convert(1234.5m, false));
            Assert.Equal("壹万零伍元整", ObsoleteVersion.Convert(10005m, true));
            // Zero still gives 零元整, and an amount of 10^13 returns 溢出 as text rather than
            // throwing.
            Assert.Equal("零元整", ObsoleteVersion.Convert(0m));
            Assert.Equal("溢出", ObsoleteVersion.Convert(10000000000000m));
        }

        [Fact]
        public void Utils_ToUpperAndToLower()
        {
            // Spirit.Utils is qualified because the DaXieConvertor.Utils namespace is also
            // imported.
            Assert.Equal("壹仟贰佰叁拾肆", Spirit.Utils.ToUpper("一千二百三十四"));
            Assert.Equal("五百六十七八九", Spirit.Utils.ToLower("伍佰陆拾柒捌玖"));
        }

        [Fact]
        public void NumberFormat_SeparatorEveryFourDigits()
        {
            Assert.Equal("-1,2345,6789", NumberFormat.FormatWithChineseSeparator(-123456789L));
            Assert.Equal("1234", NumberFormat.FormatWithChineseSeparator(1234L));
            // The fraction is rounded to two places and written with a period whatever the
            // culture, as the de-DE repeat checks.
            Assert.Equal("12,3456.79", NumberFormat.FormatWithChineseSeparator(123456.789d));
            InCommaCulture(() => Assert.Equal("12,3456.79", NumberFormat.FormatWithChineseSeparator(123456.789d)));
            Assert.Equal("NaN", NumberFormat.FormatWithChineseSeparator(double.NaN));
        }
    }
}
