using System;
using System.Linq;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Enums;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Helpers
{
    /// <summary>
    /// Holds the frame fields as ready-made hex strings and joins them in protocol order. It
    /// computes no lengths, so TOTALLENGTH and DATALENGTH must already agree with PAYLOAD.
    /// </summary>
    public class DMPP2020Message
    {
        public DMPP2020Message()
        {

        }
        public string STX { get; set; } // prolog is a 4 byte HEX "FF00AA55"
        public string TOTALLENGTH { get; set; } // represent the length of the  message, including the length of the protocol overhead + also inncludes the user payload; the length is represented using 4 bytes (8 HEX characters).  PADDED HEADER LENGTH,"00-00-2C-EA
        public string HEADERLENGTH { get; set; } // represent the length of protocol header and this value will be constant to 0x10 for any message type; the length is represented using 2 bytes (4 HEX characters) "00-10"
        public DMPP2020FunctionCodeTypes FUNCTIONCODE { get; set; } // indicates the type of the message and the content of the message.  "00-01" - Status Check Request Message
        public string VALIDATIONFIELD { get; set; } // "00-00-00-EA"
        public string DATALENGTH { get; set; } // represent the length of payload.  The length is represented using 4 bytes (8 hex characters). "00-00-01-2C" 
        /// <summary>
        /// Only DMPP2020RequestStatusCodeTypes or DMPP2020ResponseStatusCodeTypes values are
        /// written. A null value or any other type leaves the field out of the hex.
        /// </summary>
        public object STATUSCODE { get; set; } // supported enumerated status codes for the Outbound DMPP 2020 interface.
        public string DESTINATION { get; set; }
        public string PAYLOAD { get; set; } // payload being sent to DMPP // Status Check Request (RQ)::= "00" 
        public string ETX { get; set; } // postlog contains 4 bytes hex "55-AA-00-FF" 

        /// <summary>
        /// returns the DMPP 2020 Message as a HEX string
        /// </summary>
        public string GetMessageAsHex()
        {
            string dmpp2020HEXMessage = string.Empty;

            // Unset string fields concatenate as nothing, so each field left null shortens the
            // frame without raising an error.
            dmpp2020HEXMessage = STX; //FF00AA55
            dmpp2020HEXMessage += TOTALLENGTH; //0000001C
            dmpp2020HEXMessage += HEADERLENGTH; //0010
            // The function code is written as 4 hex characters, e.g. 1 gives "0001".
            dmpp2020HEXMessage += ConvertInt322HexWithPadding((int)FUNCTIONCODE, 4); //0001
            dmpp2020HEXMessage += VALIDATIONFIELD; //00000000
            dmpp2020HEXMessage += DATALENGTH; //00000002
            if (this.STATUSCODE != null)
            {
                if (this.STATUSCODE is DMPP2020RequestStatusCodeTypes)
                {
                    // Unboxing to int requires the enum's underlying type to be int. Parsing the
                    // numeric text returns the same value even when no member is defined for it,
                    // so the field is simply the number as 4 hex characters.
                    int requestStatusCodeTypeInt = (int)STATUSCODE;
                    DMPP2020RequestStatusCodeTypes requestStatusCodeType = (DMPP2020RequestStatusCodeTypes)Enum.Parse(typeof(DMPP2020RequestStatusCodeTypes), requestStatusCodeTypeInt.ToString());
                    dmpp2020HEXMessage += ConvertInt322HexWithPadding((int)requestStatusCodeType, 4);
                }
                else if (this.STATUSCODE is DMPP2020ResponseStatusCodeTypes)
                {
                    int responseStatusCodeTypeInt = (int)STATUSCODE;
                    DMPP2020ResponseStatusCodeTypes responseStatusCodeType = (DMPP2020ResponseStatusCodeTypes)Enum.Parse(typeof(DMPP2020ResponseStatusCodeTypes), responseStatusCodeTypeInt.ToString());
                    dmpp2020HEXMessage += ConvertInt322HexWithPadding((int)responseStatusCodeType, 4);
                }

            }
            // DESTINATION is appended as is, with no padding or length check.
            dmpp2020HEXMessage += DESTINATION;
            dmpp2020HEXMessage += PAYLOAD; //00
            dmpp2020HEXMessage += ETX; //55AA00FF
            return dmpp2020HEXMessage;
        }

        /// <summary>
        /// returns the payload as a HEX string
        /// </summary>
        public string GetDMPP2020PayloadAsHex()
        {
            string dmpp2020PayloadAsHex = string.Empty;

            dmpp2020PayloadAsHex = PAYLOAD;

            return dmpp2020PayloadAsHex;
        }

        /// <summary>
        /// returns the payload as a string
        /// </summary>
        public string GetDMPP2020PayloadAsString()
        {
            string dmpp2020PayloadAsString = string.Empty;

            // PAYLOAD must be even-length hex. An odd length, non-hex characters or null throw out
            // of this method.
            byte[] payloadByteArray = HexToByteArray(PAYLOAD);

            string payloadAsString = ConvertByteArray2String(payloadByteArray);

            dmpp2020PayloadAsString = payloadAsString;

            return dmpp2020PayloadAsString;
        }

        #region MESSAGE_CONVERSION_HELPER_METHODS
        /// <summary>
        /// Uses the same padding rule as the helper's copy, but has no catch, so a format failure
        /// propagates to the caller.
        /// </summary>
        string ConvertInt322HexWithPadding(int number, int totalLength)
        {
            string hexNumberStr = string.Empty;

            int differenceInTotalLengthAndStringLength = totalLength - number.ToString("X").Length;
            int lengthOfHex = number.ToString("X").Length + differenceInTotalLengthAndStringLength;

            hexNumberStr = number.ToString("X" + lengthOfHex.ToString());

            return hexNumberStr;
        }

        /// <summary>
        /// converts HEX to byte[]
        /// </summary>
        /// <param name="hex">input string containing valid HEX to be converted to byte[]</param>
        /// <returns>byte[]</returns>
        byte[] HexToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                         .Where(x => x % 2 == 0)
                         .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                         .ToArray();
        }

        /// <summary>
        /// converts the byte[] passed in to a string and returns it
        /// </summary>
        /// <param name="bytes">input byte[]</param>
        string ConvertByteArray2String(byte[] bytes)
        {
            string byteArray2String = string.Empty;

            for (int i = 0; i < bytes.Length; i++)
            {
                byteArray2String += ((char)bytes[i]).ToString();
            }

            return byteArray2String;
        }
        #endregion MESSAGE_CONVERSION_HELPER_METHODS
    }
}
