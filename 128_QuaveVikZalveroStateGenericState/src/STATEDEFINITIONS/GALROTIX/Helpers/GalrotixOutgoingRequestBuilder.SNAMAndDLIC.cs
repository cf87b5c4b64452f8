/*
 * Builds XML request documents for a registration inquiry and for driver's license inquiries,
 * either by person or by license number, from slash-tagged query text, and handles a TIE selection
 * against an earlier response. Each builder strips CR/LF pairs, finds tag offsets with IndexOf and
 * slices the fields between them. It fills a HEADER/BODY XDocument whose header carries
 * correlationId, futurePath, deviceORI, _sourceORI and a local timestamp. That text is passed
 * through TransformXml, loses its first two characters and is parsed into the returned
 * XmlDocument. Any exception ends in null. The TIE handler instead reads a stored document and
 * posts a lookup event on _eventBoard.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;


using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Listeners;
using System.Xml.Linq;
using System.Xml.XPath;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    public partial class GalrotixOutgoingRequestBuilder : QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
    {
        /// <summary>
        /// Builds the SNAM request from text shaped like NAM/LAST, FIRST.DOB/....SEX/....MIS/....
        /// Fields are read by position, and each slice length is the next tag's offset minus the
        /// current one, so the tags must appear in that order.
        /// </summary>
        public XmlDocument GetSNAM(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                // CR/LF pairs are removed first so that every later offset is taken on the same
                // flattened text; a lone CR or LF stays in place.
                query = query.Replace("\r\n", "");
                // Each offset is the tag's position plus the tag's length, so it points at the
                // first value character. A missing tag gives IndexOf -1, so the offset becomes 3,
                // or 4 for five-character tags. That usually produces a negative slice length and
                // an exception, and the method returns null.
                int indexOfName = query.IndexOf("NAM/", 0) + 4;
                int indexOfDOB = query.IndexOf(".DOB/", 0) + 5;
                int indexOfSex = query.IndexOf(".SEX/", 0) + 5;
                int indexOfMis = query.IndexOf("MIS/", 0) + 4;
                // Only the first comma in the whole query is used, and it decides st1 below.
                int indexOfComma = query.IndexOf(",", 0);
                string suffix = string.Empty;
                string st1 = string.Empty;

                //NAM/LAST, FIRST, MIDDLE, SUFFIX
                string lastName = GetLastName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(".", ""));
                // Each later part is read from the same slice after the parts already found are
                // removed. Replace drops every occurrence, so a first name containing the last
                // name as a substring is cut as well. An empty lastName or firstName makes Replace
                // throw, and the method returns null.
                string firstName = GetFirstName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(".", ""));
                string middleName = GetMiddleName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(firstName, "").Replace(".", ""));
                // The branch is needed because Replace with an empty middleName would throw. With
                // no middle name, the suffix is read from what remains after removing only the
                // last and first names.
                if (!string.IsNullOrEmpty(middleName))
                {
                    suffix = GetSuffixName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(firstName, "").Replace(middleName, "").Replace(".", ""));
                }
                else
                {
                    suffix = GetSuffixName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(firstName, "").Replace(".", ""));
                }

                // Trimming happens only after all four parts are found, so the Replace calls above
                // use the untrimmed values, spaces included.
                lastName = lastName.Trim();
                firstName = firstName.Trim();
                middleName = middleName.Trim();
                suffix = suffix.Trim();

                // DOB ends at the start of .SEX/. In the trace above indexOfSex is 29, so DOB is
                // 29 - 5 - 16 = 8 characters, MMDDYYYY.
                string DOB = query.Substring(indexOfDOB, indexOfSex - 5 - indexOfDOB).Replace(".", "").Trim();
                // Sex ends at indexOfMis - 4, the start of MIS/ without a dot, so the dot before
                // MIS/ lands in the slice and Replace removes it. In the trace: indexOfMis is 35,
                // the slice is 35 - 4 - 29 = 2 characters, M., which becomes M.
                string sex = query.Substring(indexOfSex, indexOfMis - 4 - indexOfSex).Replace(".", "").Trim();
                // MIS takes everything after MIS/ to the end of the query with all dots removed,
                // so it must be the last field.
                string mis = query.Substring(indexOfMis).Replace(".", "").Trim();
                // SNAM sends HistoryIndicator empty, while the DLIC builders send false.
                string historyIndicator = string.Empty;
                // The character just before the first comma picks st1. If it is not a dot, st1 is
                // the two characters before the comma with dots removed; if it is a dot, st1 is
                // NY. In the trace the comma is at 7 and is preceded by A, so st1 is AA. With no
                // comma, Substring(-2, 1) throws and the method returns null.
                string comma = query.Substring(indexOfComma - 1, 1);
                if (comma != ".")
                {
                    st1 = query.Substring(indexOfComma - 2, 2).Replace(".", "").Trim();
                }
                else
                {
                    st1 = "NY";
                }

                string actionValue = string.Empty;
                string tranactionName = string.Empty;
                if (st1 == "NY")
                {
                    actionValue = "RegistrationInquiry_OutOfState_ByPersonInformation_ForSnowMobile";
                    tranactionName = "SNAM";
                }
                else
                {
                    actionValue = "RegistrationInquiry_OutOfState_ByPersonInformation_ForSnowMobile";
                    tranactionName = "SNAM";
                }


		        // The creation time is local time formatted yyyy-MM-dd HH:mm:ss, with no zone or
		        // fractional seconds.
		        DateTime creationTimeStamp =  DateTime.Now;
                string creationTimeStampString = string.Empty;
		        creationTimeStampString = string.Format("{0:yyyy-MM-dd HH:mm:ss}", creationTimeStamp);

                // Only TransactionName, MessageID (from correlationId), SourceORI, FuturePath,
                // UserID (from deviceORI) and CreationTimestamp vary in the header. The body
                // carries the parsed fields, and empty values still produce empty elements.
                XDocument xmlMessageDoc = new XDocument(
                                    new XElement("SNAM",
                                        new XElement("HEADER",
                                        new XElement("HeaderVersion", 1),
                                        new XElement("ServiceName", "RegistrationInquiry"),
                                        new XElement("ServiceVersion", 1),
                                        new XElement("TransactionName", tranactionName),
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
                                        new XElement("CreationTimestamp", creationTimeStampString),
                                        new XElement("ExpiryPeriod", ""),
                                        new XElement("ConfidentialityFlag", "OFF")
                                    ),
                                        new XElement("BODY",
                                        new XElement("Action", actionValue),
                                        new XElement("AgencyORI", agencyORI),
                                        new XElement("HistoryIndicator", historyIndicator),
                                        new XElement("LNAME", lastName),
                                        new XElement("FNAME", firstName),
                                        new XElement("MNAME", middleName),
                                        new XElement("SUFNAME", suffix),
                                        new XElement("DOB", DOB),
                                        new XElement("SEX", sex),
                                        new XElement("MIS", mis),
                                        new XElement("ST1", st1)
                                    )
                                    )
                                );

                // The built document is serialized and passed to TransformXml. A null or empty
                // result skips straight to the null return.
                string payloadMsg = TransformXml(xmlMessageDoc.ToString());
                if (!string.IsNullOrEmpty(payloadMsg))
                {
                    // The first two characters of the transformed text are dropped before parsing.
                    // A one-character result makes Substring throw, which is caught. A
                    // two-character result leaves an empty string, which the next check turns into
                    // null.
                    payloadMsg = payloadMsg.Substring(2);
                    if (!string.IsNullOrEmpty(payloadMsg))
                    {
                        XmlDocument messageDoc = new XmlDocument();
                        // LoadXml throws if the remaining text is not well-formed XML; the catch
                        // below then leads to null.
                        messageDoc.LoadXml(payloadMsg);
                        // PreserveWhitespace is set after LoadXml, so it does not change how this
                        // text was parsed. It affects only later loads or saves of this document.
                        messageDoc.PreserveWhitespace = false;
                        return messageDoc;
                    }
                }

            }
            catch
            {
            }

            // Reached on any exception or an empty transform result, so callers must treat null as
            // "no message built".
            return null;
        }

        /// <summary>
        /// Shortens a correlation ID into the key used for the continuation lookup in GetDLICbyTIE.
        /// The configured MessageIDMnemonic text is removed wherever it occurs, then leading zeros
        /// are trimmed. Worked: once the mnemonic is gone, 00451 becomes 451, while 1020 stays 1020
        /// because TrimStart only touches the front.
        /// </summary>
        private string RemoveUnneededIDInfo(string messageId)
        {
            // If the MessageIDMnemonic setting is absent, AppSettings returns null and Contains
            // throws ArgumentNullException. The caller's catch absorbs that, so nothing is posted.
            if (messageId.Contains(ConfigurationManager.AppSettings["MessageIDMnemonic"]))
            {
                messageId = messageId.Replace(ConfigurationManager.AppSettings["MessageIDMnemonic"], "");
            }

            if (messageId.Contains("0"))
            {
                messageId = messageId.TrimStart(new Char[] { '0' });
            }

            return messageId;

        }

        //.TIE/4
        //.TIE/ 995
        public XmlDocument GetDLICbyTIE(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {

            // Handles a TIE selection such as .TIE/4: it picks the nth driver's license group from
            // a stored response and posts its identity fields as a DGRPLookupEventArgs. It never
            // builds or returns a document; its only effect is that event.
            try
            {
                query = query.Replace("\r\n", "");
                // The TIE value is everything after TIE/, with dots and outer spaces removed. For
                // .TIE/ 995, IndexOf gives 1, the offset is 5, and the slice " 995" trims to 995.
                int indexOfTIE = query.IndexOf("TIE/", 0) + 4;
                string tie = query.Substring(indexOfTIE).Replace(".", "").Trim();

                string nysProcessingCode = string.Empty;

                IEnumerable<XElement> driversLicenseGroupList = null;
                IEnumerable<XElement> identityDetailsList = null;

                string ncicPersonNameFirst = string.Empty;
                string ncicPersonNameMiddle = string.Empty;
                string ncicPersonNameLast = string.Empty;
                string ncicPersonNameSuffix = string.Empty;
                string ncicPersonBirthDate = string.Empty;
                string personGender = string.Empty;
                string ncicPersonGender = string.Empty;
                string idJurisdictionNCICLISCode = string.Empty;

                // The stored response is fetched by the shortened correlation ID. When no document
                // comes back, nothing is parsed or posted.
                XDocument xmlMessageDoc = ContinuationHelper.GetDocFromContinuationList(RemoveUnneededIDInfo(correlationId));
                if ((xmlMessageDoc != null))
                {
                    XNamespace universalNamespace = "http://niem.gov/niem/universal/1.0";
                    XNamespace commonNamespace = "http://niem.gov/niem/common/1.0";
                    XNamespace justiceNamespace = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace extNamespace = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace docNamespace = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nysPayloadNamespace = "http://exchanges.state.ny.us/common";

                    // Walks Root, then NYSPayload, then NYSResponse in the common payload
                    // namespace, then gathers every DriversLicenseGroupInquiry_DMV descendant in
                    // the Ext namespace. If either element is missing, Element returns null, the
                    // next call throws, and the catch below ends the method.
                    driversLicenseGroupList = xmlMessageDoc.Root
                                            .Element(nysPayloadNamespace + "NYSPayload")
                                            .Element(nysPayloadNamespace + "NYSResponse")
                                            .Descendants(extNamespace + "DriversLicenseGroupInquiry_DMV");
                    // TIE is 1-based, so TIE/4 selects index 3. Zero, a value past the end of the
                    // list, or non-numeric text makes ElementAt or Convert.ToInt32 throw, so no
                    // event is posted.
                    XElement dlg = driversLicenseGroupList.ElementAt(Convert.ToInt32(tie) - 1);                                        

                    if (dlg != null)
                    {
                        // Only leaf elements are scanned, matched by local name in any namespace.
                        // If a name occurs more than once in the selected group, the last one in
                        // document order wins.
                        identityDetailsList = dlg.Descendants().Where(e => !e.HasElements);
                        foreach (XElement e in identityDetailsList)
                        {
                            switch (e.Name.LocalName)
                            {
                                case "PersonGivenName":
                                    ncicPersonNameFirst = e.Value;
                                    break;
                                case "PersonMiddleName":
                                    ncicPersonNameMiddle = e.Value;
                                    break;
                                case "PersonSurName":
                                    ncicPersonNameLast = e.Value;
                                    break;
                                case "PersonSuffixName":
                                    ncicPersonNameSuffix = e.Value;
                                    break;
                                case "PersonBirthDate":
                                    ncicPersonBirthDate = e.Value;
                                    break;
                                // Only MALE and FEMALE map to M and F. Any other code leaves
                                // ncicPersonGender empty, which blocks the event below.
                                case "PersonSexCode":
                                    personGender = e.Value;
                                    switch (personGender.ToString())
                                    {
                                        case "MALE":
                                            ncicPersonGender = "M";
                                            break;
                                        case "FEMALE":
                                            ncicPersonGender = "F";
                                            break;
                                    }
                                    break;
                                case "IDJurisdictionNCICLISCode":
                                    idJurisdictionNCICLISCode = e.Value;
                                    break;
                            }
                        }

                        // The event needs a last name, first name, birth date, mapped gender and a
                        // non-null _eventBoard. Middle name, suffix and jurisdiction code may be
                        // empty.
                        if
                        (
                        !string.IsNullOrEmpty(ncicPersonNameLast) && !string.IsNullOrEmpty(ncicPersonNameFirst) && !string.IsNullOrEmpty(ncicPersonBirthDate) && !string.IsNullOrEmpty(ncicPersonGender) && _eventBoard != null && _eventBoard != null)
                        {
                            // The event gets the full correlationId, not the shortened lookup key,
                            // and a null sender.
                            _eventBoard.PostEvent(null, new DGRPLookupEventArgs(deviceORI, correlationId, ncicPersonNameLast, ncicPersonNameFirst, ncicPersonNameMiddle, ncicPersonNameSuffix, ncicPersonBirthDate, ncicPersonGender, idJurisdictionNCICLISCode));
                        }

                    }
                }


            }
            catch
            {
            }

            // Always null, whether or not an event was posted, so callers get no document from
            // this path.
            return null;
        }

        //.PRS/ME*LASTNAME*FIRSTNAME*MIDDLENAME*SUFFIX*DOB*SEX*MORN
        //.DOB/MMDDYYYY.SEX/M.MOR
        //http://www.criminaljustice.ny.gov/SomsSUBDirectory/NYSPINDLICReq_OOS.dtd
        public XmlDocument GetDLICByPersonInStateRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {

            // Builds the in-state DLIC request by person. Unlike GetSNAM, every tag is matched
            // with its leading dot, MOR is read between .MOR/ and .MIS/, and HistoryIndicator is
            // sent as false. The tags must appear in the order NAM, DOB, SEX, MOR, MIS.
            try
            {
                query = query.Replace("\r\n", "");
                // Because every tag includes its dot, each offset adds 5, and each slice ends 5
                // before the next offset, at that tag's dot.
                int indexOfName = query.IndexOf(".NAM/", 0) + 5;
                int indexOfDOB = query.IndexOf(".DOB/", 0) + 5;
                int indexOfSex = query.IndexOf(".SEX/", 0) + 5;
                int indexOfMor = query.IndexOf(".MOR/", 0) + 5;
                int indexOfMis = query.IndexOf(".MIS/", 0) + 5;
                string suffix = string.Empty;

                // Worked: in .NAM/AAA,BBB.DOB/MMDDYYYY.SEX/M.MOR/R.MIS/ the offsets are 5, 17, 30,
                // 36 and 42. The name is 17 - 5 - 5 = 7 characters, DOB is 8, sex is 1 (M) and MOR
                // is 1 (R). Later name parts are found by removing earlier ones, as in GetSNAM.
                string lastName = GetLastName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(".", ""));
                string firstName = GetFirstName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(".", ""));
                string middleName = GetMiddleName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(firstName, "").Replace(".", ""));
                // Replace with an empty middleName would throw, so the suffix is then read after
                // removing only the last and first names.
                if (!string.IsNullOrEmpty(middleName))
                {
                    suffix = GetSuffixName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(firstName, "").Replace(middleName, "").Replace(".", ""));
                }
                else
                {
                    suffix = GetSuffixName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(firstName, "").Replace(".", ""));
                }

                lastName = lastName.Trim();
                firstName = firstName.Trim();
                middleName = middleName.Trim();
                suffix = suffix.Trim();

                string DOB = query.Substring(indexOfDOB, indexOfSex - 5 - indexOfDOB).Replace(".", "").Trim();
                // Sex ends at the start of .MOR/. MIS is located only to close the MOR slice and
                // is not sent. Without .MIS/, indexOfMis is 4, the MOR length goes negative,
                // Substring throws and the method returns null.
                string sex = query.Substring(indexOfSex, indexOfMor - 5 - indexOfSex).Replace(".", "").Trim();
                string mor = query.Substring(indexOfMor, indexOfMis - 5 - indexOfMor).Replace(".", "").Trim();


		        DateTime creationTimeStamp =  DateTime.Now;
                string creationTimeStampString = string.Empty;
		        creationTimeStampString = string.Format("{0:yyyy-MM-dd HH:mm:ss}", creationTimeStamp);
                // Sent as the literal text false.
                string historyIndicator = "false";

                XDocument xmlMessageDoc = new XDocument(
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
                                        new XElement("UserID", deviceORI),
                                        new XElement("CreationTimestamp", creationTimeStampString),
                                        new XElement("ExpiryPeriod", ""),
                                        new XElement("ConfidentialityFlag", "OFF")
                                    ),
                                        new XElement("BODY",
                                        new XElement("Action", "DriversLicenseInquiry_InState_ByPersonInformation"),
                                        new XElement("AgencyORI", agencyORI),
                                        new XElement("HistoryIndicator", historyIndicator),
                                        new XElement("LNAME", lastName),
                                        new XElement("FNAME", firstName),
                                        new XElement("MNAME", middleName),
                                        new XElement("SUFNAME", suffix),
                                        new XElement("DOB", DOB),
                                        new XElement("SEX", sex),
                                        new XElement("MOR", mor)
                                    )
                                    )
                                );

                // Same post-processing as GetSNAM: TransformXml, drop two characters, parse, with
                // null on an empty result or any exception.
                string payloadMsg = TransformXml(xmlMessageDoc.ToString());
                if (!string.IsNullOrEmpty(payloadMsg))
                {
                    payloadMsg = payloadMsg.Substring(2);
                    if (!string.IsNullOrEmpty(payloadMsg))
                    {
                        XmlDocument messageDoc = new XmlDocument();
                        messageDoc.LoadXml(payloadMsg);
                        messageDoc.PreserveWhitespace = false;
                        return messageDoc;
                    }
                }

            }
            catch
            {
            }

            return null;
        }


        //.PRS/ME*LASTNAME*FIRSTNAME*MIDDLENAME*SUFFIX*DOB*SEX*MIS*ST1*ST2*ST3*ST4*ST5".
        //.DOB/MMDDYYYY.SEX/M.MOR .MIS/TIC NCIC CAN BE 'R' OR NULL 
        //http://www.criminaljustice.ny.gov/SomsSUBDirectory/NYSPINDLICReq_OOS.dtd
        public XmlDocument GetDLICByPersonOutOfStateRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {

            // Builds the out-of-state DLIC request by person. Name, DOB, sex and MIS are read
            // exactly as in GetSNAM. Up to five state codes come from the first four commas in the
            // query and from the text just before NAM/.
            try
            {
                query = query.Replace("\r\n", "");
                int indexOfName = query.IndexOf("NAM/", 0) + 4;
                int indexOfDOB = query.IndexOf(".DOB/", 0) + 5;
                int indexOfSex = query.IndexOf(".SEX/", 0) + 5;
                int indexOfMis = query.IndexOf("MIS/", 0) + 4;
                string suffix = string.Empty;

                string lastName = GetLastName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(".", ""));
                string firstName = GetFirstName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(".", ""));
                string middleName = GetMiddleName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(firstName, "").Replace(".", ""));
                if (!string.IsNullOrEmpty(middleName))
                {
                    suffix = GetSuffixName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(firstName, "").Replace(middleName, "").Replace(".", ""));
                }
                else
                {
                    suffix = GetSuffixName(query.Substring(indexOfName, indexOfDOB - 5 - indexOfName).Replace(lastName, "").Replace(firstName, "").Replace(".", ""));
                }

                lastName = lastName.Trim();
                firstName = firstName.Trim();
                middleName = middleName.Trim();
                suffix = suffix.Trim();

                string DOB = query.Substring(indexOfDOB, indexOfSex - 5 - indexOfDOB).Replace(".", "").Trim();
                string sex = query.Substring(indexOfSex, indexOfMis - 4 - indexOfSex).Replace(".", "").Trim();
                string mis = query.Substring(indexOfMis).Replace(".", "").Trim();
                string st1 = string.Empty;
                string st2 = string.Empty;
                string st3 = string.Empty;
                string st4 = string.Empty;
                string st5 = string.Empty;

                // The commas are found one after another from the start of the whole query. The
                // fifth state is not comma-terminated, so it is read relative to NAM/ instead.
                // With no comma at all, indexOfComma is -1 and the Substring below throws.
                int indexOfComma = query.IndexOf(",", 0);
                int indexOfCommaSTT = query.IndexOf(",", indexOfComma + 1);
                int indexOfCommaSTT3 = query.IndexOf(",", indexOfCommaSTT + 1);
                int indexOfCommaSTT4 = query.IndexOf(",", indexOfCommaSTT3 + 1);
                int indexOfCommaSTT5 = query.IndexOf("NAM/");
                // ST1 is taken unless the character before the first comma is a dot. Unlike
                // GetSNAM, there is no default here, so ST1 stays empty in that case.
                string commaSTT = query.Substring(indexOfComma - 1, 1);
                if(commaSTT!=".")
                {
                    st1 = query.Substring(indexOfComma - 2, 2).Replace(".", "").Trim();
                }

                // For ST2 to ST4 the test is whether the character before the comma is another
                // comma; two commas in a row leave that state empty. Worked: for AB,,CD, ST1 is
                // AB, ST2 is empty because the second comma directly follows the first, and ST3 is
                // CD.
                string commaST2 = query.Substring(indexOfCommaSTT - 1, 1);
                if(commaST2!=",")
                {
                    st2 = query.Substring(indexOfCommaSTT - 2, 2).Replace(".", "").Trim();
                }

                string commaST3 = query.Substring(indexOfCommaSTT3 - 1, 1);
                if(commaST3!=",")
                {
                    st3 = query.Substring(indexOfCommaSTT3 - 2, 2).Replace(".", "").Trim();
                }

                string commaST4 = query.Substring(indexOfCommaSTT4 - 1, 1);
                if(commaST4!=",")
                {
                    st4 = query.Substring(indexOfCommaSTT4 - 2, 2).Replace(".", "").Trim();
                }

                // ST5 looks at the character just before NAM/. If it is not a comma, ST5 is the
                // two characters ending one place earlier, skipping that character. Worked: in
                // ,EF.NAM/ the dot before NAM/ is skipped and ST5 is EF.
                string commaST5 = query.Substring(indexOfCommaSTT5 - 1, 1);
                if(commaST5!=",")
                {
                    st5 = query.Substring(indexOfCommaSTT5 - 3, 2).Replace(".", "").Trim();
                }

                string actionValue = string.Empty;
                string historyIndicator = string.Empty;
                // The out-of-state action and a HistoryIndicator of false are fixed for this
                // request.
                actionValue = "DriversLicenseInquiry_OutOfState_ByPersonInformation";
                historyIndicator = "false";


		        DateTime creationTimeStamp =  DateTime.Now;
                string creationTimeStampString = string.Empty;
		        creationTimeStampString = string.Format("{0:yyyy-MM-dd HH:mm:ss}", creationTimeStamp);

                // The body adds ST1 to ST5 after MIS, and states that were not found are sent as
                // empty elements.
                XDocument xmlMessageDoc = new XDocument(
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
                                        new XElement("UserID", deviceORI),
                                        new XElement("CreationTimestamp", creationTimeStampString),
                                        new XElement("ExpiryPeriod", ""),
                                        new XElement("ConfidentialityFlag", "OFF")
                                    ),
                                        new XElement("BODY",
                                        new XElement("Action", actionValue),
                                        new XElement("AgencyORI", agencyORI),
                                        new XElement("HistoryIndicator", historyIndicator),
                                        new XElement("LNAME", lastName),
                                        new XElement("FNAME", firstName),
                                        new XElement("MNAME", middleName),
                                        new XElement("SUFNAME", suffix),
                                        new XElement("DOB", DOB),
                                        new XElement("SEX", sex),
                                        new XElement("MIS", mis),
                                        new XElement("ST1", st1),
                                        new XElement("ST2", st2),
                                        new XElement("ST3", st3),
                                        new XElement("ST4", st4),
                                        new XElement("ST5", st5)
                                    )
                                    )
                                );

                // Same post-processing as the other builders, ending in the parsed document or
                // null.
                string payloadMsg = TransformXml(xmlMessageDoc.ToString());
                if (!string.IsNullOrEmpty(payloadMsg))
                {
                    payloadMsg = payloadMsg.Substring(2);
                    if (!string.IsNullOrEmpty(payloadMsg))
                    {
                        XmlDocument messageDoc = new XmlDocument();
                        messageDoc.LoadXml(payloadMsg);
                        messageDoc.PreserveWhitespace = false;
                        return messageDoc;
                    }
                }

            }
            catch
            {
            }

            return null;
        }

        //.CID/LICENSENUMBER.MOR/MA CAN BE 'R' OR NULL
        //http://www.criminaljustice.ny.gov/SomsSUBDirectory/NYSPINDLICReq_OOS.dtd
        public XmlDocument GetDLICByLicenseInStateRequest(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {

            // Builds the in-state DLIC request by license number from text like
            // .CID/value.MOR/value; no name or date parsing is involved.
            try
            {
                query = query.Replace("\r\n", "");
                string cid = string.Empty;
                string mor = string.Empty;
                int indexOfCIDRequest = query.IndexOf(".CID/", 0) + 5;
                int indexOfMORRequest = query.IndexOf(".MOR/", 0) + 5;
                // CID runs from after .CID/ to the start of .MOR/. Worked: in .CID/A123.MOR/R the
                // offsets are 5 and 14, so CID is 14 - 5 - 5 = 4 characters, A123. If .MOR/ is
                // missing, its offset is 4, the length goes negative and the method returns null.
                cid = query.Substring(indexOfCIDRequest, indexOfMORRequest - 5 - indexOfCIDRequest).Replace(".", "").Trim();
                // MOR runs to the end of the query with all dots removed, so it must be the last
                // tag; R gives R.
                mor = query.Substring(indexOfMORRequest).Replace(".", "").Trim();


		        DateTime creationTimeStamp =  DateTime.Now;
                string creationTimeStampString = string.Empty;
		        creationTimeStampString = string.Format("{0:yyyy-MM-dd HH:mm:ss}", creationTimeStamp);
                // HistoryIndicator is sent as false, as in the other DLIC builders.
                string historyIndicator = "false";
            

                XDocument xmlMessageDoc = new XDocument(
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
                                        new XElement("UserID", deviceORI),
                                        new XElement("CreationTimestamp", creationTimeStampString),
                                        new XElement("ExpiryPeriod", ""),
                                        new XElement("ConfidentialityFlag", "OFF")
                                    ),
                                        new XElement("BODY", 
                                        new XElement("Action", "DriversLicenseInquiry_InState_ByLicenseInformation"),
                                        new XElement("AgencyORI", agencyORI),
                                        new XElement("HistoryIndicator", historyIndicator),
                                        new XElement("CID", cid),
                                        new XElement("MOR", mor)
                                    )
                                    )
                                );

                // Same transform, two-character cut and parse as the other builders.
                string payloadMsg = TransformXml(xmlMessageDoc.ToString());
                if (!string.IsNullOrEmpty(payloadMsg))
                {
                    payloadMsg = payloadMsg.Substring(2);
                    if (!string.IsNullOrEmpty(payloadMsg))
                    {
                        XmlDocument messageDoc = new XmlDocument();
                        messageDoc.LoadXml(payloadMsg);
                        messageDoc.PreserveWhitespace = false;
                        return messageDoc;
                    }
                }

            }
            catch
            {
            }

            // Null here means an exception occurred or the transform produced nothing usable.
            return null;
        }

    }
}
