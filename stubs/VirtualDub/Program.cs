// Stand-in for VirtualDub and VirtualDubMod, which do not run here: a console program that takes
// /x/s"<job file>", reads the job script that Cutana's VDubCommands writes and carries out its
// commands through ffmpeg. Open, subset.Clear/AddRange, video.SetMode, RemoveInputStreams,
// stream[i].SetSource/SetMode/Demux/SaveWAV and SaveAVI do work; every other command is accepted.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace VirtualDub
{
    internal static class Program
    {
        private static string Source;
        private static double Fps = 25, Offset;
        private static bool HasAudio;
        private static int VideoMode;
        private static readonly List<int[]> Ranges = new List<int[]>();
        private static List<string> AudioFiles;
        private static readonly Dictionary<int, int> StreamModes = new Dictionary<int, int>();

        private static int Main(string[] args)
        {
            string cmd = string.Join(" ", args).Trim();
            while (cmd.StartsWith("/x", StringComparison.OrdinalIgnoreCase))
                cmd = cmd.Substring(2).TrimStart();
            // Any switch other than /x and /s gives a usage error and exit code 2 here, whereas
            // VirtualDub accepts many more command-line switches.
            if (!cmd.StartsWith("/s", StringComparison.OrdinalIgnoreCase))
            {
                Console.Error.WriteLine("Usage: VirtualDub /x/s\"<job file>\"");
                return 2;
            }
            string jobs = cmd.Substring(2).Trim().Trim('"');
            try
            {
                foreach (string line in File.ReadAllLines(File.Exists(jobs) ? jobs : ToPath(jobs)))
                    Run(line.Trim());
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("VirtualDub: " + ex.Message);
                return 1;
            }
        }

        private static string ToPath(string path) => path.Replace('\\', '/');

        private static int Num(string s) => s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s, CultureInfo.InvariantCulture);

        private static string F(double d) => d.ToString("0.######", CultureInfo.InvariantCulture);

        /// <summary>Splits the argument list of a script call; strings lose their quotes and escapes.</summary>
        private static List<string> Args(string text)
        {
            var result = new List<string>();
            var token = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted && c == '\\' && i + 1 < text.Length)
                    token.Append(text[++i]);
                else if (c == '"')
                    quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    result.Add(token.ToString().Trim());
                    token.Clear();
                }
                else
                    token.Append(c);
            }
            if (result.Count > 0 || token.ToString().Trim().Length > 0)
                result.Add(token.ToString().Trim());
            return result;
        }

        private static void Run(string line)
        {
            // Declarations and other statements that are not a VirtualDub.<name>(...) call are
            // skipped, where VirtualDub's script language would run them.
            var m = Regex.Match(line, @"^VirtualDub\.([\w.\[\]]+)\((.*)\)\s*;?$");
            if (!m.Success)
                return;
            var a = Args(m.Groups[2].Value);
            var s = Regex.Match(m.Groups[1].Value, @"^stream\[(\d+)\]\.(\w+)$");
            if (s.Success)
            {
                int i = int.Parse(s.Groups[1].Value);
                switch (s.Groups[2].Value)
                {
                    case "SetSource":
                        if (AudioFiles == null)
                            AudioFiles = new List<string>();
                        while (AudioFiles.Count <= i)
                            AudioFiles.Add(null);
                        AudioFiles[i] = ToPath(a[0]);
                        break;
                    case "SetMode":
                        StreamModes[i] = Num(a[0]);
                        break;
                    case "Demux":
                        FFmpeg($"-i {Q(Source)} -map 0:a:{i} -vn -c:a copy {Q(ToPath(a[0]))}");
                        break;
                    case "SaveWAV":
                        string codec = StreamModes.TryGetValue(i, out int mode) && mode == 1 ? "pcm_s16le" : "copy";
                        FFmpeg($"-i {Q(Source)} -map 0:a:{i} -vn -c:a {codec} -f wav {Q(ToPath(a[0]))}");
                        break;
                }
                return;
            }
            switch (m.Groups[1].Value)
            {
                // Only the file name is used; the file type and flags that VirtualDub.Open also
                // takes are ignored.
                case "Open":
                    Open(ToPath(a[0]));
                    break;
                case "subset.Clear":
                    Ranges.Clear();
                    break;
                case "subset.AddRange":
                    int first = Math.Max(0, Num(a[0])), count = Num(a[1]) + Num(a[0]) - first;
                    if (count > 0)
                        Ranges.Add(new[] { first, count });
                    break;
                case "video.SetMode":
                    // Only zero and non-zero differ here: mode 0 copies the video like
                    // VirtualDub's direct stream copy, and any other mode encodes at ffmpeg
                    // quality 3 with ffmpeg's own choice of encoder, not with the codec that
                    // video.SetCompression names, which is accepted and ignored.
                    VideoMode = Num(a[0]);
                    break;
                case "RemoveInputStreams":
                    AudioFiles = new List<string>();
                    break;
                case "SaveAVI":
                    SaveAVI(ToPath(a[0]));
                    break;
            }
        }

        private static void Open(string path)
        {
            Source = path;
            Ranges.Clear();
            StreamModes.Clear();
            AudioFiles = null;
            VideoMode = 0;
            HasAudio = false;
            double fileStart = 0, videoStart = 0;
            bool video = false;
            foreach (string line in Probe(path))
            {
                var v = line.Split('|').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
                v.TryGetValue("start_time", out string start);
                double.TryParse(start, NumberStyles.Float, CultureInfo.InvariantCulture, out double time);
                if (!v.TryGetValue("codec_type", out string type))
                    fileStart = time;
                else if (type == "audio")
                    HasAudio = true;
                else if (type == "video" && !video)
                {
                    video = true;
                    videoStart = time;
                    var rate = v["r_frame_rate"].Split('/');
                    if (double.TryParse(rate[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double n) && rate.Length == 2 && double.TryParse(rate[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double d) && n > 0 && d > 0)
                        Fps = n / d;
                }
            }
            Offset = videoStart - fileStart;
        }

        /// <summary>Saves the video with the kept frame ranges (all frames without ranges) and the audio:
        /// the source's first audio stream, or the files given by stream[i].SetSource.</summary>
        private static void SaveAVI(string output)
        {
            var cmd = new StringBuilder($"-i {Q(Source)} ");
            var audio = new List<string>();
            if (AudioFiles == null)
            {
                if (HasAudio)
                    audio.Add("0:a:0");
            }
            else
            {
                foreach (string file in AudioFiles.Where(f => f != null))
                {
                    cmd.Append($"-i {Q(file)} ");
                    audio.Add($"{audio.Count + 1}:a:0");
                }
            }
            if (Ranges.Count == 0)
            {
                cmd.Append("-map 0:v:0 ");
                foreach (string a in audio)
                    cmd.Append($"-map {a} ");
                cmd.Append(VideoMode == 0 ? "-c:v copy " : "-q:v 3 ");
                cmd.Append("-c:a copy ");
            }
            else
            {
                int n = Ranges.Count;
                var graph = new StringBuilder($"[0:v:0]split={n}" + string.Concat(Enumerable.Range(0, n).Select(k => $"[v{k}]")) + ";");
                for (int j = 0; j < audio.Count; j++)
                    graph.Append($"[{audio[j]}]asplit={n}" + string.Concat(Enumerable.Range(0, n).Select(k => $"[a{j}_{k}]")) + ";");
                var concat = new StringBuilder();
                for (int k = 0; k < n; k++)
                {
                    int start = Ranges[k][0], end = Ranges[k][0] + Ranges[k][1];
                    graph.Append($"[v{k}]trim=start_frame={start}:end_frame={end},setpts=PTS-STARTPTS[tv{k}];");
                    concat.Append($"[tv{k}]");
                    for (int j = 0; j < audio.Count; j++)
                    {
                        graph.Append($"[a{j}_{k}]atrim=start={F(Offset + start / Fps)}:end={F(Offset + end / Fps)},asetpts=PTS-STARTPTS[ta{j}_{k}];");
                        concat.Append($"[ta{j}_{k}]");
                    }
                }
                graph.Append(concat).Append($"concat=n={n}:v=1:a={audio.Count}[v]" + string.Concat(Enumerable.Range(0, audio.Count).Select(j => $"[a{j}]")));
                cmd.Append($"-filter_complex {Q(graph.ToString())} -map [v] ");
                for (int j = 0; j < audio.Count; j++)
                    cmd.Append($"-map [a{j}] ");
                // With kept ranges the video is always encoded again, even in mode 0, where
                // VirtualDub would copy the frames of each range without encoding them.
                cmd.Append("-q:v 3 ");
            }
            FFmpeg(cmd.Append(Q(output)).ToString());
        }

        private static string Q(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

        private static string[] Probe(string path)
        {
            var info = new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_type,r_frame_rate,start_time:format=start_time -of compact=p=0 " + Q(path))
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new IOException("cannot open " + path);
                return text.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        private static void FFmpeg(string args)
        {
            using (var p = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -hide_banner -loglevel error -y " + args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new IOException("ffmpeg failed: " + args);
            }
        }
    }
}
