/*
 * Splits one hex-encoded DMPP2020 message into its fixed header fields, its payload and its
 * trailer, and returns them as a DMPP2020Message. GetDMPP2020Message calls one ParseMessageForX
 * helper per field. Each helper converts the full hex string to bytes again and hands the bytes to
 * ParseHeaderAsHex, which cuts out the field by byte offset and re-encodes it as hex. The event
 * board is the shared channel in both directions: the parser listens on it for trace on/off events
 * and posts an Error-level trace event when a helper catches an exception. A failed field comes
 * back as an empty string instead of stopping the parse.
 */
using System;
using System.Diagnostics;
using System.Linq;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Enums;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Helpers
{
    /// <summary>
    /// Subscribes to the event board it is given, so it can react to TraceOnEventArgs posted there.
    /// </summary>
    public class DMPP2020MessageParser : IEventBoardSubscriber
    {
        #region Class Variables
        /// <summary>
        /// The board used both to receive trace switches and to post exception traces; it is also
        /// passed to the conversion helper.
        /// </summary>
        private readonly EventBoard _eventBoard;
        /// <summary>
        /// Set only through OnTraceOn; holds the most recent TraceOn value posted on the board and
        /// stays false until such an event arrives.
        /// </summary>
        private bool _traceOn;

        // This is used a lot so, why not leave it in scope?
        private readonly DMPP2020ConversionHelper _dmpp2020ConversionHelper;
        #endregion

        #region Class Methods
        /// <summary>
        /// Registers as a subscriber before the conversion helper exists, so a constructed parser
        /// already receives board events.
        /// </summary>
        public DMPP2020MessageParser(EventBoard eventBoard)
        {
            // save the eventboard
            _eventBoard = eventBoard;

            // subscribe to the msgEquipToServerEventBoard EventBoard for DMPP Props
            _eventBoard.AddSubscriber(this);

            // A single conversion helper serves every parse call on this instance and shares this
            // instance's event board.
            _dmpp2020ConversionHelper = new DMPP2020ConversionHelper(_eventBoard);
        }

        /// <summary>
        /// Board callback for every posted event; events other than TraceOnEventArgs fall through
        /// and are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Type test before the cast, so the cast on the next line cannot fail.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs) e);
                return;
            }
        }

        /// <summary>
        /// Overwrites the trace flag with the posted value, so the last event wins.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Builds the message field by field in wire order; the status code depends on the function
        /// code parsed earlier, so that order must be kept. Each ParseMessageForX call converts
        /// messageData separately, so the hex string is converted ten times per message. A field
        /// whose extraction throws comes back as an empty string, and the remaining fields are
        /// still parsed.
        /// </summary>
        public DMPP2020Message GetDMPP2020Message(string messageData)
        {
            #region Variables
            var dmpp2020Message = new DMPP2020Message();

            int iFunctionCode;
            int iStatusCode;
            #endregion

            // STEP 1: Parse out all available DMPP MESSAGE data

            // STX
            dmpp2020Message.STX = ParseMessageForSTX(messageData);

            // TOTALLENGTH
            dmpp2020Message.TOTALLENGTH = ParseMessageForTotalLength(messageData);

            // HEADERLENGTH
            dmpp2020Message.HEADERLENGTH = ParseMessageForHeaderLength(messageData);

            // FUNCTIONCODE
            iFunctionCode = _dmpp2020ConversionHelper.ConvertHex2Int32(ParseMessageForFunctionCode(messageData));
            // The function code hex is turned into an int and then into its decimal text, which
            // Enum.Parse maps to the enum value with that number. For example, hex "0003" becomes
            // 3, then "3", then the member whose value is 3.
            dmpp2020Message.FUNCTIONCODE = (DMPP2020FunctionCodeTypes) Enum.Parse(typeof (DMPP2020FunctionCodeTypes),
                                                                                  iFunctionCode.ToString());

            // VALIDATIONFIELD
            dmpp2020Message.VALIDATIONFIELD = ParseMessageForValidationField(messageData);

            // DATALENGTH
            dmpp2020Message.DATALENGTH = ParseMessageForDataLength(messageData);

            // ACTUAL STATUSCODE (AFTER CONVERSION)
            iStatusCode = _dmpp2020ConversionHelper.ConvertHex2Int32(ParseMessageForStatusCode(messageData));

            // DOES STATUSCODE HAVE A "REQUEST" (TO DMPP) OR "RESPONSE" (FROM DMPP) ENUM?
            switch (dmpp2020Message.FUNCTIONCODE)
            {
                // Negative acknowledgements and status responses read the status number as a
                // response code. The same number can mean a different member in the request enum
                // used below.
                case DMPP2020FunctionCodeTypes.MSG_NAK_FINAL:
                case DMPP2020FunctionCodeTypes.MSG_NAK_MORE:
                case DMPP2020FunctionCodeTypes.NAK:
                case DMPP2020FunctionCodeTypes.STATUS_RESPONSE:
                    dmpp2020Message.STATUSCODE = (DMPP2020ResponseStatusCodeTypes)
                                                  Enum.Parse(typeof(DMPP2020ResponseStatusCodeTypes), iStatusCode.ToString());
                    break;
                // Positive acknowledgements and status checks read the status number as a request
                // code. A function code in neither group leaves STATUSCODE unassigned by this
                // method.
                case DMPP2020FunctionCodeTypes.MSG_ACK_FINAL:
                case DMPP2020FunctionCodeTypes.MSG_ACK_MORE:
                case DMPP2020FunctionCodeTypes.ACK:
                case DMPP2020FunctionCodeTypes.STATUS_CHECK:
                    dmpp2020Message.STATUSCODE = (DMPP2020RequestStatusCodeTypes)
                                                  Enum.Parse(typeof(DMPP2020RequestStatusCodeTypes), iStatusCode.ToString());
                    break;
            }                       

            // DESTINATION
            dmpp2020Message.DESTINATION = ParseMessageForDestination(messageData);

            // PAYLOAD DATA (FOR TRANSPORT AS EXAMPLE)
            dmpp2020Message.PAYLOAD = ParseMessageForPayload(messageData);

            // ETX
            dmpp2020Message.ETX = ParseMessageForETX(messageData);


            // STEP 2: Return DmppMessage
            return dmpp2020Message;
        }

        /// <summary>
        /// Get STX as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForSTX(string messageMesage)
        {
            // Every ParseMessageForX helper follows this same pattern: start with an empty result,
            // convert the whole hex string to bytes, slice out one block, and on any exception
            // post an Error trace named after the helper and return the empty string.
            var sParsedData = string.Empty;

            try
            {
                // Conversion happens inside the try, so a string that cannot be converted is
                // traced and still yields an empty STX instead of throwing to the caller.
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.STX);
            }
            catch (Exception e)
            {
                // The exception text goes to the board as a TraceWriteEventArgs at Error level;
                // the caller only ever sees an empty string.
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser",
                                                              "ParseMessageForSTX - Exception", e.ToString(),
                                                              TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get TOTALLENGTH as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForTotalLength(string messageMesage)
        {
            var sParsedData = string.Empty;

            try
            {
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.TOTALLENGTH);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser",
                                                              "ParseMessageForTotalLength - Exception", e.ToString(),
                                                              TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get HEADERLENGTH as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForHeaderLength(string messageMesage)
        {
            var sParsedData = string.Empty;

            try
            {
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.HEADERLENGTH);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser",
                                                              "ParseMessageForHeaderLength - Exception", e.ToString(),
                                                              TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get FUNCTIONCODE as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForFunctionCode(string messageMesage)
        {
            var sParsedData = string.Empty;

            try
            {
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.FUNCTIONCODE);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser",
                                                              "ParseMessageForFunctionCode - Exception", e.ToString(),
                                                              TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get VALIDATIONFIELD as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForValidationField(string messageMesage)
        {
            var sParsedData = string.Empty;

            try
            {
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.VALIDATIONFIELD);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser",
                                                              "ParseMessageForValidationField - Exception", e.ToString(),
                                                              TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get DATALENGTH as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForDataLength(string messageMesage)
        {
            var sParsedData = string.Empty;

            try
            {
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.DATALENGTH);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser",
                                                              "ParseMessageForDataLength - Exception", e.ToString(),
                                                              TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get STATUSCODE as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForStatusCode(string messageMesage)
        {
            var sParsedData = string.Empty;

            try
            {
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.STATUSCODE);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser",
                                                              "ParseMessageForStatusCode - Exception", e.ToString(),
                                                              TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get DESTINATION as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForDestination(string messageMesage)
        {
            var sParsedData = string.Empty;

            try
            {
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.DESTINATION);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser",
                                                              "ParseMessageForDestination - Exception", e.ToString(),
                                                              TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get PAYLOAD as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForPayload(string messageMesage)
        {
            var sParsedData = string.Empty;

            try
            {
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.PAYLOAD);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser",
                                                              "ParseMessageForPayload - Exception", e.ToString(),
                                                              TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get ETX as String
        /// </summary>
        /// <param name="messageMesage"></param>
        /// <returns></returns>
        private string ParseMessageForETX(string messageMesage)
        {
            var sParsedData = string.Empty;

            try
            {
                var bMessageData = _dmpp2020ConversionHelper.HexToByteArray(messageMesage);
                sParsedData = ParseHeaderAsHex(bMessageData, DMPP2020MessageBlocks.ETX);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser", "ParseMessageForETX - Exception",
                                                              e.ToString(), TraceLevel.Error));
            }

            return sParsedData;
        }

        /// <summary>
        /// Get specific portion of messageData as String
        /// </summary>
        /// <param name="messageData"></param>
        /// <param name="messageBlocks"></param>
        /// <returns></returns>
        private string ParseHeaderAsHex(byte[] messageData, DMPP2020MessageBlocks messageBlocks)
        {
            // Stays empty if the switch matches no block or if slicing throws.
            var sParsedData = string.Empty;

            try
            {
                // Fixed layout: a 24-byte header (STX 0-3, TOTALLENGTH 4-7, HEADERLENGTH 8-9,
                // FUNCTIONCODE 10-11, VALIDATIONFIELD 12-15, DATALENGTH 16-19, STATUSCODE 20-21,
                // DESTINATION 22-23), then a variable payload, then a 4-byte ETX. The offsets are
                // hard-coded here and do not use the length fields read from the message.
                switch (messageBlocks)
                {
                    case DMPP2020MessageBlocks.STX:
                        // Take and Skip do not throw when the array is too short; a short message
                        // simply gives a shorter or empty field.
                        byte[] baSTX = messageData.Take(4).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baSTX, true);
                        break;
                    case DMPP2020MessageBlocks.TOTALLENGTH:
                        // Bytes 4-7, right after the 4-byte STX.
                        byte[] baTOTALLENGTH = messageData.Skip(4).Take(4).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baTOTALLENGTH, true);
                        break;
                    case DMPP2020MessageBlocks.HEADERLENGTH:
                        // Two bytes at offset 8.
                        byte[] baHEADERLENGTH = messageData.Skip(8).Take(2).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baHEADERLENGTH, true);
                        break;
                    case DMPP2020MessageBlocks.FUNCTIONCODE:
                        // Two bytes at offset 10; GetDMPP2020Message turns these into the function
                        // code enum.
                        byte[] baFUNCTIONCODE = messageData.Skip(10).Take(2).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baFUNCTIONCODE, true);
                        break;
                    case DMPP2020MessageBlocks.VALIDATIONFIELD:
                        // Four bytes at offset 12.
                        byte[] baVALIDATIONFIELD = messageData.Skip(12).Take(4).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baVALIDATIONFIELD, true);
                        break;
                    case DMPP2020MessageBlocks.DATALENGTH:
                        // Four bytes at offset 16.
                        byte[] baDATALENGTH = messageData.Skip(16).Take(4).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baDATALENGTH, true);
                        break;
                    case DMPP2020MessageBlocks.STATUSCODE:
                        // Two bytes at offset 20; how they are read depends on the function code.
                        byte[] baSTATUSCODE = messageData.Skip(20).Take(2).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baSTATUSCODE, true);
                        break;
                    case DMPP2020MessageBlocks.DESTINATION:
                        // Two bytes at offset 22, the last field of the 24-byte header.
                        byte[] baDESTINATION = messageData.Skip(22).Take(2).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baDESTINATION, true);
                        break;
                    case DMPP2020MessageBlocks.PAYLOAD:
                        // Everything between the 24-byte header and the 4-byte ETX. For a 30-byte
                        // message, Length - 28 = 2, so bytes 24-25 are taken. Under 28 bytes the
                        // count is zero or negative, and Take returns an empty payload.
                        byte[] baPAYLOAD = messageData.Skip(24).Take(messageData.Length - 28).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baPAYLOAD, true);
                        break;
                    case DMPP2020MessageBlocks.ETX:
                        // The last four bytes. For a 30-byte message this skips 26 bytes and takes
                        // bytes 26-29; if Length is under 4, the negative skip removes nothing.
                        byte[] baETX = messageData.Skip(messageData.Length - 4).Take(4).ToArray();
                        sParsedData = _dmpp2020ConversionHelper.ByteArrayToHex(baETX, true);
                        break;
                }
            }
            catch (Exception e)
            {
                // Posts the failure under this method's own name. The ParseMessageForX helpers
                // then just return the empty string and post nothing of their own.
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("DMPP2020MessageParser", "ParseHeaderAsHex - Exception",
                                                              e.ToString(), TraceLevel.Error));
            }

            return sParsedData;
        }
        #endregion
    }
}
