// Stand-in for the MorseL wire protocol (MorseL websocket RPC library): one JSON Message per websocket frame,
// passed through the middleware chain on both sides. The hub stand-in (stubs/MelvatoHub) uses it too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MorseL.Client.Middleware;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MorseL.Client
{
    public enum MessageType { ConnectionId, Invocation, Result }

    public class Message
    {
        public static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings());

        public MessageType Type { get; set; }
        public string Id { get; set; }
        public string Method { get; set; }
        public JArray Arguments { get; set; }
        public JToken Result { get; set; }
        public string Error { get; set; }

        public static Message Invocation(string id, string method, object[] arguments) => new Message
        {
            Type = MessageType.Invocation, Id = id, Method = method,
            Arguments = arguments == null ? new JArray() : JArray.FromObject(arguments, Serializer)
        };
    }

    public static class Pipeline
    {
        public static async Task<byte[]> PackAsync(IList<IMiddleware> middleware, Message message)
        {
            var json = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message));
            var output = new MemoryStream();
            await Send(middleware, 0, output, json);
            return output.ToArray();
        }

        private static Task Send(IList<IMiddleware> middleware, int index, Stream stream, byte[] json)
        {
            if (index == middleware.Count) return stream.WriteAsync(json, 0, json.Length);
            return middleware[index].SendAsync(stream, next => Send(middleware, index + 1, next, json));
        }

        public static async Task<Message> UnpackAsync(IList<IMiddleware> middleware, WebSocket socket, byte[] frame)
        {
            Message message = null;
            await Recieve(middleware, 0, new ConnectionContext(socket, new MemoryStream(frame)), m => message = m);
            return message;
        }

        private static async Task Recieve(IList<IMiddleware> middleware, int index, ConnectionContext context, System.Action<Message> done)
        {
            if (index < middleware.Count)
            {
                await middleware[index].RecieveAsync(context, next => Recieve(middleware, index + 1, next, done));
                return;
            }
            using (var reader = new StreamReader(context.Stream, Encoding.UTF8))
                done(JsonConvert.DeserializeObject<Message>(await reader.ReadToEndAsync()));
        }

        public static async Task<byte[]> ReadFrameAsync(WebSocket socket)
        {
            var buffer = new byte[8192];
            using (var frame = new MemoryStream())
            {
                WebSocketReceiveResult result;
                do
                {
                    result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close) return null;
                    frame.Write(buffer, 0, result.Count);
                } while (!result.EndOfMessage);
                return frame.ToArray();
            }
        }
    }
}
