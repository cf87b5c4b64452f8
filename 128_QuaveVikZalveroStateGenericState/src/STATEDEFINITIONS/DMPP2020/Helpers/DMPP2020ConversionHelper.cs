/*
 * Converts between text, byte arrays, hex strings and integers, and computes the fixed-width hex
 * length fields that DMPP2020MessageBuilder places in each message. The constructor registers the
 * instance with the shared EventBoard. The board then calls EventBoard_EventPosted, which reacts
 * only to TraceOnEventArgs and stores the flag. The length and padding methods and
 * ConvertString2ByteArray catch their own exceptions, post a TraceWriteEventArgs at Error level to
 * the same board, and return a default of 0, an empty string or null. HexToByteArray,
 * ByteArrayToHex, ConvertByteArray2String and ConvertHex2Int32 have no catch, so their exceptions
 * reach the caller.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Diagnostics;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Helpers
{
    public class DMPP2020ConversionHelper : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the last value received in a TraceOnEventArgs, and stays false until one arrives.
        /// </summary>
        private bool _traceOn;

        public DMPP2020ConversionHelper(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here makes events posted to the board reach EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Every other event type is ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        public int GetTotalLengthWithPayloadAsInt32(string payload)
        {
            int totalLengthWithPayloadAsInt32 = 0;

            try
            {
                int M = payload.Length;
                int numerator = (48 + M + 8);
                // The division is done on ints before the result becomes decimal, so Math.Round
                // has nothing to round. For hex payload "00" (M = 2) the result is (48 + 2 + 8) /
                // 2 = 29. For M = 3 it is 59 / 2, which is also 29.
                decimal intermediateValue = numerator / 2;
                decimal hexValueOfPayload = Math.Round(intermediateValue);
                totalLengthWithPayloadAsInt32 = Convert.ToInt32(hexValueOfPayload);

            }
            catch (Exception ex)
            {
                // A null payload ends up here, and the method then returns 0.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020ConversionHelper", "GetTotalLengthWithPayloadAsInt32 - Exception", ex.ToString(), TraceLevel.Error));
            }

            return totalLengthWithPayloadAsInt32;
        }

        public string GetTOTALLENGTHPaddedBufferAsHEX(int totalLengthWithPayload)
        {
            string totalLengthHEX = string.Empty;
            try
            {
                // Every int fits in eight hex digits, so the result is always eight characters;
                // for example, 29 becomes "0000001D".
                totalLengthHEX = ConvertInt322HexWithPadding(totalLengthWithPayload, 8);
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020ConversionHelper", "GetTOTALLENGTHPaddedBufferAsHEX - Exception", ex.ToString(), TraceLevel.Error));
            }
            return totalLengthHEX;
        }

        public int GetTotalLengthOfPayloadAsIn32(string payload)
        {
            int totalLengthOfPayloadAsIn32 = 0;

            try
            {
                int M = payload.Length;

                // Integer division drops an odd last character: "00" gives 1, and "ABC" also gives
                // 1. For an even-length hex string the result is the byte count.
                decimal intermediateValue = M / 2;
                decimal hexValueOfPayload = Math.Round(intermediateValue);
                totalLengthOfPayloadAsIn32 = Convert.ToInt32(hexValueOfPayload);

            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020ConversionHelper", "GetTotalLengthOfPayloadAsIn32 - Exception", ex.ToString(), TraceLevel.Error));
            }

            return totalLengthOfPayloadAsIn32;
        }

        public string GetDATALENGTHPaddedBufferAsHEX(int totalLengthOfPayload)
        {
            string DataLengthHEX = string.Empty;

            try
            {
                DataLengthHEX = ConvertInt322HexWithPadding(totalLengthOfPayload, 8);
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020ConversionHelper", "GetDATALENGTHPaddedBufferAsHEX - Exception", ex.ToString(), TraceLevel.Error));
            }

            return DataLengthHEX;
        }

        public string ConvertInt322HexWithPadding(int number, int totalLength)
        {
            string hexNumberStr = string.Empty;

            try
            {
                // The difference cancels out, so lengthOfHex always equals totalLength and the
                // format string is "X" plus totalLength. For example, (26, 4) gives "X4" and
                // "001A". Values with more digits than totalLength are written in full, not cut.
                int differenceInTotalLengthAndStringLength = totalLength - number.ToString("X").Length;
                int lengthOfHex = number.ToString("X").Length + differenceInTotalLengthAndStringLength;

                hexNumberStr = number.ToString("X" + lengthOfHex.ToString());
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020ConversionHelper", "ConvertInt322HexWithPadding - Exception", ex.ToString(), TraceLevel.Error));
            }
            return hexNumberStr;
        }

        /// <summary>
        /// converts string to byte[]
        /// </summary>
        /// <param name="str">input string to be converted to byte[]</param>
        /// <returns>byte[]</returns>
        public byte[] ConvertString2ByteArray(string str)
        {
            byte[] byteArray = null;

            try
            {
                byteArray = new byte[str.Length];
                for (int i = 0; i < str.Length; i++)
                {
                    // Each UTF-16 char is narrowed to one byte. In the default unchecked context
                    // this keeps only its low eight bits, so characters above 255 do not come back
                    // unchanged from ConvertByteArray2String.
                    byteArray[i] = (byte)(str[i]);
                }
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020ConversionHelper", "ConvertString2ByteArray - Exception", ex.ToString(), TraceLevel.Error));
            }

            return byteArray;
        }

        /// <summary>
        /// converts HEX to byte[]
        /// </summary>
        /// <param name="hex">input string containing valid HEX to be converted to byte[]</param>
        /// <returns>byte[]</returns>
        public byte[] HexToByteArray(string hex)
        {
            // Parses the two characters at each even index as one base-16 byte, so "FF0A" gives {
            // 0xFF, 0x0A }. An odd-length string makes the last Substring call throw, and that
            // exception goes to the caller.
            return Enumerable.Range(0, hex.Length)
                            .Where(x => x % 2 == 0)
                            .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                            .ToArray();
        }

        /// <summary>
        /// converts an array of byte[] to human readable Hex byte[] string
        /// </summary>
        public string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            // BitConverter.ToString writes uppercase pairs joined by dashes, such as "FF-0A".
            // Removing the dashes gives "FF0A", the form the message builder appends.
            string byteArrayToHex = BitConverter.ToString(packet);

            if (removeBreaks) { byteArrayToHex = byteArrayToHex.Replace("-", ""); }

            return byteArrayToHex;
        }

        /// <summary>
        /// converts the byte[] passed in to a string and returns it
        /// </summary>
        /// <param name="bytes">input byte[]</param>
        /// <returns>string</returns>
        public string ConvertByteArray2String(byte[] bytes)
        {
            string byteArray2String = string.Empty;

            for (int i = 0; i < bytes.Length; i++)
            {
                // Each byte becomes the char with the same code (0–255), which reverses
                // ConvertString2ByteArray for text in that range.
                byteArray2String += ((char)bytes[i]).ToString();
            }

            return byteArray2String;
        }

        /// <summary>
        /// converts HEX (string) to Int32 and returns it
        /// </summary>
        /// <param name="hex">Input string</param>
        /// <returns>Int32</returns>
        public Int32 ConvertHex2Int32(string hex)
        {
            Int32 hex2int32 = 0;

            // Invalid digits throw to the caller. "FFFFFFFF" reads as -1, because eight-digit
            // values are taken as two's complement.
            hex2int32 = Convert.ToInt32(hex, 16);

            return hex2int32;

        }

    }
}
