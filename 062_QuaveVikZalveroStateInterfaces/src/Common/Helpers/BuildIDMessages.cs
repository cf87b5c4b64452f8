/*
 * Builds outgoing driver query messages from a fixed-position driver record. BuildOwnerQuery
 * checks that the device ID and payload are present, then takes a nine-character field at offset
 * 567 through GetOLNFromDriverQuery. It formats that field into a MessageFoxTalk keyed "DQ" with
 * type "BNDLE". Any failure inside it, whether the validation throw or a payload too short for the
 * substring, is caught and passed to WriteTrace, so callers get null instead of an exception.
 * IsAutoRunTypeMessage is a separate case-insensitive test on a source and key pair.
 */
using System;
using System.Diagnostics;

using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.State.Interfaces.API.Entry;

namespace QuaveVik.Zalvero.State.Interfaces.Common.Helpers
{
    internal class BuildIDMessages
    {
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        public BuildIDMessages(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            this._tracelistener = tracelistener;
            this._traceOn = traceOn;
        }

        #region isAutoRunType Methods

        /// <summary>
        /// Returns true only when source is "DMV" and mke is "RR" after upper-casing, so "dmv" and
        /// "Rr" also match. A null argument throws from ToUpper, because nothing here catches it.
        /// </summary>
        public bool IsAutoRunTypeMessage(string source, string mke)
        {
            bool b = false;
            bool sourceDMV = false;
            bool mkeRR = false;

            if (source.ToUpper() == "DMV")
                sourceDMV = true;

            if (mke.ToUpper() == "RR")
                mkeRR = true;

            if (sourceDMV & mkeRR)
                b = true;

            return b;
        }
        #endregion

        #region Build Driver Query Methods

        /// <summary>
        /// This Method is specific to FoxTalk->TTMB driver owner queries.  It's NOT generic.
        /// </summary>
        /// <param name="clientORI"></param>
        /// <param name="deviceID"></param>
        /// <param name="payload"></param>
        /// <param name="autoImageRequest"></param>
        /// <returns></returns>
        public MessageFoxTalk BuildOwnerQuery(string clientORI, string deviceID, string payload, bool autoImageRequest)
        {
            // Stays null unless every step below succeeds, so callers must check the result for
            // null.
            MessageFoxTalk returnMsg = null;
            string oln = string.Empty;
            try
            {
                // Only deviceID and payload are checked; clientORI is copied as given, even when
                // it is empty or null.
                if ((!string.IsNullOrEmpty(deviceID)) && (!string.IsNullOrEmpty(payload)))
                {
                    returnMsg = new MessageFoxTalk();
                    returnMsg.ClientOri = clientORI;
                    returnMsg.ClientMnemonic = string.Empty;
                    returnMsg.CorrelationID = string.Empty;
                    returnMsg.MessageKey = "DQ";
                    returnMsg.MessageType = "BNDLE";
                    // Throws ArgumentOutOfRangeException for a payload shorter than 576
                    // characters; the catch below turns that into a null return.
                    oln = GetOLNFromDriverQuery(payload);
                    // Example: deviceID "D1" and a field of "A12345678" give
                    // "DQ.D1.ID.TXTOLN/A12345678"; with autoImageRequest set, ".IMQ/Y" is
                    // appended.
                    if (!autoImageRequest)
                    {
                        returnMsg.Message = string.Format("DQ.{0}.ID.TXTOLN/{1}", deviceID, oln);
                    }
                    else
                    {
                        returnMsg.Message = string.Format("DQ.{0}.ID.TXTOLN/{1}.IMQ/Y", deviceID, oln);
                    }
                }
                else
                {
                    // Thrown only to reach the catch below; the full payload goes into the message
                    // and so into the trace output.
                    throw new Exception(string.Format("{0} : {1}-{2} : {3}-{4}", "Either the agencyORI or the OLN was empty",
                                                                                 "AgencyORI", deviceID,
                                                                                 "Payload", payload));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under category "Error" and swallowed, and the method
                // falls through to return null.
                WriteTrace("BuildIDMessages", "BuildOwnerQuery", string.Format("{0}-{1}",
                                                                               "Exception", ex.ToString()),
                                                                               "Error");
            }
            return returnMsg;
        }

        /// <summary>
        /// Method specific to the fixed-position driver record layout
        /// </summary>
        /// <param name="payload"></param>
        /// <returns></returns>
        private string GetOLNFromDriverQuery(string payload)
        {
            string return_oln = string.Empty;
            // Takes the characters at indexes 567 through 575, so the payload must hold at least
            // 576 characters.
            return_oln = payload.Substring(567, 9); 
            return return_oln;
        }
       #endregion

        #region Tracing Methods

        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            // A non-null listener is the only gate here; the text goes to the static Trace and
            // reaches whatever listeners are registered there.
            if (_tracelistener != null)
            {
                Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}",
                                                                 "ClassName", className,
                                                                 "MethodName", methodName,
                                                                 "TraceMessage", traceMessage),
                                                                 category);
            }
        }
        #endregion
    }
}
