/*
 * Reads one victim record from a closed call-for-service XML document into a flat dictionary of
 * string fields, and counts the witness records in the same kind of document. Each victim field is
 * found by walking the same fixed path: from the root's unqualified Body element, through
 * ClosedCallForService, to the indexed CallForServiceVictim, and then down into the phone, person,
 * address or coordinate children. Each lookup sits in its own try block. A missing element, a bad
 * index or a malformed value therefore gives an empty string or a default for that field alone,
 * and the remaining fields are still read. An exception that escapes those blocks is written to
 * the class's trace source, and the dictionary built so far is still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    public partial class XMLHelper
    {
        /// <summary>
        /// The result has keys for one phone, DOB, Ethnicity, name parts, Race, Sex, SSN, OLN,
        /// OLNState, Guid, the street parts, City, State, Zip, Jur, Latitude and Longitude. index
        /// is a zero-based position among the CallForServiceVictim elements, used through
        /// ElementAt. A negative index or one past the end throws inside every lookup, and each of
        /// those throws is caught locally. The caller then gets the full set of keys, each with an
        /// empty value, and the phone stored under HomePhone.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromVictimInfo(XDocument doc, int index)
        {
            // Values are added with Add, which throws on a repeated key, so each key name below is
            // used once; the ContainsKey check in the coordinate catch exists for this reason.
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            // This outer handler catches only what the per-field blocks let through: it logs the
            // exception and lets the method return retVal as it stands.
            try
            {
                //namespaces for the different node
                XNamespace _extNS = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                // The extension namespace qualifies the victim wrapper and custom leaves such as
                // TelephoneCategoryText, Guid, PersonAddress, StructuredAddress,
                // LocationCoordinates and LocationTownCode. The root namespace qualifies only
                // ClosedCallForService, and the core namespace qualifies the standard person,
                // date, address and angle leaves. A leaf looked up under the wrong namespace comes
                // back null, and that field falls back to its default.
                XNamespace _rootNS = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace _coreNS = "http://niem.gov/niem/niem-core/2.0";

                //phone number
                string _phonenum = string.Empty;
                // The phone number is built in three steps (area code, exchange, line) joined with
                // dashes, so 207, 555 and 0100 give "207-555-0100". Element returns null for a
                // missing node, and the next Element or Value call on that null throws; that throw
                // is how a missing part is detected.
                try
                {
                    _phonenum = doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index) 
                            .Element(_extNS + "PhoneNumber")
                            .Element(_coreNS + "TelephoneAreaCodeID").Value;
                }
                catch
                {
                    // A missing area code starts the number as an empty string, and the next two
                    // steps append to it.
                    _phonenum = "";
                }
                try
                {
                    _phonenum = _phonenum + "-" + doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "PhoneNumber")
                            .Element(_coreNS + "TelephoneExchangeID").Value;
                }
                catch
                {
                    // _phonenum is never null at this point, so this keeps the value built so far
                    // and drops only the exchange part.
                    _phonenum = _phonenum != null ? _phonenum : "";
                }
                try
                {
                    // The line number is appended the same way. With area code 207 present but
                    // both exchange and line missing, the result is just "207".
                    _phonenum = _phonenum + "-" + doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "PhoneNumber")
                            .Element(_coreNS + "TelephoneLineID").Value;
                }
                catch
                {
                    // Same rule as the exchange step: keep what was built and leave out the line
                    // number.
                    _phonenum = _phonenum != null ? _phonenum : "";
                }

                // The category chooses which of the three phone keys receives the number. It
                // starts as an empty string, but it is always replaced by either the document's
                // text or "HP" before the switch reads it.
                string _phoneCategory = string.Empty;

                try
                {
                    _phoneCategory = doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "PhoneNumber")
                            .Element(_extNS + "TelephoneCategoryText").Value;
                }
                catch
                {
                    // A missing category, or a missing PhoneNumber element or victim, makes the
                    // phone count as a home phone.
                    _phoneCategory = "HP";
                }

                // The comparison ignores case through ToUpper, so "cp" maps to CellPhone. Exactly
                // one of HomePhone, CellPhone and OfficePhone is added, and any code other than
                // HP, CP or OP (for example "WP") is stored as HomePhone.
                switch (_phoneCategory.ToUpper())
                {
                    case "HP":
                        retVal.Add("HomePhone", _phonenum);
                        break;
                    case "CP":
                        retVal.Add("CellPhone", _phonenum);
                        break;
                    case "OP":
                        retVal.Add("OfficePhone", _phonenum);
                        break;
                    default:
                        retVal.Add("HomePhone", _phonenum);
                        break;
                }

                try
                {
                    string _dob = string.Empty;
                    // The date text is expected as three parts separated by dashes and is
                    // compacted by dropping the dashes: "1980-04-12" becomes "19800412".
                    _dob = doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_coreNS + "PersonBirthDate")
                            .Element(_coreNS + "Date").Value;
                    string[] _splitDOB = _dob.Split('-');
                    // A value with fewer than three parts throws here and DOB becomes empty; any
                    // parts after the third are discarded without error.
                    _dob = _splitDOB[0] + _splitDOB[1] + _splitDOB[2];
                    retVal.Add("DOB", _dob);
                }
                catch
                {
                    // DOB is always present in the result, empty when the date is missing or
                    // cannot be split.
                    retVal.Add("DOB", "");
                }
                try
                {
                    // The ethnicity code is copied exactly as it appears in the document, with no
                    // mapping or validation; race and sex below are treated the same way.
                    retVal.Add("Ethnicity", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_coreNS + "PersonEthnicityCode").Value);
                }
                catch
                {
                    retVal.Add("Ethnicity", "");
                }
                try
                {
                    // Each name part is read by its own lookup under core PersonName, so a missing
                    // middle name leaves the first and last names unaffected.
                    retVal.Add("FirstName", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_coreNS + "PersonName")
                            .Element(_coreNS + "PersonGivenName").Value);
                }
                catch
                {
                    retVal.Add("FirstName", "");
                }
                try
                {
                    retVal.Add("MiddleName", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_coreNS + "PersonName")
                            .Element(_coreNS + "PersonMiddleName").Value);
                }
                catch
                {
                    retVal.Add("MiddleName", "");
                }
                try
                {
                    retVal.Add("LastName", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_coreNS + "PersonName")
                            .Element(_coreNS + "PersonSurName").Value);
                }
                catch
                {
                    retVal.Add("LastName", "");
                }
                try
                {
                    // The race code is read directly from the victim element, not from inside
                    // PersonName.
                    retVal.Add("Race", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_coreNS + "PersonRaceCode").Value);
                }
                catch
                {
                    retVal.Add("Race", "");
                }
                try
                {
                    retVal.Add("Sex", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_coreNS + "PersonSexCode").Value);
                }
                catch
                {
                    retVal.Add("Sex", "");
                }
                try
                {
                    // SSN and OLN both come from an IdentificationID leaf; only the parent element
                    // (PersonSSNIdentification here, DriverLicenseIdentification below) tells them
                    // apart.
                    retVal.Add("SSN", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                           .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                           .Element(_extNS + "Victim")
                           .Element(_coreNS + "PersonSSNIdentification")
                           .Element(_coreNS + "IdentificationID").Value);
                }
                catch
                {
                    retVal.Add("SSN", "");
                }
                try
                {
                    retVal.Add("OLN", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_coreNS + "DriverLicenseIdentification")
                            .Element(_coreNS + "IdentificationID").Value);
                }
                catch
                {
                    retVal.Add("OLN", "");
                }
                try
                {
                    // OLNState is the IdentificationSourceText of the same license identification
                    // that supplies OLN.
                    retVal.Add("OLNState", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_coreNS + "DriverLicenseIdentification")
                            .Element(_coreNS + "IdentificationSourceText").Value);
                }
                catch
                {
                    retVal.Add("OLNState", "");
                }
                try
                {
                    // Guid is read from the extension namespace directly under Victim, unlike the
                    // core-qualified person fields.
                    retVal.Add("Guid", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_extNS + "Guid").Value);
                }
                catch
                {
                    retVal.Add("Guid", "");
                }
                try
                {
                    // The address fields come from StructuredAddress inside the
                    // extension-namespace PersonAddress. The apartment, city, state and zip leaves
                    // sit directly under StructuredAddress, while the street parts sit one level
                    // deeper, under core LocationStreet.
                    retVal.Add("StreetApt", doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_extNS + "PersonAddress")
                            .Element(_extNS + "StructuredAddress")
                            .Element(_coreNS + "AddressSecondaryUnitText").Value);
                }
                catch
                {
                    retVal.Add("StreetApt", "");
                }
                try
                {
                    // The street number is read as text, so values such as "12A" are kept as they
                    // are.
                    retVal.Add("StreetNum", doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "StructuredAddress")
                                .Element(_coreNS + "LocationStreet")
                                .Element(_coreNS + "StreetNumberText").Value);
                }
                catch
                {
                    retVal.Add("StreetNum", "");
                }
                try
                {
                    retVal.Add("StreetPreDir", doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "StructuredAddress")
                                .Element(_coreNS + "LocationStreet")
                                .Element(_coreNS + "StreetPredirectionalText").Value);
                }
                catch
                {
                    retVal.Add("StreetPreDir", "");
                }
                try
                {
                    retVal.Add("StreetName", doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "StructuredAddress")
                                .Element(_coreNS + "LocationStreet")
                                .Element(_coreNS + "StreetName").Value);
                }
                catch
                {
                    retVal.Add("StreetName", "");
                }
                try
                {
                    // StreetSuf is taken from StreetCategoryText.
                    retVal.Add("StreetSuf", doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "StructuredAddress")
                                .Element(_coreNS + "LocationStreet")
                                .Element(_coreNS + "StreetCategoryText").Value);
                }
                catch
                {
                    retVal.Add("StreetSuf", "");
                }
                try
                {
                    retVal.Add("StreetPostDir", doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "StructuredAddress")
                                .Element(_coreNS + "LocationStreet")
                                .Element(_coreNS + "StreetPostdirectionalText").Value);
                }
                catch
                {
                    retVal.Add("StreetPostDir", "");
                }
                try
                {
                    retVal.Add("City", doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "StructuredAddress")
                                .Element(_coreNS + "LocationCityName").Value);
                }
                catch
                {
                    retVal.Add("City", "");
                }
                try
                {
                    retVal.Add("State", doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "StructuredAddress")
                                .Element(_coreNS + "LocationStateUSPostalServiceCode").Value);
                }
                catch
                {
                    retVal.Add("State", "");
                }
                try
                {
                    retVal.Add("Zip", doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "StructuredAddress")
                                .Element(_coreNS + "LocationPostalCode").Value);
                }
                catch
                {
                    retVal.Add("Zip", "");
                }
                try
                {
                    // Jur comes from LocationTownCode, which, unlike the other address leaves
                    // beside it, is in the extension namespace.
                    retVal.Add("Jur", doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "StructuredAddress")
                                .Element(_extNS + "LocationTownCode").Value);
                }
                catch
                {
                    retVal.Add("Jur", "");
                }

                // Coordinates stay as text and are never converted to numbers. Degree, minute and
                // second are joined with dots in that order, so latitude parts 44, 30 and 15 give
                // "44.30.15".
                string _Lat = string.Empty;
                string _Lon = string.Empty;

                try
                {
                    // Each part is appended only when NodeIsNull reports the leaf as not null. If
                    // an element higher up the path, such as LocationCoordinates or Latitude, is
                    // missing, the chain throws before NodeIsNull is called, and control jumps to
                    // the catch below.
                    if (!(NodeIsNull(doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_extNS + "PersonAddress")
                            .Element(_extNS + "LocationCoordinates")
                            .Element(_extNS + "Latitude")
                            .Element(_coreNS + "AngularDegreeValue"))))
                    {
                        // Appending to the empty string simply sets the degrees as the first part.
                        _Lat += doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_extNS + "PersonAddress")
                            .Element(_extNS + "LocationCoordinates")
                            .Element(_extNS + "Latitude")
                            .Element(_coreNS + "AngularDegreeValue").Value;
                    }
                    if (!(NodeIsNull(doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_extNS + "PersonAddress")
                            .Element(_extNS + "LocationCoordinates")
                            .Element(_extNS + "Latitude")
                            .Element(_coreNS + "AngularMinuteValue"))))
                    {
                        // The dot is added even if degrees were skipped, so minutes 30 and seconds
                        // 15 alone give ".30.15".
                        _Lat = _Lat + "." + doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "LocationCoordinates")
                                .Element(_extNS + "Latitude")
                                .Element(_coreNS + "AngularMinuteValue").Value;
                    }
                    if (!(NodeIsNull(doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_extNS + "PersonAddress")
                            .Element(_extNS + "LocationCoordinates")
                            .Element(_extNS + "Latitude")
                            .Element(_coreNS + "AngularSecondValue"))))
                    {
                        _Lat = _Lat + "." + doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "LocationCoordinates")
                                .Element(_extNS + "Latitude")
                                .Element(_coreNS + "AngularSecondValue").Value;
                    }

                    // Latitude is stored before any longitude lookup runs, so a later failure
                    // leaves it already in retVal, possibly empty if none of its parts were
                    // present.
                    retVal.Add("Latitude", _Lat);
                    // Longitude is assembled the same way from the Longitude element under the
                    // same LocationCoordinates.
                    if (!(NodeIsNull(doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_extNS + "PersonAddress")
                            .Element(_extNS + "LocationCoordinates")
                            .Element(_extNS + "Longitude")
                            .Element(_coreNS + "AngularDegreeValue"))))
                    {
                        _Lon += doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "LocationCoordinates")
                                .Element(_extNS + "Longitude")
                                .Element(_coreNS + "AngularDegreeValue").Value;
                    }
                    if (!(NodeIsNull(doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_extNS + "PersonAddress")
                            .Element(_extNS + "LocationCoordinates")
                            .Element(_extNS + "Longitude")
                            .Element(_coreNS + "AngularMinuteValue"))))
                    {
                        _Lon = _Lon + "." + doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "LocationCoordinates")
                                .Element(_extNS + "Longitude")
                                .Element(_coreNS + "AngularMinuteValue").Value;
                    }
                    if (!(NodeIsNull(doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                            .Element(_extNS + "Victim")
                            .Element(_extNS + "PersonAddress")
                            .Element(_extNS + "LocationCoordinates")
                            .Element(_extNS + "Longitude")
                            .Element(_coreNS + "AngularSecondValue"))))
                    {
                        _Lon = _Lon + "." + doc.Root
                                .Element("Body")
                                .Element(_rootNS + "ClosedCallForService")
                                .Elements(_extNS + "CallForServiceVictim").ElementAt(index)
                                .Element(_extNS + "Victim")
                                .Element(_extNS + "PersonAddress")
                                .Element(_extNS + "LocationCoordinates")
                                .Element(_extNS + "Longitude")
                                .Element(_coreNS + "AngularSecondValue").Value;
                    }

                    // Reaching this line means every longitude lookup either succeeded or was
                    // skipped by NodeIsNull.
                    retVal.Add("Longitude", _Lon);
                }
                catch
                {
                    // The check avoids a duplicate-key exception when the failure came from the
                    // longitude lookups after Latitude was already stored.
                    if (!retVal.ContainsKey("Latitude"))
                    {
                        retVal.Add("Latitude", "");
                    }
                    // Longitude is always missing here, because its Add is the final step of the
                    // try and nothing after it can throw, so it is added without a check.
                    retVal.Add("Longitude", "");
                }
            }
            catch(Exception ex)
            {
                // Only the exception message is logged, with no stack trace, at Error level and
                // event id 1. The text takes the form "ClassName:XMLHelper
                // MethodName:GetFieldsFromVictimInfo  Exception:<message>".
                this._traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromVictimInfo", "Exception", ex.Message);
            }

            // The dictionary may be partly filled if the outer handler ran; callers that need a
            // given key should check for it before reading it.
            return retVal;
        }
        /// <summary>
        /// Counts the CallForServiceWitness elements that are direct children of
        /// ClosedCallForService; Elements does not look deeper. A document that has the wrapper but
        /// no witnesses returns 0 without logging. A missing Body or ClosedCallForService, a null
        /// root or a null document throws inside the try, and the method returns 0 after logging.
        /// </summary>
        public int GetCallPartyCountFromWitnessInfo(XDocument doc)
        {
            int count = 0;

            //namespaces for the different node
            XNamespace _extNS = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            // Only the root and extension namespaces are declared, because no core-qualified
            // element is read here.
            XNamespace _rootNS = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";

            try
            {
                // Count enumerates the matching children once and does not depend on their
                // content, so empty witness elements are still counted.
                count = doc.Root
                            .Element("Body")
                            .Element(_rootNS + "ClosedCallForService")
                            .Elements(_extNS + "CallForServiceWitness").Count();
            }
            catch (Exception ex)
            {
                // Uses the same log format and event id as the victim reader, with this method's
                // name, so a logged failure here cannot be told apart from a document with zero
                // witnesses except by this entry.
                this._traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCallPartyCountFromWitnessInfo", "Exception", ex.Message);
            }

            // count stays at its initial 0 whenever the lookup threw.
            return count;
        }
    }

}
