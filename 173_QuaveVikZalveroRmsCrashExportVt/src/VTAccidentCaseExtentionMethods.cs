#region Assumptions
/* * * * * * * * * * * * * * * * * * * * * * * * * * * * *
*
* This code will translate VTAccidentCase objects into CrashCase objects
*
* Assumption 1: Only one TH Number will be saved. Put firstone in CrSteDat
* Assumption 2: Only one VT Number will be saved. Put firstone in CrSteDat
* Assumption 3: Only one US Number will be saved. Put firstone in CrSteDat
* Assumption 4: Only one I Number will be saved. Put firstone in CrSteDat
* Assumption 5: AcLink only used for linking People to vehicles
* Assumption 6: RmsLink's are made up of CaseNum, CaseGUID and LinkedCaseGUID
* Assumption 7: Property of non-driver is not conflicting with a crash.
*
* * * * * * * * * * * * * * * * * * * * * * * * * * * * */
#endregion Assumptions
using System;
using System.Collections.Generic;
using System.Text;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using RmsLink2 = QuaveVik.Zalvero.Common.Objects.RmsLink;
using Org2 = QuaveVik.Zalvero.Common.Objects.CrOrg;
using CrashCase = QuaveVik.Zalvero.Common.Objects.CrashCase;
using RMSCont2 = QuaveVik.Zalvero.Common.Objects.RMSCont;
using CrTrailr2 = QuaveVik.Zalvero.Common.Objects.CrTrailr;
namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt
{
    public static class VTAccidentCaseExtentionMethods
    {
        #region Fields
        /// <summary>
        /// Shared by every conversion and read by GetFieldIdNumberFromName. It must be assigned
        /// before ToCrashCase is called and must define every field name used in this class.
        /// </summary>
        public static List<StateFieldDef> _stateFieldDefs;

        #endregion Fields

        #region Public Methods

        /// <summary>
        /// Takes in a VtAccidentCase and converts the object to a CrashCase object
        /// </summary>
        /// <param name="vtAccidentCase">VtAccidentCase to convert</param>
        /// <returns>CrashCase, a generic crash case object</returns>
        public static CrashCase ToCrashCase(this VtAccidentCase vtAccidentCase)
        {
            //Create result
            CrashCase res = new CrashCase();

            ConvertContents(vtAccidentCase, res);

            return res;
        }

        private static void ConvertContents(VtAccidentCase vtAccidentCase, CrashCase crashCase)
        {
            // Vehicles must be converted before people. AddInvolved resolves a person's unit
            // through unitMap, which only AddVehicle fills, so reversing the loops would leave
            // every person without a unit GUID.
            AddCrashAndLocationData(vtAccidentCase, crashCase);

            /* For building looking up the crunit guid */
            // Dictionary<vtUnitNumber, crUnitGuid>
            Dictionary<string, Guid> unitMap = new Dictionary<string, Guid>();

            //Vehicle or Parked Vehicle
            for (int index = 0; index < vtAccidentCase.AcVehList.Count; index++)
            {
                AddVehicle(vtAccidentCase, index, crashCase, unitMap);
            }

            //Person
            for (int index = 0; index < vtAccidentCase.AcEntityList.Count; index++)
            {
                AddInvolved(vtAccidentCase, index, unitMap, crashCase);
            }
        }

        /// <summary>
        /// Sets the case number first because the GetCaseGuid call right after it matches and
        /// creates the crash-scene link by that number. If the order is swapped, the link is stored
        /// under a blank case number, and later lookups create a second link with a different GUID.
        /// Every crash-level location and state field is then keyed to that GUID.
        /// </summary>
        private static void AddCrashAndLocationData(VtAccidentCase vtAccidentCase, CrashCase crashCase)
        {
            //Declare local variables for cleaner reading
            ACtrl srcCrashAc = vtAccidentCase.Actrl;
            srcCrashAc.AutoTrimFields = true;
            AcVTCtrl srcCrashAcVT = vtAccidentCase.AcVTCtrl;
            srcCrashAcVT.AutoTrimFields = true;

            //Add basic data
            crashCase.Crash.CaseNum = srcCrashAc.AccidentNum;

            //Get the target guid
            Guid crGuid = new Guid(GetCaseGuid(crashCase));

            //Link to the call
            AddRmsLink(crashCase, CaseType.Incident, srcCrashAc.CallNum);

            //Link to the arrest
            AddRmsLink(crashCase, CaseType.Arrest, srcCrashAc.ArrestNum);

            //Link to the case
            AddRmsLink(crashCase, CaseType.InvestIncident, srcCrashAc.IncidentNum);

            //Link to the traffic
            AddRmsLink(crashCase, CaseType.Citation, srcCrashAc.PrimaryCitation);

            //Last Modified
            AddCrSteDat(crashCase, crGuid, 1, "LastModified", srcCrashAc.AccModifiedDate.Trim() + "T" + srcCrashAc.AccModifiedTime.Trim());

            //Crash Accident Data
            crashCase.Crash.CrashDate = srcCrashAc.AccidentDate;
            crashCase.Crash.CrashTime = srcCrashAc.AccidentTime;
            crashCase.Crash.ReportedDate = srcCrashAc.ReportDate;
            crashCase.Crash.OUIinvolvedYN = srcCrashAc.OUIinvolved;
            crashCase.Crash.MeasurementsYN = srcCrashAc.Measurements;
            crashCase.Crash.PhotosTakenYN = srcCrashAc.Photos;
            crashCase.Crash.InvestigationYN = srcCrashAc.Investigation;
            // The primary, intersecting and relative locations share one location ID and are told
            // apart by OrderIndex and RelativeLocationYN.
            string locationId = System.Guid.NewGuid().ToString("N");

            // First crashLoc is the primary location (Street Address OR Intersection)
            CrLoc crLoc = new CrLoc();
            crLoc.AutoTrimFields = true;

            // Set intersection at
            if (srcCrashAc.Intersection.Trim() != "")
            {
                //Roundabout?
                if (srcCrashAc.AtRotary == "Y")
                {
                    // The intersection type is only set when an intersection is recorded: "R" for
                    // a rotary, "-" for any other intersection.
                    crLoc.IntersectionTypeCode = "R";
                }
                else
                {
                    crLoc.IntersectionTypeCode = "-";
                }
            }

            crLoc.ObjectGUID = crGuid.ToString("N");
            crLoc.ObjectGuidType = ((int)CrashLocationObjectGUIDType.Crash).ToString();
            crLoc.LocationReferenceType = ((int)CrashLocationReferenceType.Crash).ToString(); //This field seems to be ignored when saving to the API
            crLoc.LocationID = locationId;
            crLoc.RelativeLocationYN = "N";
            // PadLeft gives "01"; the secondary location is "02".
            crLoc.OrderIndex = "1".PadLeft(2, '0');
            crLoc.Jur = srcCrashAc.Jur;
            crLoc.City = srcCrashAc.City;
            crLoc.CityVillageOrTownshipCode = GarnonorCrashReport.REFCITYCODEtext.GetCodeOrBlank(crLoc.City.ToString());
            crLoc.State = srcCrashAc.State;
            crLoc.Zip = srcCrashAc.Zip;
            crLoc.SiteNum = srcCrashAc.SiteNum;
            crLoc.LocationName = srcCrashAc.Location;
            crLoc.StreetNum = srcCrashAc.StreetNum;
            crLoc.StreetName = srcCrashAc.StreetName;
            crLoc.StreetSuf = srcCrashAc.StreetSuf;
            crLoc.StreetApt = srcCrashAc.StreetApt;

            crLoc.Zone = srcCrashAc.Zone;
            crLoc.OnRampYN = srcCrashAc.OnRampFromTo;
            crLoc.HighwayID = srcCrashAc.RouteNum;
            crLoc.HighwayDirectionCode = srcCrashAc.RouteDirection;

            crLoc.RelLocDistance = srcCrashAc.Distance;
            crLoc.RelLocDistanceMeasure = srcCrashAcVT.DistanceUnits;
            crLoc.RelLocDirection = srcCrashAcVT.DirectionFromIntSt;
            crLoc.NearestLandmarkName = srcCrashAc.FromNearestLandmark;
            crLoc.NearestMileMarker = srcCrashAc.FromNearestMileMarker;

            crLoc.StreetTotalLanesQuantity = srcCrashAc.NumofLanes;
            crLoc.Latitude = srcCrashAc.Latitude;
            crLoc.Longitude = srcCrashAc.Longitude;

            crLoc.BetweenNode1 = srcCrashAc.BetweenNode1;
            crLoc.BetweenNode2 = srcCrashAc.BetweenNode2;
            crLoc.NearestNode = srcCrashAc.ToNode;
            crLoc.StreetPreDir = srcCrashAc.StreetPreDir;
            crLoc.StreetPostDir = srcCrashAc.StreetPostDir;

            //Add crashLoc to crashCase
            crashCase.CrLocList.Add(crLoc);

            // Second crashLoc is the secondary intersecting location
            if (srcCrashAc.IntersectStreetName.Length > 0)
            {
                crLoc = new CrLoc();
                crLoc.AutoTrimFields = true;
                crLoc.ObjectGUID = crGuid.ToString("N"); ;
                crLoc.ObjectGuidType = ((int)CrashLocationObjectGUIDType.Crash).ToString();
                crLoc.LocationReferenceType = ((int)CrashLocationReferenceType.Crash).ToString(); //This field seems to be ignored when saving to the API
                crLoc.LocationID = locationId;
                crLoc.RelativeLocationYN = "N";
                crLoc.OrderIndex = "2".PadLeft(2, '0');
                crLoc.IntersectionTypeCode = "";
                crLoc.StreetNum = srcCrashAc.IntersectStreetNum;
                crLoc.StreetName = srcCrashAc.IntersectStreetName;
                crLoc.StreetSuf = srcCrashAc.IntersectStreetSuf;
                crLoc.StreetApt = srcCrashAc.IntersectStreetApt;
                crLoc.HighwayID = srcCrashAc.IntersectRouteNum;
                crLoc.HighwayDirectionCode = srcCrashAc.IntersectRouteDir;
                crLoc.StreetPreDir = srcCrashAc.IntersectStreetPreDir;
                crLoc.StreetPostDir = srcCrashAc.IntersectStreetPostDir;
                crLoc.RelLocDirection = srcCrashAcVT.DirectionFromIntSt;
                crLoc.RelLocDistance = srcCrashAcVT.DistanceFromIntSt;
                crLoc.RelLocDistanceMeasure = srcCrashAcVT.DistanceUnits;

                crashCase.CrLocList.Add(crLoc);
            }

            // Third crashLoc is the nearest intersection to specific dist & dir
            crLoc = new CrLoc();
            crLoc.AutoTrimFields = true;
            crLoc.ObjectGUID = crGuid.ToString("N"); ;
            crLoc.ObjectGuidType = ((int)CrashLocationObjectGUIDType.Crash).ToString();
            crLoc.LocationReferenceType = ((int)CrashLocationReferenceType.Crash).ToString(); //This field seems to be ignored when saving to the API
            crLoc.LocationID = locationId;
            crLoc.RelativeLocationYN = "Y";
            // Shares OrderIndex "01" with the primary location. The "Y" relative flag is what
            // tells the two apart.
            crLoc.OrderIndex = "1".PadLeft(2, '0');
            crLoc.Jur = srcCrashAcVT.NearIntStJur;
            crLoc.StreetNum = srcCrashAcVT.NearIntStNum;
            crLoc.StreetName = srcCrashAcVT.NearIntStName;
            crLoc.StreetSuf = srcCrashAcVT.NearIntStSuf;
            crLoc.StreetApt = srcCrashAcVT.NearIntStApt;
            crLoc.StreetPreDir = srcCrashAcVT.NearIntStPreDir;
            crLoc.StreetPostDir = srcCrashAcVT.NearIntStPostDir;
            crLoc.City = srcCrashAcVT.NearIntStCity;
            crLoc.State = srcCrashAcVT.NearIntStState;
            crLoc.Zip = srcCrashAcVT.NearIntStZip;
            crLoc.SiteNum = srcCrashAcVT.NearIntStSite;
            crLoc.LocationName = srcCrashAcVT.NearIntStLoc;
            crLoc.NearestMileMarker = srcCrashAcVT.MileMarker1 + srcCrashAcVT.MileMarker2 + srcCrashAcVT.MileMarker3;
            crLoc.NearestLandmarkName = srcCrashAcVT.LandMark;

            StringBuilder sb = new StringBuilder();
            sb.Append(srcCrashAcVT.NearIntStJur + srcCrashAcVT.NearIntStNum + srcCrashAcVT.NearIntStName);
            sb.Append(srcCrashAcVT.NearIntStSuf + srcCrashAcVT.NearIntStApt + srcCrashAcVT.NearIntStCity);
            sb.Append(srcCrashAcVT.NearIntStState + srcCrashAcVT.NearIntStZip + srcCrashAcVT.NearIntStSite);
            sb.Append(srcCrashAcVT.NearIntStLoc);
            sb.Append(srcCrashAcVT.MileMarker1 + srcCrashAcVT.MileMarker2 + srcCrashAcVT.MileMarker3);
            sb.Append(srcCrashAcVT.DirectionFromIntSt + srcCrashAcVT.DistanceFromIntSt);
            sb.Append(srcCrashAcVT.DistanceUnits + srcCrashAcVT.LandMark);
            
            // Only add the location if anything is in it.
            if (sb.ToString().Trim().Length > 0)
            {
                // The relative location is kept only if at least one of its source fields is
                // non-blank after trimming the concatenation.
                crashCase.CrLocList.Add(crLoc);
            }

            //Add the officers
            AddOfficer(crashCase, OfficerType.Reporting, srcCrashAc.OfficerID);
            AddOfficer(crashCase, OfficerType.Approving, srcCrashAc.ApprovingID);
            crashCase.Crash.ApprovalDate = srcCrashAc.ApprovalDate;
            AddOfficer(crashCase, OfficerType.Assisting, srcCrashAc.AssistingID);

            crashCase.Crash.Troop = srcCrashAc.Troop;
            crashCase.Crash.Barracks = srcCrashAc.Barracks;
            crashCase.Crash.StateFormVersion = srcCrashAc.FormVersion;
            crashCase.Crash.StateReportYN = srcCrashAc.StateReportYN;
            crashCase.Crash.ModifiedDate = srcCrashAc.ModifiedDate;
            crashCase.Crash.ModifiedTime = srcCrashAc.ModifiedTime;
            crashCase.Crash.ModifiedID = srcCrashAc.ModifiedID;
            crashCase.Crash.CreatedDate = srcCrashAc.CreatedDate;
            crashCase.Crash.CreatedTime = srcCrashAc.CreatedTime;
            crashCase.Crash.CreatedID = srcCrashAc.CreatedID;

            AddCrSteDat(crashCase, crGuid, 1, "PostedSpeedLimit", srcCrashAcVT.PostedSpeed);
            AddCrSteDat(crashCase, crGuid, 1, "TH_Number", srcCrashAcVT.THNum);
            AddCrSteDat(crashCase, crGuid, 1, "VT_Number", srcCrashAcVT.VTNum);
            AddCrSteDat(crashCase, crGuid, 1, "US_Number", srcCrashAcVT.USNum);
            AddCrSteDat(crashCase, crGuid, 1, "I_Number", srcCrashAcVT.INum);
            AddCrSteDat(crashCase, crGuid, 1, "CrashType", srcCrashAcVT.CrashType);
            // CollisionType and CollisionDirection are trimmed here and must not be null.
            if ((srcCrashAcVT.CollisionType.Trim() == "7") && (srcCrashAcVT.CollisionDirection.Trim() != ""))
            {
                int mannerCode;
                if (int.TryParse(srcCrashAcVT.CollisionDirection, out mannerCode))
                {
                    // The source splits one manner code into type "7" plus a direction, and the
                    // target numbers those directions after the other manners. Example: direction
                    // "3" gives manner "11". A blank or non-numeric direction leaves MannerCode
                    // unset.
                    crashCase.Crash.MannerCode = (mannerCode + 8).ToString();
                }
            }
            else
            {
                crashCase.Crash.MannerCode = srcCrashAcVT.CollisionType;
            }
            crashCase.Crash.WeatherConditionCode1 = srcCrashAcVT.WeatherCondition;
            crashCase.Crash.LightConditionCode1 = srcCrashAcVT.LightCondition;
            AddCrSteDat(crashCase, crGuid, 1, "TrafficSignals", srcCrashAcVT.TrafficControl);
            AddCrSteDat(crashCase, crGuid, 1, "RoadCharacteristics", srcCrashAcVT.RoadChars);
            AddCrSteDat(crashCase, crGuid, 1, "RoadAlign", srcCrashAcVT.RoadAlign);
            AddCrSteDat(crashCase, crGuid, 1, "RoadDesign", srcCrashAcVT.RoadDesign);
            AddCrSteDat(crashCase, crGuid, 1, "RoadType", srcCrashAcVT.RoadType);
            crashCase.Crash.RoadSurfaceConditionCode = srcCrashAcVT.RoadSurface;
            AddCrSteDat(crashCase, crGuid, 1, "RoadCondition", srcCrashAcVT.RoadCondition);
            AddCrSteDat(crashCase, crGuid, 1, "OperatorReportRequired", srcCrashAcVT.OperatorRptRequired);
        }

        private static void AddVehicle(VtAccidentCase vtAccidentCase, int acVehIndex, CrashCase crashCase, Dictionary<string, System.Guid> unitMap)
        {
            AcVeh srcVeh = vtAccidentCase.AcVehList[acVehIndex];
            srcVeh.AutoTrimFields = true;
            AcVTVeh srcVtVeh = new AcVTVeh(); // By default start with a blank
            srcVtVeh.AutoTrimFields = true;
            AcVTTruk srcVtTruk = new AcVTTruk(); // By default start with a blank
            srcVtTruk.AutoTrimFields = true;
            // The VT vehicle and truck rows are paired with AcVeh by list position, not by unit
            // number. A missing row falls back to the blank object created above, so every field
            // read from it is empty.
            if (acVehIndex < vtAccidentCase.AcVTVehList.Count)
            {
                srcVtVeh = vtAccidentCase.AcVTVehList[acVehIndex];
            }
            if (acVehIndex < vtAccidentCase.AcVTTrukList.Count)
            {
                srcVtTruk = vtAccidentCase.AcVTTrukList[acVehIndex];
            }

            AcVTCtrl srcVtCtrl = vtAccidentCase.AcVTCtrl;
            srcVtCtrl.AutoTrimFields = true;

            CrUnit dstUnitVehicle = new CrUnit();
            dstUnitVehicle.AutoTrimFields = true;
            CrVeh dstVeh = new CrVeh();
            dstVeh.AutoTrimFields = true;
            CrVehCom dstComVeh = new CrVehCom();
            dstComVeh.AutoTrimFields = true;
            CrTrailr2 dstTrailer = new CrTrailr2();
            dstTrailer.AutoTrimFields = true;
            
            Guid crUnitVehicleGuid = System.Guid.NewGuid();
            Guid crTrailrGuid = System.Guid.NewGuid();


            // Assign the crUnit GUID to the sub objects so everything is related
            dstUnitVehicle.CrUnitGUID = crUnitVehicleGuid.ToString("N");
            dstVeh.CrUnitGUID = crUnitVehicleGuid.ToString("N");
            dstComVeh.CrUnitGUID = crUnitVehicleGuid.ToString("N");
            dstTrailer.CrUnitGUID = crUnitVehicleGuid.ToString("N");
            dstTrailer.CrTrailrGUID = crTrailrGuid.ToString("N");

            string vtUnitNum = srcVeh.UnitNum;
            // Dictionary.Add throws ArgumentException when two vehicles share a unit number, and
            // ArgumentNullException for a null one, which aborts the whole conversion.
            unitMap.Add(vtUnitNum, crUnitVehicleGuid);

            // The vehicle
            crashCase.CrUnitList.Add(dstUnitVehicle);
            crashCase.CrVehList.Add(dstVeh);

            // The commercial vehichle SRec USE VT parking type OR carriers carrier
            if (
                srcVtVeh.ComVehYN == "Y" || (srcVtTruk.CarrierName.Trim().Length != 0))
            {
                // The commercial record is added only when the vehicle is flagged commercial or
                // has a carrier name. Its fields are still filled below in every case, and its
                // GUID still links the vehicle's carrier state fields.
                crashCase.CrVehComList.Add(dstComVeh);
            }

            // Add empty trailer form. This can be populated later when the commercial vehicles is complete
            crashCase.CrTrailrList.Add(dstTrailer);
            
            // Populate
            dstUnitVehicle.StateFormUnitNumber = vtUnitNum;
            // Every vehicle from AcVehList is typed as a parked vehicle here; the ParkedYNCode
            // below is taken from the operator-unoccupied flag.
            dstUnitVehicle.UnitTypeCode = ((int)enCrashUnitType.ParkedVehicle).ToString();

            dstVeh.VehYr = srcVeh.Year;
            dstVeh.Make = srcVeh.Make;
            dstVeh.Style = srcVeh.Style;
            dstVeh.Model = srcVeh.Model;
            dstVeh.Color1 = srcVeh.Color1;
            dstVeh.Color2 = srcVeh.Color2;
            dstVeh.VIN = srcVeh.VIN;
            dstVeh.RegState = srcVeh.RegState;
            dstVeh.RegNum = srcVeh.RegNum;
            dstVeh.PlateType = srcVeh.PlateType;
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "GarnonorPlateType", srcVtVeh.CrashPlateType); //This more closley defines plate type
            dstVeh.RegExpDate = srcVeh.RegExpDate;
            dstVeh.TowedToCode = srcVeh.TowedTo;
            dstVeh.TowedToText = srcVeh.TowedToDesc;
            dstVeh.TowedByCode = srcVeh.TowedBy;
            dstVeh.TowedByText = srcVeh.TowedByDesc;
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "TowedDueToDisablingDamage", srcVtVeh.TowedDisablingDamage);
            dstVeh.InsuranceCompanyName = srcVeh.OperatorInsCo;
            dstVeh.InsurancePolicyID = srcVeh.OperatorPolicyNum;
            dstVeh.RegStatus = "R";
            dstVeh.RegStatusDate = srcVeh.RegRevokedDate;
            dstVeh.SpeedBeforeCrashRate = srcVtVeh.EstSpeed;
            dstVeh.DamageExtentCode = srcVtVeh.EstDamage;
            List<string> damageExtentCodeList = new List<string>();
            if (srcVtVeh.DamFrontYN == "Y")
                damageExtentCodeList.Add("1");
            if (srcVtVeh.DamPassFrontYN == "Y")
                damageExtentCodeList.Add("2");
            if (srcVtVeh.DamPassSideYN == "Y")
                damageExtentCodeList.Add("3");
            if (srcVtVeh.DamPassRearYN == "Y")
                damageExtentCodeList.Add("4");
            if (srcVtVeh.DamRearYN == "Y")
                damageExtentCodeList.Add("5");
            if (srcVtVeh.DamDriverRearYN == "Y")
                damageExtentCodeList.Add("6");
            if (srcVtVeh.DamDriverSideYN == "Y")
                damageExtentCodeList.Add("7");
            if (srcVtVeh.DamDriverFrontYN == "Y")
                damageExtentCodeList.Add("8");
            if (srcVtVeh.DamHoodYN == "Y")
                damageExtentCodeList.Add("9");
            if (srcVtVeh.DamRoofYN == "Y")
                damageExtentCodeList.Add("10");
            if (srcVtVeh.DamTrunkYN == "Y")
                damageExtentCodeList.Add("11");
            if (srcVtVeh.DamUnderCarYN == "Y")
                damageExtentCodeList.Add("12");
            if (srcVtVeh.DamTotal == "Y")
                damageExtentCodeList.Add("13");
            // Example: front and rear damage flagged give "1,5"; no flags give an empty string.
            dstVeh.DamagedAreaCodeListText = string.Join(",", damageExtentCodeList.ToArray());

            dstVeh.VehicleTypeCode = srcVtVeh.VehType;
            dstVeh.TravelDirectionBeforeCrashCode = srcVtVeh.DirOfTravel;
            dstVeh.VehicleContributingCircumstancesCode1 = srcVtVeh.OperContrib1;
            dstVeh.VehicleContributingCircumstancesCode2 = srcVtVeh.OperContrib2;
            dstVeh.EventSequenceCode1 = srcVtVeh.Event1;
            dstVeh.EventSequenceCode2 = srcVtVeh.Event2;
            dstVeh.EventSequenceCode3 = srcVtVeh.Event3;
            dstVeh.EventSequenceCode4 = srcVtVeh.Event4;

            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "ATV", srcVtVeh.ATVyn);
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "Snowmobile", srcVtVeh.SnowmobileYN);
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "DefectiveEquip1", srcVtVeh.DefectiveEquip1);
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "DefectiveEquip2", srcVtVeh.DefectiveEquip2);
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "DefectiveEquip3", srcVtVeh.DefectiveEquip3);

            // The collided-with values belong to the whole case but are attached to unit "1" only,
            // so they are written once. A case without a unit "1" gets no such state fields.
            if(dstUnitVehicle.StateFormUnitNumber == "1")
            {
                AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "Veh1CollidedWith1", srcVtCtrl.CollidedWith1);
                AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "Veh1CollidedWith2", srcVtCtrl.CollidedWith2);
            }

            // This will only be "Y" for this or "" for parked vehicle, which is already defined
            dstVeh.ParkedYNCode = srcVtVeh.OperatorUnoccupiedYN;

            //CrVehCom property setter
            dstComVeh.CarrierUSDOTNumber = srcVtTruk.CarrierUSDOT;
            dstComVeh.CarrierOtherID = srcVtTruk.CarrierICCMC;
            dstComVeh.CarrierOtherIdTypeCode = "ICCMC";
            // Any value other than "Y", including blank, becomes "0", so these three fields are
            // always written.
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "InterStCarrier", srcVtTruk.InterStateYN == "Y" ? "1" : "0");
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "IntraStCarrier", srcVtTruk.IntrastateCarrierYN == "Y" ? "1" : "0");
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "GovernmentCarrier", srcVtTruk.GovernmentCarrierYN == "Y" ? "1" : "0");
            dstComVeh.CarrierStateIDStateCode = srcVtTruk.CarrierState;
            
            dstComVeh.CommercialCarrierStateID = srcVtTruk.CarrierStateNum; 
            if (srcVtTruk.CarrierName.Trim().Length != 0)
            {
                Guid guidOrg = Guid.NewGuid();
                
                AddOrganization(crashCase, vtAccidentCase, srcVtTruk.CarrierName, guidOrg);
                dstComVeh.CarrierCrOrgGUID = guidOrg.ToString("N");

                CrLoc crLoc = new CrLoc();
                // This location and the contact records carry the accident number padded to 20
                // characters, while most other records use the unpadded Crash.CaseNum.
                crLoc.CaseNum = CaseNum(vtAccidentCase);
                crLoc.ObjectGUID = guidOrg.ToString("N");
                crLoc.ObjectGuidType = ((int)CrashLocationObjectGUIDType.Organization).ToString();
                crLoc.LocationReferenceType = ((int)CrashLocationReferenceType.CommercialCarrierAddress).ToString(); //Generic address type
                String locationId = System.Guid.NewGuid().ToString("N");
                crLoc.LocationID = locationId;
                crLoc.RelativeLocationYN = "N";
                crLoc.OrderIndex = "1".PadLeft(2, '0');

                crLoc.Jur = srcVtTruk.CarrierJur;
                crLoc.StreetNum = srcVtTruk.CarrierStreetNum;
                crLoc.StreetName = srcVtTruk.CarrierStreetName;
                crLoc.StreetSuf = srcVtTruk.CarrierStreetSuf;
                crLoc.StreetApt = srcVtTruk.CarrierStreetApt;
                crLoc.City = srcVtTruk.CarrierCity;
                crLoc.State = srcVtTruk.CarrierState;
                crLoc.Zip = srcVtTruk.CarrierZip;
                crLoc.StreetPreDir = srcVtTruk.CarrierStreetPreDir;
                crLoc.StreetPostDir = srcVtTruk.CarrierStreetPostDir;

                crashCase.CrLocList.Add(crLoc);
            }

            // Copied out of comments in the ASS file for CarrierNameSource
            // APST Reg #1: USDOT Number Obtained at Accident Scene
            // APST Reg #2: USDOT Number Obtanied Later/Uploaded
            // APST Reg #3: License Plate of Commercial Vehicle
            // APST Reg #4: USDOT Federal Display, Back of Cab, Placard, etc.
            int sourceOfCarrierNameId = int.Parse("0" + srcVtTruk.CarrierAddrSource);
            // Bit n of CarrierAddrSource selects entry n. Example: "5" is binary 0101, so "1" and
            // "3" are written as occurrences 1 and 2. An empty source becomes "0" through the
            // prefix and writes nothing. A non-numeric source makes int.Parse throw
            // FormatException.
            string[] sourceOfCarrierNameIdValues = { "1", "2", "3", "4" };
            int sourceOfCarrierNameIdIndex = 0;
            for (int index = 0; index < 4; index++)
            {
                // Masks 1, 2, 4 and 8; higher bits of the source value are ignored.
                int maskValue = (int)Math.Pow(2, index);
                if ((sourceOfCarrierNameId & maskValue) != 0)
                {
                    // The occurrence number counts only the set bits, so occurrences stay
                    // contiguous from 1 whatever bits are set.
                    AddCrSteDat(crashCase, crUnitVehicleGuid, ++sourceOfCarrierNameIdIndex, "SourceOfCarrierNameId", sourceOfCarrierNameIdValues[index]);
                }
            }

            dstComVeh.AxleQuantity = srcVtTruk.AxleCount;
            dstComVeh.GVWRMaxLoadWeight = srcVtTruk.GrossWeight;
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "GrossVehWtRatingUnits", srcVtTruk.GrossWeightUnits);
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "GVWROrGCWR", srcVtTruk.GVWRorGCWR);
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "VehicleLength", srcVtTruk.VehLength);
            AddCrSteDat(crashCase, crUnitVehicleGuid, 1, "VehicleLengthUnits", srcVtTruk.VehLengthUnits);
            dstComVeh.HazMatPlacardIndication = srcVtTruk.HazMatPlacardYN ;
            dstComVeh.HazMatCargoReleaseCode = srcVtTruk.HazMatSpillYN ;
            dstComVeh.HazMatPlacardNumberText = srcVtTruk.HazMat4Digit ;
            dstComVeh.HazMatPlacardSuffixText = srcVtTruk.HazMat1Digit ;
            dstComVeh.CommercialVehConfigCode = srcVtTruk.VehConfig;
            dstComVeh.VehicleCargoBodyTypeCode = srcVtTruk.VehCargoBody;

            //CrTrailr property setter
            AddCrSteDat(crashCase, crTrailrGuid, 1, "TrailerLength", srcVtTruk.TrailerLength);
            AddCrSteDat(crashCase, crTrailrGuid, 1, "TrailerLengthUnits", srcVtTruk.TrailerLengthUnits);
            dstTrailer.RegNum = srcVtTruk.TrailerLicenseNum;
            dstTrailer.RegState = srcVtTruk.TrailerLicenseState;
            dstTrailer.VIN = srcVtTruk.TrailerIDNumber;
            AddCrSteDat(crashCase, crTrailrGuid, 1, "TrailerYear", srcVtVeh.NComTrailerYear);
            AddCrSteDat(crashCase, crTrailrGuid, 1, "TrailerMake", srcVtVeh.NComTrailerMake);
            AddCrSteDat(crashCase, crTrailrGuid, 1, "TrailerModel", srcVtVeh.NComTrailerModel);
            AddCrSteDat(crashCase, crTrailrGuid, 1, "TrailerPlateNumber", srcVtVeh.NComTrailerPlate);
            AddCrSteDat(crashCase, crTrailrGuid, 1, "TrailerState", srcVtVeh.NComTrailerState);
        }


        private static string CrashPersonInvolvedType(string accidentEntityType)
        {
            // "N" links are not mapped here; AddInvolved handles them as owners and never calls
            // this for them. Unknown types give "".
            switch (accidentEntityType)
            {
                // Notes and Properties (Considered "Owners")
                case "O": return ((int)CrashPersonInvolvementType.PropertyOwner).ToString();

                // Driver and Passenger types in a conveyance
                case "P": return ((int)CrashPersonInvolvementType.Driver).ToString();

                // The involved element type (Non-motorists)
                case "E": return ((int)CrashPersonInvolvementType.Pedestrian).ToString();
                case "B": return ((int)CrashPersonInvolvementType.Bicyclist).ToString();
                case "W": return ((int)CrashPersonInvolvementType.Passenger).ToString();
            }
            return "";
        }

        /// <summary>
        /// Adds an involved entity (person or organization) to the crash case
        /// </summary>
        /// <param name="vtAccidentCase"></param>
        /// <param name="acEntityIndex"></param>
        /// <param name="unitMap"></param>
        /// <param name="crashCase"></param>
        private static void AddInvolved(VtAccidentCase vtAccidentCase, int acEntityIndex, Dictionary<string, System.Guid> unitMap, CrashCase crashCase)
        {
            AcEntity acEntity = vtAccidentCase.AcEntityList[acEntityIndex];
            acEntity.AutoTrimFields = true;

            string acEntityNum = acEntity.EntityNum;
            Guid crPersonGUID = Guid.NewGuid();
            CrPerInv crPerInv = new CrPerInv();
            crPerInv.AutoTrimFields = true;
            crPerInv.CaseNum = crashCase.Crash.CaseNum;
            // Resolved before any pedestrian or bicyclist unit is created below, so for those
            // entities this is only a first value that the later assignments replace.
            crPerInv.CrUnitGUID = GetInvolvedUnitGuid(unitMap, vtAccidentCase, acEntityNum);
            crPerInv.CrPersonGUID = crPersonGUID.ToString("N");

            bool isOwner = false;
            bool addPersInv = true;
            bool hasPedestrian = false;
            bool hasBicyclist = false;
            bool hasOccupant = false;
            foreach (AcLink acLink in vtAccidentCase.AcLinkList)
            {
                acLink.AutoTrimFields = true;
                if (acLink.EntityNum == acEntity.EntityNum)
                {
                    //Add the special AcLinks so we can add CrUnits, etc...
                    if (acLink.EntityType == "E")
                    {
                        hasPedestrian = true;
                    }
                    if (acLink.EntityType == "B")
                    {
                        hasBicyclist = true;
                    }
                    if (acLink.EntityType == "P")
                    {
                        hasOccupant = true;
                    }

                    // CrPerInv the rest
                    if (acLink.EntityType == "N")
                    {
                        isOwner = true;
                    }
                    if (acLink.EntityType != "N")
                    {
                        addPersInv = false;
                        // When several non-owner links exist, the involvement type comes from the
                        // last one in AcLinkList order.
                        crPerInv.PersonInvolvementTypeCode = CrashPersonInvolvedType(acLink.EntityType);
                    }
                }
            }

            //Owner to a vehicle or property
            if (isOwner)
            {
                AddOwner(crashCase, GetOwnedUnitGuid(unitMap, vtAccidentCase, acEntityNum), enCrashOwnedPropertyType.Unit, crPersonGUID, acEntity.BusinessYN == "Y");
            }
            // A pedestrian is an unokwn unit, neither vehicle nor a parked carrier
            if (hasPedestrian)
            {

                System.Guid pedestrainUnitGuid = AddUnit(crashCase, enCrashUnitType.Pedestrian, "");
                crPerInv.CrUnitGUID = pedestrainUnitGuid.ToString("N");

                //Also need to push this into the unitMap to track it
                string vtPedestrainUnitNum = AssignNonMotoristUnitNum(vtAccidentCase, acEntityNum, "E"); //It's a unique ID, rule has to hold true
                // The key is one above every numeric unit number on the links, but Add still
                // throws if the map already holds it, for example from a vehicle whose unit number
                // is not on any link.
                unitMap.Add(vtPedestrainUnitNum, pedestrainUnitGuid);
            }

            // A bicycle is an unokwn unit, neither vehicle nor a parked carrier
            if (hasBicyclist)
            {
                // When an entity has both a pedestrian and a bicyclist link, two units are created
                // and the bicyclist unit wins as the involvement's unit.
                System.Guid bicyclistUnitGuid = AddUnit(crashCase, enCrashUnitType.Bicyclist, "");
                crPerInv.CrUnitGUID = bicyclistUnitGuid.ToString("N");

                //Also need to push this into the unitMap to track it
                string vtBicyclUnitNum = AssignNonMotoristUnitNum(vtAccidentCase, acEntityNum, "B"); //It's a unique ID, rule has to hold true
                unitMap.Add(vtBicyclUnitNum, bicyclistUnitGuid);
            }


            // Check for a property record
            List<System.Guid> otherProperty = AddCrPropRecords(crashCase, vtAccidentCase, acEntityNum);
            bool isPropOwner = (otherProperty.Count > 0);

            //Build the owner records
            if (isPropOwner)
            {
                foreach (System.Guid crPropGuid in otherProperty)
                {
                    AddOwner(crashCase, crPropGuid.ToString("N"), enCrashOwnedPropertyType.Property, crPersonGUID, acEntity.BusinessYN == "Y");
                }
            }

            // The involvement record is left out only for a pure owner: an entity whose links are
            // all "N" and that owns a vehicle or property. An entity with no links and no property
            // still gets a record, with a blank unit and involvement type.
            addPersInv = (addPersInv && (isOwner || isPropOwner));
            if (!addPersInv)
            {
                crashCase.CrPerInvList.Add(crPerInv);
            }

            
            // For a business, the person GUID doubles as the organization GUID, so the involvement
            // and owner records point at the CrOrg. No CrPerson is created.
            if (acEntity.BusinessYN == "Y")
            {
                //This person is acutally a wrapper for an organization
                AddOrganization(crashCase, vtAccidentCase, acEntity.LastNameOrBusiness, crPersonGUID);

                CrLoc crLoc = new CrLoc();
                crLoc.AutoTrimFields = true;
                crLoc.ObjectGUID = crPersonGUID.ToString("N");
                crLoc.ObjectGuidType = ((int)CrashLocationObjectGUIDType.Person).ToString();
                crLoc.LocationReferenceType = ((int)CrashLocationReferenceType.OwnerRegistrationAddress).ToString();
                String locationId = System.Guid.NewGuid().ToString("N");
                crLoc.LocationID = locationId;
                crLoc.RelativeLocationYN = "N";
                crLoc.OrderIndex = "1".PadLeft(2, '0');

                crLoc.Jur = acEntity.Jur;
                crLoc.City = acEntity.City;
                crLoc.State = acEntity.State;
                crLoc.Zip = acEntity.Zip;
                crLoc.StreetNum = acEntity.StreetNum;
                crLoc.StreetName = acEntity.StreetName;
                crLoc.StreetSuf = acEntity.StreetSuf;
                crLoc.StreetApt = acEntity.StreetApt;

                crashCase.CrLocList.Add(crLoc);

                //Contact phones
                AddRmsCont(crashCase, vtAccidentCase, crPersonGUID, ContactInfoType.WorkPhone, acEntity.HomePhone); //Acutal home but the rms is a work
                // All three numbers are stored as work phones for an organization, so up to three
                // work-phone contacts can exist for one business.
                AddRmsCont(crashCase, vtAccidentCase, crPersonGUID, ContactInfoType.WorkPhone, acEntity.WorkPhone);
                AddRmsCont(crashCase, vtAccidentCase, crPersonGUID, ContactInfoType.WorkPhone, acEntity.CellPhone); //Acutal cell but the rms is a work
            }
            else
            {
                //This person is a standard person
                AddPerson(crashCase, vtAccidentCase, acEntity, crPerInv, unitMap);
            }
        }

        private static void AddPerson(this CrashCase crashCase, VtAccidentCase vtAccidentCase, AcEntity acEntity, CrPerInv crPerInv, Dictionary<string, System.Guid> unitMap)
        {
            Guid crPersonGUID = new Guid(crPerInv.CrPersonGUID);

            //Load the VT-Specific Entity Info
            AcVTEnty srcSubAcVT = new AcVTEnty();
            srcSubAcVT.AutoTrimFields = true;

            // The first VT entity row with the same entity number wins. Without one, the blank row
            // created above leaves every VT field empty.
            for (int ixStak = 0; ixStak < vtAccidentCase.AcVTEntyList.Count; ixStak++)
            {
                if (vtAccidentCase.AcVTEntyList[ixStak].EntityNum.Trim() == acEntity.EntityNum)
                {
                    srcSubAcVT = vtAccidentCase.AcVTEntyList[ixStak];
                    break;
                }
            }

            //Create the Subject Node
            CrPerson crPerson = new CrPerson();
            crPerson.AutoTrimFields = true;
            crPerson.CaseNum = crashCase.Crash.CaseNum;
            crPerson.CrPersonGUID = crPersonGUID.ToString("N");
            // Added before it is filled; the list holds the same object, so the assignments below
            // still reach the saved record. The same holds for crLoc, which gets its directions
            // after being added.
            crashCase.CrPersonList.Add(crPerson);

            //Subject Node Preperation
            crPerson.LastName = acEntity.LastNameOrBusiness;
            crPerson.FirstName = acEntity.FirstName;
            crPerson.MiddleName = acEntity.MiddleName;
            AddCrSteDat(crashCase, crPersonGUID, 1, "NameQualLong", acEntity.NameQual);

            CrLoc crLoc = new CrLoc();
            crLoc.AutoTrimFields = true;
            crLoc.ObjectGUID = crPersonGUID.ToString("N");
            crLoc.ObjectGuidType = ((int)CrashLocationObjectGUIDType.Person).ToString();
            crLoc.LocationReferenceType = ((int)CrashLocationReferenceType.DriverLicenseOrNonMotoristAddress).ToString(); //Should be resedential here, but it's not accepted through out the applications
            String locationId = System.Guid.NewGuid().ToString("N");
            crLoc.LocationID = locationId;
            crLoc.RelativeLocationYN = "N";
            crLoc.OrderIndex = "1".PadLeft(2, '0');

            crLoc.Jur = acEntity.Jur;
            crLoc.City = acEntity.City;
            crLoc.State = acEntity.State;
            crLoc.Zip = acEntity.Zip;
            crLoc.StreetNum = acEntity.StreetNum;
            crLoc.StreetName = acEntity.StreetName;
            crLoc.StreetSuf = acEntity.StreetSuf;
            crLoc.StreetApt = acEntity.StreetApt;

            crashCase.CrLocList.Add(crLoc);

            crPerson.SSN = acEntity.SSN;
            crPerson.DOB = acEntity.DOB;
            crPerson.Age = acEntity.Age;
            crPerson.Sex = acEntity.Sex;
            AddRmsCont(crashCase, vtAccidentCase, crPersonGUID, ContactInfoType.HomePhone, acEntity.HomePhone);
            AddRmsCont(crashCase, vtAccidentCase, crPersonGUID, ContactInfoType.WorkPhone, acEntity.WorkPhone);
            AddRmsCont(crashCase, vtAccidentCase, crPersonGUID, ContactInfoType.CellPhone, acEntity.CellPhone);
            crPerson.LicenseState = acEntity.LicState;
            crPerson.LicenseNum = acEntity.LicNum;
            crPerInv.InjurySeverityCode = acEntity.InjuredYNF; //Subject Injury severity
            crPerson.Race = acEntity.Race;
            crPerson.Ethnicity = acEntity.Ethnicity; // Ethnicity 0 - Unknown, 1 - Not Hispanic or Latino, 2 - Hispanic or Latino
            crPerson.ResidenceStatus = acEntity.ResidentStatus;   // Resident Status 0 - Unknown or Not used by the state, 1 - Resident of the reporting State, 2 - Non resident of the reporting State

            
            // Set after crLoc was added to CrLocList; the list holds this same object, so the
            // values still appear.
            crLoc.StreetPreDir = acEntity.StreetPreDir;
            crLoc.StreetPostDir = acEntity.StreetPostDir;

            crPerInv.EMSRespCallNum = srcSubAcVT.EmsRunNum;
            AddCrSteDat(crashCase, crPersonGUID, 1, "EmsAgency", srcSubAcVT.EmsAgency);
            AddCrSteDat(crashCase, crPersonGUID, 1, "DestHospital", srcSubAcVT.DestHospital);

            //SrcSubAcVT (Injuries, External Condition, etc)
            crPerInv.InjuryTypeCode = srcSubAcVT.InjuryType;
            crPerInv.OccupantEjectionCode = srcSubAcVT.EjectedYN;
            crPerInv.OccupantProtSysAvailCode = srcSubAcVT.RestraintType;
            crPerInv.OccupantSeatCode = srcSubAcVT.SeatLocation;
            crPerInv.NonMotristLocationCode = srcSubAcVT.NonMotLoc;
            crPerInv.NonMotristActionCode = srcSubAcVT.NonMotAct;
            crPerInv.OccupantAirBagDeployCode = srcSubAcVT.AirBagDeployed;
            crPerInv.OccupantExtricatedCode = srcSubAcVT.Extracted;

            //There may be 2 vehicle data that matches the entity num. Find the links and get the vehicle data
            AcVTVeh relatedAcVtVeh = GetRelatedAcVtVehRecord(vtAccidentCase, acEntity.EntityNum);
            if (relatedAcVtVeh != null)
            {
                crPerson.DriverLicenseClassCode = relatedAcVtVeh.OperatorLicClass;
                crPerson.DrivingRestrictCodeList = relatedAcVtVeh.OperatorLicRestr;
                crPerInv.OccupantProtectSysUseCode = relatedAcVtVeh.OperatorSeatBeltYN;
                crPerson.DriverLicenseTypeCode = relatedAcVtVeh.OperatorCDL == "Y" ? "CDL" : "";
                crPerInv.AlcoholTestTypeCode = relatedAcVtVeh.AlcTestType;
                // If this value is a code value
                if ("||||".Contains(relatedAcVtVeh.AlcTestResult))
                {
                    crPerInv.AlcoholTestResultCode = relatedAcVtVeh.AlcTestResult;
                }
                // If this value is a quantity
                else
                {
                    crPerInv.AlcoholTestResultQuantity = relatedAcVtVeh.AlcTestResult;
                }
                crPerInv.DrugTestTypeCode = relatedAcVtVeh.DrugTestType;
                // The primary field
                crPerInv.DrugTestResultCode = relatedAcVtVeh.DrugTestResult1;

                // The additional CrSteDat 
                AddCrSteDat(crashCase, crPersonGUID, 1, "DrugTestResult2", relatedAcVtVeh.DrugTestResult2);
                AddCrSteDat(crashCase, crPersonGUID, 1, "DrugTestResult3", relatedAcVtVeh.DrugTestResult3);
                AddCrSteDat(crashCase, crPersonGUID, 1, "DrugTestResult4", relatedAcVtVeh.DrugTestResult4);


                crPerInv.DriverConditionCode = relatedAcVtVeh.OperCondition1;
                AddCrSteDat(crashCase, crPersonGUID, 1, "OperCondition2", relatedAcVtVeh.OperCondition2);

                //Only driver and occupants will have this data
                AddCrViolRecords(crashCase, crPerson.CrPersonGUID, relatedAcVtVeh, acEntity);
            }
        }

        private static System.Guid AddOrganization(this CrashCase crashCase, VtAccidentCase vtAccidentCase, string organizationName, Guid crOrgGuid)
        {
            //Create the Org object
            Org2 crOrg = new Org2();
            crOrg.AutoTrimFields = true;
            crOrg.OrganizationName = organizationName;
            crOrg.CaseNum = vtAccidentCase.Actrl.AccidentNum;
            crOrg.CrOrgGUID = crOrgGuid.ToString("N");
            crashCase.CrOrgList.Add(crOrg);
            return crOrgGuid;
        }

        /// <summary>
        /// Adds a link between a CrashCase and a RmsCaseType
        /// </summary>
        /// <param name="crashCase">CrashCase to attach the RmsLink to</param>
        /// <param name="caseType">Type of case to attach CaseNum to</param>
        /// <param name="caseNum">CaseNum to attach to the CrashCaseNum (i.e. incidentID, arrestID)</param>
        private static void AddRmsLink(this CrashCase crashCase, CaseType caseType, string caseNum)
        {
            // RMSLinks usually use the targetCase as a child of the parent.        
            // However; for the crashCase we will always see it as a child.
            string crashCaseGuid = GetCaseGuid(crashCase);
            // Each call invents a fresh GUID for the target case and adds two rows. The first is a
            // crash-scene row whose LinkedCaseGUID points to that GUID. The second is a row of the
            // given type whose CaseGUID is it. A blank case number still produces both rows.
            string targetCaseGuid = Guid.NewGuid().ToString("N");

            //CrashCase to Crash
            RmsLink2 rmsLink = new RmsLink2();
            rmsLink.AutoTrimFields = true;
            rmsLink.CaseType = ((int)CaseType.Accident).ToString();
            rmsLink.CaseNum = crashCase.Crash.CaseNum;
            rmsLink.CaseGUID = crashCaseGuid;
            rmsLink.LinkedCaseGUID = targetCaseGuid;
            crashCase.RmsLinkList.Add(rmsLink);

            //Any Case to CrashCase
            rmsLink = new RmsLink2();
            rmsLink.AutoTrimFields = true;
            rmsLink.CaseType = ((int)caseType).ToString();
            rmsLink.CaseNum = caseNum;
            rmsLink.CaseGUID = targetCaseGuid;
            rmsLink.LinkedCaseGUID = "";
            crashCase.RmsLinkList.Add(rmsLink);
        }

        private static void AddRmsCont(this CrashCase crashCase, VtAccidentCase vtAccidentCase, System.Guid personOrOrgGuid, ContactInfoType infoType, string infoValue)
        {
            // Blank numbers are skipped; a null value throws NullReferenceException on Trim.
            if (infoValue.Trim() != "")
            {
                RMSCont2 crashCont = new RMSCont2();
                crashCont.AutoTrimFields = true;
                crashCont.CaseNumber = CaseNum(vtAccidentCase);
                crashCont.CaseType = ((int)CaseType.Accident).ToString();
                crashCont.SSN = "";
                crashCont.ContactID = personOrOrgGuid.ToString("N");
                crashCont.InfoType = ((int)infoType).ToString();
                crashCont.ContactInfo = infoValue;
                crashCase.RmsContList.Add(crashCont);
            }
        }

        private static void AddOfficer(this CrashCase crashCase, OfficerType roleId, string officerId)
        {
            // A record is added for each role even when the officer ID is blank.
            Officer officer = new Officer();
            officer.AutoTrimFields = true;
            officer.CaseNum = crashCase.Crash.CaseNum;
            officer.CaseType = ((int)CaseType.Accident).ToString();
            officer.OfficerType = ((int)roleId).ToString();
            officer.OfficerTypeRankingNumber = "1";
            officer.OfficerID = officerId;
            crashCase.OfficerList.Add(officer);
        }

        /// <summary>
        /// Takes in an acEntity linked to any property and builds a CrProp record. 
        /// This method returns a collection of CrPropGUID that must be linked up in CrOwner
        /// 
        /// There may be more than one property attached. There is no link in the db so this is because 
        /// of the AcOther table allowing an EntityNum in it. It does make sense when multiple property
        /// is listed on the request form, so we have to pay attention to that.
        /// </summary>
        /// <param name="crashCase"></param>
        /// <param name="vtAccidentCase"></param>
        /// <param name="entityNum"></param>
        /// <returns>A list of CrPropGUIDs added to build CrOwner, this will have at least one item when in effect</returns>
        private static List<Guid> AddCrPropRecords(this CrashCase crashCase, VtAccidentCase vtAccidentCase, string entityNum)
        {
            List<Guid> res = new List<Guid>();
            foreach (Other acOther in vtAccidentCase.OtherList)
            {
                acOther.AutoTrimFields = true;
                // Every Other row linked to the entity becomes its own property record. An empty
                // result means the entity owns no property here.
                if (entityNum.Trim() == acOther.LinkedToPersonNum.Trim())
                {
                    Guid guid = System.Guid.NewGuid();
                    CrProp crProp = new CrProp();
                    crProp.AutoTrimFields = true;
                    crProp.CaseNum = crashCase.Crash.CaseNum;
                    crProp.CrashPropertyGUID = guid.ToString("N");
                    crProp.CrashPropertyType = "O";
                    crProp.DamageDescription = acOther.PropertyDesc;
                    crashCase.CrPropList.Add(crProp);

                    res.Add(guid);
                }
            }
            return res;
        }

        /// <summary>
        /// Adds a CrOwner record to the CrashCase
        /// 
        /// An owner is a unit(CrPropGUID), who owns someone(CrOwner)
        /// </summary>
        /// <param name="crashCase"></param>
        /// <param name="ownedPropertyGuid">The property guid of the object being owned, for databinding.</param>
        /// <param name="ownedPropertyType">The type of the object being owned</param>
        /// <param name="ownerGuid"></param>
        /// <param name="isOrganization"></param>
        private static void AddOwner(this CrashCase crashCase, string ownedPropertyGuid, enCrashOwnedPropertyType ownedPropertyType, Guid ownerGuid, bool isOrganization)
        {
            CrOwner crOwner = new CrOwner();
            crOwner.AutoTrimFields = true;
            crOwner.CaseNum = crashCase.Crash.CaseNum;
            crOwner.CrOwnerGUID = Guid.NewGuid().ToString("N");
            crOwner.OwnedPropertyGUID = ownedPropertyGuid;
            // Stores the enum member name, "Vehicle" or "Property", not its numeric value.
            crOwner.OwnedPropertyType = ownedPropertyType.ToString();// "Vehicle";
            crOwner.OwnerGUID = ownerGuid.ToString("N");
            // "1" marks an organization owner, "0" a person.
            crOwner.OwnerType = isOrganization ? "1" : "0";
            crashCase.CrOwnerList.Add(crOwner);
        }

        /// <summary>
        /// Adds a CrUnit record to the crashcase
        /// Returns the GUID of the addded record
        /// </summary>
        /// <param name="crashCase">CrashCase to add to</param>
        /// <param name="unitType">CrUnitType for the CrUnit</param>
        /// <param name="unitId">Name of the unit</param>
        /// <returns>Guid of the new record</returns>
        private static Guid AddUnit(this CrashCase crashCase, enCrashUnitType unitType, string unitId)
        {
            Guid guid = System.Guid.NewGuid();
            CrUnit crUnit = new CrUnit();
            crUnit.AutoTrimFields = true;
            crUnit.CaseNum = crashCase.Crash.CaseNum;
            crUnit.CrUnitGUID = guid.ToString("N");
            crUnit.UnitTypeCode = (((int)unitType)).ToString();
            crUnit.UnitNameForNarrative = unitId;
            crashCase.CrUnitList.Add(crUnit);
            return guid;
        }

        private static void AddCrViolRecords(this CrashCase crashCase, string crPersonGuid, AcVTVeh acVtVeh, AcEntity acEntity)
        {
            // Citations 1 and 2 come from the entity, citation 3 from the VT vehicle row. Order
            // indexes 1 to 3 follow the violation slot.
            AddCrViol(crashCase, crPersonGuid, 1, acEntity.Citation1, acVtVeh.ViolationLongCode1);
            AddCrViol(crashCase, crPersonGuid, 2, acEntity.Citation2, acVtVeh.ViolationLongCode2);
            AddCrViol(crashCase, crPersonGuid, 3, acVtVeh.Citation3, acVtVeh.ViolationLongCode3);
        }

        private static void AddCrViol(this CrashCase crashCase, string crPersonGuid, int orderIndex, string citation, string violation)
        {
            // A violation is recorded when either the citation or the state violation code is
            // non-empty.
            if (citation != "" || violation != "")
            {
                CrViol crViol = new CrViol();
                crViol.AutoTrimFields = true;
                crViol.CaseNum = crashCase.Crash.CaseNum;
                crViol.ViolatorType = "0";  // Signifies first violator
                crViol.ViolatorGUID = crPersonGuid;
                crViol.OrderIndex = orderIndex.ToString();
                crViol.CitationNum = citation;
                crViol.StateViolationCode = violation;
                crashCase.CrViolList.Add(crViol);
            }
        }

        private static void AddCrSteDat(this CrashCase crashCase, System.Guid objectGUID, int occuranceItemNumber, string fieldIdName, string fieldData)
        {
            // Empty values produce no state-field row at all, so readers must treat a missing row
            // as blank. A null value throws NullReferenceException here.
            if (fieldData.Length == 0)
            {
                return; //No data for this field id, it will be missing anyway
            }

            CrSteDat crSteDat = new CrSteDat();
            crSteDat.AutoTrimFields = true;
            crSteDat.CaseNum = crashCase.Crash.CaseNum;
            crSteDat.State = "VT";
            string stateFieldIdNum = GetFieldIdNumberFromName(fieldIdName);


            crSteDat.StateFieldID = stateFieldIdNum;
            crSteDat.ObjectGUID = objectGUID.ToString("N");
            crSteDat.OccurranceItemNumber = occuranceItemNumber.ToString();
            crSteDat.FieldData = fieldData;
            // The length is taken from the value as passed in, not after any trimming by the
            // record.
            crSteDat.FieldDataLength = fieldData.Length.ToString();

            crashCase.CrSteDatList.Add(crSteDat);
        }

        private static string GetFieldIdNumberFromName(string fieldIdName)
        {
            StateFieldDef resFieldDef;
            try
            {
                // Every field name passed to AddCrSteDat must exist in _stateFieldDefs, or the
                // conversion stops with the exception below. This includes a null _stateFieldDefs,
                // whose NullReferenceException is caught and replaced by the same message.
                resFieldDef = _stateFieldDefs.Find(fieldDef1 => fieldDef1.FieldName == fieldIdName);

                if (resFieldDef == null) { throw new Exception(); }
            }
            catch { throw new Exception("State-specific field index not found for " + fieldIdName); }
            return resFieldDef.FieldIndex.ToString();
        }

        /// <summary>
        /// Returns the unit number of the first link for the entity whose type is in entityTypes,
        /// or "" when none. entityTypes is matched with string.Contains, so "O|L|E|B" is a set of
        /// one-letter types.
        /// </summary>
        private static string GetRelatedUnitNum(VtAccidentCase vtAccidentCase, string entityNum, string entityTypes)
        {
            string res = "";

            foreach (AcLink acLink in vtAccidentCase.AcLinkList)
            {
                acLink.AutoTrimFields = true;
                if (acLink.EntityNum == entityNum && entityTypes.Contains(acLink.EntityType))
                {
                    res = acLink.UnitNum;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Assigns a non-motorist / pedestrian a unit number. The unit number returned would be the 
        /// highest existing unit num + 1 for the crash record.
        /// </summary>
        /// <param name="vtAccidentCase"></param>
        /// <param name="entityNum">The non-motorist entity num</param>
        /// <param name="entityTypes">Should be 'E' in this case</param>
        /// <returns></returns>
        private static string AssignNonMotoristUnitNum(VtAccidentCase vtAccidentCase, string entityNum, string entityTypes)
        {
            // Starts at -1 so that a case with no numeric unit numbers yields 0 after the
            // increment. Non-numeric unit numbers are ignored when finding the highest value.
            int maxUnitNum = -1;
            AcLink thisUnitNum = new AcLink();
            //Find the greatest unitNum + 1
            foreach (AcLink acLink in vtAccidentCase.AcLinkList)
            {
                if (acLink.EntityNum == entityNum && entityTypes.Contains(acLink.EntityType))
                {
                    thisUnitNum = acLink;
                }

                int val;
                if (int.TryParse(acLink.UnitNum, out val) && maxUnitNum < val)
                {
                    maxUnitNum = val;
                }
            }

            // The new number is also written back onto the matching link, so later
            // GetRelatedUnitNum lookups find the unit under it. When several links match, the last
            // one gets it. When none match, it lands on a throwaway AcLink. Example: unit numbers
            // "1", "2" and "B" give "3". With no numeric unit number at all, the result is "0".
            thisUnitNum.UnitNum = (maxUnitNum = maxUnitNum + 1).ToString();
            return maxUnitNum.ToString();
        }

        private static AcVTVeh GetRelatedAcVtVehRecord(VtAccidentCase vtAccidentCase, string entityNum)
        {
            //Entity Types O for Occupant and L for passenger in a conveyance
            string vtUnitNum = GetRelatedUnitNum(vtAccidentCase, entityNum, "O|L|E|B");
            //Note, if this returns "" as a query we aren't going to find the unit
            if (vtUnitNum == "")
            {
                // No unit link means no VT vehicle row, so AddPerson skips licence, test and
                // violation data for this person.
                return null;
            }

            foreach (AcVTVeh acVtVeh in vtAccidentCase.AcVTVehList)
            {
                // The first VT vehicle row with the unit number wins.
                if (acVtVeh.UnitNum == vtUnitNum)
                {
                    return acVtVeh;
                }
            }
            return null;
        }

        /// <summary>
        /// Also includes "P", which GetRelatedAcVtVehRecord leaves out. It returns "" rather than
        /// throwing when the entity has no unit link or the unit is not in unitMap.
        /// </summary>
        private static string GetInvolvedUnitGuid(this Dictionary<string, System.Guid> unitMap, VtAccidentCase vtAccidentCase, string entityNum)
        {
            //Entity Types O for Occupant and L for passenger in a conveyance
            string vtUnitNum = GetRelatedUnitNum(vtAccidentCase, entityNum, "O|L|E|B|P");
            //Note, if this returns "" as a query we aren't going to find the unit
            if (vtUnitNum == "")
            {
                return "";

            }
            else if (!unitMap.ContainsKey(vtUnitNum))
            {
                return "";
            }
            return unitMap[vtUnitNum].ToString("N");
        }

        /// <summary>
        /// Returns "" under the same conditions, in which case the owner record gets a blank
        /// owned-property GUID.
        /// </summary>
        private static string GetOwnedUnitGuid(this Dictionary<string, System.Guid> unitMap, VtAccidentCase vtAccidentCase, string entityNum)
        {
            //Entity Types N for Notes / Parked Property
            string vtUnitNum = GetRelatedUnitNum(vtAccidentCase, entityNum, "N");
            //Note, if this returns "" as a query we aren't going to find the unit
            if (vtUnitNum == "")
            {
                return "";

            }
            else if (!unitMap.ContainsKey(vtUnitNum))
            {
                return "";
            }
            return unitMap[vtUnitNum].ToString("N");
        }


        /// <summary>
        /// This method allows one to search for a particular record inside the list,
        /// assuming that the object has a METHOD named 'tGetKeyVal' that takes in a
        /// short value. As long as that's true, one may search as follows:
        /// 
        /// list.FindIndex(1, "myValue")
        /// </summary>
        /// <typeparam name="T">The Generic Type</typeparam>
        /// <param name="recordObjectList">The list of object to search</param>
        /// <param name="keyNum">The key number to find for</param>
        /// <param name="keyValue">The value to link</param>
        /// <returns></returns>
        public static int FindIndex<T>(this List<T> recordObjectList, short keyNum, string keyValue)
        {
            for (int ix = 0; ix < recordObjectList.Count; ix++)
            {
                T t = recordObjectList[ix];
                // Looked up by reflection on each element's runtime type. Elements without a
                // public tGetKeyVal method are skipped, and -1 is returned when nothing matches.
                var tGetKeyVal = t.GetType().GetMethod("tGetKeyVal");
                if (tGetKeyVal != null)
                {
                    if ((string)tGetKeyVal.Invoke(t, new object[] { keyNum }) == keyValue)
                    {
                        return ix;
                    }
                }
            }
            return -1;
        }


        private static string CaseNum(this VtAccidentCase vtAccidentCase)
        {
            // Example: "A1" becomes "A1" followed by 18 spaces. Values of 20 or more characters
            // are returned unchanged.
            return vtAccidentCase.Actrl.AccidentNum.PadRight(20);
        }
        #endregion Public Methods

        /// <summary>
        /// Returns the GUID of the crash-scene link for the current case number. On first use it
        /// creates that link, so every later call returns the same GUID. It depends on
        /// Crash.CaseNum already being set.
        /// </summary>
        private static string GetCaseGuid(this CrashCase crashCase)
        {
            string crashCaseGuid = "";
            foreach (RmsLink2 rmsLink in crashCase.RmsLinkList)
            {
                if (rmsLink.CaseNum == crashCase.Crash.CaseNum)
                {
                     if(rmsLink.CaseType == ((int)CaseType.Accident).ToString())
                     {
                         crashCaseGuid = rmsLink.CaseGUID;
                         break;
                     }
                }
            }

            if(crashCaseGuid == "")
            {
                //Create a default RMSLink (This is the case, create the link if it doesn't exist)
                crashCaseGuid = System.Guid.NewGuid().ToString("N");
                // This link gets no LinkedCaseGUID, unlike the crash-scene links made by
                // AddRmsLink.
                RmsLink2 rmsLink = new RmsLink2();
                rmsLink.CaseType = ((int)CaseType.Accident).ToString();
                rmsLink.CaseNum = crashCase.Crash.CaseNum;
                rmsLink.CaseGUID = crashCaseGuid;
                crashCase.RmsLinkList.Add(rmsLink);
            }

            return crashCaseGuid;
        }
    }
}
