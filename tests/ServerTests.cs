/*
 * Runs cutlist upload, search by name and by file size, download, rating and batch runs against a
 * server process. Each test makes its videos with ffmpeg in a fresh temp folder. The constructor
 * starts the server on that folder's data subfolder and sets the cutlist address and
 * chkOrdnerstruktur on frmSettings. The tests work on My.MyProject.Forms.frmMain directly. Dispose
 * clears its video and cuts, sets it to null, kills the server and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Cutana.Tests
{
    /// <summary>
    /// Cutlist upload, search, download and rating against the server stand-in (stubs/Server),
    /// started here as a process and reached as the program's proxy.
    /// </summary>
    public class ServerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cutana-server-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        public ServerTests()
        {
            // Uploads are stored under this test's data folder, so they are deleted together with
            // it in Dispose.
            server = TestSupport.StartServer(Path.Combine(dir, "data"));
            My.MyProject.Forms.frmSettings.txtCutlistURL.Text = "http://www.cutlist.at/";
            My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked = false;
        }

        public void Dispose()
        {
            My.MyProject.Forms.frmMain.Video = null;
            My.MyProject.Forms.frmMain.Cuts.Clear();
            // The next test starts with a new main form, without this test's batch rows.
            My.MyProject.Forms.frmMain = null;
            server.Kill();
            server.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Uses ffmpeg's test pattern at 25 frames per second, so 4 seconds make 100 frames;
        /// UseShellExecute false lets WaitForExit wait until the file is written.
        /// </summary>
        private string MakeVideo(string folder, string name, int seconds)
        {
            string path = Path.Combine(dir, folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -f lavfi -i testsrc=duration=" + seconds + ":size=160x120:rate=25 -c:v mpeg4 \"" + path + "\"") { UseShellExecute = false }))
                ffmpeg.WaitForExit();
            return path;
        }

        /// <summary>
        /// Both radio buttons are set explicitly to pick the search mode; the result tells whether
        /// a cutlist was found, as the hit and no-hit tests expect.
        /// </summary>
        private bool Search(bool bySize)
        {
            My.MyProject.Forms.frmSettings.rdbCutlistSearchByName.Checked = !bySize;
            My.MyProject.Forms.frmSettings.rdbCutlistSearchByBytes.Checked = bySize;
            return My.MyProject.Forms.frmMain.CutlistDownload(Functions.BatchMode.BatchOperation);
        }

        [Fact]
        public void UploadedCutlistIsFoundDownloadedLoadedAndRated()
        {
            var main = My.MyProject.Forms.frmMain;
            string first = MakeVideo("a", "Show_21.01.01_20-15_ard_60_TVOON_DE.mpg.avi", 4);
            // A byte copy in a second folder has the same name and size, so both searches find the
            // list uploaded for the first file.
            string second = Path.Combine(dir, "b", Path.GetFileName(first));
            Directory.CreateDirectory(Path.GetDirectoryName(second));
            File.Copy(first, second);

            main.Video = new DirectShow(first);
            string saved = Path.ChangeExtension(first, ".cutlist");
            // Written in ISO-8859-1 so the ü in the author survives; the two cuts start at 0.4 s
            // and 2 s.
            File.WriteAllText(saved, "[General]\r\nApplyToFile=" + main.Video.Filename + "\r\nOriginalFileSizeBytes=" + main.Video.Filesize + "\r\nFramesPerSecond=25\r\nNoOfCuts=2\r\n\r\n[Info]\r\nAuthor=Prüfer\r\nRatingByAuthor=4\r\n\r\n[Cut0]\r\nStart=0.4\r\nDuration=0.8\r\n\r\n[Cut1]\r\nStart=2\r\nDuration=1\r\n", Encoding.GetEncoding("ISO-8859-1"));
            main.Video.Cutlist = new Cutlist(saved);
            Assert.True(main.CutlistUpload(Functions.BatchMode.BatchOperation));

            main.Video = new DirectShow(second);
            Assert.True(Search(true));
            Assert.True(Search(false));
            Assert.Equal("Prüfer", My.MyProject.Forms.frmCutlists.dgvCutlists["colCLAuthor", 0].Value);

            // A failed download leaves neither the wait cursor nor the marquee behind.
            var id = My.MyProject.Forms.frmCutlists.dgvCutlists["colCLID", 0];
            object found = id.Value;
            id.Value = "0";
            // Id "0" makes the download throw, and the checks after it show that the progress bar
            // and the cursor were reset anyway.
            Assert.Throws<ArgumentOutOfRangeException>(() => My.MyProject.Forms.frmCutlists.btnOK_Click(null, EventArgs.Empty));
            Assert.Equal(System.Windows.Forms.ProgressBarStyle.Continuous, main.pgbProgress.Style);
            Assert.Equal(System.Windows.Forms.Cursors.Default, My.MyProject.Forms.frmCutlists.Cursor);
            id.Value = found;
            My.MyProject.Forms.frmCutlists.btnOK_Click(null, EventArgs.Empty);
            // The downloaded list is saved next to the second video, and its second cut starts at
            // 2 s, to two decimals.
            Assert.Equal(Path.ChangeExtension(second, ".cutlist"), main.Video.Cutlist.Path);
            Assert.Equal(2, main.Cuts.Count);
            Assert.Equal(2d, main.Cuts[1].StartSecond, 2);

            // Index 5 in the rating box gives rating "5", which the next search shows with a count
            // of 1.
            My.MyProject.Forms.frmCutlistRating.cbbRating.SelectedIndex = 5;
            main.RateCutlist();
            Assert.True(Search(false));
            var grid = My.MyProject.Forms.frmCutlists.dgvCutlists;
            Assert.Equal("5", grid["colCLUserRating", 0].Value);
            Assert.Equal("1", grid["colCLUserRatingCount", 0].Value);
        }

        [Fact]
        public void SavedCutlistOpensWithItsVideoAndChangesAreSavedBeforeACopyDownloadsIt()
        {
            var main = My.MyProject.Forms.frmMain;
            var settings = My.MyProject.Forms.frmSettings;
            string first = MakeVideo("a", "Film.avi", 4);
            string second = Path.Combine(dir, "b", "Film.avi");
            Directory.CreateDirectory(Path.GetDirectoryName(second));
            File.Copy(first, second);
            settings.txtVDubPath.Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VirtualDub.exe");
            settings.chkOpenCutlistDownloadAfterOpenVideo.Checked = false;
            // Both off, so opening a video pops up no cutlist window and changes are not saved on
            // their own.
            settings.chkAlwaysSaveChangesInCutlist.Checked = false;

            Assert.True(main.CutOpenVideo(first));
            main.AddCut(new Cut(0.4, 1.2));
            main.AddCut(new Cut(2d, 3d));
            var info = My.MyProject.Forms.frmCutlistInfo;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            // Saving shows frmCutlistInfo; the timer confirms it so the save can finish.
            timer.Tick += (s, e) => { if (info.Visible) info.btnOK.PerformClick(); };
            timer.Start();
            main.mnuMainCutlistSave.PerformClick();
            Assert.True(main.CutlistUpload(Functions.BatchMode.BatchOperation));

            // Reopening the first video loads the cutlist saved next to it, with both cuts.
            Assert.True(main.CutOpenVideo(first));
            Assert.Equal(2, main.Cuts.Count);
            Assert.Equal(2d, main.Cuts[1].StartSecond, 2);

            settings.chkAlwaysSaveChangesInCutlist.Checked = true;
            settings.chkOpenCutlistDownloadAfterOpenVideo.Checked = true;
            main.DeleteCut(0);
            // With always-save on, opening the second video first saves the first one's list with
            // the one cut left; the download window then lists the single upload.
            Assert.True(main.CutOpenVideo(second));
            Assert.Equal("1", Functions.IniFile.WertLesen("General", "NoOfCuts", "", Path.ChangeExtension(first, ".cutlist")));
            Assert.True(My.MyProject.Forms.frmCutlists.Visible);
            Assert.Equal(1, My.MyProject.Forms.frmCutlists.dgvCutlists.RowCount);
            My.MyProject.Forms.frmCutlists.Close();
            timer.Dispose();
            settings.chkAlwaysSaveChangesInCutlist.Checked = false;
            settings.chkOpenCutlistDownloadAfterOpenVideo.Checked = false;

            // A cutlist without cuts opens while the jump to the first cut is on.
            settings.chkJumpToFirstCutAfterCutlistDownload.Checked = true;
            // A list with NoOfCuts=0 opens, and the jump to the first cut finds nothing to jump
            // to.
            File.WriteAllText(Path.ChangeExtension(first, ".cutlist"), "[General]\r\nApplyToFile=Film.avi\r\nNoOfCuts=0\r\n");
            Assert.True(main.CutOpenVideo(first));
            settings.chkJumpToFirstCutAfterCutlistDownload.Checked = false;
            Assert.Empty(main.Cuts);
            // Nor is the number of cuts limited to 255.
            main.mnuMainFileClose.PerformClick();
            // Cut i starts at i/100 s, so cut 255 starts at 2.55 s, inside the 4-second video.
            File.WriteAllText(Path.ChangeExtension(first, ".cutlist"), "[General]\r\nApplyToFile=Film.avi\r\nNoOfCuts=256\r\n" + string.Concat(Enumerable.Range(0, 256).Select(i => "[Cut" + i + "]\r\nStart=" + i / 100d + "\r\nDuration=0.04\r\n")));
            Assert.True(main.CutOpenVideo(first));
            Assert.Equal(256, main.Cuts.Count);
        }

        [Fact]
        public void BatchUploadsAndDownloadsTheListOfAWhitelistedOrElseTheFirstNotBlacklistedCutter()
        {
            var main = My.MyProject.Forms.frmMain;
            var files = main.dgvFiles;
            string video = MakeVideo("a", "Film.avi", 2);
            files.Rows.Clear();
            // Three rows share one video, each with its own cutlist by a different author.
            foreach (string author in new[] { "Anna", "Bernd", "Carl" })
            {
                string list = Path.Combine(dir, author + ".cutlist");
                File.WriteAllText(list, "[General]\r\nApplyToFile=Film.avi\r\nNoOfCuts=1\r\n\r\n[Info]\r\nAuthor=" + author + "\r\n\r\n[Cut0]\r\nStart=0\r\nDuration=1\r\n");
                int row = files.Rows.Add();
                files["colPath", row].Value = video;
                files["colCutlistPath", row].Value = list;
            }
            main.tsiCutlistUpload.PerformClick();
            main.mnuMainBatchStart.PerformClick();
            // "Erfolgreich" is the status each uploaded row shows.
            Assert.All(new[] { 0, 1, 2 }, row => Assert.Equal("Erfolgreich", files["colStatus", row].Value));

            // An upload that throws (here on a server address without its scheme) fails; its message is closed by a timer.
            My.MyProject.Forms.frmSettings.txtCutlistURL.Text = "www.cutlist.at/";
            // Only row 0 is cleared, so its status shows the outcome of the next run.
            files["colStatus", 0].Value = "";
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal)?.Close();
                timer.Start();
                main.mnuMainBatchStart.PerformClick();
            }
            Assert.Equal("Upload fehlgeschlagen", files["colStatus", 0].Value);
            My.MyProject.Forms.frmSettings.txtCutlistURL.Text = "http://www.cutlist.at/";

            // With an empty whitelist the first author's list is skipped because of the lower-case
            // blacklist entry, and the second author's list is taken; a whitelisted author wins
            // over the order of the lists.
            Assert.Equal("Bernd", BatchDownload(video, "", "anna"));
            Assert.Equal("Carl", BatchDownload(video, "Carl", "anna"));
            // The lists are deleted so later batch downloads are not filtered by them.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CutterWhitelist.txt"));
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CutterBlacklist.txt"));
        }

        /// <summary>
        /// Writes both lists next to the program, deletes the video's cutlist so one has to be
        /// downloaded, and runs a single-row batch download by name. It returns the Author written
        /// in the cutlist the row now points to.
        /// </summary>
        private string BatchDownload(string video, string whitelist, string blacklist)
        {
            var main = My.MyProject.Forms.frmMain;
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CutterWhitelist.txt"), whitelist);
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CutterBlacklist.txt"), blacklist);
            File.Delete(Path.ChangeExtension(video, ".cutlist"));
            My.MyProject.Forms.frmSettings.rdbCutlistSearchByName.Checked = true;
            main.dgvFiles.Rows.Clear();
            main.dgvFiles["colPath", main.dgvFiles.Rows.Add()].Value = video;
            main.tsiCutlistDownload.PerformClick();
            main.mnuMainBatchStart.PerformClick();
            return Functions.IniFile.WertLesen("Info", "Author", "", (string)main.dgvFiles["colCutlistPath", 0].Value);
        }

        [Fact]
        public void SearchWithoutHitFindsNone()
        {
            My.MyProject.Forms.frmMain.Video = new DirectShow(MakeVideo("c", "Keine_Cutlist.avi", 2));
            Assert.False(Search(false));
            Assert.False(Search(true));
            // Neither search leaves a row in the cutlist grid.
            Assert.Equal(0, My.MyProject.Forms.frmCutlists.dgvCutlists.Rows.Count);
        }
    }
}
