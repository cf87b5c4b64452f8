/*
 * Flattens parts of a closed call-for-service XML document into string dictionaries and counts the
 * repeating elements those dictionaries are read from. GetFieldsFromCallerInfo and
 * GetFieldsFromNarrInfo each take a zero-based position among the repeating caller or comment
 * elements. The count methods count comment and subject elements, so callers can loop over
 * positions. Every field read sits in its own try/catch, so a missing element or an out-of-range
 * position yields an empty string (or a default) for that key alone rather than ending the whole
 * read. Each method logs to _traceLogSource and returns whatever it has gathered when an exception
 * escapes its outer try.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.Cad2Cad.Server.Global;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    public partial class XMLHelper
    {
        #region --- Public Methods ---
        /// <summary>
        /// Reads the caller at position index among the CallForServiceCaller elements under
        /// Body/ClosedCallForService and returns the caller's phone, personal, address and
        /// coordinate fields keyed by fixed names. Element returns null for a missing child, so the
        /// next member access throws and the surrounding catch supplies the fallback value.
        /// ElementAt throws when index is past the last caller, so every field then takes its
        /// fallback.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromCallerInfo(XDocument doc, int index)
        {
            // Keys are added once each with Add, which throws on a duplicate key, so every key
            // must appear on only one path through the method.
            Dictionary<string, string> resultList = new Dictionary<string, string>();

            try
            {
                // The extension and root namespaces are repeated in each method of this file; Body
                // itself is looked up with no namespace.
                XNamespace exCAD = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace csaCAD = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nc = "http://niem.gov/niem/niem-core/2.0";

                string phoneNumber = string.Empty;
                try
                {
                    // A missing area code leaves an empty string, so the later steps still run and
                    // produce a value such as "-123-4567".
                    phoneNumber = doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "PhoneNumber").Element(nc + "TelephoneAreaCodeID").Value;
                }
                catch
                {
                    phoneNumber = "";
                }

                try
                {
                    phoneNumber = phoneNumber + "-" + doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "PhoneNumber").Element(nc + "TelephoneExchangeID").Value;
                }
                catch
                {
                    phoneNumber = phoneNumber == null ? "" : phoneNumber;
                }

                try
                {
                    phoneNumber = phoneNumber + "-" + doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "PhoneNumber").Element(nc + "TelephoneLineID").Value;
                }
                catch
                {
                    phoneNumber = phoneNumber == null ? "" : phoneNumber;
                }

                // The category picks which single phone key is written; only one of HomePhone,
                // CellPhone or OfficePhone is present in any result.
                string categoryText = string.Empty;
                try
                {
                    categoryText = doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "PhoneNumber").Element(exCAD + "TelephoneCategoryText").Value;
                }
                catch
                {
                    // A missing category element falls back to "HP", so the number is stored as
                    // HomePhone.
                    categoryText = "HP";
                }

                // ToUpper makes the match case-insensitive, so "cp" maps to CellPhone.
                switch (categoryText.ToUpper())
                {
                    case "HP":
                        resultList.Add("HomePhone", phoneNumber);
                        break;
                    case "CP":
                        resultList.Add("CellPhone", phoneNumber);
                        break;
                    case "OP":
                        resultList.Add("OfficePhone", phoneNumber);
                        break;
                    // Any unrecognized category is also stored as HomePhone.
                    default:
                        resultList.Add("HomePhone", phoneNumber);
                        break;
                }

                try
                {
                    string dob = string.Empty;
                    dob = doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "PersonBirthDate").Element(nc + "Date").Value;
                    // The birth date is split on '-' and its first three parts joined, so a value
                    // shaped YYYY-MM-DD becomes YYYYMMDD; anything after the third part is
                    // dropped.
                    string[] bdarr = dob.Split('-');
                    dob = bdarr[0] + bdarr[1] + bdarr[2];
                    resultList.Add("DOB", dob);
                }
                catch
                {
                    // Fewer than three parts makes bdarr[1] or bdarr[2] throw, which lands here
                    // along with a missing element, giving an empty DOB.
                    resultList.Add("DOB", "");
                }

                try
                {
                    // The remaining person fields are copied as text with no reformatting, each
                    // falling back to an empty string.
                    resultList.Add("Ethnicity", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "PersonEthnicityCode").Value);
                }
                catch
                {
                    resultList.Add("Ethnicity", "");
                }

                try
                {
                    resultList.Add("FirstName", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "PersonName").Element(nc + "PersonGivenName").Value);
                }
                catch
                {
                    resultList.Add("FirstName", "");
                }

                try
                {
                    resultList.Add("MiddleName", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "PersonName").Element(nc + "PersonMiddleName").Value);
                }
                catch
                {
                    resultList.Add("MiddleName", "");
                }

                try
                {
                    resultList.Add("LastName", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "PersonName").Element(nc + "PersonSurName").Value);
                }
                catch
                {
                    resultList.Add("LastName", "");
                }

                try
                {
                    resultList.Add("Race", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "PersonRaceCode").Value);
                }
                catch
                {
                    resultList.Add("Race", "");
                }

                try
                {
                    resultList.Add("Sex", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "PersonSexCode").Value);
                }
                catch
                {
                    resultList.Add("Sex", "");
                }

                try
                {
                    // SSN and OLN both read an IdentificationID child, but under different parent
                    // elements.
                    resultList.Add("SSN", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "PersonSSNIdentification").Element(nc + "IdentificationID").Value);
                }
                catch
                {
                    resultList.Add("SSN", "");
                }

                try
                {
                    resultList.Add("OLN", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "DriverLicenseIdentification").Element(nc + "IdentificationID").Value);
                }
                catch
                {
                    resultList.Add("OLN", "");
                }

                try
                {
                    // OLNState comes from IdentificationSourceText inside the same
                    // DriverLicenseIdentification element as OLN.
                    resultList.Add("OLNState", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(nc + "DriverLicenseIdentification").Element(nc + "IdentificationSourceText").Value);
                }
                catch
                {
                    resultList.Add("OLNState", "");
                }

                try
                {
                    // Guid is the text of a Guid element under Caller in the extension namespace;
                    // it is not parsed or checked.
                    resultList.Add("Guid", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "Guid").Value);
                }
                catch
                {
                    resultList.Add("Guid", "");
                }

                #region "Address"
                // All address fields come from PersonAddress/StructuredAddress; the street parts
                // sit one level deeper under LocationStreet.
                try
                {
                    resultList.Add("StreetApt", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(nc + "AddressSecondaryUnitText").Value);
                }
                catch
                {
                    resultList.Add("StreetApt", "");
                }

                try
                {
                    resultList.Add("StreetNum", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetNumberText").Value);
                }
                catch
                {
                    resultList.Add("StreetNum", "");
                }

                try
                {
                    resultList.Add("StreetPreDir", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetPredirectionalText").Value);
                }
                catch
                {
                    resultList.Add("StreetPreDir", "");
                }

                try
                {
                    resultList.Add("StreetName", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetName").Value);
                }
                catch
                {
                    resultList.Add("StreetName", "");
                }

                try
                {
                    // StreetSuf is read from StreetCategoryText.
                    resultList.Add("StreetSuf", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetCategoryText").Value);
                }
                catch
                {
                    resultList.Add("StreetSuf", "");
                }

                try
                {
                    resultList.Add("StreetPostDir", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetPostdirectionalText").Value);
                }
                catch
                {
                    resultList.Add("StreetPostDir", "");
                }

                try
                {
                    resultList.Add("City", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(nc + "LocationCityName").Value);
                }
                catch
                {
                    resultList.Add("City", "");
                }

                try
                {
                    resultList.Add("State", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(nc + "LocationStateUSPostalServiceCode").Value);
                }
                catch
                {
                    resultList.Add("State", "");
                }

                try
                {
                    resultList.Add("Zip", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(nc + "LocationPostalCode").Value);
                }
                catch
                {
                    resultList.Add("Zip", "");
                }

                try
                {
                    // Jur is read from LocationTownCode in the extension namespace, not the NIEM
                    // core one.
                    resultList.Add("Jur", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "StructuredAddress").Element(exCAD + "LocationTownCode").Value);
                }
                catch
                {
                    resultList.Add("Jur", "");
                }

                // Latitude and longitude are built as strings from degree, minute and second parts
                // joined with ".", so degrees 38, minutes 52 and seconds 15 give "38.52.15"; the
                // text is not converted to a number.
                string latitude = string.Empty;
                string longitude = string.Empty;
                try
                {
                    #region "Latitude"
                    // Each part is added only when NodeIsNull is false for its element, so an
                    // absent part is skipped, for example only degrees 38 and seconds 15 give
                    // "38.15", and only minutes 52 gives ".52".
                    if (!NodeIsNull(doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Latitude").Element(nc + "AngularDegreeValue")))
                    {
                        latitude = latitude + doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Latitude").Element(nc + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Latitude").Element(nc + "AngularMinuteValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Latitude").Element(nc + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Latitude").Element(nc + "AngularSecondValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Latitude").Element(nc + "AngularSecondValue").Value;
                    }

                    // Latitude is added before the longitude reads start, so an exception in the
                    // longitude section can arrive after this key is already present.
                    resultList.Add("Latitude", latitude);
                    #endregion

                    #region "Longitude"
                    // The longitude parts follow the same layout and joining as the latitude
                    // parts, under Longitude instead of Latitude.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Longitude").Element(nc + "AngularDegreeValue")))
                    {
                        longitude = longitude + doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Longitude").Element(nc + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Longitude").Element(nc + "AngularMinuteValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Longitude").Element(nc + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Longitude").Element(nc + "AngularSecondValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceCaller").ElementAt(index).Element(exCAD + "Caller").Element(exCAD + "PersonAddress").Element(exCAD + "LocationCoordinates").Element(exCAD + "Longitude").Element(nc + "AngularSecondValue").Value;
                    }

                    resultList.Add("Longitude", longitude);
                    #endregion
                }
                catch
                {
                    if (!resultList.ContainsKey("Latitude"))
                    {
                        resultList.Add("Latitude", "");
                    }
                    // Longitude is added last in the try block, so it is always absent when this
                    // catch runs and can be added directly.
                    resultList.Add("Longitude", "");
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Reached only when an exception escapes the per-field catches; the dictionary
                // returned may then hold only the keys added before the failure.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)CAD2CADLogEvents.XMLConversion, "{0}:{1}  {2}:{3}  {4}:{5}",
                       "ClassName", "XMLHelper", "MethodName", "GetFieldsFromCallerInfo", "Exception", ex.Message);
            }

            // Callers should not assume every key is present in the result, since the outer catch
            // can cut the list short.
            return resultList;
        }

        /// <summary>
        /// Counts the CallForServiceComment elements inside the CallForServiceDetails element,
        /// giving the range of positions GetFieldsFromNarrInfo can read.
        /// </summary>
        public int GetNarrCountFromNarrInfo(XDocument doc)
        {
            int number = 0;
            XNamespace exCAD = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace csaCAD = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Root/1.0";

            try
            {
                // Element returns only the first CallForServiceDetails, so comments in any later
                // details element are not counted; a missing Body, ClosedCallForService or details
                // element throws and the count stays 0.
                number = doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Element(exCAD + "CallForServiceDetails").Elements(exCAD + "CallForServiceComment").Count();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)CAD2CADLogEvents.XMLConversion, "{0}:{1}  {2}:{3}  {4}:{5}",
                       "ClassName", "XMLHelper", "MethodName", "GetNarrCountFromNarrInfo", "Exception", ex.Message);
            }

            // 0 means either no comments or a missing path; the log entry is the only way to tell
            // the two apart.
            return number;
        }

        /// <summary>
        /// Reads the comment at position index (zero-based, in the same order
        /// GetNarrCountFromNarrInfo counts) and returns its text, a split timestamp and the
        /// operator ID.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromNarrInfo(XDocument doc, int index)
        {
            Dictionary<string, string> resultList = new Dictionary<string, string>();
            try
            {
                XNamespace exCAD = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace csaCAD = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nc = "http://niem.gov/niem/niem-core/2.0";

                #region "Varportion"
                try
                {
                    // VarPortion holds the raw CommentText with no trimming.
                    resultList.Add("VarPortion", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Element(exCAD + "CallForServiceDetails").Elements(exCAD + "CallForServiceComment").ElementAt(index).Element(nc + "CommentText").Value);
                }
                catch
                {
                    resultList.Add("VarPortion", "");
                }
                #endregion

                #region "CreatedDate"
                try
                {
                    // The timestamp is assumed to be shaped YYYY-MM-DDThh:mm:ss; the three
                    // sections below each read it again and cut out fixed character positions.
                    string tmp = doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Element(exCAD + "CallForServiceDetails").Elements(exCAD + "CallForServiceComment").ElementAt(index).Element(exCAD + "CommentDateTime").Value;
                    // The first 10 characters are the date, so YYYY-MM-DD becomes YYYYMMDD; a
                    // value shorter than 10 characters makes Substring throw, and CreatedDate
                    // becomes empty.
                    tmp = tmp.Substring(0, 10);
                    tmp = tmp.Replace("-", "");
                    resultList.Add("CreatedDate", tmp);
                }
                catch
                {
                    resultList.Add("CreatedDate", "");
                }
                #endregion

                #region "CreatedTime"
                try
                {
                    string tmp = doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Element(exCAD + "CallForServiceDetails").Elements(exCAD + "CallForServiceComment").ElementAt(index).Element(exCAD + "CommentDateTime").Value;
                    // Characters 11 to 15 are hh:mm, which become hhmm; this relies on the single
                    // separator at position 10 and zero-padded fields.
                    tmp = tmp.Substring(11, 5);
                    tmp = tmp.Replace(":", "");
                    resultList.Add("CreatedTime", tmp);
                }
                catch
                {
                    resultList.Add("CreatedTime", "");
                }
                #endregion

                #region "CreatedSec"
                try
                {
                    string tmp = doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Element(exCAD + "CallForServiceDetails").Elements(exCAD + "CallForServiceComment").ElementAt(index).Element(exCAD + "CommentDateTime").Value;
                    // Everything from character 17 on is kept with colons removed, so plain
                    // seconds "30" stay "30", but a value with a zone offset such as "30-05:00"
                    // becomes "30-0500".
                    tmp = tmp.Substring(17);
                    tmp = tmp.Replace(":", "");
                    resultList.Add("CreatedSec", tmp);
                }
                catch
                {
                    resultList.Add("CreatedSec", "");
                }
                #endregion

                #region "CreatedID"
                try
                {
                    // CreatedID comes from OperatorIdentification/IdentificationID on the comment.
                    resultList.Add("CreatedID", doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Element(exCAD + "CallForServiceDetails").Elements(exCAD + "CallForServiceComment").ElementAt(index).Element(exCAD + "OperatorIdentification").Element(nc + "IdentificationID").Value);
                }
                catch
                {
                    resultList.Add("CreatedID", "");
                }
                #endregion
            }
            catch (Exception ex)
            {
                // As in the caller method, the result may be partial if this catch is reached.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)CAD2CADLogEvents.XMLConversion, "{0}:{1}  {2}:{3}  {4}:{5}",
                       "ClassName", "XMLHelper", "MethodName", "GetFieldsFromNarrInfo", "Exception", ex.Message);
            }
            return resultList;
        }

        /// <summary>
        /// Counts CallForServiceSubject elements directly under ClosedCallForService; returns 0 and
        /// logs when Body or ClosedCallForService is missing.
        /// </summary>
        public int GetCallPartyCountFromSubjectInfo(XDocument doc)
        {
            int number = 0;
            XNamespace exCAD = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace csaCAD = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Root/1.0";

            try
            {
                // Elements on an existing ClosedCallForService with no subjects yields an empty
                // sequence, so this returns 0 without logging.
                number = doc.Root.Element("Body").Element(csaCAD + "ClosedCallForService").Elements(exCAD + "CallForServiceSubject").Count();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)CAD2CADLogEvents.XMLConversion, "{0}:{1}  {2}:{3}  {4}:{5}",
                       "ClassName", "XMLHelper", "MethodName", "GetCallPartyCountFromSubjectInfo", "Exception", ex.Message);
            }

            // The count is returned whether or not an exception was logged, so 0 is the default on
            // failure.
            return number;
        }
        #endregion
    }
}
