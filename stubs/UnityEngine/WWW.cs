// Stand-in for the engine's WWW: a real HTTP GET that runs in the background; with no network it fails.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : YieldInstruction
    {
        /// <summary>
        /// Requests here give up after ten seconds; Unity's WWW sets no such timeout.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;

        public WWW(string url)
        {
            this.url = url;
            request = Application.internetReachability == NetworkReachability.NotReachable
                ? Task.FromException<string>(new HttpRequestException("Cannot resolve destination host"))
                : client.GetStringAsync(url);
        }

        public string url { get; }

        public bool isDone { get { return request.IsCompleted; } }

        public string text { get { return request.IsCompletedSuccessfully ? request.Result : ""; } }

        public string error
        {
            get { return request.IsFaulted ? request.Exception.GetBaseException().Message : request.IsCanceled ? "timed out" : null; }
        }
    }
}
