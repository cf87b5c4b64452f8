/*
 * Flattens parts of a closed call-for-service XML document into string dictionaries keyed by fixed
 * field names, and counts the victim entries it holds. The two extraction methods pick the
 * index-th CallForServiceSubject or VehicleOwner element under Body/ClosedCallForService. Each
 * field is read by walking the full path again from the document root, and each read sits in its
 * own try/catch. A missing element, an index past the end or a malformed date therefore gives ""
 * for that key without stopping the other fields. Callers get the same key set whether or not the
 * XML carries the data, so "" means "not supplied".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    public partial class XMLHelper
    {
        /// <summary>
        /// Returns exactly one phone key (HomePhone, CellPhone or OfficePhone), CallPartyCategory,
        /// the person fields, the address parts, Latitude and Longitude. index is zero-based over
        /// the CallForServiceSubject siblings in document order. A negative or too-large index
        /// makes ElementAt throw ArgumentOutOfRangeException in every field read, and each catch
        /// turns that into "". The caller still gets the full key set with all values empty, and
        /// the empty phone is filed under HomePhone.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromSubjectInfo(XDocument doc, int index)
        {
            //
            // Retrieves and parses the CallForServiceSubject data from the CaseService XML and returns the same in a dictionary.
            //

            Dictionary<string, string> dict = new Dictionary<string, string>();

            // This outer try only sees exceptions that escape the per-field handlers below. When
            // that happens the error is logged and the dictionary is returned holding only the
            // keys added before the failure.
            try
            {
                //
                // Declaring the required namespaces employed by Case Service XML this program works with.
                //

                XNamespace ns2 = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                // ns1 qualifies ClosedCallForService, ns2 qualifies the extension elements
                // (CallForServiceSubject, Subject, PersonAddress, Guid and others), and niemCore
                // qualifies most leaf values. "Body" is looked up with no namespace, so it must be
                // an unqualified child of the root or every read below fails to "".
                XNamespace ns1 = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace ems = "http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace jxdm = "http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace screening = "http://niem.gov/niem/domains/screening/2.1";
                XNamespace niemCore = "http://niem.gov/niem/niem-core/2.0";

                #region "Phone Info"

                // The phone number is built in three steps from the area code, exchange and line
                // elements, joined with "-". For example, 207, 555 and 0100 give "207-555-0100".
                string PhoneNumber = string.Empty;

                try
                {
                    // If the area code is missing, PhoneNumber becomes "". The next step still
                    // puts "-" in front, so a number with only an exchange and a line comes out as
                    // "-555-0100".
                    PhoneNumber = doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "PhoneNumber").Element(niemCore + "TelephoneAreaCodeID").Value;
                }
                catch
                {
                    PhoneNumber = "";
                }

                try
                {
                    // The right-hand side is evaluated in full before the assignment. A missing
                    // exchange therefore throws before PhoneNumber changes, and the catch keeps
                    // the value built so far. With only an area code present the result stays
                    // "207".
                    PhoneNumber = PhoneNumber + "-" + doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "PhoneNumber").Element(niemCore + "TelephoneExchangeID").Value;
                }
                catch
                {
                    PhoneNumber = PhoneNumber ?? "";
                }

                try
                {
                    // The same rule applies to the line ID. An area code and line with no exchange
                    // give "207-0100", and all three missing give "".
                    PhoneNumber = PhoneNumber + "-" + doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "PhoneNumber").Element(niemCore + "TelephoneLineID").Value;
                }
                catch
                {
                    PhoneNumber = PhoneNumber ?? "";
                }

                string phoneType = string.Empty;
                try
                {
                    // TelephoneCategoryText is read from the same PhoneNumber element as the
                    // digits. If it or anything above it is missing, phoneType falls back to "HP",
                    // so an uncategorised number is stored as a home phone.
                    phoneType = doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "PhoneNumber").Element(ns2 + "TelephoneCategoryText").Value;
                }
                catch
                {
                    phoneType = "HP";
                }

                // ToUpper makes the match case-insensitive, so "cp" maps to CellPhone. Any other
                // code, including an empty element, takes the default branch and is stored under
                // HomePhone. Exactly one of the three phone keys is added, so callers must look
                // for all three names.
                switch (phoneType.ToUpper())
                {
                    case "HP":
                        dict.Add("HomePhone", PhoneNumber);
                        break;

                    case "CP":
                        dict.Add("CellPhone", PhoneNumber);
                        break;

                    case "OP":
                        dict.Add("OfficePhone", PhoneNumber);
                        break;

                    default:
                        dict.Add("HomePhone", PhoneNumber);
                        break;
                }

                #endregion "Phone Info"

                #region "Caller Category"

                try
                {
                    // CallerCategoryText is read directly under the CallForServiceSubject entry,
                    // not under its Subject child as the person fields below are.
                    dict.Add("CallPartyCategory", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "CallerCategoryText").Value);
                }
                catch
                {
                    dict.Add("CallPartyCategory", "");
                }

                #endregion "Caller Category"

                #region "Subject Person Info"

                #region "DOB"

                try
                {
                    String dob = string.Empty;
                    // The birth date is expected as dash-separated year, month and day, and is
                    // stored without the dashes. For example, "1980-07-15" becomes "19800715".
                    dob = doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "PersonBirthDate").Element(niemCore + "Date").Value;

                    string[] dobParts = dob.Split('-');

                    // Only the first three parts are joined. A value with a further dash, such as
                    // "1980-07-15-05:00", still gives "19800715". A value with fewer than three
                    // parts throws IndexOutOfRangeException, and DOB becomes "". Nothing checks
                    // that the parts are numeric or padded, so "1980-7-5" gives "198075".
                    dob = dobParts[0] + dobParts[1] + dobParts[2];

                    dict.Add("DOB", dob);
                }
                catch
                {
                    dict.Add("DOB", "");
                }

                #endregion "DOB"

                #region "Person Ethnicity"

                try
                {
                    // From here the person fields come from the Subject child of the chosen entry.
                    // Each is read on its own, so one missing leaf empties only its own key.
                    dict.Add("Ethnicity", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "PersonEthnicityCode").Value);
                }
                catch
                {
                    dict.Add("Ethnicity", "");
                }

                #endregion "Person Ethnicity"

                #region "Name Infomation Of the Subject"

                try
                {
                    // The three name parts are independent reads from PersonName. A missing middle
                    // name gives MiddleName "" and leaves FirstName and LastName filled.
                    dict.Add("FirstName", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "PersonName").Element(niemCore + "PersonGivenName").Value);
                }
                catch
                {
                    dict.Add("FirstName", "");
                }

                try
                {
                    dict.Add("MiddleName", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "PersonName").Element(niemCore + "PersonMiddleName").Value);
                }
                catch
                {
                    dict.Add("MiddleName", "");
                }

                try
                {
                    dict.Add("LastName", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "PersonName").Element(niemCore + "PersonSurName").Value);
                }
                catch
                {
                    dict.Add("LastName", "");
                }

                #endregion "Name Infomation Of the Subject"

                #region "Person Race"

                try
                {
                    dict.Add("Race", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "PersonRaceCode").Value);
                }
                catch
                {
                    dict.Add("Race", "");
                }

                #endregion "Person Race"

                #region "Gender"

                try
                {
                    dict.Add("Sex", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "PersonSexCode").Value);
                }
                catch
                {
                    dict.Add("Sex", "");
                }

                #endregion "Gender"

                #region "Person Identification"

                try
                {
                    // The SSN text is copied exactly as it appears in IdentificationID, with no
                    // reformatting or validation.
                    dict.Add("SSN", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "PersonSSNIdentification").Element(niemCore + "IdentificationID").Value);
                }
                catch
                {
                    dict.Add("SSN", "");
                }

                try
                {
                    // OLN and OLNState both come from the same DriverLicenseIdentification element
                    // but in separate try blocks. One can be filled while the other is empty.
                    dict.Add("OLN", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "DriverLicenseIdentification").Element(niemCore + "IdentificationID").Value);
                }
                catch
                {
                    dict.Add("OLN", "");
                }

                try
                {
                    dict.Add("OLNState", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(niemCore + "DriverLicenseIdentification").Element(niemCore + "IdentificationSourceText").Value);
                }
                catch
                {
                    dict.Add("OLNState", "");
                }

                #endregion "Person Identification"

                #region "Subject Guid"

                try
                {
                    // Guid and VehicleReferenceGuid are kept as plain text and are never parsed as
                    // System.Guid, so any string, well formed or not, passes through unchanged.
                    dict.Add("Guid", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "Guid").Value);
                }
                catch
                {
                    dict.Add("Guid", "");
                }

                #endregion "Subject Guid"

                #region "Vehicle Reference Guid"

                try
                {
                    dict.Add("VehicleReferenceGuid", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "VehicleReferenceGuid").Value);
                }
                catch
                {
                    dict.Add("VehicleReferenceGuid", "");
                }

                #endregion "Vehicle Reference Guid"

                #region "StructuredAddress"

                try
                {
                    // All address leaves sit under Subject/PersonAddress/StructuredAddress. The
                    // secondary unit text is a direct child of StructuredAddress. Number,
                    // directionals, name and category sit one level deeper, under LocationStreet.
                    dict.Add("StreetApt", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "AddressSecondaryUnitText").Value);
                }
                catch
                {
                    dict.Add("StreetApt", "");
                }

                try
                {
                    dict.Add("StreetNum", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetNumberText").Value);
                }
                catch
                {
                    dict.Add("StreetNum", "");
                }

                try
                {
                    dict.Add("StreetPreDir", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetPredirectionalText").Value);
                }
                catch
                {
                    dict.Add("StreetPreDir", "");
                }

                try
                {
                    dict.Add("StreetName", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetName").Value);
                }
                catch
                {
                    dict.Add("StreetName", "");
                }

                try
                {
                    // StreetSuf is filled from StreetCategoryText.
                    dict.Add("StreetSuf", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetCategoryText").Value);
                }
                catch
                {
                    dict.Add("StreetSuf", "");
                }

                try
                {
                    dict.Add("StreetPostDir", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetPostdirectionalText").Value);
                }
                catch
                {
                    dict.Add("StreetPostDir", "");
                }

                try
                {
                    dict.Add("City", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationCityName").Value);
                }
                catch
                {
                    dict.Add("City", "");
                }

                try
                {
                    dict.Add("State", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStateUSPostalServiceCode").Value);
                }
                catch
                {
                    dict.Add("State", "");
                }

                try
                {
                    dict.Add("Zip", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationPostalCode").Value);
                }
                catch
                {
                    dict.Add("Zip", "");
                }

                try
                {
                    // Jur is read from LocationTownCode in the extension namespace ns2. The other
                    // address leaves use niemCore.
                    dict.Add("Jur", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(ns2 + "LocationTownCode").Value);
                }
                catch
                {
                    dict.Add("Jur", "");
                }

                #endregion "StructuredAddress"

                #region "Lat/Lon Values"

                // Latitude and longitude share one try block. If anything above a latitude leaf is
                // missing, the chain throws before "Latitude" is added, and the catch adds both
                // keys with empty values. A failure on the longitude side after latitude
                // succeeded leaves "Latitude" filled and "Longitude" empty.
                string lat = string.Empty;
                string lon = string.Empty;

                try
                {
                    // Each coordinate component is appended only when NodeIsNull returns false for
                    // its element. Components are joined with ".", so degree 44, minute 18 and
                    // second 30 give "44.18.30". That is a dotted text string, not a
                    // decimal-degree number.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Latitude").Element(niemCore + "AngularDegreeValue")))

                        lat += doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Latitude").Element(niemCore + "AngularDegreeValue").Value;
                    // The blank line does not end the if statement; the assignment after it is the
                    // body of the if. If the degree element is skipped but minutes and seconds are
                    // present, the string starts with a dot, for example ".18.30".
                    if (!NodeIsNull(doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Latitude").Element(niemCore + "AngularMinuteValue")))

                        lat = lat + "." + doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Latitude").Element(niemCore + "AngularMinuteValue").Value;
                    if (!NodeIsNull(doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Latitude").Element(niemCore + "AngularSecondValue")))

                        lat = lat + "." + doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Latitude").Element(niemCore + "AngularSecondValue").Value;

                    // Latitude is added to the dictionary before any longitude element is read.
                    // That order is what lets a longitude failure leave a filled Latitude in
                    // place.
                    dict.Add("Latitude", lat);

                    // Longitude components follow the same rules as latitude: each is added only
                    // when present and joined with ".". For example, 68, 46 and 12 give
                    // "68.46.12".
                    if (!NodeIsNull(doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Longitude").Element(niemCore + "AngularDegreeValue")))

                        lon += doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Longitude").Element(niemCore + "AngularDegreeValue").Value;
                    if (!NodeIsNull(doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Longitude").Element(niemCore + "AngularMinuteValue")))

                        lon = lon + "." + doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Longitude").Element(niemCore + "AngularMinuteValue").Value;
                    if (!NodeIsNull(doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Longitude").Element(niemCore + "AngularSecondValue")))

                        lon = lon + "." + doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceSubject").ElementAt(index).Element(ns2 + "Subject").Element(ns2 + "PersonAddress").Element(ns2 + "LocationCoordinates").Element(ns2 + "Longitude").Element(niemCore + "AngularSecondValue").Value;
                    dict.Add("Longitude", lon);
                }
                catch
                {
                    // Dictionary.Add throws on a duplicate key, so Latitude is added here only if
                    // it is absent. Without this check, a second Add inside the catch would throw
                    // out to the outer handler, and Longitude would never be added.
                    if (!dict.ContainsKey("Latitude"))
                    {
                        dict.Add("Latitude", "");
                    }
                    dict.Add("Longitude", "");
                }

                #endregion "Lat/Lon Values"

                #endregion "Subject Person Info"
            }
            catch (Exception exc)
            {
                // The log entry uses event id 1 and records only the exception message. The caller
                // still receives the partly filled dictionary.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromSubjectInfo", "Exception", exc.Message);
            }

            // The returned dictionary is never null. Because of the per-field fallbacks, it
            // normally holds every key, with "" for missing data.
            return dict;
        }

        /// <summary>
        /// Pulls the same person and address fields for the index-th VehicleOwner element, reading
        /// them under its Owner child. Unlike the subject method, it adds no phone, caller-category
        /// or coordinate keys. Every listed key is still added even when the element or index is
        /// missing, with "" as the value.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromVehicleOwner(XDocument doc, int index)
        {
            //
            // Retrieves and parses the VehicleOwner data from the CaseService XML and returns the same in a dictionary.
            //

            Dictionary<string, string> dict = new Dictionary<string, string>();

            // This outer try only catches exceptions that escape the per-field handlers. It logs
            // them and returns whatever was collected up to that point.
            try
            {
                //
                // Declaring the required namespaces employed by Case Service XML this program works with.
                //

                XNamespace ns2 = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace ns1 = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace ems = "http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace jxdm = "http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace screening = "http://niem.gov/niem/domains/screening/2.1";
                XNamespace niemCore = "http://niem.gov/niem/niem-core/2.0";

                #region "DOB"

                try
                {
                    String dob = string.Empty;
                    // The owner's birth date follows the same rule as the subject's: "1980-07-15"
                    // becomes "19800715". A value with fewer than three dash-separated parts gives
                    // "".
                    dob = doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "PersonBirthDate").Element(niemCore + "Date").Value;

                    string[] dobParts = dob.Split('-');

                    dob = dobParts[0] + dobParts[1] + dobParts[2];

                    dict.Add("DOB", dob);
                }
                catch
                {
                    dict.Add("DOB", "");
                }

                #endregion "DOB"

                #region "Person Ethnicity"

                try
                {
                    // Each remaining owner field is read by its own full path from the root
                    // through VehicleOwner[index]/Owner, so a missing leaf empties only that key.
                    dict.Add("Ethnicity", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "PersonEthnicityCode").Value);
                }
                catch
                {
                    dict.Add("Ethnicity", "");
                }

                #endregion "Person Ethnicity"

                #region "Name Infomation Of the Subject"

                try
                {
                    dict.Add("FirstName", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "PersonName").Element(niemCore + "PersonGivenName").Value);
                }
                catch
                {
                    dict.Add("FirstName", "");
                }

                try
                {
                    dict.Add("MiddleName", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "PersonName").Element(niemCore + "PersonMiddleName").Value);
                }
                catch
                {
                    dict.Add("MiddleName", "");
                }

                try
                {
                    dict.Add("LastName", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "PersonName").Element(niemCore + "PersonSurName").Value);
                }
                catch
                {
                    dict.Add("LastName", "");
                }

                #endregion "Name Infomation Of the Subject"

                #region "Person Race"

                try
                {
                    dict.Add("Race", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "PersonRaceCode").Value);
                }
                catch
                {
                    dict.Add("Race", "");
                }

                #endregion "Person Race"

                #region "Gender"

                try
                {
                    dict.Add("Sex", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "PersonSexCode").Value);
                }
                catch
                {
                    dict.Add("Sex", "");
                }

                #endregion "Gender"

                #region "Person Identification"

                try
                {
                    dict.Add("SSN", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "PersonSSNIdentification").Element(niemCore + "IdentificationID").Value);
                }
                catch
                {
                    dict.Add("SSN", "");
                }

                try
                {
                    // OLN and OLNState are read separately from DriverLicenseIdentification under
                    // Owner. Either one can be empty while the other is filled.
                    dict.Add("OLN", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "DriverLicenseIdentification").Element(niemCore + "IdentificationID").Value);
                }
                catch
                {
                    dict.Add("OLN", "");
                }

                try
                {
                    dict.Add("OLNState", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(niemCore + "DriverLicenseIdentification").Element(niemCore + "IdentificationSourceText").Value);
                }
                catch
                {
                    dict.Add("OLNState", "");
                }

                #endregion "Person Identification"

                #region "Subject Guid"

                try
                {
                    // The owner Guid and VehicleReferenceGuid are kept as raw text with no GUID
                    // parsing.
                    dict.Add("Guid", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "Guid").Value);
                }
                catch
                {
                    dict.Add("Guid", "");
                }

                #endregion "Subject Guid"

                #region "Vehicle Reference Guid"

                try
                {
                    dict.Add("VehicleReferenceGuid", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "VehicleReferenceGuid").Value);
                }
                catch
                {
                    dict.Add("VehicleReferenceGuid", "");
                }

                #endregion "Vehicle Reference Guid"

                #region "StructuredAddress"

                try
                {
                    // The owner address uses the same layout as the subject address. The unit text
                    // is directly under StructuredAddress, and the street parts are under
                    // LocationStreet.
                    dict.Add("StreetApt", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "AddressSecondaryUnitText").Value);
                }
                catch
                {
                    dict.Add("StreetApt", "");
                }

                try
                {
                    dict.Add("StreetNum", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetNumberText").Value);
                }
                catch
                {
                    dict.Add("StreetNum", "");
                }

                try
                {
                    dict.Add("StreetPreDir", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetPredirectionalText").Value);
                }
                catch
                {
                    dict.Add("StreetPreDir", "");
                }

                try
                {
                    dict.Add("StreetName", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetName").Value);
                }
                catch
                {
                    dict.Add("StreetName", "");
                }

                try
                {
                    dict.Add("StreetSuf", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetCategoryText").Value);
                }
                catch
                {
                    dict.Add("StreetSuf", "");
                }

                try
                {
                    dict.Add("StreetPostDir", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStreet").Element(niemCore + "StreetPostdirectionalText").Value);
                }
                catch
                {
                    dict.Add("StreetPostDir", "");
                }

                try
                {
                    dict.Add("City", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationCityName").Value);
                }
                catch
                {
                    dict.Add("City", "");
                }

                try
                {
                    dict.Add("State", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationStateUSPostalServiceCode").Value);
                }
                catch
                {
                    dict.Add("State", "");
                }

                try
                {
                    dict.Add("Zip", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(niemCore + "LocationPostalCode").Value);
                }
                catch
                {
                    dict.Add("Zip", "");
                }

                try
                {
                    // As for the subject, Jur comes from the ns2 LocationTownCode element, not a
                    // niemCore one.
                    dict.Add("Jur", doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "VehicleOwner").ElementAt(index).Element(ns2 + "Owner").Element(ns2 + "PersonAddress").Element(ns2 + "StructuredAddress").Element(ns2 + "LocationTownCode").Value);
                }
                catch
                {
                    dict.Add("Jur", "");
                }

                #endregion "StructuredAddress"
            }
            catch (Exception exc)
            {
                // An exception that reaches this handler is logged, and the method still returns
                // the dictionary built so far.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromSubjectInfo", "Exception", exc.Message);
            }

            // The returned dictionary is never null. Missing values show up as "" rather than as
            // absent keys.
            return dict;
        }

        /// <summary>
        /// Counts only the CallForServiceVictim elements that are direct children of
        /// Body/ClosedCallForService; nested ones are not counted. It returns 0 when there are
        /// none. It also returns 0 when Body or ClosedCallForService is missing: the null
        /// dereference is caught and logged, and the initial 0 is kept. A caller cannot tell a
        /// missing section from an empty one.
        /// </summary>
        public int GetCallPartyCountFromVictimInfo(XDocument doc)
        {
            //
            // DOCUMENT RUN # 2: METHOD TO CALCULATE THE TOTAL NUMBER OF CALLERS
            //

            int totalCount = 0;

            XNamespace ns2 = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace ns1 = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
            XNamespace ems = "http://niem.gov/niem/domains/emergencyManagement/2.1";
            XNamespace jxdm = "http://niem.gov/niem/domains/jxdm/4.1";
            XNamespace screening = "http://niem.gov/niem/domains/screening/2.1";
            XNamespace niemCore = "http://niem.gov/niem/niem-core/2.0";
            // Only the navigation and Count call are inside the try. The namespace declarations
            // above sit outside it.
            try
            {
                //
                // Traversing through the 'ClosedCallForService' Node to find ALL the 'CallForServiceVictim' Nodes.
                // CallForServiceVictim represents ALL the CALLERS for a particular ICS.
                //

                totalCount = doc.Root.Element("Body").Element(ns1 + "ClosedCallForService").Elements(ns2 + "CallForServiceVictim").Count();
            }
            catch (Exception exc)
            {
                // After logging, totalCount is still 0, because the failure happens before the
                // assignment completes.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCallPartyCountFromVictimInfo", "Exception", exc.Message);
            }
            // The result is at least 0 and equals the number of matching sibling elements.
            return totalCount;
        }
    }
}
