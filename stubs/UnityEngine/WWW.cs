// Stand-in for Unity's engine: WWW over HTTP (System.Net.Http on a background task) and WWWForm.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task task;
        byte[] data = new byte[0];
        string err;
        public string url { get; private set; }

        public WWW(string url) : this(url, (WWWForm)null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            task = Task.Run(() => Fetch(form));
        }
        async Task Fetch(WWWForm form)
        {
            try
            {
                HttpResponseMessage r = form == null ? await client.GetAsync(url) : await client.PostAsync(url, form.Content());
                data = await r.Content.ReadAsByteArrayAsync();
                if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
            }
            catch (Exception e) { err = e.InnerException != null ? e.InnerException.Message : e.Message; }
        }
        public bool isDone { get { return task.IsCompleted; } }
        /// <summary>
        /// Jumps from 0 to 1 when the request ends, whereas Unity reports the fraction downloaded
        /// in between.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? err : null; } }
        public byte[] bytes { get { return isDone ? data : new byte[0]; } }
        public string text { get { return isDone ? System.Text.Encoding.UTF8.GetString(data) : ""; } }
        /// <summary>
        /// Does nothing here, so the background task runs on, while Unity's Dispose aborts a
        /// download still in progress.
        /// </summary>
        public void Dispose() { }
        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        readonly List<Tuple<string, byte[], string, string>> files = new List<Tuple<string, byte[], string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, "file.dat", null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            files.Add(Tuple.Create(fieldName, contents ?? new byte[0], fileName ?? "file.dat", mimeType ?? "application/octet-stream"));
        }
        // urlencoded, or multipart when binary data was added
        internal HttpContent Content()
        {
            if (files.Count == 0) return new FormUrlEncodedContent(fields);
            MultipartFormDataContent m = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> f in fields) m.Add(new StringContent(f.Value), f.Key);
            foreach (Tuple<string, byte[], string, string> f in files)
            {
                ByteArrayContent c = new ByteArrayContent(f.Item2);
                c.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(f.Item4);
                m.Add(c, f.Item1, f.Item3);
            }
            return m;
        }
    }
}
