/*
 * Tests the program's support code: the XML settings file, cutlist INI writing, number parsing,
 * station names, XviD registry values and the HTTP client. Each instance has its own temporary
 * directory for files. The HTTP tests run a one-shot HttpListener on a free loopback port through
 * WithServer. They record what the client sent inside the serve callback, then assert on both that
 * request and the text the client returns.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Cutana.Errors;
using Microsoft.Win32;
using Xunit;

namespace Cutana.Tests
{
    public class SupportTests : IDisposable
    {
        /// <summary>
        /// Cutlists and server answers in these tests are Latin-1, so each umlaut is a single byte
        /// on both sides.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cutana-support-" + Guid.NewGuid().ToString("N"));

        public SupportTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SettingsAreWrittenAtOnceAndReadBackAfterReopening()
        {
            string file = Path.Combine(dir, "settings.xml");
            var settings = new XMLFile();
            // The second argument names the root element, and every path below starts with it.
            settings.OpenOrCreate(file, "config");
            settings.SetValue("config/Settings/Username", "Jürgen");
            settings.SetValue("config/PlugIns/Mein Plugin/show", "True");
            settings.SetValue("config/Renamer/Macros/Macro1/Steps/Step1", "OTR");
            settings.SetValue("config/Renamer/Macros/Macro1/Steps/Step1", "Serie");
            // Deleting Macros removes its whole subtree, so Step1 later reads back as the default
            // "none".
            settings.deleteElement("config/Renamer/Macros");

            // A second instance that reads the same file shows that each SetValue and
            // deleteElement already reached the disk, with no save call.
            var reopened = new XMLFile();
            reopened.OpenOrCreate(file, "config");
            Assert.Equal("Jürgen", reopened.getValue("config/Settings/Username", ""));
            Assert.Equal("True", reopened.getValue("config/PlugIns/Mein Plugin/show", "False"));
            Assert.Equal("none", reopened.getValue("config/Renamer/Macros/Macro1/Steps/Step1", "none"));
            // A key that was never written returns the supplied default.
            Assert.Equal("2000", reopened.getValue("config/Settings/SeekerFrames", "2000"));
            Assert.Equal(dir, reopened.DirectoryPath);
        }

        [Fact]
        public void CutlistSavedAgainKeepsItsLayoutAndDropsOldCuts()
        {
            string file = Path.Combine(dir, "film.cutlist");
            var ini = new INIDatei();
            ini.WertSchreiben("General", "Application", "Cutana.exe", file);
            // The newline added to the value leaves an empty line after the entry. That line stays
            // when NoOfCuts is later rewritten without one, which is why a blank line separates
            // the sections in the expected file.
            ini.WertSchreiben("General", "NoOfCuts", "3" + Environment.NewLine, file);
            ini.WertSchreiben("Info", "Author", "Jürgen", file);
            ini.WertSchreiben("Info", "UserComment", "gut" + Environment.NewLine, file);
            for (int i = 0; i < 3; i++)
            {
                // Start values are the text i followed by "0.5": 00.5, 10.5 and 20.5.
                ini.WertSchreiben("Cut" + i, "Start", i + "0.5", file);
                ini.WertSchreiben("Cut" + i, "Duration", "5", file);
            }

            ini.WertSchreiben("General", "NoOfCuts", "1", file);
            int deleted = 0;
            // Sections are deleted from Cut0 upward and the loop stops at the first missing
            // number, so all three go here.
            while (ini.SektionExistiert("Cut" + deleted, "", file, 1024U))
            {
                ini.SektionLöschen("Cut" + deleted, file);
                deleted++;
            }
            // Cut0 is written again after its removal, so it comes back at the end with only a
            // Start key. The reads below show that Duration is gone.
            ini.WertSchreiben("Cut0", "Start", "20.5", file);

            Assert.Equal(3, deleted);
            // Section and key match without regard to case, so "general" finds [General].
            Assert.Equal("1", ini.WertLesen("general", "noofcuts", "0", file, 1024));
            Assert.Equal("error", ini.WertLesen("Cut0", "Duration", "error", file));
            // The whole file is compared line by line as Latin-1. This pins the section order, the
            // blank separators and the umlaut.
            Assert.Equal(new[] { "[General]", "Application=Cutana.exe", "NoOfCuts=1", "", "[Info]", "Author=Jürgen", "UserComment=gut", "", "[Cut0]", "Start=20.5" },
                File.ReadAllLines(file, Latin1));
        }

        [Fact]
        public void NumbersAndTimesReadAndWriteTheirSeparator()
        {
            Assert.Equal(3d, "3.".ToDouble());
            Assert.Equal(0.5, ".5".ToDouble());
            // Trailing text such as " s" is ignored when reading, and a leading or trailing dot
            // alone is still read as a decimal point.
            Assert.Equal(20.5, "20.5 s".ToDouble());
            Assert.Equal("12.", Extensions.ToTimeWithDot("12:"));
            // A whole number keeps one decimal and its sign, so -3 is written as "-3.0".
            Assert.Equal("-3.0", (-3d).ToStringWithDot());
        }

        [Fact]
        public void StationNamesMapBackToTheirCodes()
        {
            // Formatting a code and then formatting the result again gives the code back for these
            // two stations.
            foreach (string code in new[] { "kabel1", "disney" })
                Assert.Equal(code, Functions.GetFormattedOTRStationName(Functions.GetFormattedOTRStationName(code)));
            Assert.Equal("disney", Functions.GetFormattedFSSdeStationName(Functions.GetFormattedOTRStationName("disney")));
        }

        [Fact]
        public void XviDSettingsAreWrittenBackWithASemicolonInAValue()
        {
            // CreateSubKey opens the key if it already exists, so the writes below always have a
            // key to go into.
            Registry.CurrentUser.CreateSubKey(@"Software\GNU\XviD").Close();
            // Entries are name=value;kind, each ending in ///, and the part after the last
            // semicolon is the kind. As the asserts show, 1 keeps "a;b" a string and 4 stores 3 as
            // an integer. The call runs on a background thread joined with a 10-second limit, so a
            // hang fails the test instead of blocking the run.
            var set = new Thread(() => Functions.SetXviDSettings("cutana_profile=a;b;1///cutana_quality=3;4///")) { IsBackground = true };
            set.Start();
            Assert.True(set.Join(10000));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\GNU\XviD", true))
            {
                Assert.Equal("a;b", key.GetValue("cutana_profile"));
                Assert.Equal(3, key.GetValue("cutana_quality"));
                // Only the two test values are removed; the key itself stays.
                key.DeleteValue("cutana_profile");
                key.DeleteValue("cutana_quality");
            }
        }

        [Fact]
        public void DownloadDecodesTheAnswerWithTheGivenEncoding()
        {
            // The server sends Latin-1 bytes, and decoding them with the encoding passed to
            // CutlistDownloader gives back ö and ß intact.
            string text = WithServer(c => Answer(c, 200, Latin1.GetBytes("[General]\r\nApplyToFile=Größe.avi")),
                url => new CutlistDownloader(url + "getfile.php?id=1", Latin1).GetResponseContentAsString());
            Assert.Equal("[General]\r\nApplyToFile=Größe.avi", text);
        }

        [Fact]
        public void UploadSendsTheCutlistAsMultipartFile()
        {
            string file = Path.Combine(dir, "film.cutlist");
            File.WriteAllText(file, "[General]\r\nApplyToFile=Größe.avi", Latin1);
            string method = null, contentType = null, body = null;
            string answer = WithServer(c =>
                {
                    method = c.Request.HttpMethod;
                    contentType = c.Request.ContentType;
                    // The body is read as Latin-1 so the file's umlaut bytes can be compared with
                    // the text written above.
                    body = new StreamReader(c.Request.InputStream, Latin1).ReadToEnd();
                    // Answer comes last, so the recorded fields are set before the client gets its
                    // response and the asserts below run.
                    Answer(c, 200, Latin1.GetBytes("Upload erfolgreich"));
                },
                url =>
                {
                    var request = new CutlistDownloader(url + "index.php?upload=2", Latin1);
                    request.SetRequestOption(RequestOption.Post);
                    // The part is named after the file, which the server sees as
                    // filename="film.cutlist".
                    request.GetPostParameters().AddFile("userfile[]", file);
                    return request.ExecuteToText();
                });
            Assert.Equal("Upload erfolgreich", answer);
            Assert.Equal("POST", method);
            Assert.StartsWith("multipart/form-data; boundary=", contentType);
            Assert.Contains("name=\"userfile[]\"; filename=\"film.cutlist\"", body);
            Assert.Contains("[General]\r\nApplyToFile=Größe.avi", body);
        }

        [Fact]
        public void ErrorReportPostsItsFields()
        {
            string contentType = null, body = null;
            WithServer(c =>
                {
                    contentType = c.Request.ContentType;
                    // With no encoding given, StreamReader reads UTF-8, but the escaped body is
                    // plain ASCII anyway.
                    body = new StreamReader(c.Request.InputStream).ReadToEnd();
                    Answer(c, 200, Encoding.UTF8.GetBytes("success"));
                },
                url =>
                {
                    var request = new CutlistDownloader(url + "mail.php");
                    request.SetRequestOption(RequestOption.Post);
                    request.GetPostParameters().Add("subject", "Cutana Error - 1.0");
                    request.GetPostParameters().Add("msg", "a&b=ü");
                    return request.GetResponseText();
                });
            Assert.Equal("application/x-www-form-urlencoded", contentType);
            // Without a file part the POST is form-urlencoded: spaces become +, & and = are
            // escaped, and ü goes out as its UTF-8 bytes %c3%bc.
            Assert.Equal("subject=Cutana+Error+-+1.0&msg=a%26b%3d%c3%bc", body);
        }

        [Fact]
        public void FailedRequestsAnswerAsTheCallersExpect()
        {
            // On an HTTP error, ExecuteToText returns the bare status code and Content returns
            // text that contains the status in parentheses.
            Assert.Equal("404", WithServer(c => Answer(c, 404, new byte[0]), url => new CutlistDownloader(url + "rate.php?rate=1&rating=5").ExecuteToText()));
            Assert.Contains("(503)", WithServer(c => Answer(c, 503, new byte[0]), url => new CutlistDownloader(url).Content()));
            // Nothing listens on a port FreePort returns, so the connection is refused and the
            // client reports "no connection".
            Assert.Equal("no connection", new CutlistDownloader("http://127.0.0.1:" + FreePort() + "/").ExecuteToText());
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free loopback port, and stopping the listener right
            // away releases it for the caller.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void Answer(HttpListenerContext context, int status, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.OutputStream.Write(body, 0, body.Length);
            // Closing the response sends it; until then the client keeps waiting.
            context.Response.Close();
        }

        /// <summary>
        /// Serves one request on a local port with serve while request runs against that port.
        /// </summary>
        private static T WithServer<T>(Action<HttpListenerContext> serve, Func<string, T> request)
        {
            string url = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            try
            {
                // BeginGetContext is called only once, so a single request is served. serve runs
                // on a pool thread while request blocks this one.
                listener.BeginGetContext(result => serve(listener.EndGetContext(result)), null);
                return request(url);
            }
            finally
            {
                // The listener is closed once request returns or throws, even if serve never ran.
                listener.Close();
            }
        }
    }
}
