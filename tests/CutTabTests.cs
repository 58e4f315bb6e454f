/*
 * Drives the main form's Cut tab through its controls and members on a short generated video whose
 * frames can be told apart by their grey level, then checks the shown frame, the position, the
 * labels and the cut list. Each test gets a fresh temporary folder and video from the constructor
 * and a main form from the test support, with indexing, on-the-fly checking and split view turned
 * off. Dispose closes the previews window and the form and removes the folder. WaitFor pumps the
 * message loop while it polls, so that handlers, timers and the player can run between steps;
 * Shows, PressHotkey and the timer-driven dialog handling all depend on it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Cutana.Tests
{
    /// <summary>
    /// The jobs of the Cut tab on a 2 s video of 50 frames in which frame n is one grey (luma 16 + 4n,
    /// so its RGB value is about 4.66 n) with a key frame every 10 frames.
    /// </summary>
    public class CutTabTests : IDisposable
    {
        /// <summary>
        /// A folder unique to each test instance (a GUID without dashes), so files written beside
        /// the video by one test are not seen by another.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cutana-cuttab-" + Guid.NewGuid().ToString("N"));
        private readonly string video;
        private readonly frmMain form;

        public CutTabTests()
        {
            Directory.CreateDirectory(dir);
            // Encodes 50 frames (2 s at 25 fps) with a key-frame interval of 10 (-g 10) and no
            // B-frames (-bf 0), so the decode order matches the display order.
            video = TestSupport.MakeVideo(Path.Combine(dir, "grau.mp4"), "color=c=black:size=64x48:rate=25:duration=2,geq=lum='16+N*4':cb=128:cr=128", "-c:v mpeg4 -q:v 1 -g 10 -bf 0");
            form = TestSupport.StartMain();
            // The play buttons answer on the Cut tab only; the last run may have closed on another.
            form.tabContainer.SelectedTab = form.tabCut;
            // Only the indexing test indexes; it waits for the worker's end.
            My.MyProject.Forms.frmSettings.chkIndexing.Checked = false;
            // Split view and on-the-fly checking start off; the tests that turn them on turn them
            // off again at their end.
            form.chkCheckCuts.Checked = false;
            form.chkSplitVideo.Checked = false;
        }

        public void Dispose()
        {
            // The previews window is closed first because the previews test leaves it open; the
            // cut list is emptied before the form closes, and the folder is deleted with
            // everything the tests wrote into it.
            My.MyProject.Forms.frmPreviews.Close();
            form.Cuts.Clear();
            form.Close();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Polls condition every 10 ms for up to ms milliseconds and calls Application.DoEvents in
        /// between, so the form's events, timers and painting run meanwhile. It returns the
        /// condition's last value, so false means it timed out. WaitFor(() =&gt; false, 300) serves
        /// as a plain 300 ms pause that still pumps messages.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int ms = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        private static int FrameOf(Image image)
        {
            // Reads the green value of the centre pixel and divides it by 4.66 per frame: frame 10
            // gives a green of about 47, and 47 / 4.66 rounds to 10. A null image yields -1, which
            // matches no frame number.
            return image == null ? -1 : (int)Math.Round(((Bitmap)image).GetPixel(image.Width / 2, image.Height / 2).G / 4.66);
        }

        /// <summary>The frame that the video window shows (the stand-in renderer paints it as the panel's background).</summary>
        private bool Shows(int frame)
        {
            // Waits, with the default 15 s limit, until the video panel's background shows the
            // wanted frame, because the picture can change after the seek call has returned.
            return WaitFor(() => FrameOf(form.pnlVideo.BackgroundImage) == frame);
        }

        private static void Raise(Control control, string method, EventArgs args)
        {
            // Calls a protected On... method of Control by reflection, such as OnDragDrop or
            // OnMouseDown, so the control raises its event as if the user had acted, without a
            // real mouse or drag.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        /// <summary>Presses key on the X display with the pointer over the main form, as a user does, and lets the program's message loop handle it.</summary>
        private void PressHotkey(Keys key)
        {
            // The pointer is moved onto the top-left corner of the frame label, so the key goes to
            // the main form's window.
            Point at = form.lblFrame.PointToScreen(Point.Empty);
            // Builds the xdotool key name from the modifier flags and the key code: Keys.Control |
            // Keys.F8 becomes "ctrl+F8", and Keys.Right becomes "Right".
            string name = ((key & Keys.Control) != 0 ? "ctrl+" : "") + ((key & Keys.Shift) != 0 ? "shift+" : "") + ((key & Keys.Alt) != 0 ? "alt+" : "") + (key & Keys.KeyCode);
            // Waits for xdotool to finish, so the key has been sent before the pause below lets
            // the message loop handle it.
            using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", "mousemove " + at.X + " " + at.Y + " key " + name) { UseShellExecute = false }))
                xdotool.WaitForExit();
            WaitFor(() => false, 300);
        }

        private void MarkCut(int from, int to)
        {
            // Sets From and To from the current frame after each seek; the cut is added only by a
            // later click on Add.
            form.gotoFrame(from);
            form.btnSetCurrentFrom.PerformClick();
            form.gotoFrame(to);
            form.btnSetCurrentTo.PerformClick();
        }

        [Fact]
        public void OpensByArgumentAndByDropOnTheTab()
        {
            form.tabContainer.SelectedTab = form.tabBatch;
            // Opened with the -x argument while the Batch tab is showing, the video must switch
            // the form to the Cut tab.
            Functions.CheckForArguments(new[] { "-x", video });

            Assert.Same(form.tabCut, form.tabContainer.SelectedTab);
            Assert.Equal("grau.mp4", form.Video.Filename);
            // The trackbar maximum and the label's second number are the frame count, 50.
            Assert.Equal(50, form.trbTrackbar.Maximum);
            Assert.Equal("0 | 50", form.lblFrame.Text);
            Assert.True(Shows(0));

            // The video is closed first, so the drop below opens it again.
            form.mnuMainFileClose.PerformClick();
            // A cut copy beside the video, as the cut leaves it.
            File.Copy(video, Path.Combine(dir, "grau.CUT.mp4"));
            // A file drop on the tab with the video's path; the CUT copy written just before makes
            // HasCuttedVideo true.
            Raise(form.tabCut, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { video }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            Assert.Equal(video, form.Video.Path);
            Assert.Contains("[grau.mp4]", form.Text);
            Assert.True(form.Video.HasCuttedVideo);
            // The next open dialog starts in the video's folder.
            Assert.Equal(dir, Functions.Settings.getValue("config/Settings/LastOpenPath", ""));

            // A path that is no video, or a file without a video stream, is refused with the program's message (closed here by a timer).
            string ton = TestSupport.MakeVideo(Path.Combine(dir, "ton.avi"), "sine=duration=1", "-c:a pcm_s16le"), shown = null;
            // Every 100 ms the timer finds the last visible modal form, records its title and
            // closes it. This lets each CheckForArguments call below return once its message box
            // has been dismissed.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    // Keeps the last title seen, so a tick that comes after the box has closed
                    // leaves shown unchanged.
                    shown = box?.Text ?? shown;
                    box?.Close();
                };
                timer.Start();
                Functions.CheckForArguments(new[] { "-x", Path.Combine(dir, "fehlt.avi") });
                Assert.Equal("Cutana", shown);
                // shown is reset after the missing file, so the check after the audio-only file
                // proves that a second box appeared.
                shown = null;
                Functions.CheckForArguments(new[] { "-x", ton });
            }
            Assert.Equal("Cutana", shown);
            // After a refused file, no video is loaded.
            Assert.Null(form.Video);
        }

        [Fact]
        public void PlaysShowingThePositionPausesAndStops()
        {
            Assert.True(form.CutOpenVideo(video));

            form.btnPlayPause.PerformClick();
            // Playback must reach at least frame 15 within 15 s, and the label must start with the
            // current frame followed by the count.
            Assert.True(WaitFor(() => form.trbTrackbar.CurrentFrame >= 15));
            Assert.StartsWith(form.trbTrackbar.CurrentFrame + " | 50", form.lblFrame.Text);
            form.btnPlayPause.PerformClick();

            // The second click pauses, and the paused frame must agree between the player, the
            // trackbar and the picture.
            Assert.Equal(Functions.PlayState.Paused, form.Video.PlayState);
            int paused = form.Video.GetCurrentFrame();
            Assert.Equal(paused, form.trbTrackbar.CurrentFrame);
            Assert.True(Shows(paused));

            // Stop returns the video to frame 0 and shows that frame.
            form.btnStop.PerformClick();
            Assert.Equal(Functions.PlayState.Stopped, form.Video.PlayState);
            Assert.Equal(0, form.Video.GetCurrentFrame());
            Assert.True(Shows(0));
        }

        [Fact]
        public void SeeksByTimelineSecondsSeekerGotoFrameAndHotkeys()
        {
            Assert.True(form.CutOpenVideo(video));

            // Each step starts from the last one: 12 plus 1 s (25 frames) is 37, minus 8 frames on
            // the seeker is 33, then the go-to box takes the video to 41.
            form.trbTrackbar.CurrentFrame = 12;
            Assert.True(Shows(12));
            form.nupSeconds.Value = 1;
            form.btnSecondsForward.PerformClick();
            Assert.Equal(37, form.Video.GetCurrentFrame());
            form.txtSeeker.Text = "8";
            form.btnSeekerBackward.PerformClick();
            Assert.Equal(33, form.Video.GetCurrentFrame());
            form.mnuMainGoGotoFrame.Text = "4";
            // A '1' key press on the box's TextBox after the text "4" ends at frame 41; 41 frames
            // at 40 ms each give the 1640 ms checked next, to 3 decimals.
            Raise(form.mnuMainGoGotoFrame.TextBox, "OnKeyPress", new KeyPressEventArgs('1'));
            Assert.Equal(41, form.Video.GetCurrentFrame());
            Assert.Equal(1640, form.Video.GetCurrentPositionInMillis(), 3);
            Assert.True(Shows(41));

            // Hotkeys are registered while the Cut tab holds the focus; the keys are pressed on the display.
            PressHotkey(Functions.KeyFrameStepOnArrowBackward);
            PressHotkey(Functions.KeyFrameStepOnArrowBackward);
            // Two key-frame arrow steps back from 41 end at 39, one frame per press. One seconds
            // step back then subtracts 25 to reach 14, and the label follows.
            Assert.Equal(39, form.Video.GetCurrentFrame());
            PressHotkey(Functions.KeySecondsBackward);
            Assert.Equal(14, form.trbTrackbar.CurrentFrame);
            Assert.True(Shows(14));
            Assert.Equal("14 | 50", form.lblFrame.Text);

            // Unregistered, as when the form loses the foreground, Right is the tabs' key again.
            form.UnregisterHotkeys();
            // With the hotkeys unregistered the arrow key no longer seeks, so the frame stays at
            // 14 and the tab control moves its selection to the Batch tab instead.
            PressHotkey(Functions.KeyFrameStepOnArrowForward);
            Assert.Equal(14, form.Video.GetCurrentFrame());
            Assert.Same(form.tabBatch, form.tabContainer.SelectedTab);
        }

        [Fact]
        public void IndexingFindsTheKeyFramesOfFfprobeAndJumpsToThem()
        {
            // Indexing is turned on here only, and the test waits below until the worker has
            // ended.
            My.MyProject.Forms.frmSettings.chkIndexing.Checked = true;
            var ffprobe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -select_streams v:0 -show_entries packet=pts_time,flags -of csv=p=0 \"" + video + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Key-frame numbers from ffprobe: the packets whose flags contain K, with their
            // pts_time in seconds times 25 fps, rounded; for example, 0.4 s gives frame 10.
            int[] keyFrames = ffprobe.StandardOutput.ReadToEnd().Split('\n').Where(l => l.Contains(",K")).Select(l => (int)Math.Round(double.Parse(l.Split(',')[0], System.Globalization.CultureInfo.InvariantCulture) * 25)).ToArray();

            Assert.True(form.CutOpenVideo(video));
            // The status strip's cancel item is visible while indexing runs; its hiding, together
            // with the worker's end, marks the finish.
            ToolStripItem cancel = form.stsStatusStrip.Items["tsbCancelIndexing"];
            Assert.True(cancel.Visible);
            Assert.True(WaitFor(() => !form.bgwIndexing.IsBusy && !cancel.Visible));

            // kfList holds one entry per frame, with 0 where the frame is a key frame, so the zero
            // positions must match ffprobe's list exactly.
            Assert.Equal(50, form.kfList.Count);
            Assert.Equal(keyFrames, Enumerable.Range(0, 50).Where(i => form.kfList[i] == 0));
            // From one frame past the second key frame, jumping forward reaches the third key
            // frame and jumping back returns to the second.
            form.gotoFrame(keyFrames[1] + 1);
            PressHotkey(Functions.KeyJumpKeyframeForward);
            Assert.Equal(keyFrames[2], form.Video.GetCurrentFrame());
            PressHotkey(Functions.KeyJumpKeyframeBackward);
            Assert.Equal(keyFrames[1], form.Video.GetCurrentFrame());
            // After the last key frame the nearest one lies behind, even when the list's end is closer.
            Assert.Equal(keyFrames.Last(), form.JumpToNearestKeyframe(48));
            // The jump also moves the player to the returned frame.
            Assert.Equal(keyFrames.Last(), form.Video.GetCurrentFrame());
        }

        [Fact]
        public void AddsSelectsReplacesDeletesAndJumpsBetweenCuts()
        {
            Assert.True(form.CutOpenVideo(video));
            // A first cut with only To set starts at frame 0.
            form.gotoFrame(3);
            form.btnSetCurrentTo.PerformClick();
            form.btnAddCut.PerformClick();
            // The first cut holds only the To mark, frame 3, and is deleted at once, so the two
            // cuts added below make up the whole list.
            Assert.Equal(3, form.Cuts.Single().EndFrame);
            form.DeleteCut(0);
            MarkCut(5, 14);
            form.btnAddCut.PerformClick();
            MarkCut(30, 39);
            form.btnAddCut.PerformClick();

            // Times are the frame number times 40 ms: frame 5 is 200 ms and frame 30 is 1200 ms.
            // Column 2 of the second row shows 400 ms, which is the 10 frames from 30 to 39
            // counted inclusively.
            Assert.Equal(new[] { 5, 30 }, form.Cuts.Select(c => c.StartFrame));
            Assert.Equal(new[] { 14, 39 }, form.Cuts.Select(c => c.EndFrame));
            Assert.Equal(new[] { "00:00:00:200", "00:00:01:200" }, form.dgvCuts.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colFrom"].Value));
            Assert.Equal("00:00:00:400", form.dgvCuts[2, 1].Value);
            // A click on a row loads its cut (Mono raises CellClick before it selects the row).
            Rectangle row = form.dgvCuts.GetCellDisplayRectangle(0, 0, false);
            // A mouse down inside the first cell of row 0 loads that cut, and its To field then
            // shows frame 14 as 14 × 40 = 560 ms.
            Raise(form.dgvCuts, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, row.X + 2, row.Y + 2, 0));
            Assert.Equal("00:00:00:560", form.txtTo.Text);

            form.gotoFrame(0);
            // The cut-jump keys are rebound to Ctrl+F8 and Ctrl+F7 for this test, and the old
            // values are put back in finally. The hotkeys are unregistered before the change and
            // registered again after it.
            Keys next = Functions.KeyJumpCutForward, previous = Functions.KeyJumpCutBackward;
            form.UnregisterHotkeys();
            Functions.KeyJumpCutForward = Keys.Control | Keys.F8;
            Functions.KeyJumpCutBackward = Keys.Control | Keys.F7;
            form.RegisterHotkeys();
            try
            {
                // From frame 0, the forward key goes to the first cut's start (5) and then to its
                // end (14); the back key returns to 5.
                PressHotkey(Keys.Control | Keys.F8);
                Assert.Equal(5, form.Video.GetCurrentFrame());
                PressHotkey(Keys.Control | Keys.F8);
                Assert.Equal(14, form.Video.GetCurrentFrame());
                PressHotkey(Keys.Control | Keys.F7);
                Assert.Equal(5, form.Video.GetCurrentFrame());
            }
            finally
            {
                Functions.KeyJumpCutForward = next;
                Functions.KeyJumpCutBackward = previous;
            }

            // A left click on the second cut button seeks to that cut's start (30) and selects its
            // grid row. Replacing the cut with To set at 44 changes only its end.
            form.StatusCutButton_MouseUp(form.stsCutButtons.Items[1], new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.Equal(30, form.Video.GetCurrentFrame());
            Assert.Equal(1, Assert.Single(form.dgvCuts.SelectedRows.Cast<DataGridViewRow>()).Index);
            form.gotoFrame(44);
            form.btnSetCurrentTo.PerformClick();
            form.btnReplaceCut.PerformClick();
            Assert.Equal(44, form.Cuts[1].EndFrame);

            // After a click on the first cut button, Jump To lands on its To mark, 14. Delete then
            // removes that cut, leaving the cut from 30 and a single grid row.
            form.StatusCutButton_MouseUp(form.stsCutButtons.Items[0], new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            form.btnJumpTo.PerformClick();
            Assert.Equal(14, form.Video.GetCurrentFrame());
            form.btnDeleteCut.PerformClick();
            Assert.Equal(30, Assert.Single(form.Cuts).StartFrame);
            Assert.Equal(1, form.dgvCuts.RowCount);

            // With the active cut selected, moving into a cut loads its marks, so the jumps go to its ends.
            My.MyProject.Forms.frmSettings.chkSelectActiveCutInDgvCuts.Checked = true;
            try
            {
                // Frame 35 lies within the remaining cut, 30 to 44, so with the setting on its
                // marks are loaded and Jump From goes to 30.
                form.trbTrackbar.CurrentFrame = 35;
                form.btnJumpFrom.PerformClick();
                Assert.Equal(30, form.Video.GetCurrentFrame());
            }
            finally
            {
                My.MyProject.Forms.frmSettings.chkSelectActiveCutInDgvCuts.Checked = false;
            }
        }

        [Fact]
        public void CutButtonMenuDeletesItsCut()
        {
            Assert.True(form.CutOpenVideo(video));
            // Two cuts, so that deleting one of them leaves a known survivor.
            form.AddCut(new Cut(5, 14));
            form.AddCut(new Cut(30, 39));

            // The arrow of "Cut 1" opens the menu that all cut buttons share.
            Rectangle arrow = ((ToolStripSplitButton)form.stsCutButtons.Items[0]).Bounds;
            // A point 3 pixels inside the right edge, at mid-height, lies on the split button's
            // arrow. The move before the press lets the strip track the item under the pointer.
            var press = new MouseEventArgs(MouseButtons.Left, 1, arrow.Right - 3, arrow.Top + arrow.Height / 2, 0);
            Raise(form.stsCutButtons, "OnMouseMove", press);
            Raise(form.stsCutButtons, "OnMouseDown", press);
            // The shared context menu opens, and its delete item removes cut 1, leaving the cut
            // from 30.
            Assert.True(form.ctxCutButtons.Visible);
            form.tsiDeleteCut.PerformClick();

            Assert.Equal(30, Assert.Single(form.Cuts).StartFrame);
        }

        [Fact]
        public void CheckOnTheFlySkipsToTheCutAndPausesAfterIt()
        {
            Assert.True(form.CutOpenVideo(video));
            // The cut covers frames 25 to 30. With checking on, playback must pause by itself
            // within 3 s, at a frame from 31 to 49.
            form.AddCut(new Cut(25, 30));
            form.chkCheckCuts.Checked = true;

            form.btnPlayPause.PerformClick();
            Assert.True(WaitFor(() => form.Video.PlayState == Functions.PlayState.Paused, 3000));

            Assert.InRange(form.Video.GetCurrentFrame(), 31, 49);
            form.chkCheckCuts.Checked = false;
        }

        [Fact]
        public void PreviewsHoldTheTwentyFramesFromTheMark()
        {
            Assert.True(form.CutOpenVideo(video));
            form.gotoFrame(20);
            form.btnSetCurrentFrom.PerformClick();

            // A mouse up on the From box opens the previews window for the From mark at frame 20.
            Raise(form.txtFrom, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));

            frmPreviews previews = My.MyProject.Forms.frmPreviews;
            Assert.True(previews.Visible);
            // PictureBox1 to PictureBox20 hold frames 20 to 39. The frame number is element 2 of
            // each box's Tag array, and the painted grey must agree with it.
            for (int i = 1; i <= 20; i++)
            {
                var box = (PictureBox)previews.Controls["PictureBox" + i];
                Assert.Equal(19 + i, ((object[])box.Tag)[2]);
                Assert.Equal(19 + i, FrameOf(box.BackgroundImage));
            }
        }

        [Fact]
        public void SplitViewKeepsTheStillBesideTheVideoAndItsLineMoves()
        {
            Assert.True(form.CutOpenVideo(video));
            form.gotoFrame(10);
            Assert.True(Shows(10));

            // Split view is turned on at frame 10, then the video seeks to 40. This leaves a
            // single picture box on the tab that keeps frame 10 at half the video panel's width.
            form.chkSplitVideo.Checked = true;
            form.gotoFrame(40);
            Assert.True(Shows(40));

            PictureBox still = form.tabCut.Controls.OfType<PictureBox>().Single();
            Assert.Equal(form.pnlVideo.Width / 2, still.Width);
            Assert.Equal(10, FrameOf(still.Image));
            // The dividing line is the label whose left edge meets the still's right edge.
            // Dragging it 50 pixels to the left narrows the still by 50, and the line follows.
            Label line = form.tabCut.Controls.OfType<Label>().Single(l => l.Left == still.Right);
            Raise(line, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 5, 0));
            Raise(line, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, -50, 5, 0));
            Assert.Equal(form.pnlVideo.Width / 2 - 50, still.Width);
            Assert.Equal(still.Right, line.Left);
            form.chkSplitVideo.Checked = false;
        }

        [Fact]
        public void VolumeAndMuteSetTheGraph()
        {
            // The slider is set to 50 before the video opens, and the opened graph then reports a
            // volume of -3000. The first mute click makes MuteAudio report true, and the second
            // click leaves a volume of 0.
            form.volVolume.Value = 50;
            Assert.True(form.CutOpenVideo(video));

            Assert.Equal(-3000, form.Video.GetAudioVolume());
            form.btnMuteAudio.PerformClick();
            Assert.True(form.Video.MuteAudio());
            form.btnMuteAudio.PerformClick();
            Assert.Equal(0, form.Video.GetAudioVolume());
        }

        [Fact]
        public void OpensTheVideoFolderAndClosesTheVideo()
        {
            Assert.True(form.CutOpenVideo(video));
            // The desktop's file manager: xdg-open hands the folder to $BROWSER when nothing else opens it.
            Environment.SetEnvironmentVariable("BROWSER", "true");
            form.mnuMainOpenVideoFolder.PerformClick();

            // Closing clears the video, resets the label to "0 | 0", resets the title to the
            // application title and disables opening a cutlist.
            form.mnuMainFileClose.PerformClick();

            Assert.Null(form.Video);
            Assert.Equal("0 | 0", form.lblFrame.Text);
            Assert.Equal(My.MyProject.Application.Info.Title, form.Text);
            Assert.False(form.tsbCutOpenCutlist.Enabled);
        }
    }
}
