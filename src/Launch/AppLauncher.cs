/*
 * Runs the main form on an STA thread after enabling visual styles, blocking until it closes.
 */
using System;
using System.Windows.Forms;

namespace Launch
{
    static class AppLauncher
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new global::DaXieConvertor.FrmMain());
        }
    }
}
