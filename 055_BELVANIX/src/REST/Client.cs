using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using BELVANIX.REST.Models;
using BELVANIX.REST.Utility;
using System.Security.Cryptography;
using System.Net.Http;
using BELVANIX.REST.Utility.HttpListenerContextAdapter;
using RestSharp;


namespace BELVANIX.REST
{
    /// <summary>
    /// A client object for a BELVANIX REST API Implementation. This class has methods to call a BELVANIX REST API, and 
    /// a REST API implementation calling the client will be served callbacks it declared using OnHttpRequestReceived.
    /// </summary>
    public class Client : IClient, IHeartbeatClient, ICanLogMessage, IDisposable
    {
        /// <summary>
        /// This value will be returned for an Error Code on a Response's Error object when a response 
        /// handling routine throws an exception. This value is meant to indicate possible issues 
        /// sending or receiving requests on a weak wireless network. If the request should be de-duped 
        /// on the receiving end, the caller should retry sending it if the response's ErrorCode 
        /// property == FailureToSendRequestErrorCode.
        /// </summary>
        public const string FailureToSendRequestErrorCode = "FP-REST-SEND-FAIL";

        /// <summary>
        /// Get the debug parameters object. 
        /// You can set debug parameters and use them in your implementation to control aspects of 
        /// SDK behavior.
        /// </summary>
        public DebugParameters DebugParameters
        {
            get
            {
                return m_debugParameters;
            }
        }

        /// <summary>
        /// The raw HTTPListener object this class contains.
        /// </summary>
        public HttpListener HttpListener { get { return m_listener; } }
        DebugParameters m_debugParameters = new DebugParameters();

        /// <summary>
        /// Set to true to automatically have HTTP responses to Heartbeat messages. True by default.
        /// </summary>
        public bool AutoHeartbeat { get { return m_autoHeartbeat; } set { m_autoHeartbeat = value; } }
        bool m_autoHeartbeat = true;
        
        /// <summary>
        /// The default timeout value for the underlying HTTPClient object.
        /// </summary>
        internal readonly TimeSpan HTTPClientDefaultTimeout = TimeSpan.FromSeconds(3600);

        /// <summary>
        /// Subscribe to this event to be called when this client receives a heartbeat request.
        /// </summary>
        public event EventHandler<HeartbeatEventArgs> OnHeartbeatReceived;

        /// <summary>
        /// Subscribe to this event to be called asynchronously when this client receives a heartbeat request.
        /// </summary>
        public Func<HeartbeatEventArgs, Task> OnHeartbeatReceivedAsync { get; set; }

        /// <summary>
        /// Subscribe to this event to be called when this client receives an HTTP request.
        /// </summary>
        public event EventHandler<HttpRequestEventArgs> OnHttpRequestReceived;

        /// <summary>
        /// Subscribe to this event to be called when this client receives an HTTP request and
        /// give an async reply.
        /// </summary>
        public Func<HttpRequestEventArgs, Task> OnHttpRequestReceivedAsync { get; set; }

        /// <summary>
        /// Subscribe to this event to be called asynchronously with the raw listener context
        /// of each HTTP request this client receives.
        /// </summary>
        public event EventHandler<HttpListenerContextEventArgs> OnRawHttpRequestReceived;

        /// <summary>
        /// Subscribe to this event to be called asynchronously when the server stops because
        /// of a fatal exception on the server thread.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnHttpServerThreadFatalException;

        /// <summary>
        /// Subscribe to this event to be called when the client cannot or chooses not to
        /// throw an exception to the caller. Warnings messages are typically failures that
        /// happen out of the immediate context of a method call: failures on an HTTP handling
        /// thread for example.
        /// </summary>
        public event EventHandler<GeneralMessageEventArgs> OnWarningMessage;

        public event EventHandler<System.Windows.Threading.DispatcherUnhandledExceptionFilterEventArgs> OnUnhandledExceptionFilter;

        public event EventHandler<System.Windows.Threading.DispatcherUnhandledExceptionEventArgs> OnUnhandledException;

        /// <summary>
        /// Raised by RunAsync after the HTTP callback server has been started.
        /// </summary>
        public event EventHandler OnStartup;

        /// <summary>
        /// Subscribe to this event to be called whenever a log message is generated. This is not a
        /// warning message because things that generate this event may not be considered problems.
        /// Stack traces and internal data are for example useful log messages.
        /// </summary>
        public event EventHandler<LogMessageEventArgs> OnLog;

