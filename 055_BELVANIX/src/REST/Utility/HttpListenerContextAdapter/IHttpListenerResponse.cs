/*
 * Interface over the settable parts and actions of an HTTP listener response. On
 * HttpListenerResponse, status, headers and content type must be set before the body is written to
 * OutputStream, and Close sends the response.
 */
using System;
using System.Net;

namespace BELVANIX.REST.Utility.HttpListenerContextAdapter
{
    public interface IHttpListenerResponse
    {
        System.Text.Encoding ContentEncoding { get; set; }
        long ContentLength64 { get; set; }
        string ContentType { get; set; }
        CookieCollection Cookies { get; set; }
        WebHeaderCollection Headers { get; set; }
        bool KeepAlive { get; set; }
        System.IO.Stream OutputStream { get; }
        Version ProtocolVersion { get; set; }
        string RedirectLocation { get; set; }
        bool SendChunked { get; set; }
        int StatusCode { get; set; }
        string StatusDescription { get; set; }

        void Abort();
        void AddHeader(string name, string value);
        void AppendCookie(Cookie cookie);
        void AppendHeader(string name, string value);
        void Close();
        void Close(byte[] responseEntity, bool willBlock);
        /// <summary>
        /// Takes the concrete HttpListenerResponse, so a template must be a real framework
        /// response.
        /// </summary>
        void CopyFrom(HttpListenerResponse responseTemplate);
        void Redirect(string url);
        void SetCookie(Cookie cookie);
    }
}
