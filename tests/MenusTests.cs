/*
 * Drives the main form's update check, changelog item, error report dialog and plugin menu against
 * a local server process. The constructor starts that server on a fresh temp folder and deletes
 * settings.xml. Dispose closes the main form, removes the plugin folder, kills the server and
 * deletes the folder. Dialogs the program shows while a call is still running are answered by
 * WinForms timers that poll Application.OpenForms on the test thread. WaitUntil pumps messages so
 * those timers and the background workers can finish. Pages the program opens are caught through a
 * $BROWSER script.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cutana.Errors;
using Xunit;

namespace Cutana.Tests
{
    /// <summary>The update check at start, the error reports and the plugins.</summary>
    public class MenusTests : IDisposable
    {
        private static readonly string SettingsFile = Path.Combine(Application.StartupPath, "settings.xml");
        private static readonly string PluginFolder = Path.Combine(Application.StartupPath, "Plugins");
        /// <summary>
        /// The GUID keeps each test's folder apart; it holds the server's files, the browser script
        /// and what the script writes.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cutana-menus-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        public MenusTests()
        {
            Directory.CreateDirectory(dir);
            // The server serves this folder, so version.txt written by the update test and the
            // reports folder read by the error test live here.
            server = TestSupport.StartServer(dir);
            File.Delete(SettingsFile);
        }

        public void Dispose()
        {
            // Closing the main form writes its settings; the next constructor deletes the file
            // again.
            My.MyProject.Forms.frmMain.Close();
            if (Directory.Exists(PluginFolder))
                Directory.Delete(PluginFolder, true);
            server.Kill();
            server.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Checks the condition, pumps messages with DoEvents, then sleeps 50 ms, so timers,
        /// BeginInvoke calls and BackgroundWorker completions run on this thread in between. After
        /// 30 seconds the Assert fails the test with "timed out"; a condition that turns true after
        /// one second takes about 20 rounds.
        /// </summary>
        private static void WaitUntil(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Makes $BROWSER a script that writes the page it is given to the returned file: xdg-open
        /// hands a web page to it when the desktop names no program for it.
        /// </summary>
        private string BrowserOutput()
        {
            string browser = Path.Combine(dir, "browser"), opened = Path.Combine(dir, "opened");
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
            // The script must be executable before the program runs it, so the test waits for
            // chmod to exit.
            Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
            return opened;
        }

        private static string Opened(string output)
        {
            // echo ends its output with a newline, so waiting for it avoids reading a half-written
            // file; Trim then removes it.
            WaitUntil(() => File.Exists(output) && File.ReadAllText(output).EndsWith("\n"));
            return File.ReadAllText(output).Trim();
        }

        [Fact]
        public void UpdateCheckAtStartOffersANewerVersionUntilItIsDismissed()
        {
            // Line one is the version the check reads and line two the link it opens; the test
            // expects 99.1 to be offered.
            File.WriteAllLines(Path.Combine(dir, "version.txt"), new[] { "99.1", "http://versioncheck.example/download" });

            string opened = BrowserOutput();
            // The dialog is shown on the main form's thread while the check waits; a timer there reads and answers it.
            string text = null;
            // A variable, so the same timer handler clicks Yes on the first check and "don't show"
            // plus No on the second.
            Action<UpdateForm> answer = f => f.btnYes.PerformClick();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // !InvokeRequired keeps only a dialog created on this thread, whose controls
                    // the handler may touch directly.
                    UpdateForm update = Application.OpenForms.OfType<UpdateForm>().FirstOrDefault(f => f.Visible && !f.InvokeRequired);
                    if (update == null)
                        return;
                    text = update.lblText.Text;
                    answer(update);
                };
                timer.Start();
                // The timer is started before the form, because the check runs during the start
                // and its dialog can appear before StartMain returns.
                frmMain main = TestSupport.StartMain();
                WaitUntil(() => text != null);
                Assert.Contains("99.1", text);
                // Yes opened the link from version.txt's second line.
                Assert.Equal("http://versioncheck.example/download", Opened(opened));
                // RunWorkerAsync throws while the worker is busy, so each new run waits for the
                // last one to finish.
                WaitUntil(() => !main.bgwUpdater.IsBusy);

                answer = f =>
                {
                    f.chkDontShow.Checked = true;
                    f.btnNo.PerformClick();
                };
                main.bgwUpdater.RunWorkerAsync();
                WaitUntil(() => !main.bgwUpdater.IsBusy);
                // Dismissing with "don't show" stores the offered version under ShowUpdateMessage.
                Assert.Equal("99.1", Functions.Settings.getValue("config/Settings/ShowUpdateMessage", ""));

                // Cleared so a run that shows no dialog leaves it null: with 99.1 stored, the same
                // version is not offered again.
                text = null;
                main.bgwUpdater.RunWorkerAsync();
                WaitUntil(() => !main.bgwUpdater.IsBusy);
                Assert.Null(text);
            }
        }

        [Fact]
        public void ChangelogOpensItsPage()
        {
            string opened = BrowserOutput();

            TestSupport.StartMain().mnuMainHelpChangelog.PerformClick();

            // The changelog item opens the version-check host's page with the changelog query.
            Assert.Equal("http://versioncheck.example/?do=changelog", Opened(opened));
        }

        [Fact]
        public void ErrorReportsShowLogAndSettingsAndReachTheServer()
        {
            frmMain main = TestSupport.StartMain();
            UnhandledExceptionForm dialog = My.MyProject.Forms.frmUnhandledException;
            var shown = new System.Collections.Generic.List<string>();
            CutanaException error;
            Form reportWindow = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Set while a reply to the dialog is queued, so later ticks neither record the
                // same showing again nor queue a second reply.
                bool busy = false;
                timer.Tick += (s, e) =>
                {
                    // Any other visible modal form, the most recent one first, such as a message
                    // box or the error report window, is closed before the dialog is answered.
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f != dialog);
                    if (box != null)
                        (box.Name == "frmErrorReport" ? reportWindow = box : box).Close();
                    else if (dialog.Visible && !busy)
                    {
                        busy = true;
                        shown.Add(dialog.GetEmailSubject() + dialog.GetLogText());
                        // BeginInvoke queues the clicks to run after this tick returns, inside the
                        // dialog's modal loop.
                        dialog.BeginInvoke(new MethodInvoker(() =>
                        {
                            // Only the second showing, the one for the raised error, opens the
                            // report, adds a message and sends it; the other showings just close.
                            if (shown.Count == 2)
                            {
                                dialog.btnShowErrorReport.PerformClick();
                                dialog.txtCustomErrorMessage.Text = "Beim Prüfen gefunden";
                                dialog.btnSendReportViaEmail.PerformClick();
                            }
                            dialog.btnClose.PerformClick();
                            busy = false;
                        }));
                    }
                };
                timer.Start();

                // The first showing comes from the Help menu and has no exception.
                main.mnuMainHelpReportError.PerformClick();
                error = Assert.Throws<CutanaException>(() => main.mnuMainDevRaiseError.PerformClick());
                var args = new Microsoft.VisualBasic.ApplicationServices.UnhandledExceptionEventArgs(true, error);
                My.MyProject.Application.MyApplication_UnhandledException(My.MyProject.Application, args);
                Assert.False(args.ExitApplication);
                // With no log file the report still comes, without a log.
                foreach (string log in Directory.GetFiles(Path.Combine(Application.StartupPath, "Log")))
                    File.Delete(log);
                My.MyProject.Application.MyApplication_UnhandledException(My.MyProject.Application, args);
            }
            dialog.Dispose();

            // Three showings: the menu, the raised error, and the same error again with the Log
            // folder emptied.
            Assert.Equal(3, shown.Count);
            Assert.True(reportWindow.IsDisposed);
            Assert.All(shown.Take(2), text => Assert.Contains("Log:", text));
            Assert.All(shown, text => Assert.Contains("User settings:" + Environment.NewLine + "<config>", text));
            string report = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(dir, "reports"))));
            // The report sent to the server carries a subject made of "Cutana Error", the program
            // version and the exception message.
            Assert.Contains("subject: Cutana Error - " + My.MyProject.Application.Info.Version + " - " + error.Message, report);
            Assert.Contains("Beim Prüfen gefunden", report);
            Assert.Contains("Stack trace:", report);
        }

        [Fact]
        public void ExamplePluginIsFoundLoadedAddsACutAndReturnsAtItsPlace()
        {
            Directory.CreateDirectory(PluginFolder);
            // The plugin DLL next to the test assembly is copied into Plugins, the folder the
            // program reads plugins from at start.
            File.Copy(Path.Combine(Application.StartupPath, "ExamplePlugin.dll"), Path.Combine(PluginFolder, "ExamplePlugin.dll"), true);
            string video = Path.Combine(dir, "Plugin_Test.avi");
            // 4 seconds at 25 frames per second gives a 100-frame video.
            using (var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -f lavfi -i testsrc=duration=4:size=160x120:rate=25 -c:v mpeg4 \"" + video + "\"") { UseShellExecute = false }))
                ffmpeg.WaitForExit();

            frmMain main = TestSupport.StartMain();
            // The Plugins menu is visible and holds exactly one item, the plugin that was found.
            Assert.True(main.mnuMainPlugins.Visible);
            ToolStripItem item = Assert.Single(main.mnuMainPlugins.DropDownItems.Cast<ToolStripItem>());
            // A video is opened before the plugin runs, so its window has frames to work on.
            Assert.True(main.CutOpenVideo(video));
            item.PerformClick();
            Form window = Assert.Single(main.OwnedForms, f => f.Name == "plgExamplePlugin");
            Assert.Equal("Beispiel-Plugin", window.Text);

            ((Button)window.Controls.Find("btnNext", true)[0]).PerformClick();
            ((Button)window.Controls.Find("btnAddCut", true)[0]).PerformClick();
            Cut cut = Assert.Single(main.Cuts);
            Assert.Equal(1, cut.StartFrame);
            // Frames 1 to 25 are one second at 25 frames per second.
            Assert.Equal(25, cut.EndFrame);

            window.Location = new Point(50, 60);
            main.DeleteCut(0);
            // The picture at the last frame comes from the end of the video.
            ((Button)window.Controls.Find("btnLast", true)[0]).PerformClick();
            // 4 seconds at 25 frames per second makes frame 100 the last.
            Assert.Equal(100, main.Video.GetCurrentFrame());
            main.Close();
            main = TestSupport.StartMain();
            window = Assert.Single(main.OwnedForms, f => f.Name == "plgExamplePlugin");
            Assert.Equal(new Point(50, 60), window.Location);
        }
    }
}
