/*
 * Tests the video wrappers against real files. Each test makes a short clip with ffmpeg in a
 * temporary directory that belongs to this instance, opens the clip through DirectShow or imgGrab,
 * and checks what they report. xUnit builds a new instance for each test, so the constructor and
 * Dispose give every test a fresh directory and remove it afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Cutana.Tests
{
    public class StubsTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps runs from sharing files, and Dispose deletes the
        /// folder recursively.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cutana-stubs-" + Guid.NewGuid().ToString("N"));

        public StubsTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The next test starts with a new main form, without the video set here.
            My.MyProject.Forms.frmMain = null;
            Directory.Delete(dir, true);
        }

        private string MakeVideo(string name, string source, string codec)
        {
            string path = Path.Combine(dir, name);
            // ffmpeg must be on the PATH. The lavfi source is a generator description, so no input
            // file is read, and -nostdin keeps ffmpeg from waiting on the console. The exit code
            // is not checked.
            using (var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -loglevel error -f lavfi -i \"" + source + "\" " + codec + " \"" + path + "\"") { UseShellExecute = false }))
                ffmpeg.WaitForExit();
            return path;
        }

        [Fact]
        public void OpenedVideoHasTheFileDurationFramesSizeAndType()
        {
            string path = MakeVideo("film.mp4", "testsrc=duration=1:size=720x576:rate=25", "-c:v libx264 -pix_fmt yuv420p");

            var video = new DirectShow(path);

            // One second at 25 fps gives 1000 ms, 25 frames and 0.04 s per frame. The last value
            // is a double, so it is compared to six decimals.
            Assert.Equal(1000d, video.DurationInMillis);
            Assert.Equal(25, video.DurationInFrames);
            Assert.Equal(0.04, video.AverageTimePerFrame, 6);
            Assert.Equal(720, video.Width);
            Assert.Equal(576, video.Height);
            Assert.Equal(new FileInfo(path).Length, video.Filesize);
            Assert.Equal(Functions.VideoType.HQ_MP4, video.VideoType);
            // This AVI holds only MP3 audio from a sine source and has no video stream.
            Assert.Equal(Functions.VideoType.AVI, Functions.getVideoType(MakeVideo("ton.avi", "sine=duration=1", "-c:a libmp3lame")));
        }

        [Fact]
        public void GrabbedFrameIsTheFrameOfItsNumber()
        {
            // Frame n is one grey of luma 8n: frame 12 decodes to RGB 91, its neighbours to 82 and 101.
            string path = MakeVideo("grau.avi", "color=c=black:size=64x48:rate=25:duration=2,geq=lum='N*8':cb=128:cr=128", "-c:v mpeg4 -q:v 1");
            My.MyProject.Forms.frmMain.Video = new DirectShow(path);

            using (var grab = new imgGrab(path))
            {
                Assert.True(grab.Initialize());
                // Pixel (32, 24) is the centre of the 64x48 frame. The range 87–95 allows codec
                // rounding around 91 but excludes the neighbours at 82 and 101.
                Assert.InRange(grab.GetBitmapAt(12).getBitmap().GetPixel(32, 24).G, 87, 95);
            }
        }
    }
}
