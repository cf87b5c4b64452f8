/*
 * Maps one current-info record to and from XML through System.Xml.Serialization. CurInfoRecord
 * holds one property per field, and each property names the XML element it is read from and
 * written to. Each field type wraps a single string that travels as a Value attribute on that
 * element, so a record appears as a run of child elements such as <UNIT Value="..."/> with no
 * element text. The parameterless constructor gives every property an empty wrapper, so a new or
 * partly read record has no null fields unless something later assigns null. Nothing here parses,
 * trims or validates a field: dates, times, counts and flags all stay as raw strings.
 */
using System;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects
{
    /// <summary>
    /// The XML element name of each field comes from its XmlElementAttribute, not from the property
    /// name. Renaming a property leaves the XML unchanged, while editing the attribute string
    /// changes what is read and written. A new field needs three matching pieces: a wrapper type, a
    /// tagged property and a constructor line. Without the constructor line, that property stays
    /// null on new records and a read of its Value throws.
    /// </summary>
    public class CurInfoRecord
    {
        /// <summary>
        /// XmlSerializer creates the record through this public parameterless constructor before it
        /// fills anything in, so these defaults also hold while reading. An element missing from
        /// the input keeps its empty wrapper. An element that is present replaces that wrapper with
        /// a newly read one. For example, input without &lt;PANICDATE&gt; gives PanicDate.Value ==
        /// "" and not a null PanicDate. A record serialized straight after construction writes
        /// every element with Value="".
        /// </summary>
        public CurInfoRecord()
        {
            // Each line creates its own wrapper instance, so no two properties and no two records
            // share a field object. Setting CodeType.Value on one record never changes another.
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
            // The since-or-checked moment is split across three strings: date, time and seconds.
            // Nothing here joins or checks them. The same three-way split recurs for on-scene,
            // created and location-created values, while panic and modified have only a date and a
            // time.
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
            // The property is called QueryCorrelationID, but the element it maps to is
            // STQRYCORRELATIONID, as set on its attribute further down.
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
            // VarPortion is filled in the same way as the rest, so VarPortion.Value on a new
            // record gives "" without a null check.
            VarPortion = new CurInfoRecordVarPortion();
        }

        /// <summary>
        /// XmlSerializer matches element names exactly, including case, so input must spell
        /// CODETYPE in upper case. A &lt;codetype&gt; element would be skipped as unknown, and
        /// CodeType would keep its constructor default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CODETYPE")]
        public CurInfoRecordCodeType CodeType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("KEYCODE")]
        public CurInfoRecordKeyCode KeyCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SHIFT")]
        public CurInfoRecordShift Shift { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DIVISION")]
        public CurInfoRecordDivision Division { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OFFICER1")]
        public CurInfoRecordOfficer1 Officer1 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OFFICER2")]
        public CurInfoRecordOfficer2 Officer2 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("POST")]
        public CurInfoRecordPost Post { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CURRENTUNITSTATUS")]
        public CurInfoRecordCurrentUnitStatus CurrentUnitStatus { get; set; }

        /// <summary>
        /// JURISDICTION and the later CURJURISDICTION are separate elements and separate
        /// properties, so a record can carry different text in each. Neither is derived from the
        /// other here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("JURISDICTION")]
        public CurInfoRecordJurisdiction Jurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UNIT")]
        public CurInfoRecordUnit Unit { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UNITTYPE")]
        public CurInfoRecordUnitType UnitType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DUTYCODE")]
        public CurInfoRecordDutyCode DutyCode { get; set; }

        /// <summary>
        /// The element name ONCALLNUM is shorter than the property name, so the XML side must use
        /// the shortened form.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ONCALLNUM")]
        public CurInfoRecordOnCallNumber OnCallNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONCALLSEQ")]
        public CurInfoRecordOnCallSeq OnCallSeq { get; set; }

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

        /// <summary>
        /// Like every field with a YN suffix, this is a plain string. Nothing converts it to a
        /// boolean or limits its text, so whatever value arrives is kept as written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RADIOMODEMYN")]
        public CurInfoRecordRadioModemYN RadioModemYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UNASSIGNONCLEARYN")]
        public CurInfoRecordUnassignOnClearYN UnassignOnClearYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PANICSOUNDED")]
        public CurInfoRecordPanicSounded PanicSounded { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PANICDATE")]
        public CurInfoRecordPanicDate PanicDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PANICTIME")]
        public CurInfoRecordPanicTime PanicTime { get; set; }

        /// <summary>
        /// COMMENTS and the later CURCOMMENTS are distinct elements. Text in one never fills the
        /// other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("COMMENTS")]
        public CurInfoRecordComments Comments { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONSCENEDATE")]
        public CurInfoRecordOnSceneDate OnSceneDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONSCENETIME")]
        public CurInfoRecordOnSceneTime OnSceneTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ONSCENESEC")]
        public CurInfoRecordOnSceneSec OnSceneSec { get; set; }

        /// <summary>
        /// Filler2 is read and written like any other field, and its content passes through
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FILLER2")]
        public CurInfoRecordFiller2 Filler2 { get; set; }

        /// <summary>
        /// The element name carries an STQRY prefix that the property name lacks. Matching against
        /// input uses the attribute string, not QueryCorrelationID.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("STQRYCORRELATIONID")]
        public CurInfoRecordQueryCorrelationID QueryCorrelationID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MOBILECONNECTEDYN")]
        public CurInfoRecordMobileConnectedYN MobileConnectedYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CREATEDDATE")]
        public CurInfoRecordCreatedDate CreatedDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CREATEDTIME")]
        public CurInfoRecordCreatedTime CreatedTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CREATEDSEC")]
        public CurInfoRecordCreatedSec CreatedSec { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CREATEDID")]
        public CurInfoRecordCreatedID CreatedID { get; set; }

        /// <summary>
        /// The modified stamp has a date, a time and an ID, but no seconds field, unlike the
        /// created stamp above it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDDATE")]
        public CurInfoRecordModifiedDate ModifiedDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDTIME")]
        public CurInfoRecordModifiedTime ModifiedTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDID")]
        public CurInfoRecordModifiedID ModifiedID { get; set; }

        /// <summary>
        /// Odometer and GasPumped are strings, so no numeric conversion happens. An empty or
        /// non-numeric attribute is stored as is and does not raise a conversion error while
        /// reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ODOMETER")]
        public CurInfoRecordOdometer Odometer { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("GASPUMPED")]
        public CurInfoRecordGasPumped GasPumped { get; set; }

        /// <summary>
        /// The property name is spelled out, but the element name is shortened to CASENUM.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CASENUM")]
        public CurInfoRecordCaseNumber CaseNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT1")]
        public CurInfoRecordEquipment1 Equipment1 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("EQUIPMENT2")]
        public CurInfoRecordEquipment2 Equipment2 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ALTLOCATIONSETYN")]
        public CurInfoRecordAltLocationSetYN AltLocationSetYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CURJURISDICTION")]
        public CurInfoRecordCurrentJurisdiction CurrentJurisdiction { get; set; }

        /// <summary>
        /// The street fields use shortened element names: STREETNUM, STREETSUF and STREETAPT. The
        /// property names are the longer forms.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("STREETNUM")]
        public CurInfoRecordStreetNumber StreetNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETNAME")]
        public CurInfoRecordStreetName StreetName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETSUF")]
        public CurInfoRecordStreetSuffix StreetSuffix { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETAPT")]
        public CurInfoRecordStreetApartment StreetApartment { get; set; }

        /// <summary>
        /// The I-prefixed street group mirrors the street group one field for one field, with the
        /// prefix on both the property and the element. The two groups are independent, and neither
        /// is copied into the other here.
        /// </summary>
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

        /// <summary>
        /// The element name STQRYHITDESC is shortened differently from the property
        /// QueryHitDescription, so search for the attribute string when tracing this field in XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("STQRYHITDESC")]
        public CurInfoRecordQueryHitDescription QueryHitDescription { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CHASETYPE")]
        public CurInfoRecordChaseType ChaseType { get; set; }

        /// <summary>
        /// These location-created elements use LOCCREATE, not LOCCREATED. Copying the CREATEDDATE
        /// pattern here would produce a name that no longer matches input, and the field would
        /// silently stay empty.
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
        /// PREVIOUSCALLNUM uses the same shortened form as ONCALLNUM.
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

        /// <summary>
        /// Both this element and UNASSIGNEDSTQRYYN below use the STQRY form, while the property
        /// names use Query.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("STQRYHITCRITICALYN")]
        public CurInfoRecordQueryHitCriticalYN QueryHitCriticalYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UNASSIGNEDSTQRYYN")]
        public CurInfoRecordUnassignedQueryYN UnassignedQueryYN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SUBDIVISION")]
        public CurInfoRecordSubDivision SubDivision { get; set; }

        /// <summary>
        /// The four direction fields for the two street groups sit at the end of the class, apart
        /// from the other street properties. Their element names follow the same I-prefix pairing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ISTREETPREDIR")]
        public CurInfoRecordIStreetPreDir IStreetPreDir { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ISTREETPOSTDIR")]
        public CurInfoRecordIStreetPostDir IStreetPostDir { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETPREDIR")]
        public CurInfoRecordStreetPreDir StreetPreDir { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("STREETPOSTDIR")]
        public CurInfoRecordStreetPostDir StreetPostDir { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("VARPORTION")]
        public CurInfoRecordVarPortion VarPortion { get; set; }

    }

    /// <summary>
    /// Every wrapper below has this shape: one private string that starts as String.Empty, and one
    /// property that exposes it as the XML attribute named Value. So &lt;CODETYPE Value="abc"/&gt;
    /// reads back as CodeType.Value == "abc".
    /// </summary>
    public class CurInfoRecordCodeType
    {
        /// <summary>
        /// This initializer runs for every new instance, including ones the serializer creates
        /// while reading. An element without a Value attribute therefore reads as an empty string,
        /// not null.
        /// </summary>
        private string _value = String.Empty;

        /// <summary>
        /// The setter stores whatever it is given, null included. A null replaces the empty
        /// default, and XmlSerializer then writes the element with no Value attribute. Reading that
        /// back yields "" again, so null does not survive a round trip.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }
        
    }

    public class CurInfoRecordKeyCode
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordShift
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordDivision
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordOfficer1
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordOfficer2
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordPost
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordCurrentUnitStatus
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordJurisdiction
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordUnit
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordUnitType
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordDutyCode
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordOnCallNumber
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordOnCallSeq
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    /// <summary>
    /// The date part is kept as raw text. Its format is whatever the XML carried, and nothing here
    /// checks that it matches the time and seconds fields that follow.
    /// </summary>
    public class CurInfoRecordSinceOrCheckedDate
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordSinceOrCheckedTime
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    /// <summary>
    /// Seconds are a separate string from the time field. A caller rebuilding a moment must join
    /// all three pieces itself, because nothing here does it.
    /// </summary>
    public class CurInfoRecordSinceOrCheckedSec
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordMinToWarn
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordTroop
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordBarracks
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordShiftCode
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordRadioModemYN
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordUnassignOnClearYN
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordPanicSounded
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    /// <summary>
    /// The panic date and time form a pair with no seconds field. Each is an independent string
    /// that can be filled while the other stays "".
    /// </summary>
    public class CurInfoRecordPanicDate
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordPanicTime
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordComments
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordOnSceneDate
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordOnSceneTime
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordOnSceneSec
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    /// <summary>
    /// The wrapper keeps whatever text the element carries, with no length or padding rule applied.
    /// </summary>
    public class CurInfoRecordFiller2
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    /// <summary>
    /// The wrapper type name matches the property, not the STQRYCORRELATIONID element it is written
    /// under.
    /// </summary>
    public class CurInfoRecordQueryCorrelationID
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordMobileConnectedYN
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordCreatedDate
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordCreatedTime
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordCreatedSec
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordCreatedID
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordModifiedDate
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordModifiedTime
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordModifiedID
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    /// <summary>
    /// The value is held as text, so a reading such as "012345" keeps its leading zero instead of
    /// becoming 12345.
    /// </summary>
    public class CurInfoRecordOdometer
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordGasPumped
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    public class CurInfoRecordCaseNumber
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }

    /// <summary>
    /// Equipment1 and Equipment2 are separate types with identical structure. A value set on one is
    /// never mirrored in the other.
    /// </summary>
    public class CurInfoRecordEquipment1
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }
    }

    public class CurInfoRecordEquipment2
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }
    }

    public class CurInfoRecordAltLocationSetYN
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }
    }

    public class CurInfoRecordCurrentJurisdiction
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }
    }

    /// <summary>
    /// The street number is a string, so forms such as "12B" or "0012" survive reading and writing
    /// unchanged, which a numeric type would reject or alter.
    /// </summary>
    public class CurInfoRecordStreetNumber
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }
        
    }

    /// <summary>
    /// The street name is stored exactly as read, with no case folding or trimming, so "Main St"
    /// and "MAIN ST" stay distinct values.
    /// </summary>
    public class CurInfoRecordStreetName
    {
        private string _value = String.Empty;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value { get { return this._value; } set { this._value = value; } }

    }
}
