using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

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
            Process[] processes = Process.GetProcessesByName(thisProcess.ProcessName)
                .Concat(Process.GetProcessesByName(Path.GetFileNameWithoutExtension(thisProcess.MainModule.FileName))).ToArray();
            foreach (Process p in processes)
            {
                if (p.Id != thisProcess.Id &&
                    String.Compare(ProgramPath(p), ProgramPath(thisProcess)) == 0)
                {
                    MessageBox.Show(Properties.Resources.msg013, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Must run before any form is created. Run blocks until the main window closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new formMain());
        }

        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buf, int size);

        /// <summary>
        /// Under Mono every program's process runs the runtime (its name and main module are the
        /// runtime's), so the program's path is taken from the process's command line and folder.
        /// </summary>
        private static string ProgramPath(Process p)
        {
            string cmdline = "/proc/" + p.Id + "/cmdline";
            if (!File.Exists(cmdline))
            {
                return p.MainModule.FileName;
            }
            byte[] buf = new byte[4096];
            int n = readlink("/proc/" + p.Id + "/cwd", buf, buf.Length);
            string cwd = n > 0 ? Encoding.UTF8.GetString(buf, 0, n) : "/";
            string exe = File.ReadAllText(cmdline).Split('\0').Skip(1).FirstOrDefault(a => a.EndsWith(".exe", StringComparison.OrdinalIgnoreCase));
            return exe == null ? p.MainModule.FileName : Path.GetFullPath(Path.Combine(cwd, exe));
        }
    }
}
