/*
 * Converts the decimal typed into the text box into a string produced by Spirit.Convert, rewrites
 * that string according to the option checkboxes and radio buttons, shows it, and can read it
 * aloud by playing one wav file per character. On load the form restores saved options from
 * ConfigMgr, extracts embedded sound resources into a fresh temp directory and starts a background
 * version check. It wires the input and option events only after that, so restoring the checkboxes
 * does not trigger a conversion. Each successful conversion saves the current option state back
 * through ConfigMgr. Playback relies on soundsPath having been set by PrepareSounds and on lblRes
 * holding the converted text.
 */
using DaXieConvertor.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace DaXieConvertor
{
    public partial class FrmMain : Form
    {
        #region 成员
        /// <summary>
        /// 播放器
        /// </summary>
        private AsyncWavPlayer _wavPlayer;
        /// <summary>
        /// 音效目录
        /// </summary>
        private string soundsPath;
        /// <summary>
        /// 上一次转换的文本：用于还原上一次屏蔽转换内容的文本
        /// </summary>
        private string strLast = "";
        /// <summary>
        /// 版本检查线程
        /// </summary>
        private Thread checkThread;
        #endregion

        #region 构造，初始化
        /// <summary>
        /// 构造
        /// </summary>
        public FrmMain()
        {
            //初始化元素
            InitializeComponent();
        }
        #endregion

        #region 事件（合集）
        /// <summary>
        /// 加载设置、释放音效、绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //异步访问
            Control.CheckForIllegalCrossThreadCalls = false;
            // The check runs off the UI thread. checkThread is kept so that FrmMain_FormClosing
            // can abort it if it is still running when the form closes.
            checkThread = new Thread(updateCheckService);
            checkThread.Start();
            //关闭时结束版本检查线程
            this.FormClosing += new FormClosingEventHandler(FrmMain_FormClosing);
            //设置显示值
            ConfigInfo config = ConfigMgr.Get();
            //显示以往保存的配置
            chkAutoplay.Checked = config.AutoPlay;
            // These assignments run before the CheckedChanged bindings below, so restoring them
            // raises no autoCalculate call.
            chkPrefix.Checked = config.Prefix;
            chkJiaoZheng.Checked = config.JiaoZheng;
            chkSimple.Checked = config.Simple;
            chkCompact.Checked = config.Compact;
            rdoZhengT.Checked = config.ZhengT;
            // Both radio buttons are set from the single ZhengT flag, so exactly one of them
            // starts checked.
            rdoJianT.Checked = !config.ZhengT; 
            //释放音效
            soundsPath = PrepareSounds();
            //清空显示
            lblRes.Text = "";
            // The labels stay empty until the text box first holds a value that parses.
            lblNumber.Text = "";
            //绑定输入事件
            txtNumber.TextChanged += new EventHandler(txtNumber_TextChanged);
            // Typing converts through TextChanged, while KeyUp adds playback on Enter.
            txtNumber.KeyUp += new KeyEventHandler(txtNumber_KeyUp);
            //绑定值改变事件
            chkPrefix.CheckedChanged += autoCalculate;
            // Each option change reruns the whole conversion from the current text box value.
            // Switching between the two radio buttons raises CheckedChanged on both, so
            // autoCalculate runs twice.
            chkJiaoZheng.CheckedChanged += autoCalculate;
            chkSimple.CheckedChanged += autoCalculate;
            chkCompact.CheckedChanged += autoCalculate;
            rdoJianT.CheckedChanged += autoCalculate;
            rdoZhengT.CheckedChanged += autoCalculate;
        }

        /// <summary>
        /// 版本检查
        /// </summary>
        public void updateCheckService()
        {
            // Any failure in fetching or parsing ends the check with no message, and so does the
            // abort raised when the form closes.
            try
            {
                string strVersion = GetString(72);
                string strKey = "";
                string strNamespace = GetType().Namespace;
                string strHost = GetString(92);
                // The URL is the host followed by fixed pieces alternating with the version, an
                // empty key and this form's namespace.
                string strUrl = string.Concat(new string[] { strHost, GetString(176), strVersion, GetString(196), strKey, GetString(216), strNamespace });
                string strHtml = Common.GetHtmlSource(strUrl, GetString(240));
                UpdateInfo info = UpdateInfo.Parse(strHtml);
                // If nothing was parsed or there is no message, there is nothing to show.
                if (info == null || info.Message == null) return;
                if (info.Enforced)
                {
                    //强制更新
                    Common.ShowMessageBox(this, info.Message, info.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Common.OpenWebPage(info.Url);
                    // In the enforced case the process ends right after the page is opened, so the
                    // app cannot be used past this dialog.
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    // In the optional case the page opens only on Yes. Any other answer leaves the
                    // app running as before.
                    DialogResult result = Common.ShowMessageBox(this, info.Message, info.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Yes)
                    {
                        Common.OpenWebPage(info.Url);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// 执行转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void autoCalculate(object sender, EventArgs e)
        {
            // Called from option CheckedChanged events and from txtNumber_TextChanged with null
            // arguments. The arguments are never read.
            decimal dec;
            //获取输入框值
            if (!decimal.TryParse(txtNumber.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out dec))
            {
                // Input that is empty or cannot be parsed clears both labels and returns before
                // the config save, so option changes made while the box is empty are not saved.
                lblRes.Text = "";
                lblNumber.Text = "";
                return;
            }
            // Compact is passed inverted as the second argument to Execute.
            bool isCompact = chkCompact.Checked;
            //执行转换
            string strRes = Spirit.Convert.Instance.Execute(dec, !isCompact);
            //添加前缀
            if (chkPrefix.Checked)
            {
                // The prefix is added before the replacements below, so they apply to it as well.
                strRes = GetString(254) + strRes;
            }
            if (!chkJiaoZheng.Checked)
            {
                // With JiaoZheng unchecked, two different strings are both rewritten to the same
                // replacement.
                strRes = strRes.Replace(GetString(264), GetString(272));
                strRes = strRes.Replace(GetString(278), GetString(272));
            }
            // This replacement is applied on every conversion, whatever the options are.
            strRes = strRes.Replace(GetString(286), GetString(292));
            // The two branches replace in opposite directions, so the result follows the chosen
            // radio button whatever form Execute produced.
            if (rdoJianT.Checked)
            {
                strRes = strRes.Replace(GetString(298), GetString(304));
            }
            else
            {
                strRes = strRes.Replace(GetString(304), GetString(298));
            }
            if (chkSimple.Checked)
            {
                // These twelve pairs are reversed in PlayMusic, so any pair added or changed here
                // must be mirrored there for the sounds to match.
                strRes = strRes.Replace(GetString(310), GetString(316));
                strRes = strRes.Replace(GetString(322), GetString(328));
                strRes = strRes.Replace(GetString(334), GetString(340));
                strRes = strRes.Replace(GetString(346), GetString(352));
                strRes = strRes.Replace(GetString(358), GetString(364));
                strRes = strRes.Replace(GetString(370), GetString(376));
                strRes = strRes.Replace(GetString(382), GetString(388));
                strRes = strRes.Replace(GetString(394), GetString(400));
                strRes = strRes.Replace(GetString(406), GetString(412));
                strRes = strRes.Replace(GetString(418), GetString(424));
                strRes = strRes.Replace(GetString(430), GetString(436));
                strRes = strRes.Replace(GetString(442), GetString(448));
            }
            lblRes.Text = strRes;
            // The echo label shows the parsed decimal, formatted with a format string from the
            // string table.
            lblNumber.Text = dec.ToString(GetString(454));
            //保存配置
            ConfigInfo config = new ConfigInfo();
            config.AutoPlay = chkAutoplay.Checked;
            config.Prefix = chkPrefix.Checked;
            config.JiaoZheng = chkJiaoZheng.Checked;
            config.Simple = chkSimple.Checked;
            config.Compact = chkCompact.Checked;
            config.ZhengT = rdoZhengT.Checked;
            ConfigMgr.Save(config);
        }

        /// <summary>
        /// 回车执行查询，并播放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtNumber_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter plays only when auto play is checked. The play button plays regardless of that
            // option.
            if (chkAutoplay.Checked)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    PlayMusic();
                }
            }
        }

        /// <summary>
        /// 读音
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            PlayMusic();
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Dropping the reference means the next PlayMusic builds a fresh player.
            if (_wavPlayer != null)
            {
                _wavPlayer.StopPlayback();
                _wavPlayer = null;
            }
        }

        /// <summary>
        /// 复制结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copies what the label shows. When input was invalid the label is empty, and the
            // clipboard is left untouched.
            string strContent = lblRes.Text;
            if (string.IsNullOrEmpty(strContent))
            {
                return;
            }
            Clipboard.SetText(strContent, TextDataFormat.Text);
        }

        /// <summary>
        /// 关闭线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort only a thread that was created and is still running.
            if (checkThread != null && checkThread.IsAlive)
            {
                checkThread.Abort();
            }
        }

        /// <summary>
        /// 格式化;屏蔽非法输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtNumber_TextChanged(object sender, EventArgs e)
        {
            // The pattern accepts one or more digits, an optional point, then any digits. For
            // example "12", "12." and "12.5" pass, while ".5", "1.2.3" and "-1" are rejected.
            // Empty text is accepted separately.
            TextBox txt = sender as TextBox;
            String str = txt.Text;
            //判断
            if (string.IsNullOrEmpty(str) || Regex.IsMatch(str, @"^(\d+)(\.?)(\d{0,})$"))
            {
                strLast = str;
            }
            else
            {
                //还原文本及光标位置
                txt.Text = strLast;
                // Restoring the text raises TextChanged again with text that passes the check, and
                // the caret moves to the end of it.
                txt.SelectionStart = strLast.Length;
            }
            //执行转换
            autoCalculate(null, null);
        }

        /// <summary>
        /// 访问官网
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOfficial_Click(object sender, EventArgs e)
        {
            Common.OpenWebPage(GetString(492));
        }
        #endregion

        #region 方法

        /// <summary>
        /// 读取字符串资源
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private static string GetString(int id)
        {
            // All UI strings, control names and file prefixes in this form are looked up by
            // numeric id here.
            return StringTable.StringTable.GetString(id);
        }

        /// <summary>
        /// 创建音效临时目录并释放音效资源
        /// </summary>
        /// <returns>音效目录</returns>
        private string PrepareSounds()
        {
            //初始化音效目录
            string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The name is a new GUID, so the folder is normally absent. The non-recursive Delete
            // only handles an empty folder.
            if (Directory.Exists(strPath))
            {
                Directory.Delete(strPath);
            }
            Directory.CreateDirectory(strPath);
            //释放音效资源
            string[] names = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            foreach (string name in names)
            {
                // Only manifest resources whose names start with the string-table prefix are
                // treated as sounds.
                if (name.StartsWith(GetString(24)))
                {
                    ExtractResource(name, strPath);
                }
            }
            return strPath;
        }

        /// <summary>
        /// 将嵌入资源写入目录
        /// </summary>
        /// <param name="resourceName">资源名</param>
        /// <param name="folder">目标目录</param>
        /// <returns>文件路径</returns>
        private string ExtractResource(string resourceName, string folder)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string[] parts = resourceName.Split(new char[] { '.' });
            // The file name is the last two dot-separated parts of the resource name, joined by
            // string-table entry 0. For a name such as "A.B.x.wav" those parts are "x" and "wav".
            // A name with no dot makes the index negative, and the lookup throws.
            string fileName = parts[parts.Length - 2] + GetString(0) + parts[parts.Length - 1];
            string filePath = Path.Combine(folder, fileName);
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    // A resource name with no stream stops extraction with an ArgumentException
                    // that names the resource.
                    throw new ArgumentException(GetString(6) + resourceName);
                }
                // FileMode.Create overwrites an existing file, so two resources that end in the
                // same last two parts leave only the later one on disk.
                using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
                {
                    stream.CopyTo(fileStream);
                }
            }
            return filePath;
        }

        /// <summary>
        /// 播放
        /// </summary>
        private void PlayMusic()
        {
            // Playback reads the displayed label, not the input, so it reflects the options
            // currently applied.
            List<string> srcs = new List<string>();
            string strRes = lblRes.Text.Trim();
            //还原为音效对应的文字
            strRes = strRes.Replace(GetString(316), GetString(310));
            strRes = strRes.Replace(GetString(328), GetString(322));
            strRes = strRes.Replace(GetString(340), GetString(334));
            strRes = strRes.Replace(GetString(352), GetString(346));
            strRes = strRes.Replace(GetString(364), GetString(358));
            strRes = strRes.Replace(GetString(376), GetString(370));
            strRes = strRes.Replace(GetString(388), GetString(382));
            strRes = strRes.Replace(GetString(400), GetString(394));
            strRes = strRes.Replace(GetString(412), GetString(406));
            strRes = strRes.Replace(GetString(424), GetString(418));
            strRes = strRes.Replace(GetString(436), GetString(430));
            strRes = strRes.Replace(GetString(448), GetString(442));
            strRes = strRes.Replace(GetString(304), GetString(298));
            //前缀音效
            if (strRes.Contains(GetString(254)))
            {
                srcs.Add(Path.Combine(soundsPath, GetString(462)));
                strRes = strRes.Replace(GetString(254), "");
            }
            //读取内容
            char[] sts = strRes.ToArray();
            // Each character maps to "<char>.wav" in soundsPath, so a three-character result
            // queues three files after any prefix sound. Whether the files exist is not checked
            // here.
            for (int i = 0; i < sts.Length; i++)
            {
                string s = sts[i].ToString();
                srcs.Add(Path.Combine(soundsPath, s + ".wav"));
            }
            // Any current player is stopped before it is replaced, so a new sequence does not play
            // over the previous one.
            if (_wavPlayer != null)
            {
                //暂停播放
                _wavPlayer.StopPlayback();
                _wavPlayer = null;
            }
            //添加音效
            _wavPlayer = new AsyncWavPlayer(srcs.ToArray());
            //播放
            _wavPlayer.StartPlayback();
        }

        #endregion

    }
}
