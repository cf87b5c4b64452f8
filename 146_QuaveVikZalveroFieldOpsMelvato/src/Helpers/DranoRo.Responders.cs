/*
 * Turns police (Curinfo) and fire/EMS (Fireinfo) unit records into EmergencyResourceV1 objects by
 * filling in personnel, a type code, a status code, external-status flags, an owner agency and a
 * location description on top of what ZalveroMapper produces. Type and status codes are accepted
 * only when they are keys in the shared _zalveroERTypeList and _zalveroStatusList dictionaries. A
 * panic date gives status "N" and an overdue check-in gives "K", and both take precedence over the
 * unit's own status. Smaller helpers decide when to resend the whole status list, filter MPS code
 * tables by modification stamp, read city, state and zip for a jurisdiction, and format date-time
 * values. Most methods catch their own exceptions and report them through AddToLog, which posts to
 * the event board and writes to Serilog, so a failure yields an empty or partly filled result
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using Melvato.Connector;
using Melvato.Connector.DTO.Models;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;
using Serilog;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Text.RegularExpressions;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        /// <summary>
        /// The mapped record is filled in this order: Personnel, TypeExternalId, StatusExternalId,
        /// AdditionalData, Location.Description, then OwnerAgencyExternalId. isActive can only
        /// switch IsActive off; when it is true, the value from the mapping stays. Any exception is
        /// logged and a new, empty EmergencyResourceV1 is returned. A caller always gets an object
        /// and has to recognise failure by its empty fields.
        /// </summary>
        private EmergencyResourceV1 ProcessPoliceResponder(Curinfo rCurInfo, bool isActive = true)
        {
            try
            {
                // ExternalId and IncidentExternalId, which the log line at the end reads, are not
                // set in this method, so they come from this mapping.
                EmergencyResourceV1 resource = ZalveroMapper.MapCurInfoRecord(rCurInfo);

                //Add Personnel here
                resource.Personnel = new List<PersonnelV1>();
                //Add officer 1 as personnel
                if (!string.IsNullOrEmpty(rCurInfo.Officer1))
                {
                    // Personnel was just replaced with a new list, so any entries from the mapping
                    // are dropped. The list ends with zero, one or two people, Officer1 first.
                    PersonnelV1 person = new PersonnelV1();
                    // Police user IDs get a "P-" prefix, the same form
                    // ConvertUserIDToExternalRefID builds, but this ID is not trimmed. Example:
                    // Officer1 "1234" becomes "P-1234".
                    person.ExternalUserId = "P-" + rCurInfo.Officer1;
                    // The display name comes from the officer lookup, and whatever it returns for
                    // the ID is stored unchanged.
                    person.Name = _lookupDataManager.LookupOfficerNameByID(rCurInfo.Officer1);
                    resource.Personnel.Add(person);
                }
                //Add officer 2 as personnel
                if (!string.IsNullOrEmpty(rCurInfo.Officer2))
                {
                    PersonnelV1 person = new PersonnelV1();
                    person.ExternalUserId = "P-" + rCurInfo.Officer2;
                    person.Name = _lookupDataManager.LookupOfficerNameByID(rCurInfo.Officer2);
                    resource.Personnel.Add(person);
                }

                //Calculate TypeExternalID
                resource.TypeExternalId = CalculatePoliceResponderTypeExternalID(rCurInfo.Unit, rCurInfo.UnitType);

                //Calculate Status
                resource.StatusExternalId = ConvertCurInfoStatus(rCurInfo);
                // An empty status means that neither panic, overdue check-in nor a known
                // CurrentUnitStatus applied, or that the conversion threw. The warning is only
                // logged, and the resource is still returned with the empty status.
                if (resource.StatusExternalId == string.Empty)
                {
                    AddToLog(nameof(ProcessPoliceResponder) + " - StatusList"
                        , "Value Missing-" + rCurInfo.CurrentUnitStatus, System.Diagnostics.TraceLevel.Warning);
                }

                //Add external statuses
                if (rCurInfo.InOutOfVehicleYN == "Y" || rCurInfo.StQryHitCriticalYN == "Y" || rCurInfo.RadioModemYN == "Y")
                {
                    // The group is created only when at least one flag is "Y"; otherwise
                    // AdditionalData keeps whatever the mapping gave it. Every entry goes into the
                    // single group at index 0. Entries appear in the order state query hit, out of
                    // vehicle, on air, which is not the order used in the test above. The header
                    // text "External Status" is not the same as the fire header "External
                    // Statuses".
                    resource.AdditionalData = new List<AdditionalDataV1>();
                    resource.AdditionalData.Add(new AdditionalDataV1()
                    {
                        Header = "External Status",
                        Data = new List<DataPairV1>()
                    });

                    //Add state query hit
                    if (rCurInfo.StQryHitCriticalYN == "Y")
                    {
                        // This entry carries the hit description text, while the other two flags
                        // are reported as the literal string "True".
                        resource.AdditionalData[0].Data.Add(new DataPairV1()
                        {
                            Label = "State Query Hit",
                            Value = rCurInfo.StQryHitDesc
                        });
                    }
                    //Add out of Vehicle
                    if (rCurInfo.InOutOfVehicleYN == "Y")
                    {
                        resource.AdditionalData[0].Data.Add(new DataPairV1()
                        {
                            Label = "Out of Vehicle",
                            Value = "True"
                        });
                    }
                    //Add on Air
                    if (rCurInfo.RadioModemYN == "Y")
                    {
                        resource.AdditionalData[0].Data.Add(new DataPairV1()
                        {
                            Label = "On Air",
                            Value = "True"
                        });
                    }
                }

                //Calculate Routing
                resource.Location.Description = FormatCurInfoLocation(rCurInfo);
                // Owner agency uses department code "P". When Jurisdiction is empty, the same call
                // is made with a blank jurisdiction instead of being skipped.
                if (!string.IsNullOrEmpty(rCurInfo.Jurisdiction))
                {
                    resource.OwnerAgencyExternalId = GetUserOwnerExtAgencyRef(rCurInfo.Jurisdiction, "", "P");
                }
                else
                {
                    resource.OwnerAgencyExternalId = GetUserOwnerExtAgencyRef("", "", "P");
                }

                // A missing owner agency is logged as an error, but the resource is still returned
                // without one.
                if (string.IsNullOrEmpty(resource.OwnerAgencyExternalId))
                {
                    AddToLog(nameof(ProcessPoliceResponder), $"No ext. agency for curinfokey - {rCurInfo.KeyCode}"
                        , System.Diagnostics.TraceLevel.Error);
                }

                // Only deactivation is applied here; an active call leaves the mapped IsActive
                // untouched.
                if (!isActive)
                {
                    resource.IsActive = false;
                }

                // Logged at Info level for every police resource that gets this far, whatever its
                // status or agency outcome.
                AddToLog("Processing Police Responder", " Unit-" + resource.ExternalId
                                                        + " Call-" + resource.IncidentExternalId
                                                        + " ID1-" + rCurInfo.Officer1
                                                        + " Agency-" + resource.OwnerAgencyExternalId,
                        System.Diagnostics.TraceLevel.Info);

                return resource;
            }
            catch (Exception ex)
            {
                AddToLog(nameof(ProcessPoliceResponder), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }

            // Reached only after a caught exception, so callers get a blank resource rather than
            // null.
            return new EmergencyResourceV1();
        }

        /// <summary>
        /// Picks the police resource type in this order: UnitType itself when it is a key in
        /// _zalveroERTypeList; "NU" when the unit is empty; and, only when UnitType is empty, a
        /// value read from the unit's "CR" MPS code record. A UnitType that is set but unknown
        /// skips the lookup and returns empty, with a warning. This method has no try block, so
        /// exceptions from the lookups reach ProcessPoliceResponder's handler.
        /// </summary>
        private string CalculatePoliceResponderTypeExternalID(string unit, string unitType)
        {
            string melvatoTypeExternalID = string.Empty;

            //first check if UnitType exists and use it if so
            if (_zalveroERTypeList.ContainsKey(unitType))
            {
                melvatoTypeExternalID = unitType;
            }
            else
            {
                //Check if Unit Type provides EMS classification-CR table
                if (String.IsNullOrEmpty(unit))
                {
                    // "NU" is used for an empty unit whenever UnitType is not itself a known key.
                    // Because the result is then non-empty, no warning is logged.
                    melvatoTypeExternalID = "NU";  //Unknown Type
                }
                else if (string.IsNullOrEmpty(unitType))
                {
                    // Record and agency code start empty, so a failed lookup below leaves the
                    // result empty.
                    Mpscodes agencyForUnit = null;
                    string agencyCode = string.Empty;
                    using (CaseNumberManager cnm = new CaseNumberManager(_quasaLin))
                    {
                        // The unit's agency code is fetched with department code "A", and the
                        // CaseNumberManager is disposed as soon as the using block ends.
                        // FormatCurInfoLocation asks for the same unit with "P".
                        agencyCode = cnm.GetAgencyCodeForUnit(unit, "A");
                    }
                    // A null record (unit not in table "CR" for that agency) leaves the result
                    // empty.
                    var unitRec = _lookupDataManager.GetLookupRecord(LookupTableType.MPSCodes, "CR", unit, agencyCode);
                    if (unitRec != null)
                    {
                        agencyForUnit = (Mpscodes)unitRec;
                        agencyForUnit.AutoTrimFields = true;
                        // A1 of "E" wins over C1; otherwise C1 is used when it is set, else A1.
                        // Examples: A1 "X" with C1 "PT" gives "PT"; A1 "E" with C1 "PT" gives "E";
                        // A1 "X" with C1 empty gives "X".
                        if (agencyForUnit.A1 == "E")
                        {
                            melvatoTypeExternalID = "E";
                        }
                        else if (!string.IsNullOrEmpty(agencyForUnit.C1))
                        {
                            melvatoTypeExternalID = agencyForUnit.C1;
                        }
                        else
                        {
                            melvatoTypeExternalID = agencyForUnit.A1;
                        }
                    }

                    // The record is disposed whether or not it produced a value. The
                    // null-conditional call covers the case where no record was found.
                    agencyForUnit?.Dispose();
                    agencyForUnit = null;
                }
                // Reached for an unknown non-empty UnitType, or for an empty UnitType whose lookup
                // produced nothing.
                if (string.IsNullOrEmpty(melvatoTypeExternalID))
                {
                    AddToLog(nameof(ProcessPoliceResponder) + " - ERTypeList"
                            , "Value Missing for Unit Type-" + melvatoTypeExternalID, System.Diagnostics.TraceLevel.Warning);
                }
            }

            return melvatoTypeExternalID;
        }

        /// <summary>
        /// Status precedence: a panic date gives "N"; otherwise an overdue check-in gives "K";
        /// otherwise CurrentUnitStatus is used if it is a key in _zalveroStatusList. If none of
        /// these applies, the result is empty and a warning is logged. An exception is logged and
        /// the value reached so far is returned, which is empty when the overdue check throws,
        /// because that happens before any code is assigned.
        /// </summary>
        private string ConvertCurInfoStatus(Curinfo rCurInfo)
        {
            string melvatoSyncStatusCode = string.Empty;
            try
            {
                rCurInfo.AutoTrimFields = true;
                //check if panic
                if (!string.IsNullOrEmpty(rCurInfo.PanicDate))
                {
                    // Panic overrides every other status, including an overdue check-in and the
                    // unit's own status.
                    melvatoSyncStatusCode = "N";
                }
                //check if heard from
                else if (rCurInfo.MINTOWARN != System.String.Empty && rCurInfo.MINTOWARN != "0")
                {
                    // The overdue test runs only when MINTOWARN is neither "" nor "0". It compares
                    // whole minutes elapsed since the last heard-from time, using local
                    // DateTime.Now, against MINTOWARN. Example: MINTOWARN "15" with last contact
                    // 20 minutes ago gives 20 > 15, so the result is "K"; at exactly 15 minutes it
                    // is not overdue. A non-numeric MINTOWARN makes Convert.ToInt32 throw, and the
                    // result stays empty.
                    DateTime dtNow = DateTime.Now;
                    DateTime dtLastHeardFrom = DateTimeHelper.ConvertZalveroDate(rCurInfo.SinceorCheckedDate, rCurInfo.SinceorCheckedTime);
                    if (dtNow.Subtract(dtLastHeardFrom).TotalMinutes > System.Convert.ToInt32(rCurInfo.MINTOWARN))
                    {
                        melvatoSyncStatusCode = "K";
                    }
                }
                //finally status itself
                if (string.IsNullOrEmpty(melvatoSyncStatusCode))
                {
                    // Reached when neither panic nor overdue applied, including when MINTOWARN
                    // disabled the overdue check.
                    if (_zalveroStatusList.ContainsKey(rCurInfo.CurrentUnitStatus))
                    {
                        melvatoSyncStatusCode = rCurInfo.CurrentUnitStatus;
                    }
                    else
                    {
                        AddToLog(nameof(ConvertCurInfoStatus)
                            , "Unknown Status-" + rCurInfo.CurrentUnitStatus, System.Diagnostics.TraceLevel.Warning);
                    }
                }
            } catch (Exception ex)
            {
                AddToLog(nameof(ConvertCurInfoStatus), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }
            return melvatoSyncStatusCode;
        }

        /// <summary>
        /// Builds the police location text in stages. First the alternate street and intersection,
        /// only when AltLocationSetYN is "Y", prefixed by the current location. Then the duty
        /// description if nothing was built, then comments. If the text is still empty, fixed
        /// fallback text is used. An exception is logged and whatever text was built so far is
        /// returned.
        /// </summary>
        private string FormatCurInfoLocation(Curinfo curInfoRec)
        {
            string routeLocation = string.Empty;
            string currentJurisdiction = string.Empty;
            string currentLocation = string.Empty;
            string streetNum = string.Empty;
            string streetPreDir = string.Empty;
            string streetName = string.Empty;
            string streetSuf = string.Empty;
            string streetPostDir = string.Empty;
            string aptNumber = string.Empty;
            string intersectStreetNum = string.Empty;
            string intersectStreetPreDir = string.Empty;
            string intersectStreetName = string.Empty;
            string intersectStreetSuf = string.Empty;
            string intersectStreetPostDir = string.Empty;
            string intersectRouteNum = string.Empty;

            try
            {
                curInfoRec.AutoTrimFields = true;

                //First check if there is an altlocation set. If there is, use that information
                if (curInfoRec.AltLocationSetYN == "Y")
                {
                    // Street and intersection parts are read only when an alternate location is
                    // set, so without it the text starts from duty or comments.
                    currentJurisdiction = curInfoRec.CurJurisdiction;
                    currentLocation = curInfoRec.Location;
                    streetNum = curInfoRec.StreetNum;
                    streetPreDir = curInfoRec.StreetPreDir;
                    streetName = curInfoRec.StreetName;
                    streetSuf = curInfoRec.StreetSuf;
                    streetPostDir = curInfoRec.StreetPostDir;
                    aptNumber = curInfoRec.StreetApt;
                    intersectStreetNum = curInfoRec.IStreetNum;
                    intersectStreetPreDir = curInfoRec.IStreetPreDir;
                    intersectStreetName = curInfoRec.iStreetName;
                    intersectStreetSuf = curInfoRec.iStreetSuf;
                    intersectStreetPostDir = curInfoRec.IStreetPostDir;
                    intersectRouteNum = curInfoRec.IStreetApt;

                    if (!string.IsNullOrEmpty(streetName))
                    {
                        // Parts are joined with single spaces, then runs of two or more whitespace
                        // characters become one space and the ends are trimmed. Example:
                        // "100","","MAIN","ST","","" gives "100  MAIN ST  ", then "100 MAIN ST ",
                        // then "100 MAIN ST".
                        routeLocation = streetNum + " " + streetPreDir + " " + streetName + " " + streetSuf + " "
                            + streetPostDir + " " + aptNumber;
                        routeLocation = Regex.Replace(routeLocation, "\\s{2,}", " "); //Remove multiple spaces
                        routeLocation = routeLocation.Trim();
                    }
                    if (!string.IsNullOrEmpty(intersectStreetName))
                    {
                        // The intersection is cleaned the same way and appended with " and ". With
                        // no main street name, the text therefore begins with " and ".
                        string strRouteLocationIntersection = intersectStreetNum + " " + intersectStreetPreDir + " "
                        + intersectStreetName + " " + intersectStreetSuf + " " + intersectStreetPostDir + " "
                        + intersectRouteNum;
                        strRouteLocationIntersection = Regex.Replace(strRouteLocationIntersection, "\\s{2,}", " "); //Remove multiple spaces
                        strRouteLocationIntersection = strRouteLocationIntersection.Trim();
                        routeLocation = routeLocation + " and " + strRouteLocationIntersection;
                    }
                }

                // Location is the alternate Location field and is put in front with " - ", so "LOT
                // B" and "100 MAIN ST" give "LOT B - 100 MAIN ST".
                if (!string.IsNullOrEmpty(currentLocation))
                {
                    routeLocation = currentLocation + " - " + routeLocation;
                }

                string AgencyCode = string.Empty;
                //When an OCN or Unit exists, find the AgencyCode to display corresponding MPSCode description
                using (CaseNumberManager cnm = new CaseNumberManager(_quasaLin))
                {
                    // The call number is preferred over the unit for finding the agency code, both
                    // with department "P". The code is used only by the duty lookup below.
                    if (!string.IsNullOrWhiteSpace(curInfoRec.ONCALLNUM))
                    {
                        AgencyCode = cnm.GetAgencyCodeForCallNumber(curInfoRec.ONCALLNUM, "P", "");
                    }
                    else if (!string.IsNullOrWhiteSpace(curInfoRec.Unit))
                    {
                        AgencyCode = cnm.GetAgencyCodeForUnit(curInfoRec.Unit, "P");
                    }
                    else
                    {
                        // With neither call number nor unit the agency code stays empty; the duty
                        // lookup below still runs with it.
                        AddToLog(nameof(FormatCurInfoLocation), "Unable to find agencyCode from CurInfo Record-" + curInfoRec.KeyCode, System.Diagnostics.TraceLevel.Error);
                    }
                }

                //Next check for Duty
                if (string.IsNullOrEmpty(routeLocation) && !string.IsNullOrEmpty(curInfoRec.DutyCode))
                {
                    // The duty description (table "DY") is used only when no location text was
                    // built, so an alternate location hides the duty.
                    routeLocation = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MPSCodes, "DY", curInfoRec.DutyCode, AgencyCode);
                }

                string comments = string.Empty;
                // CurComments takes priority; Comments is used only when CurComments is empty.
                // Comments are appended with " - " or stand alone.
                if (!string.IsNullOrEmpty(curInfoRec.CurComments))
                {
                    comments = curInfoRec.CurComments;
                }
                else
                {
                    comments = curInfoRec.Comments;
                }
                if (!string.IsNullOrEmpty(comments))
                {
                    if (!string.IsNullOrEmpty(routeLocation))
                    {
                        routeLocation = routeLocation + " - " + comments;
                    }
                    else
                    {
                        routeLocation = comments;
                    }
                }

                if (string.IsNullOrEmpty(routeLocation))
                {
                    // These fallbacks are checked in priority order (panic, then state query, then
                    // clear), and only when no location, duty or comment text exists.
                    if (curInfoRec.UnassignedPanicYN == "Y")
                    {
                        routeLocation = "Temp Unassigned Panic";
                    }
                    else if (curInfoRec.UnassignedStQryYN == "Y")
                    {
                        routeLocation = "Temp Unassigned State Query Hit";
                    }
                    else if (curInfoRec.UnassignOnClearYN == "Y")
                    {
                        routeLocation = "Temp Unassigned on Clear";
                    }

                    if (string.IsNullOrEmpty(routeLocation))
                    {
                        // Guarantees a non-empty description unless an exception cut the method
                        // short.
                        routeLocation = "Unable to Determine Location";
                    }
                }
            } catch (Exception ex)
            {
                AddToLog(nameof(FormatCurInfoLocation), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }

            return routeLocation;
        }

        /// <summary>
        /// Does the same job as ProcessPoliceResponder for a fire or EMS unit, with up to six
        /// personnel IDs with an "F-" prefix. The type comes from ApparatusType. The owner agency
        /// depends on EMS versus fire, single-agency installs and a unit-based fallback, and the
        /// location is built after the agency instead of before it. On exception it logs and
        /// returns a new, empty EmergencyResourceV1.
        /// </summary>
        private EmergencyResourceV1 ProcessFireResponder(Fireinfo rFireInfo, bool isActive = true)
        {
            try
            {
                EmergencyResourceV1 resource = ZalveroMapper.MapFireInfoRecord(rFireInfo);

                //Add Personnel here
                resource.Personnel = new List<PersonnelV1>();
                //Add officer 1 as personnel
                if (!string.IsNullOrEmpty(rFireInfo.ID1))
                {
                    PersonnelV1 person = new PersonnelV1();
                    // Fire user IDs get an "F-" prefix without trimming; the list holds up to six
                    // people in ID1 to ID6 order, and empty slots are skipped.
                    person.ExternalUserId = "F-" + rFireInfo.ID1;
                    person.Name = _lookupDataManager.LookupFirePersonnelNameByID(rFireInfo.ID1);
                    resource.Personnel.Add(person);
                }
                //Add officer 2 as personnel
                if (!string.IsNullOrEmpty(rFireInfo.ID2))
                {
                    PersonnelV1 person = new PersonnelV1();
                    person.ExternalUserId = "F-" + rFireInfo.ID2;
                    person.Name = _lookupDataManager.LookupFirePersonnelNameByID(rFireInfo.ID2);
                    resource.Personnel.Add(person);
                }
                if (!string.IsNullOrEmpty(rFireInfo.ID3))
                {
                    PersonnelV1 person = new PersonnelV1();
                    person.ExternalUserId = "F-" + rFireInfo.ID3;
                    person.Name = _lookupDataManager.LookupFirePersonnelNameByID(rFireInfo.ID3);
                    resource.Personnel.Add(person);
                }
                if (!string.IsNullOrEmpty(rFireInfo.ID4))
                {
                    PersonnelV1 person = new PersonnelV1();
                    person.ExternalUserId = "F-" + rFireInfo.ID4;
                    person.Name = _lookupDataManager.LookupFirePersonnelNameByID(rFireInfo.ID4);
                    resource.Personnel.Add(person);
                }
                if (!string.IsNullOrEmpty(rFireInfo.ID5))
                {
                    PersonnelV1 person = new PersonnelV1();
                    person.ExternalUserId = "F-" + rFireInfo.ID5;
                    person.Name = _lookupDataManager.LookupFirePersonnelNameByID(rFireInfo.ID5);
                    resource.Personnel.Add(person);
                }
                if (!string.IsNullOrEmpty(rFireInfo.ID6))
                {
                    PersonnelV1 person = new PersonnelV1();
                    person.ExternalUserId = "F-" + rFireInfo.ID6;
                    person.Name = _lookupDataManager.LookupFirePersonnelNameByID(rFireInfo.ID6);
                    resource.Personnel.Add(person);
                }

                //Calculate TypeExternalID
                //First check if ApparatusType exists and use it if so
                if (_zalveroERTypeList.ContainsKey("F" + rFireInfo.ApparatusType))
                {
                    // The type is "F" followed by ApparatusType when that key exists, so "P" gives
                    // "FP". For "E" the "FE" key is still checked first; only if it is absent does
                    // plain "E" go through. Any other unknown type leaves TypeExternalId as mapped
                    // and logs a warning.
                    resource.TypeExternalId = "F" + rFireInfo.ApparatusType;
                }
                else if (rFireInfo.ApparatusType == "E")   //EMS apparatus type is "E" and is not "FE"
                {
                    resource.TypeExternalId = rFireInfo.ApparatusType;
                }
                else
                {
                    //Log a warning message to add the fire apparatus type
                    AddToLog(nameof(ProcessFireResponder) + " - ERTypeList"
                            , "Fire Value Missing-" + rFireInfo.ApparatusType, System.Diagnostics.TraceLevel.Warning);
                }

                //Calculate Status
                resource.StatusExternalId = ConvertFireInfoStatus(rFireInfo);
                // As with police, an empty status is only logged and the resource continues with
                // it.
                if (resource.StatusExternalId == string.Empty)
                {
                    AddToLog(nameof(ProcessFireResponder) + " - StatusList"
                        , "Fire Value Missing-" + rFireInfo.CurrentUnitStatus, System.Diagnostics.TraceLevel.Warning);
                }

                //Add external statuses
                if (rFireInfo.OnAirYN == "Y" || rFireInfo.InOutOfVehicleYN == "Y")
                {
                    // The group is created only if a flag is "Y". Entries go into index 0, on air
                    // first, then out of vehicle.
                    resource.AdditionalData = new List<AdditionalDataV1>();
                    resource.AdditionalData.Add(new AdditionalDataV1()
                    {
                        Header = "External Statuses",
                        Data = new List<DataPairV1>()
                    });

                    //Add on air
                    if (rFireInfo.OnAirYN == "Y")
                    {
                        resource.AdditionalData[0].Data.Add(new DataPairV1()
                        {
                            Label = "On Air",
                            Value = "True"
                        });
                    }
                    //Add out of vehicle
                    if (rFireInfo.InOutOfVehicleYN == "Y")
                    {
                        resource.AdditionalData[0].Data.Add(new DataPairV1()
                        {
                            Label = "Out of Vehicle",
                            Value = "True"
                        });
                    }
                }

                // EMS and fire follow the same steps and differ only in department code "E" or "F"
                // and the log text. A single-agency install ignores Jurisdiction. Otherwise
                // Jurisdiction is used only when it is set. If the agency is still empty, the unit
                // code is tried.
                if (rFireInfo.ApparatusType == "E")
                {   //EMS
                    if (_singleAgencyInstall)
                    {
                        resource.OwnerAgencyExternalId = GetUserOwnerExtAgencyRef("", "", "E");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(rFireInfo.Jurisdiction))
                        {
                            resource.OwnerAgencyExternalId = GetUserOwnerExtAgencyRef(rFireInfo.Jurisdiction, "", "E");
                        }
                    }

                    // The unit-based lookup runs only when the jurisdiction route gave nothing and
                    // a unit code exists.
                    if (string.IsNullOrEmpty(resource.OwnerAgencyExternalId) && !string.IsNullOrEmpty(rFireInfo.UnitCode))
                    {
                        resource.OwnerAgencyExternalId = GetExtAgencyRefForUnit(rFireInfo.UnitCode);
                    }
                    if (string.IsNullOrEmpty(resource.OwnerAgencyExternalId))
                    {
                        AddToLog(nameof(ProcessFireResponder) + " - Unit and jurisdiction"
                               , "Unit and jurisdiction not found for EMS Unit - " + rFireInfo.UnitCode, System.Diagnostics.TraceLevel.Error);
                    }
                }
                else
                {   //Fire
                    if (_singleAgencyInstall)
                    {
                        resource.OwnerAgencyExternalId = GetUserOwnerExtAgencyRef("", "", "F");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(rFireInfo.Jurisdiction))
                        {
                            resource.OwnerAgencyExternalId = GetUserOwnerExtAgencyRef(rFireInfo.Jurisdiction, "", "F");
                        }
                    }

                    if (string.IsNullOrEmpty(resource.OwnerAgencyExternalId) && !string.IsNullOrEmpty(rFireInfo.UnitCode))
                    {
                        resource.OwnerAgencyExternalId = GetExtAgencyRefForUnit(rFireInfo.UnitCode);
                    }
                    if (string.IsNullOrEmpty(resource.OwnerAgencyExternalId))
                    {
                        AddToLog(nameof(ProcessFireResponder) + " - Unit and jurisdiction"
                               , "Unit and jurisdiction not found for Fire Unit - " + rFireInfo.UnitCode, System.Diagnostics.TraceLevel.Error);
                    }
                }

                //Calculate Location
                resource.Location.Description = FormatFireInfoLocation(rFireInfo);
                
                // Only deactivation is applied; an active call keeps the mapped IsActive.
                if (!isActive)
                {
                    resource.IsActive = false;
                }


                AddToLog("Processing Fire Responder", " UnitExternalID- " + resource.ExternalId
                                                        + " Call-" + resource.IncidentExternalId
                                                        + " ID1-" + rFireInfo.ID1
                                                        + " Agency Code- " + resource.OwnerAgencyExternalId,
                                                        System.Diagnostics.TraceLevel.Info);


                return resource;
            }
            catch (Exception ex)
            {
                AddToLog(nameof(ProcessFireResponder), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }

            return new EmergencyResourceV1();
        }

        /// <summary>
        /// Uses the same precedence and the same shared _zalveroStatusList as ConvertCurInfoStatus:
        /// panic "N", then overdue "K", then a known CurrentUnitStatus, else empty with a warning.
        /// A non-numeric MINTOWARN throws inside the overdue check and leaves the result empty.
        /// </summary>
        private string ConvertFireInfoStatus(Fireinfo rFireInfo)
        {
            string melvatoSyncStatusCode = string.Empty;
            try
            {
                rFireInfo.AutoTrimFields = true;
                //check if panic
                if (!string.IsNullOrEmpty(rFireInfo.PanicDate))
                {
                    melvatoSyncStatusCode = "N";
                }
                //check if heard from
                else if (rFireInfo.MINTOWARN != System.String.Empty && rFireInfo.MINTOWARN != "0")
                {
                    // Example: MINTOWARN "30" with last contact 31 minutes ago gives "K"; 30
                    // minutes exactly is not overdue.
                    DateTime dtNow = DateTime.Now;
                    DateTime dtLastHeardFrom = DateTimeHelper.ConvertZalveroDate(rFireInfo.SinceorCheckedDate, rFireInfo.SinceorCheckedTime);
                    if (dtNow.Subtract(dtLastHeardFrom).TotalMinutes > System.Convert.ToInt32(rFireInfo.MINTOWARN))
                    {
                        melvatoSyncStatusCode = "K";
                    }
                }
                //finally status itself
                if (string.IsNullOrEmpty(melvatoSyncStatusCode))
                {
                    if (_zalveroStatusList.ContainsKey(rFireInfo.CurrentUnitStatus))
                    {
                        melvatoSyncStatusCode = rFireInfo.CurrentUnitStatus;
                    }
                    else
                    {
                        AddToLog(nameof(ConvertFireInfoStatus)
                            , "Unknown Status-" + rFireInfo.CurrentUnitStatus, System.Diagnostics.TraceLevel.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                AddToLog(nameof(ConvertFireInfoStatus), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }
            return melvatoSyncStatusCode;
        }

        /// <summary>
        /// Builds the fire location text the same way as FormatCurInfoLocation, but reads
        /// CurLocation rather than Location. When nothing else was built it uses the fire table
        /// duty ("4800") and station ("4850") descriptions, and it falls back to a single fixed
        /// message. An exception is logged and the partial text is returned.
        /// </summary>
        private string FormatFireInfoLocation(Fireinfo fireInfoRec)
        {
            string routeLocation = string.Empty;
            string currentJurisdiction = string.Empty;
            string currentLocation = string.Empty;
            string streetNum = string.Empty;
            string streetPreDir = string.Empty;
            string streetName = string.Empty;
            string streetSuf = string.Empty;
            string streetPostDir = string.Empty;
            string aptNumber = string.Empty;
            string intersectStreetNum = string.Empty;
            string intersectStreetPreDir = string.Empty;
            string intersectStreetName = string.Empty;
            string intersectStreetSuf = string.Empty;
            string intersectStreetPostDir = string.Empty;
            string intersectRouteNum = string.Empty;

            try
            {
                fireInfoRec.AutoTrimFields = true;

                //First check if there is an altlocation set. If there is, use that information
                if (fireInfoRec.AltLocationSetYN == "Y")
                {
                    currentJurisdiction = fireInfoRec.CurJurisdiction;
                    // The fire record's current location comes from CurLocation, which becomes the
                    // " - " prefix below.
                    currentLocation = fireInfoRec.CurLocation;
                    streetNum = fireInfoRec.StreetNum;
                    streetPreDir = fireInfoRec.StreetPreDir;
                    streetName = fireInfoRec.StreetName;
                    streetSuf = fireInfoRec.StreetSuf;
                    streetPostDir = fireInfoRec.StreetPostDir;
                    aptNumber = fireInfoRec.StreetApt;
                    intersectStreetNum = fireInfoRec.IStreetNum;
                    intersectStreetPreDir = fireInfoRec.IStreetPreDir;
                    intersectStreetName = fireInfoRec.iStreetName;
                    intersectStreetSuf = fireInfoRec.iStreetSuf;
                    intersectStreetPostDir = fireInfoRec.IStreetPostDir;
                    intersectRouteNum = fireInfoRec.IStreetApt;

                    if (!string.IsNullOrEmpty(streetName))
                    {
                        routeLocation = streetNum + " " + streetPreDir + " " + streetName + " " + streetSuf + " "
                            + streetPostDir + " " + aptNumber;
                        // Collapses runs of whitespace left by empty parts and trims the result,
                        // as in the police version.
                        routeLocation = Regex.Replace(routeLocation, "\\s{2,}", " "); //Remove multiple spaces
                        routeLocation = routeLocation.Trim();
                    }
                    if (!string.IsNullOrEmpty(intersectStreetName))
                    {
                        string strRouteLocationIntersection = intersectStreetNum + " " + intersectStreetPreDir + " "
                        + intersectStreetName + " " + intersectStreetSuf + " " + intersectStreetPostDir + " "
                        + intersectRouteNum;
                        strRouteLocationIntersection = Regex.Replace(strRouteLocationIntersection, "\\s{2,}", " "); //Remove multiple spaces
                        strRouteLocationIntersection = strRouteLocationIntersection.Trim();
                        routeLocation = routeLocation + " and " + strRouteLocationIntersection;
                    }
                }

                if (!string.IsNullOrEmpty(currentLocation))
                {
                    routeLocation = currentLocation + " - " + routeLocation;
                }

                string AgencyCode = string.Empty;
                //When an OCN or Unit exists, find the AgencyCode to display corresponding MPSCode description
                using (CaseNumberManager cnm = new CaseNumberManager(_quasaLin))
                {
                    // Call number first, then unit code, both with department "F". The code feeds
                    // only the duty and station lookups.
                    if (!string.IsNullOrWhiteSpace(fireInfoRec.ONCALLNUM))
                    {
                        AgencyCode = cnm.GetAgencyCodeForCallNumber(fireInfoRec.ONCALLNUM, "F", "");
                    }
                    else if (!string.IsNullOrWhiteSpace(fireInfoRec.UnitCode))
                    {
                        AgencyCode = cnm.GetAgencyCodeForUnit(fireInfoRec.UnitCode, "F");
                    }
                    else
                    {
                        AddToLog(nameof(FormatCurInfoLocation), "Unable to find agencyCode from FireInfo Record Status-" + fireInfoRec.CurrentUnitStatus, System.Diagnostics.TraceLevel.Error);
                    }
                }

                //Next check for Duty and Station
                if (string.IsNullOrEmpty(routeLocation))
                {
                    // Duty and station are consulted only when no alternate location text exists.
                    // Both are used when present, joined with " - ", for example "DAY SHIFT -
                    // STATION 3".
                    if (!string.IsNullOrEmpty(fireInfoRec.DutyCode))
                    {
                        routeLocation = _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "4800", fireInfoRec.DutyCode, AgencyCode);
                    }
                    if (!string.IsNullOrEmpty(fireInfoRec.Station))
                    {
                        if (string.IsNullOrEmpty(routeLocation))
                        {
                            // Station alone becomes the whole text when there is no duty
                            // description.
                            routeLocation = _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "4850", fireInfoRec.Station, AgencyCode);
                        }
                        else
                        {
                            routeLocation = routeLocation + " - " + _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "4850", fireInfoRec.Station, AgencyCode);
                        }
                    }
                }  

                string comments = string.Empty;
                // CurComments is preferred over Comments; either is appended with " - " or stands
                // alone.
                if (!string.IsNullOrEmpty(fireInfoRec.CurComments))
                {
                    comments = fireInfoRec.CurComments;
                }
                else
                {
                    comments = fireInfoRec.Comments;
                }
                if (!string.IsNullOrEmpty(comments))
                {
                    if (!string.IsNullOrEmpty(routeLocation))
                    {
                        routeLocation = routeLocation + " - " + comments;
                    }
                    else
                    {
                        routeLocation = comments;
                    }
                }

                if (string.IsNullOrEmpty(routeLocation))
                {
                    // A single fallback message, with no unassigned-state messages as in the
                    // police version.
                    routeLocation = "No duty or station or location info found";
                }
            }
            catch (Exception ex)
            {
                AddToLog(nameof(FormatFireInfoLocation), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }

            return routeLocation;
        }

        /// <summary>
        /// Returns every status in _zalveroStatusList when the resend interval has passed, measured
        /// either from the last call here or from lastRunDateTime; otherwise it returns an empty
        /// list. Example with _resendInterval 15, last call at 10:00 and lastRunDateTime at 10:05:
        /// a call at 10:12 returns nothing, and a call at 10:16 passes 10:15 and returns all
        /// statuses.
        /// </summary>
        internal List<StatusV1> GetStatusList(DateTimeOffset lastRunDateTime)
        {
            List<StatusV1> statusList = new List<StatusV1>();
            try
            {
                int compareVal1 = DateTimeOffset.Compare(System.DateTimeOffset.Now, _lastStatusUpdate.AddMinutes(_resendInterval));
                int compareVal2 = DateTimeOffset.Compare(System.DateTimeOffset.Now, lastRunDateTime.AddMinutes(_resendInterval));
                // Either test alone is enough. Compare returns a positive value only when now is
                // strictly later than the deadline.
                if (compareVal1 > 0 || compareVal2 > 0)
                {
                    // Every entry goes out. The order follows the enumeration of
                    // _zalveroStatusList.
                    foreach (var status in _zalveroStatusList)
                    {
                        statusList.Add(status.Value);
                    }
                }
                // The stamp is refreshed on every call, even one that returned nothing. Calls
                // arriving more often than the interval therefore keep the first test false, and
                // sending then depends on lastRunDateTime.
                _lastStatusUpdate = System.DateTimeOffset.Now;
            }
            catch (Exception ex)
            {
                AddToLog(nameof(GetStatusList), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }
            return statusList;
        }

        /// <summary>
        /// Builds the external user reference: "P" gives a "P-" prefix and every other value gives
        /// "F-". The ID is trimmed, so " 123 " becomes "P-123". A null personnelID throws here,
        /// because there is no check and no try block.
        /// </summary>
        private string ConvertUserIDToExternalRefID(string personnelID, string pOrF = "P")
        {
            string extRefID = string.Empty;

            //Check first which department it is.
            if (pOrF == "P")
            {
                extRefID = "P-" + personnelID.Trim();
            }
            else
            {
                extRefID = "F-" + personnelID.Trim();
            }

            return extRefID;
        }

        /// <summary>
        /// Returns (city, state, zip) for a jurisdiction code from MPS codes table "JR", using
        /// Desc, A2 in upper case and A10. An empty code returns three empty strings without a
        /// lookup. A missing record is logged as an error and also gives empty strings. An
        /// exception is logged and returns whatever parts were already set.
        /// </summary>
        private (string, string, string) GetCityStateZipFromJurisdiction(string jurValue)
        {
            string _city = string.Empty, _state = string.Empty, _zip = string.Empty, agencyCode = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(jurValue))
                {
                    return (_city, _state, _zip);
                }
                // agencyCode is never assigned in this method, so the lookup always gets its
                // initial value.
                Mpscodes agencyForUnit = (Mpscodes)_lookupDataManager.GetLookupRecord(LookupTableType.MPSCodes, "JR", jurValue, agencyCode);
                if (agencyForUnit != null)
                {
                    agencyForUnit.AutoTrimFields = true;
                    _city = agencyForUnit.Desc;
                    // A null A2 would throw here and be caught, leaving the city set but state and
                    // zip empty.
                    _state = agencyForUnit.A2.ToUpper();
                    _zip = agencyForUnit.A10;
                    agencyForUnit?.Dispose();
                    agencyForUnit = null;
                }
                else
                {
                    AddToLog(nameof(GetCityStateZipFromJurisdiction), "Unable to find Jurisdiction table value matching " + jurValue, System.Diagnostics.TraceLevel.Error);
                }
            }
            catch (Exception ex)
            {
                AddToLog(nameof(GetCityStateZipFromJurisdiction), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }
            return (_city, _state, _zip);
        }

        /// <summary>
        /// Returns the MPS code records of one table for the department's agency. The filter keeps
        /// active records only when activeOnly is set, and only records with a non-blank key and
        /// description that were modified after the given date and time. An exception is logged and
        /// the records collected so far are returned.
        /// </summary>
        private List<Mpscodes> GetMPSCodesTable(string tableNumber, bool activeOnly, string zalveroDate, string zalveroTime)
        {
            List<Mpscodes> MPSCodesTableList = new List<Mpscodes>();
            string agencyCode;

            // This call is outside the try block, so a failure getting the department agency
            // reaches the caller.
            agencyCode = _quasaLin.GetDepartmentAgency();
            try
            {
                ICollection<Mpscodes> rsMPSCodeTable = _lookupDataManager.GetTableListMpscodes(tableNumber, agencyCode);
                if (rsMPSCodeTable != null)
                {
                    foreach (Mpscodes curMPSCodeRec in rsMPSCodeTable)
                    {
                        curMPSCodeRec.AutoTrimFields = true;
                        // With activeOnly true, only records whose AorI is "A" pass; with
                        // activeOnly false, every record passes.
                        if (((curMPSCodeRec.AorI == "A" 
                            && activeOnly != false)) || !activeOnly)
                        {
                            // Date and time are joined and compared ordinally, and only strictly
                            // later stamps pass. This orders by time only when both stamps share
                            // one fixed-width, largest-unit-first format. A record whose stamp
                            // equals the given one is left out.
                            if (curMPSCodeRec.KeyCode.Trim() != "" && curMPSCodeRec.Desc.Trim() != ""
                                && string.CompareOrdinal((curMPSCodeRec.ModifiedDate + curMPSCodeRec.ModifiedTime)
                                    , (zalveroDate + zalveroTime)) > 0)
                            {
                                MPSCodesTableList.Add(curMPSCodeRec);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddToLog(nameof(GetMPSCodesTable), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }
            return MPSCodesTableList;
        }

        /// <summary>
        /// Sends each message to up to two places: as a TraceWriteEventArgs on the event board when
        /// _postEvents is set, and to Serilog when _logger is not null. Neither depends on the
        /// other, so a message can go to both, one, or neither.
        /// </summary>
        private void AddToLog(string methodName, string message, System.Diagnostics.TraceLevel traceLevel)
        {
            string sourceName = nameof(DranoRo);

            if (_postEvents)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(sourceName, methodName, message, traceLevel));
            }
            if (_logger != null)
            {
                // The check is on _logger, but the write goes through Serilog's static Log at
                // Information level whatever traceLevel is. The level appears only inside the
                // message text.
                Log.Information(sourceName + "-" + methodName + "-" + traceLevel.ToString() + "-" + message);
            }
        }

        /// <summary>
        /// Splits a DateTimeOffset into the date, time and seconds strings produced by
        /// DateTimeHelper. If a conversion throws, the parts not yet produced come back empty, and
        /// the error is logged.
        /// </summary>
        private (string date, string time, string ms) GetZALVERODateTime(System.DateTimeOffset dateTimeOffset)
        {
            string zalveroDateString = string.Empty;
            string zalveroTimeString = string.Empty;
            string zalveroSecondsString = string.Empty;
            try
            {

                // LocalDateTime converts the instant to this machine's time zone, so two offsets
                // for the same instant give the same strings.
                System.DateTime currentDateTime = dateTimeOffset.LocalDateTime;
                zalveroDateString = DateTimeHelper.ConvertToZalveroDate(currentDateTime);
                zalveroTimeString = DateTimeHelper.ConvertToZalveroTime(currentDateTime);
                zalveroSecondsString = DateTimeHelper.ConvertToZalveroSeconds(currentDateTime);
            }
            catch (Exception ex)
            {
                AddToLog(nameof(GetZALVERODateTime), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }

            return (zalveroDateString, zalveroTimeString, zalveroSecondsString);
        }
    }
}
