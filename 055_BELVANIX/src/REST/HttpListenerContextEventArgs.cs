/*
 * Event data types for incoming HTTP requests; the request variant records its context, arrival
 * time and routing parts, and reads the body lazily.
 */
using BELVANIX.REST.Utility.HttpListenerContextAdapter;
using System;

namespace BELVANIX.REST
{
    public class HttpListenerContextEventArgs : EventArgs
    {
        public IHttpListenerContext Context { get; internal set; }
    }

    public class HttpRequestEventArgs : EventArgs
    {
        public IHttpListenerContext Context { get; internal set; }
        public DateTime TimeReceived { get; internal set; }
        public string Application { get; internal set; }
        public string LocalUrlPath { get; internal set; }

        private string m_content = null;
        public string Content
        {
            get
            {
                // Read on first access and cached; a null result is not cached, so the next access
                // reads again.
                if (m_content == null)
                {
                    m_content = Client.GetHttpRequestContent(Context);
                }

                return m_content;
            }
        }
    }

    public class ExceptionEventArgs : HttpRequestEventArgs
    {
        public Exception Exception { get; internal set; }
    }
}
