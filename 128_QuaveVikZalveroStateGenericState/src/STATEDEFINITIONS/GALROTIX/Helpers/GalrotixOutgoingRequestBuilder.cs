/*
 * Builds outgoing inquiry requests as XmlDocument objects from period-and-slash delimited query
 * strings. Each Get…Request method removes CRLF pairs, cuts field values out of the query between
 * or after fixed markers such as .TYP/ and .SER/, and places them in an XDocument with a fixed
 * HEADER and a BODY named after the inquiry. It then passes the serialized text to TransformXml,
 * drops the first two characters of the result and parses the rest. The header's SourceORI comes
 * from the SourceORI app setting, read once in the constructor, which also registers the builder
 * on the supplied EventBoard. Every builder returns null instead of throwing when extraction,
 * transformation or loading fails.
 */
using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using System.Xml.Linq;
using System.Xml.Xsl;


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    /// <summary>
    /// The Implementation of the OutgoingRequest Builder class
    /// for GALROTIX statemachine library.
    /// </summary>
    public partial class GalrotixOutgoingRequestBuilder : IEventBoardSubscriber
    {
        /// <summary>
        /// The board this builder registered itself on in the constructor; it is kept for the
        /// builder's lifetime.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Last trace flag delivered through OnTraceOn; it stays false until such an event arrives.
        /// </summary>
        private bool _traceOn;
        private XslCompiledTransform xsltTransform = new XslCompiledTransform();
        private XsltSettings xsltSettings = new XsltSettings();
        /// <summary>
        /// Copied into the SourceORI header element of every request. The constructor overwrites
        /// the empty-string initializer with the app setting, so a missing SourceORI key leaves
        /// this null, and XElement then writes an empty SourceORI element.
        /// </summary>
        private string _sourceORI = string.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="eventBoard"></param>
        public GalrotixOutgoingRequestBuilder(EventBoard eventBoard)
        {
            // A null eventBoard makes the AddSubscriber call below throw, so the constructor needs
            // a live board.
            _eventBoard = eventBoard;
            // Subscribing here means the board can reach this instance as soon as it is
            // constructed, before any request is built.
            _eventBoard.AddSubscriber(this);
            // Read only once, so a change to the setting after construction does not reach
            // requests built by this instance.
            _sourceORI = ConfigurationManager.AppSettings["SourceORI"];
        }

        /// <summary>
        /// Stores the flag carried by the event args; each event replaces the previous value rather
        /// than toggling it.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gets a request to be posted to the server based on the
        /// incoming parameters received.
        ///
        /// For the input paramater 'query' following can be passed,
        /// according to your code you can parse the query string and
        /// use the message keys, message types. If custom logic is to be
        /// build, decision is taken on the query string being passed.
        ///
        /// Parse the Programming Manual, to know about the message keys
        /// and message types.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="msgKey"></param>
        /// <param name="msgType"></param>
        /// <param name="deviceORI"></param>
        /// <param name="agencyORI"></param>
        /// <param name="correlationId"></param>
        /// <returns></returns>
        public XmlDocument GetAINQRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId,string futurePath)
        {            
            // Any exception below, from a null query, a missing or misordered marker, the
            // transform or LoadXml, is swallowed by the empty catch, so callers see only a null
            // result.
            try
            {
                // Removing CRLF pairs keeps a marker or value that was wrapped across lines
                // contiguous. A lone "\n" or "\r" is not removed, and Trim clears it only at the
                // ends of a value.
                query = query.Replace("\r\n", "");
                // IndexOf finds the first occurrence and returns -1 when the marker is absent, so
                // keyStart becomes 4 instead of signalling failure. Adding 5, the marker's length,
                // makes keyStart point at the first character of the value.
                int keyStart = query.IndexOf(".TYP/", 0) + 5;
                int keyStart1 = query.IndexOf(".SER/", 0) + 5;
                // The length runs from the TYP value to the start of ".SER/", found by stepping
                // back 5 from keyStart1. Example: for "AINQ.TYP/GUN.SER/12345." keyStart is 9 and
                // keyStart1 is 17, so the length is (17-5)-9 = 3, giving "GUN". If .SER/ precedes
                // .TYP/ or is missing, the length is negative and Substring throws.
                string keyValue = query.Substring(keyStart, ((keyStart1 - 5) - keyStart)).Replace(".", "").Trim();
                // Everything after .SER/ to the end of the query is the serial value. Every period
                // inside it is removed, not only a trailing one, so "12345." in the example above
                // becomes "12345".
                string msgValue = query.Substring(keyStart1).Replace(".", "").Trim();

                // Local time, formatted without a time-zone offset. Because string.Format uses the
                // current culture, the ':' separators follow that culture's time separator.
                DateTime dtCreationTimestamp = DateTime.Now;
                string strCreationTimestamp = string.Empty;
                strCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtCreationTimestamp);

                // The header fields are the same in all six builders apart from ServiceName and
                // TransactionName. Only correlationId, _sourceORI, futurePath, deviceORI and the
                // timestamp vary per call. A null argument passed as element content produces an
                // empty element rather than an exception.
                XDocument xDoc = new XDocument(new XElement("AINQ",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", "1"),
                        new XElement("ServiceName", "ArticleInquiry"),
                        new XElement("ServiceVersion", "1"),
                        new XElement("TransactionName", "AINQ"),
                        new XElement("TransactionType", "RETRIEVE"),
                        new XElement("MessageID", correlationId),
                        new XElement("MessagePriority", "0"),
                        new XElement("MessageType", "REQUEST"),
                        new XElement("RequestOriginator", "METRO"),
                        new XElement("SourceLogicalName", ""),
                        new XElement("DestinationLogicalName", "IJAPP"),
                        new XElement("NotificationDestinations", ""),
                        new XElement("SourceORI", _sourceORI),
                        new XElement("DestinationORI", ""),
                        new XElement("PayloadFormat", "cXML"),
                        new XElement("FuturePath", futurePath),
                        new XElement("PastPath", ""),
                        new XElement("DelayedResponsePath", ""),
                        new XElement("LogLevel", "ERROR"),
                        new XElement("ErrorID", ""),
                        new XElement("UserID", deviceORI),
                        new XElement("CreationTimestamp", strCreationTimestamp),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                      ),
                    new XElement("BODY",
                        new XElement("Action", "ArticleStolenInquiry_InState_Default"),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("TYP", keyValue),
                        new XElement("SER", msgValue)
                      )
                    )
                 );

                // XDocument.ToString yields indented XML text, which is the input TransformXml
                // receives. A null or empty result skips parsing and leads to the null return.
                string strRequestXML = TransformXml(xDoc.ToString());
                if (!string.IsNullOrEmpty(strRequestXML))
                {
                    // The first two characters of the transform output are discarded before
                    // parsing. An output of exactly two characters becomes empty and is rejected
                    // by the next check. A one-character output makes Substring throw, and the
                    // catch turns that into null.
                    strRequestXML = strRequestXML.Substring(2);
                    if (!string.IsNullOrEmpty(strRequestXML))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(strRequestXML);
                        // Because this is set after LoadXml, the parse just done used the default
                        // whitespace handling, and the setting governs only later loads or saves
                        // of this document.
                        doc.PreserveWhitespace = false;
                        return doc;
                    }
                }
            }
            catch
            { }
            // Reached on any failure or on an empty transform result, so null is the only failure
            // signal this method gives.
            return null;
        }

        public XmlDocument GetBINQRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId,string futurePath)
        {            
            try
            {
                query = query.Replace("\r\n", "");
                // Same extraction scheme as the article inquiry, but the markers are .REG/
                // followed by .BHN/, and they must appear in that order.
                int keyStart = query.IndexOf(".REG/", 0) + 5;
                int keyStart1 = query.IndexOf(".BHN/", 0) + 5;
                // Example: for "BINQ.REG/AB12.BHN/99." keyStart is 9 and keyStart1 is 18, so the
                // length is (18-5)-9 = 4, giving "AB12". The text after .BHN/ becomes "99" once
                // its period is removed.
                string keyValue = query.Substring(keyStart, ((keyStart1 - 5) - keyStart)).Replace(".", "").Trim();
                string msgValue = query.Substring(keyStart1).Replace(".", "").Trim();

                DateTime dtCreationTimestamp = DateTime.Now;
                string strCreationTimestamp = string.Empty;
                strCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtCreationTimestamp);

                // The header's ServiceName is "VehicleInquiry", the same value the VINQ builder
                // uses. The two requests are told apart by the root element, the TransactionName
                // and the BODY Action.
                XDocument xDoc = new XDocument(new XElement("BINQ",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", "1"),
                        new XElement("ServiceName", "VehicleInquiry"),
                        new XElement("ServiceVersion", "1"),
                        new XElement("TransactionName", "BINQ"),
                        new XElement("TransactionType", "RETRIEVE"),
                        new XElement("MessageID", correlationId),
                        new XElement("MessagePriority", "0"),
                        new XElement("MessageType", "REQUEST"),
                        new XElement("RequestOriginator", "METRO"),
                        new XElement("SourceLogicalName", ""),
                        new XElement("DestinationLogicalName", "IJAPP"),
                        new XElement("NotificationDestinations", ""),
                        new XElement("SourceORI", _sourceORI),
                        new XElement("DestinationORI", ""),
                        new XElement("PayloadFormat", "cXML"),
                        new XElement("FuturePath", futurePath),
                        new XElement("PastPath", ""),
                        new XElement("DelayedResponsePath", ""),
                        new XElement("LogLevel", "ERROR"),
                        new XElement("ErrorID", ""),
                        new XElement("UserID", deviceORI),
                        new XElement("CreationTimestamp", strCreationTimestamp),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                      ),
                    new XElement("BODY",
                        new XElement("Action", "BoatInquiry_InState_ByBoatInformation_Default"),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("REG", keyValue),
                        new XElement("BHN", msgValue)
                      )
                    )
                 );

                string strRequestXML = TransformXml(xDoc.ToString());
                if (!string.IsNullOrEmpty(strRequestXML))
                {
                    strRequestXML = strRequestXML.Substring(2);
                    if (!string.IsNullOrEmpty(strRequestXML))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(strRequestXML);
                        doc.PreserveWhitespace = false;
                        return doc;
                    }
                }
            }
            catch
            { }
            return null;
        }

        public XmlDocument GetQNICRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId,string futurePath)
        {            
            try
            {
                query = query.Replace("\r\n", "");
                // With only one marker there is no length to go negative. If ".NIC/" is absent,
                // keyStart is -1+5 = 4 and the value silently becomes the text from index 4
                // onward; only a query shorter than four characters makes Substring throw.
                int keyStart = query.IndexOf(".NIC/", 0) + 5;
                // Example: for "QNIC.NIC/1234.5." keyStart is 9, and Substring(9) gives "1234.5.",
                // which becomes "12345" because every period is removed.
                string msgValue = query.Substring(keyStart).Replace(".", "").Trim();

                DateTime dtCreationTimestamp = DateTime.Now;
                string strCreationTimestamp = string.Empty;
                strCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtCreationTimestamp);

                XDocument xDoc = new XDocument(new XElement("QNIC",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", "1"),
                        new XElement("ServiceName", "NICNumberInquiry"),
                        new XElement("ServiceVersion", "1"),
                        new XElement("TransactionName", "QNIC"),
                        new XElement("TransactionType", "RETRIEVE"),
                        new XElement("MessageID", correlationId),
                        new XElement("MessagePriority", "0"),
                        new XElement("MessageType", "REQUEST"),
                        new XElement("RequestOriginator", "METRO"),
                        new XElement("SourceLogicalName", ""),
                        new XElement("DestinationLogicalName", "IJAPP"),
                        new XElement("NotificationDestinations", ""),
                        new XElement("SourceORI", _sourceORI),
                        new XElement("DestinationORI", ""),
                        new XElement("PayloadFormat", "cXML"),
                        new XElement("FuturePath", futurePath),
                        new XElement("PastPath", ""),
                        new XElement("DelayedResponsePath", ""),
                        new XElement("LogLevel", "ERROR"),
                        new XElement("ErrorID", ""),
                        new XElement("UserID", deviceORI),
                        new XElement("CreationTimestamp", strCreationTimestamp),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                      ),
                    new XElement("BODY",
                        new XElement("Action", "NICNumberInquiry"),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("NIC", msgValue)
                      )
                    )
                 );

                string strRequestXML = TransformXml(xDoc.ToString());
                if (!string.IsNullOrEmpty(strRequestXML))
                {
                    strRequestXML = strRequestXML.Substring(2);
                    if (!string.IsNullOrEmpty(strRequestXML))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(strRequestXML);
                        doc.PreserveWhitespace = false;
                        return doc;
                    }
                }
            }
            catch
            { }
            return null;
        }

        public XmlDocument GetSINQRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId,string futurePath)
        {            
            try
            {
                query = query.Replace("\r\n", "");
                int keyStart = query.IndexOf(".TYP/", 0) + 5;
                int keyStart1 = query.IndexOf(".SER/", 0) + 5;
                // "DEN/" is searched without a leading period and offset by 4, so keyStart2 still
                // points just past its slash. The first "DEN/" anywhere in the query is used, even
                // one inside an earlier value.
                int keyStart2 = query.IndexOf("DEN/", 0) + 4;
                int keyStart3 = query.IndexOf(".ISS/", 0) + 5;

                string keyValue = query.Substring(keyStart, ((keyStart1 - 5) - keyStart)).Replace(".", "").Trim();
                // Subtracting 5 from keyStart2 ends the SER value at the character before "DEN/",
                // which the period normally fills. The four markers must appear in the order TYP,
                // SER, DEN, ISS, or a length goes negative and the method returns null.
                string msgValue = query.Substring(keyStart1, ((keyStart2 - 5) - keyStart1)).Replace(".", "").Trim();
                string msgValue1 = query.Substring(keyStart2, ((keyStart3 - 5) - keyStart2)).Replace(".", "").Trim();
                // Example: for "SINQ.TYP/CK.SER/77.DEN/100.ISS/BANK" the starts are 9, 16, 23 and
                // 31. TYP is Substring(9, 11-9) = "CK", SER is Substring(16, 18-16) = "77", DEN is
                // Substring(23, 26-23) = "100" and ISS is the rest, "BANK".
                string msgValue2 = query.Substring(keyStart3).Replace(".", "").Trim();

                DateTime dtCreationTimestamp = DateTime.Now;
                string strCreationTimestamp = string.Empty;
                strCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtCreationTimestamp);

                // The BODY carries four extracted values, more than any other builder here, in the
                // same order they are cut from the query.
                XDocument xDoc = new XDocument(new XElement("SINQ",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", "1"),
                        new XElement("ServiceName", "SecurityInquiry"),
                        new XElement("ServiceVersion", "1"),
                        new XElement("TransactionName", "SINQ"),
                        new XElement("TransactionType", "RETRIEVE"),
                        new XElement("MessageID", correlationId),
                        new XElement("MessagePriority", "0"),
                        new XElement("MessageType", "REQUEST"),
                        new XElement("RequestOriginator", "METRO"),
                        new XElement("SourceLogicalName", ""),
                        new XElement("DestinationLogicalName", "IJAPP"),
                        new XElement("NotificationDestinations", ""),
                        new XElement("SourceORI", _sourceORI),
                        new XElement("DestinationORI", ""),
                        new XElement("PayloadFormat", "cXML"),
                        new XElement("FuturePath", futurePath),
                        new XElement("PastPath", ""),
                        new XElement("DelayedResponsePath", ""),
                        new XElement("LogLevel", "ERROR"),
                        new XElement("ErrorID", ""),
                        new XElement("UserID", deviceORI),
                        new XElement("CreationTimestamp", strCreationTimestamp),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                      ),
                    new XElement("BODY",
                        new XElement("Action", "SecurityInquiry_InState_ByType_Default"),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("TYP", keyValue),
                        new XElement("SER", msgValue),
                        new XElement("DEN", msgValue1),
                        new XElement("ISS", msgValue2)
                      )
                    )
                 );

                string strRequestXML = TransformXml(xDoc.ToString());
                if (!string.IsNullOrEmpty(strRequestXML))
                {
                    strRequestXML = strRequestXML.Substring(2);
                    if (!string.IsNullOrEmpty(strRequestXML))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(strRequestXML);
                        doc.PreserveWhitespace = false;
                        return doc;
                    }
                }
            }
            catch
            { }
            return null;
        }

        public XmlDocument GetGINQRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId,string futurePath)
        {            
            try
            {
                query = query.Replace("\r\n", "");
                // Here .SER/ comes first, followed by .MAK/ and then .CAL/. The two inner values
                // are bounded by the next marker's start minus 5, and the CAL value runs to the
                // end of the query.
                int keyStart = query.IndexOf(".SER/", 0) + 5;
                int keyStart1 = query.IndexOf(".MAK/", 0) + 5;
                int keyStart2 = query.IndexOf(".CAL/", 0) + 5;

                // Example: for "GINQ.SER/X9.MAK/COLT.CAL/45." the starts are 9, 16 and 25. SER is
                // Substring(9, 11-9) = "X9", MAK is Substring(16, 20-16) = "COLT", and CAL is "45"
                // once its trailing period is removed.
                string keyValue = query.Substring(keyStart, ((keyStart1 - 5) - keyStart)).Replace(".", "").Trim();
                string msgValue = query.Substring(keyStart1, ((keyStart2 - 5) - keyStart1)).Replace(".", "").Trim();
                string msgValue1 = query.Substring(keyStart2).Replace(".", "").Trim();

                DateTime dtCreationTimestamp = DateTime.Now;
                string strCreationTimestamp = string.Empty;
                strCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtCreationTimestamp);

                // Unlike the article and security inquiries, where TYP comes first, the BODY order
                // here is SER, MAK, CAL.
                XDocument xDoc = new XDocument(new XElement("GINQ",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", "1"),
                        new XElement("ServiceName", "GunInquiry"),
                        new XElement("ServiceVersion", "1"),
                        new XElement("TransactionName", "GINQ"),
                        new XElement("TransactionType", "RETRIEVE"),
                        new XElement("MessageID", correlationId),
                        new XElement("MessagePriority", "0"),
                        new XElement("MessageType", "REQUEST"),
                        new XElement("RequestOriginator", "METRO"),
                        new XElement("SourceLogicalName", ""),
                        new XElement("DestinationLogicalName", "IJAPP"),
                        new XElement("NotificationDestinations", ""),
                        new XElement("SourceORI", _sourceORI),
                        new XElement("DestinationORI", ""),
                        new XElement("PayloadFormat", "cXML"),
                        new XElement("FuturePath", futurePath),
                        new XElement("PastPath", ""),
                        new XElement("DelayedResponsePath", ""),
                        new XElement("LogLevel", "ERROR"),
                        new XElement("ErrorID", ""),
                        new XElement("UserID", deviceORI),
                        new XElement("CreationTimestamp", strCreationTimestamp),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                      ),
                    new XElement("BODY",
                        new XElement("Action", "GunInquiry_InState_Default"),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("SER", keyValue),
                        new XElement("MAK", msgValue),
                        new XElement("CAL", msgValue1)
                      )
                    )
                 );

                string strRequestXML = TransformXml(xDoc.ToString());
                if (!string.IsNullOrEmpty(strRequestXML))
                {
                    strRequestXML = strRequestXML.Substring(2);
                    if (!string.IsNullOrEmpty(strRequestXML))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(strRequestXML);
                        doc.PreserveWhitespace = false;
                        return doc;
                    }
                }
            }
            catch
            { }
            return null;
        }

        public XmlDocument GetVINQRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId,string futurePath)
        {            
            try
            {
                query = query.Replace("\r\n", "");
                // The markers are .VIN/ then .MIS/, and both must be present and in that order for
                // the length below to be non-negative.
                int keyStart = query.IndexOf(".VIN/", 0) + 5;
                int keyStart1 = query.IndexOf(".MIS/", 0) + 5;
                // Example: for "VINQ.VIN/1HGCM.MIS/Y." keyStart is 9 and keyStart1 is 19, so the
                // length is (19-5)-9 = 5, giving "1HGCM". The MIS value is "Y" once the period is
                // removed.
                string keyValue = query.Substring(keyStart, ((keyStart1 - 5) - keyStart)).Replace(".", "").Trim();
                string msgValue = query.Substring(keyStart1).Replace(".", "").Trim();

                DateTime dtCreationTimestamp = DateTime.Now;
                string strCreationTimestamp = string.Empty;
                strCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtCreationTimestamp);

                // The root and TransactionName are VINQ, while ServiceName repeats the BINQ
                // builder's "VehicleInquiry". The BODY Action names the vehicle-information
                // lookup.
                XDocument xDoc = new XDocument(new XElement("VINQ",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", "1"),
                        new XElement("ServiceName", "VehicleInquiry"),
                        new XElement("ServiceVersion", "1"),
                        new XElement("TransactionName", "VINQ"),
                        new XElement("TransactionType", "RETRIEVE"),
                        new XElement("MessageID", correlationId),
                        new XElement("MessagePriority", "0"),
                        new XElement("MessageType", "REQUEST"),
                        new XElement("RequestOriginator", "METRO"),
                        new XElement("SourceLogicalName", ""),
                        new XElement("DestinationLogicalName", "IJAPP"),
                        new XElement("NotificationDestinations", ""),
                        new XElement("SourceORI", _sourceORI),
                        new XElement("DestinationORI", ""),
                        new XElement("PayloadFormat", "cXML"),
                        new XElement("FuturePath", futurePath),
                        new XElement("PastPath", ""),
                        new XElement("DelayedResponsePath", ""),
                        new XElement("LogLevel", "ERROR"),
                        new XElement("ErrorID", ""),
                        new XElement("UserID", deviceORI),
                        new XElement("CreationTimestamp", strCreationTimestamp),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                      ),
                    new XElement("BODY",
                        new XElement("Action", "VehicleInquiry_InState_ByVehicleInformation_Default"),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("VIN", keyValue),
                        new XElement("MIS", msgValue)
                      )
                    )
                 );

                string strRequestXML = TransformXml(xDoc.ToString());
                if (!string.IsNullOrEmpty(strRequestXML))
                {
                    // The same two-character trim as in the other builders, so this request's
                    // transform output must keep the same leading two characters for the remainder
                    // to parse.
                    strRequestXML = strRequestXML.Substring(2);
                    if (!string.IsNullOrEmpty(strRequestXML))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(strRequestXML);
                        doc.PreserveWhitespace = false;
                        return doc;
                    }
                }
            }
            catch
            { }
            // A null return here can mean any of these causes: a bad query, an empty transform
            // result, or XML that LoadXml rejected.
            return null;
        }
    }
}
