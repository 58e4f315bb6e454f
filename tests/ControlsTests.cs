/*
 * Drives the settings dialog through a temporary settings file and checks what its OK button
 * writes back. It checks CodecList's storing and reading of codec state, and steps a FrameTrackBar
 * through a subclass that calls its protected key and mouse handlers. xUnit makes a new instance
 * for each test, so each test gets its own temporary folder. Dispose points the shared
 * Functions.Settings back at settings.xml beside the program, which the first test has moved to
 * its temporary file, and then deletes the folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Cutana.Errors;
using Xunit;

namespace Cutana.Tests
{
    /// <summary>The settings dialog and the timeline of the Cut tab.</summary>
    public class ControlsTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cutana-controls-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Functions.Settings.OpenOrCreate(Path.Combine(Application.StartupPath, "settings.xml"), "config");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        [Fact]
        public void SettingsDialogWritesEveryValueAndKeyBack()
        {
            Directory.CreateDirectory(Path.Combine(dir, "Language"));
            string file = Path.Combine(dir, "settings.xml");
            // One value is set in each of three sections and ShowVDubStatusWindow is left out;
            // after OK the dialog must still write that value, as True.
            File.WriteAllText(file, "<config><Settings><Username>alt</Username><UseFolderStructure>True</UseFolderStructure></Settings><Keys><Cut>F5</Cut></Keys><Trackbar><FramesOnClick>40</FramesOnClick></Trackbar></config>");
            Functions.Settings.OpenOrCreate(file, "config");
            Functions.Language.OpenOrCreate(Path.Combine(dir, "Language", "de Deutsch.xml"), "language");

            Functions.loadSettingsWindow();
            // After a second load the grid must still hold exactly seven categories and the codec
            // box one entry per codec that CodecList finds, so loading again must not add rows or
            // items a second time.
            Functions.loadSettingsWindow();
            var settings = My.MyProject.Forms.frmSettings;
            Assert.Equal(7, settings.dgvCategory.Rows.Count);
            Assert.Equal(new CodecList().EnumerateCodecs().Count, settings.cbbCodecOther.Items.Count);
            Assert.Equal("alt", settings.txtUsername.Text);
            // With UseFolderStructure True the output folder box is enabled; unchecking
            // chkOrdnerstruktur must disable it after OK, as the last assertion checks.
            Assert.True(settings.txtOutputFolder.Enabled);
            Assert.Equal(Keys.F5, Functions.KeyCut);

            settings.txtUsername.Text = "neu";
            settings.chkOrdnerstruktur.Checked = false;
            settings.txtKeyCut.Text = "F6";
            settings.txtFramesOnClick.Text = "12";
            // PerformClick only clicks a button that can be selected, so the dialog is shown for
            // the click and hidden again afterwards.
            settings.Show();
            settings.btnOK.PerformClick();
            settings.Hide();

            var config = XDocument.Load(file).Root;
            Assert.Equal("neu", config.Element("Settings").Element("Username").Value);
            Assert.Equal("False", config.Element("Settings").Element("UseFolderStructure").Value);
            Assert.Equal("F6", config.Element("Keys").Element("Cut").Value);
            Assert.Equal("12", config.Element("Trackbar").Element("FramesOnClick").Value);
            Assert.Equal("True", config.Element("Settings").Element("ShowVDubStatusWindow").Value);
            Assert.Equal(Keys.F6, Functions.KeyCut);
            Assert.Equal(12, My.MyProject.Forms.frmMain.trbTrackbar.OnClickFrames);
            Assert.False(settings.txtOutputFolder.Enabled);
        }

        [Fact]
        public void CodecStateIsSetAndReadBack()
        {
            // Konfigurieren asks with no state and keeps what the codec gives back.
            byte[] state = { 1, 2, 3 };
            // A given state comes back unchanged, a null state yields the same three bytes from
            // the codec, and GetConfigBytes then reads those bytes for XVID.
            Assert.Equal(state, CodecList.ConfigureState(state, "XVID", IntPtr.Zero));
            Assert.Equal(state, CodecList.ConfigureState(null, "XVID", IntPtr.Zero));
            Assert.Equal(state, CodecList.GetConfigBytes("XVID"));
            // A codec that answers the state query with an error code has no state.
            Assert.Empty(CodecList.ConfigureState(null, "NONE", IntPtr.Zero));
            Assert.Empty(CodecList.GetConfigBytes("NONE"));
        }

        /// <summary>
        /// Exposes the protected key and mouse handlers; every mouse event is at y = 20, the middle
        /// of the 40-pixel-high timeline.
        /// </summary>
        private class Timeline : FrameTrackBar
        {
            public void Key(Keys key) => OnKeyDown(new KeyEventArgs(key));
            public void Wheel(int delta) => OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 20, delta));
            public void Press(int x) => OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, 20, 0));
            public void Drag(int x) => OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, 20, 0));
            public void Release(int x) => OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, 20, 0));
        }

        [Fact]
        public void TimelineStepsByItsCountsAndRaisesValueChanged()
        {
            var timeline = new Timeline { Size = new Size(412, 40), Maximum = 400, OnClickFrames = 100, OnArrowKeyFrames = 3, OnMousewheelFrames = 7, OnMousemoveFrames = 2 };
            int changed = 0, scrolled = 0;
            timeline.ValueChanged += (s, e) => changed++;
            timeline.Scroll += (s, e) => scrolled++;

            // Right steps by OnArrowKeyFrames to 3; a wheel delta of 240 is two notches of 120, so
            // 3 + 2 × 7 = 17; the press at 300 then steps forward by OnClickFrames to 117.
            timeline.Key(Keys.Right);
            Assert.Equal(3, timeline.CurrentFrame);
            timeline.Wheel(240);
            Assert.Equal(17, timeline.CurrentFrame);
            timeline.Press(300);
            Assert.Equal(117, timeline.CurrentFrame);
            // The press at 123 does not step by 100; dragging 10 pixels to 133 moves 10 ×
            // OnMousemoveFrames, 117 + 20 = 137, and Left then gives 134, five moves and five
            // events of each kind.
            timeline.Press(123);
            timeline.Drag(133);
            timeline.Release(133);
            Assert.Equal(137, timeline.CurrentFrame);
            timeline.Key(Keys.Left);
            Assert.Equal(134, timeline.CurrentFrame);
            Assert.Equal(5, changed);
            Assert.Equal(5, scrolled);

            // Two presses at 6 step back by 100 each: 134 to 34, then to 0 rather than -66, and
            // each one raises ValueChanged.
            timeline.Press(6);
            timeline.Press(6);
            Assert.Equal(0, timeline.CurrentFrame);
            Assert.Equal(7, changed);
            // A locked timeline ignores the arrow key, and setting CurrentFrame past Maximum gives
            // 400.
            timeline.Locked = true;
            timeline.Key(Keys.Right);
            Assert.Equal(0, timeline.CurrentFrame);
            timeline.CurrentFrame = 500;
            Assert.Equal(400, timeline.CurrentFrame);
        }
    }
}
