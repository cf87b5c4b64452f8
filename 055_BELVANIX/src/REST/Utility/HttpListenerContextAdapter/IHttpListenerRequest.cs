/*
 * Interface exposing the same members as System.Net.HttpListenerRequest, so request-handling code
 * can accept any implementation instead of the sealed framework type.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace BELVANIX.REST.Utility.HttpListenerContextAdapter
{
    public interface IHttpListenerRequest
    {
        string[] AcceptTypes { get; }
        /// <summary>
        /// On HttpListenerRequest this is the certificate validation result, and reading it throws
        /// until the client certificate has been retrieved with GetClientCertificate or the
        /// Begin/End pair.
        /// </summary>
        int ClientCertificateError { get; }
        System.Text.Encoding ContentEncoding { get; }
        long ContentLength64 { get; }
        string ContentType { get; }
        CookieCollection Cookies { get; }
        bool HasEntityBody { get; }
        NameValueCollection Headers { get; }
        string HttpMethod { get; }
        System.IO.Stream InputStream { get; }
        bool IsAuthenticated { get; }
        bool IsLocal { get; }
        bool IsSecureConnection { get; }
        bool KeepAlive { get; }
        IPEndPoint LocalEndPoint { get; }
        Version ProtocolVersion { get; }
        NameValueCollection QueryString { get; }
        string RawUrl { get; }
        IPEndPoint RemoteEndPoint { get; }
        Guid RequestTraceIdentifier { get; }
        string ServiceName { get; }
        TransportContext TransportContext { get; }
        Uri Url { get; }
        Uri UrlReferrer { get; }
        string UserAgent { get; }
        string UserHostAddress { get; }
        string UserHostName { get; }
        string[] UserLanguages { get; }

        /// <summary>
        /// The asynchronous pair must be used together: pass the IAsyncResult returned here to
        /// EndGetClientCertificate, or call the blocking GetClientCertificate instead.
        /// </summary>
        IAsyncResult BeginGetClientCertificate(AsyncCallback asyncCallback, object state);
        X509Certificate2 EndGetClientCertificate(IAsyncResult result);
        X509Certificate2 GetClientCertificate();
    }
}
