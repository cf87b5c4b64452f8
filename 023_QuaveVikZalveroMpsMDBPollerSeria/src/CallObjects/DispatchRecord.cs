using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    /// <summary>
    /// Represents a CAD call 
    /// </summary>
    public class DispatchRecord
    {
        /// <summary>
        /// Every element wrapper is created here so that a new record serializes with all its
        /// elements, each as Value="", instead of leaving elements out. XmlSerializer skips a
        /// member whose value is null, so a property not created here would be missing from the
        /// output. When reading, XmlSerializer calls this constructor first and then replaces only
        /// the elements present in the input. An element absent from the input keeps its empty
        /// wrapper rather than becoming null. Readers of a property's Value can rely on a non-null
        /// wrapper unless a caller assigns null to the property itself. The XML names come from the
        /// XmlElement attributes, not from the property names. Renaming a property such as
        /// iStreetName leaves the output unchanged, while editing an XmlElement string changes the
        /// format that consumers read.
        /// </summary>
        public DispatchRecord()
        {
            // =============================================================================
            // CallNum
            // =============================================================================
            CallNum = new DispatchRecordCallNumber();

            // =============================================================================
            // Troop
            // =============================================================================
            Troop = new DispatchRecordTroop();

            // =============================================================================
            // Barracks
            // =============================================================================
            Barracks = new DispatchRecordBarracks();

            // =============================================================================
            // CallDate
            // =============================================================================
            CallDate = new DispatchRecordCallDate();

            // =============================================================================
            // CallTime
            // =============================================================================
            CallTime = new DispatchRecordCallTime();

            // =============================================================================
            // Source
            // =============================================================================
            Source = new DispatchRecordSource();

            // =============================================================================
            // DuplicateCalls
            // =============================================================================
            DuplicateCalls = new DispatchRecordDuplicateCalls();

            // =============================================================================
            // ReasonCode
            // =============================================================================
            ReasonCode = new DispatchRecordReasonCode();

            // =============================================================================
            // ReasonText
            // =============================================================================
            ReasonText = new DispatchRecordReasonText();

            // =============================================================================
            // Priority
            // =============================================================================
            Priority = new DispatchRecordPriority();

            // =============================================================================
            // CallTakerID
            // =============================================================================
            CallTakerID = new DispatchRecordCallTakerID();

            // =============================================================================
            // ActionCode
            // =============================================================================
            ActionCode = new DispatchRecordActionCode();

            // =============================================================================
            // RollYN
            // =============================================================================
            RollYN = new DispatchRecordRollYN();

            // =============================================================================
            // PoliceYN
            // =============================================================================
            PoliceYN = new DispatchRecordPoliceYN();

            // =============================================================================
            // FireYN
            // =============================================================================
            FireYN = new DispatchRecordFireYN();

            // =============================================================================
            // EMSYN
            // =============================================================================
            EMSYN = new DispatchRecordEmsYN();

            // =============================================================================
            // RequestPageYN
            // =============================================================================
            RequestPageYN = new DispatchRecordRequestPageYN();

            // =============================================================================
            // CompleteYN
            // =============================================================================
            CompleteYN = new DispatchRecordCompleteYN();

            // =============================================================================
            // FoundedYN
            // =============================================================================
            FoundedYN = new DispatchRecordFoundedYN();

            // =============================================================================
            // DownLoadedYN
            // =============================================================================
            DownLoadedYN = new DispatchRecordDownloadedYN();

            // =============================================================================
            // Jurisdiction
            // =============================================================================
            Jurisdiction = new DispatchRecordJurisdiction();

            // =============================================================================
            // StreetNum
            // =============================================================================
            StreetNum = new DispatchRecordStreetNumber();

            // =============================================================================
            // StreetName
            // =============================================================================
            StreetName = new DispatchRecordStreetName();

            // =============================================================================
            // StreetSuf
            // =============================================================================
            StreetSuf = new DispatchRecordStreetSuffix();

            // =============================================================================
            // StreetApt
            // =============================================================================
            StreetApt = new DispatchRecordStreetApartment();

            // =============================================================================
            // IStreetNum
            // =============================================================================
            IStreetNum = new DispatchRecordIStreetNumber();

            // =============================================================================
            // iStreetName
            // =============================================================================
            iStreetName = new DispatchRecordIStreetName();

            // =============================================================================
            // iStreetSuf
            // =============================================================================
            iStreetSuf = new DispatchRecordIStreetSuffix();

            // =============================================================================
            // IStreetApt
            // =============================================================================
            IStreetApt = new DispatchRecordIStreetApartment();

            // =============================================================================
            // Location
            // =============================================================================
            Location = new DispatchRecordLocation();

            // =============================================================================
            // SiteNum
            // =============================================================================
            SiteNum = new DispatchRecordSiteNumber();

            // =============================================================================
            // District
            // =============================================================================
            District = new DispatchRecordDistrict();

            // =============================================================================
            // Zone
            // =============================================================================
            Zone = new DispatchRecordZone();

            // =============================================================================
            // SRA
            // =============================================================================
            SRA = new DispatchRecordSRA();

            // =============================================================================
            // ReportingType
            // =============================================================================
            ReportingType = new DispatchRecordReportingType();

            // =============================================================================
            // ReportingShift
            // =============================================================================
            ReportingShift = new DispatchRecordReportingShift();

            // =============================================================================
            // ReportingCode
            // =============================================================================
            ReportingCode = new DispatchRecordReportingCode();

            // =============================================================================
            // Officer1
            // =============================================================================
            Officer1 = new DispatchRecordOfficer1();

            // =============================================================================
            // Officer2
            // =============================================================================
            Officer2 = new DispatchRecordOfficer2();

            // =============================================================================
            // BoxAlarm
            // =============================================================================
            BoxAlarm = new DispatchRecordBoxAlarm();

            // =============================================================================
            // FireAlarmNum
            // =============================================================================
            FireAlarmNum = new DispatchRecordFireAlarmNumber();

            // =============================================================================
            // ZoneNum
            // =============================================================================
            ZoneNum = new DispatchRecordZoneNumber();

            // =============================================================================
            // DeviceNum
            // =============================================================================
            DeviceNum = new DispatchRecordDeviceNumber();

            // =============================================================================
            // HazardYN
            // =============================================================================
            HazardYN = new DispatchRecordHazardYN();

            // =============================================================================
            // ModifiedDate
            // =============================================================================
            ModifiedDate = new DispatchRecordModifiedDate();

            // =============================================================================
            // ModifiedTime
            // =============================================================================
            ModifiedTime = new DispatchRecordModifiedTime();

            // =============================================================================
            // ModifiedID
            // =============================================================================
            ModifiedID = new DispatchRecordModifiedID();

            // =============================================================================
            // CreatedDate
            // =============================================================================
            CreatedDate = new DispatchRecordCreatedDate();

            // =============================================================================
            // CreatedTime
            // =============================================================================
            CreatedTime = new DispatchRecordCreatedTime();

            // =============================================================================
            // CreatedID
            // =============================================================================
            CreatedID = new DispatchRecordCreatedID();

            // =============================================================================
            // ClosedByID
            // =============================================================================
            ClosedByID = new DispatchRecordClosedByID();

            // =============================================================================
            // ActionByID
            // =============================================================================
            ActionByID = new DispatchRecordActionByID();

            // =============================================================================
            // HubOrgCallNum
            // =============================================================================
            HubOrgCallNum = new DispatchRecordHubOrgCallNumber();

            // =============================================================================
            // CombinedToCallNum
            // =============================================================================
            CombinedToCallNum = new DispatchRecordCombinedToCallNumber();

            // =============================================================================
            // FinalizedID
            // =============================================================================
            FinalizedID = new DispatchRecordFinalizedID();

            // =============================================================================
            // EMS_NOTUSED
            // =============================================================================
            EMSNotUsed = new DispatchRecordEmsNotUsed();

            // =============================================================================
            // CITATIONS_NOTUSED
            // =============================================================================
            CitationsNotUsed = new DispatchRecordCitationsNotUsed();

            // =============================================================================
            // MergedByID
            // =============================================================================
            MergedByID = new DispatchRecordMergedByID();

            // =============================================================================
            // CreatedSec
            // =============================================================================
            CreatedSec = new DispatchRecordCreatedSeconds();

            // =============================================================================
            // InfrontYN
            // =============================================================================
            InfrontYN = new DispatchRecordInFrontYN();

            // =============================================================================
            // LockedByID
            // =============================================================================
            LockedByID = new DispatchRecordLockedByID();

            // =============================================================================
            // SupervisoryReview
            // =============================================================================
            SupervisoryReview = new DispatchRecordSupervisoryReview();

            // =============================================================================
            // PrimaryOfficer
            // =============================================================================
            PrimaryOfficer = new DispatchRecordPrimaryOfficer();

            // =============================================================================
            // Latitude
            // =============================================================================
            Latitude = new DispatchRecordLatitude();

            // =============================================================================
            // Longitude
            // =============================================================================
            Longitude = new DispatchRecordLongitude();

            // =============================================================================
            // Elevation
            // =============================================================================
            Elevation = new DispatchRecordElevation();

            // =============================================================================
            // Confidence
            // =============================================================================
            Confidence = new DispatchRecordConfidence();

            // =============================================================================
            // Uncertainty
            // =============================================================================
            Uncertainty = new DispatchRecordUncertainty();

            // =============================================================================
            // ClosedDate
            // =============================================================================
            ClosedDate = new DispatchRecordClosedDate();

            // =============================================================================
            // ClosedTime
            // =============================================================================
            ClosedTime = new DispatchRecordClosedTime();

            // =============================================================================
            // EMDPerformedYN
            // =============================================================================
            EMDPerformedYN = new DispatchRecordEmdPerformedYN();

            // =============================================================================
            // ComputerName
            // =============================================================================
            ComputerName = new DispatchRecordComputerName();

            // =============================================================================
            // ServiceArea
            // =============================================================================
            ServiceArea = new DispatchRecordServiceArea();

            // =============================================================================
            // IStreetPreDir
            // =============================================================================
            IStreetPreDir = new DispatchRecordIStreetPreDir();

            // =============================================================================
            // StreetPreDir
            // =============================================================================
            StreetPreDir = new DispatchRecordStreetPreDir();

            // =============================================================================
            // IStreetPostDir
            // =============================================================================
            IStreetPostDir = new DispatchRecordIStreetPostDir();

            // =============================================================================
            // StreetPostDir
            // =============================================================================
            StreetPostDir = new DispatchRecordStreetPostDir();

            // =============================================================================
            // BraraVikCACHID
            // =============================================================================
            BraraVikCACHID = new DispatchRecordBraraVikCacheID();

            // =============================================================================
            // BraraVikStatus
            // =============================================================================
            BraraVikStatus = new DispatchRecordBraraVikStatus();

            // =============================================================================
            // ExtAgencyRefNum
            // =============================================================================
            ExtAgencyRefNum = new DispatchRecordExtAgencyRefNumber();

            // =============================================================================
            // CallSec
            // =============================================================================
            CallSec = new DispatchRecordCallSec();
        }

        /// <summary>
        /// The call number  
        /// </summary>
        [XmlElement("CALLNUM")]
        public DispatchRecordCallNumber CallNum { get; set; }

        /// <summary>
        /// Troop - Police - State only
        /// </summary>
        [XmlElement("TROOP")]
        public DispatchRecordTroop Troop { get; set; }

        /// <summary>
        /// Barracks - Police - State only
        /// </summary>
        [XmlElement("BARRACKS")]
        public DispatchRecordBarracks Barracks { get; set; }

        /// <summary>
        /// The date the call was dispatched 
        /// </summary>
        [XmlElement("CALLDATE")]
        public DispatchRecordCallDate CallDate { get; set; }

        /// <summary>
        /// The time the call was dispatched
        /// </summary>
        [XmlElement("CALLTIME")]
        public DispatchRecordCallTime CallTime { get; set; }

        /// <summary>
        /// Identifies how the call was dispatched
        /// </summary>
        [XmlElement("SOURCE")]
        public DispatchRecordSource Source { get; set; }

        /// <summary>
        /// Indicates the number of duplicate calls received 
        /// </summary>
        [XmlElement("DUPLICATECALLS")]
        public DispatchRecordDuplicateCalls DuplicateCalls { get; set; }

        /// <summary>
        /// The call classification 
        /// </summary>
        [XmlElement("REASONCODE")]
        public DispatchRecordReasonCode ReasonCode { get; set; }

        /// <summary>
        /// DDescribes why the call was dispatched
        /// </summary>
        [XmlElement("REASONTEXT")]
        public DispatchRecordReasonText ReasonText { get; set; }

        /// <summary>
        /// The call priority 
        /// </summary>
        [XmlElement("PRIORITY")]
        public DispatchRecordPriority Priority { get; set; }

        /// <summary>
        /// The ID for the person who took the call
        /// </summary>
        [XmlElement("CALLTAKERID")]
        public DispatchRecordCallTakerID CallTakerID { get; set; }

        /// <summary>
        ///The call’s action code  
        /// </summary>
        [XmlElement("ACTIONCODE")]
        public DispatchRecordActionCode ActionCode { get; set; }

        /// <summary>
        /// Indicates if the units should roll-code for the call 
        /// </summary>
        [XmlElement("ROLLYN")]
        public DispatchRecordRollYN RollYN { get; set; }

        /// <summary>
        /// Indicates if police should be dispatched 
        /// </summary>
        [XmlElement("POLICEYN")]
        public DispatchRecordPoliceYN PoliceYN { get; set; }

        /// <summary>
        /// Indicates if fire should be dispatched 
        /// </summary>
        [XmlElement("FIREYN")]
        public DispatchRecordFireYN FireYN { get; set; }

        /// <summary>
        /// Indicates if EMS should be dispatched 
        /// </summary>
        [XmlElement("EMSYN")]
        public DispatchRecordEmsYN EMSYN { get; set; }

        /// <summary>
        /// Indicates a page request  
        /// </summary>
        [XmlElement("REQUESTPAGEYN")]
        public DispatchRecordRequestPageYN RequestPageYN { get; set; }

        /// <summary>
        /// Indicates if the call is complete 
        /// </summary>
        [XmlElement("COMPLETEYN")]
        public DispatchRecordCompleteYN CompleteYN { get; set; }

        /// <summary>
        /// Indicates if the call was founded 
        /// </summary>
        [XmlElement("FOUNDEDYN")]
        public DispatchRecordFoundedYN FoundedYN { get; set; }

        /// <summary>
        /// Indicates if the call was downloaded 
        /// </summary>
        [XmlElement("DOWNLOADEDYN")]
        public DispatchRecordDownloadedYN DownLoadedYN { get; set; }

        /// <summary>
        /// The case jurisdiction (appears when the call geofiles to a case)  
        /// </summary>
        [XmlElement("JURISDICTION")]
        public DispatchRecordJurisdiction Jurisdiction { get; set; }

        /// <summary>
        /// The call’s street number pulled from the reported address, empty otherwise
        /// </summary>
        [XmlElement("STREETNUM")]
        public DispatchRecordStreetNumber StreetNum { get; set; }

        /// <summary>
        /// The call’s street name pulled from the reported address, empty otherwise 
        /// </summary>
        [XmlElement("STREETNAME")]
        public DispatchRecordStreetName StreetName { get; set; }

        /// <summary>
        /// The call’s street suffix pulled from the reported address, empty otherwise 
        /// </summary>
        [XmlElement("STREETSUF")]
        public DispatchRecordStreetSuffix StreetSuf { get; set; }

        /// <summary>
        /// The call’s apartment number pulled from the reported address, empty otherwise 
        /// </summary>
        [XmlElement("STREETAPT")]
        public DispatchRecordStreetApartment StreetApt { get; set; }

        /// <summary>
        /// The call’s street number pulled from the standardized address, empty otherwise
        /// </summary>
        [XmlElement("ISTREETNUM")]
        public DispatchRecordIStreetNumber IStreetNum { get; set; }

        /// <summary>
        /// The call’s street name pulled from the standardized address, empty otherwise  
        /// </summary>
        [XmlElement("ISTREETNAME")]
        public DispatchRecordIStreetName iStreetName { get; set; }

        /// <summary>
        /// The call’s street suffix pulled from the standardized address, empty otherwise
        /// </summary>
        [XmlElement("ISTREETSUF")]
        public DispatchRecordIStreetSuffix iStreetSuf { get; set; }

        /// <summary>
        /// The call’s apartment number pulled from the standardized address, empty otherwise
        /// </summary>
        [XmlElement("ISTREETAPT")]
        public DispatchRecordIStreetApartment IStreetApt { get; set; }

        /// <summary>
        /// The call’s reported address
        /// </summary>
        [XmlElement("LOCATION")]
        public DispatchRecordLocation Location { get; set; }

        /// <summary>
        /// The call’s address site number 
        /// </summary>
        [XmlElement("SITENUM")]
        public DispatchRecordSiteNumber SiteNum { get; set; }

        /// <summary>
        /// The call’s district
        /// </summary>
        [XmlElement("DISTRICT")]
        public DispatchRecordDistrict District { get; set; }

        /// <summary>
        /// The call’s zone 
        /// </summary>
        [XmlElement("ZONE")]
        public DispatchRecordZone Zone { get; set; }

        /// <summary>
        /// The call’s RCMS 
        /// </summary>
        [XmlElement("SRA")]
        public DispatchRecordSRA SRA { get; set; }

        /// <summary>
        ///The call’s reporting type
        /// </summary>
        [XmlElement("REPORTINGTYPE")]
        public DispatchRecordReportingType ReportingType { get; set; }

        /// <summary>
        /// The call’s reporting shift
        /// </summary>
        [XmlElement("REPORTINGSHIFT")]
        public DispatchRecordReportingShift ReportingShift { get; set; }

        /// <summary>
        /// The call’s reporting code 
        /// </summary>
        [XmlElement("REPORTINGCODE")]
        public DispatchRecordReportingCode ReportingCode { get; set; }

        /// <summary>
        /// The ID of the first officer assigned to the call
        /// </summary>
        [XmlElement("OFFICER1")]
        public DispatchRecordOfficer1 Officer1 { get; set; }

        /// <summary>
        /// The ID of the second officer assigned to the call
        /// </summary>
        [XmlElement("OFFICER2")]
        public DispatchRecordOfficer2 Officer2 { get; set; }

        /// <summary>
        /// For fire agencies, this value represents the call's Box Alarm number.
        /// </summary>
        [XmlElement("BOXALARM")]
        public DispatchRecordBoxAlarm BoxAlarm { get; set; }

        /// <summary>
        /// For fire non-street related calls, this value represents the fire alarm number.  
        /// </summary>
        [XmlElement("FIREALARMNUM")]
        public DispatchRecordFireAlarmNumber FireAlarmNum { get; set; }

        /// <summary>
        /// For fire non-street related calls, this value represents the zone number.  
        /// </summary>
        [XmlElement("ZONENUM")]
        public DispatchRecordZoneNumber ZoneNum { get; set; }

        /// <summary>
        /// For fire non-street related calls, this value represents the device number.  
        /// </summary>
        [XmlElement("DEVICENUM")]
        public DispatchRecordDeviceNumber DeviceNum { get; set; }

        /// <summary>
        /// Indicates if hazardous materials are involved in the call 
        /// </summary>
        [XmlElement("HAZARDYN")]
        public DispatchRecordHazardYN HazardYN { get; set; }

        /// <summary>
        /// Last modified date 
        /// </summary>
        [XmlElement("MODIFIEDDATE")]
        public DispatchRecordModifiedDate ModifiedDate { get; set; }

        /// <summary>
        ///Last modified time
        /// </summary>
        [XmlElement("MODIFIEDTIME")]
        public DispatchRecordModifiedTime ModifiedTime { get; set; }

        /// <summary>
        /// User who last modified the record
        /// </summary>
        [XmlElement("MODIFIEDID")]
        public DispatchRecordModifiedID ModifiedID { get; set; }

        /// <summary>
        ///Creation date
        /// </summary>
        [XmlElement("CREATEDDATE")]
        public DispatchRecordCreatedDate CreatedDate { get; set; }

        /// <summary>
        ///  Creation time  
        /// </summary>
        [XmlElement("CREATEDTIME")]
        public DispatchRecordCreatedTime CreatedTime { get; set; }

        /// <summary>
        /// Creator of the record 
        /// </summary>
        [XmlElement("CREATEDID")]
        public DispatchRecordCreatedID CreatedID { get; set; }

        /// <summary>
        /// User who closed the record 
        /// </summary>
        [XmlElement("CLOSEDBYID")]
        public DispatchRecordClosedByID ClosedByID { get; set; }

        /// <summary>
        /// User who performed the action of the close such as dispatch, assign
        /// </summary>
        [XmlElement("ACTIONBYID")]
        public DispatchRecordActionByID ActionByID { get; set; }

        /// <summary>
        /// Value entered in organization dispatch.org_hubwarns
        /// </summary>
        [XmlElement("HUBORGCALLNUM")]
        public DispatchRecordHubOrgCallNumber HubOrgCallNum { get; set; }

        /// <summary>
        /// The call number of the call you combine with this one 
        /// </summary>
        [XmlElement("COMBINEDTOCALLNUM")]
        public DispatchRecordCombinedToCallNumber CombinedToCallNum { get; set; }

        /// <summary>
        /// The ID of the user that validated the call
        /// </summary>
        [XmlElement("FINALIZEDID")]
        public DispatchRecordFinalizedID FinalizedID { get; set; }

        /// <summary>
        /// Unused field
        /// </summary>
        [XmlElement("EMS_NOTUSED")]
        public DispatchRecordEmsNotUsed EMSNotUsed { get; set; }

        /// <summary>
        /// Unused field 
        /// </summary>
        [XmlElement("CITATIONS_NOTUSED")]
        public DispatchRecordCitationsNotUsed CitationsNotUsed { get; set; }

        /// <summary>
        /// Empty field that is filled in when one call is merged with another 
        /// </summary>
        [XmlElement("MERGEDBYID")]
        public DispatchRecordMergedByID MergedByID { get; set; }

        /// <summary>
        /// The seconds portion of creation time
        /// </summary>
        [XmlElement("CREATEDSEC")]
        public DispatchRecordCreatedSeconds CreatedSec { get; set; }

        /// <summary>
        /// Field tells if the call is the being stacked the in front 
        /// </summary>
        [XmlElement("INFRONTYN")]
        public DispatchRecordInFrontYN InfrontYN { get; set; }

        /// <summary>
        /// User who locked the record
        /// </summary>
        [XmlElement("LOCKEDBYID")]
        public DispatchRecordLockedByID LockedByID { get; set; }

        /// <summary>
        /// Indicates if the call is scheduled for supervisory review  
        /// </summary>
        [XmlElement("SUPERVISORYREVIEW")]
        public DispatchRecordSupervisoryReview SupervisoryReview { get; set; }

        /// <summary>
        /// Reserved field 
        /// </summary>
        [XmlElement("PRIMARYOFFICER")]
        public DispatchRecordPrimaryOfficer PrimaryOfficer { get; set; }

        /// <summary>
        /// Latitude of incident
        /// </summary>
        [XmlElement("LATITUDE")]
        public DispatchRecordLatitude Latitude { get; set; }

        /// <summary>
        /// The Longitude of incident 
        /// </summary>
        [XmlElement("LONGITUDE")]
        public DispatchRecordLongitude Longitude { get; set; }

        /// <summary>
        /// Elevation  
        /// </summary>
        [XmlElement("ELEVATION")]
        public DispatchRecordElevation Elevation { get; set; }

        /// <summary>
        /// Confidence level of standardization process such as E911 AVL. 
        /// </summary>
        [XmlElement("CONFIDENCE")]
        public DispatchRecordConfidence Confidence { get; set; }

        /// <summary>
        /// For E911, Type: Double. Level Of Uncertainty.
        /// </summary>
        [XmlElement("UNCERTAINTY")]
        public DispatchRecordUncertainty Uncertainty { get; set; }

        /// <summary>
        /// The date a call was cleared, not from status history 
        /// </summary>
        [XmlElement("CLOSEDDATE")]
        public DispatchRecordClosedDate ClosedDate { get; set; }

        /// <summary>
        /// The time a call was cleared, not from status history 
        /// </summary>
        [XmlElement("CLOSEDTIME")]
        public DispatchRecordClosedTime ClosedTime { get; set; }

        /// <summary>
        /// Indicates if the call was EMD performed 
        /// </summary>
        [XmlElement("EMDPERFORMEDYN")]
        public DispatchRecordEmdPerformedYN EMDPerformedYN { get; set; }

        /// <summary>
        /// Windows computer name of position used to create call 
        /// </summary>
        [XmlElement("COMPUTERNAME")]
        public DispatchRecordComputerName ComputerName { get; set; }

        /// <summary>
        /// The call’s service area 
        /// </summary>
        [XmlElement("SERVICEAREA")]
        public DispatchRecordServiceArea ServiceArea { get; set; }

        /// <summary>
        /// The call’s standardized street PreDir
        /// </summary>
        [XmlElement("ISTREETPREDIR")]
        public DispatchRecordIStreetPreDir IStreetPreDir { get; set; }

        /// <summary>
        /// The call’s reported street PreDir 
        /// </summary>
        [XmlElement("STREETPREDIR")]
        public DispatchRecordStreetPreDir StreetPreDir { get; set; }

        /// <summary>
        /// The call’s standardized street PostDir  
        /// </summary>
        [XmlElement("ISTREETPOSTDIR")]
        public DispatchRecordIStreetPostDir IStreetPostDir { get; set; }

        /// <summary>
        /// The call’s reported street PostDir 
        /// </summary>
        [XmlElement("STREETPOSTDIR")]
        public DispatchRecordStreetPostDir StreetPostDir { get; set; }

        /// <summary>
        /// The call’s record ID in the Comm Center BraraVik database   
        /// </summary>
        [XmlElement("BRARAVIKCACHID")]
        public DispatchRecordBraraVikCacheID BraraVikCACHID { get; set; }

        /// <summary>
        /// The call’s current BraraVik status 
        /// </summary>
        [XmlElement("BRARAVIKSTATUS")]
        public DispatchRecordBraraVikStatus BraraVikStatus { get; set; }

        /// <summary>
        /// The reference number that a mutual aide agency assigns for this call
        /// </summary>
        [XmlElement("EXTAGENCYREFNUM")]
        public DispatchRecordExtAgencyRefNumber ExtAgencyRefNum { get; set; }

        /// <summary>
        /// The seconds portion of the call time
        /// </summary>
        [XmlElement("CALLSEC")]
        public DispatchRecordCallSec CallSec { get; set; }
    }
    
    /// <summary>
    /// CallNumber property
    /// </summary>
    public class DispatchRecordCallNumber
    {
        /// <summary>
        /// CallNumber value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Starts as empty text so the attribute is written as Value="" when no call number was
        /// filled in. XmlSerializer leaves out a string attribute whose value is null, so setting
        /// null drops the attribute instead of writing an empty one. The setter stores what it is
        /// given with no trimming or checking. Because the number is kept as text, leading zeros
        /// survive: "000123" stays "000123".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// Troop property
    /// </summary>
    public class DispatchRecordTroop
    {
        /// <summary>
        /// Troop value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text, so a call with no troop still produces Value="" rather than an
        /// element without the attribute. Setting null removes the attribute from the output.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// Barracks property
    /// </summary>
    public class DispatchRecordBarracks
    {
        /// <summary>
        /// Barracks value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text, so a call with no barracks still writes Value="". Any text is
        /// accepted unchanged.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// CallDate property
    /// </summary>
    public class DispatchRecordCallDate
    {
        /// <summary>
        /// CallDate value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// The date is held as text and never parsed here. It passes through in whatever format the
        /// source gives it, and an invalid date is not rejected. Empty means nothing was set and is
        /// written as Value="".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// CallTime property
    /// </summary>
    public class DispatchRecordCallTime
    {
        /// <summary>
        /// CAllTime value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// The time is held as text with no parsing or range check. Seconds are carried separately
        /// in CallSec, and nothing here combines the two or checks that they agree.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// Source property
    /// </summary>
    public class DispatchRecordSource
    {
        /// <summary>
        /// Source value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text. The value is not checked against any list of sources; any text
        /// is written as given.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// DuplicateCalls property
    /// </summary>
    public class DispatchRecordDuplicateCalls
    {
        /// <summary>
        /// DuplicateCalls value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// This count is kept as a string, so no numeric range is enforced and nothing can
        /// overflow. "0", "" and non-numeric text all pass through unchanged. An unset count is
        /// written as Value="", which is different from Value="0".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// ReasonCode property
    /// </summary>
    public class DispatchRecordReasonCode
    {
        /// <summary>
        /// ReasonCode value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text. The code is not checked against ReasonText, so the two can
        /// disagree without any error.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// ReasonText property
    /// </summary>
    public class DispatchRecordReasonText
    {
        /// <summary>
        /// ReasonText value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Free text stored in an attribute. XmlSerializer escapes quotes, ampersands and angle
        /// brackets when it writes, so callers must not escape the text themselves. Escaping it
        /// first would double-escape it, e.g. "&amp;" becoming "&amp;amp;amp;".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// Priority property
    /// </summary>
    public class DispatchRecordPriority
    {
        /// <summary>
        /// Priority value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Kept as text, not a number. Any sorting or comparison of priorities has to convert it
        /// first, because as strings "10" orders before "2".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// CallTakerID property
    /// </summary>
    public class DispatchRecordCallTakerID
    {
        /// <summary>
        /// CallTakerID value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text. Because IDs are held as text, letters and leading zeros are
        /// preserved.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// ActionCode property
    /// </summary>
    public class DispatchRecordActionCode
    {
        /// <summary>
        /// ActionCode value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text, and no set of valid action codes is enforced here.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// RollYN property
    /// </summary>
    public class DispatchRecordRollYN
    {
        /// <summary>
        /// RollYN value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Not restricted to Y or N. Any text, including empty, is accepted and written as given.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// PoliceYN property
    /// </summary>
    public class DispatchRecordPoliceYN
    {
        /// <summary>
        /// PoliceYN value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Not restricted to Y or N. An unset flag is written as Value="", which a consumer cannot
        /// tell apart from a flag that was explicitly set to empty.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// FireYN property
    /// </summary>
    public class DispatchRecordFireYN
    {
        /// <summary>
        /// FireYN value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Not restricted to Y or N. Any text is stored and written unchanged.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// EMSYN property
    /// </summary>
    public class DispatchRecordEmsYN
    {
        /// <summary>
        /// EMSYN value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Not restricted to Y or N. Empty is the default when no value is set.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// RequestPageYN property
    /// </summary>
    public class DispatchRecordRequestPageYN
    {
        /// <summary>
        /// RequestPageYN value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Not restricted to Y or N. Any text is stored and written unchanged.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// CompleteYN property
    /// </summary>
    public class DispatchRecordCompleteYN
    {
        /// <summary>
        /// CompleteYN value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Not restricted to Y or N. Nothing here ties this flag to ClosedDate or ClosedTime being
        /// filled in.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// FoundedYN property
    /// </summary>
    public class DispatchRecordFoundedYN
    {
        /// <summary>
        /// FoundedYN value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Not restricted to Y or N. Empty is the default when no value is set.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// DownloadedYN property
    /// </summary>
    public class DispatchRecordDownloadedYN
    {
        /// <summary>
        /// DownloadedYN value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Not restricted to Y or N. Any text is stored and written unchanged.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// FireIncidentsNotUsed property
    /// </summary>
    public class DispatchRecordFireIncidentsNotUsed
    {
        /// <summary>
        /// FireIncidentsNotUsed value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        private string _value = string.Empty;
    }

    /// <summary>
    /// Jurisdiction property
    /// </summary>
    public class DispatchRecordJurisdiction
    {
        /// <summary>
        /// Jurisdiction value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text, so a call that has no jurisdiction still writes Value="".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// StreetNum property
    /// </summary>
    public class DispatchRecordStreetNumber
    {
        /// <summary>
        /// StreetNum value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Street numbers are kept as text, so forms like "12A" or "12-14" pass through without
        /// parsing. This holds the reported value. The standardized value is a separate object in
        /// IStreetNum, and filling one never fills the other.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// StreetName property
    /// </summary>
    public class DispatchRecordStreetName
    {
        /// <summary>
        /// StreetName value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Reported street name. It is independent of the standardized iStreetName, so both must be
        /// set if both are wanted in the output.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// StreetSuf property
    /// </summary>
    public class DispatchRecordStreetSuffix
    {
        /// <summary>
        /// StreetSuf value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Reported street suffix. It is independent of the standardized iStreetSuf and is not
        /// checked against any list of suffixes.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// StreetApt property
    /// </summary>
    public class DispatchRecordStreetApartment
    {
        /// <summary>
        /// StreetApt value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Reported apartment, kept as text so values like "2B" survive. It is independent of the
        /// standardized IStreetApt.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// IStreetNum property
    /// </summary>
    public class DispatchRecordIStreetNumber
    {
        /// <summary>
        /// IStreetNum value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Standardized street number. It stays empty unless filled, even when the reported
        /// StreetNum has a value.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// iStreetName property
    /// </summary>
    public class DispatchRecordIStreetName
    {
        /// <summary>
        /// iStreetName value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Standardized street name. It stays empty unless filled, even when the reported
        /// StreetName has a value.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// iStreetSuf property
    /// </summary>
    public class DispatchRecordIStreetSuffix
    {
        /// <summary>
        /// iStreetSuf value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Standardized street suffix. It stays empty unless filled, even when the reported
        /// StreetSuf has a value.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// IStreetApt property
    /// </summary>
    public class DispatchRecordIStreetApartment
    {
        /// <summary>
        /// IStreetApt value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Standardized apartment. It stays empty unless filled, even when the reported StreetApt
        /// has a value.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// Location property
    /// </summary>
    public class DispatchRecordLocation
    {
        /// <summary>
        /// Location value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// The full reported address as free text. XmlSerializer escapes special characters in the
        /// attribute when writing, so callers pass the raw text. Nothing here checks it against the
        /// separate street fields.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// SiteNum property
    /// </summary>
    public class DispatchRecordSiteNumber
    {
        /// <summary>
        /// SiteNum value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text. Site numbers are held as text, so leading zeros are kept.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// District property
    /// </summary>
    public class DispatchRecordDistrict
    {
        /// <summary>
        /// District value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text, and no list of valid districts is enforced here.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// Zone property
    /// </summary>
    public class DispatchRecordZone
    {
        /// <summary>
        /// Zone value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// This is written as the ZONE element. It is a different element and object from ZoneNum,
        /// which is written as ZONENUM, and setting one leaves the other empty.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// SRA property
    /// </summary>
    public class DispatchRecordSRA
    {
        /// <summary>
        /// SRA value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text, so a call without this value still writes Value="".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// ReportingType property
    /// </summary>
    public class DispatchRecordReportingType
    {
        /// <summary>
        /// ReportingType value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text, and no list of valid reporting types is enforced here.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// ReportingShift property
    /// </summary>
    public class DispatchRecordReportingShift
    {
        /// <summary>
        /// ReportingShift value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text. The shift is kept as text and is not derived from the call time
        /// here.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// ReportingCode property
    /// </summary>
    public class DispatchRecordReportingCode
    {
        /// <summary>
        /// ReportingCode value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text. It is not checked against ReasonCode or ReportingType.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// Officer1 property
    /// </summary>
    public class DispatchRecordOfficer1
    {
        /// <summary>
        /// Officer1 value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Officer IDs are held as text, so letters and leading zeros are preserved. This value is
        /// independent of PrimaryOfficer.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// Officer2 property
    /// </summary>
    public class DispatchRecordOfficer2
    {
        /// <summary>
        /// Officer2 value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Held as text like Officer1. A call with only one officer writes Value="" here.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// BoxAlarm property
    /// </summary>
    public class DispatchRecordBoxAlarm
    {
        /// <summary>
        /// BoxAlarm value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text. Box alarm numbers are held as text, so leading zeros are kept.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// ArrestsNotUsed property
    /// </summary>
    public class DispatchRecordArrestsNotUsed
    {
        /// <summary>
        /// ArrestsNotUsed value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        private string _value = string.Empty;
    }

    /// <summary>
    /// AccidentsNotUsed property
    /// </summary>
    public class DispatchRecordAccidentsNotUsed
    {
        /// <summary>
        /// AccidentsNotUsed value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        private string _value = string.Empty;
    }

    /// <summary>
    /// IncidentsNotUsed property
    /// </summary>
    public class DispatchRecordIncidentsNotUsed
    {
        /// <summary>
        /// IncidentsNotUsed value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        private string _value = string.Empty;
    }

    /// <summary>
    /// FireAlarmNum property
    /// </summary>
    public class DispatchRecordFireAlarmNumber
    {
        /// <summary>
        /// FireAlarmNum value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text, so a street-related call without an alarm number still writes
        /// Value="".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// ZoneNum property
    /// </summary>
    public class DispatchRecordZoneNumber
    {
        /// <summary>
        /// ZoneNum value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// This is written as the ZONENUM element. It is separate from the ZONE element held by
        /// Zone.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// DeviceNum property
    /// </summary>
    public class DispatchRecordDeviceNumber
    {
        /// <summary>
        /// DeviceNum value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text. Device numbers are held as text, so leading zeros are kept.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// HazardYN property
    /// </summary>
    public class DispatchRecordHazardYN
    {
        /// <summary>
        /// HazardYN value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Not restricted to Y or N. An unset flag is written as Value="", which is not the same
        /// text as "N".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// FieldInterviewsNotUsed property
    /// </summary>
    public class DispatchRecordFieldInterviewsNotUsed
    {
        /// <summary>
        /// FieldInterviewsNotUsed value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        private string _value = string.Empty;
    }

    /// <summary>
    /// ModifiedDate property
    /// </summary>
    public class DispatchRecordModifiedDate
    {
        /// <summary>
        /// ModifiedDate value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// The date is held as text and never parsed. It is paired with ModifiedTime only by
        /// position in the record, and nothing checks that they agree.
        /// </summary>
        private string _value = string.Empty;
    }
    /// <summary>
    /// ModifiedTime property
    /// </summary>
    public class DispatchRecordModifiedTime
    {
        /// <summary>
        /// ModifiedTime value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// The time is held as text with no range check. An empty value is written as Value="".
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// ModifiedID property
    /// </summary>
    public class DispatchRecordModifiedID
    {
        /// <summary>
        /// ModifiedID value
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Defaults to empty text. User IDs are kept as text, so letters and leading zeros pass
        /// through unchanged.
        /// </summary>
        private string _value = string.Empty;
    }
}
