/*
 * Exposes an HttpListenerRequest through IHttpListenerRequest; every property and method forwards
 * to the wrapped request on each call, with no caching or conversion.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using BELVANIX.REST.Utility;
using System.Net;

namespace BELVANIX.REST.Utility.HttpListenerContextAdapter
{
    internal class HttpListenerRequestAdapter : IHttpListenerRequest
    {
        public HttpListenerRequestAdapter(HttpListenerRequest request)
        {
            // The request is not checked for null; a null request makes every member throw
            // NullReferenceException when used.
            m_request = request;
        }

        private HttpListenerRequest m_request;

		public string[] AcceptTypes { get { return m_request.AcceptTypes; } }

		public int ClientCertificateError { get { return m_request.ClientCertificateError; } }

		public Encoding ContentEncoding { get { return m_request.ContentEncoding; } }

		/// <summary>
		/// Passed on as the request reports it; no length is computed from the stream.
		/// </summary>
		public long ContentLength64 { get { return m_request.ContentLength64; } }

		public string ContentType { get { return m_request.ContentType; } }

		public CookieCollection Cookies { get { return m_request.Cookies; } }

		public bool HasEntityBody { get { return m_request.HasEntityBody; } }

		/// <summary>
		/// Returns the live header collection, which HeaderAuthenticator reads for its
		/// authentication values.
		/// </summary>
		public NameValueCollection Headers { get { return m_request.Headers; } }

		public string HttpMethod { get { return m_request.HttpMethod; } }

		/// <summary>
		/// Returns the same underlying stream on each access, so bytes read by one caller are not
		/// seen again by the next.
		/// </summary>
		public Stream InputStream { get { return m_request.InputStream; } }

		public bool IsAuthenticated { get { return m_request.IsAuthenticated; } }

		public bool IsLocal { get { return m_request.IsLocal; } }

		public bool IsSecureConnection { get { return m_request.IsSecureConnection; } }

		public bool KeepAlive { get { return m_request.KeepAlive; } }

		public IPEndPoint LocalEndPoint { get { return m_request.LocalEndPoint; } }

		public Version ProtocolVersion { get { return m_request.ProtocolVersion; } }

		public NameValueCollection QueryString { get { return m_request.QueryString; } }

		public string RawUrl { get { return m_request.RawUrl; } }

		public IPEndPoint RemoteEndPoint { get { return m_request.RemoteEndPoint; } }

		public Guid RequestTraceIdentifier { get { return m_request.RequestTraceIdentifier; } }

		public string ServiceName { get { return m_request.ServiceName; } }

		public TransportContext TransportContext { get { return m_request.TransportContext; } }

		/// <summary>
		/// The full request URI, which UriExtensions can split into application and message names
		/// against a listener prefix.
		/// </summary>
		public Uri Url { get { return m_request.Url; } }

		public Uri UrlReferrer { get { return m_request.UrlReferrer; } }

		public string UserAgent { get{ return m_request.UserAgent; } }

		public string UserHostAddress { get { return m_request.UserHostAddress; } }

		public string UserHostName { get { return m_request.UserHostName; } }

		public string[] UserLanguages { get { return m_request.UserLanguages; } }

		/// <summary>
		/// Begin and End follow the asynchronous pattern: the IAsyncResult from this call goes to
		/// EndGetClientCertificate on the same adapter.
		/// </summary>
		public IAsyncResult BeginGetClientCertificate(AsyncCallback asyncCallback, object state)
		{
            return m_request.BeginGetClientCertificate(asyncCallback, state);
		}

		public X509Certificate2 EndGetClientCertificate(IAsyncResult result)
		{
            return m_request.EndGetClientCertificate(result);
		}

		/// <summary>
		/// Blocking counterpart of the Begin/End pair.
		/// </summary>
		public X509Certificate2 GetClientCertificate()
		{
            return m_request.GetClientCertificate();
		}
	}
}
