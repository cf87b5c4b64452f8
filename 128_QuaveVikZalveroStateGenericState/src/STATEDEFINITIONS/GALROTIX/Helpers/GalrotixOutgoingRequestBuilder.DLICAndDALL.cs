/*
 * Builds driver-license inquiry requests as XML documents (DLIC and DALL transactions) from a
 * query text made of slash-terminated tags such as "OLN/" or ".NAM/" and their values. Each public
 * method removes CRLF pairs and finds each tag with IndexOf. It slices every value from just after
 * its tag to the start of the next tag, then strips dots and trims spaces. It fills a fixed HEADER
 * and a method-specific BODY, runs the XML text through TransformXml, drops the first two
 * characters and loads the rest into an XmlDocument. The methods share the instance value
 * _sourceORI and the GetLastName/GetFirstName/GetMiddleName/GetSuffixName helpers, and they return
 * null when any step throws or yields empty text.
 */
using System;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using System.Xml;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    public partial class GalrotixOutgoingRequestBuilder: IEventBoardSubscriber
    {

        /// <summary>
        /// Expects an "OLN/" tag followed later by a "MIS/" tag, with a two-character state code
        /// just before the separator that precedes "OLN/". Worked example: in "AB.OLN/A123.MIS/X",
        /// "OLN/" is at 3 so OLNStart is 7, and "MIS/" is at 12 so MISStart is 16. OLN is the five
        /// characters from 7, "A123.", which become "A123" once dots go. MIS is "X", and ST1, read
        /// from 7 - 7 = 0, is "AB".
        /// </summary>
        public XmlDocument GetDLICByLicenseOutOfStateRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                // Removing CRLF pairs first lets every offset below be measured on one continuous
                // line, so a value wrapped across lines is joined back together. Only the
                // two-character pair is removed; a lone "\r" or "\n" stays in the text.
                query = query.Replace("\r\n", "");
                string OLN = string.Empty;
                string MIS = string.Empty;

                // IndexOf returns -1 for a missing tag, so the start becomes 3 instead of failing
                // here. The Substring calls below then work from that offset or throw, and any
                // throw makes the method return null.
                int OLNStart = query.IndexOf("OLN/", 0) + 4;
                int MISStart = query.IndexOf("MIS/", 0) + 4;

                // MISStart - 4 is the index of "MIS/" itself, so OLN covers everything between the
                // two tags. Dots used as separators are removed before trimming, so a value that
                // contains dots is sent without them. If "MIS/" came before "OLN/", the length
                // would be negative and Substring would throw.
                OLN = query.Substring(OLNStart, (MISStart - 4) - OLNStart).Replace(".", "").Trim();
                // MIS runs to the end of the query, so "MIS/" has to be the last tag for it to
                // hold only its own value.
                MIS = query.Substring(MISStart).Replace(".", "").Trim();

                // OLNStart - 7 points three characters before "OLN/", which skips the separator
                // just ahead of the tag. ST1 is therefore the two characters before that
                // separator. If "OLN/" starts before index 3, the start is negative and Substring
                // throws.
                int ST1Start = OLNStart - 7;
                string ST1 = string.Empty;
                ST1 = query.Substring(ST1Start, 2).Replace(".", "").Trim();
                

                string action = string.Empty;
                string historyIndicator = string.Empty;

                // Out-of-state lookups by license send HistoryIndicator as "false", while the DALL
                // builders below send "true".
                action = "DriversLicenseInquiry_OutOfState_ByLicenseInformation";
                historyIndicator = "false";


                // This uses local time, not UTC, written with a 24-hour clock and no time zone.
                DateTime CreationTimestamp = DateTime.Now;
                string outputTime = string.Empty;
                outputTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", CreationTimestamp);


                // The HEADER is the same in every builder here; only TransactionName and the BODY
                // change. A null argument such as correlationId or futurePath produces an empty
                // element, because XElement ignores null content.
                var inStateXmlMessageModel = new XDocument(
                new XElement("DLIC",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", 1),
                        new XElement("ServiceName", "DriversLicenseInquiry"),
                        new XElement("ServiceVersion", 1),
                        new XElement("TransactionName", "DLIC"),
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
                        new XElement("UserID", deviceORI), //any user can be here we just need a value for an FSD process
                        new XElement("CreationTimestamp", outputTime),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                        ),
                    new XElement("BODY",
                        new XElement("Action", action),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("HistoryIndicator", historyIndicator),
                        new XElement("OLN", OLN),
                        new XElement("MIS", MIS),
                        new XElement("ST1", ST1)
                        )));


                // XDocument.ToString gives the indented element tree without an XML declaration,
                // and that text is what TransformXml receives.
                string xmlString = TransformXml(inStateXmlMessageModel.ToString());


                if (!string.IsNullOrEmpty(xmlString))
                {
                    // The first two characters of the transformed text are dropped before parsing.
                    // A one-character result makes Substring throw, and a two-character result
                    // leaves an empty string; both cases end in null.
                    xmlString = xmlString.Substring(2);


                    if (!string.IsNullOrEmpty(xmlString))
                    {
                        XmlDocument xmlDoccument = new XmlDocument();
                        // LoadXml throws on text that is not well-formed, and the empty catch
                        // turns that into a null return.
                        xmlDoccument.LoadXml(xmlString);

                        // This is set after loading, so it controls later loads and saves of this
                        // document rather than how this string was read.
                        xmlDoccument.PreserveWhitespace = false;

                        return xmlDoccument;
                    }
                }
            }
            catch
            {
            }

            // This line is reached after any exception or an empty transform result, so callers
            // receive null rather than an exception.
            return null;
        }

        /// <summary>
        /// Expects the tags in this fixed order: NAM/, DOB/, SEX/, OLN/, REASON/, SIGHT/,
        /// REQUESTOR'S NAME/, OPERATOR/. Each value runs from the end of its tag to the start of
        /// the next tag, so reordered or missing tags give wrong slices or an exception, which ends
        /// in null. The method builds a DLIC body with the reason, the sighted flag, the split
        /// name, DOB, sex, the license number and the free-text prefix as ST1.
        /// </summary>
        public XmlDocument GetDLICByLicenseCanadian(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                query = query.Replace("\r\n", "");
                string DOB = string.Empty;
                string SEX = string.Empty;
                string OLN = string.Empty;
                string REASON = string.Empty;
                string SIGHT = string.Empty;
                string NAME = string.Empty;
                string OPERATOR = string.Empty;


                // Each offset adds its own tag's length (4, 4, 4, 4, 7, 6, 17 and 9) so that it
                // points at the first character of the value. The "NAM/" search cannot match
                // inside "REQUESTOR'S NAME/", because an E follows NAM there.
                int NAMStart = query.IndexOf("NAM/", 0) + 4;
                int DOBStart = query.IndexOf("DOB/", 0) + 4;
                int SEXStart = query.IndexOf("SEX/", 0) + 4;
                int OLNStart = query.IndexOf("OLN/", 0) + 4;
                int REASONStart = query.IndexOf("REASON/", 0) + 7;
                int SIGHTStart = query.IndexOf("SIGHT/", 0) + 6;
                int NAMEStart = query.IndexOf("REQUESTOR'S NAME/", 0) + 17;
                int OPERATORStart = query.IndexOf("OPERATOR/", 0) + 9;

                string SUFNAME = string.Empty;
                // The name segment, from "NAM/" up to "DOB/", goes to GetLastName first. Each
                // later helper gets the same segment with the earlier results removed by Replace,
                // so the order last, first, middle, suffix matters. Replace removes every
                // occurrence of a part, not just the first. It also throws when the old value is
                // empty, so an empty LNAME or FNAME makes the method return null.
                string LNAME = GetLastName(query.Substring(NAMStart, (DOBStart - 4) - NAMStart).Replace(".", ""));
                string FNAME = GetFirstName(query.Substring(NAMStart, (DOBStart - 4) - NAMStart).Replace(LNAME, "").Replace(".", ""));
                string MNAME = GetMiddleName(query.Substring(NAMStart, (DOBStart - 4) - NAMStart).Replace(LNAME, "").Replace(FNAME, "").Replace(".", ""));

                // This branch is needed because Replace cannot take an empty old value, so an
                // empty MNAME is left out of the removal chain.
                if (!string.IsNullOrEmpty(MNAME))
                {
                    SUFNAME = GetSuffixName(query.Substring(NAMStart, (DOBStart - 4) - NAMStart).Replace(LNAME, "").Replace(FNAME, "").Replace(MNAME, "").Replace(".", ""));
                }
                else
                {
                    SUFNAME = GetSuffixName(query.Substring(NAMStart, (DOBStart - 4) - NAMStart).Replace(LNAME, "").Replace(FNAME, "").Replace(".", ""));
                }
                
                // Trimming happens only after all the Replace steps, so the removals use the
                // helpers' untrimmed results.
                LNAME = LNAME.Trim();
                FNAME = FNAME.Trim();
                MNAME = MNAME.Trim();
                SUFNAME = SUFNAME.Trim();


                // Each value ends where the next tag begins; for example, SEXStart - 4 is the
                // index of "SEX/", which ends DOB.
                DOB = query.Substring(DOBStart, (SEXStart - 4) - DOBStart).Replace(".", "").Trim();
                SEX = query.Substring(SEXStart, (OLNStart - 4) - SEXStart).Replace(".", "").Trim();
                // The longer tags change the subtraction: OLN ends at REASONStart - 7, and SIGHT
                // ends at NAMEStart - 17.
                OLN = query.Substring(OLNStart, (REASONStart - 7) - OLNStart).Replace(".", "").Trim();
                REASON = query.Substring(REASONStart, (SIGHTStart - 6) - REASONStart).Replace(".", "").Trim();
                SIGHT = query.Substring(SIGHTStart, (NAMEStart - 17) - SIGHTStart).Replace(".", "").Trim();
                NAME = query.Substring(NAMEStart, (OPERATORStart - 9) - NAMEStart).Replace(".", "").Trim();
                // OPERATOR runs to the end of the query, so "OPERATOR/" must be the last tag.
                OPERATOR = query.Substring(OPERATORStart).Replace(".", "").Trim();


                //--------------------------------------------------------
                //--- FREE TEXT FIELD 
                //---
                
                string ST1 = string.Empty;

                int ST1Start = query.IndexOf("NAM/", 0);
                // This reads the two characters three places ahead of "NAM/", such as "ON" in
                // "ON.NAM/...". If NAM/ is absent or starts within the first three characters,
                // there is no free text ahead of it and ST1 stays empty.
                string ST1SubString = ST1Start >= 3 ? query.Substring(ST1Start - 3, 2) : "";
                // A two-character Substring always yields two characters, so ST1SubString is empty
                // only when the guard above chose ""; this test therefore matches ST1Start >= 3.
                if (ST1SubString != "") //does not start with NAM/ free text
                {
                    // Dots and spaces are dropped from the two characters, so a value such as "O."
                    // becomes "O".
                    ST1 = (query.Substring(ST1Start - 3, 2).Replace(".", "").Trim());
                }

                string action = string.Empty;
                string historyIndicator = string.Empty;

                // historyIndicator is never assigned in this method, so HistoryIndicator is sent
                // as an empty element.
                action = "DriversLicenseInquiry_Canada_ByLicenseInformation";


                // Only the exact single letters "N" and "Y" are mapped, to "false" and "true". Any
                // other value, including an empty one, is sent unchanged as
                // PropertySightedIndicator.
                switch (SIGHT)
                {
                    //NO
                    case "N":
                    SIGHT = "false";
                    break;
                    //YES
                    case "Y":
                    SIGHT = "true";
                    break;

                    default:
                    break;
                }


                // The timestamp is taken after all parsing, so it records when the message was
                // built.
                DateTime CreationTimestamp = DateTime.Now;
                string outputTime = string.Empty;
                outputTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", CreationTimestamp);

                // In this body, PropertySightedIndicator and ReasonCode come before the name
                // fields, and ST1 comes last.
                var inStateXmlMessageModel = new XDocument(
                new XElement("DLIC",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", 1),
                        new XElement("ServiceName", "DriversLicenseInquiry"),
                        new XElement("ServiceVersion", 1),
                        new XElement("TransactionName", "DLIC"),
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
                        new XElement("UserID", deviceORI), //any user can be here we just need a value for an FSD process
                        new XElement("CreationTimestamp", outputTime),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                        ),
                    new XElement("BODY",
                        new XElement("Action", action),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("HistoryIndicator", historyIndicator),
                        new XElement("PropertySightedIndicator", SIGHT),
                        new XElement("ReasonCode", REASON),
                        new XElement("LNAME", LNAME),
                        new XElement("FNAME", FNAME),
                        new XElement("MNAME", MNAME),
                        new XElement("SUFNAME", SUFNAME),
                        new XElement("DOB", DOB),
                        new XElement("SEX", SEX),
                        new XElement("OLN", OLN),
                        new XElement("ST1", ST1)
                        )));


                // The transform, two-character trim and load steps match the out-of-state license
                // builder.
                string xmlString = TransformXml(inStateXmlMessageModel.ToString());


                if (!string.IsNullOrEmpty(xmlString))
                {
                    // As above, a transformed result of one character throws here and is caught.
                    xmlString = xmlString.Substring(2);


                    if (!string.IsNullOrEmpty(xmlString))
                    {
                        XmlDocument xmlDoccument = new XmlDocument();
                        xmlDoccument.LoadXml(xmlString);

                        xmlDoccument.PreserveWhitespace = false;

                        return xmlDoccument;
                    }
                }
            }
            catch
            {
            }

            // The method returns null on any failure, including a Replace on an empty name part.
            return null;
        }



        /// <summary>
        /// The tags here include a leading dot (".NAM/", ".DOB/", ".SEX/", ".MOR/"), so each offset
        /// adds 5, and each value ends at the next offset minus 5, which is the index of that tag's
        /// dot. The order must be NAM, DOB, SEX, MOR, with MOR last. The method builds an in-state
        /// by-person DALL request with HistoryIndicator "true".
        /// </summary>
        public XmlDocument GetDALLByName(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                // Removing CRLF here also keeps a line break from splitting a dotted tag such as
                // ".DOB/".
                query = query.Replace("\r\n", "");

                // A tag at the very start of the query has no dot before it, so it is not found:
                // IndexOf returns -1 and the offset becomes 4.
                int NAMStart = query.IndexOf(".NAM/", 0) + 5;
                int DOBStart = query.IndexOf(".DOB/", 0) + 5;
                int SEXStart = query.IndexOf(".SEX/", 0) + 5;
                int MORStart = query.IndexOf(".MOR/", 0) + 5;


                string SUFNAME = string.Empty;
                // The name is split the same way as in the Canadian builder, except that the
                // segment ends at DOBStart - 5, the index of ".DOB/".
                string LNAME = GetLastName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(".", ""));
                string FNAME = GetFirstName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(LNAME, "").Replace(".", ""));
                string MNAME = GetMiddleName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(LNAME, "").Replace(FNAME, "").Replace(".", ""));


                // MNAME is checked before it is used as a Replace target, for the same empty-value
                // reason as above.
                if (!string.IsNullOrEmpty(MNAME))
                {
                    SUFNAME = GetSuffixName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(LNAME, "").Replace(FNAME, "").Replace(MNAME, "").Replace(".", ""));
                }
                else
                {
                    SUFNAME = GetSuffixName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(LNAME, "").Replace(FNAME, "").Replace(".", ""));
                }

                LNAME = LNAME.Trim();
                FNAME = FNAME.Trim();
                MNAME = MNAME.Trim();
                SUFNAME = SUFNAME.Trim();


                // Worked example: in ".SEX/M.MOR/Y", ".SEX/" is at 0 so SEXStart is 5, and ".MOR/"
                // is at 6 so MORStart is 11. SEX is Substring(5, 11 - 5 - 5 = 1), which is "M",
                // and MOR is "Y".
                string DOB = query.Substring(DOBStart, (SEXStart - 5) - DOBStart).Replace(".", "").Trim();
                string SEX = query.Substring(SEXStart, (MORStart - 5) - SEXStart).Replace(".", "").Trim();
                // MOR takes the rest of the query after ".MOR/".
                string MOR = query.Substring(MORStart).Replace(".", "").Trim();


                DateTime CreationTimestamp = DateTime.Now;
                string outputTime = string.Empty;
                outputTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", CreationTimestamp);
                string historyIndicator = "true";

                // Both the root element and TransactionName are DALL here, and the Action marks an
                // in-state lookup by person.
                var inStateXmlMessageModel = new XDocument(
                new XElement("DALL",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", 1),
                        new XElement("ServiceName", "DriversLicenseInquiry"),
                        new XElement("ServiceVersion", 1),
                        new XElement("TransactionName", "DALL"),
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
                        new XElement("UserID", deviceORI), //any user can be here we just need a value for an FSD process
                        new XElement("CreationTimestamp", outputTime),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                        ),
                    new XElement("BODY",
                        new XElement("Action", "DriversLicenseInquiry_InState_ByPersonInformation"),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("HistoryIndicator", historyIndicator),
                        new XElement("LNAME", LNAME),
                        new XElement("FNAME", FNAME),
                        new XElement("MNAME", MNAME),
                        new XElement("SUFNAME", SUFNAME),
                        new XElement("DOB", DOB),
                        new XElement("SEX", SEX),
                        new XElement("MOR", MOR)
                        )));


                // The document text goes through the same transform and load steps as the DLIC
                // builders.
                string xmlString = TransformXml(inStateXmlMessageModel.ToString());


                if (!string.IsNullOrEmpty(xmlString))
                {
                    // The first two characters of the transformed text are dropped before parsing,
                    // as in the other builders.
                    xmlString = xmlString.Substring(2);


                    if (!string.IsNullOrEmpty(xmlString))
                    {
                        XmlDocument xmlDoccument = new XmlDocument();
                        xmlDoccument.LoadXml(xmlString);

                        xmlDoccument.PreserveWhitespace = false;

                        return xmlDoccument;
                    }
                }
            }
            catch (Exception)
            {
            }

            // The handler catches Exception, which has the same effect as the bare catch used
            // elsewhere: the method returns null.
            return null;
        }


        /// <summary>
        /// Expects the tags in the order .NAM/, .DOB/, .SEX/, .PUR/, .ATN/, .MIS/, with MIS running
        /// to the end, plus a two-character state code just before ".NAM/". The method builds an
        /// out-of-state by-person DALL request that adds PUR, ATN and MIS to the name, DOB and sex
        /// fields.
        /// </summary>
        public XmlDocument GetDALLByNameWithState(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                query = query.Replace("\r\n", "");


                // Each of the six offsets adds 5 for the dot, the three letters and the slash.
                int NAMStart = query.IndexOf(".NAM/", 0) + 5;
                int DOBStart = query.IndexOf(".DOB/", 0) + 5;
                int SEXStart = query.IndexOf(".SEX/", 0) + 5;
                int PURStart = query.IndexOf(".PUR/", 0) + 5;
                int ATNStart = query.IndexOf(".ATN/", 0) + 5;
                int MISStart = query.IndexOf(".MIS/", 0) + 5;


                string SUFNAME = string.Empty;
                // The name is split in the same order as in GetDALLByName, and an empty LNAME or
                // FNAME makes Replace throw, which leads to null.
                string LNAME = GetLastName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(".", ""));
                string FNAME = GetFirstName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(LNAME, "").Replace(".", ""));
                string MNAME = GetMiddleName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(LNAME, "").Replace(FNAME, "").Replace(".", ""));


                if (!string.IsNullOrEmpty(MNAME))
                {
                    SUFNAME = GetSuffixName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(LNAME, "").Replace(FNAME, "").Replace(MNAME, "").Replace(".", ""));
                }
                else
                {
                    SUFNAME = GetSuffixName(query.Substring(NAMStart, (DOBStart - 5) - NAMStart).Replace(LNAME, "").Replace(FNAME, "").Replace(".", ""));
                }

                LNAME = LNAME.Trim();
                FNAME = FNAME.Trim();
                MNAME = MNAME.Trim();
                SUFNAME = SUFNAME.Trim();


                // SEX ends at PURStart - 5, PUR ends at ATNStart - 5, and ATN ends at MISStart -
                // 5, so each value stops at the dot that opens the next tag.
                string DOB = query.Substring(DOBStart, (SEXStart - 5) - DOBStart).Replace(".", "").Trim();
                string SEX = query.Substring(SEXStart, (PURStart - 5) - SEXStart).Replace(".", "").Trim();
                string PUR = query.Substring(PURStart, (ATNStart - 5) - PURStart).Replace(".", "").Trim();
                string ATN = query.Substring(ATNStart, (MISStart - 5) - ATNStart).Replace(".", "").Trim();
                // MIS runs to the end of the query, so ".MIS/" must be the last tag.
                string MIS = query.Substring(MISStart).Replace(".", "").Trim();


                // NAMStart - 7 is two characters before ".NAM/". For "AB.NAM/...", ".NAM/" is at 2
                // and NAMStart is 7, so ST1 is "AB". When ".NAM/" is missing or sits before index
                // 2, the start is negative and Substring throws, which ends in null.
                int ST1Start = NAMStart - 7;
                string ST1 = string.Empty;
                ST1 = query.Substring(ST1Start, 2).Replace(".", "").Trim();


                DateTime CreationTimestamp = DateTime.Now;
                string outputTime = string.Empty;
                outputTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", CreationTimestamp);
                // All three DALL builders send HistoryIndicator as "true".
                string historyIndicator = "true";

                // Here ST1 is placed right after HistoryIndicator in the BODY, ahead of the name
                // fields.
                var inStateXmlMessageModel = new XDocument(
                new XElement("DALL",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", 1),
                        new XElement("ServiceName", "DriversLicenseInquiry"),
                        new XElement("ServiceVersion", 1),
                        new XElement("TransactionName", "DALL"),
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
                        new XElement("UserID", deviceORI), //any user can be here we just need a value for an FSD process
                        new XElement("CreationTimestamp", outputTime),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                        ),
                    new XElement("BODY",
                        new XElement("Action", "DriversLicenseInquiry_OutOfState_ByPersonInformation"),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("HistoryIndicator", historyIndicator),
                        new XElement("ST1", ST1),
                        new XElement("LNAME", LNAME),
                        new XElement("FNAME", FNAME),
                        new XElement("MNAME", MNAME),
                        new XElement("SUFNAME", SUFNAME),
                        new XElement("DOB", DOB),
                        new XElement("SEX", SEX),
                        new XElement("PUR", PUR),
                        new XElement("ATN", ATN),
                        new XElement("MIS", MIS)
                        )));


                // The transform and load steps match those of the other builders.
                string xmlString = TransformXml(inStateXmlMessageModel.ToString());


                if (!string.IsNullOrEmpty(xmlString))
                {
                    xmlString = xmlString.Substring(2);


                    if (!string.IsNullOrEmpty(xmlString))
                    {
                        XmlDocument xmlDoccument = new XmlDocument();
                        xmlDoccument.LoadXml(xmlString);

                        xmlDoccument.PreserveWhitespace = false;

                        return xmlDoccument;
                    }
                }
            }
            catch
            {
            }

            // The method returns null when any tag is missing or out of order, or when the
            // transform result is too short to trim.
            return null;
        }

        /// <summary>
        /// Expects ".CID/" followed later by ".MOR/", with MOR running to the end. Worked example:
        /// in ".CID/12345.MOR/Y", CIDStart is 5 and ".MOR/" is at 10, so MORStart is 15. CID is
        /// Substring(5, 15 - 5 - 5 = 5), which is "12345", and MOR is "Y". The request is a DALL
        /// whose Action is the in-state by-license action, with HistoryIndicator "true".
        /// </summary>
        public XmlDocument GetDALLByClientID(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                query = query.Replace("\r\n", "");


                // Both offsets add 5 for the dotted tags; a missing tag gives 4, which usually
                // leads to a wrong slice or a throw.
                int CIDStart = query.IndexOf(".CID/", 0) + 5;
                int MORStart = query.IndexOf(".MOR/", 0) + 5;


                // Any dots inside the client ID are removed along with the separators before the
                // value is sent.
                string CID = query.Substring(CIDStart, (MORStart - 5) - CIDStart).Replace(".", "").Trim();
                string MOR = query.Substring(MORStart).Replace(".", "").Trim();


                DateTime CreationTimestamp = DateTime.Now;
                string outputTime = string.Empty;
                outputTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", CreationTimestamp);
                string historyIndicator = "true";

                // This BODY carries only CID and MOR, with no name or date fields.
                var inStateXmlMessageModel = new XDocument(
                new XElement("DALL",
                    new XElement("HEADER",
                        new XElement("HeaderVersion", 1),
                        new XElement("ServiceName", "DriversLicenseInquiry"),
                        new XElement("ServiceVersion", 1),
                        new XElement("TransactionName", "DALL"),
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
                        new XElement("UserID", deviceORI), //any user can be here we just need a value for an FSD process
                        new XElement("CreationTimestamp", outputTime),
                        new XElement("ExpiryPeriod", ""),
                        new XElement("ConfidentialityFlag", "OFF")
                        ),
                    new XElement("BODY",
                        new XElement("Action", "DriversLicenseInquiry_InState_ByLicenseInformation"),
                        new XElement("AgencyORI", agencyORI),
                        new XElement("HistoryIndicator", historyIndicator),
                        new XElement("CID", CID),
                        new XElement("MOR", MOR)
                        )));


                // The transformed string is handled exactly as in the other builders.
                string xmlString = TransformXml(inStateXmlMessageModel.ToString());


                if (!string.IsNullOrEmpty(xmlString))
                {
                    xmlString = xmlString.Substring(2);


                    if (!string.IsNullOrEmpty(xmlString))
                    {
                        XmlDocument xmlDoccument = new XmlDocument();
                        xmlDoccument.LoadXml(xmlString);

                        xmlDoccument.PreserveWhitespace = false;

                        return xmlDoccument;
                    }
                }
            }
            catch
            {
            }

            // The method returns null after any exception or an empty result.
            return null;
        }

    }
}
