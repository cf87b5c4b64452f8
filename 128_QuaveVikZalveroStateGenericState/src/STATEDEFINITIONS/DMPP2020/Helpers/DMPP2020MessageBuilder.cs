/*
 * Builds a complete DMPP 2020 message as one uppercase hex string. BuildDMPP2020Message first
 * rewrites a dotted payload: it strips .RSN/ and .PPS/ segments, replaces the segment after the
 * first dot with client identifiers, inserts a correlation id, and appends option flags chosen by
 * query type and by whether Depart.State is MT. It then hex-encodes the payload. The encoded
 * payload is wrapped in a prolog, length fields, header length, function code, validation field,
 * an optional status code, a fixed 0001 field and an epilog. The DMPP2020ConversionHelper that
 * does the encoding shares this builder's EventBoard, and failures are posted there as errors.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Enums;
using System.Diagnostics;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Helpers
{
    public class DMPP2020MessageBuilder : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;

        private DMPP2020ConversionHelper _dmpp2020ConversionHelper;
        /// <summary>
        /// Only its Depart.State is read, to choose between the MT layout and the default layout.
        /// </summary>
        private QuasaLin _quasaLin;

        public DMPP2020MessageBuilder(EventBoard eventBoard, QuasaLin quasaLin)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _quasaLin = quasaLin;

            // The helper subscribes itself to the same board, so trace-on events reach both
            // objects and the helper's own conversion errors are posted there too.
            _dmpp2020ConversionHelper = new DMPP2020ConversionHelper(_eventBoard);
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// builds the DMPP message
        /// </summary>
        /// <returns>HEX representation of Byte[] string message</returns>
        public string BuildDMPP2020Message(string protocolTransactionId, string nextCorrelationID, string clientORI, string tDAC, DMPP2020FunctionCodeTypes dmpp2020FunctionCodeType, object statusCode, string payload, string autoDriverLookup, string autoImageLookup, string relatedSearchHit, string extendedDoBSearch, string clientMnemonic)
        {
            string dmpp2020Message = null;

            try
            {
                // The rewrite runs only for non-empty payloads that contain a dot. A bare payload
                // such as "00" goes straight to hex encoding.
                if ((!String.IsNullOrEmpty(payload)) && (payload.Contains(".")))
                {
                    int randomNexstar = 0;
                    int midNamePositionStart = 0;
                    int midNamePositionEnd = 0;
                    int midNamePositionDelim = 0;
                    string payloadSubSet = string.Empty;
                    string queryType = string.Empty;
                    string optionalAppends = string.Empty;
                    string correlationId = string.Empty;

                    #region RemoveRandomNexus
                    // IndexOf > 0 skips a match at position 0. The removed segment runs from its
                    // dot up to the next dot. For example, "AB.RSN/12.CD" finds the tag at 2 and
                    // the next dot 6 characters past index 3, leaving "AB" + ".CD" = "AB.CD". With
                    // no later dot, everything from the tag on is dropped.
                    if (payload.IndexOf(".RSN/") > 0)
                    {
                        randomNexstar = payload.IndexOf(".RSN/");
                        midNamePositionEnd = payload.Substring(randomNexstar + 1).IndexOf(".");

                        if (midNamePositionEnd > 0)
                        {
                            payload = payload.Substring(0, (randomNexstar)) + payload.Substring(randomNexstar + 1 + midNamePositionEnd);
                        }
                        else
                        {
                            payload = payload.Substring(0, (randomNexstar));
                        }
                    }
                    #endregion
                    #region RemoveRandomPPS
                    // Applies the same removal to a .PPS/ segment, working on the payload already
                    // stripped of .RSN/.
                    if (payload.IndexOf(".PPS/") > 0)
                    {
                        randomNexstar = payload.IndexOf(".PPS/");
                        midNamePositionEnd = payload.Substring(randomNexstar + 1).IndexOf(".");

                        if (midNamePositionEnd > 0)
                        {
                            payload = payload.Substring(0, randomNexstar) + payload.Substring(randomNexstar + 1 + midNamePositionEnd);
                        }
                        else
                        {
                            payload = payload.Substring(0, randomNexstar);
                        }
                    }
                    #endregion
                    // midNamePositionStart is just past the first dot, and midNamePositionEnd is
                    // the second dot counted from there. midNamePositionDelim and messageStart are
                    // the next dot and the next slash after that second dot. If the removals left
                    // no dot, IndexOf returns -1 and midNamePositionStart becomes 0.
                    midNamePositionStart = payload.IndexOf(".") + 1;   //Find the period.
                    midNamePositionEnd = payload.Substring(midNamePositionStart).IndexOf(".");
                    midNamePositionDelim = payload.Substring(midNamePositionStart + midNamePositionEnd + 1).IndexOf(".");
                    int messageStart = payload.Substring(midNamePositionStart + midNamePositionEnd + 1).IndexOf("/");

                    // queryType is the text before the first dot. It stays empty when the payload
                    // starts with a dot.
                    if (midNamePositionStart > 1)
                    {
                        queryType = payload.Substring(0, (midNamePositionStart - 1));
                    }

                    // A dot before the first slash means an extra segment is kept. For
                    // "DQ.XX.YY.OLN/1", delim is 2 and the slash is at 6, so payloadSubSet is
                    // ".YY." and delim becomes 3, which makes the tail ".OLN/1". With no further
                    // dot (delim -1), "DQ.XX.OLN/1" gives Substring(5, 1) = "." and delim 0.
                    if (midNamePositionDelim < messageStart)
                    {
                        payloadSubSet = payload.Substring(midNamePositionStart + midNamePositionEnd, midNamePositionDelim + 2);
                        midNamePositionDelim++;
                    }
                    else
                    {
                        // This branch is taken when the next dot lies after the slash or there is
                        // no slash. The tail then starts at the second dot.
                        payloadSubSet = ".";
                        midNamePositionDelim = 0;
                    }

                    // The correlation id stays empty when none is given. MT keeps it as is; other
                    // states right-pad it with zeros to at least ten characters, so "7" becomes
                    // "7000000000".
                    if (!String.IsNullOrEmpty(nextCorrelationID))
                    {
                        if (_quasaLin.Depart.State.ToUpper() == "MT")
                        {
                            correlationId = nextCorrelationID;
                        }
                        else
                        {
                            correlationId = nextCorrelationID.PadRight(10, '0');
                        }
                    }

                    // IND is added for every query type except RQ, DNQ, BQ, RNQ and UQ. It is Y
                    // only for the exact string "Y".
                    if ((queryType != "RQ") &&
                        (queryType != "DNQ") &&
                        (queryType != "BQ") &&
                        (queryType != "RNQ") &&
                        (queryType != "UQ"))
                    {
                        if (autoImageLookup == "Y")
                        {
                            optionalAppends = optionalAppends + ".IND/Y";
                        }
                        else
                        {
                            optionalAppends = optionalAppends + ".IND/N";
                        }
                    }

                    // RSH uses the same list without RQ, so RQ gets RSH but not IND.
                    if ((queryType != "DNQ") &&
                        (queryType != "BQ") &&
                        (queryType != "RNQ") &&
                        (queryType != "UQ"))
                    {
                        if (relatedSearchHit == "Y")
                        {
                            optionalAppends = optionalAppends + ".RSH/Y";
                        }
                        else
                        {
                            optionalAppends = optionalAppends + ".RSH/N";
                        }
                    }
                    // A null extendedDoBSearch also passes this test. EBS is added only for DQ and
                    // QW, and IndexOf < 1 lets it through when TXTOLN is absent or sits at index
                    // 0.
                    if (extendedDoBSearch != "" && extendedDoBSearch != "N")
                    {
                        if (queryType == "DQ" || queryType == "QW")
                        {
                            if (payload.IndexOf("TXTOLN") < 1)
                            {

                                optionalAppends = optionalAppends + ".EBS/" + extendedDoBSearch; 
                            }
                                
                        }

                    }

                    // Default case for "DQ.XX.OLN/123" with clientORI C1, tDAC T1, correlation 7
                    // and all flags N gives C1.DQ.T1.*7000000000.OLN/123.IND/N.RSH/N. MT instead
                    // starts with clientMnemonic and puts clientORI where tDAC would go.
                    if (_quasaLin.Depart.State.ToUpper() == "MT")
                    {
                        payload = clientMnemonic + "." + payload.Substring(0, midNamePositionStart) + clientORI + payloadSubSet + "*" + correlationId + payload.Substring(midNamePositionStart + midNamePositionEnd + midNamePositionDelim) + optionalAppends;
                    }
                    else //For now, any other parties get the default w/o the clientMeneumonic/"MT" domain envirionment
                    {
                        payload = clientORI + "." + payload.Substring(0, midNamePositionStart) + tDAC + payloadSubSet + "*" + correlationId + payload.Substring(midNamePositionStart + midNamePositionEnd + midNamePositionDelim) + optionalAppends;
                    }
                }

                string payloadHexString = string.Empty;

                // "00", in either case, is used as already-hex. All other text, including an empty
                // string, is encoded one byte per char into dashless hex. A null payload throws
                // here, and the method returns null.
                if (payload.ToUpper() == "00")
                {
                    payloadHexString = payload;
                }
                else
                {
                    byte[] payloadByteArray = _dmpp2020ConversionHelper.ConvertString2ByteArray(payload);
                    payloadHexString = _dmpp2020ConversionHelper.ByteArrayToHex(payloadByteArray, true);
                }
                string dmpp2020HEXMessage = string.Empty;
                dmpp2020HEXMessage = "FF00AA55";//prolog is a 4 byte hex "FF00AA55"
              
                // Both length fields are computed from the hex string, so two characters count as
                // one byte. For payload "00", total length is (48 + 2 + 8) / 2 = 29, written as
                // 0000001D, and data length is 2 / 2 = 1, written as 00000001.
                int totalLengthWithPayload = _dmpp2020ConversionHelper.GetTotalLengthWithPayloadAsInt32(payloadHexString);
                dmpp2020HEXMessage = dmpp2020HEXMessage + _dmpp2020ConversionHelper.GetTOTALLENGTHPaddedBufferAsHEX(totalLengthWithPayload); //+ padded hex for the above

                // After the fixed header length come the function code in four hex digits and
                // protocolTransactionId parsed as a decimal integer in eight hex digits, so "234"
                // becomes 000000EA. A non-numeric id throws FormatException, which is caught
                // below.
                dmpp2020HEXMessage = dmpp2020HEXMessage + "0010";//header length

                // appending the Function Code HEX
                dmpp2020HEXMessage = dmpp2020HEXMessage + _dmpp2020ConversionHelper.ConvertInt322HexWithPadding((int)dmpp2020FunctionCodeType, 4); //+ padded hex for the above

                // appending the Validation Field HEX
                dmpp2020HEXMessage = dmpp2020HEXMessage + _dmpp2020ConversionHelper.ConvertInt322HexWithPadding( Convert.ToInt32(protocolTransactionId), 8);

                //appending the DATALENGTH HEX RIGHT HERE...              
                int totalLengthOfPayload = _dmpp2020ConversionHelper.GetTotalLengthOfPayloadAsIn32(payloadHexString);
                dmpp2020HEXMessage = dmpp2020HEXMessage + _dmpp2020ConversionHelper.GetDATALENGTHPaddedBufferAsHEX(totalLengthOfPayload); //+ padded hex for the above

                // Only the two status enum types are written, each as four hex digits. Null or any
                // other object adds nothing.
                if (statusCode != null)
                {
                    if (statusCode is DMPP2020RequestStatusCodeTypes)
                    {
                        int requestStatusCodeTypeInt = (int)statusCode;
                        DMPP2020RequestStatusCodeTypes requestStatusCodeType = (DMPP2020RequestStatusCodeTypes)Enum.Parse(typeof(DMPP2020RequestStatusCodeTypes), requestStatusCodeTypeInt.ToString());
                        dmpp2020HEXMessage += _dmpp2020ConversionHelper.ConvertInt322HexWithPadding((int)requestStatusCodeType, 4);          
                    }
                    else if (statusCode is DMPP2020ResponseStatusCodeTypes)
                    {
                        int responseStatusCodeTypeInt = (int)statusCode;
                        DMPP2020ResponseStatusCodeTypes responseStatusCodeType = (DMPP2020ResponseStatusCodeTypes)Enum.Parse(typeof(DMPP2020ResponseStatusCodeTypes), responseStatusCodeTypeInt.ToString());
                        dmpp2020HEXMessage += _dmpp2020ConversionHelper.ConvertInt322HexWithPadding((int)responseStatusCodeType, 4); 
                    }
                }
                // This fixed four-character field sits where DMPP2020Message.GetMessageAsHex
                // places DESTINATION. It is followed by the payload hex and the 55AA00FF epilog.
                dmpp2020HEXMessage = dmpp2020HEXMessage + "0001";
                dmpp2020HEXMessage = dmpp2020HEXMessage + payloadHexString;
                dmpp2020HEXMessage = dmpp2020HEXMessage + "55AA00FF";
                dmpp2020Message = dmpp2020HEXMessage;
            }
            catch (Exception ex)
            {
                // Any failure in the rewrite or the framing ends here, and the method returns
                // null. The logged label reads BuildDMPP2020StatusCheckMessage.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020MessageBuilder", "BuildDMPP2020StatusCheckMessage - Exception", ex.ToString(), TraceLevel.Error));
            }
            return dmpp2020Message;
        }
    }
}
