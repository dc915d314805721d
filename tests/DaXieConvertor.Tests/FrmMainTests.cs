/*
 * Drives the main form the way the program does: each test creates and shows a FrmMain, writes
 * into its private controls through reflection and reads the labels back straight away. This works
 * because the form's change handlers run synchronously inside the property setters. OpenFresh
 * deletes Config.xml first so that defaults apply, while Open keeps the file so that saved options
 * are read.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DaXieConvertor.Tests
{
    /// <summary>
    /// 主窗体：按程序的方式创建并显示，输入、勾选、读结果
    /// </summary>
    public class FrmMainTests
    {
        /// <summary>
        /// Config.xml next to the test executable, where the form's options are expected to be
        /// saved; every test here uses the same file.
        /// </summary>
        private static readonly string ConfigPath = Path.Combine(Application.StartupPath, "Config.xml");

        /// <summary>
        /// 删除保存的配置后打开主窗体
        /// </summary>
        private static FrmMain OpenFresh()
        {
            // File.Delete does not throw when the file is absent, so this also works on a first
            // run.
            File.Delete(ConfigPath);
            return Open();
        }

        private static FrmMain Open()
        {
            FrmMain form = new FrmMain();
            form.Show();
            return form;
        }

        /// <summary>
        /// 按名称取窗体上的控件
        /// </summary>
        private static T Find<T>(FrmMain form, string name)
        {
            // Reads a private instance field by name. A misspelt name makes GetField return null,
            // so the call throws NullReferenceException, and a wrong T throws
            // InvalidCastException.
            return (T)typeof(FrmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void TypedAmount_IsConvertedWithEachOption()
        {
            FrmMain form = OpenFresh();
            // Setting Text triggers the form's change handling, so lblRes and lblNumber already
            // hold the new values on the next line; lblNumber groups by thousands and shows two
            // decimals.
            Find<TextBox>(form, "txtNumber").Text = "1200300.4";
            Label res = Find<Label>(form, "lblRes");
            Assert.Equal("壹佰贰拾万零叁佰元零肆角", res.Text);
            Assert.Equal("1,200,300.40", Find<Label>(form, "lblNumber").Text);
            // Each option below is added on top of the ones before it, so every expected string
            // reflects all options set so far; for example, chkCompact drops the 零 before 肆角.
            Find<CheckBox>(form, "chkJiaoZheng").Checked = true;
            Assert.Equal("壹佰贰拾万零叁佰元零肆角整", res.Text);
            Find<RadioButton>(form, "rdoJianT").Checked = true;
            Assert.Equal("壹佰贰拾万零叁佰元零肆角正", res.Text);
            Find<CheckBox>(form, "chkCompact").Checked = true;
            Assert.Equal("壹佰贰拾万零叁佰元肆角正", res.Text);
            Find<CheckBox>(form, "chkPrefix").Checked = true;
            Find<CheckBox>(form, "chkSimple").Checked = true;
            Assert.Equal("人民币一百二十万零三百元四角正", res.Text);
            // Typed under de-DE, where the comma is the decimal separator; the expected 四角五分 shows
            // that the form must still read the period as the decimal point.
            SpiritTests.InCommaCulture(() => Find<TextBox>(form, "txtNumber").Text = "1200300.45");
            Assert.Equal("人民币一百二十万零三百元四角五分", res.Text);
            form.Close();
        }

        [Fact]
        public void InputGuard_RefusesNonNumbersAndEmptyClears()
        {
            FrmMain form = OpenFresh();
            TextBox txt = Find<TextBox>(form, "txtNumber");
            txt.Text = "12";
            // Text that is not a number is expected to be reverted to the last valid input, so the
            // result for 12 remains.
            txt.Text = "12a";
            Assert.Equal("12", txt.Text);
            Assert.Equal("壹拾贰元整", Find<Label>(form, "lblRes").Text);
            // Empty input clears both labels rather than showing a result for zero.
            txt.Text = "";
            Assert.Equal("", Find<Label>(form, "lblRes").Text);
            Assert.Equal("", Find<Label>(form, "lblNumber").Text);
            form.Close();
        }

        [Fact]
        public void Options_AreSavedAndReadBackAtStart()
        {
            FrmMain form = OpenFresh();
            Assert.True(Find<RadioButton>(form, "rdoZhengT").Checked);
            Find<CheckBox>(form, "chkPrefix").Checked = true;
            Find<CheckBox>(form, "chkSimple").Checked = true;
            Find<TextBox>(form, "txtNumber").Text = "1001";
            Assert.Equal("人民币一千零一元整", Find<Label>(form, "lblRes").Text);
            // Closing is where the options are expected to be written to Config.xml.
            form.Close();

            // Open rather than OpenFresh, so the file saved above is read at start.
            FrmMain again = Open();
            Assert.True(Find<CheckBox>(again, "chkPrefix").Checked);
            Assert.True(Find<CheckBox>(again, "chkSimple").Checked);
            Assert.False(Find<CheckBox>(again, "chkCompact").Checked);
            again.Close();
        }

        [Fact]
        public void EveryCharacterOfAResult_HasAnUnpackedSound()
        {
            FrmMain form = OpenFresh();
            // Private field holding the folder of unpacked .wav files, one for each character of a
            // result.
            string sounds = Find<string>(form, "soundsPath");
            Find<CheckBox>(form, "chkPrefix").Checked = true;
            // The prefix gets its own whole-word file, so it is checked once here and stripped
            // before the per-character loop.
            Assert.True(File.Exists(Path.Combine(sounds, "人民币.wav")));
            // The long amount reaches the 亿 and 万亿 units, and 10 checks a short result.
            foreach (string amount in new[] { "1234567890123.45", "10" })
            {
                Find<TextBox>(form, "txtNumber").Text = amount;
                foreach (char c in Find<Label>(form, "lblRes").Text.Replace("人民币", ""))
                {
                    Assert.True(File.Exists(Path.Combine(sounds, c + ".wav")), c + ".wav");
                }
            }
            form.Close();
        }
    }
}
