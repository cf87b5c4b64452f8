/*
 * Converts between strings, bytes, hexadecimal text and 16- and 32-bit integers. Most methods wrap
 * the conversion in a try block, send any exception through WriteTrace and return a fallback
 * (null, an empty string or zero) instead of throwing, so a caller cannot tell a failure from a
 * genuine zero or empty result. HexToByteArray and ByteArrayToHex have no such handling and let
 * exceptions reach the caller, and ConvertHex2Ascii throws on null before its try. The trace
 * listener given to the constructor is only checked for null before tracing, and it is disposed
 * with this object.
 */
using System;
using System.Linq;
using System.Text;
using QuaveVik.Zalvero.TraceListener;

namespace QuaveVik.Zalvero.FoxTalkManager.Helpers
{
    public class FoxTalkConverter:IDisposable
    {
        #region Local Variables
        private bool _isDisposed = false;

        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;
        #endregion Local Variables

        #region Constructor
        public FoxTalkConverter(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
        }
        #endregion Constructor

        #region IDisposable pattern

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // Disposing the converter disposes the listener passed to its constructor, so
                    // any other holder of that same listener is left with a disposed object.
                    if (_tracelistener != null) { _tracelistener.Dispose(); }
                }

                _isDisposed = true;
            }
        }
        #endregion IDisposable pattern

        #region Method

        public byte[] ConvertString2ByteArray(string str)
        {
            byte[] bytestream = null;
            try
            {
                // ASCIIEncoding maps each character outside 0-127 to '?', so "é" becomes a single
                // 0x3F byte; a null str makes GetBytes throw, which is traced and leaves null as
                // the result.
                bytestream = new System.Text.ASCIIEncoding().GetBytes(str);
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertString2ByteArray", ex.ToString(), "Error"); }
            return bytestream;
        }

        public string ConvertByteArray2String(byte[] bytes)
        {
            string str = string.Empty;
            try
            {
                // Bytes above 0x7F decode to '?'; a null array throws inside the try and yields an
                // empty string.
                str = new System.Text.ASCIIEncoding().GetString(bytes);
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertByteArray2String", ex.ToString(), "Error"); }
            return str;
        }

        public string ConvertByteArray2Hex(byte[] bytes)
        {
            string hex = string.Empty;
            try
            {
                // Each byte becomes two uppercase hex digits with no separator, so {0x0A, 0xFF}
                // gives "0AFF"; a null array yields an empty string after tracing.
                hex = string.Join(string.Empty, Array.ConvertAll(bytes, x => x.ToString("X2")));
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertByteArray2Hex", ex.ToString(), "Error"); }
            return hex;
        }

        public ushort ConvertHex2UInt16(string hex)
        {
            ushort newNum = 0;
            try
            {
                // Parses base-16 text, so "1A2B" gives 6699; non-hex characters or values above
                // FFFF throw, get traced and leave 0.
                newNum = Convert.ToUInt16(hex, 16);
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertHex2UInt16", ex.ToString(), "Error"); }
            return newNum;
        }

        public uint ConvertHex2UInt32(string hex)
        {
            uint newNum = 0;
            try
            {
                newNum = Convert.ToUInt32(hex, 16);
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertHex2UInt32", ex.ToString(), "Error"); }
            return newNum;
        }

        public short ConvertHex2Int16(string hex)
        {
            short newNum = 0;
            try
            {
                // Signed parsing reads the digits as a two's-complement bit pattern, so "FFFF"
                // gives -1 and "8000" gives -32768 rather than overflowing.
                newNum = Convert.ToInt16(hex, 16);
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertHex2Int16", ex.ToString(), "Error"); }
            return newNum;
        }

        public int ConvertHex2Int32(string hex)
        {
            int newNum = 0;
            try
            {
                newNum = Convert.ToInt32(hex, 16);
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertHex2Int32", ex.ToString(), "Error"); }
            return newNum;
        }

        public string ConvertUInt162HexWithPadding(ushort number, int totalLength)
        {
            string hex = string.Empty;
            try
            {
                // toPad plus the digit count always equals totalLength, so the format becomes "X"
                // followed by totalLength: 255 with totalLength 4 has "FF" (2 digits), toPad 2,
                // and yields "00FF".
                int toPad = totalLength - number.ToString("X").Length;
                int length = number.ToString("X").Length + toPad;
                // The precision specifier only pads and never truncates, so 0x1234 with
                // totalLength 2 still returns "1234".
                hex = number.ToString("X" + length.ToString());
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertUInt162HexWithPadding", ex.ToString(), "Error"); }
            return hex;
        }

        public string ConvertUInt322HexWithPadding(uint number, int totalLength)
        {
            string hex = string.Empty;
            try
            {
                int toPad = totalLength - number.ToString("X").Length;
                int length = number.ToString("X").Length + toPad;
                hex = number.ToString("X" + length.ToString());
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertUInt322HexWithPadding", ex.ToString(), "Error"); }
            return hex;
        }

        public string ConvertInt162HexWithPadding(short number, int totalLength)
        {
            string hex = string.Empty;
            try
            {
                int toPad = totalLength - number.ToString("X").Length;
                int length = number.ToString("X").Length + toPad;
                // A negative short formats as its 16-bit two's-complement pattern, so -1 gives
                // "FFFF", and for the int version below -1 gives "FFFFFFFF".
                hex = number.ToString("X" + length.ToString());
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertInt162HexWithPadding", ex.ToString(), "Error"); }

            return hex;
        }

        public string ConvertInt322HexWithPadding(int number, int totalLength)
        {
            string hex = string.Empty;
            try
            {
                int toPad = totalLength - number.ToString("X").Length;
                int length = number.ToString("X").Length + toPad;
                hex = number.ToString("X" + length.ToString());
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertInt322HexWithPadding", ex.ToString(), "Error"); }
            return hex;
        }

        public string ConvertHex2Ascii(string hex)
        {
            string ascii = string.Empty;
            // A null hex throws here, outside the try, so that exception reaches the caller.
            char[] charValues = hex.ToCharArray();
            int length = charValues.Length;

            System.Text.StringBuilder sb = new StringBuilder();


            // The loop bound length - 1 drops an unpaired last character, so "41424" gives "AB"; a
            // non-hex pair throws partway and the catch keeps what was already appended, so "41ZZ"
            // returns "A".
            try
            {
                // Advance two characters at a time in the loop.
                for (int i = 0; i < length - 1; i += 2)
                {
                    // Take two adjacent characters from the source string.
                    string substring = new string(charValues, i, 2);
                    // Find the ASCII code for the number represented by the two characters.
                    // Note the string is passed to ToInt32 as hexBase (16).
                    // Append the casted :
                    // Int32 value to the result string.
                    sb.Append((char)Convert.ToInt32(substring, 16));
                }
            }
            catch (System.Exception ex)
            { WriteTrace("FoxTalkConverter", "Exception - ConvertHex2Ascii", ex.ToString(), "Error"); }

            return sb.ToString();
        }

        public byte[] HexToByteArray(string hex)
        {
            // Takes every even index and parses the two characters there, so "0AFF" gives {0x0A,
            // 0xFF}; with no try block, an odd length makes Substring throw on the last index and
            // a non-hex pair throws FormatException, both reaching the caller.
            return Enumerable.Range(0, hex.Length)
                     .Where(x => x % 2 == 0)
                     .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                     .ToArray();
        }

        public string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            // BitConverter separates bytes with hyphens ("0A-FF"); removing them gives the same
            // text as ConvertByteArray2Hex, but here a null packet throws instead of being traced.
            string hex = BitConverter.ToString(packet);
            if (removeBreaks) { hex = hex.Replace("-", ""); }
            return hex;

        }
        #endregion Method

        #region Trace
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            // Tracing depends only on the listener being non-null and writes through the static
            // Trace class as "ClassName-X : MethodName-Y : TraceMessage-Z" under the given
            // category, reaching whatever listeners Trace has registered.
            if (_tracelistener != null)
            { System.Diagnostics.Trace.WriteLine("ClassName-" + className + " : " + "MethodName-" + methodName + " : " + "TraceMessage-" + traceMessage, category); }
        }
        #endregion Trace
    }
}
