// Stand-in for the TracerX logging library (not served on NuGet): a small logger that appends
// its lines to a text file in the Log folder beside the program, where the error report reads
// the newest *.txt.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

namespace TracerX
{
    public class Logger
    {
        private static readonly object FileLock = new object();
        [ThreadStatic] private static string _threadName;
        [ThreadStatic] private static int _depth;
        private readonly string _name;

        private Logger(string name)
        {
            _name = name;
        }

        public static Logger GetLogger(string name)
        {
            // Each call builds a new logger, unlike TracerX, which keeps one logger per name and
            // hands that same logger back on later calls.
            return new Logger(name);
        }

        public static string ThreadName
        {
            set { _threadName = value; }
        }

        public CallEnder InfoCall([CallerMemberName] string method = "")
        {
            Write("INFO", method + " entered");
            _depth++;
            return new CallEnder(this, method);
        }

        internal void EndCall(string method)
        {
            _depth--;
            Write("INFO", method + " exiting");
        }

        public void Info(object message) { Write("INFO", Convert.ToString(message)); }

        public void Warn(string message) { Write("WARN", message); }

        public void Error(string message) { Write("ERROR", message); }

        private void Write(string level, string message)
        {
            string thread = _threadName ?? Thread.CurrentThread.Name ?? "T" + Thread.CurrentThread.ManagedThreadId;
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} {3}{4} {5}", DateTime.Now, thread, level, new string(' ', Math.Max(_depth, 0) * 2), _name, message);
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                lock (FileLock)
                {
                    Directory.CreateDirectory(folder);
                    using (var fs = new FileStream(Path.Combine(folder, "Cutana_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
                    using (var w = new StreamWriter(fs))
                    {
                        w.WriteLine(line);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }

    public class CallEnder : IDisposable
    {
        private readonly Logger _logger;
        private readonly string _method;
        private bool _ended;

        internal CallEnder(Logger logger, string method)
        {
            _logger = logger;
            _method = method;
        }

        public void Dispose()
        {
            if (_ended) return;
            _ended = true;
            _logger.EndCall(_method);
        }
    }
}
