/*
 * Defines the XmlSerializer shape of a list of records. A count element holds repeated recPoudisp
 * records, each record holds one child element per column, and each column element carries its
 * text in a Value attribute rather than as element content. On write, the count's Value attribute
 * is taken from the list length, and every record writes all its column elements because its
 * constructor fills each one with an empty wrapper. On read, the serializer builds each record
 * through that constructor first, so a column missing from the input stays an empty string instead
 * of null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    //The names of the fields and the relationships that are serialized must match the names and relationships used in the existing XML versions. The schema must remain the same.
    public class PouDispatchRecordCount
    {
        private int _value;
        /// <summary>
        /// Backing list for Items. It must stay non-null, because the Value getter reads its Count
        /// and would throw on null, for example after Items is set to null.
        /// </summary>
        private List<PouDispatchRecord> _items;

        /// <summary>
        /// Starts with an empty list, so a new count serializes as Value 0 with no recPoudisp
        /// children and callers can add to Items at once.
        /// </summary>
        public PouDispatchRecordCount()
        {
            Items = new List<PouDispatchRecord>();
            Value = 0;
        }

        /// <summary>
        /// XmlSerializer only writes a public property that has both a getter and a setter, so the
        /// setter is what lets this attribute appear at all. Example: with 3 records in Items, the
        /// attribute is written as 3. Reading input whose attribute says 5 but which holds 2
        /// recPoudisp elements passes 5 to the setter, yet Value then reports 2.
        /// </summary>
        [XmlAttribute("Value")]
        public int Value 
        {
            get { return _items.Count; } //Always want to return the _items.Count
            set { _value = value; } //Need to keep in order to support deserializaion
        }

        /// <summary>
        /// XmlElement on a collection writes each entry as its own recPoudisp element directly
        /// inside the count element, with no enclosing list element as XmlArray would add.
        /// </summary>
        [XmlElement("recPoudisp")]
        public List<PouDispatchRecord> Items 
        {
            get { return _items; }
            set { _items = value; }
        }
    }

    /// <summary>
    /// One record row. Each column has its own single-attribute wrapper type, so every column is
    /// written as an element with an upper-case name and a Value attribute.
    /// </summary>
    public class PouDispatchRecord
    {
        /// <summary>
        /// Creates every wrapper up front. XmlSerializer leaves out an object property that is
        /// null, so without these a record built in code would drop its unset columns from the
        /// output; with them, each column is written with an empty Value. Deserialization also runs
        /// this constructor, so input elements that are absent leave empty strings, and callers can
        /// set record.X.Value without null checks.
        /// </summary>
        public PouDispatchRecord()
        {
            CallNum = new PouDispatchRecordCallNumber();
            Seq = new PouDispatchRecordSeq();
            DispatchedBy = new PouDispatchRecordDispatchedBy();
            Unit = new PouDispatchRecordUnit();
            UnitType = new PouDispatchRecordUnitType();
            Shift = new PouDispatchRecordShift();
            Post = new PouDispatchRecordPost();
            Officer1 = new PouDispatchRecordOfficer1();
            Officer2 = new PouDispatchRecordOfficer2();
            DateDispatched = new PouDispatchRecordDateDispatched();
            Dispatched = new PouDispatchRecordDispatched();
            DispatchedSec = new PouDispatchRecordDispatchedSec();
            OnAir = new PouDispatchRecordOnAir();
            OnAirSec = new PouDispatchRecordOnAirSec();
            Enroute = new PouDispatchRecordEnRoute();
            EnrouteSec = new PouDispatchRecordEnRouteSec();
            Arrived = new PouDispatchRecordArrived();
            ArrivedSec = new PouDispatchRecordArrivedSec();
            DateCleared = new PouDispatchRecordDateCleared();
            Cleared = new PouDispatchRecordCleared();
            ClearedSec = new PouDispatchRecordClearedSec();
            ArrivedAtHospital = new PouDispatchRecordArrivedAtHospital();
            ArrivedAtHospitalSec = new PouDispatchRecordArrivedAtHospitalSec();
            ClearedHospital = new PouDispatchRecordClearedHospital();
            ClearedHospitalSec = new PouDispatchRecordClearedHospitalSec();
            DateInQuarters = new PouDispatchRecordDateInQuarters();
            InQuarters = new PouDispatchRecordInQuarters();
            InQuartersSec = new PouDispatchRecordInQuartersSec();
            BackInService = new PouDispatchRecordBackInService();
            BackInServiceSec = new PouDispatchRecordBackInServiceSec();
            ID3 = new PouDispatchRecordID3();
            ID4 = new PouDispatchRecordID4();
            ID5 = new PouDispatchRecordID5();
            ID6 = new PouDispatchRecordID6();
            ApparatusType = new PouDispatchRecordApparatusType();
            Troop = new PouDispatchRecordTroop();
            Barracks = new PouDispatchRecordBarracks();
            EnrouteBy = new PouDispatchRecordEnrouteBy();
            OnAirBy = new PouDispatchRecordOnAirBy();
            ArrivedBy = new PouDispatchRecordArrivedBy();
            ClearedBy = new PouDispatchRecordClearedBy();
            AtHospitalBy = new PouDispatchRecordAtHospitalBy();
            ClearHospitalBy = new PouDispatchRecordClearHospitalBy();
            InQuartersBy = new PouDispatchRecordInQuartersBy();
            BackInServiceBy = new PouDispatchRecordBackInServiceBy();
            // Poudispatch has no properties for these five columns.
            ModifiedDate = new PouDispatchRecordModifiedDate();
            ModifiedTime = new PouDispatchRecordModifiedTime();
            ModifiedID = new PouDispatchRecordModifiedID();
            CreatedDate = new PouDispatchRecordCreatedDate();
            CreatedTime = new PouDispatchRecordCreatedTime();
            LockedByID = new PouDispatchRecordLockedByID();
            DoNotToneYN = new PouDispatchRecordDoNotToneYN();
            // Adding a column takes a wrapper class, a property with its ElementName, and a line
            // in this constructor. Leaving out the constructor line makes the property null, and
            // its element disappears from output until something assigns it.
            OriginalStatus = new PouDispatchRecordOriginalStatus();            
        }

        /// <summary>
        /// ElementName fixes the XML name, so the C# property can be renamed without effect on the
        /// output, but editing the string changes the element name in every document written or
        /// read.
        /// </summary>
        [XmlElement(ElementName = "CALLNUM")]
        public PouDispatchRecordCallNumber CallNum { get; set; }
        [XmlElement(ElementName = "SEQ")]
        public PouDispatchRecordSeq Seq { get; set; }
        [XmlElement(ElementName = "DISPATCHEDBY")]
        public PouDispatchRecordDispatchedBy DispatchedBy { get; set; }
        [XmlElement(ElementName = "UNIT")]
        public PouDispatchRecordUnit Unit { get; set; }
        [XmlElement(ElementName = "UNITTYPE")]
        public PouDispatchRecordUnitType UnitType { get; set; }
        [XmlElement(ElementName = "SHIFT")]
        public PouDispatchRecordShift Shift { get; set; }
        [XmlElement(ElementName = "POST")]
        public PouDispatchRecordPost Post { get; set; }
        [XmlElement(ElementName = "OFFICER1")]
        public PouDispatchRecordOfficer1 Officer1 { get; set; }
        [XmlElement(ElementName = "OFFICER2")]
        public PouDispatchRecordOfficer2 Officer2 { get; set; }
        [XmlElement(ElementName = "DATEDISPATCHED")]
        public PouDispatchRecordDateDispatched DateDispatched { get; set; }
        [XmlElement(ElementName = "DISPATCHED")]
        public PouDispatchRecordDispatched Dispatched { get; set; }
        [XmlElement(ElementName = "DISPATCHEDSEC")]
        public PouDispatchRecordDispatchedSec DispatchedSec { get; set; }
        [XmlElement(ElementName = "ONAIR")]
        public PouDispatchRecordOnAir OnAir { get; set; }
        [XmlElement(ElementName = "ONAIRSEC")]
        public PouDispatchRecordOnAirSec OnAirSec { get; set; }
        /// <summary>
        /// The type is spelled EnRoute while the element is ENROUTE; only the ElementName string
        /// decides the XML name.
        /// </summary>
        [XmlElement(ElementName = "ENROUTE")]
        public PouDispatchRecordEnRoute Enroute { get; set; }
        [XmlElement(ElementName = "ENROUTESEC")]
        public PouDispatchRecordEnRouteSec EnrouteSec { get; set; }
        [XmlElement(ElementName = "ARRIVED")]
        public PouDispatchRecordArrived Arrived { get; set; }
        [XmlElement(ElementName = "ARRIVEDSEC")]
        public PouDispatchRecordArrivedSec ArrivedSec { get; set; }
        [XmlElement(ElementName = "DATECLEARED")]
        public PouDispatchRecordDateCleared DateCleared { get; set; }
        [XmlElement(ElementName = "CLEARED")]
        public PouDispatchRecordCleared Cleared { get; set; }
        [XmlElement(ElementName = "CLEAREDSEC")]
        public PouDispatchRecordClearedSec ClearedSec { get; set; }
        [XmlElement(ElementName = "ARRIVEDATHOSPITAL")]
        public PouDispatchRecordArrivedAtHospital ArrivedAtHospital { get; set; }
        [XmlElement(ElementName = "ARRIVEDATHOSPITALSEC")]
        public PouDispatchRecordArrivedAtHospitalSec ArrivedAtHospitalSec { get; set; }
        [XmlElement(ElementName = "CLEAREDHOSPITAL")]
        public PouDispatchRecordClearedHospital ClearedHospital { get; set; }
        [XmlElement(ElementName = "CLEAREDHOSPITALSEC")]
        public PouDispatchRecordClearedHospitalSec ClearedHospitalSec { get; set; }
        [XmlElement(ElementName = "DATEINQUARTERS")]
        public PouDispatchRecordDateInQuarters DateInQuarters { get; set; }
        [XmlElement(ElementName = "INQUARTERS")]
        public PouDispatchRecordInQuarters InQuarters { get; set; }
        [XmlElement(ElementName = "INQUARTERSSEC")]
        public PouDispatchRecordInQuartersSec InQuartersSec { get; set; }
        [XmlElement(ElementName = "BACKINSERVICE")]
        public PouDispatchRecordBackInService BackInService { get; set; }
        [XmlElement(ElementName = "BACKINSERVICESEC")]
        public PouDispatchRecordBackInServiceSec BackInServiceSec { get; set; }
        /// <summary>
        /// ID3 to ID6 map to elements with the same names and hold free text.
        /// </summary>
        [XmlElement(ElementName = "ID3")]
        public PouDispatchRecordID3 ID3 { get; set; }
        [XmlElement(ElementName = "ID4")]
        public PouDispatchRecordID4 ID4 { get; set; }
        [XmlElement(ElementName = "ID5")]
        public PouDispatchRecordID5 ID5 { get; set; }
        [XmlElement(ElementName = "ID6")]
        public PouDispatchRecordID6 ID6 { get; set; }
        [XmlElement(ElementName = "APPARATUSTYPE")]
        public PouDispatchRecordApparatusType ApparatusType { get; set; }
        [XmlElement(ElementName = "TROOP")]
        public PouDispatchRecordTroop Troop { get; set; }
        [XmlElement(ElementName = "BARRACKS")]
        public PouDispatchRecordBarracks Barracks { get; set; }
        [XmlElement(ElementName = "ENROUTEBY")]
        public PouDispatchRecordEnrouteBy EnrouteBy { get; set; }
        [XmlElement(ElementName = "ONAIRBY")]
        public PouDispatchRecordOnAirBy OnAirBy { get; set; }
        [XmlElement(ElementName = "ARRIVEDBY")]
        public PouDispatchRecordArrivedBy ArrivedBy { get; set; }
        [XmlElement(ElementName = "CLEAREDBY")]
        public PouDispatchRecordClearedBy ClearedBy { get; set; }
        [XmlElement(ElementName = "ATHOSPITALBY")]
        public PouDispatchRecordAtHospitalBy AtHospitalBy { get; set; }
        [XmlElement(ElementName = "CLEARHOSPITALBY")]
        public PouDispatchRecordClearHospitalBy ClearHospitalBy { get; set; }
        [XmlElement(ElementName = "INQUARTERSBY")]
        public PouDispatchRecordInQuartersBy InQuartersBy { get; set; }
        [XmlElement(ElementName = "BACKINSERVICEBY")]
        public PouDispatchRecordBackInServiceBy BackInServiceBy { get; set; }
        /// <summary>
        /// These five MODIFIED and CREATED elements exist only on the XML record, not on
        /// Poudispatch.
        /// </summary>
        [XmlElement(ElementName = "MODIFIEDDATE")]
        public PouDispatchRecordModifiedDate ModifiedDate { get; set; }
        [XmlElement(ElementName = "MODIFIEDTIME")]
        public PouDispatchRecordModifiedTime ModifiedTime { get; set; }
        [XmlElement(ElementName = "MODIFIEDID")]
        public PouDispatchRecordModifiedID ModifiedID { get; set; }
        [XmlElement(ElementName = "CREATEDDATE")]
        public PouDispatchRecordCreatedDate CreatedDate { get; set; }
        [XmlElement(ElementName = "CREATEDTIME")]
        public PouDispatchRecordCreatedTime CreatedTime { get; set; }
        [XmlElement(ElementName = "LOCKEDBYID")]
        public PouDispatchRecordLockedByID LockedByID { get; set; }
        [XmlElement(ElementName = "DONOTTONEYN")]
        public PouDispatchRecordDoNotToneYN DoNotToneYN { get; set; }
        [XmlElement(ElementName = "ORIGINALSTATUS")]
        public PouDispatchRecordOriginalStatus OriginalStatus { get; set; }
    }

    /// <summary>
    /// Holds the CALLNUM column. Like every wrapper below, _value starts as an empty string, so an
    /// unset column still writes an empty Value attribute. Setting it to null makes XmlSerializer
    /// leave the attribute out.
    /// </summary>
    public class PouDispatchRecordCallNumber
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the SEQ column. It is text, so nothing orders or parses sequence numbers here.
    /// </summary>
    public class PouDispatchRecordSeq
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the DISPATCHEDBY column, empty by default.
    /// </summary>
    public class PouDispatchRecordDispatchedBy
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the UNIT column, empty by default.
    /// </summary>
    public class PouDispatchRecordUnit
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the UNITTYPE column, empty by default.
    /// </summary>
    public class PouDispatchRecordUnitType
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the SHIFT column, empty by default.
    /// </summary>
    public class PouDispatchRecordShift
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the POST column, empty by default.
    /// </summary>
    public class PouDispatchRecordPost
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the OFFICER1 column; it is kept separate from OFFICER2 by type.
    /// </summary>
    public class PouDispatchRecordOfficer1
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the OFFICER2 column, empty by default.
    /// </summary>
    public class PouDispatchRecordOfficer2
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps DATEDISPATCHED as a raw string, with no date parsing or format check on read or write.
    /// </summary>
    public class PouDispatchRecordDateDispatched
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the DISPATCHED column as raw text.
    /// </summary>
    public class PouDispatchRecordDispatched
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps DISPATCHEDSEC. It is text, so no numeric range is checked.
    /// </summary>
    public class PouDispatchRecordDispatchedSec
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ONAIR column as raw text.
    /// </summary>
    public class PouDispatchRecordOnAir
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps ONAIRSEC, held as unchecked text.
    /// </summary>
    public class PouDispatchRecordOnAirSec
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ENROUTE column; its type name uses EnRoute.
    /// </summary>
    public class PouDispatchRecordEnRoute
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps ENROUTESEC, held as unchecked text.
    /// </summary>
    public class PouDispatchRecordEnRouteSec
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ARRIVED column as raw text.
    /// </summary>
    public class PouDispatchRecordArrived
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps ARRIVEDSEC, held as unchecked text.
    /// </summary>
    public class PouDispatchRecordArrivedSec
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps DATECLEARED as a raw string with no format check.
    /// </summary>
    public class PouDispatchRecordDateCleared
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the CLEARED column as raw text.
    /// </summary>
    public class PouDispatchRecordCleared
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps CLEAREDSEC, held as unchecked text.
    /// </summary>
    public class PouDispatchRecordClearedSec
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ARRIVEDATHOSPITAL column as raw text.
    /// </summary>
    public class PouDispatchRecordArrivedAtHospital
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps ARRIVEDATHOSPITALSEC, held as unchecked text.
    /// </summary>
    public class PouDispatchRecordArrivedAtHospitalSec
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the CLEAREDHOSPITAL column as raw text.
    /// </summary>
    public class PouDispatchRecordClearedHospital
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps CLEAREDHOSPITALSEC, held as unchecked text.
    /// </summary>
    public class PouDispatchRecordClearedHospitalSec
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps DATEINQUARTERS as a raw string with no format check.
    /// </summary>
    public class PouDispatchRecordDateInQuarters
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the INQUARTERS column as raw text.
    /// </summary>
    public class PouDispatchRecordInQuarters
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps INQUARTERSSEC, held as unchecked text.
    /// </summary>
    public class PouDispatchRecordInQuartersSec
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the BACKINSERVICE column as raw text.
    /// </summary>
    public class PouDispatchRecordBackInService
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps BACKINSERVICESEC, held as unchecked text.
    /// </summary>
    public class PouDispatchRecordBackInServiceSec
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ID3 element, empty by default.
    /// </summary>
    public class PouDispatchRecordID3
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ID4 element, empty by default.
    /// </summary>
    public class PouDispatchRecordID4
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ID5 element, empty by default.
    /// </summary>
    public class PouDispatchRecordID5
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ID6 element, empty by default.
    /// </summary>
    public class PouDispatchRecordID6
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the APPARATUSTYPE column, empty by default.
    /// </summary>
    public class PouDispatchRecordApparatusType
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the TROOP column, empty by default.
    /// </summary>
    public class PouDispatchRecordTroop
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the BARRACKS column, empty by default.
    /// </summary>
    public class PouDispatchRecordBarracks
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps ENROUTEBY; the type name here uses Enroute, unlike the ENROUTE wrapper.
    /// </summary>
    public class PouDispatchRecordEnrouteBy
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ONAIRBY column, empty by default.
    /// </summary>
    public class PouDispatchRecordOnAirBy
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ARRIVEDBY column, empty by default.
    /// </summary>
    public class PouDispatchRecordArrivedBy
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the CLEAREDBY column, empty by default.
    /// </summary>
    public class PouDispatchRecordClearedBy
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ATHOSPITALBY column, empty by default.
    /// </summary>
    public class PouDispatchRecordAtHospitalBy
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the CLEARHOSPITALBY column, empty by default.
    /// </summary>
    public class PouDispatchRecordClearHospitalBy
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the INQUARTERSBY column, empty by default.
    /// </summary>
    public class PouDispatchRecordInQuartersBy
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the BACKINSERVICEBY column, empty by default.
    /// </summary>
    public class PouDispatchRecordBackInServiceBy
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps MODIFIEDDATE, one of the five columns with no Poudispatch counterpart; held as a raw
    /// string.
    /// </summary>
    public class PouDispatchRecordModifiedDate
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps MODIFIEDTIME, held as a raw string with no time parsing.
    /// </summary>
    public class PouDispatchRecordModifiedTime
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the MODIFIEDID column, empty by default.
    /// </summary>
    public class PouDispatchRecordModifiedID
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps CREATEDDATE, held as a raw string with no format check.
    /// </summary>
    public class PouDispatchRecordCreatedDate
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps CREATEDTIME, held as a raw string with no time parsing.
    /// </summary>
    public class PouDispatchRecordCreatedTime
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the LOCKEDBYID column, empty by default.
    /// </summary>
    public class PouDispatchRecordLockedByID
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps DONOTTONEYN. It is text, so any value, not just Y or N, passes through unchanged.
    /// </summary>
    public class PouDispatchRecordDoNotToneYN
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps the ORIGINALSTATUS column, the last element of a record, empty by default.
    /// </summary>
    public class PouDispatchRecordOriginalStatus
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Has the same one-attribute shape as the column wrappers and as OpenCallRecordVarPortion: a
    /// single string written as a Value attribute and empty until set.
    /// </summary>
    public class PouDispatchRecordVarPortion
    {
        #region Properties
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }
}
