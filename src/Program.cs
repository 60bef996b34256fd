using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace JALLEZA
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 多重起動チェック
            Process thisProcess = Process.GetCurrentProcess();
            // Another process with the same name and the same executable path blocks startup. A
            // copy started from a different path is allowed to run.
            Process[] processes = Process.GetProcessesByName(thisProcess.ProcessName);
            foreach (Process p in processes)
            {
                if (p.Id != thisProcess.Id &&
                    String.Compare(p.MainModule.FileName, thisProcess.MainModule.FileName) == 0)
                {
                    string strMsg;
                    string strCaption;
                    strMsg = Properties.Resources.msg013;
                    strCaption = Properties.Resources.msg000;
                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Must run before any form is created. Run blocks until the main window closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new formMain());
        }
    }
}
