using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Cutana.Tests
{
    /// <summary>Starting the main form and the server stand-in, shared by the test classes.</summary>
    internal static class TestSupport
    {
        /// <summary>No request leaves the machine: until a test starts the server stand-in, the proxy is a closed local port.</summary>
        static TestSupport()
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        }

        /// <summary>
        /// Shows the main form as MyApplication creates it; an exception while it loads fails the test.
        /// The workers' events come back to this thread as in the program's message loop.
        /// </summary>
        public static frmMain StartMain()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Exception error = null;
            ThreadExceptionEventHandler keep = (s, e) => error = e.Exception;
            Application.ThreadException += keep;
            frmMain form = My.MyProject.Forms.frmMain;
            form.Show();
            Application.DoEvents();
            Application.ThreadException -= keep;
            Assert.Null(error);
            return form;
        }

        /// <summary>Starts stubs/Server on a free port with its data in dataDir and makes it the program's proxy.</summary>
        public static Process StartServer(string dataDir)
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe"), port + " \"" + dataDir + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            return server;
        }

        /// <summary>Makes the video at path with ffmpeg from a lavfi source and the given output options.</summary>
        public static string MakeVideo(string path, string source, string options)
        {
            using (var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -loglevel error -f lavfi -i \"" + source + "\" " + options + " \"" + path + "\"") { UseShellExecute = false }))
                ffmpeg.WaitForExit();
            return path;
        }
    }
}
