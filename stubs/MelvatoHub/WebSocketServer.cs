// Melvato hub stand-in: the server side of a websocket (RFC 6455) over a TcpClient, as Mono's HttpListener
// cannot accept websockets. Frames from the client are masked; frames to it are not.
using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MelvatoHub
{
    public class WebSocketServerConnection
    {
        private readonly Stream _stream;
        private readonly SemaphoreSlim _writeLock = new SemaphoreSlim(1, 1);

        public WebSocketServerConnection(TcpClient client)
        {
            _stream = client.GetStream();
        }

        public string Path { get; private set; }

        public async Task HandshakeAsync()
        {
            string key = null;
            string line;
            var first = true;
            while (!string.IsNullOrEmpty(line = await ReadLineAsync()))
            {
                if (first) Path = line.Split(' ')[1];
                first = false;
                if (line.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase)) key = line.Substring(18).Trim();
            }
            if (key == null) throw new InvalidDataException("Not a websocket request");
            string accept;
            using (var sha = SHA1.Create())
                accept = Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            var reply = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
            await _stream.WriteAsync(reply, 0, reply.Length);
        }

        /// <summary>One whole message, or null once the client closes.</summary>
        public async Task<byte[]> ReadMessageAsync()
        {
            var message = new MemoryStream();
            while (true)
            {
                var head = await ReadExactAsync(2);
                if (head == null) return null;
                var fin = (head[0] & 0x80) != 0;
                var opcode = head[0] & 0x0F;
                long length = head[1] & 0x7F;
                if (length == 126) length = (ReadBigEndian(await ReadExactAsync(2)));
                else if (length == 127) length = ReadBigEndian(await ReadExactAsync(8));
                var mask = (head[1] & 0x80) != 0 ? await ReadExactAsync(4) : null;
                var payload = await ReadExactAsync((int)length) ?? new byte[0];
                if (mask != null) for (var i = 0; i < payload.Length; i++) payload[i] ^= mask[i % 4];
                if (opcode == 0x8)
                {
                    await WriteFrameAsync(0x8, new byte[0]);
                    return null;
                }
                if (opcode == 0x9) { await WriteFrameAsync(0xA, payload); continue; }
                if (opcode == 0xA) continue;
                message.Write(payload, 0, payload.Length);
                if (fin) return message.ToArray();
            }
        }

        public Task SendAsync(byte[] message) => WriteFrameAsync(0x2, message);

        private async Task WriteFrameAsync(int opcode, byte[] payload)
        {
            var head = new MemoryStream();
            head.WriteByte((byte)(0x80 | opcode));
            if (payload.Length < 126) head.WriteByte((byte)payload.Length);
            else if (payload.Length <= ushort.MaxValue) { head.WriteByte(126); head.WriteByte((byte)(payload.Length >> 8)); head.WriteByte((byte)payload.Length); }
            else { head.WriteByte(127); for (var i = 7; i >= 0; i--) head.WriteByte((byte)((long)payload.Length >> (8 * i))); }
            head.Write(payload, 0, payload.Length);
            var frame = head.ToArray();
            await _writeLock.WaitAsync();
            try { await _stream.WriteAsync(frame, 0, frame.Length); }
            finally { _writeLock.Release(); }
        }

        private static long ReadBigEndian(byte[] bytes)
        {
            long value = 0;
            foreach (var b in bytes) value = (value << 8) | b;
            return value;
        }

        private async Task<byte[]> ReadExactAsync(int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = await _stream.ReadAsync(buffer, read, count - read);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        private async Task<string> ReadLineAsync()
        {
            var line = new StringBuilder();
            var one = new byte[1];
            while (await _stream.ReadAsync(one, 0, 1) == 1)
            {
                if (one[0] == '\n') return line.ToString().TrimEnd('\r');
                line.Append((char)one[0]);
            }
            return null;
        }
    }
}
