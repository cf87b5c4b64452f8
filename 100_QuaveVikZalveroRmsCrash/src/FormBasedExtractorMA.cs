/*
 * Builds a CrashReport for one accident case by reading record files through DALC objects and
 * copying their fields into the report's object graph. GetCrashData is the only public extraction
 * method: it reads the ACTRL control record, lets CrashReportExtractor add shared crash data, then
 * adds location, units, witnesses and property codes from the ACMA-prefixed records. Each of the
 * nine DALCs is opened read-only on first use by its OpenFile method and kept in a field, so later
 * reads, and later extractions on the same instance, reuse the open file until Dispose. Optional
 * values become named CrashStateSpecificItem entries only when non-blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Rms.Crash;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.DataObjects;
using Officer = QuaveVik.Zalvero.DataObjects.Officer;

namespace QuaveVik.Zalvero.Rms.Crash
{
    /// <summary>
    /// The record files stay open in the DALC fields between calls to GetCrashData. Nothing in the
    /// class closes them except Dispose, so a caller that never disposes the extractor keeps all
    /// opened files held for its lifetime.
    /// </summary>
    public class FormBasedExtractorMA :
        IDisposable
    {
        /// <summary>
        /// Set only by Dispose(bool), so a second Dispose call does nothing. No other member reads
        /// it, so GetCrashData is not blocked after disposal; it would simply reopen files through
        /// the null DALC fields.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Supplied by the caller and used for data file paths, the logged-in ID passed to every
        /// DALC, and the report version number. Dispose drops this reference but does not dispose
        /// the object.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Created in the constructor from the same QuasaLin instance. In this class it is used
        /// only for the jurisdiction-to-external-code lookup in the ACTRL location builder.
        /// </summary>
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// Created in the constructor and disposed in Dispose(bool), so its lifetime matches this
        /// extractor's.
        /// </summary>
        private CaseNumberManager _caseNumberManager;
        /// <summary>
        /// The nine DALC fields start null and are assigned only by their matching Open method. The
        /// null start is what makes each OpenFile method open its file on first use, and Dispose
        /// sets them back to null.
        /// </summary>
        private ACtrlDALC _actrlDALC = null;
        private AcVehDALC _acvehDALC = null;
        private AcEntityDALC _acentityDALC = null;
        private AcLinkDALC _aclinkDALC = null;
        private AcMACtrlDALC _acmactrlDALC = null;
        private AcMAEntyDALC _acmaentyDALC = null;
        private AcMAPropDALC _acmapropDALC = null;
        private AcMATrukDALC _acmatrukDALC = null;
        private AcMAUnitDALC _acmaunitDALC = null;
        /// <summary>
        /// Every GetCrashData call fills and returns a new report, so no fields from an earlier call
        /// remain.
        /// </summary>
        private CrashReport _report = new CrashReport();
        

        /// <summary>
        /// Builds the two managers immediately but opens no record files. The files open on demand
        /// inside GetCrashData and its helpers, so a missing or unreadable file surfaces as an
        /// exception from GetCrashData, not from this constructor.
        /// </summary>
        public FormBasedExtractorMA(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _caseNumberManager = new CaseNumberManager(_quasaLin);
        }

        /// <summary>
        /// Releases every DALC and both managers through Dispose(bool). GC.SuppressFinalize then
        /// tells the runtime that no finalization work remains for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each resource is disposed and then set to null. A repeated call, or an OpenFile check
        /// made later, therefore sees null instead of a disposed object. With disposing false,
        /// nothing is released and only the flag is set.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_actrlDALC != null)
                    {
                        _actrlDALC.Dispose();
                        _actrlDALC = null;
                    }
                    if (_acvehDALC != null)
                    {
                        _acvehDALC.Dispose();
                        _acvehDALC = null;
                    }
                    if (_acentityDALC != null)
                    {
                        _acentityDALC.Dispose();
                        _acentityDALC = null;
                    }
                    if (_aclinkDALC != null)
                    {
                        _aclinkDALC.Dispose();
                        _aclinkDALC = null;
                    }
                    if (_acmactrlDALC != null)
                    {
                        _acmactrlDALC.Dispose();
                        _acmactrlDALC = null;
                    }
                    if (_acmaentyDALC != null)
                    {
                        _acmaentyDALC.Dispose();
                        _acmaentyDALC = null;
                    }
                    if (_acmapropDALC != null)
                    {
                        _acmapropDALC.Dispose();
                        _acmapropDALC = null;
                    }
                    if (_acmatrukDALC != null)
                    {
                        _acmatrukDALC.Dispose();
                        _acmatrukDALC = null;
                    }
                    if (_acmaunitDALC != null)
                    {
                        _acmaunitDALC.Dispose();
                        _acmaunitDALC = null;
                    }
                    if (_caseNumberManager != null)
                    {
                        _caseNumberManager.Dispose();
                        _caseNumberManager = null;
                    }
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    // Only the reference is cleared. The QuasaLin object came from the caller
                    // through the constructor and may still be in use elsewhere, so this class
                    // does not dispose it.
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                }

                _disposed = true;
            }
        }
        
        /// <summary>
        /// Reads all data for one case and returns the filled report. It throws when no ACTRL
        /// record matches caseNumber. The ACTRL record must load first because officers, the shared
        /// crash data and the main location depend on it. Example: GetCrashData("X") with no ACTRL
        /// record for "X" throws "Accident case X does not exist." before any ACMACTRL or ACMAPROP
        /// read.
        /// </summary>
        public CrashReport GetCrashData(string caseNumber)
        {
            // A fresh report is needed because the lists on the report are appended to below.
            // Reusing the previous object would mix two cases' state items, units and witnesses.
            _report = new CrashReport();
            // Only the three files read directly in this method are opened here. ACVEH, ACLINK,
            // ACENTITY, ACMAENTY, ACMATRUK and ACMAUNIT open inside the helpers that read them, at
            // the point each one is first needed.
            OpenFileACTRL();
            OpenFileACMACTRL();
            OpenFileACMAPROP();

            ACtrl actrlDto = new ACtrl();
            AcMACtrl acmactrlDto;

            actrlDto.AutoTrimFields = true;
            // The case number is the only key set before the read. Get fills the remaining fields
            // of actrlDto through the ref parameter and returns false when no record matches,
            // which leads to the exception below.
            actrlDto.AccidentNum = caseNumber;

            if (_actrlDALC.Get(ref actrlDto))
            {
                _report.CaseNumber = actrlDto.AccidentNum;
                _report.CaseType = CaseType.Crash;
                // The version comes from the QuasaLin instance, not from the case record, so every
                // report produced in one session carries the same value.
                _report.Version = _quasaLin.GetVersionNumber();

                // Officers are looked up from the officer, assisting and approving IDs on the
                // ACTRL record. This call must therefore come after the successful Get above.
                _report.Officers = this.GetCaseOfficers(actrlDto);

                _report.Troop = actrlDto.Troop;
                _report.Barracks = actrlDto.Barracks;

                // The extractor is created and disposed for this one call. It receives _report by
                // ref, so every field set after this point is written onto whatever report object
                // the call leaves in _report. The two bool arguments are passed as shown and
                // interpreted inside GetCommonCrashData.
                using (var crashReportExtractor = new CrashReportExtractor(_quasaLin, SubmissionType.CrashReport))
                {
                    crashReportExtractor.GetCommonCrashData(caseNumber, true, false, ref _report);
                }

                _report.CrashDate = actrlDto.AccidentDate;
                _report.CrashTime = actrlDto.AccidentTime;
                _report.ReportedDate = actrlDto.ReportDate;
                _report.ApprovalDate = actrlDto.ApprovalDate;
                // These five flags are held as strings on the ACTRL record and turned into
                // booleans by StringHelper.GetBooleanValue. Which string values count as true is
                // decided there, not here.
                _report.OUIinvolved = StringHelper.GetBooleanValue(actrlDto.OUIinvolved);
                _report.Measurements = StringHelper.GetBooleanValue(actrlDto.Measurements);
                _report.PhotosTaken = StringHelper.GetBooleanValue(actrlDto.Photos);
                _report.Investigation = StringHelper.GetBooleanValue(actrlDto.Investigation);
                _report.StateReport = StringHelper.GetBooleanValue(actrlDto.StateReportYN);
                _report.StateFormVersion = actrlDto.FormVersion;

                // Units and witnesses open ACVEH, ACMAUNIT, ACMATRUK, ACLINK, ACENTITY and
                // ACMAENTY as they are needed. These two calls can therefore throw if any of those
                // files fails to open, even though the control record was found.
                _report.Units = this.GetCrashUnits(caseNumber);
                _report.Witnesses = this.GetCrashWitnesses(caseNumber);
                _report.CreatedDate = actrlDto.CreatedDate;
                _report.CreatedTime = actrlDto.CreatedTime;
                _report.CreatedID = actrlDto.CreatedID;
                _report.ModifiedDate = actrlDto.ModifiedDate;
                _report.ModifiedTime = actrlDto.ModifiedTime;
                _report.ModifiedID = actrlDto.ModifiedID;
            }
            else
            {
                // Thrown before any ACMACTRL or ACMAPROP read, so callers never receive a report
                // for a case without a control record. The three files opened above stay open in
                // their fields until Dispose.
                throw new Exception(("Accident case " + caseNumber) + " does not exist.");
            }

            // The ACMACTRL record is optional. When Get returns false, Location and the light,
            // weather, surface and event codes keep their defaults, no state-specific items are
            // added, and no exception is raised.
            acmactrlDto = new AcMACtrl();
            acmactrlDto.AutoTrimFields = true;
            acmactrlDto.AccidentNum = caseNumber;

            if (_acmactrlDALC.Get(ref acmactrlDto))
            {
                // The location needs both the ACTRL and ACMACTRL records, which is why it is built
                // here and not in the ACTRL branch. "0" becomes the LocationReferenceType of the
                // main location and of every relative location attached to it.
                _report.Location = this.GetCrashLocation("0", actrlDto, acmactrlDto);
                _report.LightConditionCode1 = acmactrlDto.LightCond;
                _report.WeatherCondition1 = acmactrlDto.WeatherCond1;
                _report.WeatherCondition2 = acmactrlDto.WeatherCond2;
                _report.RoadSurfaceConditionCode = acmactrlDto.RoadSurface;
                _report.SchoolBusRelatedCode = acmactrlDto.SchoolBus;
                _report.WorkZoneIndicationCode = acmactrlDto.WorkZone;
                _report.MannerCode = acmactrlDto.MannerOfCollision;
                _report.FirstHarmfulEventLocCode = acmactrlDto.HarmfulEventLoc;
                _report.FirstHarmfulEventCode = acmactrlDto.HarmfulEvent;
                _report.ContribCircumstanceRoad1 = acmactrlDto.RoadContribCirc;

                // Each of these optional ACMACTRL fields becomes a named CrashStateSpecificItem
                // only when it is non-blank. Example: SpeedLimit "30" adds one item named
                // SpeedLimit, while a whitespace-only SpeedLimit adds nothing. The items are added
                // in the order the checks appear.
                if (!string.IsNullOrWhiteSpace(acmactrlDto.TrafCtrlDevType))
                {
                    _report.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "TrafficControlDeviceType", FieldData = acmactrlDto.TrafCtrlDevType });
                }

                if (!string.IsNullOrWhiteSpace(acmactrlDto.TrafCtrlDevFunc))
                {
                    _report.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "TrafficDeviceFunctioningCode", FieldData = acmactrlDto.TrafCtrlDevFunc });
                }

                if (!string.IsNullOrWhiteSpace(acmactrlDto.IntersectionType))
                {
                    _report.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "RoadwayIntersectionType", FieldData = acmactrlDto.IntersectionType });
                }

                if (!string.IsNullOrWhiteSpace(acmactrlDto.Trafficway))
                {
                    _report.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "TrafficwayDescription", FieldData = acmactrlDto.Trafficway });
                }

                if (!string.IsNullOrWhiteSpace(acmactrlDto.SpeedLimit))
                {
                    _report.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "SpeedLimit", FieldData = acmactrlDto.SpeedLimit });
                }
            }

            // OtherPropertyList is not filled anywhere in this class. The loop only annotates
            // entries already on the report after GetCommonCrashData, and an empty list means no
            // ACMAPROP reads are made.
            foreach (var otherProperty in _report.OtherPropertyList)
            {
                AcMAProp acmapropDto = new AcMAProp();
                acmapropDto.AutoTrimFields = true;
                acmapropDto.AccidentNum = caseNumber;
                // The key uses the entry's Sequence as text, so an entry with sequence 2 looks up
                // ACMAPROP record "2" for this case. An entry with no matching record keeps its
                // existing StateFormTypeCode.
                acmapropDto.OtherPropertyNum = otherProperty.Sequence.ToString();

                if (_acmapropDALC.Get(ref acmapropDto))
                {
                    otherProperty.StateFormTypeCode = acmapropDto.PropertyType;
                }
            }

            // Both control DTOs are disposed only after the last read of their fields, which
            // includes the location built from them above.
            if (actrlDto != null)
            {
                actrlDto.Dispose();
                actrlDto = null;
            }

            if (acmactrlDto != null)
            {
                acmactrlDto.Dispose();
                acmactrlDto = null;
            }

            // The same object also stays in _report until the next GetCrashData call replaces it.
            return _report;
        }

        /// <summary>
        /// Returns up to three primary officers in a fixed order: Officer, Assisting, Approving.
        /// Any additional assisting officers are inserted right after the primary assisting one.
        /// Each officer is kept only when the returned Officer has a non-blank OfficerId, so an
        /// empty or unknown ID adds nothing.
        /// </summary>
        private List<Officer> GetCaseOfficers(ACtrl controlRecord)
        {
            List<Officer> officers = new List<Officer>();

            // A single CommonExtractor serves all three lookups and the additional-officer query.
            // It is disposed when the method returns.
            using (var commonExtractor = new CommonExtractor(_quasaLin))
            {
                {
                    // GetOfficer is called even when the stored ID is blank. The OfficerId check
                    // on the returned object, not the input ID, decides whether the officer is
                    // added.
                    Officer officer = commonExtractor.GetOfficer(controlRecord.OfficerID, OfficerType.Officer, "1");
                    if (!string.IsNullOrWhiteSpace(officer.OfficerId))
                    {
                        officers.Add(officer);
                    }
                }

                {
                    Officer officer = commonExtractor.GetOfficer(controlRecord.AssistingID, OfficerType.Assisting, "1");
                    if (!string.IsNullOrWhiteSpace(officer.OfficerId))
                    {
                        officers.Add(officer);
                        // Additional assisting officers are fetched only when a primary assisting
                        // officer exists. They are appended through the ref list before the
                        // approving officer, so the final order is Officer, Assisting, additional
                        // assisting officers, then Approving.
                        commonExtractor.GetAdditionalOfficers(controlRecord.AccidentNum, OfficerType.Assisting, ref officers);
                    }
                }

                {
                    Officer officer = commonExtractor.GetOfficer(controlRecord.ApprovingID, OfficerType.Approving, "1");
                    if (!string.IsNullOrWhiteSpace(officer.OfficerId))
                    {
                        officers.Add(officer);
                    }
                }
            }

            return officers;
        }
        
        /// <summary>
        /// Builds the main crash location from the ACTRL address fields plus the ACMACTRL location
        /// type, then adds reference points based on the ACTRL Intersection flag. Example:
        /// Intersection "N" with MileMarker and Landmark set gives two RelativeLocations, with
        /// RelLocRefPointCode "1" then "3". A flag other than "Y" or "N" adds neither intersecting
        /// street fields nor relative locations.
        /// </summary>
        private CrashLocation GetCrashLocation(string locationReferenceType, ACtrl actrlDto, AcMACtrl acmactrlDto)
        {
            CrashLocation crashLocation = new CrashLocation()
            {
                LocationReferenceType = locationReferenceType,
                Jur = actrlDto.Jur,
                City = actrlDto.City,
                State = actrlDto.State,
                Zip = actrlDto.Zip,
                SiteNum = actrlDto.SiteNum,
                LocationName = actrlDto.Location,
                OnRampYN = actrlDto.OnRampFromTo,
                HighwayID = actrlDto.RouteNum,
                HighwayDirectionCode = actrlDto.RouteDirection,
                StreetNum = actrlDto.StreetNum,
                StreetPreDir = actrlDto.StreetPreDir,
                StreetName = actrlDto.StreetName,
                StreetPostDir = actrlDto.StreetPostDir,
                StreetSuf = actrlDto.StreetSuf,
                StreetApt = actrlDto.StreetApt,
                StreetTotalLanesQuantity = actrlDto.NumofLanes,
                Zone = actrlDto.Zone,
                Latitude = actrlDto.Latitude,
                Longitude = actrlDto.Longitude,
                // Location specific fields in ACMACTRL
                LocationTypeCode = acmactrlDto.LocationType,
                CreatedDate = actrlDto.CreatedDate,
                CreatedTime = actrlDto.CreatedTime,
                CreatedID = actrlDto.CreatedID,
                ModifiedDate = actrlDto.ModifiedDate,
                ModifiedTime = actrlDto.ModifiedTime,
                ModifiedID = actrlDto.ModifiedID
            };

            // The raw Intersection flag is kept as a state item whenever it is non-blank. This
            // includes values that are neither "Y" nor "N", which the switch below ignores.
            if (!string.IsNullOrWhiteSpace(actrlDto.Intersection))
            {
                crashLocation.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "IntersectionYN", FieldData = actrlDto.Intersection });
            }

            string externalCode;
            if (!string.IsNullOrWhiteSpace(actrlDto.Jur))
            {
                // The jurisdiction is translated through the lookup table. The CityTownCode item
                // is added only when both the jurisdiction and its external code are non-blank, so
                // an unmapped jurisdiction adds nothing and raises no error.
                externalCode = _lookupDataManager.GetExternalCode("MAC", "JR", actrlDto.Jur);
                if (!string.IsNullOrWhiteSpace(externalCode))
                {
                    crashLocation.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "CityTownCode", FieldData = externalCode });
                }
            }

            switch (actrlDto.Intersection)
            {
                // At an intersection, the crossing road fills the Intersecting fields of the main
                // location itself. Route and route direction come from ACMACTRL, while the street
                // parts come from ACTRL.
                case "Y":

                    crashLocation.HighwayIDIntersecting = acmactrlDto.IRoute;
                    crashLocation.HighwayDirectionCodeIntersecting = acmactrlDto.IRouteDir;
                    crashLocation.StreetNumIntersecting = actrlDto.IntersectStreetNum;
                    crashLocation.StreetPreDirIntersecting = actrlDto.IntersectStreetPreDir;
                    crashLocation.StreetNameIntersecting = actrlDto.IntersectStreetName;
                    crashLocation.StreetPostDirIntersecting = actrlDto.IntersectStreetPostDir;
                    crashLocation.StreetSufIntersecting = actrlDto.IntersectStreetSuf;
                    crashLocation.StreetAptIntersecting = actrlDto.IntersectStreetApt;

                    // A second crossing road is recorded only when its route, route direction or
                    // street name is non-blank. I2StreetNum, the directions and the suffix alone
                    // do not create it, though they are copied when it is created.
                    if (!string.IsNullOrWhiteSpace(acmactrlDto.I2Route) || !string.IsNullOrWhiteSpace(acmactrlDto.I2RouteDir) || !string.IsNullOrWhiteSpace(acmactrlDto.I2StreetName))
                    {
                        CrashLocation secondIntersection = new CrashLocation()
                        {
                            LocationReferenceType = locationReferenceType,
                            RelLocRefPointCode = "2",
                            HighwayIDIntersecting = acmactrlDto.I2Route,
                            HighwayDirectionCodeIntersecting = acmactrlDto.I2RouteDir,
                            StreetNumIntersecting = acmactrlDto.I2StreetNum,
                            StreetPreDirIntersecting = acmactrlDto.I2StreetPreDir,
                            StreetNameIntersecting = acmactrlDto.I2StreetName,
                            StreetSufIntersecting = acmactrlDto.I2StreetSuf,
                            StreetPostDirIntersecting = acmactrlDto.I2StreetPostDir,
                            CreatedDate = acmactrlDto.CreatedDate,
                            CreatedTime = acmactrlDto.CreatedTime,
                            CreatedID = acmactrlDto.CreatedID,
                            ModifiedDate = acmactrlDto.ModifiedDate,
                            ModifiedTime = acmactrlDto.ModifiedTime,
                            ModifiedID = acmactrlDto.ModifiedID
                        };

                        // RelativeLocations may be null on a new CrashLocation, so the list is
                        // created on first add. The same null check guards each of the four places
                        // that add a reference point.
                        if (crashLocation.RelativeLocations == null)
                            crashLocation.RelativeLocations = new List<CrashLocation>();

                        crashLocation.RelativeLocations.Add(secondIntersection);
                    }
                    break;
                // When the crash is not at an intersection, up to three reference points are
                // added. Each is added only when one of its own fields is set, and always in this
                // order: mile marker or exit, distance from intersection, landmark.
                case "N":
                    if (!string.IsNullOrWhiteSpace(acmactrlDto.FeetFromMMOrExit) || !string.IsNullOrWhiteSpace(acmactrlDto.DirFromMMOrExit) || !string.IsNullOrWhiteSpace(acmactrlDto.MileMarker) || !string.IsNullOrWhiteSpace(acmactrlDto.ExitNumber))
                    {
                        CrashLocation exitMileMarker = new CrashLocation()
                        {
                            LocationReferenceType = locationReferenceType,
                            RelLocRefPointCode = "1",
                            RelLocDistance = acmactrlDto.FeetFromMMOrExit,
                            RelLocDirection = acmactrlDto.DirFromMMOrExit,
                            NearestMileMarker = acmactrlDto.MileMarker,
                            HighwayExitNumberID = acmactrlDto.ExitNumber,
                            CreatedDate = acmactrlDto.CreatedDate,
                            CreatedTime = acmactrlDto.CreatedTime,
                            CreatedID = acmactrlDto.CreatedID,
                            ModifiedDate = acmactrlDto.ModifiedDate,
                            ModifiedTime = acmactrlDto.ModifiedTime,
                            ModifiedID = acmactrlDto.ModifiedID
                        };

                        if (crashLocation.RelativeLocations == null)
                            crashLocation.RelativeLocations = new List<CrashLocation>();

                        crashLocation.RelativeLocations.Add(exitMileMarker);
                    }

                    // This point uses code "2", the same code as the second intersection in the
                    // "Y" case. The two never appear together because they sit in different switch
                    // cases.
                    if (!string.IsNullOrWhiteSpace(acmactrlDto.FeetFromInt) || !string.IsNullOrWhiteSpace(acmactrlDto.DirFromDistInt) || !string.IsNullOrWhiteSpace(acmactrlDto.DistIntRoute) || !string.IsNullOrWhiteSpace(acmactrlDto.DistIntStreetName))
                    {
                        CrashLocation distanceIntersection = new CrashLocation()
                        {
                            LocationReferenceType = locationReferenceType,
                            RelLocRefPointCode = "2",
                            RelLocDistance = acmactrlDto.FeetFromInt,
                            RelLocDirection = acmactrlDto.DirFromDistInt,
                            HighwayIDIntersecting = acmactrlDto.DistIntRoute,
                            StreetNumIntersecting = acmactrlDto.DistIntStreetNum,
                            StreetPreDirIntersecting = acmactrlDto.DistIntStreetPreDir,
                            StreetNameIntersecting = acmactrlDto.DistIntStreetName,
                            StreetSufIntersecting = acmactrlDto.DistIntStreetSuf,
                            StreetPostDirIntersecting = acmactrlDto.DistIntStreetPostDir,
                            CreatedDate = acmactrlDto.CreatedDate,
                            CreatedTime = acmactrlDto.CreatedTime,
                            CreatedID = acmactrlDto.CreatedID,
                            ModifiedDate = acmactrlDto.ModifiedDate,
                            ModifiedTime = acmactrlDto.ModifiedTime,
                            ModifiedID = acmactrlDto.ModifiedID
                        };

                        if (crashLocation.RelativeLocations == null)
                            crashLocation.RelativeLocations = new List<CrashLocation>();

                        crashLocation.RelativeLocations.Add(distanceIntersection);
                    }

                    // Only the landmark distance, direction and name decide whether this point
                    // exists. It carries no street or route fields.
                    if (!string.IsNullOrWhiteSpace(acmactrlDto.FeetFromLandmark) || !string.IsNullOrWhiteSpace(acmactrlDto.DirFromLandmark) || !string.IsNullOrWhiteSpace(acmactrlDto.Landmark))
                    {
                        CrashLocation landmark = new CrashLocation()
                        {
                            LocationReferenceType = locationReferenceType,
                            RelLocRefPointCode = "3",
                            RelLocDistance = acmactrlDto.FeetFromLandmark,
                            RelLocDirection = acmactrlDto.DirFromLandmark,
                            NearestLandmarkName = acmactrlDto.Landmark,
                            CreatedDate = acmactrlDto.CreatedDate,
                            CreatedTime = acmactrlDto.CreatedTime,
                            CreatedID = acmactrlDto.CreatedID,
                            ModifiedDate = acmactrlDto.ModifiedDate,
                            ModifiedTime = acmactrlDto.ModifiedTime,
                            ModifiedID = acmactrlDto.ModifiedID
                        };

                        if (crashLocation.RelativeLocations == null)
                            crashLocation.RelativeLocations = new List<CrashLocation>();

                        crashLocation.RelativeLocations.Add(landmark);
                    }
                    break;
            }

            return crashLocation;
        }

        /// <summary>
        /// Address builder for entity records. It is used with reference type "1" for owners and
        /// owning organizations, and "2" for involved persons. Unlike the ACTRL overload, it adds
        /// no lookup codes, state items or relative locations.
        /// </summary>
        private CrashLocation GetCrashLocation(string locationReferenceType, AcEntity acentityDto)
        {
            CrashLocation crashLocation = new CrashLocation()
            {
                LocationReferenceType = locationReferenceType,
                Jurisdiction = acentityDto.Jur,
                City = acentityDto.City,
                State = acentityDto.State,
                Zip = acentityDto.Zip,
                StreetNum = acentityDto.StreetNum,
                StreetPreDir = acentityDto.StreetPreDir,
                StreetName = acentityDto.StreetName,
                StreetSuf = acentityDto.StreetSuf,
                StreetPostDir = acentityDto.StreetPostDir,
                StreetApt = acentityDto.StreetApt,
                CreatedDate = acentityDto.CreatedDate,
                CreatedTime = acentityDto.CreatedTime,
                CreatedID = acentityDto.CreatedID,
                ModifiedDate = acentityDto.ModifiedDate,
                ModifiedTime = acentityDto.ModifiedTime,
                ModifiedID = acentityDto.ModifiedID
            };

            return crashLocation;
        }

        /// <summary>
        /// Same shape as the entity overload, but built from the ACMATRUK address fields. It is
        /// called only for the commercial carrier, with reference type "3".
        /// </summary>
        private CrashLocation GetCrashLocation(string locationReferenceType, AcMATruk acmatrukDto)
        {
            CrashLocation crashLocation = new CrashLocation()
            {
                LocationReferenceType = locationReferenceType,
                Jurisdiction = acmatrukDto.Jur,
                City = acmatrukDto.City,
                State = acmatrukDto.State,
                Zip = acmatrukDto.Zip,
                StreetNum = acmatrukDto.StreetNum,
                StreetPreDir = acmatrukDto.StreetPreDir,
                StreetName = acmatrukDto.StreetName,
                StreetSuf = acmatrukDto.StreetSuf,
                StreetPostDir = acmatrukDto.StreetPostDir,
                StreetApt = acmatrukDto.StreetApt,
                CreatedDate = acmatrukDto.CreatedDate,
                CreatedTime = acmatrukDto.CreatedTime,
                CreatedID = acmatrukDto.CreatedID,
                ModifiedDate = acmatrukDto.ModifiedDate,
                ModifiedTime = acmatrukDto.ModifiedTime,
                ModifiedID = acmatrukDto.ModifiedID
            };

            return crashLocation;
        }

        /// <summary>
        /// Returns one CrashUnit per ACMAUNIT record for the case whose UnitType is "V", "M", "H"
        /// or "N". Records with any other UnitType, including blank, are read but not added.
        /// Motor-vehicle units get a vehicle built from ACVEH, ACMAUNIT and ACMATRUK. "N" units get
        /// a non-motorist unit type and at most one person.
        /// </summary>
        private List<CrashUnit> GetCrashUnits(string caseNumber)
        {
            // All three files are opened before the list read because the loop below reads each of
            // them once per vehicle unit.
            OpenFileACVEH();
            OpenFileACMAUNIT();
            OpenFileACMATRUK();

            List<CrashUnit> units = new List<CrashUnit>();
            List<AcMAUnit> acmaunitList = null;

            // The key DTO exists only to carry the case number into GetList and is disposed when
            // the using block ends. The loop works on the records GetList returned.
            using (var acmaunitDto = new AcMAUnit())
            {
                acmaunitDto.AutoTrimFields = true;
                acmaunitDto.AccidentNum = caseNumber;
                // Key = ACMAUNIT_ACCIDENTNUM 
                acmaunitList = _acmaunitDALC.GetList(acmaunitDto, 0);
            }

            foreach (var acmaunit in acmaunitList)
            {
                acmaunit.AutoTrimFields = true;

                // A new GUID is generated on every extraction, so the same stored unit gets a
                // different CrUnitGUID each time GetCrashData runs.
                CrashUnit unit = new CrashUnit()
                {
                    CrUnitGUID = Guid.NewGuid(),
                    StateFormUnitNumber = acmaunit.UnitNum,
                    CreatedDate = acmaunit.CreatedDate,
                    CreatedTime = acmaunit.CreatedTime,
                    CreatedID = acmaunit.CreatedID,
                    ModifiedDate = acmaunit.ModifiedDate,
                    ModifiedTime = acmaunit.ModifiedTime,
                    ModifiedID = acmaunit.ModifiedID
                };

                // The raw UnitType code is recorded before the switch. For motor vehicles it is
                // the only place that shows which of "V", "M" or "H" applied.
                if (!string.IsNullOrWhiteSpace(acmaunit.UnitType))
                {
                    unit.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "UnitType", FieldData = acmaunit.UnitType });
                }

                switch (acmaunit.UnitType)
                {
                    // All three codes share the same motor-vehicle path and the same
                    // enCrashUnitType value.
                    case "V":
                    case "M":
                    case "H":
                        unit.UnitType = enCrashUnitType.MotorVehicle;

                        AcVeh acvehDto = new AcVeh();
                        acvehDto.AutoTrimFields = true;
                        acvehDto.AccidentNum = caseNumber;
                        acvehDto.UnitNum = acmaunit.UnitNum;

                        // The ACVEH read is keyed by case and unit number, so each motor-vehicle
                        // unit reads its own vehicle record.
                        _acvehDALC.Get(ref acvehDto);

                        // RegExpDate is reformatted through ConvertZalveroDate to yyyyMMdd only
                        // when it is present, and is null otherwise. RegStatus becomes "Revoked",
                        // and RegStatusDate takes the raw revoked date, only when RegRevokedDate
                        // is non-blank; otherwise both are null. Persons and owners are fetched
                        // per unit number inside this initializer, which opens ACLINK, ACENTITY
                        // and ACMAENTY if they are not already open.
                        CrashVehicle crashVehicle = new CrashVehicle()
                        {
                            VehYr = acvehDto.Year,
                            Make = acvehDto.Make,
                            Model = acvehDto.Model,
                            Style = acvehDto.Style,
                            Color1 = acvehDto.Color1,
                            Color2 = acvehDto.Color2,
                            VIN = acvehDto.VIN,
                            RegState = acvehDto.RegState,
                            RegNum = acvehDto.RegNum,
                            RegExpDate = !string.IsNullOrWhiteSpace(acvehDto.RegExpDate) ? DateTimeHelper.ConvertZalveroDate(acvehDto.RegExpDate).ToString("yyyyMMdd") : null,
                            RegStatus = string.IsNullOrWhiteSpace(acvehDto.RegRevokedDate) ? null : "Revoked",
                            RegStatusDate = string.IsNullOrWhiteSpace(acvehDto.RegRevokedDate) ? null : acvehDto.RegRevokedDate,
                            PlateType = acvehDto.PlateType,
                            InsuranceCompanyName = acvehDto.OperatorInsCo,
                            InsurancePolicyID = acvehDto.OperatorPolicyNum,            
                            Persons = this.GetCrashPersonsInvolved(caseNumber, acmaunit.UnitNum),
                            Owners = this.GetVehicleOwners(caseNumber, acmaunit.UnitNum),
                            CreatedDate = acvehDto.CreatedDate,
                            CreatedTime = acvehDto.CreatedTime,
                            CreatedID = acvehDto.CreatedID,
                            ModifiedDate = acvehDto.ModifiedDate,
                            ModifiedTime = acvehDto.ModifiedTime,
                            ModifiedID = acvehDto.ModifiedID
                        };

                        // The unit record is read again by its full key (case and unit number)
                        // instead of reusing the list entry. Every field copied in this block
                        // comes from this second read, and the vehicle keeps these fields unset
                        // when the read finds nothing.
                        AcMAUnit acmaunitDto = new AcMAUnit();
                        acmaunitDto.AutoTrimFields = true;
                        acmaunitDto.AccidentNum = caseNumber;
                        acmaunitDto.UnitNum = acmaunit.UnitNum;

                        if (_acmaunitDALC.Get(ref acmaunitDto))
                        {
                            crashVehicle.TravelDirectionBeforeCrashCode = acmaunitDto.TravelDir;
                            crashVehicle.EmergencyUseIndicationCode = acmaunitDto.RespEmergency;
                            crashVehicle.VehicleBodyTypeCode = acmaunitDto.VehConfig;
                            crashVehicle.ActionManeuverCode = acmaunitDto.ActionPrior;
                            crashVehicle.EventSequenceCode1 = acmaunitDto.Event1;
                            crashVehicle.EventSequenceCode2 = acmaunitDto.Event2;
                            crashVehicle.EventSequenceCode3 = acmaunitDto.Event3;
                            crashVehicle.EventSequenceCode4 = acmaunitDto.Event4;
                            crashVehicle.MostHarmfulEventCode = acmaunitDto.MostHarmfulEvent;
                            crashVehicle.UnderrideOverrideCode = acmaunitDto.Underride;
                            crashVehicle.OccupantsQuantity = acmaunitDto.NumOfOccupants;

                            // Up to three damage areas are added in slot order, and blanks are
                            // skipped. Example: Damage1 and Damage3 set with Damage2 blank gives a
                            // two-item list, Damage1's code then Damage3's code.
                            if (!string.IsNullOrWhiteSpace(acmaunitDto.Damage1))
                            {
                                crashVehicle.DamagedAreaCodes.Add(acmaunitDto.Damage1);
                            }

                            if (!string.IsNullOrWhiteSpace(acmaunitDto.Damage2))
                            {
                                crashVehicle.DamagedAreaCodes.Add(acmaunitDto.Damage2);
                            }

                            if (!string.IsNullOrWhiteSpace(acmaunitDto.Damage3))
                            {
                                crashVehicle.DamagedAreaCodes.Add(acmaunitDto.Damage3);
                            }

                            if (!string.IsNullOrWhiteSpace(acmaunitDto.Towed))
                            {
                                crashVehicle.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Towed", FieldData = acmaunitDto.Towed });
                            }

                            if (!string.IsNullOrWhiteSpace(acmaunitDto.RMVPlatetype))
                            {
                                crashVehicle.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "RMVPlateType", FieldData = acmaunitDto.RMVPlatetype });
                            }
                        }

                        // A missing ACMATRUK record leaves Commercial and Trailers unset. Only
                        // vehicles with a truck record get carrier, hazardous-material or trailer
                        // data.
                        AcMATruk acmatrukDto = new AcMATruk();
                        acmatrukDto.AutoTrimFields = true;
                        acmatrukDto.AccidentNum = caseNumber;
                        acmatrukDto.UnitNum = acmaunit.UnitNum;

                        if (_acmatrukDALC.Get(ref acmatrukDto))
                        {
                            // The carrier comes from the ACMATRUK overload of
                            // GetCrashOrganization, which also builds the carrier address with
                            // reference type "3".
                            crashVehicle.Commercial = new CrashVehicleCommercial()
                            {
                                Carrier = this.GetCrashOrganization(acmatrukDto),
                                CarrierUSDOTNumber = acmatrukDto.USDOT,
                                CommercialCarrierStateID = acmatrukDto.StateNum,
                                CarrierStateIDStateCode = acmatrukDto.IssuingState,
                                CarrierOtherID = acmatrukDto.ICC,
                                VehicleCargoBodyTypeCode = acmatrukDto.CargoBodyType,
                                GVWRMaxLoadWeight = acmatrukDto.GrossWeight,
                                HazMatPlacardIndication = acmatrukDto.Placard,
                                HazMatCargoReleaseCode = acmatrukDto.Release,
                                HazMatPlacardNumberText = acmatrukDto.Material4Digit,
                                HazMatPlacardSuffixText = acmatrukDto.Material1Digit,
                                CreatedDate = acmatrukDto.CreatedDate,
                                CreatedTime = acmatrukDto.CreatedTime,
                                CreatedID = acmatrukDto.CreatedID,
                                ModifiedDate = acmatrukDto.ModifiedDate,
                                ModifiedTime = acmatrukDto.ModifiedTime,
                                ModifiedID = acmatrukDto.ModifiedID
                            };

                            if (!string.IsNullOrWhiteSpace(acmatrukDto.BusUse))
                            {
                                crashVehicle.Commercial.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "BusUse", FieldData = acmatrukDto.BusUse });
                            }

                            if (!string.IsNullOrWhiteSpace(acmatrukDto.Interstate))
                            {
                                crashVehicle.Commercial.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Interstate", FieldData = acmatrukDto.Interstate });
                            }

                            if (!string.IsNullOrWhiteSpace(acmatrukDto.Material1Name))
                            {
                                crashVehicle.Commercial.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Material1Name", FieldData = acmatrukDto.Material1Name });
                            }

                            // At most one trailer is recorded per vehicle, and only when any of
                            // the five trailer fields is set. Only RegNum and RegState are
                            // CrashTrailer properties; plate type, registration year and length go
                            // into state items.
                            if (!string.IsNullOrWhiteSpace(acmatrukDto.TrailerRegNum) || 
                                !string.IsNullOrWhiteSpace(acmatrukDto.TrailerPlateType) || 
                                !string.IsNullOrWhiteSpace(acmatrukDto.TrailerRegState) || 
                                !string.IsNullOrWhiteSpace(acmatrukDto.TrailerRegYear) ||
                                !string.IsNullOrWhiteSpace(acmatrukDto.TrailerLength))
                            {
                                crashVehicle.Trailers = new List<CrashTrailer>()
                                {
                                    new CrashTrailer() 
                                    {
                                        RegNum = acmatrukDto.TrailerRegNum,
                                        RegState = acmatrukDto.TrailerRegState,
                                        CreatedDate = acmatrukDto.CreatedDate,
                                        CreatedTime = acmatrukDto.CreatedTime,
                                        CreatedID = acmatrukDto.CreatedID,
                                        ModifiedDate = acmatrukDto.ModifiedDate,
                                        ModifiedTime = acmatrukDto.ModifiedTime,
                                        ModifiedID = acmatrukDto.ModifiedID
                                    }
                                };

                                // Index 0 is safe because the list was created just above with
                                // exactly one trailer.
                                if (!string.IsNullOrWhiteSpace(acmatrukDto.TrailerPlateType))
                                {
                                    crashVehicle.Trailers[0].CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "TrailerPlateType", FieldData = acmatrukDto.TrailerPlateType });
                                }

                                if (!string.IsNullOrWhiteSpace(acmatrukDto.TrailerRegYear))
                                {
                                    crashVehicle.Trailers[0].CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "TrailerRegYear", FieldData = acmatrukDto.TrailerRegYear });
                                }

                                if (!string.IsNullOrWhiteSpace(acmatrukDto.TrailerLength))
                                {
                                    crashVehicle.Trailers[0].CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "TrailerLength", FieldData = acmatrukDto.TrailerLength });
                                }
                            }
                        }

                        // The unit is added only after its vehicle is complete, so the order of
                        // units in the result follows the order GetList returned the ACMAUNIT
                        // records.
                        unit.Vehicle = crashVehicle;
                        units.Add(unit);

                        // The vehicle DTO is disposed once all its values have been copied into
                        // crashVehicle.
                        if (acvehDto != null)
                        {
                            acvehDto.Dispose();
                            acvehDto = null;
                        }

                        break;
                    // For non-motorised units, the NonMotType code chooses the unit type. Any code
                    // not listed, including blank, leaves UnitType at its default value, but the
                    // unit is still added below.
                    case "N":
                        switch (acmaunit.NonMotType)
                        {
                            case "1":
                                unit.UnitType = enCrashUnitType.Pedestrian;
                                break;
                            case "2":
                                unit.UnitType = enCrashUnitType.Bicyclist;
                                break;
                            case "3":
                                unit.UnitType = enCrashUnitType.OtherCyclist;
                                break;
                            case "4":
                                unit.UnitType = enCrashUnitType.ParkedVehicle;
                                break;
                            case "97":
                            case "99":
                                unit.UnitType = enCrashUnitType.NonVehicleCollision;
                                break;
                        }

                        // A single person may be associated with a non-motorized/non-vehicle unit (ACMAUNIT)
                        List<CrashPersonInvolved> crashPersons = this.GetCrashPersonsInvolved(caseNumber, acmaunit.UnitNum);

                        // The person is attached only when exactly one is found. Zero persons, or
                        // two or more, leave unit.Person unset, and the unit is still added. Only
                        // links of types "O", "L", "P", "E" or "B" count toward that number.
                        if (crashPersons.Count == 1)
                        {
                            unit.Person = crashPersons[0];
                        }

                        units.Add(unit);
                        break;
                }
            }

            return units;
        }

        /// <summary>
        /// Owners are the ACLINK entries of entity type "N" for this case and unit. Each becomes an
        /// organization when its ACENTITY BusinessYN is "Y", and a person otherwise. Links whose
        /// entity has no ACENTITY record are dropped, so the result can be shorter than the link
        /// list.
        /// </summary>
        private List<CrashEntity> GetVehicleOwners(string caseNumber, string unitNumber)
        {
            OpenFileACLINK();
            OpenFileACENTITY();

            List<CrashEntity> owners = new List<CrashEntity>();
            List<AcLink> aclinks = null;

            using (AcLink aclink = new AcLink())
            {
                aclink.AutoTrimFields = true;
                // Key = ACLINK_INVOLVED_KEY2_ACCNUM_UNITNUM_ENTTYPE
                aclink.AccidentNum = caseNumber; // AccidentNum -> Key Segment 1
                aclink.UnitNum = unitNumber; // UnitNum -> Key Segment 2
                aclink.EntityType = "N"; // EntityType -> Key Segment 3

                aclinks = _aclinkDALC.GetList(aclink, 3);
            }

            foreach (var link in aclinks)
            {
                link.AutoTrimFields = true;
                AcEntity acentityDto = new AcEntity();
                acentityDto.AutoTrimFields = true;
                acentityDto.AccidentNum = caseNumber;
                acentityDto.EntityNum = link.EntityNum;

                if (_acentityDALC.Get(ref acentityDto))
                {
                    // Only the exact value "Y" selects an organization. "N", blank or any other
                    // value produces a person.
                    if (acentityDto.BusinessYN == "Y")
                        owners.Add(this.GetCrashOrganization(acentityDto));
                    else
                        owners.Add(this.GetCrashPerson(acentityDto));
                }

                // The entity DTO is disposed after the owner object has been built from it. Any
                // SSN or DOB blanking done by GetCrashPerson happened on this DTO.
                if (acentityDto != null)
                {
                    acentityDto.Dispose();
                    acentityDto = null;
                }
            }

            return owners;
        }

        /// <summary>
        /// Builds a CrashPerson for a vehicle owner. The SSN and DOB clean-up writes back into the
        /// caller's acentityDto rather than into a copy. No SSN is placed on the returned
        /// CrashPerson.
        /// </summary>
        private CrashPerson GetCrashPerson(AcEntity acentityDto)
        {
            // Only remove this inappropriate stuff on the way out
            if (acentityDto.SSN.StartsWith("000"))
            {
                acentityDto.SSN = String.Empty;
            }

            // An all-zero DOB is blanked so that BirthYearText below becomes null instead of
            // "0000".
            if (acentityDto.DOB == "00000000")
            {
                acentityDto.DOB = String.Empty;
            }

            // BirthYearText takes the first four characters of DOB, so "19850312" gives "1985"; a
            // blank DOB or one shorter than four characters gives null. Sex keeps only "M" or "F"
            // and maps anything else, including blank, to "U". EntityNum serves as both
            // PersonNumber and OrderIndex.
            CrashPerson crashPerson = new CrashPerson()
            {
                PersonNumber = acentityDto.EntityNum,
                LastName = acentityDto.LastNameOrBusiness,
                FirstName = acentityDto.FirstName,
                MiddleName = acentityDto.MiddleName,
                NameQual = acentityDto.NameQual,
                DOB = acentityDto.DOB,
                BirthYearText = (!string.IsNullOrWhiteSpace(acentityDto.DOB) && acentityDto.DOB.Length >= 4) ? acentityDto.DOB.Substring(0, 4) : null,
                Age = acentityDto.Age,
                Sex = (acentityDto.Sex == "M" || acentityDto.Sex == "F") ? acentityDto.Sex : "U",
                Race = acentityDto.Race,
                Ethnicity = acentityDto.Ethnicity,
                ResidenceStatus = acentityDto.ResidentStatus,
                LicenseNum = acentityDto.LicNum,
                LicenseState = acentityDto.LicState,
                OrderIndex = acentityDto.EntityNum,
                PersonAddress = this.GetCrashLocation("1", acentityDto),
                CreatedDate = acentityDto.CreatedDate,
                CreatedTime = acentityDto.CreatedTime,
                CreatedID = acentityDto.CreatedID,
                ModifiedDate = acentityDto.ModifiedDate,
                ModifiedTime = acentityDto.ModifiedTime,
                ModifiedID = acentityDto.ModifiedID
            };

            // Phones are added in Home, Work, Cell order. Each is added only when non-blank and
            // not already present with the same type and number. GetCrashContactInformation reads
            // the same phone field again from the DTO, so its blank-field null return is never
            // reached from here.
            if (!String.IsNullOrWhiteSpace(acentityDto.HomePhone) && !crashPerson.ContactInformationList.Exists(ci => ci.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Code, ContactInfoType.Home) && ci.ContactInfo == acentityDto.HomePhone))
            {
                crashPerson.ContactInformationList.Add(this.GetCrashContactInformation(acentityDto, ContactInfoType.Home));
            }

            if (!String.IsNullOrWhiteSpace(acentityDto.WorkPhone) && !crashPerson.ContactInformationList.Exists(ci => ci.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Code, ContactInfoType.Work) && ci.ContactInfo == acentityDto.WorkPhone))
            {
                crashPerson.ContactInformationList.Add(this.GetCrashContactInformation(acentityDto, ContactInfoType.Work));
            }

            if (!String.IsNullOrWhiteSpace(acentityDto.CellPhone) && !crashPerson.ContactInformationList.Exists(ci => ci.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Code, ContactInfoType.Cell) && ci.ContactInfo == acentityDto.CellPhone))
            {
                crashPerson.ContactInformationList.Add(this.GetCrashContactInformation(acentityDto, ContactInfoType.Cell));
            }

            return crashPerson;
        }

        /// <summary>
        /// Organization owners keep only the work phone as contact data. Any home or cell phone on
        /// the entity record is not used.
        /// </summary>
        private CrashOrganization GetCrashOrganization(AcEntity acentityDto)
        {
            CrashOrganization crashOrganization = new CrashOrganization()
            {
                OrderIndex = acentityDto.EntityNum,
                OrganizationName = acentityDto.LastNameOrBusiness,
                Address = this.GetCrashLocation("1", acentityDto),
                CreatedDate = acentityDto.CreatedDate,
                CreatedTime = acentityDto.CreatedTime,
                CreatedID = acentityDto.CreatedID,
                ModifiedDate = acentityDto.ModifiedDate,
                ModifiedTime = acentityDto.ModifiedTime,
                ModifiedID = acentityDto.ModifiedID
            };

            if (!String.IsNullOrWhiteSpace(acentityDto.WorkPhone) && !crashOrganization.ContactInformationList.Exists(ci => ci.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Code, ContactInfoType.Work) && ci.ContactInfo == acentityDto.WorkPhone))
            {
                crashOrganization.ContactInformationList.Add(this.GetCrashContactInformation(acentityDto, ContactInfoType.Work));
            }

            return crashOrganization;
        }

        /// <summary>
        /// The carrier organization has no OrderIndex and no contact information. Its name and
        /// address come entirely from the truck record.
        /// </summary>
        private CrashOrganization GetCrashOrganization(AcMATruk acmatrukDto)
        {
            CrashOrganization crashOrganization = new CrashOrganization()
            {
                // Carrier(from Vehicle-Truck)
                OrganizationName = acmatrukDto.CarrierName,
                Address = this.GetCrashLocation("3", acmatrukDto),
                CreatedDate = acmatrukDto.CreatedDate,
                CreatedTime = acmatrukDto.CreatedTime,
                CreatedID = acmatrukDto.CreatedID,
                ModifiedDate = acmatrukDto.ModifiedDate,
                ModifiedTime = acmatrukDto.ModifiedTime,
                ModifiedID = acmatrukDto.ModifiedID
            };

            return crashOrganization;
        }

        /// <summary>
        /// Witnesses are the ACLINK entries of type "W" for the whole case, not tied to any unit.
        /// Links with a blank EntityNum are skipped before any ACENTITY lookup.
        /// </summary>
        private List<CrashPersonInvolved> GetCrashWitnesses(string caseNumber)
        {
            OpenFileACLINK();

            List<CrashPersonInvolved> Witnesses = new List<CrashPersonInvolved>();
            List<AcLink> aclinks = null;

            using (AcLink aclink = new AcLink())
            {
                aclink.AutoTrimFields = true;
                // Key = ACLINK_INVOLVED_KEY1_ACCNUM_ENTTYPE
                aclink.AccidentNum = caseNumber; // AccidentNum - Key Segment 1
                aclink.EntityType = "W"; // EntityType - Key Segment 2

                aclinks = _aclinkDALC.GetList(aclink, 2);
            }

            foreach (var link in aclinks)
            {
                link.AutoTrimFields = true;

                if (!string.IsNullOrWhiteSpace(link.EntityNum))
                {
                    // Each witness is built with involvement type Witness, so
                    // PersonInvolvementTypeCode holds that enum's numeric value as text.
                    Witnesses.Add(this.GetCrashPersonInvolved(caseNumber, link.EntityNum, CrashPersonInvolvementType.Witness));
                }
            }

            return Witnesses;
        }

        /// <summary>
        /// Returns the people linked to one unit, with involvement type taken from the ACLINK
        /// EntityType. Links of types "N", "R" and "W", links with any type not in the switch, and
        /// links whose entity record is missing are all dropped. Unit-level ACMAUNIT data is then
        /// copied onto drivers, last operators and non-motorists.
        /// </summary>
        private List<CrashPersonInvolved> GetCrashPersonsInvolved(string caseNumber, string unitNumber)
        {
            OpenFileACLINK();
            OpenFileACMAUNIT();

            List<CrashPersonInvolved> persons = new List<CrashPersonInvolved>();
            List<AcLink> aclinks = null;

            using (AcLink aclink = new AcLink())
            {
                aclink.AutoTrimFields = true;
                // Key = ACLINK_INVOLVED_KEY2_ACCNUM_UNITNUM_ENTTYPE
                aclink.AccidentNum = caseNumber; // AccidentNum -> Key Segment 1
                // EntityType is not set on this key, unlike in GetVehicleOwners. The loop below
                // does the type filtering itself.
                aclink.UnitNum = unitNumber; // UnitNum -> Key Segment 2

                aclinks = _aclinkDALC.GetList(aclink, 3); // Done in this expectation of only getting Persons Involved for the unit number provided; this will never return
                                                          // ALL persons involved for the case.
            }

            foreach (var link in aclinks)
            {
                link.AutoTrimFields = true;
                // Stays false for any EntityType not named in the switch, which drops that link
                // without an entity lookup.
                bool processEntityAndUnit = false;

                // Skip Owners and Witnesses
                if (!string.IsNullOrWhiteSpace(link.EntityNum) && link.EntityType != "N" && link.EntityType != "R" && link.EntityType != "W")
                {
                    // The default value is only a placeholder. A link reaches the lookup only
                    // after a case below has overwritten it.
                    CrashPersonInvolvementType type = default(CrashPersonInvolvementType);

                    switch (link.EntityType)
                    {
                        case "O":
                            type = CrashPersonInvolvementType.Driver;
                            processEntityAndUnit = true;
                            break;
                        case "L":
                            type = CrashPersonInvolvementType.LastOperator;
                            processEntityAndUnit = true;
                            break;
                        case "P":
                            type = CrashPersonInvolvementType.Passenger;
                            processEntityAndUnit = true;
                            break;
                        case "E":
                            type = CrashPersonInvolvementType.OtherNonMotoristSuchAsWheelchair;
                            processEntityAndUnit = true;
                            break;
                        case "B":
                            type = CrashPersonInvolvementType.Bicyclist;
                            processEntityAndUnit = true;
                            break;
                    }

                    if (processEntityAndUnit)
                    {
                        CrashPersonInvolved person = this.GetCrashPersonInvolved(caseNumber, link.EntityNum, type);

                        // A link whose entity has no ACENTITY record is skipped.
                        if (person == null)
                        {
                            continue;
                        }

                        // ACMAUNIT is read again for every qualifying person with the same case
                        // and unit key, so all persons on the unit see the same unit values.
                        AcMAUnit acmaunitDto = new AcMAUnit();
                        acmaunitDto.AutoTrimFields = true;
                        acmaunitDto.AccidentNum = caseNumber;
                        acmaunitDto.UnitNum = unitNumber;

                        if (_acmaunitDALC.Get(ref acmaunitDto))
                        {
                            // Driver and non-motorist data come from the unit's ACMAUNIT record,
                            // not from the person. Every qualifying person linked to the same unit
                            // gets the same alcohol, drug, licence and violation values.
                            // Passenger is not in this list, so passengers get none of
                            // them.
                            if (type == CrashPersonInvolvementType.Driver || type == CrashPersonInvolvementType.LastOperator || type == CrashPersonInvolvementType.Bicyclist || type == CrashPersonInvolvementType.OtherNonMotoristSuchAsWheelchair)
                            {
                                person.SuspectedAlcoholUseCode = acmaunitDto.AlcoholSuspected;
                                person.SuspectedDrugUseCode = acmaunitDto.DrugSuspected;
                                person.DriverLicenseClassCode = acmaunitDto.OperatorLicClass1;

                                // Only the first licence restriction feeds
                                // DrivingRestrictionCodes. The second licence class and the CDL
                                // value go into state items instead.
                                if (!string.IsNullOrWhiteSpace(acmaunitDto.OperatorLicRestr))
                                {
                                    person.DrivingRestrictionCodes.Add(acmaunitDto.OperatorLicRestr);
                                }

                                if (!string.IsNullOrWhiteSpace(acmaunitDto.OperatorLicClass2))
                                {
                                    person.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "OperatorLicClass2", FieldData = acmaunitDto.OperatorLicClass2 });
                                }

                                if (!string.IsNullOrWhiteSpace(acmaunitDto.OperatorCDL))
                                {
                                    person.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "OperatorCDL", FieldData = acmaunitDto.OperatorCDL });
                                }

                                // Driver and LastOperator links get a Driver block.
                                // Bicyclist and OtherNonMotoristSuchAsWheelchair links get a NonMotorist
                                // block instead. No person gets both.
                                if (type == CrashPersonInvolvementType.Driver || type == CrashPersonInvolvementType.LastOperator)
                                {
                                    person.Driver = new CrashPersonDriver()
                                    {
                                        ContributingActionCode = acmaunitDto.DriverContrib1,
                                        Distraction = acmaunitDto.DriverDistractedBy,
                                        CreatedDate = acmaunitDto.CreatedDate,
                                        CreatedTime = acmaunitDto.CreatedTime,
                                        CreatedID = acmaunitDto.CreatedID,
                                        ModifiedDate = acmaunitDto.ModifiedDate,
                                        ModifiedTime = acmaunitDto.ModifiedTime,
                                        ModifiedID = acmaunitDto.ModifiedID
                                    };

                                    // The test result, status and type are written onto the
                                    // DrugAlcoholTest of the new Driver object. For non-motorists,
                                    // the same three values are placed in a new
                                    // CrashDrugAlcoholTest inside the NonMotorist block.
                                    person.Driver.DrugAlcoholTest.AlcoholTestResultCode = acmaunitDto.BACTestResult;
                                    person.Driver.DrugAlcoholTest.AlcoholTestStatusCode = acmaunitDto.TestStatus;
                                    person.Driver.DrugAlcoholTest.AlcoholTestTypeCode = acmaunitDto.TypeOfTest;

                                    // Up to four violations are added, one per non-blank chapter
                                    // slot. Each keeps its slot number as OrderIndex and shares
                                    // the unit's single CitationNum. Example: Chapter1 and
                                    // Chapter3 set gives two violations with OrderIndex "1" and
                                    // "3". A Section whose Chapter is blank is not recorded.
                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Chapter1))
                                    {
                                        person.Driver.Violations.Add(new CrashViolation() { OrderIndex = "1", CitationNum = acmaunitDto.CitationNum, Chapter = acmaunitDto.Chapter1, Section = acmaunitDto.Section1 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Chapter2))
                                    {
                                        person.Driver.Violations.Add(new CrashViolation() { OrderIndex = "2", CitationNum = acmaunitDto.CitationNum, Chapter = acmaunitDto.Chapter2, Section = acmaunitDto.Section2 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Chapter3))
                                    {
                                        person.Driver.Violations.Add(new CrashViolation() { OrderIndex = "3", CitationNum = acmaunitDto.CitationNum, Chapter = acmaunitDto.Chapter3, Section = acmaunitDto.Section3 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Chapter4))
                                    {
                                        person.Driver.Violations.Add(new CrashViolation() { OrderIndex = "4", CitationNum = acmaunitDto.CitationNum, Chapter = acmaunitDto.Chapter4, Section = acmaunitDto.Section4 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.DriverContrib2))
                                    {
                                        person.Driver.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "DriverContrib2", FieldData = acmaunitDto.DriverContrib2 });
                                    }
                                }
                                else if (type == CrashPersonInvolvementType.Bicyclist || type == CrashPersonInvolvementType.OtherNonMotoristSuchAsWheelchair)
                                {
                                    // Non-motorists get both contributing codes directly.
                                    // SafetyEquipmentCode is copied from the occupant data that
                                    // GetCrashPersonInvolved read from ACMAENTY for this person.
                                    person.NonMotorist = new CrashPersonNonMotorist()
                                    {
                                        Action = acmaunitDto.NonMotAction,
                                        ConditionCode = acmaunitDto.NonMotCond,
                                        ContribCirCode = acmaunitDto.DriverContrib1,
                                        ContribCirCode2 = acmaunitDto.DriverContrib2,
                                        DirectionOfTravelCode = acmaunitDto.TravelDir,
                                        Location = acmaunitDto.NonMotLoc,
                                        SafetyEquipmentCode = person.Occupant.OccupantProtectSysUseCode,
                                        TypeCode = acmaunitDto.NonMotType,
                                        DrugAlcoholTest = new CrashDrugAlcoholTest()
                                        {
                                            AlcoholTestResultCode = acmaunitDto.BACTestResult,
                                            AlcoholTestStatusCode = acmaunitDto.TestStatus,
                                            AlcoholTestTypeCode = acmaunitDto.TypeOfTest
                                        },
                                        CreatedDate = acmaunitDto.CreatedDate,
                                        CreatedTime = acmaunitDto.CreatedTime,
                                        CreatedID = acmaunitDto.CreatedID,
                                        ModifiedDate = acmaunitDto.ModifiedDate,
                                        ModifiedTime = acmaunitDto.ModifiedTime,
                                        ModifiedID = acmaunitDto.ModifiedID
                                    };

                                    // For non-motorists, the citation, chapters and sections are
                                    // stored as separate state items, each only when non-blank.
                                    // Unlike the driver violations, Section2 is still recorded
                                    // when Chapter2 is blank.
                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.CitationNum))
                                    {
                                        person.NonMotorist.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "CitationNum", FieldData = acmaunitDto.CitationNum });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Chapter1))
                                    {
                                        person.NonMotorist.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Chapter1", FieldData = acmaunitDto.Chapter1 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Section1))
                                    {
                                        person.NonMotorist.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Section1", FieldData = acmaunitDto.Section1 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Chapter2))
                                    {
                                        person.NonMotorist.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Chapter2", FieldData = acmaunitDto.Chapter2 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Section2))
                                    {
                                        person.NonMotorist.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Section2", FieldData = acmaunitDto.Section2 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Chapter3))
                                    {
                                        person.NonMotorist.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Chapter3", FieldData = acmaunitDto.Chapter3 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Section3))
                                    {
                                        person.NonMotorist.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Section3", FieldData = acmaunitDto.Section3 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Chapter4))
                                    {
                                        person.NonMotorist.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Chapter4", FieldData = acmaunitDto.Chapter4 });
                                    }

                                    if (!string.IsNullOrWhiteSpace(acmaunitDto.Section4))
                                    {
                                        person.NonMotorist.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "Section4", FieldData = acmaunitDto.Section4 });
                                    }
                                }
                            }
                        }

                        // A qualifying person is added even when the ACMAUNIT read returns false.
                        // In that case the person carries only the entity and occupant data.
                        persons.Add(person);
                    }
                }
            }

            return persons;
        }

        /// <summary>
        /// Builds one involved person from ACENTITY plus the optional ACMAENTY record. It returns
        /// null when no ACENTITY record matches, and in that case ACMAENTY is not read.
        /// </summary>
        private CrashPersonInvolved GetCrashPersonInvolved(string caseNumber, string entityNumber, CrashPersonInvolvementType involvementType)
        {
            OpenFileACENTITY();
            OpenFileACMAENTY();

            CrashPersonInvolved crashPersonInvolved = null;

            AcEntity acentityDto = new AcEntity();
            acentityDto.AutoTrimFields = true;
            acentityDto.AccidentNum = caseNumber;
            acentityDto.EntityNum = entityNumber;

            if (_acentityDALC.Get(ref acentityDto))
            {
                // Only remove this inappropriate stuff on the way out
                if (acentityDto.SSN.StartsWith("000"))
                {
                    acentityDto.SSN = String.Empty;
                }

                if (acentityDto.DOB == "00000000")
                {
                    acentityDto.DOB = String.Empty;
                }

                // PersonInvolvementTypeCode is the numeric enum value as text, so a member with
                // value 3 becomes "3". The address uses reference type "2". InjuryTypeCode comes
                // from ACENTITY, while InjurySeverityCode below comes from ACMAENTY.
                crashPersonInvolved = new CrashPersonInvolved()
                {
                    PersonNumber = entityNumber,
                    PersonInvolvementTypeCode = ((int)involvementType).ToString(),
                    LastName = acentityDto.LastNameOrBusiness,
                    FirstName = acentityDto.FirstName,
                    MiddleName = acentityDto.MiddleName,
                    NameQual = acentityDto.NameQual,
                    PersonAddress = this.GetCrashLocation("2", acentityDto),
                    SSN = acentityDto.SSN,
                    DOB = acentityDto.DOB,
                    BirthYearText = (!string.IsNullOrWhiteSpace(acentityDto.DOB) && acentityDto.DOB.Length >= 4) ? acentityDto.DOB.Substring(0, 4) : null,
                    Age = acentityDto.Age,
                    Sex = (acentityDto.Sex == "M" || acentityDto.Sex == "F") ? acentityDto.Sex : "U",
                    Race = acentityDto.Race,
                    Ethnicity = acentityDto.Ethnicity,
                    ResidenceStatus = acentityDto.ResidentStatus,
                    LicenseNum = acentityDto.LicNum,
                    LicenseState = acentityDto.LicState,
                    InjuryTypeCode = acentityDto.InjuredYNF,
                    CreatedDate = acentityDto.CreatedDate,
                    CreatedTime = acentityDto.CreatedTime,
                    CreatedID = acentityDto.CreatedID,
                    ModifiedDate = acentityDto.ModifiedDate,
                    ModifiedTime = acentityDto.ModifiedTime,
                    ModifiedID = acentityDto.ModifiedID
                };

                // Uses the same Home, Work, Cell order and duplicate check as GetCrashPerson.
                if (!String.IsNullOrWhiteSpace(acentityDto.HomePhone) && !crashPersonInvolved.ContactInformationList.Exists(ci => ci.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Code, ContactInfoType.Home) && ci.ContactInfo == acentityDto.HomePhone))
                {
                    crashPersonInvolved.ContactInformationList.Add(this.GetCrashContactInformation(acentityDto, ContactInfoType.Home));
                }

                if (!String.IsNullOrWhiteSpace(acentityDto.WorkPhone) && !crashPersonInvolved.ContactInformationList.Exists(ci => ci.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Code, ContactInfoType.Work) && ci.ContactInfo == acentityDto.WorkPhone))
                {
                    crashPersonInvolved.ContactInformationList.Add(this.GetCrashContactInformation(acentityDto, ContactInfoType.Work));
                }

                if (!String.IsNullOrWhiteSpace(acentityDto.CellPhone) && !crashPersonInvolved.ContactInformationList.Exists(ci => ci.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Code, ContactInfoType.Cell) && ci.ContactInfo == acentityDto.CellPhone))
                {
                    crashPersonInvolved.ContactInformationList.Add(this.GetCrashContactInformation(acentityDto, ContactInfoType.Cell));
                }

                AcMAEnty acmaentyDto = new AcMAEnty();
                acmaentyDto.AutoTrimFields = true;
                acmaentyDto.AccidentNum = caseNumber;
                acmaentyDto.EntityNum = entityNumber;

                // Without an ACMAENTY record, Occupant stays unset and the injury, transport and
                // medical facility fields keep their defaults.
                if (_acmaentyDALC.Get(ref acmaentyDto))
                {
                    crashPersonInvolved.Occupant = new CrashPersonOccupant()
                    {
                        OccupantSeatCode = acmaentyDto.SeatPos,
                        OccupantProtectSysUseCode = acmaentyDto.SafetySys,
                        OccupantAirBagDeployCode = acmaentyDto.AirbagStatus,
                        OccupantEjectionCode = acmaentyDto.Eject,
                        OccupantExtricatedCode = acmaentyDto.Trap,
                        CreatedDate = acmaentyDto.CreatedDate,
                        CreatedTime = acmaentyDto.CreatedTime,
                        CreatedID = acmaentyDto.CreatedID,
                        ModifiedDate = acmaentyDto.ModifiedDate,
                        ModifiedTime = acmaentyDto.ModifiedTime,
                        ModifiedID = acmaentyDto.ModifiedID
                    };

                    crashPersonInvolved.InjurySeverityCode = acmaentyDto.InjuryStatus;
                    crashPersonInvolved.InjuredTransSourceCode = acmaentyDto.TransportedBy;
                    crashPersonInvolved.PatientMedFacilityCode = acmaentyDto.MedicalFacility;
                    crashPersonInvolved.PatientMedFacilityName = acmaentyDto.MedicalFacilityDesc;

                    if (!string.IsNullOrWhiteSpace(acmaentyDto.AirbagSwitch))
                    {
                        crashPersonInvolved.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "AirbagSwitch", FieldData = acmaentyDto.AirbagSwitch });
                    }

                    if (!string.IsNullOrWhiteSpace(acmaentyDto.StatementYN))
                    {
                        crashPersonInvolved.CrashStateSpecificItems.Add(new CrashStateSpecificItem() { FieldName = "StatementYN", FieldData = acmaentyDto.StatementYN });
                    }
                }
            }

            // The entity DTO is disposed whether or not the record was found. The returned person
            // holds only values read before this point.
            if (acentityDto != null)
            {
                acentityDto.Dispose();
                acentityDto = null;
            }

            return crashPersonInvolved;
        }

        /// <summary>
        /// Maps a phone type to the matching ACENTITY phone field and wraps it with the entity's
        /// audit fields. Returns null when that field is blank or the type is not Home, Work or
        /// Cell. InfoType holds the enum member name, so ContactInfoType.Cell gives "Cell".
        /// </summary>
        private CrashContactInformation GetCrashContactInformation(AcEntity acentityDto, ContactInfoType infoType)
        {
            string contactInfo = string.Empty;

            // Determine Contact Info
            switch (infoType)
            {
                case ContactInfoType.Home:
                    contactInfo = acentityDto.HomePhone;
                    break;
                case ContactInfoType.Work:
                    contactInfo = acentityDto.WorkPhone;
                    break;
                case ContactInfoType.Cell:
                    contactInfo = acentityDto.CellPhone;
                    break;
            }

            if (string.IsNullOrWhiteSpace(contactInfo))
                return null;

            CrashContactInformation crashContactInformation = new CrashContactInformation()
            {
                InfoType = Enum.GetName(typeof(ContactInfoType), infoType),
                ContactInfo = contactInfo,
                CreatedDate = acentityDto.CreatedDate,
                CreatedTime = acentityDto.CreatedTime,
                CreatedID = acentityDto.CreatedID,
                ModifiedDate = acentityDto.ModifiedDate,
                ModifiedTime = acentityDto.ModifiedTime,
                ModifiedID = acentityDto.ModifiedID
            };

            return crashContactInformation;
        }
        
        /// <summary>
        /// Every OpenFile method follows this pattern: open on first use, then, if FileIsOpen
        /// reports false, dispose the stale DALC and open a new one. When the file is already open,
        /// a call costs only the FileIsOpen check, which is why helpers call these at their start.
        /// </summary>
        private void OpenFileACTRL()
        {
            // Ensure _ACTRL has been opened at least once prior to the check for file is open.
            if (_actrlDALC == null)
            {
                OpenACTRL();
            }

            if (!_actrlDALC.FileIsOpen)
            {
                _actrlDALC.Dispose();
                _actrlDALC = null;
                OpenACTRL();
            }
        }

        /// <summary>
        /// Opens ACTRL read-only under the logged-in ID at the path QuasaLin provides. Any status
        /// other than NoError throws with the file name and status. The DALC is stored before the
        /// check, so after a failure the field is non-null and the next OpenFileACTRL call goes
        /// through the FileIsOpen test.
        /// </summary>
        private void OpenACTRL()
        {
            string strFilename = _quasaLin.DataFilePath("ACTRL");
            _actrlDALC = new ACtrlDALC(strFilename, _quasaLin.LoggedInID, true, BtrFileMode.ReadOnly);

            if (_actrlDALC.LastStatus != BtrStatus.NoError)
            {
                throw new Exception(String.Format("Unable to open file {0}.  LastStatus = {1}.  ", strFilename, _actrlDALC.LastStatus));
            }
        }
        
        /// <summary>
        /// ACVEH is read only by GetCrashUnits. It is opened on every GetCrashUnits call, even for
        /// a case with no motor-vehicle units.
        /// </summary>
        private void OpenFileACVEH()
        {
            // Ensure _ACVEH has been opened at least once prior to the check for file is open.
            if (_acvehDALC == null)
            {
                OpenACVEH();
            }

            if (!_acvehDALC.FileIsOpen)
            {
                _acvehDALC.Dispose();
                _acvehDALC = null;
                OpenACVEH();
            }
        }

        /// <summary>
        /// Read-only open of ACVEH. A non-NoError status throws with the path and status and leaves
        /// the failed DALC in _acvehDALC.
        /// </summary>
        private void OpenACVEH()
        {
            string strFilename = _quasaLin.DataFilePath("ACVEH");
            _acvehDALC = new AcVehDALC(strFilename, _quasaLin.LoggedInID, true, BtrFileMode.ReadOnly);

            if (_acvehDALC.LastStatus != BtrStatus.NoError)
            {
                throw new Exception(String.Format("Unable to open file {0}.  LastStatus = {1}.  ", strFilename, _acvehDALC.LastStatus));
            }
        }
        
        /// <summary>
        /// Called from both GetVehicleOwners and GetCrashPersonInvolved, so it runs once per owner
        /// list and once per person during an extraction. After the first open, each call only
        /// checks FileIsOpen.
        /// </summary>
        private void OpenFileACENTITY()
        {
            // Ensure _ACENTITY has been opened at least once prior to the check for file is open.
            if (_acentityDALC == null)
            {
                OpenACENTITY();
            }

            if (!_acentityDALC.FileIsOpen)
            {
                _acentityDALC.Dispose();
                _acentityDALC = null;
                OpenACENTITY();
            }
        }

        /// <summary>
        /// Read-only open of ACENTITY. A failing status throws, naming the path and status.
        /// </summary>
        private void OpenACENTITY()
        {
            string strFilename = _quasaLin.DataFilePath("ACENTITY");
            _acentityDALC = new AcEntityDALC(strFilename, _quasaLin.LoggedInID, true, BtrFileMode.ReadOnly);

            if (_acentityDALC.LastStatus != BtrStatus.NoError)
            {
                throw new Exception(String.Format("Unable to open file {0}.  LastStatus = {1}.  ", strFilename, _acentityDALC.LastStatus));
            }
        }
        
        /// <summary>
        /// Owners, witnesses and per-unit person lookups all share this one ACLINK DALC. Their
        /// GetList calls therefore run one after another on the same open file.
        /// </summary>
        private void OpenFileACLINK()
        {
            // Ensure _ACLINK has been opened at least once prior to the check for file is open.
            if (_aclinkDALC == null)
            {
                OpenACLINK();
            }

            if (!_aclinkDALC.FileIsOpen)
            {
                _aclinkDALC.Dispose();
                _aclinkDALC = null;
                OpenACLINK();
            }
        }
        
        /// <summary>
        /// Read-only open of ACLINK. A non-NoError status throws with the path and status.
        /// </summary>
        private void OpenACLINK()
        {
            string strFilename = _quasaLin.DataFilePath("ACLINK");
            _aclinkDALC = new AcLinkDALC(strFilename, _quasaLin.LoggedInID, true, BtrFileMode.ReadOnly);

            if (_aclinkDALC.LastStatus != BtrStatus.NoError)
            {
                throw new Exception(String.Format("Unable to open file {0}.  LastStatus = {1}.  ", strFilename, _aclinkDALC.LastStatus));
            }
        }
        
        /// <summary>
        /// Opened at the start of GetCrashData, before the ACTRL record is even checked, so a case
        /// that does not exist still opens ACMACTRL.
        /// </summary>
        private void OpenFileACMACTRL()
        {
            // Ensure _ACMACTRL has been opened at least once prior to the check for file is open.
            if (_acmactrlDALC == null)
            {
                OpenACMACTRL();
            }

            if (!_acmactrlDALC.FileIsOpen)
            {
                _acmactrlDALC.Dispose();
                _acmactrlDALC = null;
                OpenACMACTRL();
            }
        }

        /// <summary>
        /// Read-only open of ACMACTRL. A failing status throws, naming the file and status.
        /// </summary>
        private void OpenACMACTRL()
        {
            string strFilename = _quasaLin.DataFilePath("ACMACTRL");
            _acmactrlDALC = new AcMACtrlDALC(strFilename, _quasaLin.LoggedInID, true, BtrFileMode.ReadOnly);

            if (_acmactrlDALC.LastStatus != BtrStatus.NoError)
            {
                throw new Exception(String.Format("Unable to open file {0}.  LastStatus = {1}.  ", strFilename, _acmactrlDALC.LastStatus));
            }
        }
        
        /// <summary>
        /// Opened by GetCrashPersonInvolved for the occupant and injury record, so it is used for
        /// drivers, passengers, non-motorists and witnesses alike.
        /// </summary>
        private void OpenFileACMAENTY()
        {
            // Ensure _ACMAENTY has been opened at least once prior to the check for file is open.
            if (_acmaentyDALC == null)
            {
                OpenACMAENTY();
            }

            if (!_acmaentyDALC.FileIsOpen)
            {
                _acmaentyDALC.Dispose();
                _acmaentyDALC = null;
                OpenACMAENTY();
            }
        }

        /// <summary>
        /// Read-only open of ACMAENTY. A non-NoError status throws with the path and status.
        /// </summary>
        private void OpenACMAENTY()
        {
            string strFilename = _quasaLin.DataFilePath("ACMAENTY");
            _acmaentyDALC = new AcMAEntyDALC(strFilename, _quasaLin.LoggedInID, true, BtrFileMode.ReadOnly);

            if (_acmaentyDALC.LastStatus != BtrStatus.NoError)
            {
                throw new Exception(String.Format("Unable to open file {0}.  LastStatus = {1}.  ", strFilename, _acmaentyDALC.LastStatus));
            }
        }
        
        /// <summary>
        /// Opened at the start of GetCrashData even when OtherPropertyList later turns out to be
        /// empty.
        /// </summary>
        private void OpenFileACMAPROP()
        {
            // Ensure _ACMAPROP has been opened at least once prior to the check for file is open.
            if (_acmapropDALC == null)
            {
                OpenACMAPROP();
            }

            if (!_acmapropDALC.FileIsOpen)
            {
                _acmapropDALC.Dispose();
                _acmapropDALC = null;
                OpenACMAPROP();
            }
        }

        /// <summary>
        /// Read-only open of ACMAPROP. A failing status throws, naming the file and status.
        /// </summary>
        private void OpenACMAPROP()
        {
            string strFilename = _quasaLin.DataFilePath("ACMAPROP");
            _acmapropDALC = new AcMAPropDALC(strFilename, _quasaLin.LoggedInID, true, BtrFileMode.ReadOnly);

            if (_acmapropDALC.LastStatus != BtrStatus.NoError)
            {
                throw new Exception(String.Format("Unable to open file {0}.  LastStatus = {1}.  ", strFilename, _acmapropDALC.LastStatus));
            }
        }
        
        /// <summary>
        /// ACMATRUK is read only for motor-vehicle units. It is opened at the start of every
        /// GetCrashUnits call.
        /// </summary>
        private void OpenFileACMATRUK()
        {
            // Ensure _ACMATRUK has been opened at least once prior to the check for file is open.
            if (_acmatrukDALC == null)
            {
                OpenACMATRUK();
            }

            if (!_acmatrukDALC.FileIsOpen)
            {
                _acmatrukDALC.Dispose();
                _acmatrukDALC = null;
                OpenACMATRUK();
            }
        }

        /// <summary>
        /// Read-only open of ACMATRUK. A non-NoError status throws with the path and status.
        /// </summary>
        private void OpenACMATRUK()
        {
            string strFilename = _quasaLin.DataFilePath("ACMATRUK");
            _acmatrukDALC = new AcMATrukDALC(strFilename, _quasaLin.LoggedInID, true, BtrFileMode.ReadOnly);

            if (_acmatrukDALC.LastStatus != BtrStatus.NoError)
            {
                throw new Exception(String.Format("Unable to open file {0}.  LastStatus = {1}.  ", strFilename, _acmatrukDALC.LastStatus));
            }
        }
        
        /// <summary>
        /// Called by GetCrashUnits and again by GetCrashPersonsInvolved while the unit loop is
        /// running. When the file is still open, the second call leaves the same DALC in place.
        /// </summary>
        private void OpenFileACMAUNIT()
        {
            // Ensure _ACMAUNIT has been opened at least once prior to the check for file is open.
            if (_acmaunitDALC == null)
            {
                OpenACMAUNIT();
            }

            if (!_acmaunitDALC.FileIsOpen)
            {
                _acmaunitDALC.Dispose();
                _acmaunitDALC = null;
                OpenACMAUNIT();
            }
        }

        /// <summary>
        /// Read-only open of ACMAUNIT. A failing status throws, naming the file and status.
        /// </summary>
        private void OpenACMAUNIT()
        {
            string strFilename = _quasaLin.DataFilePath("ACMAUNIT");
            _acmaunitDALC = new AcMAUnitDALC(strFilename, _quasaLin.LoggedInID, true, BtrFileMode.ReadOnly);

            if (_acmaunitDALC.LastStatus != BtrStatus.NoError)
            {
                throw new Exception(String.Format("Unable to open file {0}.  LastStatus = {1}.  ", strFilename, _acmaunitDALC.LastStatus));
            }
        }
    }
}
