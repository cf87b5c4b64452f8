using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    /// <summary>
    /// The call (DISPATCH) record, written under DispatchRec. Properties are named as on the
    /// Dispatch record so CallReportMapper pairs them by name.
    /// </summary>
    public class DispatchRecord
    {
        public DispatchRecord()
        {
            CallNum = new DispatchRecordCallNumber();
            Troop = new DispatchRecordTroop();
            Barracks = new DispatchRecordBarracks();
            CallDate = new DispatchRecordCallDate();
            CallTime = new DispatchRecordCallTime();
            Source = new DispatchRecordSource();
            DuplicateCalls = new DispatchRecordDuplicateCalls();
            ReasonCode = new DispatchRecordReasonCode();
            ReasonText = new DispatchRecordReasonText();
            Priority = new DispatchRecordPriority();
            CallTakerID = new DispatchRecordCallTakerID();
            ActionCode = new DispatchRecordActionCode();
            RollYN = new DispatchRecordRollYN();
            PoliceYN = new DispatchRecordPoliceYN();
            FireYN = new DispatchRecordFireYN();
            EMSYN = new DispatchRecordEmsYN();
            RequestPageYN = new DispatchRecordRequestPageYN();
            CompleteYN = new DispatchRecordCompleteYN();
            FoundedYN = new DispatchRecordFoundedYN();
            DownLoadedYN = new DispatchRecordDownloadedYN();
            Jurisdiction = new DispatchRecordJurisdiction();
            StreetNum = new DispatchRecordStreetNumber();
            StreetName = new DispatchRecordStreetName();
            StreetSuf = new DispatchRecordStreetSuffix();
            StreetApt = new DispatchRecordStreetApartment();
            IStreetNum = new DispatchRecordIStreetNumber();
            iStreetName = new DispatchRecordIStreetName();
            iStreetSuf = new DispatchRecordIStreetSuffix();
            IStreetApt = new DispatchRecordIStreetApartment();
            Location = new DispatchRecordLocation();
            SiteNum = new DispatchRecordSiteNumber();
            District = new DispatchRecordDistrict();
            Zone = new DispatchRecordZone();
            SRA = new DispatchRecordSRA();
            ReportingType = new DispatchRecordReportingType();
            ReportingShift = new DispatchRecordReportingShift();
            ReportingCode = new DispatchRecordReportingCode();
            Officer1 = new DispatchRecordOfficer1();
            Officer2 = new DispatchRecordOfficer2();
            BoxAlarm = new DispatchRecordBoxAlarm();
            FireAlarmNum = new DispatchRecordFireAlarmNumber();
            ZoneNum = new DispatchRecordZoneNumber();
            DeviceNum = new DispatchRecordDeviceNumber();
            HazardYN = new DispatchRecordHazardYN();
            ModifiedDate = new DispatchRecordModifiedDate();
            ModifiedTime = new DispatchRecordModifiedTime();
            ModifiedID = new DispatchRecordModifiedID();
            CreatedDate = new DispatchRecordCreatedDate();
            CreatedTime = new DispatchRecordCreatedTime();
            CreatedID = new DispatchRecordCreatedID();
            ClosedByID = new DispatchRecordClosedByID();
            ActionByID = new DispatchRecordActionByID();
            HubOrgCallNum = new DispatchRecordHubOrgCallNumber();
            CombinedToCallNum = new DispatchRecordCombinedToCallNumber();
            FinalizedID = new DispatchRecordFinalizedID();
            EMSNotUsed = new DispatchRecordEmsNotUsed();
            CitationsNotUsed = new DispatchRecordCitationsNotUsed();
            MergedByID = new DispatchRecordMergedByID();
            CreatedSec = new DispatchRecordCreatedSeconds();
            InfrontYN = new DispatchRecordInFrontYN();
            LockedByID = new DispatchRecordLockedByID();
            SupervisoryReview = new DispatchRecordSupervisoryReview();
            PrimaryOfficer = new DispatchRecordPrimaryOfficer();
            Latitude = new DispatchRecordLatitude();
            Longitude = new DispatchRecordLongitude();
            Elevation = new DispatchRecordElevation();
            Confidence = new DispatchRecordConfidence();
            Uncertainty = new DispatchRecordUncertainty();
            ClosedDate = new DispatchRecordClosedDate();
            ClosedTime = new DispatchRecordClosedTime();
            EMDPerformedYN = new DispatchRecordEmdPerformedYN();
            ComputerName = new DispatchRecordComputerName();
            ServiceArea = new DispatchRecordServiceArea();
            IStreetPreDir = new DispatchRecordIStreetPreDir();
            StreetPreDir = new DispatchRecordStreetPreDir();
            IStreetPostDir = new DispatchRecordIStreetPostDir();
            StreetPostDir = new DispatchRecordStreetPostDir();
            BraraVikCACHID = new DispatchRecordBraraVikCacheID();
            BraraVikStatus = new DispatchRecordBraraVikStatus();
            ExtAgencyRefNum = new DispatchRecordExtAgencyRefNumber();
            CallSec = new DispatchRecordCallSec();
        }

        [XmlElement("CALLNUM")]
        public DispatchRecordCallNumber CallNum { get; set; }

        [XmlElement("TROOP")]
        public DispatchRecordTroop Troop { get; set; }

        [XmlElement("BARRACKS")]
        public DispatchRecordBarracks Barracks { get; set; }

        [XmlElement("CALLDATE")]
        public DispatchRecordCallDate CallDate { get; set; }

        [XmlElement("CALLTIME")]
        public DispatchRecordCallTime CallTime { get; set; }

        [XmlElement("SOURCE")]
        public DispatchRecordSource Source { get; set; }

        [XmlElement("DUPLICATECALLS")]
        public DispatchRecordDuplicateCalls DuplicateCalls { get; set; }

        [XmlElement("REASONCODE")]
        public DispatchRecordReasonCode ReasonCode { get; set; }

        [XmlElement("REASONTEXT")]
        public DispatchRecordReasonText ReasonText { get; set; }

        [XmlElement("PRIORITY")]
        public DispatchRecordPriority Priority { get; set; }

        [XmlElement("CALLTAKERID")]
        public DispatchRecordCallTakerID CallTakerID { get; set; }

        [XmlElement("ACTIONCODE")]
        public DispatchRecordActionCode ActionCode { get; set; }

        [XmlElement("ROLLYN")]
        public DispatchRecordRollYN RollYN { get; set; }

        [XmlElement("POLICEYN")]
        public DispatchRecordPoliceYN PoliceYN { get; set; }

        [XmlElement("FIREYN")]
        public DispatchRecordFireYN FireYN { get; set; }

        [XmlElement("EMSYN")]
        public DispatchRecordEmsYN EMSYN { get; set; }

        [XmlElement("REQUESTPAGEYN")]
        public DispatchRecordRequestPageYN RequestPageYN { get; set; }

        [XmlElement("COMPLETEYN")]
        public DispatchRecordCompleteYN CompleteYN { get; set; }

        [XmlElement("FOUNDEDYN")]
        public DispatchRecordFoundedYN FoundedYN { get; set; }

        [XmlElement("DOWNLOADEDYN")]
        public DispatchRecordDownloadedYN DownLoadedYN { get; set; }

        [XmlElement("JURISDICTION")]
        public DispatchRecordJurisdiction Jurisdiction { get; set; }

        [XmlElement("STREETNUM")]
        public DispatchRecordStreetNumber StreetNum { get; set; }

        [XmlElement("STREETNAME")]
        public DispatchRecordStreetName StreetName { get; set; }

        [XmlElement("STREETSUF")]
        public DispatchRecordStreetSuffix StreetSuf { get; set; }

        [XmlElement("STREETAPT")]
        public DispatchRecordStreetApartment StreetApt { get; set; }

        [XmlElement("ISTREETNUM")]
        public DispatchRecordIStreetNumber IStreetNum { get; set; }

        [XmlElement("ISTREETNAME")]
        public DispatchRecordIStreetName iStreetName { get; set; }

        [XmlElement("ISTREETSUF")]
        public DispatchRecordIStreetSuffix iStreetSuf { get; set; }

        [XmlElement("ISTREETAPT")]
        public DispatchRecordIStreetApartment IStreetApt { get; set; }

        [XmlElement("LOCATION")]
        public DispatchRecordLocation Location { get; set; }

        [XmlElement("SITENUM")]
        public DispatchRecordSiteNumber SiteNum { get; set; }

        [XmlElement("DISTRICT")]
        public DispatchRecordDistrict District { get; set; }

        [XmlElement("ZONE")]
        public DispatchRecordZone Zone { get; set; }

        [XmlElement("SRA")]
        public DispatchRecordSRA SRA { get; set; }

        [XmlElement("REPORTINGTYPE")]
        public DispatchRecordReportingType ReportingType { get; set; }

        [XmlElement("REPORTINGSHIFT")]
        public DispatchRecordReportingShift ReportingShift { get; set; }

        [XmlElement("REPORTINGCODE")]
        public DispatchRecordReportingCode ReportingCode { get; set; }

        [XmlElement("OFFICER1")]
        public DispatchRecordOfficer1 Officer1 { get; set; }

        [XmlElement("OFFICER2")]
        public DispatchRecordOfficer2 Officer2 { get; set; }

        [XmlElement("BOXALARM")]
        public DispatchRecordBoxAlarm BoxAlarm { get; set; }

        [XmlElement("FIREALARMNUM")]
        public DispatchRecordFireAlarmNumber FireAlarmNum { get; set; }

        [XmlElement("ZONENUM")]
        public DispatchRecordZoneNumber ZoneNum { get; set; }

        [XmlElement("DEVICENUM")]
        public DispatchRecordDeviceNumber DeviceNum { get; set; }

        [XmlElement("HAZARDYN")]
        public DispatchRecordHazardYN HazardYN { get; set; }

        [XmlElement("MODIFIEDDATE")]
        public DispatchRecordModifiedDate ModifiedDate { get; set; }

        [XmlElement("MODIFIEDTIME")]
        public DispatchRecordModifiedTime ModifiedTime { get; set; }

        [XmlElement("MODIFIEDID")]
        public DispatchRecordModifiedID ModifiedID { get; set; }

        [XmlElement("CREATEDDATE")]
        public DispatchRecordCreatedDate CreatedDate { get; set; }

        [XmlElement("CREATEDTIME")]
        public DispatchRecordCreatedTime CreatedTime { get; set; }

        [XmlElement("CREATEDID")]
        public DispatchRecordCreatedID CreatedID { get; set; }

        [XmlElement("CLOSEDBYID")]
        public DispatchRecordClosedByID ClosedByID { get; set; }

        [XmlElement("ACTIONBYID")]
        public DispatchRecordActionByID ActionByID { get; set; }

        [XmlElement("HUBORGCALLNUM")]
        public DispatchRecordHubOrgCallNumber HubOrgCallNum { get; set; }

        [XmlElement("COMBINEDTOCALLNUM")]
        public DispatchRecordCombinedToCallNumber CombinedToCallNum { get; set; }

        [XmlElement("FINALIZEDID")]
        public DispatchRecordFinalizedID FinalizedID { get; set; }

        [XmlElement("EMS_NOTUSED")]
        public DispatchRecordEmsNotUsed EMSNotUsed { get; set; }

        [XmlElement("CITATIONS_NOTUSED")]
        public DispatchRecordCitationsNotUsed CitationsNotUsed { get; set; }

        [XmlElement("MERGEDBYID")]
        public DispatchRecordMergedByID MergedByID { get; set; }

        [XmlElement("CREATEDSEC")]
        public DispatchRecordCreatedSeconds CreatedSec { get; set; }

        [XmlElement("INFRONTYN")]
        public DispatchRecordInFrontYN InfrontYN { get; set; }

        [XmlElement("LOCKEDBYID")]
        public DispatchRecordLockedByID LockedByID { get; set; }

        [XmlElement("SUPERVISORYREVIEW")]
        public DispatchRecordSupervisoryReview SupervisoryReview { get; set; }

        [XmlElement("PRIMARYOFFICER")]
        public DispatchRecordPrimaryOfficer PrimaryOfficer { get; set; }

        [XmlElement("LATITUDE")]
        public DispatchRecordLatitude Latitude { get; set; }

        [XmlElement("LONGITUDE")]
        public DispatchRecordLongitude Longitude { get; set; }

        [XmlElement("ELEVATION")]
        public DispatchRecordElevation Elevation { get; set; }

        [XmlElement("CONFIDENCE")]
        public DispatchRecordConfidence Confidence { get; set; }

        [XmlElement("UNCERTAINTY")]
        public DispatchRecordUncertainty Uncertainty { get; set; }

        [XmlElement("CLOSEDDATE")]
        public DispatchRecordClosedDate ClosedDate { get; set; }

        [XmlElement("CLOSEDTIME")]
        public DispatchRecordClosedTime ClosedTime { get; set; }

        [XmlElement("EMDPERFORMEDYN")]
        public DispatchRecordEmdPerformedYN EMDPerformedYN { get; set; }

        [XmlElement("COMPUTERNAME")]
        public DispatchRecordComputerName ComputerName { get; set; }

        [XmlElement("SERVICEAREA")]
        public DispatchRecordServiceArea ServiceArea { get; set; }

        [XmlElement("ISTREETPREDIR")]
        public DispatchRecordIStreetPreDir IStreetPreDir { get; set; }

        [XmlElement("STREETPREDIR")]
        public DispatchRecordStreetPreDir StreetPreDir { get; set; }

        [XmlElement("ISTREETPOSTDIR")]
        public DispatchRecordIStreetPostDir IStreetPostDir { get; set; }

        [XmlElement("STREETPOSTDIR")]
        public DispatchRecordStreetPostDir StreetPostDir { get; set; }

        [XmlElement("BRARAVIKCACHID")]
        public DispatchRecordBraraVikCacheID BraraVikCACHID { get; set; }

        [XmlElement("BRARAVIKSTATUS")]
        public DispatchRecordBraraVikStatus BraraVikStatus { get; set; }

        [XmlElement("EXTAGENCYREFNUM")]
        public DispatchRecordExtAgencyRefNumber ExtAgencyRefNum { get; set; }

        [XmlElement("CALLSEC")]
        public DispatchRecordCallSec CallSec { get; set; }
    }

    public class DispatchRecordCallNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordTroop
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordBarracks
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCallDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCallTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordSource
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordDuplicateCalls
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordReasonCode
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordReasonText
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordPriority
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCallTakerID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordActionCode
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordRollYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordPoliceYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordFireYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordEmsYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordRequestPageYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCompleteYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordFoundedYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordDownloadedYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordJurisdiction
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordStreetNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordStreetName
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordStreetSuffix
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordStreetApartment
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordIStreetNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordIStreetName
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordIStreetSuffix
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordIStreetApartment
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordLocation
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordSiteNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordDistrict
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordZone
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordSRA
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordReportingType
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordReportingShift
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordReportingCode
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordOfficer1
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordOfficer2
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordBoxAlarm
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordFireAlarmNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordZoneNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordDeviceNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordHazardYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordModifiedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordModifiedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordModifiedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCreatedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCreatedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCreatedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordClosedByID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordActionByID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordHubOrgCallNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCombinedToCallNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordFinalizedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordEmsNotUsed
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCitationsNotUsed
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordMergedByID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCreatedSeconds
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordInFrontYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordLockedByID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordSupervisoryReview
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordPrimaryOfficer
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordLatitude
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordLongitude
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordElevation
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordConfidence
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordUncertainty
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordClosedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordClosedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordEmdPerformedYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordComputerName
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordServiceArea
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordIStreetPreDir
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordStreetPreDir
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordIStreetPostDir
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordStreetPostDir
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordBraraVikCacheID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordBraraVikStatus
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordExtAgencyRefNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class DispatchRecordCallSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }
}
