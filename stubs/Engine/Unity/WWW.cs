// Stand-in for Unity's WWW and WWWForm: real HTTP and file:// reads on background tasks, published to the game at a frame's start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        static readonly List<WWW> inFlight = new List<WWW>();

        sealed class Result
        {
            public byte[] Bytes = new byte[0];
            public string Error;
        }

        readonly Task<Result> task;
        Result result;

        public WWW(string url) : this(url, (WWWForm)null) { }

        // GET, or a POST of the form (application/x-www-form-urlencoded, UTF-8, in field order).
        public WWW(string url, WWWForm form)
        {
            task = Task.Run(() => Fetch(url, form));
            inFlight.Add(this);
        }

        public bool isDone { get { return result != null; } }
        public byte[] bytes { get { return result == null ? new byte[0] : result.Bytes; } }
        public string text { get { return result == null ? "" : new UTF8Encoding(false).GetString(result.Bytes).TrimStart('\uFEFF'); } }
        public string error { get { return result == null ? null : result.Error; } }

        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D(8, 8);
                tex.LoadImage(bytes);
                return tex;
            }
        }

        /// <summary>
        /// An empty body here: Unity's Dispose aborts a download still in progress and frees the
        /// request, while this one leaves the task running and the object in the in-flight list.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// The version is ignored and nothing is cached, unlike Unity, which keeps downloaded asset
        /// bundles in its cache by URL and version and serves later calls from there.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

        // Spaces as +, like form encoding.
        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }

        static async Task<Result> Fetch(string url, WWWForm form)
        {
            Result r = new Result();
            try {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) {
                    r.Bytes = File.ReadAllBytes(new Uri(url).LocalPath);
                    return r;
                }
                HttpResponseMessage response = form == null
                    ? await http.GetAsync(url)
                    : await http.PostAsync(url, new FormUrlEncodedContent(form.fields));
                using (response) {
                    r.Bytes = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode)
                        r.Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            } catch (Exception e) {
                r.Error = e.Message;
            }
            return r;
        }

        // Waits (real time, bounded) for the requests in flight and publishes those that ended.
        internal static void Settle(TimeSpan timeout)
        {
            if (inFlight.Count == 0)
                return;
            Task[] tasks = inFlight.ConvertAll(w => (Task)w.task).ToArray();
            try {
                Task.WaitAll(tasks, timeout);
            } catch (AggregateException) {
            }
            foreach (WWW w in inFlight)
                if (w.task.IsCompleted)
                    w.result = w.task.IsCompletedSuccessfully ? w.task.Result : new Result { Error = "request failed" };
            inFlight.RemoveAll(w => w.result != null);
        }

        internal static void Abandon() { inFlight.Clear(); }
    }
}
