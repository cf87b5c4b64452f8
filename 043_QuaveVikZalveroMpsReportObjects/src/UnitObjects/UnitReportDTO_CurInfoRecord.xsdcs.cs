/*
 * Describes the CurInfoRec element of a unit report as an XmlSerializer mapping. CurInfoRecord
 * holds one wrapper object per child element, and each wrapper exposes a single string written as
 * that element's Value attribute. The constructor builds a wrapper for each property, so a new
 * record writes every child element with its wrapper's default (an empty string for the wrappers
 * defined here) instead of omitting it. On reading, elements absent from the input keep those
 * defaults. Wrappers store text exactly as given, so every field travels as a plain string,
 * including those named as dates, times and seconds.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace QuaveVik.Zalvero.Mps.ReportObjects.UnitObjects
{
    public class CurInfoRecord
    {
        /// <summary>
        /// Assigns a fresh wrapper to each property, so no property is null after construction and
        /// serializing a new record writes every child element. Removing a line here makes that
        /// element disappear from the output, because XmlSerializer skips null element properties.
        /// A new property needs its wrapper created here too to keep that behaviour.
        /// </summary>
        public CurInfoRecord()
        {
            CodeType = new CurInfoRecordCodeType();
            KeyCode = new CurInfoRecordKeyCode();
            Shift = new CurInfoRecordShift();
            Division = new CurInfoRecordDivision();
            Officer1 = new CurInfoRecordOfficer1();
            Officer2 = new CurInfoRecordOfficer2();
            Post = new CurInfoRecordPost();
            CurrentUnitStatus = new CurInfoRecordCurrentUnitStatus();
            Jurisdiction = new CurInfoRecordJurisdiction();
            Unit = new CurInfoRecordUnit();
            UnitType = new CurInfoRecordUnitType();
            DutyCode = new CurInfoRecordDutyCode();
            OnCallNumber = new CurInfoRecordOnCallNumber();
            OnCallSeq = new CurInfoRecordOnCallSeq();
            SinceOrCheckedDate = new CurInfoRecordSinceOrCheckedDate();
            SinceOrCheckedTime = new CurInfoRecordSinceOrCheckedTime();
            SinceOrCheckedSec = new CurInfoRecordSinceOrCheckedSec();
            MinToWarn = new CurInfoRecordMinToWarn();
            Troop = new CurInfoRecordTroop();
            Barracks = new CurInfoRecordBarracks();
            ShiftCode = new CurInfoRecordShiftCode();
            RadioModemYN = new CurInfoRecordRadioModemYN();
            UnassignOnClearYN = new CurInfoRecordUnassignOnClearYN();
            PanicSounded = new CurInfoRecordPanicSounded();
            PanicDate = new CurInfoRecordPanicDate();
            PanicTime = new CurInfoRecordPanicTime();
            Comments = new CurInfoRecordComments();
            OnSceneDate = new CurInfoRecordOnSceneDate();
            OnSceneTime = new CurInfoRecordOnSceneTime();
            OnSceneSec = new CurInfoRecordOnSceneSec();
            Filler2 = new CurInfoRecordFiller2();
            QueryCorrelationID = new CurInfoRecordQueryCorrelationID();
            MobileConnectedYN = new CurInfoRecordMobileConnectedYN();
            CreatedDate = new CurInfoRecordCreatedDate();
            CreatedTime = new CurInfoRecordCreatedTime();
            CreatedSec = new CurInfoRecordCreatedSec();
            CreatedID = new CurInfoRecordCreatedID();
            ModifiedDate = new CurInfoRecordModifiedDate();
            ModifiedTime = new CurInfoRecordModifiedTime();
            ModifiedID = new CurInfoRecordModifiedID();
            Odometer = new CurInfoRecordOdometer();
            GasPumped = new CurInfoRecordGasPumped();
            CaseNumber = new CurInfoRecordCaseNumber();
            Equipment1 = new CurInfoRecordEquipment1();
            Equipment2 = new CurInfoRecordEquipment2();
            AltLocationSetYN = new CurInfoRecordAltLocationSetYN();
            CurrentJurisdiction = new CurInfoRecordCurrentJurisdiction();
            StreetNumber = new CurInfoRecordStreetNumber();
            StreetName = new CurInfoRecordStreetName();
            StreetSuffix = new CurInfoRecordStreetSuffix();
            StreetApartment = new CurInfoRecordStreetApartment();
            IStreetNumber = new CurInfoRecordIStreetNumber();
            IStreetName = new CurInfoRecordIStreetName();
            IStreetSuffix = new CurInfoRecordIStreetSuffix();
            IStreetApartment = new CurInfoRecordIStreetApartment();
            Location = new CurInfoRecordLocation();
            SiteNumber = new CurInfoRecordSiteNumber();
            District = new CurInfoRecordDistrict();
            Zone = new CurInfoRecordZone();
            Sra = new CurInfoRecordSra();
            CurComments = new CurInfoRecordCurComments();
            QueryHitDescription = new CurInfoRecordQueryHitDescription();
            ChaseType = new CurInfoRecordChaseType();
            LocCreatedDate = new CurInfoRecordLocCreatedDate();
            LocCreatedTime = new CurInfoRecordLocCreatedTime();
            LocCreatedSec = new CurInfoRecordLocCreatedSec();
            LocCreatedID = new CurInfoRecordLocCreatedID();
            PreviousCallNumber = new CurInfoRecordPreviousCallNumber();
            InFrontYN = new CurInfoRecordInFrontYN();
            MobileInitYN = new CurInfoRecordMobileInitYN();
            InOutOfVehicleYN = new CurInfoRecordInOutOfVehicleYN();
            UnassignedPanicYN = new CurInfoRecordUnassignedPanicYN();
            QueryHitCriticalYN = new CurInfoRecordQueryHitCriticalYN();
            UnassignedQueryYN = new CurInfoRecordUnassignedQueryYN();
            SubDivision = new CurInfoRecordSubDivision();
            IStreetPreDir = new CurInfoRecordIStreetPreDir();
            IStreetPostDir = new CurInfoRecordIStreetPostDir();
            StreetPreDir = new CurInfoRecordStreetPreDir();
            StreetPostDir = new CurInfoRecordStreetPostDir();
            VarPortion = new CurInfoRecordVarPortion();
        }
        /// <summary>
        /// Each property pairs one XML element name with its own wrapper type, so "A" in
        /// CodeType.Value serializes as &lt;CODETYPE Value="A" /&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CODETYPE")]
        public CurInfoRecordCodeType CodeType { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("KEYCODE")]
        public CurInfoRecordKeyCode KeyCode { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("SHIFT")]
        public CurInfoRecordShift Shift { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DIVISION")]
        public CurInfoRecordDivision Division { get; set; }

        /// <summary>
        /// OFFICER1 and OFFICER2 are two fixed elements with separate wrapper types, not a list. A
        /// further officer value needs a new property and element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OFFICER1")]
        public CurInfoRecordOfficer1 Officer1 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OFFICER2")]
        public CurInfoRecordOfficer2 Officer2 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("POST")]
        public CurInfoRecordPost Post { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CURRENTUNITSTATUS")]
        public CurInfoRecordCurrentUnitStatus CurrentUnitStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("JURISDICTION")]
        public CurInfoRecordJurisdiction Jurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UNIT")]
        public CurInfoRecordUnit Unit { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UNITTYPE")]
        public CurInfoRecordUnitType UnitType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DUTYCODE")]
        public CurInfoRecordDutyCode DutyCode { get; set; }

        /// <summary>
        /// Element names do not always spell out the property name: ONCALLNUM feeds OnCallNumber,
        /// CASENUM feeds CaseNumber and STREETSUF feeds StreetSuffix. Renaming a property leaves
        /// the XML unchanged, but editing the string in the attribute changes the element name that
        /// is read and written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ONCALLNUM")]
        public CurInfoRecordOnCallNumber OnCallNumber { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ONCALLSEQ")]
        public CurInfoRecordOnCallSeq OnCallSeq { get; set; }
    
        /// <summary>
        /// SINCEORCHECKEDDATE, SINCEORCHECKEDTIME and SINCEORCHECKEDSEC are three independent
        /// string elements. Nothing here combines or checks them, so a caller that updates one must
        /// update the others itself to keep them consistent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SINCEORCHECKEDDATE")]
        public CurInfoRecordSinceOrCheckedDate SinceOrCheckedDate { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("SINCEORCHECKEDTIME")]
        public CurInfoRecordSinceOrCheckedTime SinceOrCheckedTime { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("SINCEORCHECKEDSEC")]
        public CurInfoRecordSinceOrCheckedSec SinceOrCheckedSec { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("MINTOWARN")]
        public CurInfoRecordMinToWarn MinToWarn { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("TROOP")]
        public CurInfoRecordTroop Troop { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("BARRACKS")]
        public CurInfoRecordBarracks Barracks { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("SHIFTCODE")]
        public CurInfoRecordShiftCode ShiftCode { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("RADIOMODEMYN")]
        public CurInfoRecordRadioModemYN RadioModemYN { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("UNASSIGNONCLEARYN")]
        public CurInfoRecordUnassignOnClearYN UnassignOnClearYN { get; set; }
    
        /// <summary>
        /// PANICSOUNDED, PANICDATE and PANICTIME are likewise separate strings; setting one does
        /// not fill in the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PANICSOUNDED")]
        public CurInfoRecordPanicSounded PanicSounded { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("PANICDATE")]
        public CurInfoRecordPanicDate PanicDate { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("PANICTIME")]
        public CurInfoRecordPanicTime PanicTime { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("COMMENTS")]
        public CurInfoRecordComments Comments { get; set; }
    
        /// <summary>
        /// ONSCENEDATE, ONSCENETIME and ONSCENESEC follow the same three-part pattern as the
        /// SINCEORCHECKED fields and are equally unlinked.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ONSCENEDATE")]
        public CurInfoRecordOnSceneDate OnSceneDate { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ONSCENETIME")]
        public CurInfoRecordOnSceneTime OnSceneTime { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ONSCENESEC")]
        public CurInfoRecordOnSceneSec OnSceneSec { get; set; }
    
        /// <summary>
        /// FILLER2 is mapped like every other field, so its text is read and written unchanged and
        /// the element survives a read-then-write round trip.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FILLER2")]
        public CurInfoRecordFiller2 Filler2 { get; set; }
    
        /// <summary>
        /// The element is STQRYCORRELATIONID although the property is QueryCorrelationID. The same
        /// prefix appears on STQRYHITDESC, STQRYHITCRITICALYN and UNASSIGNEDSTQRYYN, and input must
        /// use these exact names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("STQRYCORRELATIONID")]
        public CurInfoRecordQueryCorrelationID QueryCorrelationID { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("MOBILECONNECTEDYN")]
        public CurInfoRecordMobileConnectedYN MobileConnectedYN { get; set; }
    
        /// <summary>
        /// The created group has date, time, seconds and ID elements. The modified group below has
        /// no seconds element, only MODIFIEDDATE, MODIFIEDTIME and MODIFIEDID.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CREATEDDATE")]
        public CurInfoRecordCreatedDate CreatedDate { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("CREATEDTIME")]
        public CurInfoRecordCreatedTime CreatedTime { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("CREATEDSEC")]
        public CurInfoRecordCreatedSec CreatedSec { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("CREATEDID")]
        public CurInfoRecordCreatedID CreatedID { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDDATE")]
        public CurInfoRecordModifiedDate ModifiedDate { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDTIME")]
        public CurInfoRecordModifiedTime ModifiedTime { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDID")]
        public CurInfoRecordModifiedID ModifiedID { get; set; }
    
        /// <summary>
        /// ODOMETER and GASPUMPED are strings, so number formatting is up to whoever fills them;
        /// "12345" and "012345" round-trip as different values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ODOMETER")]
        public CurInfoRecordOdometer Odometer { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("GASPUMPED")]
        public CurInfoRecordGasPumped GasPumped { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("CASENUM")]
        public CurInfoRecordCaseNumber CaseNumber { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT1")]
        public CurInfoRecordEquipment1 Equipment1 { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT2")]
        public CurInfoRecordEquipment2 Equipment2 { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ALTLOCATIONSETYN")]
        public CurInfoRecordAltLocationSetYN AltLocationSetYN { get; set; }
    
        /// <summary>
        /// CURJURISDICTION is a separate element from JURISDICTION above. The two are not linked in
        /// code and can hold different values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CURJURISDICTION")]
        public CurInfoRecordCurrentJurisdiction CurrentJurisdiction { get; set; }
    
        /// <summary>
        /// The STREET and ISTREET groups each hold number, name, suffix and apartment here. Their
        /// PREDIR and POSTDIR elements are declared near the end of the class, so each address is
        /// spread across six elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("STREETNUM")]
        public CurInfoRecordStreetNumber StreetNumber { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("STREETNAME")]
        public CurInfoRecordStreetName StreetName { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("STREETSUF")]
        public CurInfoRecordStreetSuffix StreetSuffix { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("STREETAPT")]
        public CurInfoRecordStreetApartment StreetApartment { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ISTREETNUM")]
        public CurInfoRecordIStreetNumber IStreetNumber { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ISTREETNAME")]
        public CurInfoRecordIStreetName IStreetName { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ISTREETSUF")]
        public CurInfoRecordIStreetSuffix IStreetSuffix { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ISTREETAPT")]
        public CurInfoRecordIStreetApartment IStreetApartment { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("LOCATION")]
        public CurInfoRecordLocation Location { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("SITENUM")]
        public CurInfoRecordSiteNumber SiteNumber { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("DISTRICT")]
        public CurInfoRecordDistrict District { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ZONE")]
        public CurInfoRecordZone Zone { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("SRA")]
        public CurInfoRecordSra Sra { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("CURCOMMENTS")]
        public CurInfoRecordCurComments CurComments { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("STQRYHITDESC")]
        public CurInfoRecordQueryHitDescription QueryHitDescription { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("CHASETYPE")]
        public CurInfoRecordChaseType ChaseType { get; set; }
    
        /// <summary>
        /// These element names use LOCCREATE without the D (LOCCREATEDATE, LOCCREATETIME,
        /// LOCCREATESEC, LOCCREATEID), unlike CREATEDDATE above; only the property names add it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LOCCREATEDATE")]
        public CurInfoRecordLocCreatedDate LocCreatedDate { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("LOCCREATETIME")]
        public CurInfoRecordLocCreatedTime LocCreatedTime { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("LOCCREATESEC")]
        public CurInfoRecordLocCreatedSec LocCreatedSec { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("LOCCREATEID")]
        public CurInfoRecordLocCreatedID LocCreatedID { get; set; }
    
        /// <summary>
        /// PREVIOUSCALLNUM and ONCALLNUM are separate plain strings, and nothing in this class
        /// copies a value from one to the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PREVIOUSCALLNUM")]
        public CurInfoRecordPreviousCallNumber PreviousCallNumber { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("INFRONTYN")]
        public CurInfoRecordInFrontYN InFrontYN { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("MOBILEINITYN")]
        public CurInfoRecordMobileInitYN MobileInitYN { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("INOUTOFVEHICLEYN")]
        public CurInfoRecordInOutOfVehicleYN InOutOfVehicleYN { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("UNASSIGNEDPANICYN")]
        public CurInfoRecordUnassignedPanicYN UnassignedPanicYN { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("STQRYHITCRITICALYN")]
        public CurInfoRecordQueryHitCriticalYN QueryHitCriticalYN { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("UNASSIGNEDSTQRYYN")]
        public CurInfoRecordUnassignedQueryYN UnassignedQueryYN { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("SUBDIVISION")]
        public CurInfoRecordSubDivision SubDivision { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ISTREETPREDIR")]
        public CurInfoRecordIStreetPreDir IStreetPreDir { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("ISTREETPOSTDIR")]
        public CurInfoRecordIStreetPostDir IStreetPostDir { get; set; }
    
        /// <summary>
        /// STREETPREDIR and STREETPOSTDIR belong to the STREET group, while ISTREETPREDIR and
        /// ISTREETPOSTDIR just above belong to the ISTREET group. Each pair is mapped
        /// independently, and each field is matched by its element name, not by where it is
        /// declared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("STREETPREDIR")]
        public CurInfoRecordStreetPreDir StreetPreDir { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("STREETPOSTDIR")]
        public CurInfoRecordStreetPostDir StreetPostDir { get; set; }
    
        /// <summary>
        /// VARPORTION is the last child and, like the rest, a single Value string; any structure
        /// inside that text is not parsed here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VARPORTION")]
        public CurInfoRecordVarPortion VarPortion { get; set; }
    }

    /// <summary>
    /// Holds the text of CODETYPE's Value attribute. The unnamed XmlAttributeAttribute takes its
    /// attribute name from the property, so it is written as Value.
    /// </summary>
    public class CurInfoRecordCodeType {
    
        /// <summary>
        /// Starts as string.Empty so a new wrapper writes Value="" instead of leaving the attribute
        /// out; assigning null makes XmlSerializer drop the attribute on output.
        /// </summary>
        private string valueField = string.Empty;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            // The setter stores whatever it is given, including null or text of any length; no
            // trimming or validation happens here.
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Has the same shape as CurInfoRecordCodeType: one string kept in a private field and exposed
    /// as the Value attribute of KEYCODE.
    /// </summary>
    public class CurInfoRecordKeyCode {
    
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

    /// <summary>
    /// Backs the SHIFT element. It is a different type from the one behind SHIFTCODE, so the two
    /// values are stored and serialized independently.
    /// </summary>
    public class CurInfoRecordShift {
    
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

    /// <summary>
    /// Backs DIVISION; SUBDIVISION uses its own wrapper, so setting one leaves the other unchanged.
    /// </summary>
    public class CurInfoRecordDivision {
    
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

    /// <summary>
    /// Backs OFFICER1. An input element without a Value attribute leaves valueField at its empty
    /// default after deserialization.
    /// </summary>
    public class CurInfoRecordOfficer1 {
    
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

    /// <summary>
    /// Backs OFFICER2 with the same empty-string default. If only OFFICER1 is set, the record still
    /// writes &lt;OFFICER2 Value="" /&gt; rather than omitting it.
    /// </summary>
    public class CurInfoRecordOfficer2 {
    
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

    /// <summary>
    /// Backs POST. The value read is stored unchanged, so any comparison or padding rules belong to
    /// the caller.
    /// </summary>
    public class CurInfoRecordPost {
    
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

    /// <summary>
    /// Backs CURRENTUNITSTATUS as free text; no set of allowed status values is enforced here.
    /// </summary>
    public class CurInfoRecordCurrentUnitStatus {
    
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

    /// <summary>
    /// Backs JURISDICTION only; CURJURISDICTION goes through its own wrapper, so the two never
    /// share storage.
    /// </summary>
    public class CurInfoRecordJurisdiction {
    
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

    /// <summary>
    /// Backs UNIT; for example, Value="12" round-trips as the string "12", never as a number.
    /// </summary>
    public class CurInfoRecordUnit {
    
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

    /// <summary>
    /// Backs UNITTYPE with the same empty default, so an empty attribute and a missing attribute
    /// both read back as an empty Value.
    /// </summary>
    public class CurInfoRecordUnitType {
    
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

    /// <summary>
    /// Backs DUTYCODE. The getter returns the stored field directly, so it yields null if null was
    /// assigned.
    /// </summary>
    public class CurInfoRecordDutyCode {
    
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

    /// <summary>
    /// Backs ONCALLNUM. Its value is held apart from PREVIOUSCALLNUM, and nothing here copies one
    /// into the other.
    /// </summary>
    public class CurInfoRecordOnCallNumber {
    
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
