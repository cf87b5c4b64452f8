/*
 * Turns the in-memory collections of open and removed calls into IncidentV1 objects. It reads each
 * call's record from the DISPATCH data file and adds the call's dispatched resources, narratives,
 * links, vehicles, parties, hazards and lookup descriptions. GetCallList drives the work: for each
 * changed call it calls GetPouDispList, GetCallNarrativeList and helpers from elsewhere in the
 * class, and InterpretCallStatus folds the police, fire and EMS statuses into one code. Each
 * reader opens its file read-only, positions on the call number and walks forward until the call
 * number changes, then closes and disposes the file and buffer in finally. Removed calls are taken
 * out of _zalveroCallRemoveList as they are handled, so a later run does not see them again.
 */
using Melvato.Connector.DTO.Models;
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        /// <summary>
        /// GetCallList reads and translate all open call records using the time in the zalveroCallList
        /// hash

        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, IncidentV1> GetCallList(DateTimeOffset lastRunDateTime)
        {
            // On the first run after _initializeCallList is set, the caller's timestamp is
            // replaced by a fixed early date, so every entry in _zalveroCallList passes the
            // modified-time filter. Clearing the flag makes later runs incremental, returning only
            // calls changed since the given time.
            if (_initializeCallList)
            {
                lastRunDateTime = DateTimeOffset.Parse("01/01/2000");
                _initializeCallList = false;
            }
            // The filter is deferred and only runs when the foreach below enumerates it, inside
            // the try blocks. The comparison is strictly greater, so a call whose ModifiedDateTime
            // equals lastRunDateTime exactly is not returned.
            var openCallsToReturn = _zalveroCallList.Where(x => x.Value.ModifiedDateTime > lastRunDateTime);
            // The result is keyed by each incident's ExternalId. A later mapping with the same key
            // replaces the earlier one, both here and in the removal loop.
            Dictionary<string, IncidentV1> retList = new Dictionary<string, IncidentV1>();

            try
            {
                if (openCallsToReturn != null || _zalveroCallRemoveList.Count > 0)
                {

                    // One DISPATCH file handle and one reusable record buffer serve both the
                    // modified-call loop and the removal loop. Both are released in the finally
                    // block below, whether or not an exception occurs.
                    DispatchDALC? ocallRecords = null;

                    Dispatch? lrecord = null;

                    try
                    {
                        lrecord = new Dispatch();
                        lrecord.AutoTrimFields = true;
                        ocallRecords = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH"), String.Empty, true, BtrFileMode.ReadOnly, -1, " ");


                        if (ocallRecords != null)
                        {
                            string etype = string.Empty;
                            // Entries with no OpenCallRec are skipped without a log entry, because
                            // the call number used as the lookup key comes from that record.
                            foreach (var callItem in openCallsToReturn)
                            {
                                if (callItem.Value != null && callItem.Value.OpenCallRec != null)
                                {
                                    // The buffer is cleared and only CallNum is set before
                                    // GetEqual. This makes the key come from this call alone, so
                                    // no field read for the previous call carries into this
                                    // lookup.
                                    lrecord.tClearRec();
                                    lrecord.CallNum = callItem.Value.OpenCallRec.CallNum;
                                    if (ocallRecords.GetEqual(ref lrecord) == BtrStatus.Success)
                                    {


                                        // Location is taken to be non-null after mapping. City and
                                        // state come from Item1 and Item2 of the tuple returned
                                        // for the record's jurisdiction.
                                        IncidentV1 i = ZalveroMapper.MapCallRecord(lrecord);
                                        
                                        var px = GetCityStateZipFromJurisdiction(lrecord.Jurisdiction);
                                        i.Location!.City =  px.Item1;
                                        i.Location.State = px.Item2;
                                        // Both ID lists start empty for each incident and are
                                        // filled below with Contains checks, so each unit,
                                        // resource key or agency reference appears at most once.
                                        i.ResponderAgenciesExternalIds = new List<string>();
                                        i.ResponderEmergencyResourceExternalIds = new List<string>();
                                        // Each dispatched-resource row is handled one of two ways.
                                        // A row with a unit is matched to a responder by unit ID;
                                        // a row without a unit is matched by its officer pair.
                                        foreach (Poudisp item in GetPouDispList(callItem.Value.OpenCallRec.CallNum))
                                        {
                                            item.AutoTrimFields = true;
                                            if (!string.IsNullOrWhiteSpace(item.Unit))
                                            {
                                                // The responder must be the same unit and be on this
                                                // call number, both compared after Trim.
                                                // FirstOrDefault on a key/value sequence gives a
                                                // default pair whose Value is null when nothing
                                                // matches, which is what the next check tests.
                                                var rec = _zalveroResponderList.Where(x => x.Value.UnitID.Trim() == item.Unit.Trim() && x.Value.OnCallNumber.Trim() == callItem.Value.OpenCallRec.CallNum.Trim()).FirstOrDefault();
                                                if (rec.Value != null)
                                                {
                                                    // The agency lookup runs only the first time a unit
                                                    // is added, so a unit that appears on several rows
                                                    // contributes its agency once.
                                                    if ((!i.ResponderEmergencyResourceExternalIds.Contains(item.Unit)))
                                                    {
                                                        i.ResponderEmergencyResourceExternalIds.Add(item.Unit);
                                                        // An officer on the row takes precedence: the agency
                                                        // comes from GetExtAgencyRefForUserID with type "P".
                                                        // Only when Officer1 is empty does the responder's
                                                        // PorF letter choose the jurisdiction passed to
                                                        // GetUserOwnerExtAgencyRef.
                                                        if (!string.IsNullOrEmpty(item.Officer1))
                                                        {
                                                            var externalAgencyRef = GetExtAgencyRefForUserID(item.Officer1,"P");
                                                            if (!string.IsNullOrWhiteSpace(externalAgencyRef))
                                                            {
                                                                if (!i.ResponderAgenciesExternalIds.Contains(externalAgencyRef))
                                                                {
                                                                    i.ResponderAgenciesExternalIds.Add(externalAgencyRef);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // A blank agency reference adds nothing to the list
                                                                // and is only logged at Verbose level.
                                                                AddToLog("GetCallList",  $"Couldn't find External AgencyRefForUserID for{item.CallNum}-{item.Officer1}", TraceLevel.Verbose);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (rec.Value.PorF == "P")
                                                            {
                                                                // "P" responders take the jurisdiction from
                                                                // CurInfoRec. The "F" and "E" branches below both
                                                                // take it from FireInfoRec and differ only in the
                                                                // type letter passed.
                                                                var externalAgencyRef = GetUserOwnerExtAgencyRef(rec.Value.CurInfoRec.Jurisdiction, "", "P");
                                                                if (!string.IsNullOrWhiteSpace(externalAgencyRef))
                                                                {
                                                                    if (!i.ResponderAgenciesExternalIds.Contains(externalAgencyRef))
                                                                    {
                                                                        i.ResponderAgenciesExternalIds.Add(externalAgencyRef);
                                                                    }
                                                                }

                                                            }
                                                            else
                                                            if (rec.Value.PorF == "F")
                                                            {
                                                                var externalAgencyRef = GetUserOwnerExtAgencyRef(rec.Value.FireInfoRec.Jurisdiction, "", "F");
                                                                if (!string.IsNullOrWhiteSpace(externalAgencyRef))
                                                                {
                                                                    if (!i.ResponderAgenciesExternalIds.Contains(externalAgencyRef))
                                                                    {
                                                                        i.ResponderAgenciesExternalIds.Add(externalAgencyRef);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            if (rec.Value.PorF == "E")
                                                            {
                                                                var externalAgencyRef = GetUserOwnerExtAgencyRef(rec.Value.FireInfoRec.Jurisdiction, "", "E");
                                                                if (!string.IsNullOrWhiteSpace(externalAgencyRef))
                                                                {
                                                                    if (!i.ResponderAgenciesExternalIds.Contains(externalAgencyRef))
                                                                    {
                                                                        i.ResponderAgenciesExternalIds.Add(externalAgencyRef);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A row with no unit is matched only against "P"
                                                // responders on this call whose CurInfoRec Officer1
                                                // and Officer2 equal the row's officers. At least
                                                // one of the two officers must be present on the
                                                // row.
                                                if (!string.IsNullOrWhiteSpace(item.Officer1) || !string.IsNullOrWhiteSpace(item.Officer2))
                                                {
                                                    var rec = _zalveroResponderList.Where(x => x.Value.PorF == "P" && x.Value.CurInfoRec.Officer1.Trim() == item.Officer1.Trim() && x.Value.CurInfoRec.Officer2 == item.Officer2.Trim() && x.Value.OnCallNumber.Trim() == callItem.Value.OpenCallRec.CallNum.Trim()).FirstOrDefault();
                                                    if (rec.Value != null)
                                                    {
                                                        // The resource ID is built from the matched
                                                        // responder's own fields. For example, CODETYPE "A",
                                                        // KeyCode "12" and Shift "3" give "NU-A123". It is
                                                        // deduplicated the same way as unit IDs.
                                                        string key = $"NU-{rec.Value.CurInfoRec.CODETYPE}{rec.Value.CurInfoRec.KeyCode}{rec.Value.CurInfoRec.Shift}";
                                                        if ((!i.ResponderEmergencyResourceExternalIds.Contains(key)))
                                                        {
                                                            i.ResponderEmergencyResourceExternalIds.Add(key);
                                                            if (!string.IsNullOrEmpty(item.Officer1))
                                                            {
                                                                var externalAgencyRef = GetExtAgencyRefForUserID(item.Officer1, "P");
                                                                if (!string.IsNullOrWhiteSpace(externalAgencyRef))
                                                                {
                                                                    if (!i.ResponderAgenciesExternalIds.Contains(externalAgencyRef))
                                                                    {
                                                                        i.ResponderAgenciesExternalIds.Add(externalAgencyRef);
                                                                    }

                                                                }
                                                            }
                                                            else
                                                            {
                                                                // When Officer1 is empty, the agency fallback has
                                                                // the same PorF branches as the unit branch above.
                                                                if (rec.Value.PorF == "P")
                                                                {
                                                                    var externalAgencyRef = GetUserOwnerExtAgencyRef(rec.Value.CurInfoRec.Jurisdiction, "", "P");
                                                                    if (!string.IsNullOrWhiteSpace(externalAgencyRef))
                                                                    {
                                                                        if (!i.ResponderAgenciesExternalIds.Contains(externalAgencyRef))
                                                                        {
                                                                            i.ResponderAgenciesExternalIds.Add(externalAgencyRef);
                                                                        }
                                                                    }

                                                                }
                                                                else
                                                                if (rec.Value.PorF == "F")
                                                                {
                                                                    var externalAgencyRef = GetUserOwnerExtAgencyRef(rec.Value.FireInfoRec.Jurisdiction, "", "F");
                                                                    if (!string.IsNullOrWhiteSpace(externalAgencyRef))
                                                                    {
                                                                        if (!i.ResponderAgenciesExternalIds.Contains(externalAgencyRef))
                                                                        {
                                                                            i.ResponderAgenciesExternalIds.Add(externalAgencyRef);
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                if (rec.Value.PorF == "E")
                                                                {
                                                                    var externalAgencyRef = GetUserOwnerExtAgencyRef(rec.Value.FireInfoRec.Jurisdiction, "", "E");
                                                                    if (!string.IsNullOrWhiteSpace(externalAgencyRef))
                                                                    {
                                                                        if (!i.ResponderAgenciesExternalIds.Contains(externalAgencyRef))
                                                                        {
                                                                            i.ResponderAgenciesExternalIds.Add(externalAgencyRef);
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        AddToLog("GetCallList", $"Couldn't find Emergency Resource External ID for{item.CallNum}-{item.Seq}", TraceLevel.Verbose);
                                                    }

                                                }
                                                else
                                                {
                                                    // A row with neither a unit nor an officer adds
                                                    // nothing to the incident.
                                                    AddToLog("GetCallList", $"No unit, officer1 or officer2 found for PouDisp record -{item.CallNum}-{item.Seq}", TraceLevel.Verbose);
                                                }
                                            }

                                        }
                                        // The dispatching agency comes from the call taker's user
                                        // ID, looked up with type "P".
                                        i.DispatchAgencyExternalId = GetExtAgencyRefForUserID(lrecord.CallTakerID,"P");
                                        // A CompleteYN of "Y" or "F" fixes the status to "CC". Any
                                        // other value lets InterpretCallStatus derive the status
                                        // from the open-call record's per-discipline flags and
                                        // statuses.
                                        if (lrecord.CompleteYN == "Y" || lrecord.CompleteYN == "F")
                                        {
                                            i.StatusExternalId = "CC";
                                        }
                                        else
                                        {
                                            i.StatusExternalId = InterpretCallStatus(callItem.Value.OpenCallRec);
                                        }
                                        // The discipline is picked by first match in police, fire,
                                        // EMS order, so a call flagged for both police and fire is
                                        // reported as Law. etype keeps the matching letter for the
                                        // agency-code lookup further down.
                                        if (callItem.Value.OpenCallRec.PoliceCallYN == "Y")
                                        {
                                            i.DisciplineType = DisciplineTypeV1.Law;
                                            etype = "P";
                                        }
                                        else
                                        if (callItem.Value.OpenCallRec.FireCallYN == "Y")
                                        {
                                            i.DisciplineType = DisciplineTypeV1.Fire;
                                            etype = "F";
                                        }
                                        else
                                        if (callItem.Value.OpenCallRec.EmsCallYN == "Y")
                                        {
                                            i.DisciplineType = DisciplineTypeV1.Ems;
                                            etype = "E";
                                        }
                                        else
                                        {
                                            i.DisciplineType = DisciplineTypeV1.Unknown;
                                        }

                                        // Both customer IDs are left as Guid.Empty on every
                                        // incident built here.
                                        i.CustomerAgencyId = Guid.Empty;
                                        i.CustomerId = Guid.Empty;
                                        // Narratives and links are read using IncidentNumber,
                                        // which the readers use as the call-number key.
                                        i.Narratives = GetCallNarrativeList(i.IncidentNumber);
                                        i.Links = GetCallLinkList(i.IncidentNumber);

                                        // The vehicle reader returns a tuple. Item1 is the vehicle
                                        // list, and Item2 and Item3 go into the party reader,
                                        // whose Item2 in turn goes to the hazard lookup. These
                                        // three calls must therefore run in this order.
                                        var r1 = GetCallVehicleList(i.IncidentNumber);
                                        i.Vehicles = r1.Item1;

                                        var r2 = GetCallPartyList(i.IncidentNumber, r1.Item2,r1.Item3);
                                        i.Names = r2.Item1;

                                        i.Alerts = GetHazardsForCall(lrecord.Jurisdiction,lrecord.StreetNum,lrecord.StreetPreDir,lrecord.StreetName,lrecord.StreetSuf, lrecord.StreetPostDir, lrecord.StreetApt, lrecord.SiteNum , r2.Item2);
                                        // The rows below are written to AdditionalData[0]. That is
                                        // this "Additional Details" section only when the mapped
                                        // incident has no earlier AdditionalData entries.
                                        i.AdditionalData.Add(new AdditionalDataV1(){Data=new List<DataPairV1>(), Header= "Additional Details"});

                                        string comments = string.Empty;
                                        // CaseNumberManager is disposed as soon as the agency code
                                        // for this call number and discipline letter has been
                                        // read. That value, held in comments, is passed as the
                                        // last argument to every zone description lookup below.
                                        using (CaseNumberManager cm = new CaseNumberManager(_quasaLin))
                                        {
                                            comments = cm.GetAgencyCodeForCallNumber(lrecord.CallNum, etype, "");
                                        }
                                        // Priority and Call Taker are always added. Zone,
                                        // District, Service Area and Special Reporting Area are
                                        // added only when the record has a value; each is resolved
                                        // through the Zone lookup table with its own two-letter
                                        // code.
                                        i.AdditionalData[0].Data.Add(new DataPairV1() { Label="Priority" ,Value =lrecord.Priority});
                                        i.AdditionalData[0].Data.Add(new DataPairV1() { Label="Call Taker" ,Value =_lookupDataManager.LookupOfficerNameByID(lrecord.CallTakerID)});
                                        if (!String.IsNullOrEmpty(lrecord.Zone))
                                        {
                                            i.AdditionalData[0].Data.Add(new DataPairV1() { Label = "Zone", Value = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Zone, "ZO", lrecord.Zone, comments) });
                                        }
                                        if (!String.IsNullOrEmpty(lrecord.District))
                                        {
                                            i.AdditionalData[0].Data.Add(new DataPairV1() { Label = "District", Value = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Zone, "FD", lrecord.District, comments) });
                                        }
                                        if (!String.IsNullOrEmpty(lrecord.ServiceArea))
                                        {
                                            i.AdditionalData[0].Data.Add(new DataPairV1() { Label = "Service Area", Value = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Zone, "ES", lrecord.ServiceArea, comments) });
                                        }
                                        if (!String.IsNullOrEmpty(lrecord.SRA))
                                        {
                                            i.AdditionalData[0].Data.Add(new DataPairV1() { Label = "Special Reporting Area", Value = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Zone, "SA", lrecord.SRA, comments) });
                                        }
                                        // Primary Officer falls back to Officer1 when
                                        // PrimaryOfficer is empty, and is left out when both are
                                        // empty.
                                        if (!String.IsNullOrEmpty(lrecord.PrimaryOfficer))
                                        {
                                            i.AdditionalData[0].Data.Add(new DataPairV1() { Label = "Primary Officer", Value = _lookupDataManager.LookupOfficerNameByID(lrecord.PrimaryOfficer) });
                                        }
                                        else if (!String.IsNullOrEmpty(lrecord.Officer1))
                                        {
                                            i.AdditionalData[0].Data.Add(new DataPairV1() { Label = "Primary Officer", Value = _lookupDataManager.LookupOfficerNameByID(lrecord.Officer1) });
                                        }




                                        // A second call that maps to the same ExternalId replaces
                                        // the first and logs a warning, instead of letting
                                        // Dictionary.Add throw.
                                        if (!retList.ContainsKey(i.ExternalId))
                                        {
                                            retList.Add(i.ExternalId, i);
                                            AddToLog("GetCallList", $"Adding to retList Call Number-{i.ExternalId}", TraceLevel.Verbose);
                                        }
                                        else
                                        {
                                            retList[i.ExternalId] = i;
                                            AddToLog("GetCallList", $"Found a duplicate Call Number-{callItem.Value.OpenCallRec.CallNum}", TraceLevel.Warning);
                                        }

                                    }
                                    else
                                    {
                                        // A call whose number is not in DISPATCH is logged and
                                        // left out of the result. This method does not remove it
                                        // from _zalveroCallList.
                                        AddToLog("GetCallList", $"Unable to Find Call Number-{callItem.Value.OpenCallRec.CallNum}", TraceLevel.Warning);
                                    }

                                }
                            }
                            // Removed calls are reported whatever lastRunDateTime is. TryRemove
                            // takes each entry out before its record is read, so a removal is
                            // handled by one run. If the key is already gone, cz stays null and
                            // the entry is skipped. A call not found in DISPATCH is logged and not
                            // kept for retry.
                            foreach (var val in _zalveroCallRemoveList)
                            {
                                CallDTO cz = null;
                                _zalveroCallRemoveList.TryRemove(val.Key, out cz);
                                if (cz != null)
                                {
                                    lrecord.tClearRec();
                                    lrecord.CallNum = val.Key;
                                    if (ocallRecords.GetEqual(ref lrecord) == BtrStatus.Success)
                                    {
                                        IncidentV1 i = ZalveroMapper.MapCallRecord(lrecord);
                                        var px = GetCityStateZipFromJurisdiction(lrecord.Jurisdiction);
                                        i.Location!.City = px.Item1;
                                        i.Location.State = px.Item2;
                                        i.ResponderAgenciesExternalIds = new List<string>();
                                        i.ResponderEmergencyResourceExternalIds = new List<string>();
                                        // Removed calls get a lighter mapping. Every row's unit is
                                        // added with no responder match or duplicate check. The
                                        // agency comes from Officer1 when present, otherwise from
                                        // the unit through GetExtAgencyRefForUnit.
                                        foreach (Poudisp item in GetPouDispList(cz.OpenCallRec.CallNum))
                                        {
                                            item.AutoTrimFields = true;
                                            i.ResponderEmergencyResourceExternalIds.Add(item.Unit);
                                            if (!string.IsNullOrEmpty(item.Officer1))
                                            {
                                                i.ResponderAgenciesExternalIds.Add(GetExtAgencyRefForUserID(item.Officer1,"P"));
                                            }
                                            else if (!string.IsNullOrEmpty(item.Unit))
                                            {
                                                i.ResponderAgenciesExternalIds.Add(GetExtAgencyRefForUnit(item.Unit));
                                            }

                                        }
                                        i.DispatchAgencyExternalId = GetExtAgencyRefForUserID(lrecord.CallTakerID,"P");
                                        if (lrecord.CompleteYN == "Y" || lrecord.CompleteYN == "F")
                                        {
                                            i.StatusExternalId = "CC";
                                        }
                                        else
                                        {
                                            i.StatusExternalId = InterpretCallStatus(cz.OpenCallRec);
                                        }
                                        // No discipline type or AdditionalData section is set for
                                        // a removed call. IsActive is set to false on the
                                        // incident.
                                        i.CustomerAgencyId = Guid.Empty;
                                        i.CustomerId = Guid.Empty;
                                        i.Narratives = GetCallNarrativeList(i.IncidentNumber);
                                        i.Links = GetCallLinkList(i.IncidentNumber);

                                        var r1 = GetCallVehicleList(i.IncidentNumber);
                                        i.Vehicles = r1.Item1;

                                        var r2 = GetCallPartyList(i.IncidentNumber, r1.Item2, r1.Item3);
                                        i.Names = r2.Item1;

                                        i.Alerts = GetHazardsForCall(lrecord.Jurisdiction, lrecord.StreetNum, lrecord.StreetPreDir, lrecord.StreetName, lrecord.StreetSuf, lrecord.StreetPostDir, lrecord.StreetApt, lrecord.SiteNum, r2.Item2);
                                        i.IsActive = false;

                                        // If the modified-call loop already added the same
                                        // ExternalId, this inactive version replaces it in the
                                        // result.
                                        if (!retList.ContainsKey(i.ExternalId))
                                        {
                                            retList.Add(i.ExternalId, i);
                                        }
                                        else
                                        {
                                            retList[i.ExternalId] = i;
                                            AddToLog("GetCallList", $"Deleting Call List Found a duplicate Call Number-{val.Value.OpenCallRec.CallNum}", TraceLevel.Warning);
                                        }

                                    }
                                    else
                                    {
                                        AddToLog("GetCallList", $"Unable to Find Call Number-{cz.OpenCallRec.CallNum}", TraceLevel.Warning);
                                    }

                                }
                            }
                        }
                        

                    }
                    catch (Exception e)
                    {
                        // A database or mapping error ends both loops at that point. The exception
                        // is logged with a separate "GetCallList-DB" source, and the incidents
                        // added so far are still returned.
                        AddToLog("GetCallList-DB", e.ToString(), TraceLevel.Error);
                    }
                    finally
                    {
                        // The file is closed only if it is still open. The file object and the
                        // record buffer are then both disposed, even after an exception.
                        if (ocallRecords != null)
                        {
                            if (ocallRecords.FileIsOpen)
                            {
                                ocallRecords.CloseFile();
                            }
                            ocallRecords.Dispose();
                            ocallRecords = null;
                        }
                        if (lrecord != null)
                        {
                            lrecord.Dispose();
                            lrecord = null;
                        }
                    }

                }
                else
                {
                    AddToLog("GetCallList", $"No modified calls found", TraceLevel.Verbose);

                }
            }
            catch (Exception e)
            {
                // This outer handler covers failures outside the database block, such as
                // evaluating the removal-list count. The caller still receives retList.
                AddToLog("GetCallList", e.ToString(), TraceLevel.Error);
            }

            return retList;
        }

        /// <summary>
        /// This reads the call numbers of the open calls.
        /// </summary>
        /// <param name="lastDateTime">not implemented here.</param>
        /// <returns></returns>
        internal List<string> GetCallExistenceCheckList( DateTimeOffset lastDateTime)
        {
            // lastDateTime is not used. Every key whose entry has an open-call record is returned,
            // whatever its modified time.
            List<string> retList = new List<string>();
            try
            {


                foreach (var item in _zalveroCallList)
                {
                    if (item.Value != null && item.Value.OpenCallRec != null)
                    {
                        retList.Add(item.Key);

                    }
                }
            }
            catch (Exception e)
            {
                // If enumeration throws, the error is logged and the keys gathered so far are
                // returned.
                AddToLog("GetCallExistenceCheckList", e.ToString(), TraceLevel.Error);
            }
            return retList;

        }



        /// <summary>
        /// Create a single status based on multiple police/fire/ems status
        /// </summary>
        /// <param name="openCallRec"></param>
        /// <returns></returns>
        internal string InterpretCallStatus(OpenCall openCallRec)
        {
            // The checks run in priority order and the first group that matches wins. "CS" is
            // returned when any discipline has arrived with a status other than "V". Next is "CA"
            // when any requested discipline has a status other than "P" or "V". Last is "CP" when
            // any requested discipline has status "P". The arrival test does not look at the
            // CallYN flags.
            string retString = string.Empty;
            if ((openCallRec.PoliceArrivedYN == "Y" && openCallRec.PoliceStatus != "V") ||
                (openCallRec.FireArrivedYN == "Y" && openCallRec.FireStatus != "V") ||
                (openCallRec.EmsArrivedYN == "Y" & openCallRec.EmsStatus != "V"))
            {
                retString = "CS";
            }
            else if ((openCallRec.PoliceCallYN == "Y" && openCallRec.PoliceStatus != "P") && openCallRec.PoliceStatus != "V" ||
            (openCallRec.FireCallYN == "Y" && openCallRec.FireStatus != "P" && openCallRec.FireStatus != "V") ||
            (openCallRec.EmsCallYN == "Y" && openCallRec.EmsStatus != "P" && openCallRec.EmsStatus != "V"))
            {

                retString = "CA";
            }
            else if ((openCallRec.PoliceCallYN == "Y" && openCallRec.PoliceStatus == "P")
                || (openCallRec.FireCallYN == "Y" && openCallRec.FireStatus == "P")
                || (openCallRec.EmsCallYN == "Y" && openCallRec.EmsStatus == "P"))
            {
                retString = "CP";

            }
            // Reaching here means every requested discipline has status "V", because any other
            // status was caught above. Police and fire set "CV". The EMS check applies only when
            // an earlier discipline already gave "CV" or neither police nor fire was requested.
            if (retString == string.Empty)
            {
                if (openCallRec.PoliceCallYN == "Y" && openCallRec.PoliceStatus == "V")
                {
                    retString = "CV";
                }
                if (openCallRec.FireCallYN == "Y")
                {
                    if (openCallRec.FireStatus == "V")
                    {
                        retString = "CV";
                    }
                    else
                    {
                        retString = string.Empty;
                    }
                }

                if ((retString != string.Empty || (openCallRec.PoliceCallYN != "Y" && openCallRec.FireCallYN != "Y")) && openCallRec.EmsCallYN == "Y")
                {
                    if (openCallRec.EmsStatus == "V")
                    {
                        retString = "CV";
                    }
                    else
                    {
                        retString = string.Empty;
                    }
                }

                // For example, police and fire both requested with status "V" and no arrivals give
                // "CV". A record with no discipline requested leaves the string empty and ends as
                // "CP".
                if (retString == string.Empty)
                {
                    retString = "CP";
                }
            }



            return retString;

        }
        /// <summary>
        /// GetPouDispList returns entire list of resources from Pou Disp file
        /// </summary>
        /// <param name="callNumber"></param>
        /// <returns></returns>
        internal List<Poudisp> GetPouDispList(String callNumber)
        {
            // The result is empty if the file cannot be opened or has no rows for the call. Errors
            // are logged, not thrown.
            List<Poudisp> retPouDispList = new List<Poudisp>();
            PoudispDALC? PoulDispDalc = null;

            Poudisp? pouDispRecord = null;

            try
            {
                pouDispRecord = new Poudisp();
                pouDispRecord.AutoTrimFields = true;
                // The file is opened read-only on each call. GetCallList therefore opens and
                // closes POUDISP once for every call it processes.
                PoulDispDalc = new PoudispDALC(_quasaLin.DataFilePath("POUDISP"), String.Empty, true, BtrFileMode.ReadOnly, -1, " ");

                if (PoulDispDalc != null)
                {
                    // Clearing the buffer and setting CallNum makes GetGreaterOrEqual land on the
                    // first row for this call number. The loop stops at the first failed read or
                    // the first row with a different call number, so it depends on one call's rows
                    // being adjacent in key order.
                    pouDispRecord.tClearRec();
                    pouDispRecord.CallNum = callNumber;
                    PoulDispDalc.GetGreaterOrEqual(ref pouDispRecord);

                    while (PoulDispDalc.LastStatus == BtrStatus.Success && pouDispRecord.CallNum == callNumber)
                    {
                        // Each row is copied with tClone into a new Poudisp, because pouDispRecord
                        // is the buffer that GetNext overwrites and that finally disposes.
                        Poudisp p = new Poudisp();
                        p.tClone(pouDispRecord);
                        retPouDispList.Add(p);
                        p = null;
                        PoulDispDalc.GetNext(ref pouDispRecord);
                    }
                }

            }
            catch (Exception e)
            {
                AddToLog("GetPouDispList", e.ToString(), TraceLevel.Error);
            }
            finally
            {

                // The file is closed if still open and disposed along with the buffer, whether the
                // scan finished or threw.
                if (PoulDispDalc != null)
                {
                    if (PoulDispDalc.FileIsOpen)
                    {
                        PoulDispDalc.CloseFile();
                    }
                    PoulDispDalc.Dispose();
                    PoulDispDalc = null;
                }
                if (pouDispRecord != null)
                {
                    pouDispRecord.Dispose();
                    pouDispRecord = null;
                }

            }

            return retPouDispList;
        }






        /// <summary>
        /// Reads every narrative row for a call number from CALLNARR in key order and maps each one
        /// to NarrativeV1. EditedBy is set to the officer name found for the row's ModifiedID.
        /// Errors are logged, and the narratives read so far are returned.
        /// </summary>
        internal List<NarrativeV1> GetCallNarrativeList(String callNumber)
        {
            List<NarrativeV1> retCallNarrativeList = new List<NarrativeV1>();
            CallnarrDALC? callNarratives = null;

            Callnarr? callNarrRecord = null;
            try
            {
                callNarrRecord = new Callnarr();
                callNarrRecord.AutoTrimFields = true;
                callNarratives = new CallnarrDALC(_quasaLin.DataFilePath("CALLNARR"), String.Empty, true, BtrFileMode.ReadOnly, -1, " ");

                if (callNarratives != null)
                {

                    // The buffer was just constructed, so only CallNum is set before
                    // GetGreaterOrEqual positions at the first row for the call.
                    callNarrRecord.CallNum = callNumber;
                    callNarratives.GetGreaterOrEqual(ref callNarrRecord);

                    // The scan stops at the first failed read or the first row for another call
                    // number, the same stop rule as in GetPouDispList.
                    while (callNarratives.LastStatus == BtrStatus.Success && callNarrRecord.CallNum == callNumber)
                    {
                        NarrativeV1 n = ZalveroMapper.MapCallNarrativeRecord(callNarrRecord);
                        n.EditedBy = _lookupDataManager.LookupOfficerNameByID(callNarrRecord.ModifiedID);
                        retCallNarrativeList.Add(n);
                        n = null;
                        callNarratives.GetNext(ref callNarrRecord);
                    }
                }

            }
            catch (Exception e)
            {
                AddToLog("GetCallNarrativeList", e.ToString(), TraceLevel.Error);
            }
            finally
            {

                // The file and buffer are released here on every path, so each call to this method
                // opens and closes CALLNARR once.
                if (callNarratives != null)
                {
                    if (callNarratives.FileIsOpen)
                    {
                        callNarratives.CloseFile();
                    }
                    callNarratives.Dispose();
                    callNarratives = null;
                }
                if (callNarrRecord != null)
                {
                    callNarrRecord.Dispose();
                    callNarrRecord = null;
                }

            }
            return retCallNarrativeList;
        }

    }
}
