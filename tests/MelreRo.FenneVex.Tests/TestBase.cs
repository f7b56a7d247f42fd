using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelreRo.FenneVex.Tests
{
    /// <summary>
    /// Every test runs as the host runs the plug-ins: settings read from a fresh copy of the
    /// default Config folder, images loaded, and its own back-end stand-in (fresh state from the
    /// seed files) on a free loopback port that the settings point at.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        public static readonly string OutputDir = AppDomain.CurrentDomain.BaseDirectory;
        public const string PdfDir = "/var/spool/cups-pdf/out";

        protected readonly FenneVexServer.FenneVexServer Server;
        protected readonly string StartupPath;
        private readonly HashSet<string> _earlierPdfs;

        /// <summary>
        /// The forms' background loops that last as long as the process (011's badge refresh) keep
        /// pool threads asleep for the rest of the run. Mono's pool adds a thread beyond its minimum
        /// only after a wait that grows with the pool, so without a higher minimum the later tests'
        /// tasks and the back-end stand-in's requests wait tens of seconds on a loaded machine.
        /// </summary>
        static TestBase()
        {
            ThreadPool.SetMinThreads(100, 100);
        }

        protected TestBase()
        {
            // Receipts an earlier test sent may still be in CUPS's queue: they are written out first,
            // so that WaitForPrint reads only this test's.
            WaitUntil(() => string.IsNullOrEmpty(Output("lpstat", "-o")), 30000);
            _earlierPdfs = new HashSet<string>(Directory.GetFiles(PdfDir, "*.pdf"));
            StartupPath = Path.Combine(Path.GetTempPath(), "fennevex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(StartupPath);
            foreach (string file in Directory.GetFiles(Path.Combine(OutputDir, "Config")))
            {
                Directory.CreateDirectory(Path.Combine(StartupPath, "Config"));
                File.Copy(file, Path.Combine(StartupPath, "Config", Path.GetFileName(file)));
            }
            GlobalCacheService.Instance.Init(StartupPath);
            ImagesContainer.InitImageContainer();
            Server = new FenneVexServer.FenneVexServer(Path.Combine(OutputDir, "Seed"));
            Server.Start(FenneVexServer.FenneVexServer.FindFreePort());
            GlobalCacheService.Instance.ProgramConfig.ServerUrl = "http://127.0.0.1:" + Server.Port;
        }

        public virtual void Dispose()
        {
            if (_dialogTimer != null)
            {
                _dialogTimer.Dispose();
            }
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Server.Stop();
        }

        /// <summary>The host's part for a plug-in: its main window's handle (a hidden form's).</summary>
        protected class TestAppContext : IAppContext
        {
            private readonly Form _main;

            public TestAppContext() : this(new Form())
            {
            }

            public TestAppContext(Form main)
            {
                _main = main;
            }

            public IntPtr MainHandle
            {
                get { return _main.Handle; }
            }
        }

        /// <summary>Texts of the message boxes answered by AnswerMessageBoxes, in order.</summary>
        protected readonly List<string> Messages = new List<string>();
        private System.Windows.Forms.Timer _dialogTimer;

        /// <summary>
        /// From now on every LFMessageBox that opens on this thread (modal, so the test thread is
        /// inside its ShowDialog) is closed with the answer and its text added to Messages.
        /// </summary>
        protected void AnswerMessageBoxes(DialogResult answer = DialogResult.OK)
        {
            _dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
            _dialogTimer.Tick += (s, e) =>
            {
                foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "LFMessageBox" && f.Visible && f.Tag as string != "answered").ToList())
                {
                    box.Tag = "answered";
                    Messages.Add(TextOf(box));
                    box.DialogResult = answer;
                }
            };
            _dialogTimer.Start();
        }

        /// <summary>All text shown in the control and its children, one per line.</summary>
        public static string TextOf(Control control)
        {
            return string.Join("\n", new[] { control.Text }.Concat(control.Controls.Cast<Control>().Select(TextOf)).Where(t => !string.IsNullOrEmpty(t)));
        }

        /// <summary>A private field of the object (a form's control, a service's state).</summary>
        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>Calls a private method (a form's event handler) the way its event would.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    return method.Invoke(target, args);
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>Hands the control a window message (mouse, keyboard) through its WndProc, as the window system does.</summary>
        public static void SendMessage(Control control, int message, int wParam, int lParam)
        {
            Call(control, "WndProc", Message.Create(control.Handle, message, (IntPtr)wParam, (IntPtr)lParam));
        }

        /// <summary>A left mouse click at the point of the control's client area.</summary>
        public static void ClickAt(Control control, System.Drawing.Point point)
        {
            SendMessage(control, 0x201, 1, point.Y << 16 | point.X);
            SendMessage(control, 0x202, 0, point.Y << 16 | point.X);
        }

        /// <summary>
        /// Clicks the grid's scroll bar arrow down a few times, as the user scrolls; the bounds the
        /// grid then draws its last row at (empty when it draws none).
        /// </summary>
        public static System.Drawing.Rectangle ScrollToLastRow(DataGridView grid)
        {
            System.Drawing.Rectangle last = System.Drawing.Rectangle.Empty;
            grid.CellPainting += (s, e) => last = e.RowIndex == grid.Rows.Count - 1 ? e.CellBounds : last;
            VScrollBar bar = grid.Controls.OfType<VScrollBar>().Single();
            for (int i = 0; i < 5 && WaitUntil(() => bar.Visible, 2000); i++)
            {
                ClickAt(bar, new System.Drawing.Point(bar.Width / 2, bar.Height - bar.Width / 2));
            }
            WaitUntil(() => !last.IsEmpty, 2000);
            return last;
        }

        /// <summary>Pumps the UI thread's messages until the condition holds; false on timeout.</summary>
        public static bool WaitUntil(Func<bool> condition, int timeoutMilliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMilliseconds)
                {
                    return false;
                }
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Text of the first PDF that CUPS wrote for this test and that holds the text (and alsoText)
        /// (read with pdftotext in drawing order: the receipts' Type 3 glyphs let its
        /// default layout move digits off their line); null when none appears in time.
        /// </summary>
        protected string WaitForPrint(string text, int timeoutMilliseconds = 30000, string alsoText = "")
        {
            string found = null;
            WaitUntil(() =>
            {
                foreach (FileInfo pdf in new DirectoryInfo(PdfDir).GetFiles("*.pdf").Where(f => !_earlierPdfs.Contains(f.FullName)))
                {
                    string content = Output("pdftotext", "-raw \"" + pdf.FullName + "\" -");
                    if (content != null && content.Contains(text) && content.Contains(alsoText))
                    {
                        found = content;
                        return true;
                    }
                }
                return false;
            }, timeoutMilliseconds);
            return found;
        }

        /// <summary>Lets WaitForPrint pass over the receipts written so far.</summary>
        protected void ForgetPrints()
        {
            _earlierPdfs.UnionWith(Directory.GetFiles(PdfDir, "*.pdf"));
        }

        /// <summary>What the command writes to its standard output; null when it fails.</summary>
        private static string Output(string command, string arguments)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(command, arguments) { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
                info.StandardOutputEncoding = System.Text.Encoding.UTF8;
                using (Process process = Process.Start(info))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return process.ExitCode == 0 ? output : null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
