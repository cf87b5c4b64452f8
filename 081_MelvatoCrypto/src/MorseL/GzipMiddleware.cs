/*
 * Optional message compression for a MorseL client pipeline. When SupportsGzipCompression is set,
 * outgoing data is Deflate-compressed and then Base64-encoded, and incoming data is decoded and
 * decompressed. SendAsync hands the next delegate a stream that writes through these layers.
 * RecieveAsync first decodes the whole message into memory and passes on a new context. Otherwise
 * both methods pass data through unchanged.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using MorseL.Client.Middleware;

namespace Melvato.Crypto.MorseL
{
    public class GzipMiddleware : IMiddleware
    {
        private readonly ILogger _logger;

        /// <summary>
        /// The constructor never sets this, so it starts false and traffic stays uncompressed until
        /// a caller enables it.
        /// </summary>
        public bool SupportsGzipCompression { get; set; } 
        public CompressionLevel GzipCompressionLevel { get; set; }

        public GzipMiddleware(
            ILogger logger = null, 
            CompressionLevel gzipCompressionLevel = CompressionLevel.Fastest)
        {
            _logger = logger ?? NullLogger.Instance;
            GzipCompressionLevel = gzipCompressionLevel;
        }


        public async Task SendAsync(Stream stream, TransmitDelegate next)
        {
            try
            {
                if (SupportsGzipCompression)
                {
                    // The usings dispose inner to outer, so the deflate stream flushes its last
                    // block into the Base64 layer before the CryptoStream writes the final padded
                    // characters.
                    using (var toBase64 = new ToBase64Transform())
                    using (var cryptoStream = new CryptoStream(stream, toBase64, CryptoStreamMode.Write))
                    using (var deflateStream = new DeflateStream(cryptoStream, GzipCompressionLevel, leaveOpen: true))
                        await next(deflateStream);
                }
                else
                    await next(stream);
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                throw;
            }
        }



        public async Task RecieveAsync(ConnectionContext context, RecieveDelegate next)
        {

            try
            {
                 if (SupportsGzipCompression)
                 {
                    using (var outputStream = new MemoryStream())
                    {
                        using (var fromBase64 = new FromBase64Transform())
                        using (var cryptoStream = new CryptoStream(context.Stream, fromBase64, CryptoStreamMode.Read))
                        using (var deflateStream = new DeflateStream(cryptoStream, CompressionMode.Decompress, leaveOpen: true))
                            await deflateStream.CopyToAsync(outputStream);

                        // Rewind the buffer so the next middleware reads the decompressed bytes
                        // from the start.
                        outputStream.Position = 0;
                        var ctx = new ConnectionContext(context.ClientWebSocket, outputStream);
                        await next(ctx);
                    }
                 }
                 else
                    await next(context); 
            }
            catch (Exception e)
            {
                // A bare throw keeps the original stack trace after the error is logged.
                _logger.LogError(e, e.Message);
                throw;
            }
        }
    }
}
