// Stand-in for UnityEngine.Networking.UnityWebRequest and AsyncOperation (Unity engine, not rebuilt): the request goes
// out through HttpClient at once; its completed callback runs on the frame loop at the start of the next EngineHost.Frame().
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AsyncOperation
    {
        Action<AsyncOperation> callbacks;
        bool isDone;

        /// <summary>Added after completion, the callback runs at once (as in Unity).</summary>
        public event Action<AsyncOperation> completed
        {
            add { if (isDone) value(this); else callbacks += value; }
            remove { callbacks -= value; }
        }

        internal void Complete()
        {
            isDone = true;
            try { callbacks?.Invoke(this); }
            catch (Exception e) { EngineHost.Report(e); }
        }
    }
}

namespace UnityEngine.Networking
{
    public class UploadHandler
    {
        public byte[] data { get; protected set; }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
        public string text => data == null ? null : Encoding.UTF8.GetString(data);
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public sealed class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        /// <summary>How long a frame waits for a response before the request counts as failed.</summary>
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Every request here fails after 10 seconds without a response, unlike Unity, where
        /// UnityWebRequest.timeout defaults to 0, meaning no limit.
        /// </summary>
        static readonly HttpClient http = new HttpClient { Timeout = Timeout };
        static readonly List<UnityWebRequest> pending = new List<UnityWebRequest>();

        readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        Task<(int code, string reason, byte[] body)> task;
        UnityWebRequestAsyncOperation op;

        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }

        public string url { get; }
        public string method { get; }
        public UploadHandler uploadHandler { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }

        public void SetRequestHeader(string name, string value) => headers[name] = value;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var msg = new HttpRequestMessage(new HttpMethod(method), url);
            if (uploadHandler?.data != null) msg.Content = new ByteArrayContent(uploadHandler.data);
            foreach (var h in headers)
                if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value)) msg.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
            task = Send(msg);
            op = new UnityWebRequestAsyncOperation();
            pending.Add(this);
            return op;
        }

        static async Task<(int, string, byte[])> Send(HttpRequestMessage msg)
        {
            using var resp = await http.SendAsync(msg).ConfigureAwait(false);
            return ((int)resp.StatusCode, resp.ReasonPhrase, await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
        }

        /// <summary>Called by EngineHost.Frame(): waits for the requests sent before this frame and runs their callbacks.</summary>
        internal static void CompletePending()
        {
            var list = pending.ToArray();
            pending.Clear();
            foreach (var r in list) r.Finish();
        }

        internal static void DropPending() => pending.Clear();

        void Finish()
        {
            try
            {
                // This blocks the frame loop for up to Timeout while waiting for the response, so
                // each request finishes in the very next Frame(). In Unity the main thread never
                // waits, and a request may take many frames to complete.
                if (!task.Wait(Timeout)) throw new TimeoutException("Request timeout");
                var (code, reason, body) = task.Result;
                if (downloadHandler != null) downloadHandler.data = body;
                result = code >= 200 && code < 300 ? Result.Success : Result.ProtocolError;
                if (result == Result.ProtocolError) error = $"HTTP/1.1 {code} {reason}";
            }
            catch (Exception e)
            {
                var inner = e is AggregateException a ? a.GetBaseException() : e;
                result = Result.ConnectionError;
                error = inner.Message;
            }
            op.Complete();
        }
    }
}
