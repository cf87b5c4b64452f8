/*
 * Turns slash-delimited query text into XML request documents for several inquiry transactions.
 * Each Get* method first removes CRLF pairs from the query. It then cuts field values out from
 * between fixed markers and builds an XDocument with a common HEADER and a transaction-specific
 * BODY. It passes the serialized document through TransformXml, drops the first two characters of
 * that output, and parses the rest into an XmlDocument. Any exception or empty transform output
 * makes these methods return null. GetRNAM calls the private name helpers in a fixed order, each
 * on what earlier calls have not matched. BuildTestStateTransaction instead returns a fixed
 * message and traces load failures through the _eventBoard field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using System.Xml;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    public partial class GalrotixOutgoingRequestBuilder : IEventBoardSubscriber
    {
        /// <summary>
        /// Expects the markers VIN/, REASON/, SIGHT/, REQUESTOR'S NAME/ and OPERATOR/ in that
        /// order, with a two-character code and one separator just before VIN/. If a later marker
        /// comes before an earlier one, the computed length is negative and Substring throws, so
        /// the method returns null.
        /// </summary>
        public XmlDocument GetRVINCanadian(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                // Removes only CRLF pairs, so a marker or value split across lines is joined
                // again; a lone "\n" or "\r" stays in the text.
                query = query.Replace("\r\n", "");

                string vin = string.Empty;
                string reason = string.Empty;
                string sight = string.Empty;
                string requestor = string.Empty;
                string operatorn = string.Empty;

                int startIndex = 0;
                int endIndex = 0;

                // Each field runs from just after its marker to the start of the next marker.
                // endIndex adds the next marker's length and the Substring length subtracts it
                // again. For "VIN/1ABC.REASON/", VIN/ is at 0, so start is 4 and REASON/ at 9
                // gives endIndex 16. The length is 16-7-4=5, which yields "1ABC.", and that
                // becomes "1ABC" after the dot is removed.
                startIndex = query.IndexOf("VIN/", 0) + 4;
                // A missing marker makes IndexOf return -1, so the offsets no longer bracket the
                // field; whenever that makes Substring throw, the catch below turns it into a null
                // result.
                endIndex = query.IndexOf("REASON/", 0) + 7;
                // Replace removes every dot in the value, not only the trailing separator before
                // the next marker.
                vin = query.Substring(startIndex, endIndex - 7 - startIndex).Replace(".", "").Trim();

                startIndex = query.IndexOf("REASON/", 0) + 7;
                endIndex = query.IndexOf("SIGHT/", 0) + 6;
                reason = query.Substring(startIndex, endIndex - 6 - startIndex).Replace(".", "").Trim();

                startIndex = query.IndexOf("SIGHT/", 0) + 6;
                endIndex = query.IndexOf("REQUESTOR'S NAME/", 0) + 17;
                sight = query.Substring(startIndex, endIndex - 17 - startIndex).Replace(".", "").Trim();

                startIndex = query.IndexOf("REQUESTOR'S NAME/", 0) + 17;
                endIndex = query.IndexOf("OPERATOR/", 0) + 9;
                requestor = query.Substring(startIndex, endIndex - 9 - startIndex).Replace(".", "").Trim();

                // OPERATOR/ is the last field, so its value runs to the end of the query.
                startIndex = query.IndexOf("OPERATOR/", 0) + 9;
                operatorn = query.Substring(startIndex).Replace(".", "").Trim();

                string ST1 = string.Empty;

                // ST1 takes the two characters that sit three positions before VIN/, that is, a
                // code followed by one separator. For "ON.VIN/" this gives "ON". If VIN/ starts
                // before index 3, Substring throws and the method returns null.
                startIndex = query.IndexOf("VIN/", 0);
                string st1 = query.Substring(startIndex - 3, 2);

                // A Substring of length 2 always has two characters, so this branch runs whenever
                // the line above succeeded; ST1 then gets those characters with dots and outer
                // spaces stripped.
                if (st1 != "")
                {
                    ST1 = query.Substring(startIndex - 3, 2).Replace(".", "").Trim();
                }

                string subAction = string.Empty;

                subAction = "RegistrationInquiry_Canada_ByVehicleInformation";

                // Only an exact "N" or "Y" is translated; any other value, including an empty one,
                // goes into PropertySightedIndicator unchanged.
                switch (sight)
                {
                    case "N": sight = "false"; break;
                    case "Y": sight = "true"; break;
                }

                // Local time, 24-hour clock, with no offset or fractional seconds, for example
                // "2000-01-31 14:05:09".
                DateTime now = DateTime.Now;
                string timestamp = string.Empty;
                timestamp = String.Format("{0:yyyy-MM-dd HH:mm:ss}", now);

                // Left empty, so the body carries an empty HistoryIndicator element.
                string HistoryIndicator = string.Empty;

                // The HEADER block is the same in every builder apart from TransactionName,
                // ServiceName and the root element name. correlationId becomes MessageID, the
                // _sourceORI field becomes SourceORI, and deviceORI becomes UserID. XElement
                // escapes values, so query text with markup characters cannot break this document.
                XDocument doc = new XDocument(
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
                            new XElement("CreationTimestamp", timestamp),
                            new XElement("ExpiryPeriod", ""),
                            new XElement("ConfidentialityFlag", "OFF")),
                        new XElement("BODY",
                            new XElement("Action", subAction),
                            new XElement("AgencyORI", agencyORI),
                            new XElement("HistoryIndicator", HistoryIndicator),
                            new XElement("PropertySightedIndicator", sight),
                            new XElement("ReasonCode", reason),
                            new XElement("ST1", ST1),
                            new XElement("VIN", vin))));

                // If TransformXml returns null or empty, or nothing is left after the first two
                // characters are cut off, control falls through to return null. If the remaining
                // text is not well-formed XML, LoadXml throws and the catch also leads to null.
                string s = TransformXml(doc.ToString());
                if (!string.IsNullOrEmpty(s))
                {
                    s = s.Substring(2);
                    if (!string.IsNullOrEmpty(s))
                    {
                        XmlDocument result = new XmlDocument();
                        result.LoadXml(s);
                        result.PreserveWhitespace = false;
                        return result;
                    }
                }
            }
            catch
            { }

            // Every failure in parsing, building, transforming or loading ends here with no trace,
            // so callers have to check for null.
            return null;
        }

        /// <summary>
        /// The markers are ".CAR/" and ".MIS/", including the leading dot. For
        /// "Q.CAR/AB12.MIS/NONE", CAR starts at 6 and .MIS/ sits at 10, so the length is 15-5-6=4.
        /// That gives CAR "AB12" and MIS "NONE".
        /// </summary>
        public XmlDocument GetRCAR(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                query = query.Replace("\r\n", "");

                string carnumber = string.Empty;
                string mis = string.Empty;

                int startIndex = 0;
                int endIndex = 0;

                startIndex = query.IndexOf(".CAR/", 0) + 5;
                endIndex = query.IndexOf(".MIS/", 0) + 5;
                carnumber = query.Substring(startIndex, endIndex - 5 - startIndex).Replace(".", "").Trim();

                startIndex = query.IndexOf(".MIS/", 0) + 5;
                // MIS is the last field and runs to the end of the query after dots are removed.
                mis = query.Substring(startIndex).Replace(".", "").Trim();

                string subAction = string.Empty;

                subAction = "RegistrationInquiry_InState_ByVehicleInformation_ForVehicle";

                DateTime now = DateTime.Now;
                string timestamp = string.Empty;
                timestamp = String.Format("{0:yyyy-MM-dd HH:mm:ss}", now);

                // Set to "true" here, while the RVIN and RNAM bodies send an empty value.
                string HistoryIndicator = "true";

                XDocument doc = new XDocument(
                    new XElement("RCAR",
                        new XElement("HEADER",
                            new XElement("HeaderVersion", 1),
                            new XElement("ServiceName", "RegistrationInquiry"),
                            new XElement("ServiceVersion", 1),
                            new XElement("TransactionName", "RCAR"),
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
                            new XElement("CreationTimestamp", timestamp),
                            new XElement("ExpiryPeriod", ""),
                            new XElement("ConfidentialityFlag", "OFF")),
                        new XElement("BODY",
                            new XElement("Action", subAction),
                            new XElement("AgencyORI", agencyORI),
                            new XElement("HistoryIndicator", HistoryIndicator),
                            new XElement("CAR", carnumber),
                            new XElement("MIS", mis))));

                string s = TransformXml(doc.ToString());
                if (!string.IsNullOrEmpty(s))
                {
                    s = s.Substring(2);
                    if (!string.IsNullOrEmpty(s))
                    {
                        XmlDocument result = new XmlDocument();
                        result.LoadXml(s);
                        result.PreserveWhitespace = false;
                        return result;
                    }
                }
            }
            catch
            { }

            return null;
        }

        /// <summary>
        /// Reads the name between "NAM/" and ".DOB/", then DOB up to ".SEX/", SEX up to "MIS/" and
        /// MIS to the end. The name is expected as "LAST,FIRST MIDDLE SUFFIX". If any step throws,
        /// including a name without a comma, the result is null.
        /// </summary>
        public XmlDocument GetRNAM(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                query = query.Replace("\r\n", "");

                int startIndex = 0;
                int endIndex = 0;
                startIndex = query.IndexOf("NAM/", 0) + 4;
                endIndex = query.IndexOf(".DOB/", 0) + 5;

                string suffixName = string.Empty;

                //Build the name object
                string lastName = GetLastName(query.Substring(startIndex, endIndex - 5 - startIndex).Replace(".", ""));
                // Each helper gets the raw name text with the parts already found removed by
                // Replace, so the comma ends up at the front. For "SMITH,JOHN A JR", lastName is
                // "SMITH" and GetFirstName sees ",JOHN A JR", returning "JOHN " with its trailing
                // space.
                string firstName = GetFirstName(query.Substring(startIndex, endIndex - 5 - startIndex).Replace(lastName, "").Replace(".", ""));
                // Removing "SMITH" and the untrimmed "JOHN " leaves ",A JR", from which
                // GetMiddleName returns "A".
                string middleName = GetMiddleName(query.Substring(startIndex, endIndex - 5 - startIndex).Replace(lastName, "").Replace(firstName, "").Replace(".", ""));

                // Replace removes every occurrence of the given text, not just the first. With
                // middle name "A", the suffix input becomes ", JR" and GetSuffixName returns "
                // JR".
                if (!string.IsNullOrEmpty(middleName))
                {
                    suffixName = GetSuffixName(query.Substring(startIndex, endIndex - 5 - startIndex).Replace(lastName, "").Replace(firstName, "").Replace(middleName, "").Replace(".", ""));
                }
                else
                {
                    // For "SMITH,JOHN" the remainder is ",", so the middle name comes back empty
                    // and the suffix is the empty text after the comma.
                    suffixName = GetSuffixName(query.Substring(startIndex, endIndex - 5 - startIndex).Replace(lastName, "").Replace(firstName, "").Replace(".", ""));
                }

                // Trimming waits until after all the Replace calls because those calls rely on the
                // untrimmed firstName; "JOHN " with its space is what separates it from the middle
                // part.
                lastName = lastName.Trim();
                firstName = firstName.Trim();
                middleName = middleName.Trim();
                suffixName = suffixName.Trim();

                DateTime now = DateTime.Now;

                string timestamp = string.Empty;

                timestamp = String.Format("{0:yyyy-MM-dd HH:mm:ss}", now);

                string DOB = string.Empty;

                // DOB runs from ".DOB/" to ".SEX/", and every dot is removed, so a date written
                // with dots loses its separators.
                startIndex = query.IndexOf(".DOB/", 0) + 5;
                endIndex = query.IndexOf(".SEX/", 0) + 5;
                DOB = query.Substring(startIndex, endIndex - 5 - startIndex).Replace(".", "").Trim();

                string SEX = string.Empty;

                startIndex = query.IndexOf(".SEX/", 0) + 5;
                // SEX ends at the first "MIS/", which is searched without a leading dot, unlike
                // the other markers in this method.
                endIndex = query.IndexOf("MIS/", 0) + 4;
                SEX = query.Substring(startIndex, endIndex - 4 - startIndex).Replace(".", "").Trim();

                string MIS = string.Empty;
                startIndex = query.IndexOf("MIS/", 0) + 4;
                MIS = query.Substring(startIndex).Replace(".", "").Trim();

                // ST1 is a fixed literal here and is not read from the query.
                string ST1 = "NY";
                string LNAME = lastName;
                string FNAME = firstName;
                string MNAME = middleName;
                string SUFNAME = suffixName;

                string HistoryIndicator = string.Empty;

                XDocument doc = new XDocument(
                    new XElement("RNAM",
                        new XElement("HEADER",
                            new XElement("HeaderVersion", 1),
                            new XElement("ServiceName", "RegistrationInquiry"),
                            new XElement("ServiceVersion", 1),
                            new XElement("TransactionName", "RNAM"),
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
                            new XElement("CreationTimestamp", timestamp),
                            new XElement("ExpiryPeriod", ""),
                            new XElement("ConfidentialityFlag", "OFF")),
                        new XElement("BODY",
                            new XElement("Action", "RegistrationInquiry_InState_ByPersonInformation"),
                            new XElement("AgencyORI", agencyORI),
                            new XElement("HistoryIndicator", HistoryIndicator),
                            new XElement("ST1", ST1),
                            new XElement("LNAME", LNAME),
                            new XElement("FNAME", FNAME),
                            new XElement("MNAME", MNAME),
                            new XElement("SUFNAME", SUFNAME),
                            new XElement("DOB", DOB),
                            new XElement("SEX", SEX),
                            new XElement("MIS", MIS))));

                string s = TransformXml(doc.ToString());
                if (!string.IsNullOrEmpty(s))
                {
                    s = s.Substring(2);
                    if (!string.IsNullOrEmpty(s))
                    {
                        XmlDocument result = new XmlDocument();
                        result.LoadXml(s);
                        result.PreserveWhitespace = false;
                        return result;
                    }
                }
            }
            catch
            { }

            return null;
        }

        /// <summary>
        /// TMT runs from ".TMT/" to ".SRS/", and SRS runs to the end of the query. The result is
        /// null if either marker is out of order or missing in a way that makes Substring throw.
        /// </summary>
        public XmlDocument GetRTMT(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                query = query.Replace("\r\n", "");

                int startIndex = 0;
                int endIndex = 0;

                startIndex = query.IndexOf(".TMT/", 0) + 5;
                endIndex = query.IndexOf(".SRS/", 0) + 5;
                string tmtNumber = query.Substring(startIndex, endIndex - 5 - startIndex).Replace(".", "").Trim();

                startIndex = query.IndexOf(".SRS/", 0) + 5;
                string srsLicNumber = query.Substring(startIndex).Replace(".", "").Trim();
                // Slashes are removed as well as dots, so "AB/123." becomes "AB123".
                srsLicNumber = srsLicNumber.Replace("/", "").Trim();

                string subAction = string.Empty;

                subAction = "HighwayTruckMileageUseTaxInquiry";

                DateTime now = DateTime.Now;
                string timestamp = string.Empty;
                timestamp = String.Format("{0:yyyy-MM-dd HH:mm:ss}", now);

                XDocument doc = new XDocument(
                    new XElement("RTMT",
                        new XElement("HEADER",
                            new XElement("HeaderVersion", 1),
                            new XElement("ServiceName", "HighwayTruckMileageUseTaxInquiry"),
                            new XElement("ServiceVersion", 1),
                            new XElement("TransactionName", "RTMT"),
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
                            new XElement("CreationTimestamp", timestamp),
                            new XElement("ExpiryPeriod", ""),
                            new XElement("ConfidentialityFlag", "OFF")),
                        new XElement("BODY",
                            new XElement("Action", subAction),
                            new XElement("AgencyORI", agencyORI),
                            new XElement("TMT", tmtNumber),
                            new XElement("SRS", srsLicNumber))));

                string s = TransformXml(doc.ToString());
                if (!string.IsNullOrEmpty(s))
                {
                    s = s.Substring(2);
                    if (!string.IsNullOrEmpty(s))
                    {
                        XmlDocument result = new XmlDocument();
                        result.LoadXml(s);
                        result.PreserveWhitespace = false;
                        return result;
                    }
                }
            }
            catch
            { }

            return null;
        }

        /// <summary>
        /// UNN runs from "UNN/" to the first "MIS/", and MIS runs to the end of the query. UNN must
        /// be numeric.
        /// </summary>
        public XmlDocument GetHAZM(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                query = query.Replace("\r\n", "");

                int startIndex = 0;
                int endIndex = 0;

                startIndex = query.IndexOf("UNN/", 0) + 4;
                endIndex = query.IndexOf("MIS/", 0) + 4;
                // Convert.ToInt32 parses the trimmed text. An empty value, letters or a value out
                // of int range throw, which makes the method return null. Leading zeros are lost
                // here and restored by the padding below.
                int unn = Convert.ToInt32(query.Substring(startIndex, endIndex - 4 - startIndex).Replace(".", "").Trim());

                startIndex = query.IndexOf("MIS/", 0) + 4;
                string misText = query.Substring(startIndex).Replace(".", "").Trim();

                string convUnn = string.Empty;
                // Pads to at least four digits: 42 becomes "0042" and 1203 stays "1203". A longer
                // value such as 12345 keeps all five digits.
                convUnn = String.Format("{0:0000}", unn);

                string subAction = string.Empty;
                subAction = "HazardousMaterialsInquiry";

                DateTime now = DateTime.Now;
                string timestamp = string.Empty;
                timestamp = String.Format("{0:yyyy-MM-dd HH:mm:ss}", now);

                XDocument doc = new XDocument(
                    new XElement("HAZM",
                        new XElement("HEADER",
                            new XElement("HeaderVersion", 1),
                            new XElement("ServiceName", "HazardousMaterialsInquiry"),
                            new XElement("ServiceVersion", 1),
                            new XElement("TransactionName", "HAZM"),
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
                            new XElement("CreationTimestamp", timestamp),
                            new XElement("ExpiryPeriod", ""),
                            new XElement("ConfidentialityFlag", "OFF")),
                        new XElement("BODY",
                            new XElement("Action", subAction),
                            new XElement("AgencyORI", agencyORI),
                            new XElement("UNN", convUnn),
                            new XElement("MIS", misText))));

                string s = TransformXml(doc.ToString());
                if (!string.IsNullOrEmpty(s))
                {
                    s = s.Substring(2);
                    if (!string.IsNullOrEmpty(s))
                    {
                        XmlDocument result = new XmlDocument();
                        result.LoadXml(s);
                        result.PreserveWhitespace = false;
                        return result;
                    }
                }
            }
            catch
            { }

            return null;
        }

        /// <summary>
        /// Builds a fixed, namespaced registration inquiry message in which only messageID and the
        /// timestamp change. Unlike the Get* builders, it skips TransformXml and never returns
        /// null.
        /// </summary>
        public XmlDocument BuildTestStateTransaction(string messageID)
        {
            XmlDocument doc = new XmlDocument();

            DateTime now = DateTime.Now;
            string timestamp = string.Empty;

            timestamp = String.Format("{0:yyyy-MM-dd HH:mm:ss}", now);

            try
            {
                // messageID and the timestamp are spliced into the string as they are, without
                // escaping, so characters that are markup in XML make LoadXml throw, and that
                // failure is then traced.
                string payload = "<nysCommon:NYSMessage xmlns:nysDoc='http://exchanges.state.ny.us/ij/Doc' xmlns:u='http://niem.gov/niem/universal/1.0' xmlns:j='http://niem.gov/niem/domains/justice/1.0' xmlns:xsi='http://www.w3.org/2001/XMLSchemainstance' xmlns:scr='http://niem.gov/niem/domains/screening/1.0' xmlns:c='http://niem.gov/niem/common/1.0' xmlns:nysExt='http://exchanges.state.ny.us/ij/Ext' xmlns:nysCommon='http://exchanges.state.ny.us/common'><nysCommon:NYSHeader><nysCommon:HeaderVersion>1</nysCommon:HeaderVersion><nysCommon:ServiceName>RegistrationInquiry</nysCommon:ServiceName><nysCommon:ServiceVersion>1</nysCommon:ServiceVersion><nysCommon:TransactionName>RALL</nysCommon:TransactionName><nysCommon:TransactionType>RETRIEVE</nysCommon:TransactionType><nysCommon:MessageID>" + messageID + "</nysCommon:MessageID><nysCommon:MessagePriority>0</nysCommon:MessagePriority><nysCommon:MessageType>REQUEST</nysCommon:MessageType><nysCommon:RequestOriginator>METRO</nysCommon:RequestOriginator><nysCommon:SourceLogicalName/><nysCommon:DestinationLogicalName>IJAPP</nysCommon:DestinationLogicalName><nysCommon:NotificationDestinations/><nysCommon:SourceORI>NY0591001</nysCommon:SourceORI><nysCommon:DestinationORI/><nysCommon:PayloadFormat>cXML</nysCommon:PayloadFormat><nysCommon:FuturePath>https://203.0.113.10:4443/IJServices/GALROTIX/IJPResponse</nysCommon:FuturePath><nysCommon:PastPath/><nysCommon:DelayedResponsePath/><nysCommon:LogLevel>ERROR</nysCommon:LogLevel><nysCommon:ErrorID/><nysCommon:UserID>SampleAgencyTestUserID0001</nysCommon:UserID><nysCommon:CreationTimestamp>" + timestamp + "</nysCommon:CreationTimestamp><nysCommon:ExpiryPeriod/><nysCommon:ConfidentialityFlag>OFF</nysCommon:ConfidentialityFlag></nysCommon:NYSHeader><nysCommon:NYSPayload><nysCommon:NYSRequest><nysDoc:RegistrationInquiry_Request><nysExt:BusinessOptions><nysExt:Action>RegistrationInquiry_InState_ByRegistrationInformation_ForVehicle</nysExt:Action><nysExt:NoGeneratedIndicator>false</nysExt:NoGeneratedIndicator></nysExt:BusinessOptions><nysExt:Agency><j:OrganizationORIID><u:ID>NY0591000</u:ID></j:OrganizationORIID></nysExt:Agency><nysExt:VehicleRegistration><c:VehicleRegistrationPlateID><u:ID>EDP1107</u:ID></c:VehicleRegistrationPlateID><c:VehicleRegistrationPlateCategoryCode>16</c:VehicleRegistrationPlateCategoryCode></nysExt:VehicleRegistration><nysExt:AdditionalInformation><nysExt:MiscellaneousText/></nysExt:AdditionalInformation></nysDoc:RegistrationInquiry_Request></nysCommon:NYSRequest></nysCommon:NYSPayload></nysCommon:NYSMessage>";
                doc.LoadXml(payload);
            }
            catch (Exception e)
            {
                // Posts the failure to the event board at Error level with the full exception
                // text, then falls through to return the document.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixOutgoingRequestBuilder", "BuildTestStateTransaction - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Returns the same XmlDocument instance whether or not LoadXml succeeded.
            return doc;
        }

        /// <summary>
        /// Returns the trimmed text before the first comma. Without a comma, IndexOf gives -1 and
        /// Substring(0, -1) throws; the exception reaches GetRNAM's catch, which returns null.
        /// </summary>
        private string GetLastName(string name)
        {
            string lastName = string.Empty;
            name = name.Trim();

                lastName = name.Substring(0, name.IndexOf(","));
                return lastName;
        }

        /// <summary>
        /// When a space is present, the second Substring argument is the space's index, used as a
        /// length. Because the comma is at index 0 once the last name is removed, ",JOHN A JR"
        /// gives Substring(1, 5), which is "JOHN " and ends at the space.
        /// </summary>
        private string GetFirstName(string name)
        {
            string firstName = string.Empty;

            name = name.Trim();

            if (name.Contains(" "))
            {
                firstName = name.Substring(name.IndexOf(",") + 1, name.IndexOf(" "));
            }
            else
            {
                // With no space, everything after the comma is taken, so ",JOHN" gives "JOHN".
                firstName = name.Substring(name.IndexOf(",") + 1);
            }

            return firstName;
        }

        /// <summary>
        /// The input is what remains after the last and first names are removed. An input of length
        /// 1 or less, such as a lone ",", gives an empty middle name.
        /// </summary>
        private string GetMiddleName(string name)
        {
            string middleName = string.Empty;

            name = name.Trim();

            if (name.Length > 1)
            {
                // When the character after the comma is not a space and a space follows, the
                // length IndexOf(" ")-1 stops just before the space. With the comma at 0, ",A JR"
                // gives Substring(1, 1), which is "A".
                if ((name.Substring(name.IndexOf(",") + 1, 1) != " ") && name.Contains(" "))
                {
                    middleName = name.Substring(name.IndexOf(",") + 1, name.IndexOf(" ") - 1);
                }
                else if (name.Substring(name.IndexOf(",") + 1, 1) != " ")
                {
                    middleName = name.Substring(name.IndexOf(",") + 1);
                }
            }

            return middleName;
        }

        /// <summary>
        /// Returns the trimmed input after its first comma. Without a comma, IndexOf gives -1 and
        /// the start becomes 0, so the whole trimmed text is returned.
        /// </summary>
        private string GetSuffixName(string name)
        {
            string suffixName = string.Empty;
            name = name.Trim();
            suffixName = name.Substring(name.IndexOf(",") + 1);

            return suffixName;
        }
    }
}
