using System.Xml.Serialization;
using System.Xml.Schema;

namespace QuaveVik.Zalvero.Mps.ReportObjects.UnitObjects
{
    /// <summary>
    /// Fire-responder block of the responder report, written under FireInfoRec. The constructor
    /// builds every member, so each element below is always written.
    /// </summary>
    public class FireInfoRecord
    {
        public FireInfoRecord()
        {
            UnitCode = new FireInfoRecordUnitCode();
            Division = new FireInfoRecordDivision();
            ShiftCode = new FireInfoRecordShiftCode();
            ID1 = new FireInfoRecordID1();
            ID2 = new FireInfoRecordID2();
            ID3 = new FireInfoRecordID3();
            ID4 = new FireInfoRecordID4();
            ID5 = new FireInfoRecordID5();
            ID6 = new FireInfoRecordID6();
            MadeUnavailableYN = new FireInfoRecordMadeUnavailableYN();
            AssignedByMoveUp = new FireInfoRecordAssignedByMoveUp();
            NotUsed = new FireInfoRecordNotUsed();
            CurrentUnitStatus = new FireInfoRecordCurrentUnitStatus();
            ApparatusType = new FireInfoRecordApparatusType();
            AltApparatusType = new FireInfoRecordAltApparatusType();
            Jurisdiction = new FireInfoRecordJurisdiction();
            Station = new FireInfoRecordStation();
            StationSlot = new FireInfoRecordStationSlot();
            DutyCode = new FireInfoRecordDutyCode();
            OnCallNumber = new FireInfoRecordOnCallNumber();
            OnCallSeq = new FireInfoRecordOnCallSeq();
            SinceOrCheckedDate = new FireInfoRecordSinceOrCheckedDate();
            SinceOrCheckedTime = new FireInfoRecordSinceOrCheckedTime();
            SinceOrCheckedSec = new FireInfoRecordSinceOrCheckedSec();
            MinToWarn = new FireInfoRecordMinToWarn();
            Troop = new FireInfoRecordTroop();
            Barracks = new FireInfoRecordBarracks();
            RadioModemYN = new FireInfoRecordRadioModemYN();
            UnassignOnClearYN = new FireInfoRecordUnassignOnClearYN();
            PanicSounded = new FireInfoRecordPanicSounded();
            PanicDate = new FireInfoRecordPanicDate();
            PanicTime = new FireInfoRecordPanicTime();
            Comments = new FireInfoRecordComments();
            CreatedDate = new FireInfoRecordCreatedDate();
            CreatedTime = new FireInfoRecordCreatedTime();
            CreatedSec = new FireInfoRecordCreatedSec();
            CreatedID = new FireInfoRecordCreatedID();
            ModifiedDate = new FireInfoRecordModifiedDate();
            ModifiedTime = new FireInfoRecordModifiedTime();
            ModifiedID = new FireInfoRecordModifiedID();
            Odometer = new FireInfoRecordOdometer();
            GasPumped = new FireInfoRecordGasPumped();
            CaseNumber = new FireInfoRecordCaseNumber();
            Equipment1 = new FireInfoRecordEquipment1();
            Equipment2 = new FireInfoRecordEquipment2();
            AltLocationSetYN = new FireInfoRecordAltLocationSetYN();
            CurrentJurisdiction = new FireInfoRecordCurrentJurisdiction();
            StreetNumber = new FireInfoRecordStreetNumber();
            StreetName = new FireInfoRecordStreetName();
            StreetSuffix = new FireInfoRecordStreetSuffix();
            StreetApartment = new FireInfoRecordStreetApartment();
            IStreetNumber = new FireInfoRecordIStreetNumber();
            IStreetName = new FireInfoRecordIStreetName();
            IStreetSuffix = new FireInfoRecordIStreetSuffix();
            IStreetApartment = new FireInfoRecordIStreetApartment();
            CurLocation = new FireInfoRecordCurLocation();
            SiteNumber = new FireInfoRecordSiteNumber();
            District = new FireInfoRecordDistrict();
            Zone = new FireInfoRecordZone();
            Sra = new FireInfoRecordSra();
            CurComments = new FireInfoRecordCurComments();
            ChaseType = new FireInfoRecordChaseType();
            LocCreatedDate = new FireInfoRecordLocCreatedDate();
            LocCreatedTime = new FireInfoRecordLocCreatedTime();
            LocCreatedSec = new FireInfoRecordLocCreatedSec();
            LocCreatedID = new FireInfoRecordLocCreatedID();
            InFrontYN = new FireInfoRecordInFrontYN();
            Equipment3 = new FireInfoRecordEquipment3();
            Equipment4 = new FireInfoRecordEquipment4();
            Equipment5 = new FireInfoRecordEquipment5();
            Equipment6 = new FireInfoRecordEquipment6();
            OnAirYN = new FireInfoRecordOnAirYN();
            InOutOfVehicleYN = new FireInfoRecordInOutOfVehicleYN();
            MobileConnectedYN = new FireInfoRecordMobileConnectedYN();
            UnassignedPanicYN = new FireInfoRecordUnassignedPanicYN();
            HomeJurisdiction = new FireInfoRecordHomeJurisdiction();
            HomeStation = new FireInfoRecordHomeStation();
            HomeSlot = new FireInfoRecordHomeSlot();
            SubDivision = new FireInfoRecordSubDivision();
            IStreetPreDir = new FireInfoRecordIStreetPreDir();
            IStreetPostDir = new FireInfoRecordIStreetPostDir();
            StreetPreDir = new FireInfoRecordStreetPreDir();
            StreetPostDir = new FireInfoRecordStreetPostDir();
            OnSceneDate = new FireInfoRecordOnSceneDate();
            OnSceneTime = new FireInfoRecordOnSceneTime();
            OnSceneSec = new FireInfoRecordOnSceneSec();
            HourMeter = new FireInfoRecordHourMeter();
            VarPortion = new FireInfoRecordVarPortion();
        }

