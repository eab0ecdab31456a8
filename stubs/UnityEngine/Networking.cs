// Stand-in for the Unity engine: web requests over real HTTP. They go through the proxy that the
// standard setting http_proxy names, which is how the backend stand-in on this machine is reached.
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; } = "";
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly string url;

        UnityWebRequest(string url) { this.url = url; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri); }

        public bool isNetworkError { get; private set; }
        public string error { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        // The request is made here and done when the coroutine resumes on the next frame.
        public UnityWebRequestAsyncOperation Send()
        {
            try
            {
                HttpResponseMessage response = client.GetAsync(url).Result;
                downloadHandler.text = response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode) error = "HTTP/1.1 " + (int)response.StatusCode;
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = (e.InnerException ?? e).Message;
            }
            return new UnityWebRequestAsyncOperation { isDone = true };
        }
    }
}
