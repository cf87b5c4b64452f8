/*
 * Turns a slash-tagged text query into an XML request document for one of four inquiry kinds
 * (LINQ, WINQ, MINQ, OINQ), and also builds a LINQ request that carries no query fields. Each
 * parsing method strips CRLF pairs, finds each tag with IndexOf, and cuts the value that lies
 * between one tag and the next. It then removes dots and outer spaces from each value. The person
 * methods split the name segment by calling GetLastName, GetFirstName, GetMiddleName and
 * GetSuffixName in that order, and each later call receives the name with the earlier results
 * removed. Each method then fills a HEADER from its arguments, the _sourceORI field and the local
 * clock, adds a BODY, passes the serialized XDocument through TransformXml, drops the first two
 * characters of the result and parses the rest into an XmlDocument. Any exception along the way is
 * swallowed and yields null, and so does an empty transform result.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    public partial class GalrotixOutgoingRequestBuilder : WeakEvents.Interfaces.IEventBoardSubscriber
    {
        /// <summary>
        /// Build INTERES Properties engine LINQ request XmlDocument.
        /// </summary>
        /// <param name="query">Original query to parse</param>
        /// <param name="msgKey">Message key</param>
        /// <param name="msgType">Message type</param>
        /// <param name="deviceORI">Device ORI making the request </param>
        /// <param name="agencyORI">Agency ORI that should process this request</param>
        /// <param name="correlationId">Correlation Id to be associated with this request</param>
        /// <param name="futurePath">Future path that the response should be sent too</param>
        /// <returns>The built XmlDocument if successful, null otherwise</returns>     
        /// <remarks>See www.nlets.org for additional details on INTERES requests</remarks>
        public XmlDocument GetLINQRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            // The whole build sits in one try block. A missing tag, a bad Substring range, a
            // failed parse or any other exception falls to the empty catch below, so callers learn
            // of failure only through a null return.
            try
            {
                // Only CRLF pairs are removed. A lone LF or CR stays in the text, and the later
                // Trim calls remove it only at the ends of a value, not in the middle.
                query = query.Replace("\r\n", "");

                // Each start position is the index just past its tag. If a tag is absent, IndexOf
                // returns -1 and the position becomes 4, or 3 for MIS. The Substring calls below
                // then cut a span near the start of the query or throw, and a throw ends in a null
                // result.
                int lnsTagStartPos = query.IndexOf(".LIC/", 0) + 5;
                int lisTagStartPos = query.IndexOf(".LIS/", 0) + 5;
                int misTagStartPos = query.IndexOf("MIS/", 0) + 4;

                // A value runs from the end of its tag to the start of the next tag, which is
                // found by stepping 5 back from the next start position. For the query
                // X.LIC/ABC123.LIS/TX.MIS/NOTE, the LIC start is 6, the LIS start is 17 and the
                // MIS start is 24. LIC is therefore Substring(6, 6) = ABC123, and LIS is
                // Substring(17, 2) = TX. This assumes the tags appear in the order LIC, LIS, MIS;
                // in any other order the length goes negative and Substring throws.
                string valueLNS = query.Substring(lnsTagStartPos, lisTagStartPos - 5 - lnsTagStartPos).Replace(".", "").Trim();
                // MIS is searched without a leading dot, but its length still subtracts 5. The one
                // character just before MIS/ is therefore left out of the LIS value; in the
                // example that character is the dot at index 19.
                string valueLIS = query.Substring(lisTagStartPos, misTagStartPos - 5 - lisTagStartPos).Replace(".", "").Trim();
                // MIS takes everything to the end of the query. Removing every dot also removes
                // dots inside a value, not only the separator dots.
                string valueMIS = query.Substring(misTagStartPos).Replace(".", "").Trim();

                DateTime createdTime = DateTime.Now;
                string messageCreationTimestamp = string.Empty;
                // The timestamp uses local time and a 24-hour clock, with no offset and no
                // fractional seconds in the text.
                messageCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", createdTime);
                
                // The header layout is shared by every request built in this class. Only the root
                // name, ServiceName and TransactionName differ between requests. MessageID carries
                // the correlation id and UserID carries the device ORI. SourceORI is read from the
                // _sourceORI instance field rather than from an argument. Integer contents such as
                // HeaderVersion and MessagePriority are written as their decimal text.
                XDocument doclinqrecord = new XDocument(
						                new XElement("LINQ", 
				                   new XElement("HEADER", 
						               new XElement("HeaderVersion", 1), 
						               new XElement("ServiceName", "PlateInquiry"), 
						               new XElement("ServiceVersion", 1), 
						               new XElement("TransactionName", "LINQ"), 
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
						               new XElement("CreationTimestamp", messageCreationTimestamp),
						               new XElement("ExpiryPeriod", ""),
						               new XElement("ConfidentialityFlag", "OFF")),
				                   new XElement("BODY",
					                new XElement("Action","PlateInquiry_InState_ByRegistrationInformation_Default"),
					                new XElement("AgencyORI",agencyORI),
					                new XElement("LIC",valueLNS),
					                new XElement("LIS",valueLIS),
					                new XElement("MIS",valueMIS))));

                // XDocument.ToString produces indented XML without an XML declaration.
                // TransformXml receives that text, not the XDocument itself.
                string requestData = TransformXml(doclinqrecord.ToString());

                // A null or empty transform result skips parsing and falls through to the null
                // return.
                if (!string.IsNullOrEmpty(requestData))
                {
                    // The first two characters of the transformed text are dropped before parsing.
                    // A one-character result makes Substring throw. A result of exactly two
                    // characters leaves an empty string, which the next check turns into a null
                    // return.
                    requestData = requestData.Substring(2);

                    if (!string.IsNullOrEmpty(requestData))
                    {
                        XmlDocument xmlLINQRequest = new XmlDocument();
                        // LoadXml throws on malformed text, and that also ends in the catch and a
                        // null return.
                        xmlLINQRequest.LoadXml(requestData);
                        // This is set after loading, so it governs later loads and saves of this
                        // document, not the parse that has just run.
                        xmlLINQRequest.PreserveWhitespace = false;
                        return xmlLINQRequest;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached when the transform yields nothing or when any exception has been swallowed.
            return null;
        }

        /// <summary>
        /// Build INTERES Person LINQ request XmlDocument for Type 1 Inquiry
        /// </summary>
        /// <param name="query">Original query to parse</param>
        /// <param name="msgKey">Message key</param>
        /// <param name="msgType">Message type</param>
        /// <param name="deviceORI">Device ORI making the request </param>
        /// <param name="agencyORI">Agency ORI that should process this request</param>
        /// <param name="correlationId">Correlation Id to be associated with this request</param>
        /// <param name="futurePath">Future path that the response should be sent too</param>
        /// <returns>The built XmlDocument if successful, null otherwise</returns>     
        /// <remarks>See www.nlets.org for additional details on INTERES requests</remarks>
        public XmlDocument GetWINQRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                // CRLF pairs are removed before any positions are computed, so every index below
                // refers to the joined text.
                query = query.Replace("\r\n", "");

                // All six tags include their leading dot. Each start is therefore the index plus
                // 5, and each length subtracts exactly the five tag characters. The values are
                // assumed to appear in the order NAM, SEX, RAC, DOB, INQ, MIS; any other order
                // gives a negative length and a null result.
                int nameTagStartPos = query.IndexOf(".NAM/", 0) + 5;
                int sexTagStartPos = query.IndexOf(".SEX/", 0) + 5;
                int racTagStartPos = query.IndexOf(".RAC/", 0) + 5;
                int dobTagStartPos = query.IndexOf(".DOB/", 0) + 5;
                int inqTagStartPos = query.IndexOf(".INQ/", 0) + 5;
                int misTagStartPos = query.IndexOf(".MIS/", 0) + 5;

                // valueFirstName ends up holding the value written to SUFNAME, not to FNAME.
                string valueFirstName = string.Empty;
                // The name segment is cut from the query again for each helper call. GetLastName
                // sees the whole segment with its dots removed. Each later helper sees the segment
                // with the earlier results removed, so the four calls must stay in this order.
                // Replace removes every occurrence of a part: if the last name came back as AB
                // from the segment AB C ABD, the next helper would see " C D".
                string valueLast = GetLastName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(".", ""));
                // string.Replace throws when the old value is empty. An empty result from
                // GetLastName here, or from GetFirstName on the next line, therefore sends the
                // method to the catch.
                string valueFirst = GetFirstName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(".", ""));
                string valueMiddle = GetMiddleName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(valueFirst, "").Replace(".", ""));
                // This branch avoids calling Replace with an empty middle name, which would throw;
                // when the middle name is empty, it is simply not removed. A null middle name also
                // takes the else path, but it then throws at its Trim call below.
                if (!string.IsNullOrEmpty(valueMiddle))
                {
                    valueFirstName = GetSuffixName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(valueFirst, "").Replace(valueMiddle, "").Replace(".", ""));
                }
                else
                {
                    valueFirstName = GetSuffixName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(valueFirst, "").Replace(".", ""));
                }
                
                // Trimming happens only after all the removals. The text taken out of the segment
                // therefore includes any spaces the helpers returned with their results.
                valueLast = valueLast.Trim();
                valueFirst = valueFirst.Trim();
                valueMiddle = valueMiddle.Trim();
                valueFirstName = valueFirstName.Trim();
                // SEX, RAC, DOB and INQ each run up to the next tag, while MIS runs to the end of
                // the query. Every value has its dots and outer whitespace removed.
                string valueSex = query.Substring(sexTagStartPos, racTagStartPos - 5 - sexTagStartPos).Replace(".", "").Trim();
                string valueRac = query.Substring(racTagStartPos, dobTagStartPos - 5 - racTagStartPos).Replace(".", "").Trim();
                string valueDob = query.Substring(dobTagStartPos, inqTagStartPos - 5 - dobTagStartPos).Replace(".", "").Trim();
                string valueInq = query.Substring(inqTagStartPos, misTagStartPos - 5 - inqTagStartPos).Replace(".", "").Trim();
                string valueMis = query.Substring(misTagStartPos).Replace(".", "").Trim();

                DateTime createdTime = DateTime.Now;
                string messageCreationTimestamp = string.Empty;
                // The timestamp uses the same local, 24-hour format as the plate requests.
                messageCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", createdTime);
                
                // The header matches GetLINQRequest except for the root name, ServiceName and
                // TransactionName. The BODY lists the name parts in the order last, first, middle,
                // suffix, followed by the remaining fields.
                XDocument winqRecord = new XDocument(
						                new XElement("WINQ", 
				                   new XElement("HEADER", 
						               new XElement("HeaderVersion", 1), 
						               new XElement("ServiceName", "PersonInquiry"), 
						               new XElement("ServiceVersion", 1), 
						               new XElement("TransactionName", "WINQ"), 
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
						               new XElement("CreationTimestamp", messageCreationTimestamp),
						               new XElement("ExpiryPeriod", ""),
						               new XElement("ConfidentialityFlag", "OFF")),
				                   new XElement("BODY",
					                new XElement("Action","PersonInquiry_InState_ByPersonInformation_ForType1"),
					                new XElement("AgencyORI",agencyORI),
					                new XElement("LNAME",valueLast),
					                new XElement("FNAME",valueFirst),
					                new XElement("MNAME",valueMiddle),
                                    new XElement("SUFNAME", valueFirstName),
                                    new XElement("SEX", valueSex),
                                    new XElement("RAC", valueRac),
                                    new XElement("DOB", valueDob),
                                    new XElement("INQ", valueInq),
                                    new XElement("MIS", valueMis))));

                // From here the steps match GetLINQRequest: transform the text, drop two
                // characters, then parse it or return null.
                string requestData = TransformXml(winqRecord.ToString());

                if (!string.IsNullOrEmpty(requestData))
                {
                    // Two characters are dropped here as in the other builders. A one-character
                    // result throws and ends in null.
                    requestData = requestData.Substring(2);

                    if (!string.IsNullOrEmpty(requestData))
                    {
                        XmlDocument xmlWINQRequest = new XmlDocument();
                        // A parse failure here lands in the catch below.
                        xmlWINQRequest.LoadXml(requestData);
                        xmlWINQRequest.PreserveWhitespace = false;
                        return xmlWINQRequest;
                    }
                }
            }
            catch 
            {
                
            }

            // A null return covers both an empty transform result and any exception.
            return null;
        }

        /// <summary>
        /// Build INTERES Person MINQ request XmlDocument for Type 1 Inquiry
        /// </summary>
        /// <param name="query">Original query to parse</param>
        /// <param name="msgKey">Message key</param>
        /// <param name="msgType">Message type</param>
        /// <param name="deviceORI">Device ORI making the request </param>
        /// <param name="agencyORI">Agency ORI that should process this request</param>
        /// <param name="correlationId">Correlation Id to be associated with this request</param>
        /// <param name="futurePath">Future path that the response should be sent too</param>
        /// <returns>The built XmlDocument if successful, null otherwise</returns>     
        /// <remarks>See www.nlets.org for additional details on INTERES requests</remarks>
        public XmlDocument GetMINQRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                // Parsing is the same as in GetWINQRequest, with the same six tags expected in the
                // same order.
                query = query.Replace("\r\n", "");

                // A missing tag moves its start position to 4, and the affected Substring then
                // misreads or throws.
                int nameTagStartPos = query.IndexOf(".NAM/", 0) + 5;
                int sexTagStartPos = query.IndexOf(".SEX/", 0) + 5;
                int racTagStartPos = query.IndexOf(".RAC/", 0) + 5;
                int dobTagStartPos = query.IndexOf(".DOB/", 0) + 5;
                int inqTagStartPos = query.IndexOf(".INQ/", 0) + 5;
                int misTagStartPos = query.IndexOf(".MIS/", 0) + 5;

                string valueFirstName = string.Empty;               
                // The same ordered chain of name helpers is used, with the same rule that each
                // later helper sees the segment with the earlier results removed.
                string valueLast = GetLastName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(".", ""));
                string valueFirst = GetFirstName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(".", ""));
                string valueMiddle = GetMiddleName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(valueFirst, "").Replace(".", ""));
                // This guard keeps Replace from being called with an empty middle name.
                if (!string.IsNullOrEmpty(valueMiddle))
                {
                    valueFirstName = GetSuffixName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(valueFirst, "").Replace(valueMiddle, "").Replace(".", ""));
                }
                else
                {
                    valueFirstName = GetSuffixName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(valueFirst, "").Replace(".", ""));
                }
                
                // As in the WINQ builder, trimming comes after all the removals.
                valueLast = valueLast.Trim();
                valueFirst = valueFirst.Trim();
                valueMiddle = valueMiddle.Trim();
                valueFirstName = valueFirstName.Trim();
                // Each value's length is measured to the start of the next tag minus the five tag
                // characters.
                string valueSex = query.Substring(sexTagStartPos, racTagStartPos - 5 - sexTagStartPos).Replace(".", "").Trim();
                string valueRac = query.Substring(racTagStartPos, dobTagStartPos - 5 - racTagStartPos).Replace(".", "").Trim();
                string valueDob = query.Substring(dobTagStartPos, inqTagStartPos - 5 - dobTagStartPos).Replace(".", "").Trim();
                string valueInq = query.Substring(inqTagStartPos, misTagStartPos - 5 - inqTagStartPos).Replace(".", "").Trim();
                string valueMis = query.Substring(misTagStartPos).Replace(".", "").Trim();

                DateTime createdTime = DateTime.Now;
                string messageCreationTimestamp = string.Empty;
                messageCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", createdTime);
                
                // This document differs from the WINQ request only in the root name and
                // TransactionName; the ServiceName and the Action text are the same.
                XDocument minqRecord = new XDocument(
						                new XElement("MINQ", 
				                   new XElement("HEADER", 
						               new XElement("HeaderVersion", 1), 
						               new XElement("ServiceName", "PersonInquiry"), 
						               new XElement("ServiceVersion", 1), 
						               new XElement("TransactionName", "MINQ"), 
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
						               new XElement("CreationTimestamp", messageCreationTimestamp),
						               new XElement("ExpiryPeriod", ""),
						               new XElement("ConfidentialityFlag", "OFF")),
				                   new XElement("BODY",
					                new XElement("Action","PersonInquiry_InState_ByPersonInformation_ForType1"),
					                new XElement("AgencyORI",agencyORI),
					                new XElement("LNAME",valueLast),
					                new XElement("FNAME",valueFirst),
					                new XElement("MNAME",valueMiddle),
                                    new XElement("SUFNAME", valueFirstName),
                                    new XElement("SEX", valueSex),
                                    new XElement("RAC", valueRac),
                                    new XElement("DOB", valueDob),
                                    new XElement("INQ", valueInq),
                                    new XElement("MIS", valueMis))));

                // The transform, two-character drop and parse steps are unchanged.
                string requestData = TransformXml(minqRecord.ToString());

                if (!string.IsNullOrEmpty(requestData))
                {
                    // A transformed string shorter than two characters throws here, and the method
                    // returns null.
                    requestData = requestData.Substring(2);

                    if (!string.IsNullOrEmpty(requestData))
                    {
                        XmlDocument xmlMINQRequest = new XmlDocument();
                        // Malformed transformed text throws here and ends in null.
                        xmlMINQRequest.LoadXml(requestData);
                        xmlMINQRequest.PreserveWhitespace = false;
                        return xmlMINQRequest;
                    }
                }

            }
            catch
            {

            }

            // This is the only failure signal callers receive.
            return null;
        }
        
        /// <summary>
        /// Build INTERES Protection Order LINQ request XmlDocument.
        /// </summary>
        /// <param name="query">Original query to parse</param>
        /// <param name="msgKey">Message key</param>
        /// <param name="msgType">Message type</param>
        /// <param name="deviceORI">Device ORI making the request </param>
        /// <param name="agencyORI">Agency ORI that should process this request</param>
        /// <param name="correlationId">Correlation Id to be associated with this request</param>
        /// <param name="futurePath">Future path that the response should be sent too</param>
        /// <returns>The built XmlDocument if successful, null otherwise</returns>     
        /// <remarks>See www.nlets.org for additional details on INTERES requests</remarks>
        public XmlDocument GetOINQRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                // CRLF pairs are removed first, as in the other parsing builders.
                query = query.Replace("\r\n", "");

                // There is no INQ tag in this request. The tags are assumed to appear in the order
                // NAM, SEX, RAC, DOB, MIS.
                int nameTagStartPos = query.IndexOf(".NAM/", 0) + 5;
                int sexTagStartPos = query.IndexOf(".SEX/", 0) + 5;
                int racTagStartPos = query.IndexOf(".RAC/", 0) + 5;
                int dobTagStartPos = query.IndexOf(".DOB/", 0) + 5;
                int misTagStartPos = query.IndexOf(".MIS/", 0) + 5;

                string valueFirstName = string.Empty;
                // The name helpers run in the same fixed order, each seeing the segment with the
                // earlier results removed.
                string valueLast = GetLastName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(".", ""));
                string valueFirst = GetFirstName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(".", ""));
                string valueMiddle = GetMiddleName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(valueFirst, "").Replace(".", ""));
                // This guard skips the Replace call when the middle name is empty, because Replace
                // throws on an empty old value.
                if (!string.IsNullOrEmpty(valueMiddle))
                {
                    valueFirstName = GetSuffixName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(valueFirst, "").Replace(valueMiddle, "").Replace(".", ""));
                }
                else
                {
                    valueFirstName = GetSuffixName(query.Substring(nameTagStartPos, sexTagStartPos - 5 - nameTagStartPos).Replace(valueLast, "").Replace(valueFirst, "").Replace(".", ""));
                }
                // Trimming again comes after all the removals.
                valueLast = valueLast.Trim();
                valueFirst = valueFirst.Trim();
                valueMiddle = valueMiddle.Trim();
                valueFirstName = valueFirstName.Trim();
                string valueSex = query.Substring(sexTagStartPos, racTagStartPos - 5 - sexTagStartPos).Replace(".", "").Trim();
                string valueRac = query.Substring(racTagStartPos, dobTagStartPos - 5 - racTagStartPos).Replace(".", "").Trim();
                // DOB runs up to the MIS tag, not to an INQ tag, so any INQ text placed in the
                // query would become part of the DOB value.
                string valueDob = query.Substring(dobTagStartPos, misTagStartPos - 5 - dobTagStartPos).Replace(".", "").Trim();
                // MIS takes the rest of the query after its tag.
                string valueMis = query.Substring(misTagStartPos).Replace(".", "").Trim();

                DateTime createdTime = DateTime.Now;
                string messageCreationTimestamp = string.Empty;
                messageCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", createdTime);
                
                // The BODY has no INQ element, unlike the WINQ and MINQ requests. ServiceName and
                // Action name the protection-order inquiry.
                XDocument oinqRecord = new XDocument(
						                new XElement("OINQ", 
				                   new XElement("HEADER", 
						               new XElement("HeaderVersion", 1), 
						               new XElement("ServiceName", "OOPInquiry"), 
						               new XElement("ServiceVersion", 1), 
						               new XElement("TransactionName", "OINQ"), 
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
						               new XElement("CreationTimestamp", messageCreationTimestamp),
						               new XElement("ExpiryPeriod", ""),
						               new XElement("ConfidentialityFlag", "OFF")),
				                   new XElement("BODY",
					                new XElement("Action","OOPInquiry_InState_ByProtectionOrderInformation"),
					                new XElement("AgencyORI",agencyORI),
					                new XElement("LNAME",valueLast),
					                new XElement("FNAME",valueFirst),
					                new XElement("MNAME",valueMiddle),
                                    new XElement("SUFNAME", valueFirstName),
                                    new XElement("SEX", valueSex),
                                    new XElement("RAC", valueRac),
                                    new XElement("DOB", valueDob),
                                    new XElement("MIS", valueMis))));

                // The same transform and parse steps follow as in the other builders.
                string requestData = TransformXml(oinqRecord.ToString());

                if (!string.IsNullOrEmpty(requestData))
                {
                    // A transformed string shorter than two characters throws here, and the method
                    // returns null.
                    requestData = requestData.Substring(2);

                    if (!string.IsNullOrEmpty(requestData))
                    {
                        XmlDocument xmlOINQRequest = new XmlDocument();
                        xmlOINQRequest.LoadXml(requestData);
                        xmlOINQRequest.PreserveWhitespace = false;
                        return xmlOINQRequest;
                    }
                }

            }
            catch 
            {
                
            }

            // Reached on an empty transform result or after a swallowed exception.
            return null;
        }

        /// <summary>
        /// Build INTERES Properties engine LINQ request XmlDocument for plateless requests
        /// </summary>
        /// <param name="query">Original query to parse</param>
        /// <param name="msgKey">Message key</param>
        /// <param name="msgType">Message type</param>
        /// <param name="deviceORI">Device ORI making the request </param>
        /// <param name="agencyORI">Agency ORI that should process this request</param>
        /// <param name="correlationId">Correlation Id to be associated with this request</param>
        /// <param name="futurePath">Future path that the response should be sent too</param>
        /// <returns>The built XmlDocument if successful, null otherwise</returns>     
        /// <remarks>See www.nlets.org for additional details on INTERES requests</remarks>
        public XmlDocument GetQWRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            // The query argument is never read in this method, so no tag parsing can fail. The
            // BODY carries only Action and AgencyORI.
            try
            {
                DateTime createdTime = DateTime.Now;
                string messageCreationTimestamp = string.Empty;
                // The timestamp uses the same local, 24-hour format as the other builders.
                messageCreationTimestamp = string.Format("{0:yyyy-MM-dd HH:mm:ss}", createdTime);

                // The header and Action match GetLINQRequest. Only the LIC, LIS and MIS body
                // elements are absent.
                XDocument linqrecord = new XDocument(
                                        new XElement("LINQ",
                                           new XElement("HEADER",
                                               new XElement("HeaderVersion", 1),
                                               new XElement("ServiceName", "PlateInquiry"),
                                               new XElement("ServiceVersion", 1),
                                               new XElement("TransactionName", "LINQ"),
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
                                               new XElement("CreationTimestamp", messageCreationTimestamp),
                                               new XElement("ExpiryPeriod", ""),
                                               new XElement("ConfidentialityFlag", "OFF")
                                           ),
                                           new XElement("BODY",
                                               new XElement("Action", "PlateInquiry_InState_ByRegistrationInformation_Default"),
                                               new XElement("AgencyORI", agencyORI)
                                      )));

                // Failures can still come from TransformXml, the two-character drop or LoadXml.
                string requestData = TransformXml(linqrecord.ToString());

                if (!string.IsNullOrEmpty(requestData))
                {
                    // A one-character transform result throws here, and the method returns null.
                    requestData = requestData.Substring(2);

                    if (!string.IsNullOrEmpty(requestData))
                    {
                        XmlDocument xmlLINQRequest = new XmlDocument();
                        // A parse failure here lands in the catch below.
                        xmlLINQRequest.LoadXml(requestData);
                        xmlLINQRequest.PreserveWhitespace = false;
                        return xmlLINQRequest;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Null means the transform gave nothing or an exception was swallowed.
            return null;
        }
    }
}