        [System.Xml.Serialization.XmlElementAttribute("UNITCODE")]
        public FireInfoRecordUnitCode UnitCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DIVISION")]
        public FireInfoRecordDivision Division { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SHIFTCODE")]
        public FireInfoRecordShiftCode ShiftCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ID1")]
        public FireInfoRecordID1 ID1 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ID2")]
        public FireInfoRecordID2 ID2 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ID3")]
        public FireInfoRecordID3 ID3 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ID4")]
        public FireInfoRecordID4 ID4 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ID5")]
        public FireInfoRecordID5 ID5 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ID6")]
        public FireInfoRecordID6 ID6 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MADEUNAVAILABLEYN")]
        public FireInfoRecordMadeUnavailableYN MadeUnavailableYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ASSIGNEDBYMOVEUPYN")]
        public FireInfoRecordAssignedByMoveUp AssignedByMoveUp { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("NOTUSED")]
        public FireInfoRecordNotUsed NotUsed { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CURRENTUNITSTATUS")]
        public FireInfoRecordCurrentUnitStatus CurrentUnitStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("APPARATUSTYPE")]
        public FireInfoRecordApparatusType ApparatusType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ALTAPPARATUSTYPE")]
        public FireInfoRecordAltApparatusType AltApparatusType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("JURISDICTION")]
        public FireInfoRecordJurisdiction Jurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STATION")]
        public FireInfoRecordStation Station { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STATIONSLOT")]
        public FireInfoRecordStationSlot StationSlot { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DUTYCODE")]
        public FireInfoRecordDutyCode DutyCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONCALLNUM")]
        public FireInfoRecordOnCallNumber OnCallNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONCALLSEQ")]
        public FireInfoRecordOnCallSeq OnCallSeq { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SINCEORCHECKEDDATE")]
        public FireInfoRecordSinceOrCheckedDate SinceOrCheckedDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SINCEORCHECKEDTIME")]
        public FireInfoRecordSinceOrCheckedTime SinceOrCheckedTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SINCEORCHECKEDSEC")]
        public FireInfoRecordSinceOrCheckedSec SinceOrCheckedSec { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MINTOWARN")]
        public FireInfoRecordMinToWarn MinToWarn { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("TROOP")]
        public FireInfoRecordTroop Troop { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("BARRACKS")]
        public FireInfoRecordBarracks Barracks { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RADIOMODEMYN")]
        public FireInfoRecordRadioModemYN RadioModemYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UNASSIGNONCLEARYN")]
        public FireInfoRecordUnassignOnClearYN UnassignOnClearYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PANICSOUNDED")]
        public FireInfoRecordPanicSounded PanicSounded { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PANICDATE")]
        public FireInfoRecordPanicDate PanicDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PANICTIME")]
        public FireInfoRecordPanicTime PanicTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("COMMENTS")]
        public FireInfoRecordComments Comments { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CREATEDDATE")]
        public FireInfoRecordCreatedDate CreatedDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CREATEDTIME")]
        public FireInfoRecordCreatedTime CreatedTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CREATEDSEC")]
        public FireInfoRecordCreatedSec CreatedSec { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CREATEDID")]
        public FireInfoRecordCreatedID CreatedID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDDATE")]
        public FireInfoRecordModifiedDate ModifiedDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDTIME")]
        public FireInfoRecordModifiedTime ModifiedTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDID")]
        public FireInfoRecordModifiedID ModifiedID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ODOMETER")]
        public FireInfoRecordOdometer Odometer { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("GASPUMPED")]
        public FireInfoRecordGasPumped GasPumped { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CASENUM")]
        public FireInfoRecordCaseNumber CaseNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT1")]
        public FireInfoRecordEquipment1 Equipment1 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT2")]
        public FireInfoRecordEquipment2 Equipment2 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ALTLOCATIONSETYN")]
        public FireInfoRecordAltLocationSetYN AltLocationSetYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CURJURISDICTION")]
        public FireInfoRecordCurrentJurisdiction CurrentJurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETNUM")]
        public FireInfoRecordStreetNumber StreetNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETNAME")]
        public FireInfoRecordStreetName StreetName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETSUF")]
        public FireInfoRecordStreetSuffix StreetSuffix { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETAPT")]
        public FireInfoRecordStreetApartment StreetApartment { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ISTREETNUM")]
        public FireInfoRecordIStreetNumber IStreetNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ISTREETNAME")]
        public FireInfoRecordIStreetName IStreetName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ISTREETSUF")]
        public FireInfoRecordIStreetSuffix IStreetSuffix { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ISTREETAPT")]
        public FireInfoRecordIStreetApartment IStreetApartment { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CURLOCATION")]
        public FireInfoRecordCurLocation CurLocation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SITENUM")]
        public FireInfoRecordSiteNumber SiteNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DISTRICT")]
        public FireInfoRecordDistrict District { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ZONE")]
        public FireInfoRecordZone Zone { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SRA")]
        public FireInfoRecordSra Sra { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CURCOMMENTS")]
        public FireInfoRecordCurComments CurComments { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CHASETYPE")]
        public FireInfoRecordChaseType ChaseType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LOCCREATEDATE")]
        public FireInfoRecordLocCreatedDate LocCreatedDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LOCCREATETIME")]
        public FireInfoRecordLocCreatedTime LocCreatedTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LOCCREATESEC")]
        public FireInfoRecordLocCreatedSec LocCreatedSec { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LOCCREATEID")]
        public FireInfoRecordLocCreatedID LocCreatedID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("INFRONTYN")]
        public FireInfoRecordInFrontYN InFrontYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT3")]
        public FireInfoRecordEquipment3 Equipment3 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT4")]
        public FireInfoRecordEquipment4 Equipment4 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT5")]
        public FireInfoRecordEquipment5 Equipment5 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT6")]
        public FireInfoRecordEquipment6 Equipment6 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONAIRYN")]
        public FireInfoRecordOnAirYN OnAirYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("INOUTOFVEHICLEYN")]
        public FireInfoRecordInOutOfVehicleYN InOutOfVehicleYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MOBILECONNECTEDYN")]
        public FireInfoRecordMobileConnectedYN MobileConnectedYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UNASSIGNEDPANICYN")]
        public FireInfoRecordUnassignedPanicYN UnassignedPanicYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("HOMEJUR")]
        public FireInfoRecordHomeJurisdiction HomeJurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("HOMESTATION")]
        public FireInfoRecordHomeStation HomeStation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("HOMESLOT")]
        public FireInfoRecordHomeSlot HomeSlot { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SUBDIVISION")]
        public FireInfoRecordSubDivision SubDivision { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ISTREETPREDIR")]
        public FireInfoRecordIStreetPreDir IStreetPreDir { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ISTREETPOSTDIR")]
        public FireInfoRecordIStreetPostDir IStreetPostDir { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETPREDIR")]
        public FireInfoRecordStreetPreDir StreetPreDir { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETPOSTDIR")]
        public FireInfoRecordStreetPostDir StreetPostDir { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONSCENEDATE")]
        public FireInfoRecordOnSceneDate OnSceneDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONSCENETIME")]
        public FireInfoRecordOnSceneTime OnSceneTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONSCENESEC")]
        public FireInfoRecordOnSceneSec OnSceneSec { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("HOURMETER")]
        public FireInfoRecordHourMeter HourMeter { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("VARPORTION")]
        public FireInfoRecordVarPortion VarPortion { get; set; }
    }

    public class FireInfoRecordUnitCode {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordDivision {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordShiftCode {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordID1 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordID2 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordID3 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordID4 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordID5 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordID6 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordMadeUnavailableYN {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordAssignedByMoveUp {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordNotUsed {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordCurrentUnitStatus {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordApparatusType {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordAltApparatusType {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordJurisdiction {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordStation {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordStationSlot {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordDutyCode {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordOnCallNumber {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordOnCallSeq {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordSinceOrCheckedDate {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordSinceOrCheckedTime {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordSinceOrCheckedSec {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordMinToWarn {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordTroop {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordBarracks {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordRadioModemYN {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordUnassignOnClearYN {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordPanicSounded {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordPanicDate {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordPanicTime {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordComments {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordCreatedDate {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordCreatedTime {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordCreatedSec {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordCreatedID {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordModifiedDate {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordModifiedTime {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordModifiedID {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordOdometer {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordGasPumped {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordCaseNumber {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordEquipment1 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordEquipment2 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordAltLocationSetYN {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordCurrentJurisdiction {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordStreetNumber {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordStreetName {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordStreetSuffix {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordStreetApartment {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordIStreetNumber {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordIStreetName {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordIStreetSuffix {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordIStreetApartment {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordCurLocation {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordSiteNumber {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordDistrict {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordZone {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordSra {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordCurComments {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordChaseType {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordLocCreatedDate {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordLocCreatedTime {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordLocCreatedSec {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordLocCreatedID {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordInFrontYN {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordEquipment3 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordEquipment4 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordEquipment5 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordEquipment6 {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordOnAirYN {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordInOutOfVehicleYN {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordMobileConnectedYN {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordUnassignedPanicYN {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordHomeJurisdiction {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordHomeStation {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordHomeSlot {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordSubDivision {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordIStreetPreDir {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordIStreetPostDir {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordStreetPreDir {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordStreetPostDir {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordOnSceneDate {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordOnSceneTime {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordOnSceneSec {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordHourMeter {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    public class FireInfoRecordVarPortion {
    
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
