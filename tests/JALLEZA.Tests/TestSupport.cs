using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALLEZA.Tests
{
    /// <summary>
    /// The instrument stand-in (stubs/standin.sh) on its own pseudo-terminal, with its registers in
    /// a state folder that the tests read and change.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string Port = "/dev/ttyUSB7";
        public readonly string StateDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        private readonly Process _proc;

        public StandIn(string args, string port = Port)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var psi = new ProcessStartInfo("bash", Path.Combine(root, "stubs", "standin.sh") + " " + args + " --state " + StateDir)
            {
                UseShellExecute = false,
            };
            psi.EnvironmentVariables["STANDIN_PORT"] = port;
            _proc = Process.Start(psi);
            for (int i = 0; i < 200 && !(File.Exists(port) && Directory.Exists(StateDir)); i++) Thread.Sleep(50);
            Thread.Sleep(300);
        }

        public int Get(int unit, int item)
        {
            string line = File.ReadAllLines(Path.Combine(StateDir, "unit" + unit + ".txt")).First(l => l.StartsWith(item + "="));
            return int.Parse(line.Substring(line.IndexOf('=') + 1));
        }

        public void Set(int unit, int item, int value)
        {
            string file = Path.Combine(StateDir, "unit" + unit + ".txt");
            string[] lines = File.ReadAllLines(file).Select(l => l.StartsWith(item + "=") ? item + "=" + value : l).ToArray();
            Thread.Sleep(20);
            File.WriteAllLines(file, lines);
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddSeconds(1));
        }

        public void Dispose()
        {
            try { _proc.Kill(); _proc.WaitForExit(5000); } catch (Exception) { }
            Thread.Sleep(200);
        }
    }

    /// <summary>
    /// Closes the message boxes the program shows and records their texts, so that a test does not
    /// block on a modal box.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private volatile bool _run = true;
        private readonly Thread _thread;

        public Dialogs()
        {
            _thread = new Thread(() =>
            {
                while (_run)
                {
                    Thread.Sleep(100);
                    foreach (Form f in SnapshotForms())
                    {
                        if (f.GetType().Name != "MessageBoxForm") continue;
                        string text = MessageText(f);
                        if (ReferenceEquals(f.Tag, this)) continue;
                        f.Tag = this;
                        lock (Texts) Texts.Add(text);
                        // The first button answers: OK or Yes.
                        Button[] buttons = (Button[])f.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        try { f.BeginInvoke(new Action(() => buttons.First(b => b != null).PerformClick())); } catch (Exception) { }
                    }
                }
            }) { IsBackground = true };
            _thread.Start();
        }

        private static Form[] SnapshotForms()
        {
            try { return Application.OpenForms.Cast<Form>().ToArray(); } catch (Exception) { return new Form[0]; }
        }

        private static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi != null ? (string)fi.GetValue(f) : f.Text;
        }

        public bool Contains(string text)
        {
            lock (Texts) return Texts.Any(t => t != null && t.Contains(text));
        }

        public void Dispose()
        {
            _run = false;
            _thread.Join();
        }
    }

    public static class Ui
    {
        public static string Key(int unit, int item)
        {
            return Common.GetDicKey(unit, item);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool Wait(Func<bool> done, int ms = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Runs the action on the first open form of type T (and of the named class, for a
        /// dialog whose class is the framework's own), as a person would answer it.
        /// </summary>
        public static void Answer<T>(Action<T> act, string className = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (className == null || f.GetType().Name == className));
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Resizes the control, then tells whether a docked control added to it is laid out.</summary>
        public static bool LaysOutAfterResize(Control control)
        {
            control.Size = new System.Drawing.Size(control.Width + 40, control.Height + 20);
            var fill = new Panel { Dock = DockStyle.Fill };
            control.Controls.Add(fill);
            return fill.Size == control.ClientSize;
        }

        /// <summary>Writes the settings file beside the program and returns it loaded.</summary>
        public static SystemXML Settings(string protocol = "Shinko", string kiki = "1", int units = 1, string port = StandIn.Port, int valueRead = 0)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // The program reads its images beside its executable, which is the test host here.
            string images = Path.Combine(Application.StartupPath, "Image");
            Directory.CreateDirectory(images);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Image")))
            {
                File.Copy(file, Path.Combine(images, Path.GetFileName(file)), true);
            }
            var xml = new SystemXML();
            xml.Paramater = new SystemParameter
            {
                CommPort = port, CommProtocol = protocol, CommKiki = kiki, CommTimeout = "200", MaxConnect = units, ValueRead = valueRead,
            };
            xml.Write();
            return new SystemXML();
        }

        /// <summary>A TaskMgr set up the way the program sets it up, against the stand-in.</summary>
        public static TaskMgr Task(string protocol = "Shinko", int units = 3)
        {
            Settings(protocol, "1", units);
            var task = new TaskMgr();
            formSubDisp_Search.initialProc(task);
            task.LoadComSet(task.OCK.Com.Protocol, task.OCK.Com.Port, task.OCK.Com.Speed, task.OCK.Com.Parity,
                            task.OCK.Com.Databit, task.OCK.Com.Stopbit, task.OCK.Com.TimeOut, task.OCK.Com.Sendwait);
            task.OCK.ConnectCnt = units;
            for (int i = 0; i < 96; i++) task.EqNames[i] = "Unit" + (i + 1);
            task.OCK.MainSelectEqNo = task.OCK.SubSelectEqNo = 1;
            return task;
        }
    }
}
