/*
 * Runs the updater end to end against the test's back-end (Server). Each test first edits the
 * first seeded release row. It then either opens the updater's window in this process (OpenForm),
 * or installs the program and updater into the test's folder and runs them under mono (Install,
 * then Run or RunClicking). Results are read from the back-end's tables (update checks, the
 * release's download count), from files written into the folder, and from the FenneVex.exe
 * processes that Hosts finds. Every process started is kept in _started, so Dispose can kill
 * whatever is still running.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutoUpdater;
using AutoUpdater.Common;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>
    /// The updater (007) against the back-end stand-in, whose seed offers 1.0.1.0 over FenneVex.exe's
    /// 1.0.0.0. Every way out of the updater ends its process, so the jobs that end it run the
    /// updater installed beside a copy of the program in the test's folder, as its own program.
    /// </summary>
    public class AutoUpdaterTests : TestBase
    {
        /// <summary>
        /// The release the back-end offers. Tests change its fields before the updater asks for it,
        /// and read back its "downloads" count, which stays null while nothing has been downloaded.
        /// </summary>
        private JObject Release => (JObject)Server.State["updateReleases"][0];

        [Fact]
        public void StartOpensTheWindowAndPostsTheProgramsVersion()
        {
            // Matching the program's own version leaves nothing to install, so the window should
            // stay open; the last assertion checks this by the process still running after one
            // second.
            Release["versionCode"] = "1.0.0.0";
            Install();
            Process updater = Run("AutoUpdater.exe");
            // The back-end records each check request, and the first one carries the program's
            // version.
            Assert.True(WaitUntil(() => Server.State["updateChecks"].Any()));
            Assert.Equal("1.0.0.0", (string)Server.State["updateChecks"][0]["versionCode"]);
            Assert.False(updater.WaitForExit(1000));
        }

        [Fact]
        public void CheckSaysTheProgramIsUpToDate()
        {
            Release["versionCode"] = "1.0.0.0";
            // The window runs in this process, so its private controls can be read directly; btnOk
            // and btnUpdate are Labels used as buttons.
            FrmCheckUpdate form = OpenForm();
            Assert.True(WaitUntil(() => Field<Label>(form, "lblUpdateMsg").Text == "您当前商家助手已是最新的版本，无需更新！"));
            Assert.True(Field<Label>(form, "btnOk").Visible);
            Assert.False(Field<Label>(form, "btnUpdate").Visible);
        }

        [Fact]
        public void OptionalUpdateIsOfferedWithACountdown()
        {
            FrmCheckUpdate form = OpenForm();
            try
            {
                // The label counts down, so reading 7 shows both that the offer was made and that
                // the countdown is running.
                Assert.True(WaitUntil(() => Field<Label>(form, "btnUpdate").Text == "立即更新(7)"));
                Assert.Equal("发现新版本-商家助手1.0.1.0", Field<Label>(form, "lblUpdateVer").Text);
                Assert.Equal("1.新增在线升级\n2.修复已知问题", Field<RichTextBox>(form, "rtbMsg").Text);
                Assert.True(Field<Label>(form, "btnUnUpdate").Visible);
            }
            finally
            {
                // the countdown would start the update, which ends the process
                Field<Thread>(form, "threadCountDown").Abort();
            }
        }

        [Fact]
        public void ForcedUpdateClosesTheProgramInstallsAndRestartsIt()
        {
            // updatecate "1" makes the release forced, so it is installed without the user
            // choosing.
            Release["updatecate"] = "1";
            Install();
            Process host = Run("FenneVex.exe");
            // Still running after three seconds shows the program started, so the updater has a
            // running copy to close.
            Assert.False(host.WaitForExit(3000));
            Process updater = Run("AutoUpdater.exe");
            Assert.True(updater.WaitForExit(30000));
            Assert.True(host.HasExited);
            // The notes file holds the product name and new version, then the release notes, with
            // every line ending in a newline.
            Assert.Equal("FenneVex 1.0.1.0\n1.新增在线升级\n2.修复已知问题\n", File.ReadAllText(Path.Combine(StartupPath, "UpdateNotes.txt")));
            // Exactly one FenneVex.exe runs from the folder; the original has exited, so this one
            // is the copy the updater started again.
            Assert.Single(Hosts());
            Assert.Equal(1, (int)Release["downloads"]);
        }

        [Fact]
        public void ForcedUpdateClosesTheProgramStartedFromItsOwnFolder()
        {
            Release["updatecate"] = "1";
            Install();
            // Started by its bare name, its command line lacks the full path that Hosts matches.
            // It is therefore added to _started by hand and checked through HasExited, and Hosts
            // sees only the restarted copy.
            Process host = Process.Start(new ProcessStartInfo("mono", "FenneVex.exe") { UseShellExecute = false, WorkingDirectory = StartupPath });
            _started.Add(host);
            Assert.False(host.WaitForExit(3000));
            Assert.True(Run("AutoUpdater.exe").WaitForExit(30000));
            Assert.True(host.HasExited);
            Assert.Single(Hosts());
        }

        [Fact]
        public void AZipWhoseMd5DoesNotMatchIsNotInstalled()
        {
            Release["updatecate"] = "1";
            // The MD5 of some other text, so the downloaded zip's hash cannot match.
            Release["file_md5"] = FenneVexServer.FenneVexServer.Md5("another zip");
            Install();
            Process updater = Run("AutoUpdater.exe");
            // A downloads count shows the zip was fetched, which happens before its hash is
            // checked.
            Assert.True(WaitUntil(() => Release["downloads"] != null, 30000));
            // it stays open to say the update failed, rather than that the program is up to date
            Assert.False(updater.WaitForExit(8000));
            Assert.Equal(1, (int)Release["downloads"]);
            Assert.False(File.Exists(Path.Combine(StartupPath, "UpdateNotes.txt")));
        }

        [Fact]
        public void SkipTodayWritesUpdateInfo()
        {
            Install();
            // Waits for the skip button to show, clicks it, and answers Yes to any message box.
            Process updater = RunClicking("btnUnUpdate", "btnUnUpdate");
            Assert.True(updater.WaitForExit(30000));
            // The skip is stored as today's date in yyyyMMdd form followed by ",1", e.g.
            // 20251201,1, and nothing was downloaded.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + ",1", File.ReadAllText(Path.Combine(StartupPath, "Config", "updateinfo.ini")));
            Assert.Null(Release["downloads"]);
        }

        [Fact]
        public void SkippedTodayTheOptionalUpdateIsNotOfferedAgain()
        {
            Install();
            // A skip already written for today makes the updater pass the optional release by: it
            // exits, downloads nothing and starts the program once.
            File.WriteAllText(Path.Combine(StartupPath, "Config", "updateinfo.ini"), DateTime.Now.ToString("yyyyMMdd") + ",1");
            Assert.True(Run("AutoUpdater.exe").WaitForExit(30000));
            Assert.Null(Release["downloads"]);
            Assert.Single(Hosts());
        }

        [Fact]
        public void ClosingTheOfferEndsWithoutUpdatingAndStartsTheProgram()
        {
            Install();
            // Closing the window instead of skipping writes no skip file.
            Process updater = RunClicking("pbClose", "btnUnUpdate");
            Assert.True(updater.WaitForExit(30000));
            Assert.Null(Release["downloads"]);
            Assert.False(File.Exists(Path.Combine(StartupPath, "Config", "updateinfo.ini")));
            Assert.Single(Hosts());
        }

        /// <summary>The updater's window in this process, talking to this test's back-end.</summary>
        private FrmCheckUpdate OpenForm()
        {
            FrmCheckUpdate form = new FrmCheckUpdate();
            AutoUpdate update = Field<AutoUpdate>(form, "_autoUpdate");
            // Points AutoUpdate's install folder at the build output and its check URL at this
            // test's back-end; both are set before the form is shown.
            update.DestDir = Path.Combine(OutputDir, "{0}");
            update.ServerFile = "http://127.0.0.1:" + Server.Port + "/api/update/check";
            form.Show();
            return form;
        }

        /// <summary>The program with the updater beside it in the test's folder, the updater pointed at this test's back-end.</summary>
        private void Install()
        {
            // Copies only assemblies and config files. File.Copy without overwrite throws if the
            // file is already there, so Install runs once per test folder.
            foreach (string file in Directory.GetFiles(OutputDir).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config")))
            {
                File.Copy(file, Path.Combine(StartupPath, Path.GetFileName(file)));
            }
            // The installed updater reads its back-end address from this file; the Config folder
            // must already exist, or WriteAllText throws.
            File.WriteAllText(Path.Combine(StartupPath, "Config", "AutoUpdater.json"), "{\"ServerUrl\": \"http://127.0.0.1:" + Server.Port + "\"}");
        }

        /// <summary>Runs a program of the test's folder with mono there; the update's download cache ($HOME) stays in the folder too.</summary>
        private Process Run(string exe, string args = "")
        {
            // The path is quoted so that a folder name with spaces stays one argument; args follow
            // it unquoted.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(StartupPath, exe) + "\" " + args) { UseShellExecute = false, WorkingDirectory = StartupPath };
            info.EnvironmentVariables["HOME"] = StartupPath;
            Process process = Process.Start(info);
            // Kept so that Dispose can kill it if the test ends with it still running.
            _started.Add(process);
            return process;
        }

        /// <summary>
        /// Processes from Run, plus the host started by its bare name; Dispose kills those that
        /// have not exited.
        /// </summary>
        private readonly System.Collections.Generic.List<Process> _started = new System.Collections.Generic.List<Process>();

        /// <summary>
        /// Runs the updater's window in a process of its own that plays the user: once the control
        /// named by waitFor shows, it clicks the control named by click, and answers "Yes" to the
        /// message boxes.
        /// </summary>
        private Process RunClicking(string click, string waitFor)
        {
            // Compiled into a program of its own: args[0] names the control to click and args[1]
            // the control whose showing triggers the click. Every 200 ms the timer sets
            // DialogResult Yes on each other open form, which closes a modal message box. It
            // clicks once, through the protected OnClick by reflection, posted with BeginInvoke so
            // the click runs after the tick returns.
            const string source = @"
using System; using System.Reflection; using System.Windows.Forms;
static class Harness
{
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new AutoUpdater.FrmCheckUpdate();
        Func<string, Control> control = name => (Control)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        bool clicked = false;
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            foreach (Form box in forms) { if (box != form) box.DialogResult = DialogResult.Yes; }
            if (!clicked && control(args[1]).Visible)
            {
                clicked = true;
                // after this tick: the timer does not tick again while its handler runs (the message box)
                form.BeginInvoke(new Action(() => typeof(Control).GetMethod(""OnClick"", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control(args[0]), new object[] { EventArgs.Empty })));
            }
        };
        timer.Start();
        Application.Run(form);
    }
}";
            string exe = Path.Combine(StartupPath, "UpdaterHarness.exe");
            // References the installed AutoUpdater.exe, so the harness can only be built after
            // Install.
            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll", Path.Combine(StartupPath, "AutoUpdater.exe") }, exe) { GenerateExecutable = true };
            CompilerResults results = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            Assert.False(results.Errors.HasErrors, string.Join("\n", results.Errors.Cast<CompilerError>()));
            // The harness gets the updater's config file, so it runs with the same settings as
            // AutoUpdater.exe itself.
            File.Copy(Path.Combine(StartupPath, "AutoUpdater.exe.config"), exe + ".config");
            // The two control names are passed separated by a space, so neither can contain one.
            return Run("UpdaterHarness.exe", click + " " + waitFor);
        }

        /// <summary>The running FenneVex.exe processes of the test's folder.</summary>
        private Process[] Hosts()
        {
            string path = Path.Combine(StartupPath, "FenneVex.exe");
            return Process.GetProcesses().Where(p =>
            {
                try
                {
                    // /proc cmdline holds the arguments separated by NUL bytes, and a process
                    // matches only if one argument is exactly this full path, as Run passes it. A
                    // process that exits or can't be read throws and is left out.
                    return File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0').Contains(path);
                }
                catch (Exception)
                {
                    return false;
                }
            }).ToArray();
        }

        public override void Dispose()
        {
            // Kills the leftovers before the base clean-up, including copies the updater started,
            // which only Hosts can find.
            foreach (Process process in _started.Concat(Hosts()).Where(p => !p.HasExited))
            {
                process.Kill();
            }
            base.Dispose();
        }
    }
}
