/*
 * Describes a REST client that also hosts an HTTP listener. It sends requests synchronously or
 * asynchronously, serializing a Message as JSON or XML or taking pre-built content. It receives
 * callback requests under the URI prefix passed to Run or RunAsync. It raises events for incoming
 * requests, heartbeats, warnings, listener thread and dispatcher exceptions, startup and log
 * messages. Heartbeat sending and logging come from its two base interfaces.
 */
using BELVANIX.REST.Models;
using BELVANIX.REST.Utility.HttpListenerContextAdapter;
using System;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace BELVANIX.REST
{
    public interface IClient : IHeartbeatClient, ICanLogMessage
    {
        event EventHandler<HttpRequestEventArgs> OnHttpRequestReceived;

        event EventHandler<HttpListenerContextEventArgs> OnRawHttpRequestReceived;
        event EventHandler<ExceptionEventArgs> OnHttpServerThreadFatalException;
        event EventHandler<GeneralMessageEventArgs> OnWarningMessage;
        event EventHandler<DispatcherUnhandledExceptionFilterEventArgs> OnUnhandledExceptionFilter;
        event EventHandler<DispatcherUnhandledExceptionEventArgs> OnUnhandledException;
        event EventHandler OnStartup;
        event EventHandler<LogMessageEventArgs> OnLog;

        DebugParameters DebugParameters { get; }

        bool AutoHeartbeat { get; set; }
        int ConnectionLimit { get; set;  }
        TimeSpan Timeout { get; set; }
        TimeSpan SynchronousSendTimeout { get; set; }
        bool ServerRunning { get; }

        int VerbosityLevel { get; set; }
        void Stop();
        /// <summary>
        /// The format argument exists only on the Message overloads; the string overloads take
        /// already-serialized content plus its content type. T needs a parameterless constructor.
        /// </summary>
        Task<Response<T>> SendRequestAsync<T>(string path, Message message, MessageSerializationFormat format = MessageSerializationFormat.Json) where T : new();
        Task<Response<T>> SendRequestAsync<T>(string path, string content, string contentType) where T : new();
        Response<T> SendRequest<T>(string path, Message message, MessageSerializationFormat format = MessageSerializationFormat.Json) where T : new();
        Response<T> SendRequest<T>(string path, string content, string contentType) where T : new();                
        void Run(string callbackUriPrefix);
        Task RunAsync(string callbackUriPrefix);
        /// <summary>
        /// Takes the adapter interface rather than HttpListenerContext, so any IHttpListenerContext
        /// implementation can receive the written response.
        /// </summary>
        void WriteHttpResponse(IHttpListenerContext context, string content, string contentType);
        HttpListener HttpListener { get; }
        /// <summary>
        /// Declared with new, this hides the identically named member inherited from
        /// IHeartbeatClient; code holding an IClient reference binds to this one.
        /// </summary>
        new Func<HeartbeatEventArgs, Task> OnHeartbeatReceivedAsync { get; set; }
        Func<HttpRequestEventArgs, Task> OnHttpRequestReceivedAsync { get; set; }
    }
}