        private readonly static Dictionary<string, HttpClient> m_clientDictionary = new Dictionary<string, HttpClient>();
        private readonly static object m_lockObj = new Object();
        
        private ManualResetEvent m_serverThreadTerminated = new ManualResetEvent(false);

        /// <summary>
        /// Create a client object for a remote BELVANIX server
        /// </summary>
        /// <param name="token">The BELVANIX Heimdell shared secret token</param>
        /// <param name="secret">The BELVANIX Heimdell shared secret</param>
        /// <param name="remoteUri">The remote BELVANIX REST API server's Uri</param>
        /// <param name="timeout">A synchronous method timeout value. This is not the HTTPClient object's timeout value, just the rest client's timeout value. The default is 1 hour.</param>
        public Client(string token, string secret, string remoteUri, TimeSpan? timeout = null)
        {
            VerbosityLevel = 0;
            this.m_belvanixUri = remoteUri;
            this.m_token = token;
            this.m_secret = secret;
            this.m_authenticator = new HeaderAuthenticator(token, secret);
            this.CreateHttpClientIfNeeded(m_belvanixUri, timeout);
            m_restClient = new RestClient();
            m_restClient.BaseUrl = new Uri(m_belvanixUri);
            SynchronousSendTimeout = timeout ?? HTTPClientDefaultTimeout;

            // Disable nagle algorithm for our service endpoint to speed up communications
            //
            ServicePointManager.FindServicePoint(this.m_belvanixUri, null).UseNagleAlgorithm = false;
            m_cancellationTokenSource = new CancellationTokenSource();
        }

        private void CreateHttpClientIfNeeded(string uri, TimeSpan? timeout)
        {
            lock (m_lockObj)
            {
                if (!m_clientDictionary.TryGetValue(uri, out m_httpClient))
                {
                    // The same httpclient is recommended, but the default connection limit is 2 so only two
                    // connections can be used.
                    // http://www.codeproject.com/Articles/507938/HttpClient-Basics-and-Best-Practices
                    //
                    m_httpClient = new HttpClient();
                    m_httpClient.BaseAddress = new Uri(uri);
                    ConnectionLimit = 1000;
                    Timeout = timeout ?? HTTPClientDefaultTimeout;
                    m_clientDictionary.Add(uri, m_httpClient);
                }
            }
        }

        /// <summary>
        /// Set the connection limit on the HTTPWebRequest used for all communication for this client. Maximum
        /// number of simultaneous requests at a time. Default is 2 from the .net library.
        /// </summary>
        public int ConnectionLimit
        {
            get
            {
                var servicePoint = ServicePointManager.FindServicePoint(m_belvanixUri, null);
                if (servicePoint == null)
                {
                    return ServicePointManager.DefaultConnectionLimit;
                }
                return servicePoint.ConnectionLimit;
            }
            set
            {
                var servicePoint = ServicePointManager.FindServicePoint(m_belvanixUri, null);
                if (servicePoint != null)
                {
                    servicePoint.ConnectionLimit = value;
                }
            }
        }

        /// <summary>
        /// Set the request timeout for the underlying HttpClient.
        /// </summary>
        public TimeSpan Timeout
        {
            get
            {
                return m_httpClient.Timeout;
            }
            set
            {
                m_httpClient.Timeout = value;
            }
        }

        /// <summary>
        /// Get or set the timeout. The default is 1 Hour.
        /// </summary>
        public TimeSpan SynchronousSendTimeout
        {
            get
            {
                return TimeSpan.FromMilliseconds(m_restClient.Timeout);
            }
            set
            {
                m_restClient.Timeout = (int) value.TotalMilliseconds;
            }
        }

        internal async Task StartServer(string callbackUriPrefix)
        {
            if (m_listener != null)
            {
                throw new InvalidOperationException("StartServer can only be called when the server is stopped");
            }
            m_listener = new HttpListener();
            m_callbackUri = callbackUriPrefix;
            if (!String.IsNullOrWhiteSpace(m_callbackUri))
            {
                m_callbackUri = m_callbackUri.Trim();
                if (m_callbackUri.Substring(m_callbackUri.Length-1, 1) != "/")
                {
                    m_callbackUri = m_callbackUri + "/";
                }
                if (!String.IsNullOrWhiteSpace(m_callbackUri))
                {
                    m_listener.Prefixes.Add(m_callbackUri);
                }
            }
            HttpListener.Start();
            await ServerThreadFunc(m_cancellationTokenSource.Token);
        }

