/*
 * Turns a labelled inquiry text into an XmlDocument request for a vehicle registration lookup.
 * There are five variants: RVEH in-state, out-of-state and Canadian, and RVIN in-state and
 * out-of-state. Each method strips CRLF pairs, finds field markers such as "LIC/" with IndexOf,
 * cuts the text between consecutive markers, removes periods and trims. The values go into a BODY
 * after a HEADER filled from correlationId, futurePath, deviceORI, the current time and the class
 * field _sourceORI. The XDocument text then passes through TransformXml, loses its first two
 * characters and is loaded into a new XmlDocument; the methods need no call order and return null
 * on any exception.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    public partial class GalrotixOutgoingRequestBuilder : QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
    {
        #region RVEH
        /// <summary>
        /// Builds the in-state RVEH request from a query whose markers are written ".LIC/",
        /// ".LIT/", ".MOR/" and ".MIS/", each led by a period and expected in that order.
        /// </summary>
        public XmlDocument GetRVEHInState(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                //RVEH - IN STATE - BY REGQUEESTOR
                //LIT/PC,LIC/CARBON,MOR/CA,MIS/L999
                ////RVEH - IN STATE - BY MAKE AND MODEL
                ////LIT/PC,VMA/INTE,VYR/1964,MOR/AL,MIS/L000

                query = query.Replace("\r\n", "");
                string lic = string.Empty;
                string lit = string.Empty;
                string mor = string.Empty;
                string mis = string.Empty;
                // Each offset points just past its five-character marker. A missing marker makes
                // IndexOf return -1, so the offset becomes 4, and the slicing below then either
                // throws or reads from index 4.
                int intLic = query.IndexOf(".LIC/", 0) + 5;
                int intLit = query.IndexOf(".LIT/", 0) + 5;
                int intMor = query.IndexOf(".MOR/", 0) + 5;
                int intMis = query.IndexOf(".MIS/", 0) + 5;

                // Each value runs from its marker's end to the start of the next marker (that
                // offset minus 5), so the order must be LIC, LIT, MOR, MIS. Any other order gives
                // a negative length, Substring throws and the method returns null. For
                // "X.LIC/CARBON.LIT/PC.MOR/CA.MIS/L999", intLic is 6 and intLit is 17, so lic is
                // Substring(6, 6), which is "CARBON". Replace removes every period, including any
                // inside a value.
                lic = query.Substring(intLic, intLit - 5 - intLic).Replace(".", "").Trim();
                lit = query.Substring(intLit, intMor - 5 - intLit).Replace(".", "").Trim();
                mor = query.Substring(intMor, intMis - 5 - intMor).Replace(".", "").Trim();
                // MIS is the last field, so it takes everything after ".MIS/" up to the end of the
                // query; in the example above that is "L999".
                mis = query.Substring(intMis).Replace(".", "").Trim();

                string Action = string.Empty;
                // Action tells the receiver which inquiry kind this is; each of the five builders
                // sets its own fixed value.
                Action = "RegistrationInquiry_InState_ByRegistrationInformation_ForVehicle";

                // Local time formatted on a 24-hour clock, with no fraction and no offset, fills
                // the HEADER CreationTimestamp.
                DateTime dateTime = DateTime.Now;
                string CreationTimestamp = string.Empty;
                CreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dateTime);

                // The in-state RVEH request sends HistoryIndicator "true". The out-of-state and
                // Canadian variants send an empty string, and in-state RVIN sends "false".
                string HistoryIndicator = "true";
                string ST1 = "";

                // BODY carries Action, AgencyORI, HistoryIndicator and the parsed LIC, LIT and MIS
                // values. An argument of "" still produces its element, just with no text.
                // _sourceORI is the one HEADER value taken from the instance rather than from the
                // arguments.
                XDocument xmlPayload = new XDocument(
                new XElement("RVEH",
                new XElement("HEADER",
                    new XElement("HeaderVersion", 1),
                    new XElement("ServiceName", "RegistrationInquiry"),
                    new XElement("ServiceVersion", 1),
                    new XElement("TransactionName", "RVEH"),
                    new XElement("TransactionType", "RETRIEVE"),
                    new XElement("MessageID", correlationId),
                    new XElement("MessagePriority", 0),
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
                    new XElement("CreationTimestamp", CreationTimestamp),
                    new XElement("ExpiryPeriod", ""),
                    new XElement("ConfidentialityFlag", "OFF")
                ),
                new XElement("BODY",
                    new XElement("Action", Action),
                    new XElement("AgencyORI", agencyORI),
                    new XElement("HistoryIndicator", HistoryIndicator),
                    new XElement("LIC", lic),
                    new XElement("LIT", lit),
                    new XElement("MIS", mis)
                )
                )
                );

                // XDocument.ToString gives indented XML without a declaration. That text goes to
                // TransformXml, another member of this class, and only a non-empty result moves on
                // to parsing.
                string xmlSingleLine = TransformXml(xmlPayload.ToString());
                // Inside this branch the first two characters of the result are dropped before
                // parsing. A two-character result becomes empty and falls through to null. A
                // one-character result makes Substring throw, which also ends in null.
                if (!string.IsNullOrEmpty(xmlSingleLine))
                {
                    //Cleanary byte line - in GetPayloadFromMessage
                    xmlSingleLine = xmlSingleLine.Substring(2);
                    //0XEF + 1XBB + 1XBF + 1<>
                    //239	187	191	60

                    if (!string.IsNullOrEmpty(xmlSingleLine))
                    {
                        // Each call creates a fresh XmlDocument. LoadXml throws XmlException on
                        // malformed text, which lands in the catch below.
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlSingleLine);
                        // This is set after LoadXml, so it does not change how this text was
                        // parsed; it only applies to later Load or Save calls on xmlDoc.
                        xmlDoc.PreserveWhitespace = false;
                        return xmlDoc;
                    }
                }
            }
            catch 
            {
            }
            // Reached when any step throws, because the empty catch swallows the exception, or
            // when the transformed text is empty. Callers get null with no error detail.
            return null;
        }

        /// <summary>
        /// Builds the out-of-state RVEH request. The markers here mix forms: "LIC/" and "MIS/" are
        /// searched without a leading period, ".LIY/" and ".LIT/" with one. They must occur in the
        /// order LIC, LIY, LIT, MIS.
        /// </summary>
        public XmlDocument GetRVEHOutOfState(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                //--RVEH - OUT OF STATE - BY REGQUEESTOR
                ////LIC/CARBON,LIY/CA,LIT/PC,MIS/L999,OID/1234566,ORD/2012-12-01,LOD/2012-12-01,POP/Y,REA/41.

                //--RVEH - OUT OF STATE - BY MAKE AND MODEL
                ////LIT/PC,VMA/FORD,VYR/1964,MIS/L000,OID/9999,ORD/2012-12-01,LOD/2012-12-01,POP/Y,REA/41

                query = query.Replace("\r\n", "");
                string lic = string.Empty;
                string str05 = string.Empty;
                string lit = string.Empty;
                string mis = string.Empty;

                // Four-character markers add 4 and five-character ones add 5, so every offset
                // still lands just past its slash.
                int intLic = query.IndexOf("LIC/", 0) + 4;
                int intLiy = query.IndexOf(".LIY/", 0) + 5;
                int intLit = query.IndexOf(".LIT/", 0) + 5;
                int intMis = query.IndexOf("MIS/", 0) + 4;

                // Subtracting 4 from a period-led marker's offset makes the slice stop one
                // character later, so it keeps the separator before the next marker, and Replace
                // then removes it. Trace "WA,OR,ID,NV,CA.LIC/ABC.LIY/2020.LIT/PC.MIS/L999": intLic
                // is 19, intLiy 27, intLit 36 and intMis 43. That gives lic "ABC" (from "ABC."),
                // str05 "2020", lit "PC" (from "PC.") and mis "L999".
                lic = query.Substring(intLic, intLiy - 4 - intLic).Replace(".", "").Trim();
                str05 = query.Substring(intLiy, intLit - 5 - intLiy).Replace(".", "").Trim();
                lit = query.Substring(intLit, intMis - 4 - intLit).Replace(".", "").Trim();
                // mis keeps everything after "MIS/", so any text that follows it in the query
                // becomes part of MIS, with only periods removed.
                mis = query.Substring(intMis).Replace(".", "").Trim();

                string ST1 = string.Empty;
                string ST2 = string.Empty;
                string ST3 = string.Empty;
                string ST4 = string.Empty;
                string ST5 = string.Empty;

                // ST1 to ST4 come from the first four commas of the whole query, and ST5 from the
                // position of "LIC/". With fewer than four commas a search returns -1, Substring
                // gets a negative start, and the method returns null.
                int intST1 = query.IndexOf(",", 0);
                int intST2 = query.IndexOf(",", intST1 + 1);
                int intST3 = query.IndexOf(",", intST2 + 1);
                int intST4 = query.IndexOf(",", intST3 + 1);
                int intST5 = query.IndexOf("LIC/");
                string strSplitST1 = query.Substring(intST1 - 1, 1);
                // For each comma, the two characters before it become a state code, unless the
                // character just before it marks an empty slot: a period for the first comma, a
                // comma for the rest. In the trace above the commas sit at 2, 5, 8 and 11, giving
                // WA, OR, ID and NV.
                if (strSplitST1 != ".")
                {
                    ST1 = query.Substring(intST1 - 2, 2).Replace(".", "").Trim();
                }

                string strSplitST2 = query.Substring(intST2 - 1, 1);
                if (strSplitST2 != ",")
                {
                    ST2 = query.Substring(intST2 - 2, 2).Replace(".", "").Trim();
                }

                string strSplitST3 = query.Substring(intST3 - 1, 1);
                if (strSplitST3 != ",")
                {
                    ST3 = query.Substring(intST3 - 2, 2).Replace(".", "").Trim();
                }

                string strSplitST4 = query.Substring(intST4 - 1, 1);
                if (strSplitST4 != ",")
                {
                    ST4 = query.Substring(intST4 - 2, 2).Replace(".", "").Trim();
                }

                // ST5 skips the one separator right before "LIC/" and takes the two characters
                // before that. With "LIC/" at 15 and a period at 14, Substring(12, 2) yields "CA".
                string strSplitST5 = query.Substring(intST5 - 1, 1);
                if (strSplitST5 != ",")
                {
                    ST5 = query.Substring(intST5 - 3, 2).Replace(".", "").Trim();
                }


                string Action = string.Empty;
                Action = "RegistrationInquiry_OutOfState_ByRegistrationInformation_ForVehicle";

                DateTime dateTime = DateTime.Now;
                string CreationTimestamp = string.Empty;
                CreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dateTime);

                string HistoryIndicator = string.Empty;

                // BODY adds LIY (filled from str05) and ST1 to ST5 to the in-state fields, and
                // HistoryIndicator goes out empty.
                XDocument xmlPayload = new XDocument(
                new XElement("RVEH",
                new XElement("HEADER",
                    new XElement("HeaderVersion", 1),
                    new XElement("ServiceName", "RegistrationInquiry"),
                    new XElement("ServiceVersion", 1),
                    new XElement("TransactionName", "RVEH"),
                    new XElement("TransactionType", "RETRIEVE"),
                    new XElement("MessageID", correlationId),
                    new XElement("MessagePriority", 0),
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
                    new XElement("CreationTimestamp", CreationTimestamp),
                    new XElement("ExpiryPeriod", ""),
                    new XElement("ConfidentialityFlag", "OFF")
                ),
                new XElement("BODY",
                    new XElement("Action", Action),
                    new XElement("AgencyORI", agencyORI),
                    new XElement("HistoryIndicator", HistoryIndicator),
                    new XElement("LIC", lic),
                    new XElement("LIY", str05),
                    new XElement("LIT", lit),
                    new XElement("MIS", mis),
                    new XElement("ST1", ST1),
                    new XElement("ST2", ST2),
                    new XElement("ST3", ST3),
                    new XElement("ST4", ST4),
                    new XElement("ST5", ST5)

                )
                )
                );

                // Post-processing is the same as in the in-state builder: TransformXml, drop two
                // characters, load, or return null on failure.
                string xmlSingleLine = TransformXml(xmlPayload.ToString());
                if (!string.IsNullOrEmpty(xmlSingleLine))
                {
                    //Cleanary byte line - in GetPayloadFromMessage
                    xmlSingleLine = xmlSingleLine.Substring(2);
                    //0XEF + 1XBB + 1XBF + 1<>
                    //239	187	191	60

                    if (!string.IsNullOrEmpty(xmlSingleLine))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlSingleLine);
                        xmlDoc.PreserveWhitespace = false;
                        return xmlDoc;
                    }
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Builds the Canadian RVEH request from the markers "LIC/", "REASON/", "SIGHT/",
        /// "REQUESTOR'S NAME/" and "OPERATOR/", which must appear in that order.
        /// </summary>
        public XmlDocument GetRVEHCanadian(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                //RVEH - BY LIC *CANADIAN - BY REGQUEESTOR
                //SIGHT|N|LIC|ON|REA|RA|REQ|2014-06-26|OPR|119
                //SIGHT/Y,LIC/CARBON,REASON/RA,REQUEST DATE/2009-03-31,OPERATOR/L000,PROVINCE/ON
                query = query.Replace("\r\n", "");

                string lic = string.Empty;
                string reason = string.Empty;
                string sight = string.Empty;
                string requestor = string.Empty;
                string operatorID = string.Empty;

                // Each offset adds its marker's length (4, 7, 6, 17 and 9), and the slices below
                // subtract the next marker's length to find where that marker starts.
                int intLic = query.IndexOf("LIC/", 0) + 4;
                int inReason = query.IndexOf("REASON/", 0) + 7;
                int intSight = query.IndexOf("SIGHT/", 0) + 6;
                int intReqNm = query.IndexOf("REQUESTOR'S NAME/", 0) + 17;
                int intOper = query.IndexOf("OPERATOR/", 0) + 9;

                // Each slice runs up to the next marker and so keeps the separator before it,
                // which Replace strips. For "ON.LIC/ABC.REASON/RA.SIGHT/Y.REQUESTOR'S NAME/…",
                // intLic is 7 and inReason is 18, so lic is Substring(7, 4), "ABC.", which becomes
                // "ABC". In the same way reason becomes "RA" and sight "Y".
                lic = query.Substring(intLic, inReason - 7 - intLic).Replace(".", "").Trim();
                reason = query.Substring(inReason, intSight - 6 - inReason).Replace(".", "").Trim();
                sight = query.Substring(intSight, intReqNm - 17 - intSight).Replace(".", "").Trim();
                requestor = query.Substring(intReqNm, intOper - 9 - intReqNm).Replace(".", "").Trim();
                operatorID = query.Substring(intOper).Replace(".", "").Trim();

                string ST1 = string.Empty;
                // ST1 is the two characters ending one place before "LIC/", so it skips one
                // separator; in "ON.LIC/" that is "ON". If "LIC/" is absent or starts before index
                // 3, the start is negative and the method returns null.
                int intST1 = query.IndexOf("LIC/", 0);
                string strSplitST1 = query.Substring(intST1 - 3, 2);
                if (strSplitST1 != "")
                {
                    ST1 = query.Substring(intST1 - 3, 2).Replace(".", "").Trim();
                }

                string Action = string.Empty;
                Action = "RegistrationInquiry_Canada_ByRegistrationInformation";

                DateTime dateTime = DateTime.Now;
                string CreationTimestamp = string.Empty;
                CreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dateTime);

                string HistoryIndicator = string.Empty;
                // Maps "Y" and "N" to "true" and "false" for PropertySightedIndicator. Any other
                // parsed text, including an empty one, is sent unchanged.
                switch (sight)
                {
                    case "N":
                        sight = "false";
                        break;
                    case "Y":
                        sight = "true";
                        break;
                    default:
                        break;
                }

                // BODY carries sight as PropertySightedIndicator and reason as ReasonCode,
                // alongside LIC and ST1, with HistoryIndicator empty.
                XDocument xmlPayload = new XDocument(
                                new XElement("RVEH",
                                new XElement("HEADER",
                                    new XElement("HeaderVersion", 1),
                                    new XElement("ServiceName", "RegistrationInquiry"),
                                    new XElement("ServiceVersion", 1),
                                    new XElement("TransactionName", "RVEH"),
                                    new XElement("TransactionType", "RETRIEVE"),
                                    new XElement("MessageID", correlationId),
                                    new XElement("MessagePriority", 0),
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
                                    new XElement("CreationTimestamp", CreationTimestamp),
                                    new XElement("ExpiryPeriod", ""),
                                    new XElement("ConfidentialityFlag", "OFF")
                                ),
                                new XElement("BODY",
                                    new XElement("Action", Action),
                                    new XElement("AgencyORI", agencyORI),
                                    new XElement("HistoryIndicator", HistoryIndicator),
                                    new XElement("PropertySightedIndicator", sight),
                                    new XElement("ReasonCode", reason),
                                    new XElement("LIC", lic),                                    
                                    new XElement("ST1", ST1)                                  
                                )
                                )
                            );

                // Result handling matches the RVEH builders above.
                string xmlSingleLine = TransformXml(xmlPayload.ToString());
                if (!string.IsNullOrEmpty(xmlSingleLine))
                {
                    //Cleanary byte line - in GetPayloadFromMessage
                    xmlSingleLine = xmlSingleLine.Substring(2);
                    //0XEF + 1XBB + 1XBF + 1<>
                    //239	187	191	60

                    if (!string.IsNullOrEmpty(xmlSingleLine))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlSingleLine);
                        xmlDoc.PreserveWhitespace = false;
                        return xmlDoc;
                    }
                }
            }
            catch { }
            return null;
        }
        #endregion

        #region RVIN
        /// <summary>
        /// Builds the in-state RVIN request from ".CAR/" followed later by ".MIS/", both led by a
        /// period.
        /// </summary>
        public XmlDocument GetRVINInState(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            { 
                //RVIN - IN STATE - BY REGQUEESTOR
                //"CAR/12345678901234567,MIS/L999"
                query = query.Replace("\r\n", "");
                string car = string.Empty;
                string mis = string.Empty;
                
                // Trace "Q.CAR/123.MIS/L9": intCar is 6 and intMis is 14, so car is Substring(6,
                // 14 - 5 - 6), which is "123", and mis is "L9".
                int intCar = query.IndexOf(".CAR/", 0) + 5;
                int intMis = query.IndexOf(".MIS/", 0) + 5;
                
                car = query.Substring(intCar, intMis - 5 - intCar).Replace(".", "").Trim();
                mis = query.Substring(intMis).Replace(".", "").Trim();

                string Action = string.Empty;
                Action = "RegistrationInquiry_InState_ByVehicleInformation_ForVehicle";
                
                DateTime dateTime = DateTime.Now;
                string CreationTimestamp = string.Empty;
                CreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dateTime);

                string HistoryIndicator = "false";

                // The HEADER matches the RVEH builders except that the root element and
                // TransactionName are RVIN; BODY holds CAR and MIS.
                XDocument xmlPayload = new XDocument(
                new XElement("RVIN",
                new XElement("HEADER",
                    new XElement("HeaderVersion", 1),
                    new XElement("ServiceName", "RegistrationInquiry"),
                    new XElement("ServiceVersion", 1),
                    new XElement("TransactionName", "RVIN"),
                    new XElement("TransactionType", "RETRIEVE"),
                    new XElement("MessageID", correlationId),
                    new XElement("MessagePriority", 0),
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
                    new XElement("CreationTimestamp", CreationTimestamp),
                    new XElement("ExpiryPeriod", ""),
                    new XElement("ConfidentialityFlag", "OFF")
                ),
                new XElement("BODY",
                    new XElement("Action", Action),
                    new XElement("AgencyORI", agencyORI),
                    new XElement("HistoryIndicator", HistoryIndicator),
                    new XElement("CAR", car),
                    new XElement("MIS", mis)
                )
                )
                );

                // The same transform, two-character trim and load as in the other builders.
                string xmlSingleLine = TransformXml(xmlPayload.ToString());
                if (!string.IsNullOrEmpty(xmlSingleLine))
                {
                    //Cleanary byte line - in GetPayloadFromMessage
                    xmlSingleLine = xmlSingleLine.Substring(2);
                    //0XEF + 1XBB + 1XBF + 1<>
                    //239	187	191	60

                    if (!string.IsNullOrEmpty(xmlSingleLine))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlSingleLine);
                        xmlDoc.PreserveWhitespace = false;
                        return xmlDoc;
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Builds the out-of-state RVIN request with the same slicing and state-code scheme as
        /// GetRVEHOutOfState. The markers are "VIN/", ".VMA/", ".VYR/" and "MIS/", in that order,
        /// and "VIN/" anchors ST5.
        /// </summary>
        public XmlDocument GetRVINOutOfState(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                ////RVIN - OUT OF STATE - BY MAKE AND MODEL REST INQ
                ////VIN/JKMDU4A12VNP55030,VMA/SUBAR,VYR/2013,MIS/L000,OID/9999,ORD/2012-01-01,LOD/2012-01-01,POP/Y,REA/41
                query = query.Replace("\r\n", "");
                string vin = string.Empty;
                string vma = string.Empty;
                string vyr = string.Empty;                
                string mis = string.Empty;
                

                int intVin = query.IndexOf("VIN/", 0) + 4;
                int intVma = query.IndexOf(".VMA/", 0) + 5;
                int intVyr = query.IndexOf(".VYR/", 0) + 5;                
                int intMis = query.IndexOf("MIS/", 0) + 4;
                

                // For "WA,OR,ID,NV,CA.VIN/1.VMA/X.VYR/2013.MIS/L0", intVin is 19, intVma 25,
                // intVyr 31 and intMis 40. That gives vin "1" (from "1."), vma "X", vyr "2013"
                // (from "2013.") and mis "L0".
                vin = query.Substring(intVin, intVma - 4 - intVin).Replace(".", "").Trim();
                vma = query.Substring(intVma, intVyr - 5 - intVma).Replace(".", "").Trim();
                vyr = query.Substring(intVyr, intMis - 4 - intVyr).Replace(".", "").Trim();               
                mis = query.Substring(intMis).Replace(".", "").Trim();
               

                string ST1 = string.Empty;
                string ST2 = string.Empty;
                string ST3 = string.Empty;
                string ST4 = string.Empty;
                string ST5 = string.Empty;

                // As in GetRVEHOutOfState, the first four commas anywhere in the query supply ST1
                // to ST4; in the trace above they give WA, OR, ID and NV.
                int intST1 = query.IndexOf(",", 0);
                int intST2 = query.IndexOf(",", intST1 + 1);
                int intST3 = query.IndexOf(",", intST2 + 1);
                int intST4 = query.IndexOf(",", intST3 + 1);
                int intST5 = query.IndexOf("VIN/");
                string strSplitST1 = query.Substring(intST1 - 1, 1);
                if (strSplitST1 != ".")
                {
                    ST1 = query.Substring(intST1 - 2, 2).Replace(".", "").Trim();
                }

                string strSplitST2 = query.Substring(intST2 - 1, 1);
                if (strSplitST2 != ",")
                {
                    ST2 = query.Substring(intST2 - 2, 2).Replace(".", "").Trim();
                }

                string strSplitST3 = query.Substring(intST3 - 1, 1);
                if (strSplitST3 != ",")
                {
                    ST3 = query.Substring(intST3 - 2, 2).Replace(".", "").Trim();
                }

                string strSplitST4 = query.Substring(intST4 - 1, 1);
                if (strSplitST4 != ",")
                {
                    ST4 = query.Substring(intST4 - 2, 2).Replace(".", "").Trim();
                }

                // ST5 takes the two characters before the separator that precedes "VIN/", here
                // "CA". If "VIN/" is absent or sits at index 0 or 1, the start goes negative and
                // the method returns null.
                string strSplitST5 = query.Substring(intST5 - 1, 1);
                if (strSplitST5 != ",")
                {
                    ST5 = query.Substring(intST5 - 3, 2).Replace(".", "").Trim();
                }


                string Action = string.Empty;
                Action = "RegistrationInquiry_OutOfState_ByVehicleInformation_ForVehicle";
                DateTime dateTime = DateTime.Now;
                string CreationTimestamp = string.Empty;
                CreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dateTime);

                string HistoryIndicator = string.Empty;

                // BODY lists VIN, VMA, VYR and MIS, then ST1 to ST5, with HistoryIndicator empty.
                XDocument xmlPayload = new XDocument(
                new XElement("RVIN",
                new XElement("HEADER",
                    new XElement("HeaderVersion", 1),
                    new XElement("ServiceName", "RegistrationInquiry"),
                    new XElement("ServiceVersion", 1),
                    new XElement("TransactionName", "RVIN"),
                    new XElement("TransactionType", "RETRIEVE"),
                    new XElement("MessageID", correlationId),
                    new XElement("MessagePriority", 0),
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
                    new XElement("CreationTimestamp", CreationTimestamp),
                    new XElement("ExpiryPeriod", ""),
                    new XElement("ConfidentialityFlag", "OFF")
                ),
                new XElement("BODY",
                    new XElement("Action", Action),
                    new XElement("AgencyORI", agencyORI),
                    new XElement("HistoryIndicator", HistoryIndicator),
                    new XElement("VIN", vin),
                    new XElement("VMA", vma),
                    new XElement("VYR", vyr),                    
                    new XElement("MIS", mis),
                    new XElement("ST1", ST1),
                    new XElement("ST2", ST2),
                    new XElement("ST3", ST3),
                    new XElement("ST4", ST4),
                    new XElement("ST5", ST5)

                )
                )
                );

                // Result handling matches the other builders.
                string xmlSingleLine = TransformXml(xmlPayload.ToString());
                if (!string.IsNullOrEmpty(xmlSingleLine))
                {
                    //Cleanary byte line - in GetPayloadFromMessage
                    xmlSingleLine = xmlSingleLine.Substring(2);
                    //0XEF + 1XBB + 1XBF + 1<>
                    //239	187	191	60

                    if (!string.IsNullOrEmpty(xmlSingleLine))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlSingleLine);
                        xmlDoc.PreserveWhitespace = false;
                        return xmlDoc;
                    }
                }
            }
            catch { }
            // Returns null whenever any step above throws or the transformed text ends up empty.
            return null;
        }

       
        #endregion
    }
}
