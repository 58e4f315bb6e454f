using System;
using System.Drawing;
using System.Windows.Forms;
using Cutana.CutanaPlugin;

namespace ExamplePlugin
{
    /// <summary>
    /// An example plugin: ExamplePlugin.dll in the Plugins folder beside Cutana.exe puts it in the
    /// Plugins menu. Its window shows the current frame, steps through the video and marks the
    /// next second as a cut.
    /// </summary>
    public class ExamplePlugin : ICutana
    {
        private Cutana.CutanaPlugin.Cutana host;
        private Label lblFrame;
        private PictureBox picFrame;

        public string Name => "ExamplePlugin";

        public string Text => "Beispiel-Plugin";

        public void Initialize(Cutana.CutanaPlugin.Cutana host)
        {
            this.host = host;
        }

        public Panel getPanel()
        {
            var panel = new Panel { Size = new Size(330, 240) };
            picFrame = new PictureBox { Location = new Point(8, 8), Size = new Size(160, 120), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            lblFrame = new Label { Location = new Point(176, 8), Size = new Size(150, 120) };
            panel.Controls.Add(picFrame);
            panel.Controls.Add(lblFrame);
            AddButton(panel, "btnFirst", "|<", 8, 36, () => host.gotoFirstFrame());
            AddButton(panel, "btnPrevious", "<", 48, 36, () => host.gotoPreviousFrame());
            AddButton(panel, "btnNext", ">", 88, 36, () => host.gotoNextFrame());
            AddButton(panel, "btnLast", ">|", 128, 36, () => host.gotoLastFrame());
            AddButton(panel, "btnKeyframe", "Keyframe", 168, 80, () => host.gotoNearestKeyframe(host.CurrentFrame));
            var cut = new Button { Name = "btnAddCut", Text = "Nächste Sekunde als Schnitt", Location = new Point(8, 172), Size = new Size(240, 24) };
            cut.Click += (sender, e) => AddCut();
            panel.Controls.Add(cut);
            ShowFrame();
            return panel;
        }

        public void Finish()
        {
        }

        private void AddButton(Panel panel, string name, string text, int left, int width, Func<object> action)
        {
            var button = new Button { Name = name, Text = text, Location = new Point(left, 140), Size = new Size(width, 24) };
            button.Click += (sender, e) =>
            {
                action();
                ShowFrame();
            };
            panel.Controls.Add(button);
        }

        private void AddCut()
        {
            if (host.FrameCount == 0)
                return;
            int from = host.CurrentFrame;
            host.AddCut(from, Math.Min(from + (int)Math.Round(1 / host.AverageTimePerFrame) - 1, host.FrameCount));
            ShowFrame();
        }

        private void ShowFrame()
        {
            lblFrame.Text = "Frame " + host.CurrentFrame + " von " + host.FrameCount + Environment.NewLine + "Schnitte: " + host.getCuts().Count;
            if (host.FrameCount > 0)
                picFrame.Image = host.getCurrentBitmap();
        }
    }
}
