/*
 * Converts hex strings to byte arrays and writes the bytes of a stream to a Serilog logger as
 * fixed-width hex lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Serilog.Events;

namespace Melvato.Lib.Helpers
{
    public static class Bytes
    {
        /// <summary>
        /// Each pair of characters is parsed in base 16: "0AFF" is read at positions 0 and 2,
        /// giving 0x0A and 0xFF. Null returns null and "" returns an empty array. An odd length
        /// makes the final Substring(x, 2) throw.
        /// </summary>
        public static byte[] HexStringToByteArray(string hexString) =>
            hexString == null ? null :
            hexString == "" ? new byte[0] :
            Enumerable.Range(0, hexString.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hexString.Substring(x, 2), 16)).ToArray();

        /// <summary>
        /// Reads the stream from its current position to its end in 1024-byte chunks. Each full
        /// line of bytesPerLine bytes is logged as dash-separated hex, such as "0A-FF". When read
        /// is false, nothing is read or logged.
        /// </summary>
        public static async Task LogStreamBytes(Serilog.ILogger logger, LogEventLevel level, Stream stream, int bytesPerLine = 32, bool read = true)
        {
            var buffer = new byte[1024];
            if (read)
            {
                var lineBuffer = Enumerable.Empty<byte>();
                int bytesRead = 0, bytesWrittenToLine = 0, b = 0;
                while ((bytesRead = await stream.ReadAsync(buffer, 0, 1024)) > 0)
                {
                    for (b = 0; b < bytesRead; )
                    {
                        // Takes the smaller of what is left in this chunk and the room left on the
                        // line. With bytesPerLine 32, 20 bytes already pending and 1024 bytes just
                        // read, advance is 12, which completes the line. A line can span two
                        // reads.
                        var advance = Math.Min(bytesRead - b, bytesPerLine - bytesWrittenToLine);
                        var allLineBytes = lineBuffer.Concat(buffer.Skip(b).Take(advance)
                            .Select(c => c)).ToArray();
                        bytesWrittenToLine += advance;
                        b += advance;

                        if (bytesWrittenToLine == bytesPerLine)
                        {
                            logger.Write(level, BitConverter.ToString(allLineBytes));
                            lineBuffer = Enumerable.Empty<byte>();
                            bytesWrittenToLine = 0;
                        }
                        else
                        {
                            lineBuffer = allLineBytes;
                        }
                    }
                }
                // Logs the final partial line, if any, after the stream is exhausted.
                if (lineBuffer.Any())
                    logger.Write(level, BitConverter.ToString(lineBuffer.ToArray()));
            }
        }
    }
}
