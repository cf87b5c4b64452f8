/*
 * Flattens a closed call-for-service XML document into string dictionaries and counts: general
 * call details, incident location, the fields of one involved vehicle, and the numbers of
 * vehicles, vehicle owners and callers. Every lookup walks an element chain that starts at an
 * unqualified Body element under the root and goes into ClosedCallForService, using namespace URIs
 * that each method declares for itself. GetFieldsFromVehicleInfo takes a zero-based index into the
 * same InvolvedVehicle elements that GetVehicleCountFromVehicleInfo counts, so indexes 0 through
 * that count minus one select each vehicle in document order. Each field is read in its own try
 * block, so a missing or malformed part only empties that one key instead of stopping the rest.
 * Failures that reach a method's outer catch are written to the shared _traceLogSource, and the
 * dictionary filled so far is returned.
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
        #region GetFieldsFromGeneralCallInfo
        /// <summary>
        /// Produces the keys CallDate, CallTime, Source, ReasonText, ReasonCode, Priority and
        /// CallAction. Each key ends in one of three states. It holds the text when NodeIsNull
        /// reports the leaf present. It holds "" when any step throws, such as a missing parent
        /// element (calling Element on a null result throws NullReferenceException) or a date
        /// string too short. It is absent when NodeIsNull returns true for the leaf. Callers must
        /// handle both absence and "". For a null doc, doc.Root throws in every block, so all seven
        /// keys are "".
        /// </summary>
        public Dictionary<String, String> GetFieldsFromGeneralCallInfo(XDocument doc)
        {
            // Created before the outer try so that even a logged failure still returns a usable,
            // possibly partial, dictionary.
            Dictionary<String, String> fields = new Dictionary<String, String>();
            try
            {
                // The same URI strings are repeated in every method of this file, so a change to
                // one namespace must be made in each method separately.
                XNamespace ext = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace ms = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace jxdm = "http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace core = "http://niem.gov/niem/niem-core/2.0";

                #region CallDate            
                try
                {
                    // NodeIsNull is only reached when every parent in the chain exists. A missing
                    // Body, ClosedCallForService, CallForServiceDetails or
                    // ServiceCallDispatchedDate makes the chain throw first, so the catch below
                    // sets "" rather than leaving the key out.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(jxdm + "ServiceCallDispatchedDate").Element(core + "DateTime")) == false)
                    {
                        // The chain is walked a second time to read Value. The document is not
                        // changed between the check and the read, so this finds the same element
                        // that was checked.
                        String tmpStr = doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(jxdm + "ServiceCallDispatchedDate").Element(core + "DateTime").Value;
                        String callDateStr = String.Empty;
                        // Reorders fixed character positions. For a value laid out as
                        // yyyy-MM-ddTHH:mm:ss, characters 5–6 are the month, 8–9 the day and 0–3
                        // the year, giving MM/dd/yyyy. The separators are never checked, so a
                        // value in another layout yields wrong digits rather than an error. Only a
                        // value shorter than 10 characters throws ArgumentOutOfRangeException.
                        callDateStr = tmpStr.Substring(5, 2) + "/" + tmpStr.Substring(8, 2) + "/" + tmpStr.Substring(0, 4);
                        fields.Add("CallDate", callDateStr);
                    }
                }
                catch (Exception)
                {
                    // Reached for a missing parent element or a too-short value. The key is then
                    // present but empty.
                    fields.Add("CallDate", "");
                }
                #endregion

                #region CallTime
                try
                {
                    // Reads the same DateTime element as CallDate. If that leaf is absent, both
                    // CallDate and CallTime are left out together.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(jxdm + "ServiceCallDispatchedDate").Element(core + "DateTime")) == false)
                    {
                        String tmpStr = doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(jxdm + "ServiceCallDispatchedDate").Element(core + "DateTime").Value;
                        String callTimeString = String.Empty;
                        // Takes characters 11–12, 14–15 and 17–18 as hours, minutes and seconds,
                        // which needs at least 19 characters. A date-only value such as yyyy-MM-dd
                        // (10 characters) still fills CallDate, but it throws here and leaves
                        // CallTime as "". Fractional seconds or a zone suffix after position 18
                        // are dropped.
                        callTimeString = tmpStr.Substring(11, 2) + ":" + tmpStr.Substring(14, 2) + ":" + tmpStr.Substring(17, 2);
                        fields.Add("CallTime", callTimeString);
                    }
                }
                catch
                {
                    fields.Add("CallTime", "");
                }
                #endregion

                #region Source
                try
                {
                    // The leaf is in the jxdm namespace, unlike the core and ext leaves elsewhere.
                    // Value concatenates all descendant text, so a leaf with child elements yields
                    // their joined text.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(jxdm + "ServiceCallMechanismText")) == false)
                    {
                        fields.Add("Source", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(jxdm + "ServiceCallMechanismText").Value);
                    }
                }
                catch
                {
                    fields.Add("Source", "");
                }
                #endregion

                #region ReasonText
                try
                {
                    // ReasonText comes from ActivityDescriptionText, while ReasonCode below comes
                    // from ActivityReasonText. Keep that pairing when editing either block.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(core + "ActivityDescriptionText")) == false)
                    {
                        fields.Add("ReasonText", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(core + "ActivityDescriptionText").Value);
                    }
                }
                catch
                {
                    fields.Add("ReasonText", "");
                }
                #endregion

                #region Reason Code
                try
                {
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(core + "ActivityReasonText")) == false)
                    {
                        fields.Add("ReasonCode", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(core + "ActivityReasonText").Value);
                    }
                }
                catch
                {
                    fields.Add("ReasonCode", "");
                }
                #endregion

                #region Priority
                try
                {
                    // The priority leaf uses the ext namespace. Matching it with core would find
                    // nothing and drop the key.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "CallForServicePriorityText")) == false)
                    {
                        fields.Add("Priority", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "CallForServicePriorityText").Value);
                    }
                }
                catch
                {
                    fields.Add("Priority", "");
                }
                #endregion

                #region Disposition
                try
                {
                    // Disposition sits directly under ClosedCallForService, not under
                    // CallForServiceDetails. Its text is stored under the key CallAction.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(core + "Disposition").Element(core + "DispositionText")) == false)
                    {
                        fields.Add("CallAction", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(core + "Disposition").Element(core + "DispositionText").Value);
                    }
                }
                catch
                {
                    fields.Add("CallAction", "");
                }
                #endregion
            }

            catch (Exception e)
            {
                // Every inner block catches its own exceptions, so this handler only sees failures
                // thrown outside them. Only the message is logged, as "ClassName:XMLHelper
                // MethodName:GetFieldsFromGeneralCallInfo  Exception:<message>", without a stack
                // trace.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromGeneralCallInfo", "Exception", e.Message);
            }
            return fields;
        }
        #endregion

        #region GetFieldsFromLocationInfo
        /// <summary>
        /// Produces the street parts, LocationDescription, LocationName, Latitude and Longitude
        /// from IncidentLocation, with the same three possible states per key as the general call
        /// method. Latitude and Longitude are the exception: on any path through their shared
        /// block, both keys end up present.
        /// </summary>
        public Dictionary<String, String> GetFieldsFromLocationInfo(XDocument doc)
        {
            Dictionary<String, String> fields = new Dictionary<String, String>();
            try
            {
                XNamespace ext = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace ms = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace core = "http://niem.gov/niem/niem-core/2.0";

                #region StreetApt
                // Street keys are each guarded separately, so a missing StructuredAddress gives ""
                // for every street key while the other keys can still be filled.
                try
                {
                    // StreetApt is read from StructuredAddress itself, one level above the
                    // LocationStreet element that the other street parts use.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "AddressSecondaryUnitText")) == false)
                    {
                        fields.Add("StreetApt", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "AddressSecondaryUnitText").Value);
                    }
                }
                catch
                {
                    fields.Add("StreetApt", "");
                }
                #endregion

                #region StreetNum
                try
                {
                    // Each check and its read repeat the full path. Changing the location of
                    // LocationStreet means updating both chains in every street block.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetNumberText")) == false)
                    {
                        fields.Add("StreetNum", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetNumberText").Value);
                    }
                }
                catch
                {
                    fields.Add("StreetNum", "");
                }
                #endregion

                #region StreetPreDir
                try
                {
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetPredirectionalText")) == false)
                    {
                        fields.Add("StreetPreDir", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetPredirectionalText").Value);
                    }
                }
                catch
                {
                    fields.Add("StreetPreDir", "");
                }
                #endregion

                #region StreetName
                try
                {
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetName")) == false)
                    {
                        fields.Add("StreetName", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetName").Value);
                    }
                }
                catch
                {
                    fields.Add("StreetName", "");
                }
                #endregion

                #region StreetSuf
                try
                {
                    // The suffix key is filled from StreetCategoryText.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetCategoryText")) == false)
                    {
                        fields.Add("StreetSuf", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetCategoryText").Value);
                    }
                }
                catch
                {
                    fields.Add("StreetSuf", "");
                }
                #endregion

                #region StreetPostDir
                try
                {
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetPostdirectionalText")) == false)
                    {
                        fields.Add("StreetPostDir", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationAddress").Element(ext + "StructuredAddress").Element(core + "LocationStreet").Element(core + "StreetPostdirectionalText").Value);
                    }
                }
                catch
                {
                    fields.Add("StreetPostDir", "");
                }
                #endregion

                #region LocationDescription
                try
                {
                    // LocationDescription and LocationName hang directly off IncidentLocation.
                    // They can still be filled when LocationAddress is missing and every street
                    // key is "".
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(core + "LocationDescriptionText")) == false)
                    {
                        fields.Add("LocationDescription", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(core + "LocationDescriptionText").Value);
                    }
                }
                catch
                {
                    fields.Add("LocationDescription", "");
                }
                #endregion

                #region LocationName
                try
                {
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(core + "LocationName")) == false)
                    {
                        fields.Add("LocationName", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(core + "LocationName").Value);
                    }
                }
                catch
                {
                    fields.Add("LocationName", "");
                }
                #endregion

                #region Latitude
                // Latitude and longitude share one try block. If a latitude part throws, both
                // keys are added empty. If a longitude part throws, the Latitude already added
                // is kept.
                String latTemp = String.Empty; String longtemp = String.Empty;
                try
                {
                    // Degrees are appended with no separator, and minutes and seconds each get a
                    // leading ".". For example, 44, 30 and 15 become "44.30.15", a dotted
                    // degree-minute-second string rather than a decimal number. If degrees are
                    // absent but minutes exist, the result starts with a dot, such as ".30".
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Latitude").Element(core + "AngularDegreeValue")) == false)
                        latTemp = latTemp + doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Latitude").Element(core + "AngularDegreeValue").Value;
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Latitude").Element(core + "AngularMinuteValue")) == false)
                        latTemp = latTemp + "." + doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Latitude").Element(core + "AngularMinuteValue").Value;
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Latitude").Element(core + "AngularSecondValue")) == false)
                        latTemp = latTemp + "." + doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Latitude").Element(core + "AngularSecondValue").Value;
                    // Added even when all three parts are absent, so on this path Latitude is
                    // always present, possibly as "". Other keys are simply skipped when their
                    // leaf is absent.
                    fields.Add("Latitude", latTemp);

                    #endregion

                    #region Longitude
                    // Longitude is assembled the same way from the sibling Longitude element, with
                    // its own accumulator.
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Longitude").Element(core + "AngularDegreeValue")) == false)
                        longtemp = longtemp + doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Longitude").Element(core + "AngularDegreeValue").Value;
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Longitude").Element(core + "AngularMinuteValue")) == false)
                        longtemp = longtemp + "." + doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Longitude").Element(core + "AngularMinuteValue").Value;
                    if (NodeIsNull(doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Longitude").Element(core + "AngularSecondValue")) == false)
                        longtemp = longtemp + "." + doc.Root.Element("Body").Element(ms + "ClosedCallForService").Element(ext + "CallForServiceDetails").Element(ext + "IncidentLocation").Element(ext + "LocationCoordinates").Element(ext + "Longitude").Element(core + "AngularSecondValue").Value;
                    fields.Add("Longitude", longtemp);
                }
                catch
                {
                    // Without this check, a failure on the longitude side would call Add for
                    // Latitude a second time. Dictionary.Add would then throw ArgumentException
                    // inside the catch, the exception would reach the outer handler, and Longitude
                    // would never be added.
                    if (!fields.ContainsKey("Latitude"))
                    {
                        fields.Add("Latitude", "");
                    }
                    fields.Add("Longitude", "");
                }
                #endregion
            }
            catch (Exception e)
            {
                // Only the message is logged. The dictionary gathered up to the failure is still
                // returned.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromLocationInfo", "Exception", e.Message);
            }
            return fields;
        }
        #endregion

        #region GetVehicleCountFromVehicleInfo
        /// <summary>
        /// Counts InvolvedVehicle elements directly under ClosedCallForService. It returns 0 both
        /// when there are none and when Body or ClosedCallForService is missing, but only the
        /// missing-path case throws and gets logged. A null doc also lands in the logged case.
        /// </summary>
        public int GetVehicleCountFromVehicleInfo(XDocument doc)
        {
            int vehicleCount = 0;
            XNamespace ext = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace ms = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";

            try
            {
                // Elements matches direct children only, so vehicle elements nested deeper are not
                // counted.
                vehicleCount = doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").Count();
            }
            catch (Exception e)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetVehicleCountFromVehicleInfo", "Exception", e.Message);
            }
            return vehicleCount;
        }
        #endregion

        #region GetVehicleOwnerCountFromInfo
        /// <summary>
        /// Counts VehicleOwner elements directly under ClosedCallForService, with the same behavior
        /// as the vehicle count: 0 for none, 0 plus a log entry when the path is broken.
        /// </summary>
        public int GetVehicleOwnerCountFromInfo(XDocument doc)
        {
            int vehiclecount = 0;
            XNamespace ext = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace ms = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";


            try
            {
                vehiclecount = doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "VehicleOwner").Count();
            }
            catch (Exception e)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetVehicleOwnerCountFromInfo", "Exception", e.Message);
            }
            return vehiclecount;
        }
        #endregion

        #region GetFieldsFromVehicleInfo
        /// <summary>
        /// Every key in this method is read without NodeIsNull, and each block either adds its
        /// value or adds "" in its catch. All twelve keys are therefore always present, whatever
        /// the document holds.
        /// </summary>
        public Dictionary<String, String> GetFieldsFromVehicleInfo(XDocument doc, int index)
        {
            Dictionary<String, String> fields = new Dictionary<String, String>();
            try
            {
                XNamespace ext = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace ms = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace core = "http://niem.gov/niem/niem-core/2.0";



                #region Style
                try
                {
                    // ElementAt re-enumerates the InvolvedVehicle sequence for each field. An
                    // index that is negative, or not below the count, throws
                    // ArgumentOutOfRangeException, so every key becomes "". A missing leaf makes
                    // .Value run on null and also gives "".
                    fields.Add("Style", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(core + "ItemCategoryText").Value);
                }
                catch
                {
                    fields.Add("Style", "");
                }
                #endregion
                #region Color1
                try
                {
                    fields.Add("Color1", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(core + "ConveyanceColorPrimaryText").Value);
                }
                catch
                {
                    fields.Add("Color1", "");
                }
                #endregion
                #region Color2
                try
                {
                    fields.Add("Color2", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(core + "ConveyanceColorSecondaryText").Value);
                }
                catch
                {
                    fields.Add("Color2", "");
                }
                #endregion
                #region Make
                try
                {
                    fields.Add("Make", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(core + "ItemMakeName").Value);
                }
                catch
                {
                    fields.Add("Make", "");
                }
                #endregion
                #region Model
                try
                {
                    fields.Add("Model", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(core + "ItemModelName").Value);
                }
                catch
                {
                    fields.Add("Model", "");
                }
                #endregion
                #region Year
                try
                {
                    // Year is copied whole from ItemModelYearDate, while RegExpDate below is cut
                    // down to four characters.
                    fields.Add("Year", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(core + "ItemModelYearDate").Value);
                }
                catch
                {
                    fields.Add("Year", "");
                }
                #endregion
                #region RegNumber
                try
                {
                    // RegNumber and VIN both read a core IdentificationID element, one under
                    // ConveyanceRegistrationPlateIdentification and one under
                    // VehicleIdentification. Only the parent tells them apart.
                    fields.Add("RegNumber", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(core + "ConveyanceRegistrationPlateIdentification").Element(core + "IdentificationID").Value);
                }
                catch
                {
                    fields.Add("RegNumber", "");
                }
                #endregion
                #region VIN
                try
                {
                    fields.Add("VIN", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(core + "VehicleIdentification").Element(core + "IdentificationID").Value);
                }
                catch
                {
                    fields.Add("VIN", "");
                }
                #endregion
                #region RegExpDate
                try
                {
                    // ConveyanceRegistration is in the ext namespace. RegExpDate, PlateType and
                    // RegState all depend on it, so if it is missing, all three are "".
                    string datestr = doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(ext + "ConveyanceRegistration").Element(core + "RegistrationExpirationDate").Element(core + "Date").Value;

                    string tempregexpdate = string.Empty;
                    // Keeps only the first four characters. For a value laid out as yyyy-MM-dd,
                    // that is the year alone. A value shorter than four characters throws and
                    // leaves RegExpDate as "".
                    tempregexpdate = datestr.Substring(0, 4);
                    fields.Add("RegExpDate", tempregexpdate);
                }
                catch
                {
                    fields.Add("RegExpDate", "");
                }
                #endregion
                #region PlateType
                try
                {
                    fields.Add("PlateType", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(ext + "ConveyanceRegistration").Element(core + "ConveyanceRegistrationPlateCategoryText").Value);
                }
                catch
                {
                    fields.Add("PlateType", "");
                }
                #endregion
                #region Guid
                try
                {
                    // The Guid text is copied as is and is never parsed, so a malformed value
                    // passes through unchanged.
                    fields.Add("Guid", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(ext + "Guid").Value);
                }
                catch
                {
                    fields.Add("Guid", "");
                }
                #endregion
                #region RegState
                try
                {
                    fields.Add("RegState", doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "InvolvedVehicle").ElementAt(index).Element(ext + "ConveyanceRegistration").Element(core + "RegistrationJurisdictionNCICLISCode").Value);
                }
                catch
                {
                    fields.Add("RegState", "");
                }
                #endregion
            }
            catch (Exception e)
            {
                // Only failures outside the per-field blocks reach here. The message is logged and
                // the fields gathered so far are returned.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromVehicleInfo", "Exception", e.Message);
            }
            return fields;
        }
        #endregion

        #region GetCallPartyCountFromCallerInfo
        /// <summary>
        /// Counts CallForServiceCaller elements directly under ClosedCallForService. It returns 0
        /// when there are none, and 0 plus a log entry when doc, Body or ClosedCallForService is
        /// missing.
        /// </summary>
        public int GetCallPartyCountFromCallerInfo(XDocument doc)
        {
            int callCount = 0;
            XNamespace ext = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace ms = "http://maine.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
            try
            {
                // A missing ClosedCallForService makes Element return null, and calling Elements
                // on it throws NullReferenceException. That is caught below, so callCount stays 0.
                callCount = doc.Root.Element("Body").Element(ms + "ClosedCallForService").Elements(ext + "CallForServiceCaller").Count();
            }
            catch (Exception e)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCallPartyCountFromCallerInfo", "Exception", e.Message);
            }
            return callCount;
        }
        #endregion

    }
}
