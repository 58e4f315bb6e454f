// Stand-in for the servers Cutana calls: the cutlist server, TMDB, the update check, the error
// reports and the connectivity check. The program reaches it through http_proxy=http://127.0.0.1:PORT;
// each request keeps its host and path. Usage: mono Server.exe PORT DATAFOLDER
// DATAFOLDER holds cutlists/<id>/ (an uploaded cutlist, ratings.txt, downloads.txt), reports/ (the
// error reports received) and version.txt (the update check's answer: the version on the first
// line, the download link on the second). TMDB searches tmdb.json beside the program.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace CutanaServer
{
    internal static class Program
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");
        static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
        static string Data, Cutlists;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: Server.exe PORT DATAFOLDER");
                return 1;
            }
            Data = Path.GetFullPath(args[1]);
            Cutlists = Path.Combine(Data, "cutlists");
            Directory.CreateDirectory(Cutlists);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on port " + args[0] + ", data in " + Data);
            while (true)
            {
                var ctx = listener.GetContext();
                try
                {
                    Handle(ctx);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    Reply(ctx, 500, ex.Message);
                }
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            var url = ctx.Request.Url;
            Console.WriteLine(ctx.Request.HttpMethod + " " + url);
            string path = url.AbsolutePath.ToLowerInvariant();
            switch (url.Host.ToLowerInvariant())
            {
                case "api.themoviedb.org":
                    Tmdb(ctx, path);
                    break;
                case "versioncheck.example":
                    string versionFile = Path.Combine(Data, "version.txt");
                    if (ctx.Request.QueryString["do"] != "versioncheck" || !File.Exists(versionFile))
                    {
                        Reply(ctx, 404, "404");
                        break;
                    }
                    string[] lines = File.ReadAllLines(versionFile);
                    Reply(ctx, 200, Json.Serialize(new Dictionary<string, string> { { "version", lines[0].Trim() }, { "link", lines[1].Trim() } }), "application/json");
                    break;
                case "reports.example":
                    if (!path.EndsWith("/mail.php") || ctx.Request.HttpMethod != "POST")
                    {
                        Reply(ctx, 404, "404");
                        break;
                    }
                    var report = new StringBuilder();
                    foreach (var field in Parts(ctx.Request))
                        report.Append(field.Name).Append(": ").Append(field.Value).Append("\r\n");
                    string reports = Path.Combine(Data, "reports");
                    Directory.CreateDirectory(reports);
                    File.WriteAllText(Path.Combine(reports, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt"), report.ToString(), Encoding.UTF8);
                    Reply(ctx, 200, "success", "text/plain");
                    break;
                case "www.google.de":
                case "www.google.com":
                    Reply(ctx, 200, "<html><body>OK</body></html>");
                    break;
                default:
                    Cutlist(ctx, path.Substring(path.LastIndexOf('/') + 1));
                    break;
            }
        }

        #region Cutlist server

        static void Cutlist(HttpListenerContext ctx, string script)
        {
            var q = ctx.Request.QueryString;
            string dir = Path.Combine(Cutlists, q["id"] ?? q["rate"] ?? "-");
            if (script == "search.php")
                Search(ctx, q["name"], q["size"]);
            else if (script == "getfile.php" && Directory.Exists(dir))
            {
                int downloads = Count(dir, "downloads.txt");
                File.WriteAllText(Path.Combine(dir, "downloads.txt"), (downloads + 1).ToString());
                Reply(ctx, 200, File.ReadAllText(CutlistFile(dir), Latin1), "text/plain", Latin1);
            }
            else if (script == "index.php" && q["upload"] == "2" && ctx.Request.HttpMethod == "POST")
                Upload(ctx);
            else if (script == "rate.php" && q["rate"] != null)
            {
                if (!Directory.Exists(dir))
                    Reply(ctx, 200, "<html><body>Cutlist nicht gefunden.</body></html>");
                else if (!Regex.IsMatch(q["rating"] ?? "", "^[0-5]$"))
                    Reply(ctx, 200, "<html><body>Ungültige Bewertung.</body></html>");
                else
                {
                    File.AppendAllText(Path.Combine(dir, "ratings.txt"), q["rating"] + "\n");
                    Reply(ctx, 200, "<html><body>Vielen Dank für Ihre Bewertung!</body></html>");
                }
            }
            else
                Reply(ctx, 404, "404");
        }

        static string CutlistFile(string dir)
        {
            return Directory.GetFiles(dir, "*.cutlist").FirstOrDefault();
        }

        static int Count(string dir, string name)
        {
            string file = Path.Combine(dir, name);
            return File.Exists(file) ? int.Parse(File.ReadAllText(file).Trim()) : 0;
        }

        // Reply: <cutlists><cutlist><id/><name/><quality/><rating/><ratingcount/><ratingbyauthor/>
        // <author/><usercomment/><suggestedname/><downloadcount/></cutlist>...</cutlists>, best rated first, then oldest.
        static void Search(HttpListenerContext ctx, string name, string size)
        {
            var hits = new List<XElement>();
            foreach (string dir in Directory.GetDirectories(Cutlists))
            {
                string file = CutlistFile(dir);
                if (file == null)
                    continue;
                string text = File.ReadAllText(file, Latin1);
                string applyTo = Ini(text, "General", "ApplyToFile");
                if (name != null ? !string.Equals(applyTo, name, StringComparison.OrdinalIgnoreCase) : Ini(text, "General", "OriginalFileSizeBytes") != size)
                    continue;
                string ratingsFile = Path.Combine(dir, "ratings.txt");
                var ratings = File.Exists(ratingsFile) ? File.ReadAllLines(ratingsFile).Where(l => l != "").Select(int.Parse).ToList() : new List<int>();
                hits.Add(new XElement("cutlist",
                    new XElement("id", Path.GetFileName(dir)),
                    new XElement("name", Path.GetFileName(file)),
                    new XElement("quality", Quality(applyTo)),
                    new XElement("rating", ratings.Count == 0 ? "" : ratings.Average().ToString("0.##", CultureInfo.InvariantCulture)),
                    new XElement("ratingcount", ratings.Count),
                    new XElement("ratingbyauthor", Ini(text, "Info", "RatingByAuthor")),
                    new XElement("author", Ini(text, "Info", "Author")),
                    new XElement("usercomment", Ini(text, "Info", "UserComment")),
                    new XElement("suggestedname", Ini(text, "Info", "SuggestedMovieName")),
                    new XElement("downloadcount", Count(dir, "downloads.txt"))));
            }
            var ordered = hits.OrderByDescending(h => h.Element("rating").Value == "" ? -1 : double.Parse(h.Element("rating").Value, CultureInfo.InvariantCulture))
                .ThenBy(h => int.Parse(h.Element("id").Value));
            Reply(ctx, 200, new XDocument(new XElement("cutlists", ordered)).ToString(), "text/xml");
        }

        static string Quality(string file)
        {
            file = file.ToLowerInvariant();
            if (file.Contains(".hd."))
                return "HD";
            if (file.Contains(".hq."))
                return "HQ";
            return file.EndsWith(".mp4") ? "MP4" : file.EndsWith(".avi") ? "AVI" : "";
        }

        static string Ini(string text, string section, string key)
        {
            string current = null;
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2);
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && line.IndexOf('=') > 0
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        static void Upload(HttpListenerContext ctx)
        {
            var file = Parts(ctx.Request).FirstOrDefault(p => p.Name == "userfile[]" && p.FileName != null);
            if (file == null)
            {
                Reply(ctx, 200, "<html><body>Keine Cutlist erhalten.</body></html>");
                return;
            }
            int id = Directory.GetDirectories(Cutlists).Select(d => int.TryParse(Path.GetFileName(d), out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            string dir = Path.Combine(Cutlists, id.ToString());
            Directory.CreateDirectory(dir);
            string fileName = file.FileName.Substring(file.FileName.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            if (!fileName.EndsWith(".cutlist", StringComparison.OrdinalIgnoreCase))
                fileName = id + ".cutlist";
            File.WriteAllBytes(Path.Combine(dir, fileName), Latin1.GetBytes(file.Value));
            Reply(ctx, 200, "<html><body>Upload erfolgreich. ID: " + id + "</body></html>");
        }

        #endregion

        #region TMDB

        // tmdb.json beside the program: {"tv": [{id, name, first_air_date, origin_country, episodes:
        // [{id, season_number, episode_number, name}]}], "movie": [{id, title, release_date}]}
        static void Tmdb(HttpListenerContext ctx, string path)
        {
            var db = (Dictionary<string, object>)Json.DeserializeObject(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tmdb.json"), Encoding.UTF8));
            var episode = Regex.Match(path, @"^/3/tv/(\d+)/season/(\d+)/episode/(\d+)$");
            // The api_key parameter is ignored and every hit comes back as page 1. The TMDB API
            // refuses requests without a valid key and splits larger result sets into pages.
            if (path == "/3/search/tv" || path == "/3/search/movie")
            {
                string kind = path.Substring(path.LastIndexOf('/') + 1);
                string query = (ctx.Request.QueryString["query"] ?? "").Trim();
                var results = ((object[])db[kind]).Cast<Dictionary<string, object>>()
                    .Where(e => query != "" && ((string)e[kind == "tv" ? "name" : "title"]).IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(e => e.Where(p => p.Key != "episodes").ToDictionary(p => p.Key, p => p.Value)).ToList();
                Reply(ctx, 200, Json.Serialize(new Dictionary<string, object> { { "page", 1 }, { "results", results }, { "total_pages", 1 }, { "total_results", results.Count } }), "application/json");
            }
            else if (episode.Success)
            {
                var show = ((object[])db["tv"]).Cast<Dictionary<string, object>>().FirstOrDefault(e => e["id"].ToString() == episode.Groups[1].Value);
                var hit = show == null ? null : ((object[])show["episodes"]).Cast<Dictionary<string, object>>()
                    .FirstOrDefault(e => e["season_number"].ToString() == episode.Groups[2].Value && e["episode_number"].ToString() == episode.Groups[3].Value);
                if (hit == null)
                    Reply(ctx, 404, "404");
                else
                    Reply(ctx, 200, Json.Serialize(hit), "application/json");
            }
            else
                Reply(ctx, 404, "404");
        }

        #endregion

        class Part
        {
            public string Name, FileName, Value;
        }

        // Form fields of a POST, url-encoded or multipart; a file's content keeps its bytes as ISO-8859-1 chars.
        static List<Part> Parts(HttpListenerRequest request)
        {
            var parts = new List<Part>();
            string body;
            using (var reader = new StreamReader(request.InputStream, Latin1))
                body = reader.ReadToEnd();
            var boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)");
            if (!boundary.Success)
            {
                NameValueCollection form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(Latin1.GetBytes(body)), Encoding.UTF8);
                foreach (string key in form.AllKeys)
                    parts.Add(new Part { Name = key, Value = form[key] });
                return parts;
            }
            foreach (string section in body.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                int headEnd = section.IndexOf("\r\n\r\n");
                if (headEnd < 0)
                    continue;
                string head = section.Substring(0, headEnd);
                string value = section.Substring(headEnd + 4);
                if (value.EndsWith("\r\n"))
                    value = value.Substring(0, value.Length - 2);
                var name = Regex.Match(head, "\\bname=\"([^\"]*)\"");
                var fileName = Regex.Match(head, "filename=\"([^\"]*)\"");
                parts.Add(fileName.Success ? new Part { Name = name.Groups[1].Value, FileName = fileName.Groups[1].Value, Value = value }
                    : new Part { Name = name.Groups[1].Value, Value = Encoding.UTF8.GetString(Latin1.GetBytes(value)) });
            }
            return parts;
        }

        static void Reply(HttpListenerContext ctx, int status, string text, string type = "text/html", Encoding encoding = null)
        {
            encoding = encoding ?? Encoding.UTF8;
            byte[] bytes = encoding.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type + "; charset=" + encoding.WebName;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
