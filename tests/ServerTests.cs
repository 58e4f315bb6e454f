using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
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
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe"), port + " \"" + Path.Combine(dir, "data") + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            My.MyProject.Forms.frmSettings.txtCutlistURL.Text = "http://www.cutlist.at/";
            My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked = false;
        }

        public void Dispose()
        {
            server.Kill();
            server.Dispose();
            Directory.Delete(dir, true);
        }

        private string MakeVideo(string folder, string name, int seconds)
        {
            string path = Path.Combine(dir, folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -f lavfi -i testsrc=duration=" + seconds + ":size=160x120:rate=25 -c:v mpeg4 \"" + path + "\"") { UseShellExecute = false }))
                ffmpeg.WaitForExit();
            return path;
        }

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
            string second = Path.Combine(dir, "b", Path.GetFileName(first));
            Directory.CreateDirectory(Path.GetDirectoryName(second));
            File.Copy(first, second);

            main.Video = new DirectShow(first);
            string saved = Path.ChangeExtension(first, ".cutlist");
            File.WriteAllText(saved, "[General]\r\nApplyToFile=" + main.Video.Filename + "\r\nOriginalFileSizeBytes=" + main.Video.Filesize + "\r\nFramesPerSecond=25\r\nNoOfCuts=2\r\n\r\n[Info]\r\nAuthor=Prüfer\r\nRatingByAuthor=4\r\n\r\n[Cut0]\r\nStart=0.4\r\nDuration=0.8\r\n\r\n[Cut1]\r\nStart=2\r\nDuration=1\r\n", Encoding.GetEncoding("ISO-8859-1"));
            main.Video.Cutlist = new Cutlist(saved);
            Assert.True(main.CutlistUpload(Functions.BatchMode.BatchOperation));

            main.Video = new DirectShow(second);
            Assert.True(Search(true));
            Assert.True(Search(false));
            Assert.Equal("Prüfer", My.MyProject.Forms.frmCutlists.dgvCutlists["colCLAuthor", 0].Value);

            My.MyProject.Forms.frmCutlists.btnOK_Click(null, EventArgs.Empty);
            Assert.Equal(Path.ChangeExtension(second, ".cutlist"), main.Video.Cutlist.Path);
            Assert.Equal(2, main.Cuts.Count);
            Assert.Equal(2d, main.Cuts[1].StartSecond, 2);

            My.MyProject.Forms.frmCutlistRating.cbbRating.SelectedIndex = 5;
            main.RateCutlist();
            Assert.True(Search(false));
            var grid = My.MyProject.Forms.frmCutlists.dgvCutlists;
            Assert.Equal("5", grid["colCLUserRating", 0].Value);
            Assert.Equal("1", grid["colCLUserRatingCount", 0].Value);
        }

        [Fact]
        public void SearchWithoutHitFindsNone()
        {
            My.MyProject.Forms.frmMain.Video = new DirectShow(MakeVideo("c", "Keine_Cutlist.avi", 2));
            Assert.False(Search(false));
            Assert.False(Search(true));
            Assert.Equal(0, My.MyProject.Forms.frmCutlists.dgvCutlists.Rows.Count);
        }
    }
}
