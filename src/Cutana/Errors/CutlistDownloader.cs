using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Cutana.Errors
{
    public enum RequestOption
    {
        Get,
        Post
    }

    /// <summary>
    /// Fetches a URL through WebRequest, by GET or by POST with form fields and files. The text
    /// answers are the body decoded with the given encoding (UTF-8 when none is given), "404" when
    /// the server answers 404, "no connection" when no server answers, and otherwise the error
    /// text, such as "The remote server returned an error: (503) Service Unavailable.".
    /// </summary>
    public class CutlistDownloader
    {
        private string _Url;
        private Encoding _Encoding;
        private RequestOption _Option = RequestOption.Get;
        private PostParameters _Parameters = new PostParameters();

        public CutlistDownloader() : this(null, Encoding.UTF8)
        {
        }

        public CutlistDownloader(string url) : this(url, Encoding.UTF8)
        {
        }

        public CutlistDownloader(string url, Encoding encoding)
        {
            _Url = url;
            _Encoding = encoding;
        }

        public string URL
        {
            set { _Url = value; }
        }

        public void SetUrl(string url)
        {
            _Url = url;
        }

        public void SetRequestOption(RequestOption option)
        {
            _Option = option;
        }

        /// <summary>
        /// The fields and files sent by POST; every call returns the same collection.
        /// </summary>
        public PostParameters GetPostParameters()
        {
            return _Parameters;
        }

        public string GetResponseText()
        {
            try
            {
                return _Encoding.GetString(Execute());
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    return "no connection";
                }
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    return "404";
                }
                return ex.Message;
            }
        }

        public string Content() { return GetResponseText(); }
        public string Download() { return GetResponseText(); }
        public string submit() { return GetResponseText(); }
        public string ExecuteToText() { return GetResponseText(); }
        public string GetSource() { return GetResponseText(); }
        public string GetResponseContentAsString() { return GetResponseText(); }

        public MemoryStream streamToMemory()
        {
            return new MemoryStream(Execute());
        }

        private byte[] Execute()
        {
            WebRequest request = WebRequest.Create(_Url);
            if (_Option == RequestOption.Post)
            {
                request.Method = "POST";
                byte[] body = _Parameters.Encode(_Encoding, out string contentType);
                request.ContentType = contentType;
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        public class PostParameters
        {
            private List<KeyValuePair<string, string>> _Fields = new List<KeyValuePair<string, string>>();
            private List<KeyValuePair<string, string>> _Files = new List<KeyValuePair<string, string>>();

            public void Add(string name, string value)
            {
                _Fields.Add(new KeyValuePair<string, string>(name, value));
            }

            public void AddFile(string name, string path)
            {
                _Files.Add(new KeyValuePair<string, string>(name, path));
            }

            /// <summary>
            /// URL-encoded fields, or multipart/form-data once a file is added.
            /// </summary>
            internal byte[] Encode(Encoding encoding, out string contentType)
            {
                var body = new MemoryStream();
                if (_Files.Count == 0)
                {
                    contentType = "application/x-www-form-urlencoded";
                    var text = new StringBuilder();
                    foreach (var field in _Fields)
                    {
                        text.Append(text.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(field.Key, encoding)).Append('=').Append(HttpUtility.UrlEncode(field.Value, encoding));
                    }
                    Write(body, encoding, text.ToString());
                    return body.ToArray();
                }
                string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
                contentType = "multipart/form-data; boundary=" + boundary;
                foreach (var field in _Fields)
                {
                    Write(body, encoding, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
                }
                foreach (var file in _Files)
                {
                    Write(body, encoding, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Key + "\"; filename=\"" + Path.GetFileName(file.Value) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    byte[] content = File.ReadAllBytes(file.Value);
                    body.Write(content, 0, content.Length);
                    Write(body, encoding, "\r\n");
                }
                Write(body, encoding, "--" + boundary + "--\r\n");
                return body.ToArray();
            }

            private static void Write(Stream stream, Encoding encoding, string text)
            {
                byte[] bytes = encoding.GetBytes(text);
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
