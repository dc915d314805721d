/*
 * Static helpers for a Windows Forms app. They open a URL through the system shell with a fallback
 * launcher, fetch a page body over HTTP GET as text in a chosen encoding, and show a message box
 * on the owner form's UI thread. The private constructor keeps the class from being instantiated.
 */
namespace DaXieConvertor.Utils;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

public class Common
{
    private Common()
    {
    }

    /// <summary>
    /// 浏览器打开URL页面
    /// </summary>
    public static void OpenWebPage(string url)
    {
        // Errors from both launch attempts are swallowed, so the caller gets no signal when
        // nothing opens.
        try
        {
            System.Diagnostics.Process.Start(url);
        }
        catch
        {
            //Mono 在 Linux 上无法直接打开网址时，交给 xdg-open
            try
            {
                System.Diagnostics.Process.Start("xdg-open", url);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// 得到网页返回数据
    /// </summary>
    public static string GetHtmlSource(string url, string encodingFormat = "utf-8")
    {
        HttpWebRequest webRequest;
        HttpWebResponse webResponse;
        StreamReader sr;
        bool isHttps = url.ToLower().Trim().StartsWith("https://");
        if (isHttps)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }
        //创建request对象
        webRequest = (HttpWebRequest)WebRequest.Create(url);
        webRequest.ServicePoint.Expect100Continue = true;
        webRequest.Method = "GET";
        // In milliseconds, so 30 seconds.
        webRequest.Timeout = 30000;
        webRequest.KeepAlive = true;
        webRequest.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/55.0.2883.95 Safari/537.36";
        webRequest.ContentType = "application/x-www-form-urlencoded";
        webRequest.KeepAlive = true;
        //获取返回数据
        webResponse = (HttpWebResponse)webRequest.GetResponse();
        // An unknown encoding name makes Encoding.GetEncoding throw.
        sr = new StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding(encodingFormat));
        string str = sr.ReadToEnd();
        sr.Close();

        return str;
    }


    /// <summary>
    /// 跨线程访问窗体控件
    /// </summary>
    public static DialogResult ShowMessageBox(Form owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        if (owner is null)
        {
            throw new ArgumentNullException(@"MessageBox was not provided with a Form Object at Invoke time.");
        }

        if (owner.InvokeRequired == true)
        {
            // Invoke blocks until the UI thread runs this same method, where InvokeRequired is
            // false, and returns the result boxed as object, hence the cast.
            return (DialogResult)owner.Invoke(new Func<DialogResult>(() => ShowMessageBox(owner, message, caption, buttons, icon)));
        }
        else
        {
            return MessageBox.Show(owner, message, caption, buttons, icon);
        }
    }
}