        /// <summary>
        /// Stop the HTTP handling callback thread. The client object cannot receive HTTP requests after 
        /// calling this method.
        /// </summary>
        public void Stop()
        {
            if (m_listener == null)
            {
                return;
            }
            try
            {
                m_cancellationTokenSource.Cancel();  // Stop listening for connections with the token
                m_listener.Stop();  // Stop the listener
            }
            catch (Exception) { }

            m_listener = null;

            // There's a race condition here :( Since the call to GetContext is blocking
            // the only way to stop waiting for it is to cancel the token AND call stop.
            // That means that the thread is terminated, but not gracefully, because it's not
            // waiting on the token but was instead waiting on an exception
            // Wait for server thread to terminate to ensure a clean return to the caller
            // since the server thread will deliberately have an exception. Note this
            // will not happen if an unhandled exception exits the server thread.
            ServerThreadTerminated.WaitOne();
            ServerThreadTerminated.Reset();
            m_cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Return true if the HTTP callback server is running.
        /// </summary>
        public bool ServerRunning { get { return m_listener != null; } }

        /// <summary>
        /// Send a heartbeat on the Heimdell client.
        /// </summary>
        /// <param name="heartbeat">If null, a blank heartbeat message is sent.</param>
        /// <returns></returns>
        public Task<Response<HeartbeatResponse>> SendHeartbeat(HeartbeatMessage heartbeat)
        {
            if (heartbeat == null)
            {
                heartbeat = new HeartbeatMessage();
            }
            return SendRequestAsync<HeartbeatResponse>("system/heartbeat", heartbeat);
        }

        /// <summary>
        /// Send a request to the remote BELVANIX service endpoint. The object sent will be serialized, 
        /// sent to the endpoint at the path dictated by path, and the response body parsed to the
        /// response content property. If the debug parameter "Send {path}" is set, the request
        /// is sent to the path it holds instead.
        /// </summary>
        /// <typeparam name="T">The object type that will be contained on the Response.Content property.</typeparam>
        /// <param name="path">The path on the BELVANIX REST API server that handles the request being sent.</param>
        /// <param name="message">The object to be serialized and sent to the remote endpoint.</param>
        /// <param name="format">The serialization format to use.</param>
        /// <returns></returns>
        public Task<Response<T>> SendRequestAsync<T>(string path, Message message, MessageSerializationFormat format = MessageSerializationFormat.Json) where T:new()
        {
            message.SetRestLibVersion();
            string contentType;
            string content = GetContent<T>(message, format, out contentType);
            return SendRequestAsync<T>(path, content, contentType);
        }

        /// <summary>
        /// Send a request to the remote BELVANIX service endpoint. The content and content type will be sent to the endpoint at the path dictated 
        /// by path, and the response body parsed to the response content property. If the debug parameter
        /// "Send {path}" is set, the request is sent to the path it holds instead.
        /// </summary>
        /// <typeparam name="T">The object type that will be contained on the Response.Content property.</typeparam>
        /// <param name="path">The path on the BELVANIX REST API server that handles the request being sent.</param>
        /// <param name="content">The request content to send. This will be set as the http request body.</param>
        /// <param name="contentType">The request's body's content type.</param>
        /// <returns></returns>
        public Task<Response<T>> SendRequestAsync<T>(string path, string content, string contentType) where T : new()
        {
            if (m_belvanixUri == null)
            {
                throw new InvalidOperationException("BELVANIX URI must not be blank");
            }
            string check = DebugParameters[String.Format("Send {0}", path)];
            if (!String.IsNullOrEmpty(check))
            {
                RaiseVerbose(1, "Override path to send from {0} to {1}", path, check);
                path = check;
            }

            StringContent scontent = new StringContent(content, Encoding.UTF8, contentType);

            string url = m_belvanixUri;
            if (!url.EndsWith("/"))
            {
                url = url + "/";
            }
            if (path.StartsWith("/"))
            {
                url = url + path.Substring(1);
            }
            else
            {
                url = url + path;
            }

            AttachAuthenticationHeaders(scontent);
            scontent.Headers.Add("Keep-Alive", "false");
            return m_httpClient.PostAsync(url, scontent).ContinueWith(
                antecedent =>
                HandleResponse<T>(
                    ret =>
                    {
                        ret.SentContent = content;
                        if (antecedent.IsFaulted)
                        {
                            RaiseWarning(antecedent.Exception, "SendRequestAsync task was faulted");
                            throw antecedent.Exception;
                        }
                        if (antecedent.IsCanceled)
                        {
                            RaiseWarning(antecedent.Exception, "SendRequestAsync task was canceled");
                            throw new OperationCanceledException();
                        }
                        HttpResponseMessage result = antecedent.Result;
                        var impotent = result.Content.ReadAsStringAsync();
                        ret.Content = impotent.Result;
                        ret.HttpStatusCode = (int)result.StatusCode;
                        if (result.Content != null && result.Content.Headers != null && result.Content.Headers.ContentType != null)
                        {
                            ret.ContentType = result.Content.Headers.ContentType.ToString();
                        }
                    }
                    )
                );
        }

        /// <summary>
        /// Send a blocking request to the remote BELVANIX service endpoint. The object sent will be serialized, 
        /// sent to the endpoint at the path dictated by path, and the response body parsed to the response 
        /// content property. If the debug parameter "Send {path}" is set, the request is sent to the
        /// path it holds instead.
        /// </summary>
        /// <typeparam name="T">The object type that will be contained on the Response.Content property.</typeparam>
        /// <param name="path">The path on the BELVANIX REST API server that handles the request being sent.</param>
        /// <param name="message">The object to be serialized and sent to the remote endpoint.</param>
        /// <param name="format">The serialization format to use.</param>
        /// <returns>A completed response. This SDK will catch exceptions in most cases and populate the response's Error with any errors.</returns>
        public Response<T> SendRequest<T>(string path, Message message, MessageSerializationFormat format = MessageSerializationFormat.Json) where T : new()
        {
            message.SetRestLibVersion();
            string contentType;
            string content = GetContent<T>(message, format, out contentType);

            return SendRequest<T>(path, content, contentType);
        }

        /// <summary>
        /// Serialize the message in the given format and return the matching content type.
        /// </summary>
        private static string GetContent<T>(Message message, MessageSerializationFormat format, out string contentType)
        {
            string content;
            switch (format)
            { 
                case MessageSerializationFormat.Json:
                    content = message.ToJson;
                    contentType = "application/json";
                    break;
                case MessageSerializationFormat.Xml:
                    content = Serialization.ToXml(message).OuterXml;
                    contentType = "application/xml";
                    break;
                default:
                    throw new ArgumentException("Unsupported Message Serialization Format", "format");
            }
            return content;
        }

        /// <summary>
        /// Send a blocking request to the remote BELVANIX service endpoint. The contents and contenttype will be sent
        /// to the endpoint at the path dictated by path, and the response body parsed to the response 
        /// content property. If the debug parameter "Send {path}" is set, the request is sent to the
        /// path it holds instead.
        /// </summary>
        /// <typeparam name="T">The object type that will be contained on the Response.Content property.</typeparam>
        /// <param name="path">The path on the BELVANIX REST API server that handles the request being sent.</param>
        /// <param name="content">The request content to send. This will be set as the http request body.</param>
        /// <param name="contentType">The request's body's content type.</param>
        /// <returns>A completed response. This SDK will catch exceptions in most cases and populate the response's Error with any errors.</returns>
        public Response<T> SendRequest<T>(string path, string content, string contentType) where T : new()
        {
            if (m_belvanixUri == null)
            {
                throw new InvalidOperationException("BELVANIX URI must not be blank");
            }
            string check = DebugParameters[String.Format("Send {0}", path)];
            if (!String.IsNullOrEmpty(check))
            {
                RaiseVerbose(1, "Override path to send from {0} to {1}", path, check);
                path = check;
            }

            var c = new StringContent(content, Encoding.UTF8, contentType);
            AttachAuthenticationHeaders(c);
            c.Headers.Add("Keep-Alive", "false");
            var request = new RestRequest(path, Method.POST);

            foreach (var header in c.Headers)
            {
                request.AddHeader(header.Key, header.Value.Single());
            }
            request.AddHeader("Keep-Alive", "false");
            request.AddParameter(contentType, content, ParameterType.RequestBody);
            var response = m_restClient.Post(request);

            return HandleResponse<T>(
                ret =>
                {
                    ret.SentContent = content;
                    SynchronousSendCustomResponseHandling(contentType, response, ret);
                }
                );
        }

        internal static void SynchronousSendCustomResponseHandling<T>(string contentType, IRestResponse response, Response<T> ret)
        {
            if (response.ErrorException != null)
            {
                if (response.ErrorException.InnerException != null)
                {
                    throw response.ErrorException.InnerException;
                }
                throw response.ErrorException;
            }
            ret.Content = response.Content;
            ret.HttpStatusCode = (int)response.StatusCode;
            if (response.Headers.Any())
            {
                ret.ContentType = response.Headers.First().ContentType;
            }
            if (string.IsNullOrEmpty(ret.ContentType))
            {
                ret.ContentType = contentType;
            }
        }

        private Response<T> HandleResponse<T>(Action<Response<T>> customResponseHandling) where T : new()
        {
            var ret = new Response<T>();
            try
            {
                customResponseHandling.Invoke(ret);
                bool contentTypeIsJson = ret.ContentType != null && ret.ContentType.Contains("application/json");
                bool contentTypeIsXml = ret.ContentType != null && (ret.ContentType.Contains("text/xml") || ret.ContentType.Contains("application/xml"));
                string cleanedContent;
                if (contentTypeIsJson && ret.Content != null && ret.Content.StartsWith("\"") && ret.Content.EndsWith("\""))
                {
                    // Some REST services return a double serialized string, for whatever reason.
                    //
                    cleanedContent = ret.Content.Substring(1, ret.Content.Length - 2).Replace("\\\"", "\"").Replace("\\\\", "\\");
                }
                else
                {
                    cleanedContent = ret.Content;
                }

                if (contentTypeIsJson)
                {
                    try
                    {
                        // make sure it isn't an error message
                        //
                        ErrorMessage error = Serialization.FromJson<ErrorMessage>(cleanedContent);
                        if (error != null)
                        {
                            if (!String.IsNullOrWhiteSpace(error.Code) || !String.IsNullOrWhiteSpace(error.Error))
                            {
                                ret.Error = error;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (!string.IsNullOrWhiteSpace(cleanedContent) & contentTypeIsJson && ret.IsSuccessStatusCode)
                {
                    // Since T() is not a Message object we are managing, we can't use the
                    // FromJson extension method to deserialize to it.
                    //
                    try
                    {
                        if (cleanedContent == "{ }")
                        {
                            ret.ContentObject = new T();
                        }
                        else if ((object)cleanedContent is T)
                        {
                            ret.ContentObject = (T)(object)cleanedContent;
                        }
                        else
                        {
                            ret.ContentObject = Serialization.FromJson<T>(cleanedContent);
                        }
                    }
                    catch (Exception)
                    {
                        // If there's an error in the ContentType = text/json then this would
                        // have thrown an exception to the caller...but the response from the
                        // service is at fault, so the response's error needs to be set.
                        //
                        if (ret.Error == null)
                        {
                            throw;
                        }
                    }
                }
                if (contentTypeIsXml && ret.IsSuccessStatusCode)
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(ret.Content);
                        ret.ContentObject = Serialization.FromXml<T>(doc);
                    }
                    catch
                    {
                        ret.Error = new ErrorMessage() { Error = "No Document" };
                        ret.HttpStatusCode = (int)System.Net.HttpStatusCode.BadRequest;
                    } 
                }
            }
            catch (AggregateException ex)
            {
                RaiseWarning(ex, String.Format("HandleResponse (aggregate): {0}", ex.StackTrace));
                // return the inner task's message in the response.
                //
                if (ex.InnerExceptions.Count == 1)
                {
                    string error = "Failure in HandleResponse";
                    for (Exception inner = ex; inner.InnerException != null; inner = inner.InnerException)
                    {
                        error = error + ". " + inner.InnerException.Message;
                    }
                    ret.Error = new ErrorMessage() { Error = error, Code = Client.FailureToSendRequestErrorCode };
                }
                else
                {
                    // Else throw this whole thing as the Error.
                    //
                    ret.Error = new ErrorMessage() { Error = ex.Message };
                }
                ret.HttpStatusCode = null;
            }
            catch (Exception ex)
            {
                RaiseWarning(ex, String.Format("HandleResponse: {0}", ex.StackTrace));
                ret.Error = new ErrorMessage() { Error = ex.Message, Code = Client.FailureToSendRequestErrorCode };
                ret.HttpStatusCode = null;
            }
            return ret;
        }

        private void AttachAuthenticationHeaders(HttpContent content)
        {
            if (content == null)
            {
                return;
            }
            // Attach the Belvanix headers to the message for authentication and authorization
            //
            string nonce = Guid.NewGuid().ToString();
            int timestamp = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;

            SHA1 sha = SHA1.Create();
            var raw = sha.ComputeHash(Encoding.UTF8.GetBytes(string.Format("{0}{1}{2}{3}", m_token, nonce, timestamp, m_secret)));

            StringBuilder sumbuilder = new StringBuilder(raw.Length * 2);
            foreach (var b in raw)
            {
                sumbuilder.Append(b.ToString("X2"));
            }
            content.Headers.Add("belvanix-nonce", nonce);
            content.Headers.Add("belvanix-timestamp", timestamp.ToString());
            content.Headers.Add("belvanix-token", m_token);
            content.Headers.Add("belvanix-signature", sumbuilder.ToString());
            content.Headers.Add("CitadelAuthentication",
                                string.Format("token=\"{0}\",nonce=\"{1}\",signature=\"{2}\",timestamp=\"{3}\"", m_token, nonce, sumbuilder, timestamp));
        }

        internal ManualResetEvent ServerThreadTerminated
        {
            get
            {
                return m_serverThreadTerminated;
            }
        }

        private async Task ServerThreadFunc(CancellationToken token)
        {
            try
            {
                while (!token.IsCancellationRequested)
                {
                    try
                    {
                        var context = await Task.Factory.StartNew(
                            () =>
                            {
                                // Gracefully cancel by tossing the exception.
                                //
                                token.ThrowIfCancellationRequested();
                                return HttpListener.GetContext();  // Blocking call
                            }
                            , token);

                        HandleHttpRequest(new HttpListenerContextAdapter(context));
                    }
                    catch (HttpListenerException ex)
                    {
                        if (ex.ErrorCode == 995)
                        {
                            RaiseServerStoppedException(ex);
                            ServerThreadTerminated.Set();
                            return;
                        }
                        throw;
                    }
                    catch (InvalidOperationException ex)
                    {
                        RaiseServerStoppedException(ex);
                        ServerThreadTerminated.Set();
                        return;
                    }
                    catch (OperationCanceledException e)
                    {
                        RaiseServerStoppedException(e);
                        ServerThreadTerminated.Set();
                        return;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            catch (Exception e)
            {
                RaiseServerStoppedException(e);
                ServerThreadTerminated.Set();
                return;
            }
            ServerThreadTerminated.Set();
        }

        internal async Task RaiseServerStoppedException(Exception e)
        {
            var impotent = OnHttpServerThreadFatalException;
            if (impotent != null)
            {
                await Task.Factory.StartNew(
                    () =>
                    {
                        impotent(this, new ExceptionEventArgs() { Exception = e });
                    }
                    );
            }
        }

        internal void RaiseWarning(string warningMessage)
        {
            RaiseWarning(null, warningMessage);
        }
        internal async Task RaiseWarning(Exception e, string warningMessage)
        {
            if (e != null)
            {
                RaiseVerbose(1, "WARNING: {0} EXCEPTION {1}", warningMessage, e.GetType().Name);
            }
            else
            {
                RaiseVerbose(1, "WARNING: {0}", warningMessage);
            }
            var impotent = OnWarningMessage;
            if (impotent != null)
            {
                await Task.Factory.StartNew(
                    () =>
                    {
                        impotent(this, new GeneralMessageEventArgs() { Message = warningMessage, Exception = e });
                    }
                    );
            }
        }

        internal async Task HandleHttpRequest(IHttpListenerContext context)
        {
            try
            {
                RaiseVerbose(1, "Http Request Received from {0}", context.Request.RemoteEndPoint.Address);
                var impotent = OnRawHttpRequestReceived;
                if (impotent != null)
                {
                    RaiseVerbose(2, "Calling OnRawHttpRequestReceived handler");
                    Task.Factory.StartNew(
                        () =>
                        {
                            impotent(this, new HttpListenerContextEventArgs() { Context = context });
                        }
                        );
                }
                try
                {
                    if (String.Compare(DebugParameters["DisableAuthentication"], "true", true) != 0)
                    {
                        m_authenticator.AuthenticateRequestHeaders(context);
                    }
                }
                catch (Exception e)
                {
                    RaiseWarning(String.Format("Incoming Http request failed authentication: {0}", e.Message));
                    foreach (string header in context.Request.Headers.Keys)
                    {
                        foreach (string value in context.Request.Headers.GetValues(header))
                        {
                            RaiseVerbose(1, "Auth failure header -> {0}: {1}", header, value);
                        }
                    }
                    throw new HttpErrorResponseException()
                    {
                        StatusCode = 403, // Forbidden
                        Message = "Failed authentication!"
                    };
                }
                string applicationName;
                string path;
                context.Request.Url.GetApplicationAndMessageFromPrefix(m_callbackUri, out applicationName, out path);
                if (String.IsNullOrEmpty(applicationName))
                {
                    RaiseWarning(String.Format("Http request received without an application name in the Url IP={0}. Urlpath={1}", context.Request.RemoteEndPoint.Address.ToString(), context.Request.Url.AbsolutePath));
                    context.Response.StatusCode = 404;  // Not Found
                    return;
                }
                if (String.Compare(applicationName, "system", true) == 0)
                {
                    await HandleSystemRequest(path: path, context: context);
                    return;
                }
                await DelegateHandleRequestToSubscribers(context, applicationName, path);
                return;
            }
            catch (HttpErrorResponseException ex)
            {
                context.Response.StatusCode = ex.StatusCode;
                WriteHttpResponse(context, ex.Message, "");
            }
            catch (Exception)
            {
                context.Response.StatusCode = 500;  // Internal Server Error
                WriteHttpResponse(context, "Unhandled Exception", "");
            }
            finally
            {
                context.Response.Close();
            }
        }

        internal async Task DelegateHandleRequestToSubscribers(IHttpListenerContext context, string applicationName, string path)
        {
            var impotent = OnHttpRequestReceived;
            if (impotent != null)
            {
                RaiseVerbose(1, "Event OnHttpRequestReceived ({0},{1})", applicationName, path);
                await Task.Factory.StartNew(
                    () =>
                        {
                            impotent(
                                this,
                                new HttpRequestEventArgs()
                                {
                                    Application = applicationName,
                                    Context = context,
                                    TimeReceived = DateTime.Now,
                                    LocalUrlPath = path,
                                }
                                );
                        }
                    );
            }
            else if (OnHttpRequestReceivedAsync != null)
            {
                await OnHttpRequestReceivedAsync(
                                new HttpRequestEventArgs()
                                {
                                    Application = applicationName,
                                    Context = context,
                                    TimeReceived = DateTime.Now,
                                    LocalUrlPath = path,
                                });                
            }
            else
            {
                context.Response.StatusCode = (int)System.Net.HttpStatusCode.OK;
                context.Response.Close();
            }
        }

        int m_verbosity = 0;

        /// <summary>
        /// Set or get the verbosity level of this SDK wrapper.
        /// </summary>
        public int VerbosityLevel
        {
            get
            {
                return m_verbosity;
            }
            set
            {
                m_verbosity = value;
                RaiseVerbose(1, "Verbosity set to {0}", VerbosityLevel);
            }
        }

        internal void RaiseVerbose(int levelRequiredToDisplay, string message, params object[] formatParams)
        {
            if (VerbosityLevel >= levelRequiredToDisplay)
            {
                try
                {
                    Console.WriteLine("[BELVANIX SDK] [{0}]: {1}", levelRequiredToDisplay, String.Format(message, formatParams));
                }
                catch (Exception)
                {
                    Console.WriteLine("[BELVANIX SDK] [{0}] (Exception formatting message): {1}", levelRequiredToDisplay, message);
                }
            }
        }

        private async Task HandleSystemRequest(string path, IHttpListenerContext context)
        {
            RaiseVerbose(1, "Handling System Request ({0})", path);
            if (String.Compare(path, "heartbeat", true) == 0)
            {
                HeartbeatMessage heartbeatMessage;
                try
                {
                    heartbeatMessage = Serialization.FromJson<HeartbeatMessage>(GetHttpRequestContent(context));
                    if (heartbeatMessage == null)
                    {
                        RaiseWarning("Received Heartbeat message that could not be deserialized");
                        heartbeatMessage = new HeartbeatMessage();
                    }
                    var impotent = heartbeatMessage.ToJson;
                    HeartbeatResponse hbResponse = new HeartbeatResponse();

                    HeartbeatEventArgs eventArgs = new HeartbeatEventArgs()
                    {
                        Context = context,
                        Application = "system",
                        LocalUrlPath = path,
                        TimeReceived = DateTime.Now,
                        Heartbeat = heartbeatMessage
                    };
                    var impotent2 = OnHeartbeatReceived;
                    try
                    {
                        if (impotent2 != null)
                        {
                            await Task.Factory.StartNew(
                                () =>
                                {
                                    EventExtensions.InvokeEvent(OnHeartbeatReceived, this, eventArgs);
                                }
                                );
                        }
                        else if (OnHeartbeatReceivedAsync != null)
                        {
                            await OnHeartbeatReceivedAsync(eventArgs);
                        }
                        else
                        {
                            // ignoring the heartbeat message in this case. It is probably a keepalive that
                            // no process has started handling.
                            //
                            return;
                        }
                    }
                    catch (Exception e)
                    {
                        RaiseWarning("There was an error in the OnHeartbeatReceived handler. The task running it was canceled or faulted. " + e);
                    }

                    // Send the heartbeat response message if auto heartbeat is enabled.
                    if (m_autoHeartbeat)
                    {
                        SendHeartbeatResponse(context, hbResponse, eventArgs);
                    }
                }
                catch (Exception e)
                {
                    var error = string.Format("Error deserializing received heartbeat message: {0}", e.Message);
                    RaiseWarning(error);
                    var errorJson = new ErrorMessage()
                    {
                        Code = "RST-HB-101",
                        Error = error
                    }.ToJson; // Not doing anything with this variable.
                }
            }
        }

        /// <summary>
        /// Send a heartbeat response after the OnHeartbeatReceived event is fired.
        /// </summary>
        private void SendHeartbeatResponse(IHttpListenerContext context, HeartbeatResponse hbResponse, HeartbeatEventArgs eventArgs)
        {
            hbResponse.Status = eventArgs.ResponseStatus;
            WriteHttpResponse(context, hbResponse.ToJson, "application/json");
        }

        internal static string GetHttpRequestContent(IHttpListenerContext context)
        {
            using (var stream = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding))
            {
                return stream.ReadToEnd();
            }
        }


        /// <summary>
        /// Run the client's HTTP callback server thread. This method will return
        /// when the client is disposed or the Stop method is called. OnStartup will
        /// be raised after the server has started receiving connections and just before
        /// this call blocks.
        /// </summary>
        /// <param name="callbackUriPrefix">The prefix of the URL that this object will receive server callbacks from. Example would be "http://localhost/" and an http request for http://localhost/application1/do/something, would be distributed to something that declared it could handle requests to application1.</param>
        public void Run(string callbackUriPrefix)
        {
            RunAsync(callbackUriPrefix).Wait();
        }

        /// <summary>
        /// Run the client's HTTP callback server thread asynchronously. This method will return
        /// when the client is disposed or the Stop method is called. OnStartup will
        /// be raised after the server has started receiving connections and just before
        /// this call blocks.
        /// </summary>
        /// <param name="callbackUriPrefix">The prefix of the URL that this object will receive server callbacks from. Example would be "http://localhost/" and an http request for http://localhost/application1/do/something, would be distributed to something that declared it could handle requests to application1.</param>
        public async Task RunAsync(string callbackUriPrefix)
        {
            // Open the callback listener for asynchronous messages
            //
            var impotent = StartServer(callbackUriPrefix);
            var impotent2 = OnStartup;
            if (impotent2 != null)
            {
                impotent2(this, new EventArgs());
            }
            await impotent;
        }

        /// <summary>
        /// Respond to an HTTP request with the input paramaters.
        /// </summary>
        public void WriteHttpResponse(IHttpListenerContext context, string content, string contentType)
        {
            try
            {
                context.Response.ContentType = contentType;
                byte[] buffer = Encoding.UTF8.GetBytes(content);
                context.Response.OutputStream.Write(buffer, 0, buffer.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                RaiseWarning(e, "WriteHttpResponse failed.");
            }
        }

        void ICanLogMessage.Log(LogMessageSeverity severity, string message, Exception ex)
        {
            EventExtensions.InvokeEvent(OnLog, this, new LogMessageEventArgs(severity, message, ex, null));
        }

        void ICanLogMessage.Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference)
        {
            EventExtensions.InvokeEvent(OnLog, this, new LogMessageEventArgs(severity, message, ex, reference));
        }

        /// <summary>
        /// Dispose() calls Dispose(true)
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (m_isDisposed)
            {
                return;
            }
            if (disposing)
            {
                Stop();
            }
            m_isDisposed = true;
        }

        private HttpListener m_listener;
        private HttpClient m_httpClient;
        private string m_belvanixUri;
        /// <summary>
        /// This is the User token identifier for BELVANIX Heimdell
        /// </summary>
        string m_token;
        /// <summary>
        /// This is the shared secret used to sign requests and shared with the remote service.
        /// </summary>
        string m_secret;
        string m_callbackUri;
        HeaderAuthenticator m_authenticator;
        CancellationTokenSource m_cancellationTokenSource;

        RestClient m_restClient;
        private bool m_isDisposed;
    }
}
