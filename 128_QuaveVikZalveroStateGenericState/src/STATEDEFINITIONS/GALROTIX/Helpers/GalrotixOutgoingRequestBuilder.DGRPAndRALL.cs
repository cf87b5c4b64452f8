/*
 * Builds outgoing cXML request documents for driver's license inquiries (DALL and DGRP) and
 * registration inquiries (RALL). Three builders cut their field values out of a flat query string
 * by position, using dot-slash tags such as ".OLN/". The continuation builder instead reads its
 * values from an XDocument that ContinuationHelper holds under the message ID. Every builder fills
 * the same HEADER block, including the shared _sourceORI field. It then sends the XML text through
 * TransformXml, drops the first two characters of the result and loads the rest into an
 * XmlDocument. An exception or an unusable transform result gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Xml;
using System.Xml.Linq;

using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    public partial class GalrotixOutgoingRequestBuilder : IEventBoardSubscriber
    {
        #region Methods

        /// <summary>
        /// New cXML dispatcher with parameters 
        /// returns XmlDocument in cXML format
        /// </summary>
        public XmlDocument GetDALLByClientIDWithState(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                
                // Line breaks are removed first, so a tag split across two lines can still be
                // found and no CR/LF ends up inside a value.
                query = query.Replace("\r\n", "");

                // Each index points just past its five-character tag, so ".OLN/" at position p
                // gives p+5. A missing tag makes IndexOf return -1 and the index 4. That usually
                // produces a negative length below, and the catch turns the exception into null.
                int OLNKeyBegIndex = query.IndexOf(".OLN/", 0) + 5;
                int PURKeyBegIndex = query.IndexOf(".PUR/", 0) + 5;
                int ATNKeyBegIndex = query.IndexOf(".ATN/", 0) + 5;
                int MISKeyBegIndex = query.IndexOf(".MIS/", 0) + 5;

                // Each value runs from the end of its tag to the start of the next tag, hence the
                // minus 5, so the tags must come in the order OLN, PUR, ATN, MIS. For
                // ".OLN/A1.PUR/C.ATN/X.MIS/Y", OLN starts at 5 and PUR at 12, so oln is
                // Substring(5, 2), which is "A1". Every dot inside a value is removed, then the
                // value is trimmed.
                string oln = query.Substring(OLNKeyBegIndex, PURKeyBegIndex - 5 - OLNKeyBegIndex).Replace(".", "").Trim();
                string pur = query.Substring(PURKeyBegIndex, ATNKeyBegIndex - 5 - PURKeyBegIndex).Replace(".", "").Trim();
                string atn = query.Substring(ATNKeyBegIndex, MISKeyBegIndex - 5 - ATNKeyBegIndex).Replace(".", "").Trim();
                // MIS is the last field and takes everything up to the end of the query.
                string mis = query.Substring(MISKeyBegIndex).Replace(".", "").Trim();
                // OLNKeyBegIndex - 7 is the position two characters before ".OLN/", so those two
                // characters become the state code. In "AB.OLN/..." the state is "AB". If ".OLN/"
                // starts at position 0 or 1, or is missing, the start is negative and Substring
                // throws.
                int dobkeyBeginIndex = OLNKeyBegIndex - 7;
                string state = string.Empty;
                state = query.Substring(dobkeyBeginIndex, 2).Replace(".", "").Trim();
                DateTime dt = DateTime.Now;
                string rundate = string.Empty;
                // The creation timestamp uses local time in year-month-day form with a 24-hour
                // clock.
                rundate = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dt);
                // DALL asks for history with "true"; DGRP sends an empty indicator and RALL sends
                // "false".
                string historyIndicator = "true";
                XDocument doc = new XDocument(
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
                      new XElement("UserID", deviceORI),
                      new XElement("CreationTimestamp", rundate),
                      new XElement("ExpiryPeriod", ""),
                      new XElement("ConfidentialityFlag", "OFF")
                    ),
                    new XElement("BODY",
                      new XElement("Action", "DriversLicenseInquiry_OutOfState_ByLicenseInformation"),
                      new XElement("AgencyORI", agencyORI),
                      new XElement("HistoryIndicator", historyIndicator),
                      new XElement("ST1", state),
                      new XElement("OLN", oln),
                      new XElement("PUR", pur),
                      new XElement("ATN", atn),
                      new XElement("MIS", mis)
                    )
                  )
                );
                // TransformXml receives the serialized XDocument and returns text, which is parsed
                // again into an XmlDocument below.
                string temp = TransformXml(doc.ToString());

                if (!String.IsNullOrEmpty(temp))
                {
                    // The first two characters of the transformed text are discarded before
                    // parsing. A result shorter than two characters makes Substring throw, which
                    // ends in the catch. A result of exactly two characters leaves an empty
                    // string, and null is returned.
                    temp = temp.Substring(2);
                    if (!String.IsNullOrEmpty(temp))
                    {
                        XmlDocument docformatted = new XmlDocument();
                        docformatted.LoadXml(temp);
                        docformatted.PreserveWhitespace = false;
                        return docformatted;
                    }
                }
            }
            catch
            {
                
            }
            // Reached when the transform yields nothing usable or when any step threw. The catch
            // keeps no detail, so callers only see null.
            return null;
        }

        /// <summary>
        /// New cXML dispatcher with parameters 
        /// returns XmlDocument in cXML format
        /// </summary>
        public XmlDocument GetDGRP(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                // Same line-break removal as in the DALL builder, so the tag positions below are
                // counted on a single line.
                query = query.Replace("\r\n", "");

                // Tags must appear in the order NAM, DOB, SEX, MIS, because each value ends five
                // characters before the next tag's index.
                int NAMKeyBegIndex = query.IndexOf(".NAM/", 0) + 5;
                int DOBKeyBegIndex = query.IndexOf(".DOB/", 0) + 5;
                int SEXKeyBegIndex = query.IndexOf(".SEX/", 0) + 5;
                int MISKeyBegIndex = query.IndexOf(".MIS/", 0) + 5;

                String sufName = string.Empty;
                // The NAM segment, between ".NAM/" and ".DOB/", is cut out again for each name
                // part. GetLastName gets the whole segment. Each later helper gets the segment
                // with the parts already found removed by Replace. Replace removes every
                // occurrence, not only the first, so any text matching an earlier part disappears
                // anywhere in the segment.
                String lname = GetLastName(query.Substring(NAMKeyBegIndex, DOBKeyBegIndex - 5 - NAMKeyBegIndex).Replace(".", ""));
                String fname = GetFirstName(query.Substring(NAMKeyBegIndex, DOBKeyBegIndex - 5 - NAMKeyBegIndex).Replace(lname, "").Replace(".",""));
                String mename = GetMiddleName(query.Substring(NAMKeyBegIndex, DOBKeyBegIndex - 5 - NAMKeyBegIndex).Replace(lname, "").Replace(fname, "").Replace(".", ""));
                // String.Replace throws on an empty search string, so the middle name is only
                // removed when one was found. An empty last or first name still reaches Replace,
                // which ends in the catch with a null result.
                if (!string.IsNullOrEmpty(mename))
                {
                    sufName = GetSuffixName(query.Substring(NAMKeyBegIndex, DOBKeyBegIndex - 5 - NAMKeyBegIndex).Replace(lname, "").Replace(fname, "").Replace(mename, "").Replace(".", ""));
                }
                else
                {
                    sufName = GetSuffixName(query.Substring(NAMKeyBegIndex, DOBKeyBegIndex - 5 - NAMKeyBegIndex).Replace(lname, "").Replace(fname, "").Replace(".", ""));
                }

                // Trimming comes after all four parts are found, so the Replace calls above
                // matched the untrimmed parts.
                lname = lname.Trim();
                fname = fname.Trim();
                mename = mename.Trim();
                sufName = sufName.Trim();

                // DOB, SEX and MIS use the same tag-to-tag cut as the other fields, with dots
                // removed and the value trimmed.
                string dob = query.Substring(DOBKeyBegIndex, SEXKeyBegIndex - 5 - DOBKeyBegIndex).Replace(".", "").Trim();
                string sex = query.Substring(SEXKeyBegIndex, MISKeyBegIndex - 5 - SEXKeyBegIndex).Replace(".", "").Trim();
                string mis = query.Substring(MISKeyBegIndex).Replace(".", "").Trim();
                
                DateTime dt = DateTime.Now;
                string rundate = string.Empty;
                rundate = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dt);
                // DGRP sends an empty HistoryIndicator element.
                string historyIndicator = string.Empty;
                XDocument doc = new XDocument(
                  new XElement("DGRP",
                    new XElement("HEADER",
                      new XElement("HeaderVersion", 1),
                      new XElement("ServiceName", "DriversLicenseGroupInquiry"),
                      new XElement("ServiceVersion", 1),
                      new XElement("TransactionName", "DGRP"),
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
                      new XElement("CreationTimestamp", rundate),
                      new XElement("ExpiryPeriod", ""),
                      new XElement("ConfidentialityFlag", "OFF")
                    ),
                    new XElement("BODY",
                      new XElement("Action", "DriversLicenseGroupInquiry_InState_ByPersonInformation_ForGroup"),
                      new XElement("AgencyORI", agencyORI),
                      new XElement("HistoryIndicator", historyIndicator),
                      new XElement("LNAME", lname),
                      new XElement("FNAME", fname),
                      new XElement("MNAME", mename),
                      new XElement("SUFNAME", sufName),
                      new XElement("DOB", dob),
                      new XElement("SEX", sex),
                      new XElement("MIS", mis)

                    )
                  )
                );
                // The transform, two-character trim and parse work as in the DALL builder, with
                // the same null result on failure.
                string temp = TransformXml(doc.ToString());

                if (!String.IsNullOrEmpty(temp))
                {
                    temp = temp.Substring(2);
                    if (!String.IsNullOrEmpty(temp))
                    {
                        XmlDocument docformatted = new XmlDocument();
                        docformatted.LoadXml(temp);
                        docformatted.PreserveWhitespace = false;
                        return docformatted;
                    }
                }
            }
            catch
            {
                
            }
            return null;
        }


        /// <summary>
        /// Builds the next-page DGRP request from a stored earlier response; the query string is
        /// not read. The message ID derived from correlationId selects the stored XDocument.
        /// Without a stored document, or when a step fails, the method returns null; failures are
        /// logged at Error level first.
        /// </summary>
        public XmlDocument GetDGRPWithContinueKeyCode(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {

                XDocument doc = null;
                // Entry traces go to the event board under the GALROTIXSessionManager category,
                // including the current size of the continuation list.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GalrotixOutgoingRequestBuilder - GetDGRPWithContinueKeyCode", "Entering", System.Diagnostics.TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GalrotixOutgoingRequestBuilder - correlationId", correlationId, System.Diagnostics.TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GalrotixIncomingResponseBuilder - ContinuationHelper Count", Convert.ToString(ContinuationHelper.ContinuationList.Count), System.Diagnostics.TraceLevel.Info));
                // The lookup key is correlationId with the configured mnemonic removed and then
                // its leading zeros removed. If the setting were "AB", "AB00042" would become
                // "00042" and then "42".
                string messageID = correlationId;
                // A missing MessageIDMnemonic setting passes null to Contains, which throws; the
                // exception is logged and null is returned.
                if (messageID.Contains(ConfigurationManager.AppSettings["MessageIDMnemonic"]))
                {
                    messageID = messageID.Replace(ConfigurationManager.AppSettings["MessageIDMnemonic"], "");
                }
                // TrimStart removes only leading zeros, so "00042" becomes "42" while "420" stays
                // as it is. The Contains check just skips IDs that have no zero at all.
                if (messageID.Contains("0"))
                {
                    messageID = messageID.TrimStart('0');
                }
                // The stripped ID is the lookup key, so a stored entry is found only if it sits
                // under that same stripped form.
                doc = ContinuationHelper.GetDocFromContinuationList(messageID);
                

                if (doc != null)
                {
                    IEnumerable<XElement> DriveInq = null;
                    IEnumerable<XElement> PersonName = null;
                    String lastname = string.Empty;
                    String firstname = string.Empty;
                    String middlename = string.Empty;
                    String suffixname = string.Empty;
                    String dob = string.Empty;
                    String sex = string.Empty;
                    String country = string.Empty;

                    // The entry is removed as soon as it is found, before any parsing. A second
                    // call with the same ID then finds nothing and returns null, even if this call
                    // fails further down.
                    ContinuationHelper.RemoveFromContinuationList(messageID);
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GalrotixOutgoingRequestBuilder - GetDGRPWithContinueKeyCode", "Source doc not null", System.Diagnostics.TraceLevel.Info));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GalrotixOutgoingRequestBuilder - Source doc", doc.ToString(), System.Diagnostics.TraceLevel.Info));
                    // Lookups below use fully qualified names, so ext and lib must match the
                    // namespaces of the stored response exactly.
                    XNamespace nc = "http://niem.gov/niem/universal/1.0";
                    XNamespace niem = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace lib = "http://exchanges.state.ny.us/common";
                    string continueKeyCode = string.Empty;
                    IEnumerable<XElement> elems2 = null;
                    // Element returns null for a missing NYSPayload or NYSResponse child, and the
                    // next call on that null throws into the catch. Descendants then finds
                    // MessageContinueKeyCode at any depth below the response.
                    elems2 = doc.Root.Element(lib + "NYSPayload").Element(lib + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");
                    // If several codes are present, the last non-empty one wins. If there is none,
                    // the ContinueKeyCode element is sent empty.
                    foreach (var person in elems2)
                    {
                        if (!string.IsNullOrEmpty(person.Value))
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GalrotixOutgoingRequestBuilder - continueKeyCode", person.Value, System.Diagnostics.TraceLevel.Info));
                            continueKeyCode = person.Value;
                        }
                    }

                    DriveInq = doc.Root.Element(lib + "NYSPayload").Element(lib + "NYSResponse").Descendants(ext + "DriversLicenseGroupInquiry_DMV");
                    // Only the first DriversLicenseGroupInquiry_DMV element is read. If there is
                    // none, ElementAt throws ArgumentOutOfRangeException, which is logged, and the
                    // result is null.
                    var drive = DriveInq.ElementAt(Convert.ToInt32(0));
                    if (drive != null)
                    {
                        // Leaf elements are matched by local name only, ignoring namespace, so a
                        // matching field at any depth under the first record counts. A later leaf
                        // with the same name overwrites an earlier one.
                        PersonName = drive.Descendants().Where(e => !e.HasElements);
                        foreach (var person in PersonName)
                        {
                            var name = person.Name.LocalName;
                            switch (name)
                            {
                                case "PersonGivenName":
                                    firstname = person.Value;
                                    break;
                                case "PersonMiddleName":
                                    middlename = person.Value;
                                    break;
                                case "PersonSurName":
                                    lastname = person.Value;
                                    break;
                                case "PersonSuffixName":
                                    suffixname = person.Value;
                                    break;
                                case "PersonBirthDate":
                                    dob = person.Value;
                                    break;
                                // The sex code text passes through the country variable. "MALE"
                                // maps to "M" and "FEMALE" to "F"; any other value leaves sex
                                // empty.
                                case "PersonSexCode":
                                    country = person.Value;
                                    switch (country.ToString())
                                    {
                                        case "MALE":
                                            sex = "M";
                                            break;
                                        case "FEMALE":
                                            sex = "F";
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                   
                    // The new request carries the continuation code and the four name parts from
                    // the stored response. DOB, SEX and MIS are sent empty, whatever was read
                    // above.
                    DateTime dt = DateTime.Now;
                    string rundate = string.Empty;
                    rundate = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dt);
                    string historyIndicator = string.Empty;
                    XDocument doc1111 = new XDocument(
                      new XElement("DGRP",
                        new XElement("HEADER",
                          new XElement("HeaderVersion", 1),
                          new XElement("ServiceName", "DriversLicenseGroupInquiry"),
                          new XElement("ServiceVersion", 1),
                          new XElement("TransactionName", "DGRP"),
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
                          new XElement("CreationTimestamp", rundate),
                          new XElement("ExpiryPeriod", ""),
                          new XElement("ConfidentialityFlag", "OFF")
                        ),
                        new XElement("BODY",
                          new XElement("Action", "DriversLicenseGroupInquiry_InState_ByPersonInformation_ForGroup"),
                          new XElement("AgencyORI", agencyORI),
                          new XElement("HistoryIndicator", historyIndicator),
                           new XElement("ContinueKeyCode", continueKeyCode),
                          new XElement("LNAME", lastname),
                          new XElement("FNAME", firstname),
                          new XElement("MNAME", middlename),
                          new XElement("SUFNAME", suffixname),
                          new XElement("DOB", ""),
                          new XElement("SEX", ""),
                          new XElement("MIS", "")

                        )
                      )
                    );

                    // The built request is traced in full before the transform, so the logged XML
                    // is the input to TransformXml, not its output.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GalrotixOutgoingRequestBuilder - GetDGRPWithContinueKeyCode", doc1111.ToString(), System.Diagnostics.TraceLevel.Info));
                    // The transform, two-character trim and parse work as in the other builders.
                    string temp = TransformXml(doc1111.ToString());


                    if (!String.IsNullOrEmpty(temp))
                    {
                        temp = temp.Substring(2);
                        if (!String.IsNullOrEmpty(temp))
                        {
                            XmlDocument docformatted = new XmlDocument();
                            docformatted.LoadXml(temp);
                            docformatted.PreserveWhitespace = false;
                            return docformatted;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other builders, this one logs exceptions with their full text at
                // Error level before returning null.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GalrotixOutgoingRequestBuilder - Exception" , ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            // Also reached when no stored document matched the message ID, or when the transform
            // result was unusable.
            return null;
        }


        /// <summary>
        /// New cXML dispatcher with parameters, 
        /// returns XmlDocument in cXML format
        /// </summary>
        public XmlDocument GetRALL(string query, string msgKey, string msgType, string deviceORI, string agencyORI, string correlationId, string futurePath)
        {
            try
            {
                // The query is flattened the same way as in the other builders before the tags are
                // located.
                query = query.Replace("\r\n", "");
                string lic = string.Empty;
                string lit = string.Empty;
                string mis = string.Empty;

                // Tags must come in the order LIC, LIT, MIS, and each value ends five characters
                // before the next tag's index. For ".LIC/X1.LIT/SN.MIS/Z", lic is "X1", lit is
                // "SN" and mis is "Z".
                int LICKeyBegIndex = query.IndexOf(".LIC/", 0) + 5;
                int LITKeyBegIndex = query.IndexOf(".LIT/", 0) + 5;
                int MISKeyBegIndex = query.IndexOf(".MIS/", 0) + 5;

                lic = query.Substring(LICKeyBegIndex, LITKeyBegIndex - 5 - LICKeyBegIndex).Replace(".", "").Trim();
                lit = query.Substring(LITKeyBegIndex, MISKeyBegIndex - 5 - LITKeyBegIndex).Replace(".", "").Trim();
                mis = query.Substring(MISKeyBegIndex).Replace(".", "").Trim();

                bool IsVehicle = true;
                bool IsSnowMobile = false;
                bool IsBoat = false;
                string action = string.Empty;

                // Only an LIT value of exactly "SN" selects the snowmobile action. Any other
                // value, including an empty one, keeps the vehicle action, because IsVehicle
                // starts true.
                if (!string.IsNullOrEmpty(lit) && lit == "SN")
                {
                    IsSnowMobile = true;
                    IsVehicle = false;
                }

                if (IsVehicle)
                {
                    action = "RegistrationInquiry_InState_ByRegistrationInformation_ForVehicle";
                }
                else if (IsSnowMobile)
                {
                    action = "RegistrationInquiry_InState_ByRegistrationInformation_ForSnowMobile";
                }
                else if (IsBoat)
                {
                    action = "RegistrationInquiry_InState_ByRegistrationInformation_ForBoat";
                }

                DateTime dt = DateTime.Now;
                string rundate = string.Empty;
                rundate = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dt);
                // RALL sends history "false" and an empty LIT element; the parsed lit value only
                // chooses the Action text.
                string historyIndicator = "false";
                string litname = "";
                XDocument doc = new XDocument(
                  new XElement("RALL",
                    new XElement("HEADER",
                      new XElement("HeaderVersion", 1),
                      new XElement("ServiceName", "RegistrationInquiry"),
                      new XElement("ServiceVersion", 1),
                      new XElement("TransactionName", "RALL"),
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
                      new XElement("CreationTimestamp", rundate),
                      new XElement("ExpiryPeriod", ""),
                      new XElement("ConfidentialityFlag", "OFF")
                    ),
                    new XElement("BODY",
                      new XElement("Action", action),
                      new XElement("AgencyORI", agencyORI),
                      new XElement("HistoryIndicator", historyIndicator),
                      new XElement("LIT", litname),
                      new XElement("LIC", lic),
                      new XElement("MIS", mis)
                    )
                  )
                );
                // The transform, two-character trim and parse work as in the DALL builder.
                string temp = TransformXml(doc.ToString());

                if (!String.IsNullOrEmpty(temp))
                {
                    temp = temp.Substring(2);
                    if (!String.IsNullOrEmpty(temp))
                    {
                        XmlDocument docformatted = new XmlDocument();
                        docformatted.LoadXml(temp);
                        docformatted.PreserveWhitespace = false;
                        return docformatted;
                    }
                }
            }
            catch
            {
                
            }
            // Null is returned when the transform result is empty or too short, or when any
            // parsing or XML step threw.
            return null;
        }
        #endregion
    }
}
