/*
 * Pulls flat name-to-text dictionaries out of CAD exchange XML packets: person, vehicle and
 * call-for-service queries, unit status updates, and chat messages. The four packet methods parse
 * the raw string themselves; the chat method takes a document that is already parsed. Each field
 * is read by walking a fixed chain of elements from an unnamespaced Body under the root, with
 * every step tied to a specific namespace. A field whose path breaks part way ends up as an empty
 * string, while a field whose leaf NodeIsNull rejects is left out of the dictionary. Failures
 * outside the per-field guards are written to the shared _traceLogSource, and whatever dictionary
 * has been built so far is returned.
 */
#region REFERENCES

using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Xml.Linq;

#endregion


namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    public partial class XMLHelper
    {

        #region public methods

        /// <summary>
        /// Reads the person query parameters from a raw packet string into a dictionary with at
        /// most six keys (age, birth date, three name parts, sex code). Each field has its own
        /// guard, so one malformed branch does not stop the others from being read.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromPersonQuery(string cadPacket)
        {
            // The result is built up step by step and returned on every path, including parse
            // failure, so callers always receive a dictionary and never null.
            Dictionary<string, string> returnVal = new Dictionary<string, string>();
            XDocument doc = null;
            try
            {
                
                // Malformed XML or a null packet throws here, before any field is added, so the
                // outer catch logs the error and the method returns an empty dictionary.
                doc = XDocument.Parse(cadPacket);

                // The request and parameter elements are in the query's Root namespace, while the
                // leaf fields use the NIEM core namespace; a packet that places any step in a
                // different namespace will not match.
                var rootnsPersonInvolvementQueryRequest = "http://maine.gov/dps/CADInformationExchange/PersonInvolvementQueryRequest/Root/1.0";
                var nsPersonInvolvementQueryRequest = (XNamespace)rootnsPersonInvolvementQueryRequest;
                var nsNiemCore = (XNamespace)"http://niem.gov/niem/niem-core/2.0";


                try
                {
                    // If any element before the leaf is missing, Element returns null and the next
                    // Element call throws NullReferenceException, which the catch turns into an
                    // empty entry. If the whole path resolves but NodeIsNull returns true, no key
                    // is added, so callers must handle both a missing key and an empty value.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonAgeMeasure").Element(nsNiemCore + "MeasureText")))
                        returnVal.Add("PersonAgeMeasure", doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonAgeMeasure").Element(nsNiemCore + "MeasureText").Value);
                }
                catch
                {
                    returnVal.Add("PersonAgeMeasure", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonBirthDate").Element(nsNiemCore + "Date")))
                        returnVal.Add("PersonBirthDate", doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonBirthDate").Element(nsNiemCore + "Date").Value);
                }
                catch
                {
                    returnVal.Add("PersonBirthDate", "");
                }

                try
                {
                    // The three name fields share the PersonName parent, so a packet without
                    // PersonName gives empty strings for PersonGivenName, PersonMiddleName and
                    // PersonSurName alike.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonName").Element(nsNiemCore + "PersonGivenName")))
                        returnVal.Add("PersonGivenName", doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonName").Element(nsNiemCore + "PersonGivenName").Value);
                }
                catch
                {
                    returnVal.Add("PersonGivenName", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonName").Element(nsNiemCore + "PersonMiddleName")))
                        returnVal.Add("PersonMiddleName", doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonName").Element(nsNiemCore + "PersonMiddleName").Value);
                }
                catch
                {
                    returnVal.Add("PersonMiddleName", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonName").Element(nsNiemCore + "PersonSurName")))
                        returnVal.Add("PersonSurName", doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonName").Element(nsNiemCore + "PersonSurName").Value);
                }
                catch
                {
                    returnVal.Add("PersonSurName", "");
                }

                try
                {
                    // PersonSexCode is read directly under the parameters element rather than
                    // through a wrapper, so only a missing parameters element or a missing
                    // ancestor sends it to the catch.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonSexCode")))
                        returnVal.Add("PersonSexCode", doc.Root.Element("Body").Element(nsPersonInvolvementQueryRequest + "PersonInvolvementQueryRequest").Element(nsPersonInvolvementQueryRequest + "PersonQueryParameters").Element(nsNiemCore + "PersonSexCode").Value);
                }
                catch
                {
                    returnVal.Add("PersonSexCode", "");
                }
            }
            catch(Exception ex)
            {
                // Writes one error line such as "ClassName:XMLHelper
                // MethodName:GetFieldsFromPersonQuery  Exception:<message>", using
                // TraceEvents.General cast to int as the event id. Only the message is logged, not
                // the stack trace.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromPersonQuery", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            // Each key is added at most once, because the catch runs only when the Add in the try
            // did not run.
            return returnVal;
        }

        /// <summary>
        /// Reads vehicle query parameters from a raw packet string. The six fields directly under
        /// the parameters element come first, followed by seven fields under
        /// ConveyanceRegistration. Missing data is handled the same way as in the person query.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromVehicleQuery(string cadPacket)
        {
            Dictionary<string, string> returnVal = new Dictionary<string, string>();
            XDocument doc = null;
            try
            {
                
                doc = XDocument.Parse(cadPacket);
                
                // The request element is in the Root namespace, but VehicleQueryParameters and
                // ConveyanceRegistration are in the Extension namespace and the leaves are in NIEM
                // core. If a packet puts a step in the wrong namespace, that field comes back as
                // an empty string.
                var nsVehicleInvolvementQueryRequest = (XNamespace)"http://maine.gov/dps/CADInformationExchange/VehicleInvolvementQueryRequest/Root/1.0";
                var nsVehicleInvolvementQueryRequestExtension = (XNamespace)"http://maine.gov/dps/CADInformationExchange/VehicleInvolvementQueryRequest/Extension/1.0";
                var nsNiemCore = (XNamespace)"http://niem.gov/niem/niem-core/2.0";

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ItemCategoryText")))
                        returnVal.Add("ItemCategoryText", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ItemCategoryText").Value);
                }
                catch
                {
                    returnVal.Add("ItemCategoryText", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ConveyanceColorPrimaryText")))
                        returnVal.Add("ConveyanceColorPrimaryText", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ConveyanceColorPrimaryText").Value);
                }
                catch
                {
                    returnVal.Add("ConveyanceColorPrimaryText", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ConveyanceColorSecondaryText")))
                        returnVal.Add("ConveyanceColorSecondaryText", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ConveyanceColorSecondaryText").Value);
                }
                catch
                {
                    returnVal.Add("ConveyanceColorSecondaryText", "");
                }


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ItemMakeName")))
                        returnVal.Add("ItemMakeName", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ItemMakeName").Value);
                }
                catch
                {
                    returnVal.Add("ItemMakeName", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ItemModelName")))
                        returnVal.Add("ItemModelName", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ItemModelName").Value);
                }
                catch
                {
                    returnVal.Add("ItemModelName", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ItemModelYearDate")))
                        returnVal.Add("ItemModelYearDate", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "ItemModelYearDate").Value);
                }
                catch
                {
                    returnVal.Add("ItemModelYearDate", "");
                }

                try
                {
                    // The key is named after the parent element, but the value is the text of its
                    // IdentificationID child.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "VehicleIdentification").Element(nsNiemCore + "IdentificationID")))
                        returnVal.Add("VehicleIdentification", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsNiemCore + "VehicleIdentification").Element(nsNiemCore + "IdentificationID").Value);
                }
                catch
                {
                    returnVal.Add("VehicleIdentification", "");
                }

                try
                {
                    // All seven registration keys pass through the same ConveyanceRegistration
                    // element, so when that element is absent each of them is recorded as an empty
                    // string.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "RegistrationIdentification").Element(nsNiemCore + "IdentificationID")))
                        returnVal.Add("RegistrationIdentification", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "RegistrationIdentification").Element(nsNiemCore + "IdentificationID").Value);
                }
                catch
                {
                    returnVal.Add("RegistrationIdentification", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "LocationCountyName")))
                        returnVal.Add("LocationCountyName", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "LocationCountyName").Value);
                }
                catch
                {
                    returnVal.Add("LocationCountyName", "");
                }
                try
                {
                    // Both registration dates are read from a Date child, and each key is named
                    // after its wrapper element. A wrapper without a Date child gives an empty
                    // string.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "RegistrationEffectiveDate").Element(nsNiemCore + "Date")))
                        returnVal.Add("RegistrationEffectiveDate", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "RegistrationEffectiveDate").Element(nsNiemCore + "Date").Value);
                }
                catch
                {
                    returnVal.Add("RegistrationEffectiveDate", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "RegistrationExpirationDate").Element(nsNiemCore + "Date")))
                        returnVal.Add("RegistrationExpirationDate", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "RegistrationExpirationDate").Element(nsNiemCore + "Date").Value);
                }
                catch
                {
                    returnVal.Add("RegistrationExpirationDate", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "RegistrationJurisdictionNCICLISCode")))
                        returnVal.Add("RegistrationJurisdictionNCICLISCode", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "RegistrationJurisdictionNCICLISCode").Value);
                }
                catch
                {
                    returnVal.Add("RegistrationJurisdictionNCICLISCode", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "ConveyanceRegistrationPlateCategoryText")))
                        returnVal.Add("ConveyanceRegistrationPlateCategoryText", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "ConveyanceRegistrationPlateCategoryText").Value);
                }
                catch
                {
                    returnVal.Add("ConveyanceRegistrationPlateCategoryText", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "ConveyanceRegistrationTownCode")))
                        returnVal.Add("ConveyanceRegistrationTownCode", doc.Root.Element("Body").Element(nsVehicleInvolvementQueryRequest + "VehicleInvolvementQueryRequest").Element(nsVehicleInvolvementQueryRequestExtension + "VehicleQueryParameters").Element(nsVehicleInvolvementQueryRequestExtension + "ConveyanceRegistration").Element(nsNiemCore + "ConveyanceRegistrationTownCode").Value);
                }
                catch
                {
                    returnVal.Add("ConveyanceRegistrationTownCode", "");
                }
            }
            catch (Exception ex)
            {
                // Same log format as the person query, with this method's name in the MethodName
                // slot.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromVehicleQuery", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return returnVal;
        }

        /// <summary>
        /// Reads three call-for-service query parameters from a raw packet string, using the same
        /// per-field guard and empty-string fallback as the other query readers.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromCallForServiceQuery(string cadPacket)
        {
            Dictionary<string, string> returnVal = new Dictionary<string, string>();
            XDocument doc = null;
            try
            {
                
                doc = XDocument.Parse(cadPacket);

                // Unlike the person and vehicle queries, both the request element and its
                // parameters are in the Extension namespace here. The dispatched date wrapper is
                // in the justice domain namespace and its DateTime child is in NIEM core.
                var ext = (XNamespace)"http://maine.gov/dps/CADInformationExchange/CallForServiceQueryRequest/Extension/1.0";
                var nsJustice = (XNamespace)"http://niem.gov/niem/domains/jxdm/4.1";
                var nsNiemCore = (XNamespace)"http://niem.gov/niem/niem-core/2.0";

                try
                {
                    // The IdentificationID key holds the activity's identifier, taken from the
                    // ActivityIdentification wrapper.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(ext + "CallForServiceQueryRequest").Element(ext + "CallForServiceQueryParameters").Element(nsNiemCore + "ActivityIdentification").Element(nsNiemCore + "IdentificationID")))
                        returnVal.Add("IdentificationID", doc.Root.Element("Body").Element(ext + "CallForServiceQueryRequest").Element(ext + "CallForServiceQueryParameters").Element(nsNiemCore + "ActivityIdentification").Element(nsNiemCore + "IdentificationID").Value);
                }
                catch
                {
                    returnVal.Add("IdentificationID", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(ext + "CallForServiceQueryRequest").Element(ext + "CallForServiceQueryParameters").Element(nsNiemCore + "ActivityReasonText")))
                        returnVal.Add("ActivityReasonText", doc.Root.Element("Body").Element(ext + "CallForServiceQueryRequest").Element(ext + "CallForServiceQueryParameters").Element(nsNiemCore + "ActivityReasonText").Value);
                }
                catch
                {
                    returnVal.Add("ActivityReasonText", "");
                }
                
                try
                {
                    // The key is the generic "DateTime", but its value is the dispatched date of
                    // the service call.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(ext + "CallForServiceQueryRequest").Element(ext + "CallForServiceQueryParameters").Element(nsJustice + "ServiceCallDispatchedDate").Element(nsNiemCore + "DateTime")))
                        returnVal.Add("DateTime", doc.Root.Element("Body").Element(ext + "CallForServiceQueryRequest").Element(ext + "CallForServiceQueryParameters").Element(nsJustice + "ServiceCallDispatchedDate").Element(nsNiemCore + "DateTime").Value);
                }
                catch
                {
                    returnVal.Add("DateTime", "");
                }

                
            }
            catch (Exception ex)
            {
                // Logs with this method's name; a parse failure returns an empty dictionary.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromCallForServiceQuery", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return returnVal;
        }

        /// <summary>
        /// Reads a unit status update from a raw packet string. It collects fixed responder, unit
        /// and status fields, then adds one entry for each StatusFlag element, so the key set
        /// depends on the flags in the packet.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromUnitStatusUpdate(string cadPacket)
        {
            Dictionary<string, string> returnVal = new Dictionary<string, string>();
            XDocument doc = null;
            try
            {
                
                doc = XDocument.Parse(cadPacket);
                
                // Responder names, UnitIdentification and UnitStatus are in the Extension
                // namespace, while the identification, status, date, duty and call fields beneath
                // them are in NIEM core.
                var rootns = "http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Root/1.0";
                var ext = "http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Extension/1.0";

                var nsRoot = (XNamespace)rootns;
                var nsExtension = (XNamespace)ext;
                var nsEMU = (XNamespace)"http://niem.gov/niem/domains/emergencyManagement/2.1";
                var nsJustice = (XNamespace)"http://niem.gov/niem/domains/jxdm/4.1";
                var nsNiemCore = (XNamespace)"http://niem.gov/niem/niem-core/2.0";
            
                try
                {
                    // Surname, Given1 and Given2 share the PrimaryResponder parent, so a packet
                    // without a primary responder gives an empty string for all three.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "PrimaryResponder").Element(nsExtension + "Surname")))
                        returnVal.Add("Surname", doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "PrimaryResponder").Element(nsExtension + "Surname").Value);
                }
                catch
                {
                    returnVal.Add("Surname", "");
                }


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "PrimaryResponder").Element(nsExtension + "Given1")))
                        returnVal.Add("Given1", doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "PrimaryResponder").Element(nsExtension + "Given1").Value);
                }
                catch
                {
                    returnVal.Add("Given1", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "PrimaryResponder").Element(nsExtension + "Given2")))
                        returnVal.Add("Given2", doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "PrimaryResponder").Element(nsExtension + "Given2").Value);
                }
                catch
                {
                    returnVal.Add("Given2", "");
                }

                try
                {
                    // The key is "IdentificationID" and its value is the unit's identifier.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitIdentification").Element(nsNiemCore + "IdentificationID")))
                        returnVal.Add("IdentificationID", doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitIdentification").Element(nsNiemCore + "IdentificationID").Value);
                }
                catch
                {
                    returnVal.Add("IdentificationID", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitStatus").Element(nsNiemCore + "StatusText")))
                        returnVal.Add("StatusText", doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitStatus").Element(nsNiemCore + "StatusText").Value);
                }
                catch
                {
                    returnVal.Add("StatusText", "");
                }

                try
                {
                    // The key is "DateTime" and its value comes from StatusDate inside UnitStatus.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitStatus").Element(nsNiemCore + "StatusDate").Element(nsNiemCore + "DateTime")))
                        returnVal.Add("DateTime", doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitStatus").Element(nsNiemCore + "StatusDate").Element(nsNiemCore + "DateTime").Value);
                }
                catch
                {
                    returnVal.Add("DateTime", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitStatus").Element(nsNiemCore + "DutyCode")))
                        returnVal.Add("DutyCode", doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitStatus").Element(nsNiemCore + "DutyCode").Value);
                }
                catch
                {
                    returnVal.Add("DutyCode", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitStatus").Element(nsNiemCore + "OnCallNum")))
                        returnVal.Add("OnCallNum", doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Element(nsExtension + "UnitStatus").Element(nsNiemCore + "OnCallNum").Value);
                }
                catch
                {
                    returnVal.Add("OnCallNum", "");
                }

                //StatusFlag
                IEnumerable<XElement> flags = doc.Root.Element("Body").Element(nsRoot + "UnitStatusUpdate").Element(nsExtension + "Unit").Elements(nsExtension + "StatusFlag");

                // The flag query above has no guard of its own: if Body, UnitStatusUpdate or Unit
                // is missing, it throws, the outer catch logs the error, and the fixed fields
                // already gathered are still returned. When there are no StatusFlag elements, the
                // loop adds nothing.
                if (flags != null)
                {
                    foreach (XElement flag in flags)
                    {
                        // For example, a flag written as name="X" value="1" adds the key "X" with
                        // the value "1". A name that repeats an earlier flag or a fixed key such
                        // as "DutyCode" makes Add throw ArgumentException, and so does a missing
                        // attribute (NullReferenceException); either way the outer catch runs and
                        // the remaining flags are skipped.
                        returnVal.Add(flag.Attribute("name").Value, flag.Attribute("value").Value);
                    }
                }

            }
            catch (Exception ex)
            {
                // Unlike the other readers, this catch can be reached after fields have been
                // added, so the returned dictionary may be partly filled.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromUnitStatusUpdate", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return returnVal;
        }

        /// <summary>
        /// Reads a chat message from a document the caller has already parsed and still owns, which
        /// is why no finally block clears it. A null document throws inside each inner try, so the
        /// result is four keys, all empty strings, and nothing is logged.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromChatMessage(XDocument doc)
        {
            Dictionary<string, string> returnVal = new Dictionary<string, string>();

            try
            {
                // The message, sender, receiver, body and subject elements are in the Message
                // Extension or Root namespace; only the IdentificationID leaves are in NIEM core.
                var rootns = "http://maine.gov/dps/CADInformationExchange/Message/Root/1.0";
                var ext = "http://maine.gov/dps/CADInformationExchange/Message/Extension/1.0";

                var nsRoot = (XNamespace)rootns;
                var nsExtension = (XNamespace)ext;
                var nsNiemCore = (XNamespace)"http://niem.gov/niem/niem-core/2.0";

                try
                {
                    // SenderID comes from the sender unit's IdentificationID. It follows the same
                    // rule as the query fields: an empty string when the path breaks, no key when
                    // NodeIsNull rejects the leaf.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "Sender").Element(nsExtension + "UnitIdentification").Element(nsNiemCore + "IdentificationID")))
                    {
                        string senderID = doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "Sender").Element(nsExtension + "UnitIdentification").Element(nsNiemCore + "IdentificationID").Value;
                        returnVal.Add("SenderID", senderID);
                    }
                }
                catch
                {
                    returnVal.Add("SenderID", "");
                }

                // String.Empty here means "no receiver found yet" and is also the result used when
                // neither lookup succeeds.
                string receiverID = String.Empty;

                //try to get the unit info first
                try
                {
                    // Its catch does nothing, so a failed group lookup leaves receiverID empty and
                    // passes control to the person lookup.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "Receiver").Element(nsExtension + "MessageGroupIdentification").Element(nsNiemCore + "IdentificationID")))
                    {
                        receiverID = doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "Receiver").Element(nsExtension + "MessageGroupIdentification").Element(nsNiemCore + "IdentificationID").Value;
                    }
                }
                catch
                {
                }

                //try for officer info
                if (receiverID == String.Empty)
                {
                    // This fallback runs whenever receiverID is still empty. That includes a group
                    // IdentificationID that is present but has no text, so a person ID can take
                    // its place.
                    try
                    {
                        if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "Receiver").Element(nsExtension + "PersonIdentification").Element(nsNiemCore + "IdentificationID")))
                        {
                            receiverID = doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "Receiver").Element(nsExtension + "PersonIdentification").Element(nsNiemCore + "IdentificationID").Value;
                        }
                    }
                    catch
                    {
                    }
                }

                // ReceiverID is added unconditionally, so unlike every other key it is always
                // present. Its value is the group ID, otherwise the person ID, otherwise an empty
                // string.
                returnVal.Add("ReceiverID", receiverID);

                try
                {
                    // XElement.Value joins the text of all descendant nodes, so a MessageBody that
                    // contains child elements comes back as their combined text without markup.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "MessageBody")))
                    {
                        string MessageBody = doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "MessageBody").Value;
                        returnVal.Add("MessageBody", MessageBody);
                    }
                }
                catch
                {
                    returnVal.Add("MessageBody", "");
                }


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "MessageSubjectText")))
                    {
                        string MessageSubjectText = doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExtension + "MessageSubjectText").Value;
                        returnVal.Add("MessageSubjectText", MessageSubjectText);
                    }
                }
                catch
                {
                    returnVal.Add("MessageSubjectText", "");

                }


            }
            catch (Exception ex)
            {
                // Logs with this method's name. The inner catches cover each field lookup, so the
                // returned dictionary still holds whatever was read before the failure.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromChatMessage", "Exception", ex.Message);
            }

            // Returns the dictionary to the caller, who still owns the document.
            return returnVal;
        }

       #endregion

        
    }
}
