// Stand-in for UnityEngine.Networking (Unity is the host and is not here): UnityWebRequest does
// real HTTP with HttpClient; a coroutine that yields the request waits for it on the frame loop.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; }
    }

    public class UnityWebRequestAsyncOperation : CustomYieldInstruction
    {
        internal Task task;
        public override bool keepWaiting => !task.IsCompleted;
    }

    public class UnityWebRequest : IDisposable
    {
        /// <summary>
        /// Requests time out after 10 s here; UnityWebRequest's timeout defaults to 0, meaning no
        /// limit.
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly string url;
        private readonly string body;
        private readonly string contentType;
        private Task task;

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();
        public string error { get; private set; }

        private UnityWebRequest(string url, string body, string contentType)
        {
            this.url = url;
            this.body = body;
            this.contentType = contentType;
        }

        public static UnityWebRequest Post(string uri, string postData, string contentType) => new UnityWebRequest(uri, postData, contentType);

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            task = Task.Run(async () =>
            {
                try
                {
                    var response = await client.PostAsync(url, new StringContent(body, Encoding.UTF8, contentType));
                    downloadHandler.text = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode) error = "HTTP/1.1 " + (int)response.StatusCode;
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
            });
            return new UnityWebRequestAsyncOperation { task = task };
        }

        /// <summary>
        /// Dispose does nothing here, unlike Unity's, which frees the request's native resources.
        /// </summary>
        public void Dispose() { }
    }
}
