/*
 * Turns records from the Zalvero side (agencies, users, dispatch calls and their narratives,
 * vehicles, parties and links, unit status, jurisdiction codes, configuration flags, hazard and
 * site cautions, and fire, crash and police case records) into the V1 objects of the Melvato
 * connector. Each Map method builds a new object from one record plus strings the caller supplies,
 * and none reads or writes shared state, so the calls need no particular order. Dates pass through
 * DateTimeHelper.ConvertZalveroDate, and names and street addresses pass through StringHelper.
 * Read rules on the outputs use the permission strings that MapUserRecord grants: DISPATCHVIEW and
 * DISPATCHEDIT for dispatch-side objects, and RECORDVIEW and RECORDEDIT for cases. Each Map method
 * catches any failure and rethrows it as a new Exception whose message is a short tag and whose
 * InnerException holds the cause.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melvato.Connector.DTO.Models;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// Static class with no fields, so no mapping result depends on an earlier call. The private
    /// helpers at the end turn raw Zalvero field formats into display strings for the public and
    /// internal mappers.
    /// </summary>
    public static class ZalveroMapper
    {

        /// <summary>
        /// Builds one AgencyV1. The PForE code picks which sub-record, police, fire or EMS,
        /// supplies the name and ORI. The key becomes ExternalId and is also parsed into the
        /// abbreviation, and itemCount becomes SortOrder, so the caller decides the display order.
        /// For example, key "P-ABC-xyz" with itemCount 3 yields ExternalId "P-ABC-xyz",
        /// Abbreviation "ABC XYZ" and SortOrder 3. A null zalveroAgencyData throws on the first
        /// property read, and the catch below wraps that exception.
        /// </summary>
        public static AgencyV1 MapZalveroAgency(ZalveroAgencyData zalveroAgencyData, string key, int itemCount)
        {
            try
            {
                AgencyV1 agencyV1    = new AgencyV1();
                // Defaults to the mapping time when the record has no ZalveroAgency part.
                // CreatedOn and UpdatedAt then receive the same value, and both change on every
                // run. When the part is present, both take its modified date and time, and its
                // created date is never used here.
                DateTime lastChangeDate = DateTime.Now;
                if (zalveroAgencyData.ZalveroAgency != null)
                {
                    lastChangeDate = DateTimeHelper.ConvertZalveroDate(zalveroAgencyData.ZalveroAgency.ModifiedDate
                                                                     , zalveroAgencyData.ZalveroAgency.ModifiedTime);
                }

                agencyV1.CreatedOn           = lastChangeDate;
                agencyV1.UpdatedAt           = lastChangeDate;
                agencyV1.SortOrder           = itemCount;
                agencyV1.ExternalId          = key;
                // The two flags are set separately, so an agency can be both a dispatch and a
                // responder agency. Responder is simply the negation of DispatchOnly, so a
                // DispatchOnly record is never a responder, whatever DispatchAgency holds.
                agencyV1.IsDispatchAgency    = zalveroAgencyData.DispatchAgency; //Dispatch
                agencyV1.IsResponderAgency   = !zalveroAgencyData.DispatchOnly; //responder
                // The type match is exact and case-sensitive. Any other value, including lower
                // case or surrounding spaces, falls through to the placeholder branch. Trim on a
                // null name or ORI throws, which surfaces as the MapZalveroAgency exception.
                if (zalveroAgencyData.PForE == "P") //Police
                {
                    agencyV1.Name  = zalveroAgencyData.Depart.DeptName.Trim(); // remove excesss white space
                    agencyV1.Ori   = zalveroAgencyData.Depart.ORI.Trim();
                    agencyV1.Abbreviation = GetAgencyAbbreviation(key);
                    
                }
                else if (zalveroAgencyData.PForE == "F")
                {
                    agencyV1.Name  = zalveroAgencyData.FDepart.DeptName.Trim();
                    agencyV1.Ori   = zalveroAgencyData.FDepart.FDID.Trim(); // FDID is ORI
                    agencyV1.Abbreviation = GetAgencyAbbreviation(key);  
                   
                }
                else if (zalveroAgencyData.PForE == "E")
                {
                    // The EMS branch reads AgencyName instead of DeptName and assigns no Ori, so
                    // Ori keeps whatever a new AgencyV1 holds.
                    agencyV1.Name = zalveroAgencyData.EDepart.AgencyName.Trim();
                    agencyV1.Abbreviation = GetAgencyAbbreviation(key);
                }
                else
                {
                    // Unrecognised type codes still yield an agency rather than an error. The key
                    // is not parsed here, so the abbreviation is the literal "None" and not a
                    // derived value.
                    agencyV1.Name  = "*Unknown*";
                    agencyV1.Ori   = "XXX";
                    agencyV1.Abbreviation = "None";
                }
               
                return agencyV1;
            }
            catch (Exception ex)
            {
                // Only the tag string identifies the mapper. The real cause, such as a null Depart
                // record or a null key, is kept as InnerException.
                throw new Exception("MapZalveroAgency", ex);
            }
        }

        /// <summary>
        /// Get the "abbreviation" from the agency's externalid. The external id format is agency type-agency parent jur-abbreviation
        /// </summary>
        /// <param name="agencyExternalID">Agency's external id.</param>
        /// <returns>String</returns>
        public static string GetAgencyAbbreviation(string agencyExternalID)
        {
            // external id is in the form AgencyTYp-AgencyParentJur-Abbrevaiation.
            // derive the abbreviation from the exterrnal id
            string abbreviation = string.Empty;
            // The external id is expected as type-parentjur-abbreviation, and the result is the
            // parent jurisdiction and the upper-cased last segment joined by a space. Example:
            // "P-ABC-xyz" gives "ABC XYZ". With no hyphen after position 0, or with only one
            // hyphen, the result is an empty string. A null id throws here, and MapZalveroAgency
            // turns that into its tagged exception.
            int    indexOf      = agencyExternalID.IndexOf("-");
            // The test is greater than zero, not zero or more, so an id that starts with a hyphen,
            // such as "-ABC-x", leaves the abbreviation empty.
            if (indexOf > 0)
                {
                    //strip off the agency Type
                    string agencyDesc = agencyExternalID.Substring(indexOf + 1);

                    //find the second hyphen
                    indexOf = agencyDesc.LastIndexOf("-");
                    // LastIndexOf runs on the text after the type prefix, so any middle hyphens
                    // stay in the jurisdiction part. For example, "P-A-B-c" gives agencyDesc "A-B"
                    // and then the result "A-B C". A remainder whose only hyphen is its first
                    // character, as in "P--x", gives index 0 and an empty result.
                    if (indexOf > 0)
                    {
                        //keep the parent jur before the second hyphen
                        agencyDesc = agencyDesc.Substring(0, indexOf);

                        // get the abbreviation after the second hyphen
                        indexOf       = agencyExternalID.LastIndexOf("-");
                        // The suffix is cut again from the full id, but its last hyphen is the
                        // same one found in agencyDesc, so the text matches. Only the suffix is
                        // upper-cased, using the current culture. The jurisdiction part keeps its
                        // case, so "P-abc-xyz" gives "abc XYZ".
                        string altAbbr = agencyExternalID.Substring(indexOf + 1).ToUpper();
                        abbreviation = agencyDesc + " " + altAbbr;

                        // return the two as one string
                    }
                }

            // Callers receive an empty string, never null, for every id this method does not
            // parse. MapZalveroAgency stores that empty string as the abbreviation.
            return abbreviation;
        }


        /// <summary>
        /// Builds a UserV1 from the FFCodes record for identity, names and contact details, and
        /// from the SecFieldOps record for permissions. A null FFCodesRec or SecFieldOps throws on
        /// first use, and the catch turns that into the tagged exception. Email and phones are
        /// added only when present, and the lists are created on demand.
        /// </summary>
        public static UserV1 MapUserRecord(ZalveroUserData zalveroUserData)
        {
            try
            {
                // ExternalId joins the PorF code and the record ID with a hyphen, so PorF "F" and
                // ID "42" give "F-42".
                UserV1 user1 = new UserV1();
                // Set the Users Ext ID
                user1.ExternalId = zalveroUserData.PorF + "-" + zalveroUserData.FFCodesRec.ID;

                //  created /modified dates
                DateTime createdDate = DateTimeHelper.ConvertZalveroDate(zalveroUserData.FFCodesRec.CreatedDate,
                                                                     zalveroUserData.FFCodesRec.CreatedTime);
                // Created and updated times come from two separate date and time pairs, so a
                // record never edited can still show an UpdatedAt that differs from CreatedOn if
                // the modified fields hold other values.
                user1.CreatedOn = createdDate;
                DateTime updatedAt = DateTimeHelper.ConvertZalveroDate(zalveroUserData.FFCodesRec.ModifiedDate,
                                                                   zalveroUserData.FFCodesRec.ModifiedTime);
                user1.UpdatedAt = updatedAt;

                //  Logon ID
                user1.Name = zalveroUserData.FFCodesRec.LogOnID;

                //Full Name
                user1.FullName = StringHelper.GetPersonFullNameString(zalveroUserData.FFCodesRec.LastName
                                                                         , zalveroUserData.FFCodesRec.FirstName
                                                                         , zalveroUserData.FFCodesRec.MiddleName
                                                                         , zalveroUserData.FFCodesRec.NameSuf);
                // A blank or whitespace-only address adds nothing, so EmailAddresses is left as
                // the new UserV1 holds it. Otherwise a single entry typed "Work" is added, holding
                // the address exactly as stored.
                if (!string.IsNullOrWhiteSpace(zalveroUserData.FFCodesRec.EmailAddress))
                {
                    // Email Address
                    EmailAddressV1 userEmail = new EmailAddressV1();
                    userEmail.Type   = "Work";
                    userEmail.Email = zalveroUserData.FFCodesRec.EmailAddress;
                    // The list is created on first use. This method adds at most one email, so
                    // that one entry is the whole list.
                    if (user1.EmailAddresses == null)
                    {
                        user1.EmailAddresses = new List<EmailAddressV1>();
                    }

                    user1.EmailAddresses.Add(userEmail);
                    userEmail = null;
                }
                // Work Phone
                if (!string.IsNullOrWhiteSpace(zalveroUserData.FFCodesRec.WorkPhone))
                {
                    // The work phone is added first, so when several numbers exist the Phones
                    // order is Work, then Pager, then Cell.
                    PhoneV1 userPhone = new PhoneV1();
                    userPhone.Type     = "Work";
                    string phoneExtn = zalveroUserData.FFCodesRec.WorkPhone;
                    // The extension is joined with the text " Ext " and not stored separately. For
                    // example, number "AAA-BBB-CCCC" with extension "12" becomes "AAA-BBB-CCCC Ext
                    // 12". An extension without a work number is dropped, because this block runs
                    // only when WorkPhone is filled.
                    if (!string.IsNullOrWhiteSpace(zalveroUserData.FFCodesRec.Extension))
                    {
                        phoneExtn = phoneExtn + " Ext " + zalveroUserData.FFCodesRec.Extension;
                    }
                    userPhone.Number  = phoneExtn; //Work Number &Extension
                    // Each phone block checks for a null list on its own, so any mix of work,
                    // pager and cell numbers works, whichever block runs first.
                    if (user1.Phones == null)
                    {
                        user1.Phones = new List<PhoneV1>();
                    }
                    user1.Phones.Add(userPhone);
                    userPhone = null;
                }
                //Pager Phone
                if (!string.IsNullOrWhiteSpace(zalveroUserData.FFCodesRec.Beeper))
                {
                    // The pager follows the same pattern as the work phone, typed "Pager" and with
                    // BeeperExtension as the " Ext " suffix. A pager extension without a pager
                    // number is dropped.
                    PhoneV1 userPhone = new PhoneV1();
                    userPhone.Type     = "Pager";
                    string pagerExtn = zalveroUserData.FFCodesRec.Beeper;
                    if (!string.IsNullOrWhiteSpace(zalveroUserData.FFCodesRec.BeeperExtension))
                    {
                        pagerExtn = pagerExtn + " Ext " + zalveroUserData.FFCodesRec.BeeperExtension;
                    }
                    userPhone.Number  = pagerExtn; //Pager Number &Extension
                    if (user1.Phones == null)
                    {
                        user1.Phones = new List<PhoneV1>();
                    }
                    user1.Phones.Add(userPhone);
                    userPhone = null;
                }
                // Cell Phone
                if (!string.IsNullOrWhiteSpace(zalveroUserData.FFCodesRec.CellPhone))
                {                  
                    // The cell number takes no extension and is stored as given, typed "Cell".
                    PhoneV1 userPhone = new PhoneV1();
                    userPhone.Type    = "Cell";
                    userPhone.Number = zalveroUserData.FFCodesRec.CellPhone; //Cell Number
                    if (user1.Phones == null)
                    {
                        user1.Phones = new List<PhoneV1>();
                    }
                    user1.Phones.Add(userPhone);
                    userPhone = null;
                }
                
                // User Permisssions from FFCodes 
                user1.Permissions = new HashSet<string>();
                // Each permission is granted only when its flag is exactly "1". Blank, "0", "Y" or
                // " 1" grant nothing. The four strings are the ones the read rules on cases,
                // incidents, links, alerts and resources check, so renaming any of them here or
                // there cuts users off from those objects.
                if (zalveroUserData.SecFieldOps.DispatchEdit == "1")
                {
                    user1.Permissions.Add("DISPATCHEDIT");
                }
                if (zalveroUserData.SecFieldOps.DispatchView == "1")
                {
                    user1.Permissions.Add("DISPATCHVIEW");
                }
                if (zalveroUserData.SecFieldOps.RecordEdit == "1")
                {
                    user1.Permissions.Add("RECORDEDIT");
                }
                if (zalveroUserData.SecFieldOps.RecordView == "1")
                {
                    user1.Permissions.Add("RECORDVIEW");
                }

                // modified 6/22/2022 using values 1 and 3  seems to be the only acceptable values
                user1.Capabilities = new HashSet<UserCapabilitiesV1>();
                // Every user gets the same two capabilities, Field and Mobile, whatever the source
                // record holds.
                user1.Capabilities.Add(UserCapabilitiesV1.Field);
                user1.Capabilities.Add(UserCapabilitiesV1.Mobile);

                return user1;
            }
            catch (Exception ex)
            {
                // The tag is "MapPersonnelRecord" and not this method's name, so searches for the
                // tag in logs must use that text.
                throw new Exception("MapPersonnelRecord", ex);
            }
        }

        /// <summary>
        /// Maps a fire incident record in N5_1a form to a CaseV1. IncidentNum becomes both
        /// CaseNumber and ExternalId, and the call number goes to IncidentNumber. The caller
        /// supplies the assigned officer's name, the description and an optional site description
        /// that prefixes the location.
        /// </summary>
        internal static CaseV1 MapFireIncident(N5_1a rn5_1A, string siteDescription, string reportingOfficerName, string description)
        {
            try
            {
                CaseV1 case1 = new CaseV1();

                case1.Assignment     = reportingOfficerName;
                case1.CaseNumber     = rn5_1A.IncidentNum;
                case1.CreatedOn      = DateTimeHelper.ConvertZalveroDate(rn5_1A.CreatedDate, rn5_1A.CreatedTime);
                case1.Description    = description;
                case1.ExternalId     = rn5_1A.IncidentNum;
                case1.IncidentNumber = rn5_1A.CallNum;
                case1.IsActive       = true;

                string addressString = string.Empty;
                // The site prefix is added only when the caller passes a non-blank site
                // description. The site number comes from the record, so a record with a site but
                // no description shows no site at all.
                if (!string.IsNullOrWhiteSpace(siteDescription))
                {
                    addressString = "Site: " + rn5_1A.Site + " - " + siteDescription;
                }
                // The street address is appended directly after the site text with no separator
                // added here, so any spacing between the two depends on what GetFullAddressString
                // returns.
                addressString     += StringHelper.GetFullAddressString(rn5_1A.StreetNum
                                                                       , rn5_1A.StreetPreDir
                                                                       , rn5_1A.StreetName
                                                                       , rn5_1A.StreetSuf
                                                                       , rn5_1A.StreetPostDir
                                                                       , rn5_1A.StreetApt);
                // City, state and zip always follow with fixed punctuation, as in "<street> CITY,
                // ST ZIP". When all three are blank the location still ends with " , " plus a
                // space.
                addressString     = addressString + " " + rn5_1A.City + ", "
                                    + rn5_1A.State + " " + rn5_1A.Zip;
                case1.Location    = addressString;
                // Reading the case needs RECORDVIEW or RECORDEDIT, the record permissions that
                // MapUserRecord grants from the SecFieldOps flags.
                case1.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                {
                    {
                        PermissionScenariosV1.Read , new PermissionRuleV1
                                                     {
                                                         All = new HashSet<string>
                                                               {"RECORDVIEW"}
                                                     ,
                                                         Or = new HashSet<string>
                                                              {
                                                                  "RECORDEDIT"
                                                              }
                                                     }
                    }
                };
                
                // UpdatedAt comes from the record's own modified date and time, unlike the fctrl
                // overload, which stamps the mapping time.
                case1.UpdatedAt = DateTimeHelper.ConvertZalveroDate(rn5_1A.ModifiedDate, rn5_1A.ModifiedTime);

                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapFireIncident-N5_1A", ex);
            }
        }

        /// <summary>
        /// Overload for fctrl records with the same fields and layout as the N5_1a version. It
        /// differs only in the dates: CreatedOn comes from AlarmDate through the single-argument
        /// ConvertZalveroDate, and UpdatedAt is the mapping time.
        /// </summary>
        internal static CaseV1 MapFireIncident(fctrl rfctrl, string siteDescription, string reportingOfficerName, string description)
        {
            try
            {
                CaseV1 case1 = new CaseV1();

                case1.Assignment     = reportingOfficerName;
                case1.CaseNumber     = rfctrl.IncidentNum;
                case1.CreatedOn      = DateTimeHelper.ConvertZalveroDate(rfctrl.AlarmDate);
                case1.Description    = description;
                case1.ExternalId     = rfctrl.IncidentNum;
                case1.IncidentNumber = rfctrl.CallNum;
                case1.IsActive       = true;

                string addressString = string.Empty;
                if (!string.IsNullOrWhiteSpace(siteDescription))
                {
                    addressString = "Site: " + rfctrl.Site + " - " + siteDescription;
                }
                addressString     += StringHelper.GetFullAddressString(rfctrl.StreetNum
                                                                       , rfctrl.StreetPreDir
                                                                       , rfctrl.StreetName
                                                                       , rfctrl.StreetSuf
                                                                       , rfctrl.StreetPostDir
                                                                       , rfctrl.StreetApt);
                addressString     = addressString + " " + rfctrl.City + ", "
                                    + rfctrl.State + " " + rfctrl.Zip;
                case1.Location    = addressString;
                case1.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                {
                    {
                        PermissionScenariosV1.Read , new PermissionRuleV1
                                                     {
                                                         All = new HashSet<string>
                                                               {"RECORDVIEW"}
                                                     ,
                                                         Or = new HashSet<string>
                                                              {
                                                                  "RECORDEDIT"
                                                              }
                                                     }
                    }
                };
                
                // Each mapping stamps the current local time with its offset, so mapping the same
                // unchanged record twice gives two different UpdatedAt values.
                case1.UpdatedAt = DateTimeOffset.Now;

                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapFireIncident-N5_1A", ex);
            }
        }

        /// <summary>
        /// Builds an IncidentV1 from a dispatch call record. The call number is the key for every
        /// identifier, the location comes from the street, cross street, place name and coordinate
        /// fields, and the child collections are left empty. Narratives, vehicles, names, links and
        /// alerts come from the separate per-item mappers in this class.
        /// </summary>
        public static IncidentV1 MapCallRecord(Dispatch rDispatch)
        {
            try
            {
                IncidentV1 incidentRecord = new IncidentV1();

                // CallNum is used four times, for ExternalId, AbbreviatedIncidentNumber,
                // IncidentNumber and the location id, so all of them always match.
                incidentRecord.ExternalId = rDispatch.CallNum;

                incidentRecord.AbbreviatedIncidentNumber = rDispatch.CallNum; // Use call number
                // All six collections start empty rather than null, so code that adds children can
                // call Add without checks.
                incidentRecord.AdditionalData            = new List<AdditionalDataV1>();
                incidentRecord.Alerts                    = new List<AlertV1>();
                incidentRecord.Vehicles                  = new List<VehicleV1>();
                incidentRecord.Names                     = new List<NameRecordV1>();
                incidentRecord.Links                     = new List<LinkV1>();
                incidentRecord.Narratives                = new List<NarrativeV1>();

                // Location and its Coordinate are created before any field is set, because the
                // assignments below write straight into them.
                incidentRecord.Location = new LocationV1();
                incidentRecord.Location.Coordinate = new GeoCoordinateV1();

                // The location id is the call number with a "LOC-" prefix, for example "LOC-C100",
                // which keeps it distinct from the incident's own ExternalId.
                incidentRecord.Location.LocationAddressExternalId = "LOC-" + rDispatch.CallNum; // Use call number

                string address = StringHelper.GetFullAddressString(rDispatch.StreetNum
                                                                     , rDispatch.StreetPreDir
                                                                     , rDispatch.StreetName
                                                                     , rDispatch.StreetSuf
                                                                     , rDispatch.StreetPostDir
                                                                     , rDispatch.StreetApt);


                incidentRecord.Location.FreeFormAddressText = address;
                // Only the intersection street name decides whether cross streets are built. A
                // record with an intersection number or suffix but a blank name leaves
                // CrossStreets unset.
                if (!string.IsNullOrWhiteSpace(rDispatch.iStreetName)) // Cross Streets Info
                {
                    string crossAddress = StringHelper.GetFullAddressString(rDispatch.IStreetNum
                                                                              , rDispatch.IStreetPreDir
                                                                              , rDispatch.iStreetName
                                                                              , rDispatch.iStreetSuf
                                                                              , rDispatch.IStreetPostDir
                                                                              , rDispatch.IStreetApt);
                    incidentRecord.Location.CrossStreets = crossAddress;
                }

                if (!string.IsNullOrWhiteSpace(rDispatch.Location))
                {
                    incidentRecord.Location.CommonPlaceName = rDispatch.Location;
                }
                // ParseError is always false. This method never marks an address as unparsed, even
                // when every street field is blank.
                incidentRecord.Location.ParseError = false;
                if (!string.IsNullOrWhiteSpace(rDispatch.Latitude))
                {
                    incidentRecord.Location.Coordinate.Latitude = Convert.ToDouble(rDispatch.Latitude);
                }
                if (!string.IsNullOrWhiteSpace(rDispatch.Longitude))
                {
                    incidentRecord.Location.Coordinate.Longitude = Convert.ToDouble(rDispatch.Longitude);
                }

                // A blank action code leaves Disposition unset rather than empty.
                if (!string.IsNullOrWhiteSpace(rDispatch.ActionCode))
                {
                    incidentRecord.Disposition = rDispatch.ActionCode;
                }

                // Jurisdiction, Zone and District fill levels 1, 2 and 3 in that order, and each
                // is skipped when blank, so a missing level stays unset and does not shift the
                // others up.
                if (!string.IsNullOrWhiteSpace(rDispatch.Jurisdiction))
                {
                    incidentRecord.Jurisdiction1ExternalId = rDispatch.Jurisdiction; //  populate the Jurisdictions
                }
                if (!string.IsNullOrWhiteSpace(rDispatch.Zone))
                {
                    incidentRecord.Jurisdiction2ExternalId = rDispatch.Zone;
                }
                if (!string.IsNullOrWhiteSpace(rDispatch.District))
                {
                    incidentRecord.Jurisdiction3ExternalId = rDispatch.District;
                }

                // Priority and reason fields are copied without blank checks, so empty strings
                // pass through as they are, unlike the jurisdiction fields above.
                incidentRecord.PriorityExternalId = rDispatch.Priority;
                incidentRecord.IncidentCode       = rDispatch.ReasonCode;
                incidentRecord.IncidentCodeDescription = rDispatch.ReasonText;
                // The time argument is CallTime + CreatedSec and not CallTime alone, so
                // IncidentDateTime can carry seconds, while CreatedOn below uses CreatedTime only.
                incidentRecord.IncidentDateTime   = DateTimeHelper.ConvertZalveroDate(rDispatch.CallDate
                                                                                  , rDispatch.CallTime +
                                                                                    rDispatch.CreatedSec);
                incidentRecord.IncidentNumber     = rDispatch.CallNum;
                // Both customer ids are Guid.Empty. The same value appears as new Guid() in the
                // other mappers.
                incidentRecord.CustomerAgencyId   = Guid.Empty;
                incidentRecord.CustomerId         = Guid.Empty;
                incidentRecord.CreatedOn          = DateTimeHelper.ConvertZalveroDate(rDispatch.CreatedDate,
                                                                                  rDispatch.CreatedTime);

                // UpdatedAt is the mapping time and not a field of the record.
                incidentRecord.UpdatedAt = DateTimeOffset.Now;

                // Reading the incident needs DISPATCHVIEW or DISPATCHEDIT, the dispatch pair that
                // MapUserRecord grants.
                incidentRecord.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                                             {
                                                 {
                                                     PermissionScenariosV1.Read
                                                   , new PermissionRuleV1
                                                     {
                                                         All = new HashSet<string>
                                                               {"DISPATCHVIEW"}
                                                       , Or = new HashSet<string>
                                                              {
                                                                  "DISPATCHEDIT"
                                                              }
                                                     }
                                                 }
                                             };
                return incidentRecord;
            }
            catch (Exception ex)
            {
                throw new Exception("MapCallRecord", ex);
            }
        }

        /// <summary>
        /// Turns one call narrative line into a NarrativeV1 holding only its entry time and text.
        /// </summary>
        public static NarrativeV1 MapCallNarrativeRecord(Callnarr rCallNarr)
        {
            try {

                // AutoTrimFields is set before any field is read, so whatever the record does with
                // that setting applies to every value read below.
                rCallNarr.AutoTrimFields = true;
                NarrativeV1 narrativeRecord = new NarrativeV1();

                // As in MapCallRecord, the seconds field is combined with the time argument, so
                // TimeEntered can tell apart entries made in the same minute.
                narrativeRecord.TimeEntered = DateTimeHelper.ConvertZalveroDate(rCallNarr.CreatedDate, rCallNarr.CreatedTime + rCallNarr.CreatedSec);
                // VarPortion is the message text. Nothing here checks it for blanks or length.
                narrativeRecord.Message     = rCallNarr.VarPortion;

                return narrativeRecord;
            }
            catch(Exception ex) {
                throw new Exception("MapCallNarrativeRecord", ex);
            }
        }

        /// <summary>
        /// Builds a VehicleV1 from a call vehicle record. It sets a one-line involvement label and
        /// always attaches a registered-owner name record. MapVehicleOwner and MapVehicleOperator
        /// map the same record into separate name records.
        /// </summary>
        public static VehicleV1 MapCallVehicleRecord(Callveh rCallVeh) {
            try {

                rCallVeh.AutoTrimFields = true;
                VehicleV1 vehicleRecord = new VehicleV1();

                vehicleRecord.Year         = rCallVeh.Year;
                vehicleRecord.Make         = rCallVeh.Make;
                vehicleRecord.Model        = rCallVeh.Model;
                vehicleRecord.LicensePlate = rCallVeh.RegNumber;
                vehicleRecord.PlateState   = rCallVeh.RegState;
                // Two colours are joined with a slash, so "RED" and "BLK" give "RED/BLK". A blank
                // second colour returns the first as it is.
                vehicleRecord.Color        = FormatVehicleColor(rCallVeh.Color1, rCallVeh.Color2);

                //   vehicle operator can be there or not, prefer showing operator rather than owner

                if (!string.IsNullOrWhiteSpace(rCallVeh.OperatorLast)) {

                    // When an operator is present the label uses the operator, for example
                    // "Oper-LAST, FIRST". This happens even if owner data also exists.
                    vehicleRecord.Involvement = "Oper-" + rCallVeh.OperatorLast + ", " + rCallVeh.OperatorFirst;
                }
                else if(!string.IsNullOrWhiteSpace(rCallVeh.OwnerLast)) {

                    // The owner label is used only when no operator surname exists, giving
                    // "Owner-LAST, FIRST".
                    vehicleRecord.Involvement = "Owner-" + rCallVeh.OwnerLast + ", " + rCallVeh.OwnerFirst;
                }
                else {

                    // With neither surname present the label is the generic "Involved".
                    vehicleRecord.Involvement = "Involved";
                }

                // The owner name record is built and attached on every call, even when the record
                // has no owner data, so RegisteredOwner is never null. MapVehicleOwner returns
                // null in that case instead.
                NameRecordV1 nameRecord = new NameRecordV1();
                
                // A blank or all-zero DOB gives an empty age, and a short DOB passes through
                // FormatDOB unchanged, so bad dates yield empty or raw text and not an error.
                nameRecord.Age        = CalculateAge(rCallVeh.OwnerDOB);
                nameRecord.DateOfBirth = FormatDOB(rCallVeh.OwnerDOB);
                // Fields the vehicle record does not hold are set to empty strings, not left null.
                nameRecord.EyeColor    = "";
                nameRecord.HairColor   = "";
                nameRecord.Height      = "";
                nameRecord.Involvement = "Owner";
                nameRecord.Location    = StringHelper.GetFullAddressString(rCallVeh.OwnerStreetNum
                                               , rCallVeh.OwnerStreetPreDir
                                               , rCallVeh.OwnerStreetName
                                               , rCallVeh.OwnerStreetSuf
                                               , rCallVeh.OwnerStreetPostDir
                                               , rCallVeh.OwnerStreetApt);

                // The owner's name is built as a person's name even when the owner is a business.
                // Only MapVehicleOwner checks the business flag.
                nameRecord.Name = StringHelper.GetPersonFullNameString(rCallVeh.OwnerLast
                                                                           , rCallVeh.OwnerFirst
                                                                           , rCallVeh.OwnerMiddle
                                                                           , rCallVeh.OwnerQual);
                nameRecord.Phone = "";
                nameRecord.Sex   = rCallVeh.OwnerSex;
                nameRecord.Weight = "";
                vehicleRecord.RegisteredOwner = nameRecord;

                return vehicleRecord;
            }
            catch(Exception ex) {
                throw new Exception("MapCallVehicleRecord", ex);
            }
        }

        /// <summary>
        /// Maps an inspection record to a CaseV1. Unlike the other fire case mappers it takes no
        /// site description, so the location is only the street address followed by city, state and
        /// zip.
        /// </summary>
        internal static CaseV1 MapFireInspection(InspCtrl rInspCtrl, string reportingOfficerName, string caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1();

                case1.Assignment     = reportingOfficerName;
                case1.CaseNumber     = rInspCtrl.InspectionNum;
                case1.CreatedOn      = DateTimeHelper.ConvertZalveroDate(rInspCtrl.CreatedDate, rInspCtrl.CreatedTime);
                case1.Description    = caseDescription;
                case1.ExternalId     = rInspCtrl.InspectionNum;
                case1.IncidentNumber = rInspCtrl.CallNum;
                case1.IsActive       = true;

                string addressString = string.Empty;
                addressString     += StringHelper.GetFullAddressString(rInspCtrl.StreetNum
                                                                       , rInspCtrl.StreetPreDir
                                                                       , rInspCtrl.StreetName
                                                                       , rInspCtrl.StreetSuf
                                                                       , rInspCtrl.StreetPostDir
                                                                       , rInspCtrl.StreetApt);
                addressString     = addressString + " " + rInspCtrl.City + ", "
                                    + rInspCtrl.State + " " + rInspCtrl.Zip;
                case1.Location    = addressString;
                case1.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                {
                    {
                        PermissionScenariosV1.Read , new PermissionRuleV1
                                                     {
                                                         All = new HashSet<string>
                                                               {"RECORDVIEW"}
                                                     ,
                                                         Or = new HashSet<string>
                                                              {
                                                                  "RECORDEDIT"
                                                              }
                                                     }
                    }
                };
                case1.UpdatedAt = DateTimeHelper.ConvertZalveroDate(rInspCtrl.ModifiedDate, rInspCtrl.ModifiedTime);
                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapFireInspection", ex);
            }
        }

        /// <summary>
        /// Maps a violation record to a CaseV1. ViolationNum fills CaseNumber, ExternalId and
        /// IncidentNumber, so the case carries no dispatch call number. The optional site prefix
        /// uses SiteNum.
        /// </summary>
        internal static CaseV1 MapFireViolation(VioCtrl rViolationCtrl
                                              , string   siteDescription
                                              , string   reportingOfficerName
                                              , string   caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1();

                case1.Assignment     = reportingOfficerName;
                case1.CaseNumber     = rViolationCtrl.ViolationNum;
                case1.CreatedOn      = DateTimeHelper.ConvertZalveroDate(rViolationCtrl.CreatedDate
                                                                   , rViolationCtrl.CreatedTime);
                case1.Description    = caseDescription;
                case1.ExternalId     = rViolationCtrl.ViolationNum;
                case1.IncidentNumber = rViolationCtrl.ViolationNum;
                case1.IsActive       = true;

                string addressString = string.Empty;
                if (!string.IsNullOrWhiteSpace(siteDescription))
                {
                    addressString = "Site: " + rViolationCtrl.SiteNum + " - " + siteDescription;
                }
                addressString += StringHelper.GetFullAddressString(rViolationCtrl.StreetNum
                                                                 , rViolationCtrl.StreetPreDir
                                                                 , rViolationCtrl.StreetName
                                                                 , rViolationCtrl.StreetSuf
                                                                 , rViolationCtrl.StreetPostDir
                                                                 , rViolationCtrl.StreetApt);
                addressString     = addressString + " " + rViolationCtrl.City + ", " 
                                    + rViolationCtrl.State + " " + rViolationCtrl.Zip;
                case1.Location    = addressString;
                case1.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                {
                    {
                        PermissionScenariosV1.Read , new PermissionRuleV1
                                                     {
                                                         All = new HashSet<string>
                                                               {"RECORDVIEW"}
                                                     ,
                                                         Or = new HashSet<string>
                                                              {
                                                                  "RECORDEDIT"
                                                              }
                                                     }
                    }
                };
                case1.UpdatedAt = DateTimeHelper.ConvertZalveroDate(rViolationCtrl.ModifiedDate
                                                              , rViolationCtrl.ModifiedTime);
                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapFireViolation", ex);
            }
        }

        /// <summary>
        /// Maps a complaint record to a CaseV1. The location comes from the Vio-prefixed fields,
        /// including VioSiteNum for the site prefix, not from any other address on the complaint.
        /// </summary>
        internal static CaseV1 MapFireComplaint(Cmplaint rComplaint
                                              , string   siteDescription
                                              , string   reportingOfficerName, 
                                                string   caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1();

                case1.Assignment     = reportingOfficerName;
                case1.CaseNumber     = rComplaint.ComplaintNum;
                case1.CreatedOn      = DateTimeHelper.ConvertZalveroDate(rComplaint.CreatedDate, rComplaint.CreatedTime);
                case1.Description    = caseDescription;
                case1.ExternalId     = rComplaint.ComplaintNum;
                case1.IncidentNumber = rComplaint.CallNum;
                case1.IsActive       = true;

                string addressString = string.Empty;
                if (!string.IsNullOrWhiteSpace(siteDescription))
                {
                    addressString = "Site: " + rComplaint.VioSiteNum + " - " + siteDescription;
                }
                addressString     += StringHelper.GetFullAddressString(rComplaint.VioStreetNum
                                                                       , rComplaint.VioStreetPreDir
                                                                       , rComplaint.VioStreetName
                                                                       , rComplaint.VioStreetSuf
                                                                       , rComplaint.VioStreetPostDir
                                                                       , rComplaint.VioStreetApt);
                addressString = addressString + " " + rComplaint.VioCity + ", " 
                                + rComplaint.VioState + " " + rComplaint.VioZip;
                case1.Location    = addressString;
                case1.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                {
                    {
                        PermissionScenariosV1.Read , new PermissionRuleV1
                                                     {
                                                         All = new HashSet<string>
                                                               {"RECORDVIEW"}
                                                     ,
                                                         Or = new HashSet<string>
                                                              {
                                                                  "RECORDEDIT"
                                                              }
                                                     }
                    }
                };
                case1.UpdatedAt   = DateTimeHelper.ConvertZalveroDate(rComplaint.ModifiedDate, rComplaint.ModifiedTime);

                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapFireComplaint", ex);
            }
        }

        /// <summary>
        /// Maps a call link to a LinkV1. ExternalId is the call number and the control number
        /// joined by a slash, for example "C100/R7", so one control number linked to two calls
        /// still gives two distinct ids.
        /// </summary>
        public static LinkV1 MapCallLinkRecord(Calllink rCallLink) {
            try {

                rCallLink.AutoTrimFields = true;
                LinkV1 linkRecord = new LinkV1();

                linkRecord.ExternalId        = rCallLink.CallNum + "/" + rCallLink.ControlNum;
                // The control number appears both as Description and as NumberDescription.
                linkRecord.Description       = rCallLink.ControlNum;
                linkRecord.CreateDateTime    = DateTimeHelper.ConvertZalveroDate(rCallLink.CreatedDate, rCallLink.CreatedTime);
                linkRecord.NumberDescription = rCallLink.ControlNum;
                // Reading the link needs DISPATCHVIEW or DISPATCHEDIT, the same pair the parent
                // incident uses.
                linkRecord.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1> {
                                                    { PermissionScenariosV1.Read, new PermissionRuleV1 {
                                                        All = new HashSet<string> { "DISPATCHVIEW" },
                                                        Or = new HashSet<string> { "DISPATCHEDIT" }
                                                    } },
                                                };
                return linkRecord;
            }
            catch(Exception ex) {
                throw new Exception("MapCallLinkRecord", ex);
            }
        }

        /// <summary>
        /// Maps a party on a call to a NameRecordV1. The name, DOB, age, involvement, phone and
        /// address fields each go through the shared helpers below.
        /// </summary>
        public static NameRecordV1 MapCallPartyRecord(Callprty rCallParty) {
            try {

                rCallParty.AutoTrimFields = true;
                NameRecordV1 nameRecord = new NameRecordV1();
                
                nameRecord.Name        = StringHelper.GetPersonFullNameString(rCallParty.LastName
                                                                                            , rCallParty.FirstName
                                                                                            , rCallParty.MiddleName
                                                                                            , rCallParty.NameQual);
                nameRecord.Sex         = rCallParty.Sex;
                nameRecord.DateOfBirth = FormatDOB(rCallParty.DOB);
                nameRecord.Age         = CalculateAge(rCallParty.DOB);
                // The PersonType code maps through GetCallInvolvementDescription, so "C" gives
                // "Caller", "B" gives "Caller and Involved", and any other code, blank included,
                // gives "Unknown".
                nameRecord.Involvement = GetCallInvolvementDescription(rCallParty.PersonType);
                // Only a ten-character number without hyphens is reformatted. Other values pass
                // through, so mixed formats can appear side by side.
                nameRecord.Phone       = FormatPhone(rCallParty.HomePhone);
                nameRecord.Location    = StringHelper.GetFullAddressString(rCallParty.StreetNum
                                                                               , rCallParty.StreetPreDir
                                                                               , rCallParty.StreetName
                                                                               , rCallParty.StreetSuf
                                                                               , rCallParty.StreetPostDir
                                                                               , rCallParty.StreetApt);
                
                return nameRecord;
            }
            catch(Exception ex) {
                throw new Exception("MapCallPartyRecord", ex);
            }
        }

        /// <summary>
        /// Maps a permit record to a CaseV1 with PermitNum as case number and external id. It
        /// follows the same address and permission pattern as the other fire case mappers, using
        /// SiteNum for the site prefix.
        /// </summary>
        internal static CaseV1 MapFirePermit(PrmtCtrl rPermitCtrl
                                           , string   siteDescription
                                           , string   reportingOfficerName
                                           , string   caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1();

                case1.Assignment     = reportingOfficerName;
                case1.CaseNumber     = rPermitCtrl.PermitNum;
                case1.CreatedOn      = DateTimeHelper.ConvertZalveroDate(rPermitCtrl.CreatedDate, rPermitCtrl.CreatedTime);
                case1.Description    = caseDescription;
                case1.ExternalId     = rPermitCtrl.PermitNum;
                case1.IncidentNumber = rPermitCtrl.CallNum;
                case1.IsActive       = true;

                string addressString = string.Empty;
                if (!string.IsNullOrWhiteSpace(siteDescription))
                {
                    addressString = "Site: " + rPermitCtrl.SiteNum + " - " + siteDescription;
                }
                addressString     += StringHelper.GetFullAddressString(rPermitCtrl.StreetNum
                                                                     , rPermitCtrl.StreetPreDir
                                                                     , rPermitCtrl.StreetName
                                                                     , rPermitCtrl.StreetSuf
                                                                     , rPermitCtrl.StreetPostDir
                                                                     , rPermitCtrl.StreetApt);
                addressString     = addressString + " " + rPermitCtrl.City + ", " 
                                    + rPermitCtrl.State + " " + rPermitCtrl.Zip;
                case1.Location    = addressString;
                case1.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                {
                    {
                        PermissionScenariosV1.Read , new PermissionRuleV1
                                                     {
                                                         All = new HashSet<string>
                                                               {"RECORDVIEW"}
                                                     ,
                                                         Or = new HashSet<string>
                                                              {
                                                                  "RECORDEDIT"
                                                              }
                                                     }
                    }
                };
                case1.UpdatedAt   = DateTimeHelper.ConvertZalveroDate(rPermitCtrl.ModifiedDate, rPermitCtrl.ModifiedTime);

                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapFirePermit", ex);
            }
        }

        /// <summary>
        /// Maps an ACtrl crash record to a CaseV1 with AccidentNum as case number and external id
        /// and CallNum as incident number. The site prefix and address follow the same pattern as
        /// the fire case mappers.
        /// </summary>
        internal static CaseV1 MapCrash(ACtrl rACtrl
                                      , string siteDescription
                                      , string reportingOfficerName
                                      , string caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1();

                case1.Assignment     = reportingOfficerName;
                case1.CaseNumber     = rACtrl.AccidentNum;
                case1.CreatedOn      = DateTimeHelper.ConvertZalveroDate(rACtrl.CreatedDate, rACtrl.CreatedTime);
                case1.Description    = caseDescription;
                case1.ExternalId     = rACtrl.AccidentNum;
                case1.IncidentNumber = rACtrl.CallNum;
                case1.IsActive       = true;

                string addressString = string.Empty;
                if (!string.IsNullOrWhiteSpace(siteDescription))
                {
                    addressString = "Site: " + rACtrl.SiteNum + " - " + siteDescription;
                }
                addressString     += StringHelper.GetFullAddressString(rACtrl.StreetNum
                                                                     , rACtrl.StreetPreDir
                                                                     , rACtrl.StreetName
                                                                     , rACtrl.StreetSuf
                                                                     , rACtrl.StreetPostDir
                                                                     , rACtrl.StreetApt);
                addressString     = addressString + " " + rACtrl.City + ", "
                                    + rACtrl.State + " " + rACtrl.Zip;
                case1.Location    = addressString;
                case1.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                {
                    {
                        PermissionScenariosV1.Read , new PermissionRuleV1
                                                     {
                                                         All = new HashSet<string>
                                                               {"RECORDVIEW"}
                                                     ,
                                                         Or = new HashSet<string>
                                                              {
                                                                  "RECORDEDIT"
                                                              }
                                                     }
                    }
                };
                case1.UpdatedAt   = DateTimeHelper.ConvertZalveroDate(rACtrl.ModifiedDate, rACtrl.ModifiedTime);
                return case1; 
            }
            catch (Exception ex)
            {
                throw new Exception("MapCrash-Actrl", ex);
            }
        }

        /// <summary>
        /// Maps a Crash record. This overload builds no address: Location is the caller's
        /// siteDescription as it stands, and IncidentNumber is always an empty string because the
        /// record supplies no call number here.
        /// </summary>
        internal static CaseV1 MapCrash(Crash rCrash, string siteDescription, string reportingOfficerName, string caseDescription)
        {
            try {

                CaseV1 case1 = new CaseV1 {

                    Assignment     = reportingOfficerName,
                    CaseNumber     = rCrash.CaseNum,
                    CreatedOn      = DateTimeHelper.ConvertZalveroDate(rCrash.CreatedDate, rCrash.CreatedTime),
                    Description    = caseDescription,
                    ExternalId     = rCrash.CaseNum,
                    IncidentNumber = "",
                    IsActive       = true,
                    Location       = siteDescription,
                    Permissions    = new Dictionary<PermissionScenariosV1, PermissionRuleV1> {
                                                    { PermissionScenariosV1.Read, new PermissionRuleV1 {
                                                        All = new HashSet<string> { "RECORDVIEW" },
                                                        Or = new HashSet<string> { "RECORDEDIT" }
                                                    } },
                                                },
                    UpdatedAt      = DateTimeHelper.ConvertZalveroDate(rCrash.ModifiedDate, rCrash.ModifiedTime)
                };                

                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapCrash-Crash", ex);
            }
        }

        /// <summary>
        /// Maps a police incident to a CaseV1. Like the other police mappers below it copies the
        /// caller's locationDescription straight into Location, with no site or address building.
        /// </summary>
        internal static CaseV1 MapPoliceIncident(Incident rIncident
                                               , string   locationDescription
                                               , string   reportingOfficerName, 
                                                 string   caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1 {

                 Assignment     = reportingOfficerName,
                 CaseNumber     = rIncident.IncidentNum,
                 CreatedOn      = DateTimeHelper.ConvertZalveroDate(rIncident.CreatedDate, rIncident.CreatedTime),
                 Description    = caseDescription,
                 ExternalId     = rIncident.IncidentNum,
                 IncidentNumber = rIncident.CallNum,
                 IsActive       = true,
                 Location       = locationDescription,
                 Permissions    = new Dictionary<PermissionScenariosV1, PermissionRuleV1> {
                                                    { PermissionScenariosV1.Read, new PermissionRuleV1 {
                                                        All = new HashSet<string> { "RECORDVIEW" },
                                                        Or = new HashSet<string> { "RECORDEDIT" }
                                                    } },
                                                },
                 UpdatedAt      = DateTimeHelper.ConvertZalveroDate(rIncident.ModifiedDate, rIncident.ModifiedTime)
              };                            
                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapPoliceIncident", ex);
            }
        }

        /// <summary>
        /// Maps an arrest record with ArrestNum as case number and external id and CallNum as
        /// incident number. The location and permissions follow the same pattern as
        /// MapPoliceIncident.
        /// </summary>
        internal static CaseV1 MapPoliceArrest(Arrest rArrest
                                             , string   locationDescription
                                             , string   reportingOfficerName
                                             , string   caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1 {

                 Assignment     = reportingOfficerName,
                 CaseNumber     = rArrest.ArrestNum,
                 CreatedOn      = DateTimeHelper.ConvertZalveroDate(rArrest.CreatedDate, rArrest.CreatedTime),
                 Description    = caseDescription,
                 ExternalId     = rArrest.ArrestNum,
                 IncidentNumber = rArrest.CallNum,
                 IsActive       = true,
                 Location       = locationDescription,
                 Permissions    = new Dictionary<PermissionScenariosV1, PermissionRuleV1> {
                                                    { PermissionScenariosV1.Read, new PermissionRuleV1 {
                                                        All = new HashSet<string> { "RECORDVIEW" },
                                                        Or = new HashSet<string> { "RECORDEDIT" }
                                                    } },
                                                },
                 UpdatedAt      = DateTimeHelper.ConvertZalveroDate(rArrest.ModifiedDate, rArrest.ModifiedTime)
              };                                      
                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapPoliceArrest", ex);
            }
        }

        /// <summary>
        /// Maps a field interview record keyed by FieldNum, with CallNum as incident number,
        /// following the same pattern as MapPoliceIncident.
        /// </summary>
        internal static CaseV1 MapPoliceFieldInterview(FI rFI
                                                     , string   locationDescription
                                                     , string   reportingOfficerName, 
                                                       string   caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1 {

                 Assignment     = reportingOfficerName,
                 CaseNumber     = rFI.FieldNum,
                 CreatedOn      = DateTimeHelper.ConvertZalveroDate(rFI.CreatedDate, rFI.CreatedTime),
                 Description    = caseDescription,
                 ExternalId     = rFI.FieldNum,
                 IncidentNumber = rFI.CallNum,
                 IsActive       = true,
                 Location       = locationDescription,
                 Permissions    = new Dictionary<PermissionScenariosV1, PermissionRuleV1> {
                                                    { PermissionScenariosV1.Read, new PermissionRuleV1 {
                                                        All = new HashSet<string> { "RECORDVIEW" },
                                                        Or = new HashSet<string> { "RECORDEDIT" }
                                                    } },
                                                },
                 UpdatedAt      = DateTimeHelper.ConvertZalveroDate(rFI.ModifiedDate, rFI.ModifiedTime)
              };                                                         
                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapPoliceFieldInterview", ex);
            }
        }

        /// <summary>
        /// Maps a warrant keyed by WarrantNum. Unlike most police mappers, IncidentNumber takes the
        /// record's IncidentNum and not a call number.
        /// </summary>
        internal static CaseV1 MapPoliceWarrant(Warrant rWarrant
                                              , string   locationDescription
                                              , string   reportingOfficerName, 
                                                string   caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1 {

                 Assignment     = reportingOfficerName,
                 CaseNumber     = rWarrant.WarrantNum,
                 CreatedOn      = DateTimeHelper.ConvertZalveroDate(rWarrant.CreatedDate, rWarrant.CreatedTime),
                 Description    = caseDescription,
                 ExternalId     = rWarrant.WarrantNum,
                 IncidentNumber = rWarrant.IncidentNum,
                 IsActive       = true,
                 Location       = locationDescription,
                 Permissions    = new Dictionary<PermissionScenariosV1, PermissionRuleV1> {
                                                    { PermissionScenariosV1.Read, new PermissionRuleV1 {
                                                        All = new HashSet<string> { "RECORDVIEW" },
                                                        Or = new HashSet<string> { "RECORDEDIT" }
                                                    } },
                                                },
                 UpdatedAt      = DateTimeHelper.ConvertZalveroDate(rWarrant.ModifiedDate, rWarrant.ModifiedTime)
              };                                                         
                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapPoliceWarrant", ex);
            }
        }

        /// <summary>
        /// Maps a restraining record keyed by RestraintNum. Like the warrant mapper, it fills
        /// IncidentNumber from IncidentNum.
        /// </summary>
        internal static CaseV1 MapPoliceRestrain(Restrain rRestrain
                                               , string   locationDescription
                                               , string   reportingOfficerName, 
                                                 string   caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1 {

                 Assignment     = reportingOfficerName,
                 CaseNumber     = rRestrain.RestraintNum,
                 CreatedOn      = DateTimeHelper.ConvertZalveroDate(rRestrain.CreatedDate, rRestrain.CreatedTime),
                 Description    = caseDescription,
                 ExternalId     = rRestrain.RestraintNum,
                 IncidentNumber = rRestrain.IncidentNum,
                 IsActive       = true,
                 Location       = locationDescription,
                 Permissions    = new Dictionary<PermissionScenariosV1, PermissionRuleV1> {
                                                    { PermissionScenariosV1.Read, new PermissionRuleV1 {
                                                        All = new HashSet<string> { "RECORDVIEW" },
                                                        Or = new HashSet<string> { "RECORDEDIT" }
                                                    } },
                                                },
                 UpdatedAt      = DateTimeHelper.ConvertZalveroDate(rRestrain.ModifiedDate, rRestrain.ModifiedTime)
              };                                                         
                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapPoliceRestrain", ex);
            }
        }

        /// <summary>
        /// Maps a citation header keyed by CitationNum, with CallNum as incident number, following
        /// the same pattern as MapPoliceIncident.
        /// </summary>
        internal static CaseV1 MapPoliceCitation(Cithead rCitHead
                                              , string   locationDescription
                                              , string   reportingOfficerName, string caseDescription)
        {
            try
            {
                CaseV1 case1 = new CaseV1 {

                 Assignment     = reportingOfficerName,
                 CaseNumber     = rCitHead.CitationNum,
                 CreatedOn      = DateTimeHelper.ConvertZalveroDate(rCitHead.CreatedDate, rCitHead.CreatedTime),
                 Description    = caseDescription,
                 ExternalId     = rCitHead.CitationNum,
                 IncidentNumber = rCitHead.CallNum,
                 IsActive       = true,
                 Location       = locationDescription,
                 Permissions    = new Dictionary<PermissionScenariosV1, PermissionRuleV1> {
                                                    { PermissionScenariosV1.Read, new PermissionRuleV1 {
                                                        All = new HashSet<string> { "RECORDVIEW" },
                                                        Or = new HashSet<string> { "RECORDEDIT" }
                                                    } },
                                                },
                 UpdatedAt      = DateTimeHelper.ConvertZalveroDate(rCitHead.ModifiedDate, rCitHead.ModifiedTime)
              };                                              
                return case1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapPoliceCitation", ex);
            }
        }

        /// <summary>
        /// Returns the owner of a call vehicle as a NameRecordV1. It returns null when neither a
        /// business name nor an owner surname exists, so callers must check for null before adding
        /// the result.
        /// </summary>
        public static NameRecordV1 MapVehicleOwner(Callveh rCallVehicle) {
            try {

                rCallVehicle.AutoTrimFields = true;
                // check first if either the business or person fields are there 
                if (string.IsNullOrWhiteSpace(rCallVehicle.BusinessName) && string.IsNullOrWhiteSpace(rCallVehicle.OwnerLast))
                    return null;
                NameRecordV1 nameRecord = new NameRecordV1();
                // run off of the "B" flag.  Business only has a name rather than Last/First/Middle/Suffix
                if (rCallVehicle.BorI == "B") {

                    // When the flag is "B", only BusinessName is used. A "B" record whose business
                    // name is blank but whose owner surname is set therefore gets a blank Name.
                    nameRecord.Name = rCallVehicle.BusinessName;
                }
                else {

                    // Any flag other than exactly "B" builds a person's name, so a business record
                    // flagged otherwise is named from the empty person fields.
                    nameRecord.Name = StringHelper.GetPersonFullNameString(rCallVehicle.OwnerLast
                                                                               , rCallVehicle.OwnerFirst
                                                                               , rCallVehicle.OwnerMiddle
                                                                               , rCallVehicle.OwnerQual);
                }
                // Sex, DOB, age and address are read from the owner person fields even for a
                // business owner, so for businesses they are usually blank.
                nameRecord.Sex         = rCallVehicle.OwnerSex;
                nameRecord.DateOfBirth = FormatDOB(rCallVehicle.OwnerDOB);
                nameRecord.Age         = CalculateAge(rCallVehicle.OwnerDOB);

                // Note: Involvement is set to "Owner"
                nameRecord.Involvement = GetCallInvolvementDescription("O");

                nameRecord.Location    = StringHelper.GetFullAddressString(rCallVehicle.OwnerStreetNum
                                                                               , rCallVehicle.OwnerStreetPreDir
                                                                               , rCallVehicle.OwnerStreetName
                                                                               , rCallVehicle.OwnerStreetSuf
                                                                               , rCallVehicle.OwnerStreetPostDir
                                                                               , rCallVehicle.OwnerStreetApt);

                return nameRecord;
            }
            catch(Exception ex) {
                throw new Exception("MapVehicleOwner", ex);
            }
        }

        /// <summary>
        /// Returns the operator of a call vehicle as a NameRecordV1, or null when the operator
        /// surname is blank. In that case no operator fields are read.
        /// </summary>
        public static NameRecordV1 MapVehicleOperator(Callveh rCallVehicle) {
            try {

                rCallVehicle.AutoTrimFields = true;
                // check if the operator's Last Name field has data...otherwise return null
                if (string.IsNullOrWhiteSpace(rCallVehicle.OperatorLast))
                    return null;

                NameRecordV1 nameRecord = new NameRecordV1();
              
                nameRecord.Name        = StringHelper.GetPersonFullNameString(rCallVehicle.OperatorLast
                                                                                , rCallVehicle.OperatorFirst
                                                                                , rCallVehicle.OperatorMiddle
                                                                                , rCallVehicle.OperatorQual);
                nameRecord.Sex         = rCallVehicle.OperatorSex;
                nameRecord.DateOfBirth = FormatDOB(rCallVehicle.OperatorDOB);
                nameRecord.Age         = CalculateAge(rCallVehicle.OperatorDOB);
                // The fixed code "P" yields the label "Operator".
                nameRecord.Involvement = GetCallInvolvementDescription("P");
                nameRecord.Location    = StringHelper.GetFullAddressString(rCallVehicle.OperatorStreetNum
                                                                            , rCallVehicle.OperatorStreetPreDir
                                                                            , rCallVehicle.OperatorStreetName
                                                                            , rCallVehicle.OperatorStreetSuf
                                                                            , rCallVehicle.OperatorStreetPostDir
                                                                            , rCallVehicle.OperatorStreetApt);
                                                               
                return nameRecord;
            }
            catch(Exception ex) {
                throw new Exception("MapVehicleOperator", ex);
            }
        }

        /// <summary>
        /// Builds a hazard AlertV1 for one person. Simple flags become description lines, and
        /// master name cautions become one data section in AdditionalData. The caller's listTitle
        /// becomes the source description.
        /// </summary>
        public static AlertV1 MapHazardAlerts(string listTitle, ZalveroHazardData hazardItem)
        {
            try
            {
                AlertV1 alert1        = new AlertV1();
                // The alert type is the person's name as "LAST, FIRST". When both are blank it is
                // just ", ".
                alert1.AlertType      = hazardItem.LastName + ", " + hazardItem.FirstName;
                alert1.SourceType     = AlertSourceTypeV1.Hazard; 
                alert1.SourceDescription = listTitle;

                StringBuilder sb = new StringBuilder();
                // Each non-blank flag adds its label and a line break, always in the order Gun,
                // Arrest, Warrant, Restraining Order, Caution, whatever the flag values hold.
                if (!string.IsNullOrWhiteSpace(hazardItem.Gun))
                {
                    sb.Append("Gun" + Environment.NewLine);
                }
                if (!string.IsNullOrWhiteSpace(hazardItem.Arrest))
                {
                    sb.Append("Arrest" + Environment.NewLine);
                }
                if (!string.IsNullOrWhiteSpace(hazardItem.Warrant))
                {
                    sb.Append("Warrant" + Environment.NewLine);
                }
                if (!string.IsNullOrWhiteSpace(hazardItem.RestrainingOrder))
                {
                    sb.Append("Restraining Order" + Environment.NewLine);
                }
                if (!string.IsNullOrWhiteSpace(hazardItem.Caution))
                {
                    sb.Append("Caution" + Environment.NewLine);
                }
                // A null NmsCautionList throws here, and the MapHazardAlerts tag wraps it. With an
                // empty list, AdditionalData stays as the new AlertV1 holds it.
                if (hazardItem.NmsCautionList.Count > 0)
                {
                    // All cautions go into one section headed "Master Name Cautions", which is why
                    // the loop below can always write to index 0.
                    alert1.AdditionalData = new List<AdditionalDataV1>();
                    alert1.AdditionalData.Add(new AdditionalDataV1
                                              {
                                                  Data = new List<DataPairV1>(), Header = "Master Name Cautions"
                                              });
                    foreach (ZalveroNMSCautionData nmsCaution in hazardItem.NmsCautionList)
                    {
                        var datavalue   = new DataPairV1();
                        datavalue.Label = nmsCaution.CautionType;
                        // Each entry holds the comment, a line break and "Date " followed by the
                        // start date. The "/" in the MM/dd/yyyy format is the culture's date
                        // separator, so output can differ between machines.
                        string text     = nmsCaution.Comment + Environment.NewLine
                                               + "Date "
                                               + DateTimeHelper.ConvertZalveroDate(nmsCaution.StartDate)
                                                               .ToString("MM/dd/yyyy");
                        // A non-blank end date adds " - " and the end date before the closing line
                        // break. Otherwise the start date stands alone, followed by a line break.
                        if (!string.IsNullOrWhiteSpace(nmsCaution.EndDate))
                        {
                            text += " - "
                                    + DateTimeHelper.ConvertZalveroDate(nmsCaution.EndDate).ToString("MM/dd/yyyy")
                                    + Environment.NewLine;
                        }
                        else
                        {
                            text += Environment.NewLine;
                        }

                        datavalue.Value = text;
                        alert1.AdditionalData[0].Data.Add(datavalue);
                    }
                }

                // The trim removes only trailing commas and spaces. Each flag label ends with a
                // line break, so the final line break stays in the description. With no flags set,
                // the description is an empty string.
                string str = sb.ToString();
                char[] trimChars = {',', ' '};
                str = str.TrimEnd(trimChars);
                alert1.Description = str;

                // Reading a hazard alert needs DISPATCHVIEW or DISPATCHEDIT, the same pair as the
                // incidents these alerts come with.
                alert1.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                                     {
                                         {
                                             PermissionScenariosV1.Read, new PermissionRuleV1
                                                                         {
                                                                             All = new HashSet<string>
                                                                                   {"DISPATCHVIEW"}
                                                                           , Or = new HashSet<string>
                                                                                  {
                                                                                      "DISPATCHEDIT"
                                                                                  }
                                                                         }
                                         }
                                     };
                return alert1;
            }
            catch (Exception ex)
            {
                throw new Exception("MapHazardAlerts", ex);
            }
        }
        
        /// <summary>
        /// Builds a premise AlertV1 from one site caution. The caution type code sets the alert
        /// type, the site jurisdiction and number form the source description, and the caution text
        /// becomes the description without change.
        /// </summary>
        public static AlertV1 MapCautionAlerts(string siteJur, string siteNumber
                                                         , string caution, string cautionType)
        {
            try
            {
                AlertV1 alert1                = new AlertV1();
                string desc                 = string.Empty;
                // Known codes are P, F, E, D and G. Any other code, blank or lower case included,
                // gives "Unknown", and a null code falls to the default case as well.
                switch (cautionType)
                {
                    case "P":
                        desc = "Police";
                        break;
                    case "F":
                        desc = "Fire";
                        break;
                    case "E":
                        desc = "EMS";
                        break;
                    case "D":
                        desc = "Dispatch";
                        break;
                    case "G":
                        desc = "General";
                        break;
                    default:
                        desc = "Unknown";
                        break;
                }
                alert1.AlertType          = desc;
                alert1.SourceType         = AlertSourceTypeV1.Premise; 
                // Only code "G" is labelled a comment. Every other code, unknown ones included, is
                // a caution, so jurisdiction "A" and site "100" give "Site Caution for A-100".
                if (cautionType == "G")
                {
                    alert1.SourceDescription = "Site Comment for " + siteJur + "-" + siteNumber;
                }
                else
                {
                    alert1.SourceDescription = "Site Caution for " + siteJur + "-" + siteNumber;
                }
                alert1.Description        = caution;
                alert1.Permissions        = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                                            {
                                                {
                                                    PermissionScenariosV1.Read, new PermissionRuleV1
                                                                                {
                                                                                    All = new HashSet<string>
                                                                                          {"DISPATCHVIEW"}
                                                                                  , Or = new HashSet<string>
                                                                                         {
                                                                                             "DISPATCHEDIT"
                                                                                         }
                                                                                }
                                                }
                                            };
                
                return alert1;
            }
            catch (Exception ex)
            {
                // The tag is "MapCallAlerts", not this method's name.
                throw new Exception("MapCallAlerts", ex);
            }
        }

        /// <summary>
        /// Turns a law unit status record into an EmergencyResourceV1. When the unit code is blank,
        /// it builds substitute ids with a "NU-" prefix. It also links the unit to its current call
        /// and keeps at most one comment.
        /// </summary>
        public static EmergencyResourceV1 MapCurInfoRecord(Curinfo rCurInfo)
        {
            try
            {

                rCurInfo.AutoTrimFields = true;

                // allocate the Emergency Resource Object and fill it with data from the CurInfo Record
                EmergencyResourceV1 EmgResource = new EmergencyResourceV1();

                // check the Unit field for data and if not populated, build the External ID from the CodeType, Keycode, and Shift
                if (!string.IsNullOrWhiteSpace(rCurInfo.Unit))
                {
                    EmgResource.ExternalId = rCurInfo.Unit;
                }
                else
                {
                    // The three parts are joined with no separators, so CODETYPE "A", KeyCode "12"
                    // and Shift "3" give "NU-A123". Different part values can therefore produce
                    // the same id.
                    EmgResource.ExternalId = "NU-" + rCurInfo.CODETYPE + rCurInfo.KeyCode + rCurInfo.Shift;
                }

                // check the Unit field for data as well and if not populated, build the Unit ID from the Officer or the Post
                if (!string.IsNullOrWhiteSpace(rCurInfo.Unit))
                {
                    EmgResource.UnitIdentification = rCurInfo.Unit;
                }
                else if (!string.IsNullOrWhiteSpace(rCurInfo.Officer1))
                {
                    // Without a unit, the display id falls back to the first officer and then to
                    // the post. It can therefore differ from ExternalId, which is built from other
                    // fields.
                    EmgResource.UnitIdentification = "NU-" + rCurInfo.Officer1;
                }
                else
                {
                    // With Officer1 and Post both blank, the display id is just "NU-".
                    EmgResource.UnitIdentification = "NU-" + rCurInfo.Post;
                }

                // get any incident number for this emergency resource and link them together
                if (!string.IsNullOrWhiteSpace(rCurInfo.ONCALLNUM))
                {
                    EmgResource.IncidentExternalId = rCurInfo.ONCALLNUM;
                }

                // populate the Jurisdictions 
                if (!string.IsNullOrWhiteSpace(rCurInfo.Jurisdiction))
                {
                    // Jurisdiction, Zone and District fill levels 1 to 3, and each blank one is
                    // skipped, the same scheme MapCallRecord uses for incidents.
                    EmgResource.Jurisdiction1ExternalId = rCurInfo.Jurisdiction;
                }
                if (!string.IsNullOrWhiteSpace(rCurInfo.Zone))
                {
                    EmgResource.Jurisdiction2ExternalId = rCurInfo.Zone;
                }
                if (!string.IsNullOrWhiteSpace(rCurInfo.District))
                {
                    EmgResource.Jurisdiction3ExternalId = rCurInfo.District;
                }

                // set the discipline type
                EmgResource.DisciplineType          = DisciplineTypeV1.Law;

                // The stack list always starts empty, so consumers never meet a null list.
                EmgResource.IncidentExternalIdStacks = new List<string>();

                // add the comments if found
                if (!string.IsNullOrWhiteSpace(rCurInfo.Comments) || !string.IsNullOrWhiteSpace(rCurInfo.CurComments))
                {
                    var datavalue   = new DataPairV1();
                    datavalue.Label = "Comment";
                    // The current comment wins when both are filled, so only one comment is ever
                    // stored and the older one is dropped.
                    if (!string.IsNullOrWhiteSpace(rCurInfo.CurComments))
                    {
                        datavalue.Value = rCurInfo.CurComments;
                    }
                    else
                    {
                        datavalue.Value = rCurInfo.Comments;
                    }

                    // The AdditionalData list is created only when a comment exists. Without one
                    // it stays as the new resource holds it.
                    EmgResource.AdditionalData = new List<AdditionalDataV1>();
                    EmgResource.AdditionalData.Add(new AdditionalDataV1
                                                   {
                                                       Data = new List<DataPairV1>(), Header = "Comments"
                                                   });
                    EmgResource.AdditionalData[0].Data.Add(datavalue);
                }

                // populate the location object
                EmgResource.Location                = new EmergencyResourceLocationV1();
                // populate the coordinates of the location object
                EmgResource.Location.Coordinate     = new GeoCoordinateV1();
                EmgResource.Permissions             = new Dictionary<PermissionScenariosV1, PermissionRuleV1>
                                                      {
                                                          {
                                                              PermissionScenariosV1.Read, new PermissionRuleV1
                                                                                          {
                                                                                              All = new HashSet<string>
                                                                                                    {"DISPATCHVIEW"}
                                                                                    , Or = new HashSet<string>
                                                                                           {
                                                                                               "DISPATCHEDIT"
                                                                                           }
                                                                                          }
                                                          }
                                                      };
                // new Guid() is the all-zero Guid, the same value as Guid.Empty.
                EmgResource.CustomerAgencyId        = new Guid();
                EmgResource.CustomerId             = new Guid();
                EmgResource.CreatedOn               = DateTimeHelper.ConvertZalveroDate(rCurInfo.CreatedDate,
                                                                                    rCurInfo.CreatedTime);
                // CreatedOn comes from the record, but UpdatedAt is the mapping time, so every
                // mapping run produces a new update stamp.
                EmgResource.UpdatedAt               = DateTimeOffset.Now;
                EmgResource.IsActive                = true;
                return EmgResource;
            }
            catch (Exception ex)
            {
                throw new Exception("MapCurInfoRecord", ex);
            }
        }

        /// <summary>
        /// Fire and EMS counterpart of MapCurInfoRecord. UnitCode supplies both ids with no
        /// fallback, and the apparatus type picks the discipline.
        /// </summary>
        public static EmergencyResourceV1 MapFireInfoRecord(Fireinfo rFireInfo) {
            try {

                rFireInfo.AutoTrimFields = true;

                // allocate the Emergency Resource Object and fill it with data from the FireInfo Record
                EmergencyResourceV1 EmgResource = new EmergencyResourceV1();

                // populate the external id
                EmgResource.ExternalId             = rFireInfo.UnitCode;

                // populate the Unit ID
                EmgResource.UnitIdentification     = rFireInfo.UnitCode;


                // get any incident number for this emergency resource and link them together
                if(!string.IsNullOrWhiteSpace(rFireInfo.ONCALLNUM)) {
                    // The current call number links the unit to an incident, and the jurisdiction
                    // levels follow the same skip-if-blank scheme as the law mapper.
                    EmgResource.IncidentExternalId = rFireInfo.ONCALLNUM;
                }

                // populate the Jurisdictions 
                if(!string.IsNullOrWhiteSpace(rFireInfo.Jurisdiction)) {
                    EmgResource.Jurisdiction1ExternalId = rFireInfo.Jurisdiction;
                }
                if(!string.IsNullOrWhiteSpace(rFireInfo.Zone)) {
                    EmgResource.Jurisdiction2ExternalId = rFireInfo.Zone;
                }
                if(!string.IsNullOrWhiteSpace(rFireInfo.District)) {
                    EmgResource.Jurisdiction3ExternalId = rFireInfo.District;
                }

                // set the discipline type
                if (rFireInfo.ApparatusType == "E") {
                    // Only apparatus type exactly "E" counts as EMS. Every other value, blank
                    // included, is Fire.
                    EmgResource.DisciplineType = DisciplineTypeV1.Ems;
                }
                else {
                    EmgResource.DisciplineType = DisciplineTypeV1.Fire;
                }
                
                EmgResource.IncidentExternalIdStacks = new List<string>();

                // add the comments if found
                if(!string.IsNullOrWhiteSpace(rFireInfo.Comments) || !string.IsNullOrWhiteSpace(rFireInfo.CurComments)) {
                    var datavalue = new DataPairV1();
                    datavalue.Label = "Comment";
                    // As in the law mapper, the current comment replaces the general one, and at
                    // most one comment is kept under a "Comments" header.
                    if(!string.IsNullOrWhiteSpace(rFireInfo.CurComments)){
                        datavalue.Value = rFireInfo.CurComments;
                    }
                    else {
                        datavalue.Value = rFireInfo.Comments;
                    }

                    EmgResource.AdditionalData = new List<AdditionalDataV1>();
                    EmgResource.AdditionalData.Add(new AdditionalDataV1 {
                        Data = new List<DataPairV1>(),
                        Header = "Comments"
                    });
                    EmgResource.AdditionalData[0].Data.Add(datavalue);
                }

                // populate the location object
                EmgResource.Location   = new EmergencyResourceLocationV1();
                // populate the coordinates of the location object
                EmgResource.Location.Coordinate        = new GeoCoordinateV1();
                                
                EmgResource.Permissions = new Dictionary<PermissionScenariosV1, PermissionRuleV1> {
                                                      { PermissionScenariosV1.Read, new PermissionRuleV1 {
                                                          All = new HashSet<string> { "DISPATCHVIEW" },
                                                          Or  = new HashSet<string> { "DISPATCHEDIT" }
                                                      } }
                };
                // Both customer ids are the all-zero Guid. CreatedOn comes from the record, and
                // UpdatedAt is the mapping time.
                EmgResource.CustomerAgencyId = new Guid();
                EmgResource.CustomerId       = new Guid();
                EmgResource.CreatedOn        = DateTimeHelper.ConvertZalveroDate(rFireInfo.CreatedDate, rFireInfo.CreatedTime);
                EmgResource.UpdatedAt        = DateTimeOffset.Now;
                EmgResource.IsActive         = true;
                return EmgResource;
            }
            catch(Exception ex) {
                throw new Exception("MapFireInfoRecord", ex);
            }
        }

        /// <summary>
        /// Builds a level-1 jurisdiction from a code record. KeyCode supplies both the ExternalId
        /// and the abbreviation, the description becomes the name, and the caller's sortOrder
        /// becomes SortOrder.
        /// </summary>
        public static Jurisdiction1V1 MapJur1Record(Mpscodes rmpsCodes, int sortOrder)
        {
            try
            {
                rmpsCodes.AutoTrimFields = true;
                // A record is active only when AorI is exactly "A" as read. Any other value,
                // including lower case "a" or blank, gives an inactive jurisdiction.
                Jurisdiction1V1 jur1 = new Jurisdiction1V1 {
                    
                                      ExternalId  = rmpsCodes.KeyCode,
                                      IsActive    = rmpsCodes.AorI == "A",
                                      Name        = rmpsCodes.Desc,
                                      Abbreviation = rmpsCodes.KeyCode,
                                      SortOrder   = sortOrder,
                                      CreatedOn   = DateTimeHelper.ConvertZalveroDate(rmpsCodes.CreatedDate, rmpsCodes.CreatedTime),
                                      UpdatedAt   = DateTimeHelper.ConvertZalveroDate(rmpsCodes.ModifiedDate, rmpsCodes.ModifiedTime),
                                      CustomerAgencyId = new Guid(),
                                      CustomerId = new Guid()
                };
                return jur1;
            }
            catch(Exception ex) {
                throw new Exception("MapJur1Record", ex);
            }
        }

        /// <summary>
        /// Level-2 version of MapJur1Record, with the same field mapping and the same "A" active
        /// rule.
        /// </summary>
        public static Jurisdiction2V1 MapJur2Record(Mpscodes rmpsCodes, int sortOrder)
        {
            try
            {
                rmpsCodes.AutoTrimFields = true;
                Jurisdiction2V1 jur2 = new Jurisdiction2V1 {
                    
                                      ExternalId  = rmpsCodes.KeyCode,
                                      IsActive    = rmpsCodes.AorI == "A",
                                      Name        = rmpsCodes.Desc,
                                      Abbreviation = rmpsCodes.KeyCode,
                                      SortOrder   = sortOrder,
                                      CreatedOn   = DateTimeHelper.ConvertZalveroDate(rmpsCodes.CreatedDate, rmpsCodes.CreatedTime),
                                      UpdatedAt   = DateTimeHelper.ConvertZalveroDate(rmpsCodes.ModifiedDate, rmpsCodes.ModifiedTime),
                                      CustomerAgencyId = new Guid(),
                                      CustomerId = new Guid()
                };
                return jur2;
            }
            catch(Exception ex) {
                throw new Exception("MapJur2Record", ex);
            }
        }

        /// <summary>
        /// Level-3 version of MapJur1Record, with the same field mapping and the same "A" active
        /// rule.
        /// </summary>
        public static Jurisdiction3V1 MapJur3Record(Mpscodes rmpsCodes, int sortOrder)
        {
            try
            {
                rmpsCodes.AutoTrimFields = true;
                Jurisdiction3V1 jur3 = new Jurisdiction3V1 {
                    
                                      ExternalId  = rmpsCodes.KeyCode,
                                      IsActive    = rmpsCodes.AorI == "A",
                                      Name        = rmpsCodes.Desc,
                                      Abbreviation = rmpsCodes.KeyCode,
                                      SortOrder   = sortOrder,
                                      CreatedOn   = DateTimeHelper.ConvertZalveroDate(rmpsCodes.CreatedDate, rmpsCodes.CreatedTime),
                                      UpdatedAt   = DateTimeHelper.ConvertZalveroDate(rmpsCodes.ModifiedDate, rmpsCodes.ModifiedTime),
                                      CustomerAgencyId = new Guid(),
                                      CustomerId = new Guid()
                };
                return jur3;
            }
            catch(Exception ex) {
                throw new Exception("MapJur3Record", ex);
            }
        }

        /// <summary>
        /// Converts Y/N configuration flags into a GlobalConfigurationV1. Authentication is always
        /// configured with LDAP turned off, and both timestamps are the mapping time.
        /// </summary>
        public static GlobalConfigurationV1 MapGlobalConfig(FieldOpsConfigString fieldOpsConfigString) {

            // The object is created outside the try, but an exception is always rethrown, so a
            // partly filled config is never returned.
            GlobalConfigurationV1 gConfig = new GlobalConfigurationV1();

            try {

                fieldOpsConfigString.AutoTrimFields = true;
                // Each setting is true only for exactly "Y". "N", "y", blank or null all give
                // false.
                gConfig.AllowAddNarrativeToCfs  = fieldOpsConfigString.AddNarrativeToCFSYN == "Y" ? true : false;
                gConfig.AllowCaseSearch         = fieldOpsConfigString.CaseSearchYN == "Y" ? true : false;
                gConfig.AllowMediaUpload        = fieldOpsConfigString.MediaUploadYN == "Y" ? true : false;
                gConfig.AllowPostionAvl         = fieldOpsConfigString.UseAVLYN == "Y" ? true : false;
                gConfig.AllowStatusing          = fieldOpsConfigString.ChangeStatusYN == "Y" ? true : false;
                gConfig.AllowUserAssignment     = fieldOpsConfigString.UserAssignmentYN == "Y" ? true : false;
                gConfig.AllowUserLogoff         = fieldOpsConfigString.AllowUserLogOffYN == "Y" ? true : false;
                gConfig.AllowDeviceAvlTransmission = fieldOpsConfigString.UseDeviceAVLYN == "Y" ? true : false;
                // LDAP is neither required nor allowed, and the agency-to-domain map starts empty,
                // whatever the source record holds.
                gConfig.Authentication = new AuthenticationConfigurationV1();
                gConfig.Authentication.RequireLdapAuthentication = false;
                gConfig.Authentication.AllowLdapAuthentication   = false;
                gConfig.Authentication.ExternalAgencyIdToLdapDomains = new Dictionary<string, IEnumerable<string>>();              
                gConfig.CreatedOn     = DateTimeOffset.Now;
                gConfig.UpdatedAt     = DateTimeOffset.Now;
                gConfig.CustomerAgencyId = new Guid();
                gConfig.CustomerId   = new Guid();
            }
            catch(Exception ex) {
                throw new Exception("MapGlobalConfig", ex);
            }
            return gConfig;
        }

        /// <summary>
        /// Returns color1 unchanged when there is no second colour, even if color1 is itself null
        /// or blank.
        /// </summary>
        private static string FormatVehicleColor(string color1, string color2)
        {
            if (string.IsNullOrWhiteSpace(color2))
            {
                return color1;
            }
            return color1 + "/" + color2;
        }

        /// <summary>
        /// Inserts hyphens into a date of birth stored as eight digits, year first, so "YYYYMMDD"
        /// becomes "YYYY-MM-DD". Blank input returns an empty string.
        /// </summary>
        private static string FormatDOB(string DOB)
        {
            string returnstr = string.Empty;
            if (string.IsNullOrWhiteSpace(DOB))
            {
                return returnstr;
            }
            returnstr = DOB;
            // Values shorter than eight characters are returned as given, with no reformatting and
            // no error.
            if (DOB.Length < 8)
            {
                return returnstr;
            }
            // The day part is everything from position six onward, so input longer than eight
            // characters carries its extra characters into the day.
            returnstr = DOB.Substring(0, 4) + "-" + DOB.Substring(4, 2) + "-" + DOB.Substring(6);
            return returnstr;
        }

        /// <summary>
        /// Returns the age in whole years as text, or an empty string when there is no usable date
        /// of birth.
        /// </summary>
        private static string CalculateAge(string DOB)
        {
            int age = 0;
            if (string.IsNullOrWhiteSpace(DOB))
            {
                return "";
            }

            // An all-zero date of birth is treated as missing and gets an empty age instead of
            // being converted.
            if (DOB == "00000000")
            {
                return "";
            }
            
            DateTime dateOfBirth    = DateTimeHelper.ConvertZalveroDate(DOB);
            // Age is the difference in calendar years, less one if today's day of the year comes
            // before the birth day of the year. With a year gap of 30, birth day 200 and today day
            // 150, the result is 29.
            age       = DateTime.Now.Year - dateOfBirth.Year;
            if (DateTime.Now.DayOfYear < dateOfBirth.DayOfYear)
                age--;
            return age.ToString();
        }

        /// <summary>
        /// Maps a one-letter involvement code to its label. Matching is exact, so lower-case codes
        /// and null fall to "Unknown".
        /// </summary>
        private static string GetCallInvolvementDescription(string callInvolvement)
        {
            string returnstr = string.Empty;
            switch (callInvolvement)
            {
                case "C":
                    returnstr = "Caller";
                    break;
                case "I":
                    returnstr = "Involved";
                    break;
                case "B":
                    returnstr = "Caller and Involved";
                    break;
                case "O":
                    returnstr = "Owner";
                    break;
                case "P":
                    returnstr = "Operator";
                    break;
                default:
                    returnstr = "Unknown";
                    break;
            }
            return returnstr;
        }

        /// <summary>
        /// Formats a ten-character phone number into three groups split by hyphens and leaves all
        /// other values unchanged.
        /// </summary>
        private static string FormatPhone(string phoneNumber)
        {
            if (string.IsNullOrWhiteSpace(phoneNumber))
            {
                return string.Empty;
            }
            // Any hyphen at all counts as already formatted, even one in an odd position.
            if (phoneNumber.Contains("-"))
            {
                return phoneNumber;
            }
            // Only an exact length of ten is split, so "AAABBBCCCC" becomes "AAA-BBB-CCCC".
            // Seven-digit or eleven-digit values pass through without change.
            if (phoneNumber.Length == 10)
            {
                string returnstr = phoneNumber.Substring(0, 3) + "-" + phoneNumber.Substring(3, 3)
                                                                + "-" + phoneNumber.Substring(6);
                return returnstr;
            }
          
            return phoneNumber;
        }
    }
}
