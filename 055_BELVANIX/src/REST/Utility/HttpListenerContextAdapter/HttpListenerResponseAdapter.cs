/*
 * Exposes an HttpListenerResponse through IHttpListenerResponse; each getter, setter and method
 * acts directly on the wrapped response, which the constructor stores in a readonly field.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using BELVANIX.REST.Utility;
using System.Net;
using System.Security.Principal;

namespace BELVANIX.REST.Utility.HttpListenerContextAdapter
{
    internal class HttpListenerResponseAdapter : IHttpListenerResponse
    {
        private readonly HttpListenerResponse m_response;

        public HttpListenerResponseAdapter(HttpListenerResponse response)
        {
            m_response = response;
        }

        /// <summary>
        /// Setters write through immediately, so the values set here are the ones the listener
        /// sends.
        /// </summary>
        public Encoding ContentEncoding { get { return m_response.ContentEncoding; } set { m_response.ContentEncoding = value; } }

        public long ContentLength64 { get { return m_response.ContentLength64; } set { m_response.ContentLength64 = value; } }

        public string ContentType { get { return m_response.ContentType; } set { m_response.ContentType = value; } }

        public CookieCollection Cookies { get { return m_response.Cookies; } set { m_response.Cookies = value; } }

        public WebHeaderCollection Headers { get { return m_response.Headers; } set { m_response.Headers = value; } }

        public bool KeepAlive { get { return m_response.KeepAlive; } set { m_response.KeepAlive = value; } }

        /// <summary>
        /// Read-only: the stream belongs to the wrapped response and writes go straight to it.
        /// </summary>
        public Stream OutputStream { get { return m_response.OutputStream; } }

        public Version ProtocolVersion {get { return m_response.ProtocolVersion; } set { m_response.ProtocolVersion = value; }}

        public string RedirectLocation {get { return m_response.RedirectLocation; } set { m_response.RedirectLocation = value; } }

        public bool SendChunked {get { return m_response.SendChunked; } set { m_response.SendChunked = value; }}

        /// <summary>
        /// Takes an int, so nothing here limits it to defined HttpStatusCode values.
        /// </summary>
        public int StatusCode {get { return m_response.StatusCode; } set { m_response.StatusCode = value; }}

        public string StatusDescription {get { return m_response.StatusDescription; } set { m_response.StatusDescription = value; }}

        public void Abort()
		{
            m_response.Abort();
		}

		/// <summary>
		/// AddHeader and AppendHeader both forward to the wrapped response's own header handling.
		/// </summary>
		public void AddHeader(string name, string value)
		{
            m_response.AddHeader(name, value);
		}

		public void AppendCookie(Cookie cookie)
		{
            m_response.AppendCookie(cookie);
		}

		public void AppendHeader(string name, string value)
		{
            m_response.AppendHeader(name, value);
		}

		/// <summary>
		/// Close and Abort both end the wrapped response, so the adapter cannot be used afterwards.
		/// </summary>
		public void Close()
		{
            m_response.Close();
		}

		/// <summary>
		/// Sends the given bytes as the body and closes; willBlock is passed through unchanged.
		/// </summary>
		public void Close(byte[] responseEntity, bool willBlock)
		{
            m_response.Close(responseEntity, willBlock);
		}

		/// <summary>
		/// Takes a concrete HttpListenerResponse as the template, not an adapter.
		/// </summary>
		public void CopyFrom(HttpListenerResponse responseTemplate)
		{
            m_response.CopyFrom(responseTemplate);
		}

		public void Redirect(string url)
		{
            m_response.Redirect(url);
		}

		public void SetCookie(Cookie cookie)
		{
            m_response.SetCookie(cookie);
		}
	}
}
