// Stand-in for the Unity engine (UnityEngine): WWW posts a form with HttpClient and reports what
// came back.
using System;
using System.Collections.Generic;
using System.Net.Http;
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
        static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;
        string failure;

        public WWW(string url, WWWForm form)
        {
            request = Post(url, form);
        }

        async Task<string> Post(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage reply = await Client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                if (!reply.IsSuccessStatusCode) failure = (int)reply.StatusCode + " " + reply.ReasonPhrase;
                return await reply.Content.ReadAsStringAsync();
            }
            catch (Exception e)
            {
                failure = e.Message;
                return "";
            }
        }

        public bool isDone { get { return request.IsCompleted; } }
        public string error { get { return isDone ? failure : null; } }
        public string text { get { return isDone ? request.Result : ""; } }

        /// <summary>
        /// Dispose does nothing here, unlike Unity's WWW, where it aborts an unfinished request and
        /// frees its resources.
        /// </summary>
        public void Dispose() { }
    }
}
