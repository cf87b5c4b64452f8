/*
 * Builds registration-inquiry request documents for boats and snowmobiles from a slash-delimited
 * query string, with one public method per inquiry kind. Each method removes line breaks and
 * slices field values out of the query between markers such as REG/, VIN/, BHN/, NAM/, .DOB/,
 * .SEX/ and MIS/. It reads a two-letter state from just before the first comma, defaulting to NY,
 * and the state picks the in-state or out-of-state action and transaction name. An XDocument with
 * a fixed HEADER, the class field _sourceORI, a local-time timestamp and a per-kind BODY is then
 * serialized and passed through TransformXml. The first two characters of that result are dropped
 * and the rest is loaded into the XmlDocument returned. Any exception along the way makes the
 * method return null.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    using System;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using WeakEvents.Interfaces;

    public partial class GalrotixOutgoingRequestBuilder : IEventBoardSubscriber
    {
        /// <summary>
        /// Gets the bveh.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="msgKey">The MSG key.</param>
        /// <param name="msgType">Type of the MSG.</param>
        /// <param name="deviceORI">The device ori.</param>
        /// <param name="agencyORI">The agency ori.</param>
        /// <param name="correlationId">The correlation id.</param>
        /// <returns>XmlDocument.</returns>
        public XmlDocument GetBVEH(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            // Every step runs inside this try, so a malformed query, a failing TransformXml call
            // or unparsable XML all reach the caller as a null return instead of an exception.
            try
            {
                // Line breaks are removed first so the marker offsets below are computed on one
                // continuous line; a null query throws here and yields null.
                query = query.Replace("\r\n", "");
                // IndexOf finds the first occurrence of the marker, and adding its length of 4
                // lands on the start of the value; if the marker is absent, IndexOf gives -1 and
                // the index becomes 3.
                int regIndex = query.IndexOf("REG/", 0) + 4;
                int misIndex = query.IndexOf("MIS/", 0) + 4;
                // Position of the first comma, whose two preceding characters hold the state code,
                // so a comma is required: with none, state is -1 and the Substring below throws.
                int state = query.IndexOf(",", 0);
                // The value runs from regIndex up to the start of the MIS/ marker (misIndex - 4),
                // then periods are stripped and spaces trimmed. Tracing "PA,REG/AB12.MIS/CHECK.":
                // regIndex is 7, misIndex is 16, the length is 12 - 7 = 5, giving "AB12." and then
                // "AB12". If MIS/ came before REG/, the length is negative and Substring throws.
                string regNo = query.Substring(regIndex, ((misIndex - 4) - regIndex)).Replace(".", "").Trim();
                // Everything after MIS/ to the end of the query becomes the MIS value with all
                // periods removed; in the example above this is "CHECK".
                string mis = query.Substring(misIndex).Replace(".", "").Trim();

                string stateST1T5 = string.Empty;
                string historyIndicator = string.Empty;
                string lit21 = string.Empty;
                // The character right before the comma decides the state: in "PA,REG/..." it is
                // "A", so the two characters "PA" are used, while a period there, as in
                // "AB.,REG/...", means no state was given. A comma at index 0 or 1 makes a start
                // index negative and the method returns null.
                string forIn = query.Substring(state - 1, 1);
                if (forIn != ".")
                {
                    stateST1T5 = query.Substring(state - 2, 2).Replace(".", "").Trim();
                }
                else
                {
                    // With no state before the comma, the request is treated as in-state NY.
                    stateST1T5 = "NY";
                }

                string action = string.Empty;
                string transType = string.Empty;
                // Only the exact string NY selects the in-state branch; any other code, including
                // one shortened by the period removal, goes out of state.
                if (stateST1T5 == "NY")
                {
                    action = "RegistrationInquiry_InState_ByRegistrationInformation_ForBoat";
                    transType = "RVEH";
                    // In-state boat requests send HistoryIndicator true and LIT 90; on the
                    // out-of-state path both stay empty strings and the elements are still
                    // written, just with no text.
                    historyIndicator = "true";
                    lit21 = "90";
                }
                else
                {
                    action = "RegistrationInquiry_OutOfState_ByRegistrationInformation_ForBoat";
                    transType = "BVEH";
                }
                // Local machine time, not UTC, formatted on a 24-hour clock, so 2:05:09 PM becomes
                // 14:05:09.
                DateTime date = System.DateTime.Now;
                string creationTimestamp = string.Empty;
                creationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", date);

                // The HEADER matches the other four builders except for TransactionName, while the
                // root name and BODY content differ per inquiry kind. MessageID comes from
                // correlationId and UserID from deviceORI, and element order here is the order
                // written into the XML.
                XDocument xDocument = new XDocument(
                new XElement("BVEH",
                  new XElement("HEADER",
                    new XElement("HeaderVersion", 1),
                    new XElement("ServiceName", "RegistrationInquiry"),
                    new XElement("ServiceVersion", 1),
                    new XElement("TransactionName", transType),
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
                    new XElement("CreationTimestamp", creationTimestamp),
                    new XElement("ExpiryPeriod", ""),
                    new XElement("ConfidentialityFlag", "OFF")),
                  new XElement("BODY",
                    new XElement("Action", action),
                    new XElement("AgencyORI", agencyORI),
                    new XElement("HistoryIndicator", historyIndicator),
                    new XElement("REG", regNo),
                    new XElement("LIT", lit21),
                    new XElement("MIS", mis),
                    new XElement("ST1", stateST1T5)
                    )));

                // TransformXml receives the serialized XDocument and returns a string; its output,
                // not the XDocument, is what gets loaded below.
                string xmlDoc = TransformXml(xDocument.ToString());

                // A null or empty transform result falls through to return null, and a
                // one-character result makes Substring(2) throw, which the catch also turns into
                // null.
                if (!string.IsNullOrEmpty(xmlDoc))
                {
                    // Remove the first two characters of the string (strangely placed
                    // at the beginning of the Xml string that prevents it from
                    // being loaded into the XmlDocument.
                    xmlDoc = xmlDoc.Substring(2);
                    // A result of exactly two characters leaves nothing after the cut and is
                    // treated as no document.
                    if (!string.IsNullOrEmpty(xmlDoc))
                    {
                        XmlDocument xdoc = new XmlDocument();
                        // LoadXml throws on malformed text, and the catch converts that into null.
                        xdoc.LoadXml(xmlDoc);
                        // Set after loading, so it bears on later Save calls rather than on how
                        // this string was parsed.
                        xdoc.PreserveWhitespace = false;
                        return xdoc;
                    }
                }

                // Reached when the transform gave nothing usable.
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the bvin.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="msgKey">The MSG key.</param>
        /// <param name="msgType">Type of the MSG.</param>
        /// <param name="deviceORI">The device ori.</param>
        /// <param name="agencyORI">The agency ori.</param>
        /// <param name="correlationId">The correlation id.</param>
        /// <returns>XmlDocument.</returns>
        public XmlDocument GetBVIN(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            // Same flow as GetBVEH, but the value is read from the BHN/ marker and no LIT element
            // is written.
            try
            {
                query = query.Replace("\r\n", "");
                // BHN/ is four characters, so 4 is added to land on the value, which runs until
                // the start of MIS/.
                int bhnIndex = query.IndexOf("BHN/", 0) + 4;
                int misIndex = query.IndexOf("MIS/", 0) + 4;
                int state = query.IndexOf(",", 0);
                // For "NY,BHN/X9.MIS/A.", bhnIndex is 7 and misIndex is 14, so the length is 3 and
                // "X9." becomes "X9"; MIS becomes "A" and the state NY.
                string bhn = query.Substring(bhnIndex, ((misIndex - 4) - bhnIndex)).Replace(".", "").Trim();
                string mis = query.Substring(misIndex).Replace(".", "").Trim();

                string stateST1T5 = string.Empty;
                string historyIndicator = string.Empty;
                // As in GetBVEH, the two characters before the first comma give the state, a
                // period there defaults it to NY, and a missing or too-early comma ends in null.
                string forIn = query.Substring(state - 1, 1);
                if (forIn != ".")
                {
                    stateST1T5 = query.Substring(state - 2, 2).Replace(".", "").Trim();
                }
                else
                {
                    stateST1T5 = "NY";
                }

                string action = string.Empty;
                string transType = string.Empty;
                // In-state boat requests by vehicle information use RVIN with HistoryIndicator
                // false; out of state the indicator is empty and TransactionName is BVIN.
                if (stateST1T5 == "NY")
                {
                    action = "RegistrationInquiry_InState_ByVehicleInformation_ForBoat";
                    transType = "RVIN";
                    historyIndicator = "false";
                }
                else
                {
                    action = "RegistrationInquiry_OutOfState_ByVehicleInformation_ForBoat";
                    transType = "BVIN";
                }

                DateTime date = System.DateTime.Now;
                string creationTimestamp = string.Empty;
                creationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", date);

                // Root element is BVIN, and the BODY carries BHN in place of REG with no LIT
                // element.
                XDocument xDocument = new XDocument(
                new XElement("BVIN",
                  new XElement("HEADER",
                    new XElement("HeaderVersion", 1),
                    new XElement("ServiceName", "RegistrationInquiry"),
                    new XElement("ServiceVersion", 1),
                    new XElement("TransactionName", transType),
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
                    new XElement("CreationTimestamp", creationTimestamp),
                    new XElement("ExpiryPeriod", ""),
                    new XElement("ConfidentialityFlag", "OFF")),
                  new XElement("BODY",
                    new XElement("Action", action),
                    new XElement("AgencyORI", agencyORI),
                    new XElement("HistoryIndicator", historyIndicator),
                    new XElement("BHN", bhn),
                    new XElement("MIS", mis),
                    new XElement("ST1", stateST1T5)
                    )));

                // Post-processing matches GetBVEH: transform, drop two characters, load, or return
                // null.
                string xmlDoc = TransformXml(xDocument.ToString());

                if (!string.IsNullOrEmpty(xmlDoc))
                {
                    // Remove the first two characters of the string (strangely placed
                    // at the beginning of the Xml string that prevents it from
                    // being loaded into the XmlDocument.
                    xmlDoc = xmlDoc.Substring(2);
                    if (!string.IsNullOrEmpty(xmlDoc))
                    {
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.LoadXml(xmlDoc);
                        xdoc.PreserveWhitespace = false;
                        return xdoc;
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the BNAM.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="msgKey">The MSG key.</param>
        /// <param name="msgType">Type of the MSG.</param>
        /// <param name="deviceORI">The device ori.</param>
        /// <param name="agencyORI">The agency ori.</param>
        /// <param name="correlationId">The correlation id.</param>
        /// <param name="futurePath">The future path.</param>
        /// <returns>XmlDocument.</returns>
        public XmlDocument GetBNAM(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            // Like the other builders, any failure in the parsing or loading below returns null.
            try
            {
                query = query.Replace("\r\n", "");
                // NAM/ and MIS/ are four characters long, while .DOB/ and .SEX/ include their
                // leading period and are five, hence the +5; the name ends where .DOB/ begins
                // (dobIndex - 5), so that period is not part of the name.
                int namIndex = query.IndexOf("NAM/", 0) + 4;
                int dobIndex = query.IndexOf(".DOB/", 0) + 5;
                int sexIndex = query.IndexOf(".SEX/", 0) + 5;
                int misIndex = query.IndexOf("MIS/", 0) + 4;
                int state = query.IndexOf(",", 0);
                string suff = string.Empty;
                string historyIndicator = string.Empty;
                // The whole name segment, with periods removed, goes to GetLastName, whose own
                // rules decide which part counts as the last name.
                string lname = GetLastName(query.Substring(namIndex, ((dobIndex - 5) - namIndex)).Replace(".", ""));
                // The last name is removed from the segment before GetFirstName sees it;
                // string.Replace removes every occurrence, including matches inside other name
                // parts, and throws if lname is empty, which ends in null.
                string fname = GetFirstName(query.Substring(namIndex, ((dobIndex - 5) - namIndex)).Replace(lname, "").Replace(".", ""));
                // Same peeling step: both the last and first names are removed before the middle
                // name is extracted.
                string mname = GetMiddleName(query.Substring(namIndex, ((dobIndex - 5) - namIndex)).Replace(lname, "").Replace(fname, "").Replace(".", ""));
                // The middle name is removed only when non-empty, because Replace with an empty
                // search string throws ArgumentException; without this branch every name with no
                // middle part would return null.
                if (!string.IsNullOrEmpty(mname))
                {
                    suff = (GetSuffixName(query.Substring(namIndex, ((dobIndex - 5) - namIndex)).Replace(lname, "").Replace(fname, "").Replace(mname, "").Replace(".", "")));
                }
                else
                {
                    suff = (GetSuffixName(query.Substring(namIndex, ((dobIndex - 5) - namIndex)).Replace(lname, "").Replace(fname, "").Replace(".", "")));
                }
                // Trimming happens after all the Replace calls, so the untrimmed values returned
                // by the helpers are what got removed from the segment.
                lname = lname.Trim();
                fname = fname.Trim();
                mname = mname.Trim();
                suff = suff.Trim();
                // DOB runs from after .DOB/ to the start of .SEX/, and the SEX value from after
                // .SEX/ to the start of MIS/; the markers must appear in the order NAM/, .DOB/,
                // .SEX/, MIS/ or a negative length makes Substring throw.
                string dob = query.Substring(dobIndex, ((sexIndex - 5) - dobIndex)).Replace(".", "").Trim();
                // The SEX field is held in a variable named restriction and written to the SEX
                // element.
                string restriction = query.Substring(sexIndex, ((misIndex - 4) - sexIndex)).Replace(".", "").Trim();
                string mis = query.Substring(misIndex).Replace(".", "").Trim();

                string stateST1T5 = string.Empty;
                // Same state rule as the other builders: two characters before the first comma, or
                // NY when a period precedes it.
                string forIn = query.Substring(state - 1, 1);
                if (forIn != ".")
                {
                    stateST1T5 = query.Substring(state - 2, 2).Replace(".", "").Trim();
                }
                else
                {
                    stateST1T5 = "NY";
                }

                string action = string.Empty;
                string transType = string.Empty;
                // Both branches set the same out-of-state person-information action and BNAM
                // transaction name, so the state reaches the request only through ST1, and
                // HistoryIndicator stays an empty string either way.
                if (stateST1T5 == "NY")
                {
                    action = "RegistrationInquiry_OutOfState_ByPersonInformation_ForBoat";
                    transType = "BNAM";
                }
                else
                {
                    action = "RegistrationInquiry_OutOfState_ByPersonInformation_ForBoat";
                    transType = "BNAM";
                }

                DateTime date = System.DateTime.Now;
                string creationTimestamp = string.Empty;
                creationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", date);

                // Root element is BNAM, and the BODY carries the four name parts, DOB, SEX and MIS
                // in that order before ST1.
                XDocument xDocument = new XDocument(
                new XElement("BNAM",
                  new XElement("HEADER",
                    new XElement("HeaderVersion", 1),
                    new XElement("ServiceName", "RegistrationInquiry"),
                    new XElement("ServiceVersion", 1),
                    new XElement("TransactionName", transType),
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
                    new XElement("CreationTimestamp", creationTimestamp),
                    new XElement("ExpiryPeriod", ""),
                    new XElement("ConfidentialityFlag", "OFF")),
                  new XElement("BODY",
                    new XElement("Action", action),
                    new XElement("AgencyORI", agencyORI),
                    new XElement("HistoryIndicator", historyIndicator),
                    new XElement("LNAME", lname),
                    new XElement("FNAME", fname),
                    new XElement("MNAME", mname),
                    new XElement("SUFNAME", suff),
                    new XElement("DOB", dob),
                    new XElement("SEX", restriction),
                    new XElement("MIS", mis),
                    new XElement("ST1", stateST1T5)
                    )));

                // Same transform, two-character cut and load as the other builders.
                string xmlDoc = TransformXml(xDocument.ToString());

                if (!string.IsNullOrEmpty(xmlDoc))
                {
                    // Remove the first two characters of the string (strangely placed
                    // at the beginning of the Xml string that prevents it from
                    // being loaded into the XmlDocument.
                    xmlDoc = xmlDoc.Substring(2);
                    if (!string.IsNullOrEmpty(xmlDoc))
                    {
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.LoadXml(xmlDoc);
                        xdoc.PreserveWhitespace = false;
                        return xdoc;
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the sveh.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="msgKey">The MSG key.</param>
        /// <param name="msgType">Type of the MSG.</param>
        /// <param name="deviceORI">The device ori.</param>
        /// <param name="agencyORI">The agency ori.</param>
        /// <param name="correlationId">The correlation id.</param>
        /// <returns>XmlDocument.</returns>
        public XmlDocument GetSVEH(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            // Mirrors GetBVEH for snowmobiles: the REG/ and MIS/ parsing and the state rule are
            // the same, while the action names, the out-of-state TransactionName SVEH and the
            // in-state LIT value differ.
            try
            {
                query = query.Replace("\r\n", "");
                int regIndex = query.IndexOf("REG/", 0) + 4;
                int misIndex = query.IndexOf("MIS/", 0) + 4;
                int state = query.IndexOf(",", 0);
                // Value between REG/ and the start of MIS/, with periods removed and spaces
                // trimmed, exactly as in GetBVEH.
                string regNo = query.Substring(regIndex, ((misIndex - 4) - regIndex)).Replace(".", "").Trim();
                string mis = query.Substring(misIndex).Replace(".", "").Trim();

                string stateST1T5 = string.Empty;
                string historyIndicator = string.Empty;
                string lit21 = string.Empty;
                string forIn = query.Substring(state - 1, 1);
                if (forIn != ".")
                {
                    stateST1T5 = query.Substring(state - 2, 2).Replace(".", "").Trim();
                }
                else
                {
                    stateST1T5 = "NY";
                }

                string action = string.Empty;
                string transType = string.Empty;
                // In-state snowmobile registration requests share the RVEH transaction name and
                // true HistoryIndicator with boats; besides the root element, the action string
                // and LIT 93 differ from the boat request.
                if (stateST1T5 == "NY")
                {
                    action = "RegistrationInquiry_InState_ByRegistrationInformation_ForSnowMobile";
                    transType = "RVEH";
                    historyIndicator = "true";
                    lit21 = "93";
                }
                else
                {
                    action = "RegistrationInquiry_OutOfState_ByRegistrationInformation_ForSnowMobile";
                    transType = "SVEH";
                }

                DateTime date = System.DateTime.Now;
                string creationTimestamp = string.Empty;
                creationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", date);

                // Root element is SVEH, and the BODY layout matches GetBVEH's.
                XDocument xDocument = new XDocument(
                new XElement("SVEH",
                  new XElement("HEADER",
                    new XElement("HeaderVersion", 1),
                    new XElement("ServiceName", "RegistrationInquiry"),
                    new XElement("ServiceVersion", 1),
                    new XElement("TransactionName", transType),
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
                    new XElement("CreationTimestamp", creationTimestamp),
                    new XElement("ExpiryPeriod", ""),
                    new XElement("ConfidentialityFlag", "OFF")),
                  new XElement("BODY",
                    new XElement("Action", action),
                    new XElement("AgencyORI", agencyORI),
                    new XElement("HistoryIndicator", historyIndicator),
                    new XElement("REG", regNo),
                    new XElement("LIT", lit21),
                    new XElement("MIS", mis),
                    new XElement("ST1", stateST1T5)
                    )));

                // Same transform, two-character cut and load as GetBVEH.
                string xmlDoc = TransformXml(xDocument.ToString());

                if (!string.IsNullOrEmpty(xmlDoc))
                {
                    // Remove the first two characters of the string (strangely placed
                    // at the beginning of the Xml string that prevents it from
                    // being loaded into the XmlDocument.
                    xmlDoc = xmlDoc.Substring(2);
                    if (!string.IsNullOrEmpty(xmlDoc))
                    {
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.LoadXml(xmlDoc);
                        xdoc.PreserveWhitespace = false;
                        return xdoc;
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the svin.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="msgKey">The MSG key.</param>
        /// <param name="msgType">Type of the MSG.</param>
        /// <param name="deviceORI">The device ori.</param>
        /// <param name="agencyORI">The agency ori.</param>
        /// <param name="correlationId">The correlation id.</param>
        /// <returns>XmlDocument.</returns>
        public XmlDocument GetSVIN(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            // Mirrors GetBVIN for snowmobiles, reading the value after VIN/ instead of BHN/.
            try
            {
                query = query.Replace("\r\n", "");
                // IndexOf finds the first VIN/ anywhere in the query, so the value is taken from
                // that occurrence up to the MIS/ marker.
                int vinIndex = query.IndexOf("VIN/", 0) + 4;
                int misIndex = query.IndexOf("MIS/", 0) + 4;
                int state = query.IndexOf(",", 0);
                string vin = query.Substring(vinIndex, ((misIndex - 4) - vinIndex)).Replace(".", "").Trim();
                string mis = query.Substring(misIndex).Replace(".", "").Trim();

                string stateST1T5 = string.Empty;
                string historyIndicator = string.Empty;
                string forIn = query.Substring(state - 1, 1);
                if (forIn != ".")
                {
                    stateST1T5 = query.Substring(state - 2, 2).Replace(".", "").Trim();
                }
                else
                {
                    stateST1T5 = "NY";
                }

                string action = string.Empty;
                string transType = string.Empty;
                // In state: RVIN with HistoryIndicator false, as for boats; out of state: SVIN
                // with an empty indicator.
                if (stateST1T5 == "NY")
                {
                    action = "RegistrationInquiry_InState_ByVehicleInformation_ForSnowMobile";
                    transType = "RVIN";
                    historyIndicator = "false";
                }
                else
                {
                    action = "RegistrationInquiry_OutOfState_ByVehicleInformation_ForSnowMobile";
                    transType = "SVIN";
                }

                DateTime date = System.DateTime.Now;
                string creationTimestamp = string.Empty;
                creationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", date);

                // Root element is SVIN, and the BODY carries VIN where GetBVIN has BHN.
                XDocument xDocument = new XDocument(
                    new XElement("SVIN",
                        new XElement("HEADER",
                        new XElement("HeaderVersion", 1),
                        new XElement("ServiceName", "RegistrationInquiry"),
                        new XElement("ServiceVersion", 1),
                        new XElement("TransactionName", transType),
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
                        new XElement("CreationTimestamp", creationTimestamp),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")),
                      new XElement("BODY",
                        new XElement("Action", action),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("HistoryIndicator", historyIndicator),
                        new XElement("VIN", vin),
                        new XElement("MIS", mis),
                        new XElement("ST1", stateST1T5)
                        )));

                string xmlDoc = TransformXml(xDocument.ToString());

                if (!string.IsNullOrEmpty(xmlDoc))
                {
                    // Remove the first two characters of the string (strangely placed
                    // at the beginning of the Xml string that prevents it from
                    // being loaded into the XmlDocument.
                    xmlDoc = xmlDoc.Substring(2);
                    if (!string.IsNullOrEmpty(xmlDoc))
                    {
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.LoadXml(xmlDoc);
                        xdoc.PreserveWhitespace = false;
                        return xdoc;
                    }
                }
                // Reached when TransformXml returned nothing usable; callers get null here just as
                // they do for any exception.
                return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
