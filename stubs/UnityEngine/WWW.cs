// Stand-in for the Unity engine's WWW and WWWForm: not the engine, only what the game calls.
// file:// (or a plain path) reads the file; http:// and https:// go over HttpClient (GET, or POST with the form's fields).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public WWWForm() { }

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = "application/x-www-form-urlencoded";
                return h;
            }
        }

        // The fields url-encoded, as the request's body.
        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_Fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Http = new HttpClient();

        readonly string m_Url;
        readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
        Task m_Task;
        byte[] m_Bytes;
        string m_Error;
        long m_Expected = -1;
        long m_Received;
        AssetBundle m_AssetBundle;

        public WWW(string url) : this(url, (byte[])null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url;
            if (url != null && (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
                m_Task = Task.Run(() => Fetch(postData, headers));
            else
                ReadFile();
        }

        // Nothing is cached: the bundle is loaded, and a local bundle file that is not there is a blank bundle.
        public static WWW LoadFromCacheOrDownload(string url, int version) { return BundleFrom(url); }
        /// <summary>
        /// Here the version, hash and crc are ignored, so a checksum that does not match still
        /// loads; Unity uses the version or hash to pick the cached copy and fails the load when a
        /// nonzero crc does not match.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return BundleFrom(url); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return BundleFrom(url); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return BundleFrom(url); }

        static WWW BundleFrom(string url)
        {
            WWW www = new WWW(url);
            if (www.m_Task == null && www.m_Bytes == null)
            {
                www.m_Error = null;
                www.m_Bytes = new byte[0];
            }
            return www;
        }

        void ReadFile()
        {
            string path = m_Url ?? "";
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring("file://".Length);
                if (path.StartsWith("/") && path.Length > 2 && path[2] == ':') path = path.Substring(1);
                path = Uri.UnescapeDataString(path);
            }
            try
            {
                m_Bytes = File.ReadAllBytes(path);
                m_Received = m_Expected = m_Bytes.Length;
            }
            catch (Exception e)
            {
                m_Error = e is FileNotFoundException || e is DirectoryNotFoundException ? "Couldn't open file " + path : e.Message;
            }
        }

        async Task Fetch(byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, m_Url))
                {
                    string contentType = null;
                    if (headers != null)
                        foreach (KeyValuePair<string, string> h in headers)
                        {
                            if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = h.Value;
                            else request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    if (postData != null)
                    {
                        request.Content = new ByteArrayContent(postData);
                        request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType ?? "application/x-www-form-urlencoded");
                    }
                    using (HttpResponseMessage response = await s_Http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, m_Cancel.Token))
                    {
                        m_Expected = response.Content.Headers.ContentLength ?? -1;
                        MemoryStream body = new MemoryStream();
                        using (Stream s = await response.Content.ReadAsStreamAsync(m_Cancel.Token))
                        {
                            byte[] buffer = new byte[81920];
                            int n;
                            while ((n = await s.ReadAsync(buffer, 0, buffer.Length, m_Cancel.Token)) > 0)
                            {
                                body.Write(buffer, 0, n);
                                Interlocked.Add(ref m_Received, n);
                            }
                        }
                        m_Bytes = body.ToArray();
                        if (!response.IsSuccessStatusCode) m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                m_Error = "Request aborted";
            }
            catch (Exception e)
            {
                m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
        }

        public string url { get { return m_Url; } }
        public bool isDone { get { return m_Task == null || m_Task.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }
        public string error { get { return isDone ? m_Error : null; } }

        public float progress
        {
            get
            {
                if (isDone) return 1f;
                long received = Interlocked.Read(ref m_Received);
                return m_Expected > 0 ? Mathf.Clamp01((float)received / m_Expected) : 0f;
            }
        }
        public int bytesDownloaded { get { return (int)Interlocked.Read(ref m_Received); } }

        public byte[] bytes { get { return isDone && m_Bytes != null ? m_Bytes : new byte[0]; } }

        // The body as UTF-8 (a byte order mark left out).
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_AssetBundle == null && isDone && m_Error == null && m_Bytes != null)
                    m_AssetBundle = AssetBundle.FromDownload(m_Url, m_Bytes);
                return m_AssetBundle;
            }
        }

        public void Dispose()
        {
            if (m_Task != null && !m_Task.IsCompleted) m_Cancel.Cancel();
        }
    }
}
