// Stand-in for MorseL.Client.Connection (MorseL websocket RPC library): a ClientWebSocket to the hub; each
// call or reply is one JSON frame (Message) that passes through the added middleware in order.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MorseL.Client.Middleware;
using Newtonsoft.Json.Linq;

namespace MorseL.Client
{
    public interface IConnection
    {
        string ConnectionId { get; }
        bool IsConnected { get; }
        event Action Connected;
        event Action<Exception> Closed;
        Task StartAsync(CancellationToken ct = default(CancellationToken));
        Task<TResult> Invoke<TResult>(string methodName, CancellationToken ct, params object[] arguments);
        void On<T>(string methodName, Action<T> handler);
        Task DisposeAsync();
    }

    public class ConnectionOptions
    {
        public bool RethrowUnobservedExceptions { get; set; }
    }

    public class Connection : IConnection
    {
        private readonly Uri _uri;
        private readonly ClientWebSocket _socket = new ClientWebSocket();
        private readonly List<IMiddleware> _middleware = new List<IMiddleware>();
        private readonly ConcurrentDictionary<string, TaskCompletionSource<JToken>> _pending = new ConcurrentDictionary<string, TaskCompletionSource<JToken>>();
        private readonly ConcurrentDictionary<string, Action<JToken>> _handlers = new ConcurrentDictionary<string, Action<JToken>>();
        private readonly TaskCompletionSource<string> _connectionId = new TaskCompletionSource<string>();
        private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
        private readonly ILogger _logger;
        private readonly ConnectionOptions _options = new ConnectionOptions();

        public Connection(string uri, object hubOptions, Action<ConnectionOptions> options,
            Action<ClientWebSocketOptions> securityConfig, ILogger logger)
        {
            _uri = new Uri(uri);
            options?.Invoke(_options);
            if (_uri.Scheme == "wss") securityConfig?.Invoke(_socket.Options);
            _logger = logger;
        }

        public string ConnectionId { get; private set; }
        public bool IsConnected => _socket.State == WebSocketState.Open;
        public event Action Connected;
        public event Action<Exception> Closed;

        public void AddMiddleware(IMiddleware middleware) => _middleware.Add(middleware);

        public async Task StartAsync(CancellationToken ct = default(CancellationToken))
        {
            await _socket.ConnectAsync(_uri, ct);
            var receiving = Task.Run(ReceiveLoop);
            ConnectionId = await _connectionId.Task;
            Connected?.Invoke();
        }

        public async Task<TResult> Invoke<TResult>(string methodName, CancellationToken ct, params object[] arguments)
        {
            var id = Guid.NewGuid().ToString("N");
            var tcs = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
            _pending[id] = tcs;
            using (ct.Register(() => tcs.TrySetCanceled()))
            {
                await SendAsync(Message.Invocation(id, methodName, arguments));
                var result = await tcs.Task;
                return result == null || result.Type == JTokenType.Null ? default(TResult) : result.ToObject<TResult>(Message.Serializer);
            }
        }

        public void On<T>(string methodName, Action<T> handler)
        {
            _handlers[methodName] = token => handler(token.ToObject<T>(Message.Serializer));
        }

        public async Task DisposeAsync()
        {
            if (_socket.State == WebSocketState.Open)
                await _socket.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
            _socket.Dispose();
        }

        private async Task SendAsync(Message message)
        {
            await _sendLock.WaitAsync();
            try
            {
                var frame = await Pipeline.PackAsync(_middleware, message);
                await _socket.SendAsync(new ArraySegment<byte>(frame), WebSocketMessageType.Binary, true, CancellationToken.None);
            }
            finally
            {
                _sendLock.Release();
            }
        }

        private async Task ReceiveLoop()
        {
            Exception error = null;
            try
            {
                while (true)
                {
                    var frame = await Pipeline.ReadFrameAsync(_socket);
                    if (frame == null) break;
                    var message = await Pipeline.UnpackAsync(_middleware, _socket, frame);
                    Dispatch(message);
                }
            }
            catch (Exception ex)
            {
                error = ex;
                _logger?.LogError(ex, ex.Message);
            }
            _connectionId.TrySetException(error ?? new WebSocketException("Connection closed"));
            foreach (var pending in _pending.Values) pending.TrySetException(error ?? new WebSocketException("Connection closed"));
            Closed?.Invoke(error);
        }

        private void Dispatch(Message message)
        {
            switch (message.Type)
            {
                case MessageType.ConnectionId:
                    _connectionId.TrySetResult(message.Id);
                    break;
                case MessageType.Result:
                    if (_pending.TryRemove(message.Id, out var tcs))
                    {
                        if (message.Error != null) tcs.TrySetException(new Exception(message.Error));
                        else tcs.TrySetResult(message.Result);
                    }
                    break;
                case MessageType.Invocation:
                    if (_handlers.TryGetValue(message.Method, out var handler))
                        Task.Run(() => handler(message.Arguments.Count > 0 ? message.Arguments[0] : JValue.CreateNull()));
                    else
                        _logger?.LogWarning("No handler for {Method}", message.Method);
                    break;
            }
        }
    }
}
