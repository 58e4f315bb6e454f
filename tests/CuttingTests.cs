/*
 * Runs the main form's cut, clip, check and batch jobs on videos made with ffmpeg in a temporary
 * folder, and checks the results with ffprobe, mostly by counting decoded frames. The constructor
 * points both cutter paths in the settings form at the same executable in the startup folder,
 * turns indexing off and writes codec settings. Dispose closes the check-cuts window and the form
 * and deletes the folder. Run calls ffmpeg and ffprobe, and MakeVideo, Frames and Streams are
 * built on it. OpenWithCuts adds the two cuts whose frame counts, 20 and 25, the cut tests expect.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Cutana.Tests
{
    /// <summary>Cutting and the batch jobs through the VirtualDub stand-in, on 4 s videos of 100 frames.</summary>
    public class CuttingTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cutana-cutting-" + Guid.NewGuid().ToString("N"));
        private readonly frmMain form;
        private readonly frmSettings settings;

        public CuttingTests()
        {
            Directory.CreateDirectory(dir);
            form = TestSupport.StartMain();
            settings = My.MyProject.Forms.frmSettings;
            // Both cutter paths point at the same executable in the application's startup folder.
            settings.txtVDubPath.Text = Path.Combine(Application.StartupPath, "VirtualDub.exe");
            settings.txtVDubModPath.Text = settings.txtVDubPath.Text;
            // A worker still running when a test ends would keep xunit waiting for it.
            settings.chkIndexing.Checked = false;
            // A codec entry with empty codec settings of size 0 is written to the settings before
            // each test.
            Functions.Settings.SetValue("config/Codecs/CodecAVIs/Text", "[XVID] XviD MPEG-4 Codec");
            Functions.Settings.SetValue("config/Codecs/CodecAVIs/CodecSettings", "");
            Functions.Settings.SetValue("config/Codecs/CodecAVIs/CodecSettingsSize", "0");
        }

        public void Dispose()
        {
            My.MyProject.Forms.frmCheckCuts.Close();
            form.Cuts.Clear();
            form.Close();
            Directory.Delete(dir, true);
        }

        private string Run(string program, string args)
        {
            // Adds -v error so the logging is limited to errors. Standard output is read to the
            // end before WaitForExit, so a full pipe cannot stall the child process.
            using (var p = Process.Start(new ProcessStartInfo(program, "-v error " + args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                return output;
            }
        }

        private string MakeVideo(string name, bool audio = true)
        {
            string path = Path.Combine(dir, name);
            // 4 s of a test pattern at 25 fps, which is 100 frames, plus a 4 s sine tone as MP3
            // unless audio is false; ffmpeg picks the container from the name's extension.
            Run("ffmpeg", "-f lavfi -i testsrc=duration=4:size=160x120:rate=25 " + (audio ? "-f lavfi -i sine=duration=4 -c:a libmp3lame " : "") + "-c:v mpeg4 \"" + path + "\"");
            return path;
        }

        private int Frames(string path)
        {
            // -count_frames decodes the stream, so nb_read_frames gives the frames actually read
            // rather than a header value.
            return int.Parse(Run("ffprobe", "-count_frames -select_streams v:0 -show_entries stream=nb_read_frames -of csv=p=0 \"" + path + "\""));
        }

        private string Streams(string path)
        {
            // One codec_name,codec_type pair per stream, joined with spaces whatever line ending
            // ffprobe used, for example "mpeg4,video mp3,audio".
            return Run("ffprobe", "-show_entries stream=codec_type,codec_name -of csv=p=0 \"" + path + "\"").Replace(Environment.NewLine, " ").Replace("\n", " ");
        }

        private void OpenWithCuts(string path)
        {
            Assert.True(form.CutOpenVideo(path));
            // Cuts 10 to 29 and 50 to 74 keep 20 and 25 frames when counted inclusively, 45 in
            // all.
            form.AddCut(new Cut(10, 29));
            form.AddCut(new Cut(50, 74));
        }

        [Fact]
        public void CutKeepsExactlyTheFramesOfBothRanges()
        {
            OpenWithCuts(MakeVideo("film.avi"));

            form.mnuMainCutlistCut.PerformClick();

            // The cut file is written beside the source, with CUT before the extension, and keeps
            // the audio.
            Assert.Equal(45, Frames(Path.Combine(dir, "film.CUT.avi")));
            Assert.Contains("audio", Streams(Path.Combine(dir, "film.CUT.avi")));
        }

        [Fact]
        public void CutKeepsEachOfMoreThan256Cuts()
        {
            string video = Path.Combine(dir, "lang.avi");
            Run("ffmpeg", "-f lavfi -i testsrc=duration=31:size=160x120:rate=25 -c:v mpeg4 \"" + video + "\"");
            Assert.True(form.CutOpenVideo(video));
            // 256 two-frame cuts go straight into the list and one more goes through AddCut,
            // making 257 cuts of 2 frames, or 514 frames. The 31 s video has 775 frames, so 768 to
            // 769 lies inside it.
            form.Cuts.AddRange(Enumerable.Range(0, 256).Select(i => new Cut(3 * i, 3 * i + 1)));
            form.AddCut(new Cut(768, 769));

            form.mnuMainCutlistCut.PerformClick();

            Assert.Equal(514, Frames(Path.Combine(dir, "lang.CUT.avi")));
        }

        [Fact]
        public void CutToSingleClipsGivesAFileForEachCut()
        {
            OpenWithCuts(MakeVideo("film.avi"));

            form.mnuMainCutlistCutToSingleClips.PerformClick();

            // The clips are numbered from 1 in the order of the cut list.
            Assert.Equal(20, Frames(Path.Combine(dir, "film.CUT 1.avi")));
            Assert.Equal(25, Frames(Path.Combine(dir, "film.CUT 2.avi")));
        }

        [Fact]
        public void CheckThisCutPlaysTheFramesAroundTheSelectedCut()
        {
            OpenWithCuts(MakeVideo("film.avi"));
            // The check duration is 1 s and the second cut's row is selected; the check writes a
            // temp_ file named after the source.
            My.MyProject.Forms.frmCheckCuts.nupDuration.Value = 1;
            form.dgvCuts.Rows[1].Selected = true;

            form.mnuMainCutlistCheckThisCut.PerformClick();

            // Before the middle of the second cut: the last second of the first cut, then the first of the second.
            Assert.Equal(50, Frames(Path.Combine(dir, "temp_film.avi")));
            Assert.True(My.MyProject.Forms.frmCheckCuts.Visible);
        }

        [Fact]
        public void AfterTheCutTheFileIsRenamedTheOriginalMovedTheScriptRunAndTheCheckShown()
        {
            string video = MakeVideo("film.avi");
            string script = Path.Combine(dir, "post.sh");
            // The script writes its first argument into script.txt, so the test can see which path
            // the program passed to it.
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s' \"$1\" > \"" + dir + "/script.txt\"\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            // Folder structure, output and originals folders, renaming, the check after cutting
            // and the post script are all set; finally turns the flags off and clears the script
            // path.
            settings.chkOrdnerstruktur.Checked = true;
            settings.txtOutputFolder.Text = Path.Combine(dir, "out");
            settings.txtOriginaleFolder.Text = Path.Combine(dir, "orig");
            settings.chkRenameAfterCutting.Checked = true;
            settings.chkShowCheckCutsAfterCutting.Checked = true;
            settings.txtPostScriptPath.Text = script;
            try
            {
                OpenWithCuts(video);
                form.txtRenameAfterCutting.Text = "Serie S01E02.avi";

                form.mnuMainCutlistCut.PerformClick();

                // The cut is written to the output folder under the name typed in the rename box,
                // and the source is moved to the originals folder.
                Assert.Equal(45, Frames(Path.Combine(dir, "out", "Serie S01E02.avi")));
                Assert.False(File.Exists(Path.Combine(dir, "out", "film.CUT.avi")));
                Assert.True(File.Exists(Path.Combine(dir, "orig", "film.avi")));
                Assert.False(File.Exists(video));
                // The script runs on its own, so its output is polled for up to 5 s (50 × 100 ms).
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "script.txt")); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal(Path.Combine(dir, "out", "Serie S01E02.avi"), File.ReadAllText(Path.Combine(dir, "script.txt")));
                Assert.True(My.MyProject.Forms.frmCheckCuts.Visible);
            }
            finally
            {
                settings.chkOrdnerstruktur.Checked = false;
                settings.chkRenameAfterCutting.Checked = false;
                settings.chkShowCheckCutsAfterCutting.Checked = false;
                settings.txtPostScriptPath.Text = "";
            }
        }

        [Fact]
        public void BatchCutsEachRowOfTheBatchFolderByItsCutlist()
        {
            foreach (string name in new[] { "eins", "zwei" })
            {
                MakeVideo(name + ".avi");
                // Each cutlist has one cut starting at 0.4 s; at 25 fps, 0.8 s is 20 frames and
                // 1.2 s is 30 frames.
                File.WriteAllText(Path.Combine(dir, name + ".cutlist"), "[General]\nNoOfCuts=1\n[Cut0]\nStart=0.4\nDuration=" + (name == "eins" ? "0.8" : "1.2") + "\n");
            }
            settings.txtBatchFolder.Text = dir;
            // Loading the list fills the batch grid from the batch folder, and tsiCut picks
            // cutting as the batch job.
            form.mnuMainBatchLoadList.PerformClick();
            form.tsiCut.PerformClick();

            form.mnuMainBatchStart.PerformClick();

            Assert.Equal(20, Frames(Path.Combine(dir, "eins.CUT.avi")));
            Assert.Equal(30, Frames(Path.Combine(dir, "zwei.CUT.avi")));
            // Both rows carry the same status value, and the main menu is enabled again after the
            // run.
            Assert.Equal(new object[] { "Erfolgreich", "Erfolgreich" }, form.dgvFiles.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colStatus"].Value));
            Assert.True(form.mnuMain.Enabled);

            // Schnitte Prüfen then shows each row's cut video with the cuts of its cutlist laid end to end.
            var shown = new System.Collections.Generic.List<string>();
            // On each tick while the check-cuts window is visible, its private Video field is read
            // by reflection. The video path (with forward slashes) and the listed cuts are
            // recorded, and the window is closed so the batch can go on.
            using (var timer = new Timer { Interval = 100 })
            {
                frmCheckCuts check = My.MyProject.Forms.frmCheckCuts;
                timer.Tick += (s, e) =>
                {
                    if (!check.Visible)
                        return;
                    var video = (DirectShow)typeof(frmCheckCuts).GetField("Video", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(check);
                    shown.Add(video.Path.Replace('\\', '/') + " " + string.Join(" ", check.lstCuts.Items.Cast<string>()));
                    check.Close();
                };
                timer.Start();
                form.tsiCheckCuts.PerformClick();

                form.mnuMainBatchStart.PerformClick();
            }
            // Each cut video is listed from 0 to its length less one frame: 19 × 40 = 760 ms and
            // 29 × 40 = 1160 ms. The lines are sorted, so the order in which the rows were checked
            // does not matter.
            Assert.Equal(new[] { dir + "/eins.CUT.avi Schnitt 1: 00:00:00:000 Ende: 00:00:00:760", dir + "/zwei.CUT.avi Schnitt 1: 00:00:00:000 Ende: 00:00:01:160" }, shown.OrderBy(line => line));
        }

        [Fact]
        public void TheBatchOpenDialogStartsInTheFolderOfTheVideosOpenedBefore()
        {
            // VideoFolder points at the temp folder, yet the second dialog must start in the
            // folder of the video opened through the first.
            string video = MakeVideo("film.avi"), folder = null;
            Functions.Settings.SetValue("config/Settings/VideoFolder", Path.GetTempPath());
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (dialog == null)
                        return;
                    // In the first dialog, with the grid still empty, the video goes into the file
                    // name box and Open is pressed. In the second dialog, the current folder is
                    // read from its combo box and the dialog is closed.
                    if (form.dgvFiles.RowCount == 0)
                    {
                        dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = video;
                        dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                        return;
                    }
                    folder = dialog.Controls.Cast<Control>().First(c => c.GetType().Name == "DirComboBox").Text;
                    dialog.Close();
                };
                timer.Start();
                form.mnuMainFileOpenBatch.PerformClick();
                form.mnuMainFileOpenBatch.PerformClick();
            }
            // The combo box shows only the folder's name.
            Assert.Equal(Path.GetFileName(dir), folder);
        }

        [Fact]
        public void CutWorksAfterABatchCutFailedOnADamagedCutlist()
        {
            MakeVideo("eins.avi");
            // Start is empty, so the batch cut throws, and the main menu must be enabled again
            // afterwards.
            File.WriteAllText(Path.Combine(dir, "eins.cutlist"), "[General]\nNoOfCuts=1\n[Cut0]\nStart=\nDuration=0.8\n");
            settings.txtBatchFolder.Text = dir;
            form.mnuMainBatchLoadList.PerformClick();
            form.tsiCut.PerformClick();
            Assert.ThrowsAny<Exception>(() => form.mnuMainBatchStart.PerformClick());
            Assert.True(form.mnuMain.Enabled);

            // The job file of the failed run is closed, so the next cut writes it anew; the question
            // on the failed run's cutlist is answered No by a timer.
            using (var timer = new Timer { Interval = 100 })
            {
                // On each tick, clicks the No button of the last visible modal form, if there is
                // one.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal)?.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick();
                timer.Start();
                OpenWithCuts(MakeVideo("zwei.avi"));
            }
            form.mnuMainCutlistCut.PerformClick();

            // The ordinary cut then yields the expected 45 frames.
            Assert.Equal(45, Frames(Path.Combine(dir, "zwei.CUT.avi")));
        }

        [Fact]
        public void BatchDemuxWritesTheAudioStreams()
        {
            settings.txtBatchFolder.Text = dir;
            // Three audio streams: the first two go to the grid's two audio columns.
            Run("ffmpeg", "-f lavfi -i testsrc=duration=4:size=160x120:rate=25 -f lavfi -i sine=duration=4 -map 0 -map 1 -map 1 -map 1 -c:v mpeg4 -c:a libmp3lame \"" + Path.Combine(dir, "film.avi") + "\"");
            // Loading the list keeps the video open on the Cut tab.
            Directory.CreateDirectory(Path.Combine(dir, "offen"));
            // A video with the same name in a subfolder is open on the Cut tab, so the test can
            // check that loading the list, which finds film.avi in the batch folder, keeps it.
            Assert.True(form.CutOpenVideo(MakeVideo(Path.Combine("offen", "film.avi"))));
            DirectShow open = form.Video;
            form.mnuMainBatchLoadList.PerformClick();
            Assert.Same(open, form.Video);
            form.tsiDemuxAudio.PerformClick();

            form.mnuMainBatchStart.PerformClick();

            // The first audio stream is written as film_1.mp3 with a single MP3 stream, and the
            // grid names the first two files in its audio columns.
            Assert.Equal("mp3,audio", Streams(Path.Combine(dir, "film_1.mp3")));
            Assert.Equal("film_1.mp3", form.dgvFiles["colAudio1", 0].Value);
            Assert.Equal("film_2.mp3", form.dgvFiles["colAudio2", 0].Value);
        }

        [Fact]
        public void BatchMuxGivesTheVideoWithTheAddedAudio()
        {
            // A video without audio plus film_1.mp3 beside it; the mux job writes film.MUXED.avi
            // with both streams.
            MakeVideo("film.avi", false);
            Run("ffmpeg", "-f lavfi -i sine=duration=4 -c:a libmp3lame \"" + Path.Combine(dir, "film_1.mp3") + "\"");
            settings.txtBatchFolder.Text = dir;
            form.mnuMainBatchLoadList.PerformClick();
            form.tsiMuxAudio.PerformClick();

            form.mnuMainBatchStart.PerformClick();

            Assert.Equal("mpeg4,video mp3,audio", Streams(Path.Combine(dir, "film.MUXED.avi")));
        }
    }
}
