/*
 * Wraps an HttpListenerContext behind IHttpListenerContext, building the request and response
 * adapters once in the constructor and copying the user.
 */
using System.Security.Cryptography.X509Certificates;
using BELVANIX.REST.Utility;
using System.Net;
using System.Security.Principal;

namespace BELVANIX.REST.Utility.HttpListenerContextAdapter
{
    internal class HttpListenerContextAdapter : IHttpListenerContext
    {
        public HttpListenerContextAdapter(HttpListenerContext context)
        {
            // The adapters keep the original request and response objects, so changes pass
            // straight through.
            Request = new HttpListenerRequestAdapter(context.Request);
            Response = new HttpListenerResponseAdapter(context.Response);
            User = context.User;
        }

        public IHttpListenerRequest Request { get; private set; }

		public IHttpListenerResponse Response { get; private set; }

		public IPrincipal User { get; private set; }
	}
}
