/*
 * Pulls fields out of call-for-service XML into string dictionaries, and writes assign-packet
 * header values back into XML. GetFieldsFromWitnessInfo walks one witness of a closed call and
 * returns phone, identity, address and coordinate values under fixed key names.
 * GetHeaderFromAssignPacket and GetAssignMessageTypeFromHeader parse an assign packet string and
 * read its Header children or the root MessageType. BuildAssignHeaderFromAssignPacket goes the
 * other way: it overwrites Header element values in a document the caller passes in and returns
 * that document as text. The readers share NodeIsNull and wrap each field in its own try/catch, so
 * a missing element usually costs only that field; exceptions that escape are logged through the
 * class trace source instead of being thrown.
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
      /// Reads the witness at a zero-based index among the CallForServiceWitness elements of the
      /// ClosedCallForService body and returns its fields under fixed key names. Each field walks
      /// the full path again from the root. Any break in the path, whether a missing element (null
      /// followed by .Value) or an index past the end, lands in the catch around that read, which
      /// stores an empty string. For example, index 5 with only two witnesses gives every key an
      /// empty value and a HomePhone of "".
      /// </summary>
      public Dictionary<String, String> GetFieldsFromWitnessInfo(XDocument doc, int index)
      {
         // Keys are added with Add, which throws on a repeated key, so each key name below is used
         // once per call.
         Dictionary<string, string> witnessInfo = new Dictionary<string, string>();

         try
         {
            // Extension namespace: it qualifies the witness container, PhoneNumber, Witness,
            // PersonAddress, StructuredAddress, LocationCoordinates and a few leaves such as
            // TelephoneCategoryText, Guid and LocationTownCode.
            XNamespace packetNamespace = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Extension/1.0";
            // NIEM core namespace, used for most leaf values: phone parts, birth date, name parts,
            // codes, identification IDs and street, city, state and postal fields.
            XNamespace packetNamespace2 = "http://niem.gov/niem/niem-core/2.0";
            // Root namespace, used only for the ClosedCallForService element; Body itself is
            // matched with no namespace.
            XNamespace packetNamespaceAssign = "http://cad-exchange.example/CADInformationExchange/ClosedCallForService/Root/1.0";

            // The phone is built from up to three parts joined by hyphens, each in its own try, so
            // a missing part does not discard the parts already read.
            string phone = string.Empty;
            try
            {
               // ElementAt throws for an index below zero or past the last witness, and the catch
               // below turns that into an empty area code.
               phone = doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "PhoneNumber").Element(packetNamespace2 + "TelephoneAreaCodeID").Value;
            }
            catch
            {
               phone = "";
            }
            try
            {
               // Appends the exchange part; with area code 804 and exchange 555 the phone is now
               // "804-555".
               phone = phone + "-" + doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "PhoneNumber").Element(packetNamespace2 + "TelephoneExchangeID").Value;
            }
            catch
            {
               phone = (phone == null ? "" : phone);
            }
            try
            {
               // Appends the line part, giving for example "804-555-0100".
               phone = phone + "-" + doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "PhoneNumber").Element(packetNamespace2 + "TelephoneLineID").Value;
            }
            catch
            {
               phone = (phone == null ? "" : phone);
            }
            string cat = string.Empty;
            try
            {
               // The category is read from the extension namespace, not from NIEM core like the
               // number parts.
               cat = doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "PhoneNumber").Element(packetNamespace + "TelephoneCategoryText").Value;
            }
            catch
            {
               // A missing category falls back to "HP", so the phone is stored as HomePhone.
               cat = "HP";
            }

            // Upper-casing lets lower-case codes match, so "cp" maps to CellPhone. Exactly one of
            // HomePhone, CellPhone or OfficePhone is added, and any other code also goes to
            // HomePhone.
            switch (cat.ToUpper())
            {
               case "HP":
                  witnessInfo.Add("HomePhone", phone);
                  break;
               case "CP":
                  witnessInfo.Add("CellPhone", phone);
                  break;
               case "OP":
                  witnessInfo.Add("OfficePhone", phone);
                  break;
               default:
                  witnessInfo.Add("HomePhone", phone);
                  break;
            }

            // Declared here but filled in only by the coordinate block at the end of the method.
            string latitude = string.Empty;
            string longitude = string.Empty;

            try
            {
               //CallForServiceWitness Witness Prsn Dob
               string dob = string.Empty;
               // The birth date is read from the NIEM Date child of PersonBirthDate.
               dob = doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "PersonBirthDate").Element(packetNamespace2 + "Date").Value;
               // Splits on hyphens; a value with fewer than three parts makes the indexing below
               // throw, and the catch then stores an empty DOB.
               string[] dobParse = dob.Split('-');
               // Drops the separators, so "1975-04-09" becomes "19750409"; any parts after the
               // third are ignored.
               dob = dobParse[0] + dobParse[1] + dobParse[2];
               witnessInfo.Add("DOB", dob);
            }
            catch
            {
               // Stores an empty DOB for any failure, whether the element is missing or the value
               // does not split into three parts.
               witnessInfo.Add("DOB", "");
            }

            // Ethnicity, race and sex codes are copied exactly as given, with no mapping or
            // validation.
            try
            {
               //CallForServiceWitness Witness Prsn Eth Cde
               witnessInfo.Add("Ethnicity", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "PersonEthnicityCode").Value);
            }
            catch
            {
               witnessInfo.Add("Ethnicity", "");
            }

            // Name parts come from NIEM PersonName and are stored separately, so a missing middle
            // name leaves only MiddleName empty.
            try
            {
               //CallForServiceWitness Witness Prsn Name 1 
               witnessInfo.Add("FirstName", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "PersonName").Element(packetNamespace2 + "PersonGivenName").Value);
            }
            catch
            {
               witnessInfo.Add("FirstName", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Name 2 
               witnessInfo.Add("MiddleName", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "PersonName").Element(packetNamespace2 + "PersonMiddleName").Value);
            }
            catch
            {
               witnessInfo.Add("MiddleName", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Name 3 
               witnessInfo.Add("LastName", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "PersonName").Element(packetNamespace2 + "PersonSurName").Value);
            }
            catch
            {
               witnessInfo.Add("LastName", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Race Cde
               witnessInfo.Add("Race", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "PersonRaceCode").Value);
            }
            catch
            {
               witnessInfo.Add("Race", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Sex Cde 
               witnessInfo.Add("Sex", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "PersonSexCode").Value);
            }
            catch
            {
               witnessInfo.Add("Sex", "");
            }

            // SSN reads IdentificationID under PersonSSNIdentification, while OLN and OLNState
            // below read IdentificationID and IdentificationSourceText under
            // DriverLicenseIdentification.
            try
            {
               //CallForServiceWitness Prsn Id Nbr
               witnessInfo.Add("SSN", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "PersonSSNIdentification").Element(packetNamespace2 + "IdentificationID").Value);
            }
            catch
            {
               witnessInfo.Add("SSN", "");
            }

            try
            {
               //CallForServiceWitness OLN
               witnessInfo.Add("OLN", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "DriverLicenseIdentification").Element(packetNamespace2 + "IdentificationID").Value);
            }
            catch
            {
               witnessInfo.Add("OLN", "");
            }

            try
            {
               //CallForServiceWitness Ref OLN State
               witnessInfo.Add("OLNState", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace2 + "DriverLicenseIdentification").Element(packetNamespace2 + "IdentificationSourceText").Value);
            }
            catch
            {
               witnessInfo.Add("OLNState", "");
            }

            // Guid is the one Witness child in this group taken from the extension namespace
            // instead of NIEM core.
            try
            {
               //CallForServiceWitness Witness Prsn Id Nbr
               witnessInfo.Add("Guid", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "Guid").Value);
            }
            catch
            {
               witnessInfo.Add("Guid", "");
            }

            //
            //PersonAddress
            //
            try
            {
               //CallForServiceWitness Witness Prsn Addr StrtApt Nbr
               witnessInfo.Add("StreetApt", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace2 + "AddressSecondaryUnitText").Value);
            }
            catch
            {
               witnessInfo.Add("StreetApt", "");
            }

            // Street parts are read from NIEM LocationStreet beneath StructuredAddress, while
            // apartment, city, state, zip and town code sit directly under StructuredAddress.
            try
            {
               //CallForServiceWitness Witness Prsn Addr StrtNme Nbr
               witnessInfo.Add("StreetNum", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace2 + "LocationStreet").Element(packetNamespace2 + "StreetNumberText").Value);
            }
            catch
            {
               witnessInfo.Add("StreetNum", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Addr PreStrt Dir
               witnessInfo.Add("StreetPreDir", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace2 + "LocationStreet").Element(packetNamespace2 + "StreetPredirectionalText").Value);
            }
            catch
            {
               witnessInfo.Add("StreetPreDir", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Addr Strt Nme
               witnessInfo.Add("StreetName", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace2 + "LocationStreet").Element(packetNamespace2 + "StreetName").Value);
            }
            catch
            {
               witnessInfo.Add("StreetName", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Addr PreStrt Sfx
               witnessInfo.Add("StreetSuf", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace2 + "LocationStreet").Element(packetNamespace2 + "StreetCategoryText").Value);
            }
            catch
            {
               witnessInfo.Add("StreetSuf", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Addr Pstmoddir
               witnessInfo.Add("StreetPostDir", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace2 + "LocationStreet").Element(packetNamespace2 + "StreetPostdirectionalText").Value);
            }
            catch
            {
               witnessInfo.Add("StreetPostDir", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Addr Cty Nme
               witnessInfo.Add("City", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace2 + "LocationCityName").Value);
            }
            catch
            {
               witnessInfo.Add("City", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Addr Cty Cde
               witnessInfo.Add("State", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace2 + "LocationStateUSPostalServiceCode").Value);
            }
            catch
            {
               witnessInfo.Add("State", "");
            }

            try
            {
               //CallForServiceWitness Witness Prsn Addr Zip Cde
               witnessInfo.Add("Zip", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace2 + "LocationPostalCode").Value);
            }
            catch
            {
               witnessInfo.Add("Zip", "");
            }

            // Jur is read from LocationTownCode in the extension namespace, unlike the other
            // address leaves.
            try
            {
               //CallForServiceWitness Witness Prsn Addr Jurs Id
               witnessInfo.Add("Jur", doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "StructuredAddress").Element(packetNamespace + "LocationTownCode").Value);
            }
            catch
            {
               witnessInfo.Add("Jur", "");
            }

            //
            //PersonAddress / Location Coordinates
            //
            latitude = string.Empty;
            // Both coordinate strings start empty here, so each part read below is appended to an
            // empty value.
            longitude = string.Empty;

            try
            {
               // NodeIsNull guards only the last element of the path; if any parent is missing,
               // the chain throws before the check and the catch below takes over. These
               // coordinates are looked up under the same extension-namespace PersonAddress read
               // for the street fields.
               if (!NodeIsNull(doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Latitude").Element(packetNamespace2 + "AngularDegreeValue")))
               {
                  // Degrees start the string; if degrees are missing but minutes are present, the
                  // result begins with a dot, such as ".30".
                  latitude = latitude + doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Latitude").Element(packetNamespace2 + "AngularDegreeValue").Value;
               }
               if (!NodeIsNull(doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Latitude").Element(packetNamespace2 + "AngularMinuteValue")))
               {
                  // Parts are joined as text, not converted: degrees 38, minutes 53 and seconds 12
                  // give "38.53.12", not a decimal degree value.
                  latitude = latitude + "." + doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Latitude").Element(packetNamespace2 + "AngularMinuteValue").Value;
               }
               if (!NodeIsNull(doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Latitude").Element(packetNamespace2 + "AngularSecondValue")))
               {
                  latitude = latitude + "." + doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Latitude").Element(packetNamespace2 + "AngularSecondValue").Value;
               }

               // If none of the three latitude parts is present, this stores an empty string.
               witnessInfo.Add("Latitude", latitude);

               if (!NodeIsNull(doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Longitude").Element(packetNamespace2 + "AngularDegreeValue")))
               {
                  // Longitude is joined from degrees, minutes and seconds in the same way as
                  // latitude.
                  longitude = longitude + doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Longitude").Element(packetNamespace2 + "AngularDegreeValue").Value;
               }
               if (!NodeIsNull(doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Longitude").Element(packetNamespace2 + "AngularMinuteValue")))
               {
                  longitude = longitude + "." + doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Longitude").Element(packetNamespace2 + "AngularMinuteValue").Value;
               }
               if (!NodeIsNull(doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Longitude").Element(packetNamespace2 + "AngularSecondValue")))
               {
                  longitude = longitude + "." + doc.Root.Element("Body").Element(packetNamespaceAssign + "ClosedCallForService").Elements(packetNamespace + "CallForServiceWitness").ElementAt(index).Element(packetNamespace + "Witness").Element(packetNamespace + "PersonAddress").Element(packetNamespace + "LocationCoordinates").Element(packetNamespace + "Longitude").Element(packetNamespace2 + "AngularSecondValue").Value;
               }

               witnessInfo.Add("Longitude", longitude);
            }
            catch
            {
               // An exception anywhere in this block adds Longitude here, and Latitude too unless
               // it was added above before the exception.
               if (!witnessInfo.ContainsKey("Latitude"))
                  witnessInfo.Add("Latitude", "");
               witnessInfo.Add("Longitude", "");
            }
         }
         catch (Exception e)
         {
            // Reached only by exceptions thrown outside the per-field handlers; it logs the
            // message, and the partly filled dictionary is still returned.
            _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper",
                               "MethodName", "GetFieldsFromWitnessInfo",
                               "Exception", e.Message);
         }
         // The dictionary is returned even after a logged error, so the return value alone does
         // not show whether a read failed or the fields were simply empty.
         return witnessInfo;
      }

      /// <summary>
      /// Returns true when the given reference is null; it checks only that node, not the elements
      /// above it, so callers must still reach it without a break in the path.
      /// </summary>
      private bool NodeIsNull(XNode node)
      {
         if (node != null)
            return false;
         else
            return true;
      }

      /*==============================================*/
      /* Assign Data Update Transaction-Specific Code */
      /*==============================================*/
      public Dictionary<String, String> GetHeaderFromAssignPacket(String assignPacket)
      {
         // A header child that is absent adds no key here, while a missing Header element makes
         // the chained read throw and stores an empty string. Callers can therefore find a key
         // absent, not just empty.
         Dictionary<string, string> header = new Dictionary<string, string>();
         XDocument doc = null;

         try
         {
            // Parse throws on malformed XML, which skips every read and goes to the outer catch,
            // leaving the dictionary empty.
            doc = XDocument.Parse(assignPacket);
            try
            {
               // Header and its children are matched by unqualified names, so a namespaced Header
               // makes each read throw and store an empty value.
               if (!NodeIsNull(doc.Root.Element("Header").Element("TransID")))
               {
                  header.Add("TransID", doc.Root.Element("Header").Element("TransID").Value);
               }
            }
            catch
            {
               // Reached when Header itself is missing; in that case every header key in this
               // method is stored as an empty string.
               header.Add("TransID", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("QueryType")))
               {
                  header.Add("QueryType", doc.Root.Element("Header").Element("QueryType").Value);
               }
            }
            catch
            {
               header.Add("QueryType", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("FromServer")))
               {
                  header.Add("FromServer", doc.Root.Element("Header").Element("FromServer").Value);
               }
            }
            catch
            {
               header.Add("FromServer", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("OperatorID")))
               {
                  header.Add("OperatorID", doc.Root.Element("Header").Element("OperatorID").Value);
               }
            }
            catch
            {
               header.Add("OperatorID", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("AssignUnassign")))
               {
                  header.Add("AssignUnassign", doc.Root.Element("Header").Element("AssignUnassign").Value);
               }
            }
            catch
            {
               header.Add("AssignUnassign", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("AssignType")))
               {
                  header.Add("AssignType", doc.Root.Element("Header").Element("AssignType").Value);
               }
            }
            catch
            {
               header.Add("AssignType", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("AssignDate")))
               {
                  header.Add("AssignDate", doc.Root.Element("Header").Element("AssignDate").Value);
               }
            }
            catch
            {
               header.Add("AssignDate", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("AssignDutyTime")))
               {
                  header.Add("AssignDutyTime", doc.Root.Element("Header").Element("AssignDutyTime").Value);
               }
            }
            catch
            {
               header.Add("AssignDutyTime", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("Agency")))
               {
                  header.Add("Agency", doc.Root.Element("Header").Element("Agency").Value);
               }
            }
            catch
            {
               header.Add("Agency", "");
            }

            try
            {
               // TimeStamp is read here but is not among the elements written by
               // BuildAssignHeaderFromAssignPacket.
               if (!NodeIsNull(doc.Root.Element("Header").Element("TimeStamp")))
               {
                  header.Add("TimeStamp", doc.Root.Element("Header").Element("TimeStamp").Value);
               }
            }
            catch
            {
               header.Add("TimeStamp", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("SubmissionID")))
               {
                  header.Add("SubmissionID", doc.Root.Element("Header").Element("SubmissionID").Value);
               }
            }
            catch
            {
               header.Add("SubmissionID", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("Api")))
               {
                  header.Add("Api", doc.Root.Element("Header").Element("Api").Value);
               }
            }
            catch
            {
               header.Add("Api", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("AssignRecType")))
               {
                  header.Add("AssignRecType", doc.Root.Element("Header").Element("AssignRecType").Value);
               }
            }
            catch
            {
               header.Add("AssignRecType", "");
            }

            try
            {
               if (!NodeIsNull(doc.Root.Element("Header").Element("ShiftCode")))
               {
                  header.Add("ShiftCode", doc.Root.Element("Header").Element("ShiftCode").Value);
               }
            }
            catch
            {
               header.Add("ShiftCode", "");
            }
         }
         catch (Exception e)
         {
            // A parse failure lands here, so the method returns an empty dictionary after logging.
            _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper",
                              "MethodName", "GetHeaderFromAssignPacket",
                              "Exception", e.Message);
         }
         finally
         {
            // Clears only the local variable.
            if (doc != null)
               doc = null;
         }

         return header;
      }

      /// <summary>
      /// Overwrites the text of thirteen existing Header children in the given document and returns
      /// the whole document serialized with those changes. The document is modified in place, so
      /// the caller's instance holds the new values too.
      /// </summary>
      public String BuildAssignHeaderFromAssignPacket(XDocument doc, String transID, String queryType, String fromServer, String operatorID, String assignUnassign, String assignType, String assignDate, String assignDutyTime, String agency,
      String api, String submissionID,String assignRecType,String shiftCode)
      {
         try
         {

            // Writes run in this order and stop at the first failure. A missing element throws a
            // NullReferenceException, and a null argument makes the Value setter throw, so earlier
            // fields keep their new values and later ones keep their old ones.
            doc.Root.Element("Header").Element("TransID").Value = transID;
            doc.Root.Element("Header").Element("QueryType").Value = queryType;
            doc.Root.Element("Header").Element("FromServer").Value = fromServer;
            doc.Root.Element("Header").Element("OperatorID").Value = operatorID;
            doc.Root.Element("Header").Element("AssignUnassign").Value = assignUnassign;
            doc.Root.Element("Header").Element("AssignType").Value = assignType;
            doc.Root.Element("Header").Element("AssignDate").Value = assignDate;
            doc.Root.Element("Header").Element("AssignDutyTime").Value = assignDutyTime;
            doc.Root.Element("Header").Element("Agency").Value = agency;
            doc.Root.Element("Header").Element("SubmissionID").Value = submissionID;
            doc.Root.Element("Header").Element("Api").Value = api;
            doc.Root.Element("Header").Element("AssignRecType").Value = assignRecType;
            doc.Root.Element("Header").Element("ShiftCode").Value = shiftCode;
         }
         catch (Exception e)
         {
            // Logs and falls through, so the document is returned with only the writes made before
            // the failure.
            _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper",
                              "MethodName", "BuildAssignHeaderFromAssignPacket",
                              "Exception", e.Message);
         }

         // Serialization happens outside the try, so doc must not be null: with a null document
         // the first write is logged, and this call then throws to the caller.
         return doc.ToString();
      }

      /// <summary>
      /// Parses the packet and returns the text of MessageType, a direct child of the root rather
      /// than of Header. A missing element or malformed XML gives an empty string.
      /// </summary>
      public String GetAssignMessageTypeFromHeader(String assignPacket)
      {
         string assignMessageTypeFromHeader = string.Empty;
         XDocument doc = null;
         try
         {
            doc = XDocument.Parse(assignPacket);
            if (doc != null && !NodeIsNull(doc.Root.Element("MessageType")))
            {
               assignMessageTypeFromHeader = doc.Root.Element("MessageType").Value;
            }
         }
         catch (Exception e)
         {
            // Malformed XML is logged here, and the empty default is returned.
            _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper",
                              "MethodName", "GetAssignMessageTypeFromHeader",
                              "Exception", e.Message);
         }
         finally
         {
            if (doc != null)
               doc = null;
         }
         return assignMessageTypeFromHeader;
      }
   }
}
