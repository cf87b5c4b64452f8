using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    /// <summary>
    /// Value always mirrors Items.Count, one recPoudisp element per item.
    /// </summary>
    public class PouDispatchRecordCount
    {
        private int _value;

        public PouDispatchRecordCount()
        {
            Items = new List<PouDispatchRecord>();
            Value = 0;
        }

        [XmlAttribute("Value")]
        public int Value
        {
            get { return _items.Count; }
            set { _value = value; }
        }

        [XmlElement("recPoudisp")]
        public List<PouDispatchRecord> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        private List<PouDispatchRecord> _items;
    }

    /// <summary>
    /// One responder dispatch (POUDISP) row of the call.
    /// </summary>
    public class PouDispatchRecord
    {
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
            ModifiedDate = new PouDispatchRecordModifiedDate();
            ModifiedTime = new PouDispatchRecordModifiedTime();
            ModifiedID = new PouDispatchRecordModifiedID();
            CreatedDate = new PouDispatchRecordCreatedDate();
            CreatedTime = new PouDispatchRecordCreatedTime();
            LockedByID = new PouDispatchRecordLockedByID();
            DoNotToneYN = new PouDispatchRecordDoNotToneYN();
            OriginalStatus = new PouDispatchRecordOriginalStatus();
        }

        [XmlElement("CALLNUM")]
        public PouDispatchRecordCallNumber CallNum { get; set; }

        [XmlElement("SEQ")]
        public PouDispatchRecordSeq Seq { get; set; }

        [XmlElement("DISPATCHEDBY")]
        public PouDispatchRecordDispatchedBy DispatchedBy { get; set; }

        [XmlElement("UNIT")]
        public PouDispatchRecordUnit Unit { get; set; }

        [XmlElement("UNITTYPE")]
        public PouDispatchRecordUnitType UnitType { get; set; }

        [XmlElement("SHIFT")]
        public PouDispatchRecordShift Shift { get; set; }

        [XmlElement("POST")]
        public PouDispatchRecordPost Post { get; set; }

        [XmlElement("OFFICER1")]
        public PouDispatchRecordOfficer1 Officer1 { get; set; }

        [XmlElement("OFFICER2")]
        public PouDispatchRecordOfficer2 Officer2 { get; set; }

        [XmlElement("DATEDISPATCHED")]
        public PouDispatchRecordDateDispatched DateDispatched { get; set; }

        [XmlElement("DISPATCHED")]
        public PouDispatchRecordDispatched Dispatched { get; set; }

        [XmlElement("DISPATCHEDSEC")]
        public PouDispatchRecordDispatchedSec DispatchedSec { get; set; }

        [XmlElement("ONAIR")]
        public PouDispatchRecordOnAir OnAir { get; set; }

        [XmlElement("ONAIRSEC")]
        public PouDispatchRecordOnAirSec OnAirSec { get; set; }

        [XmlElement("ENROUTE")]
        public PouDispatchRecordEnRoute Enroute { get; set; }

        [XmlElement("ENROUTESEC")]
        public PouDispatchRecordEnRouteSec EnrouteSec { get; set; }

        [XmlElement("ARRIVED")]
        public PouDispatchRecordArrived Arrived { get; set; }

        [XmlElement("ARRIVEDSEC")]
        public PouDispatchRecordArrivedSec ArrivedSec { get; set; }

        [XmlElement("DATECLEARED")]
        public PouDispatchRecordDateCleared DateCleared { get; set; }

        [XmlElement("CLEARED")]
        public PouDispatchRecordCleared Cleared { get; set; }

        [XmlElement("CLEAREDSEC")]
        public PouDispatchRecordClearedSec ClearedSec { get; set; }

        [XmlElement("ARRIVEDATHOSPITAL")]
        public PouDispatchRecordArrivedAtHospital ArrivedAtHospital { get; set; }

        [XmlElement("ARRIVEDATHOSPITALSEC")]
        public PouDispatchRecordArrivedAtHospitalSec ArrivedAtHospitalSec { get; set; }

        [XmlElement("CLEAREDHOSPITAL")]
        public PouDispatchRecordClearedHospital ClearedHospital { get; set; }

        [XmlElement("CLEAREDHOSPITALSEC")]
        public PouDispatchRecordClearedHospitalSec ClearedHospitalSec { get; set; }

        [XmlElement("DATEINQUARTERS")]
        public PouDispatchRecordDateInQuarters DateInQuarters { get; set; }

        [XmlElement("INQUARTERS")]
        public PouDispatchRecordInQuarters InQuarters { get; set; }

        [XmlElement("INQUARTERSSEC")]
        public PouDispatchRecordInQuartersSec InQuartersSec { get; set; }

        [XmlElement("BACKINSERVICE")]
        public PouDispatchRecordBackInService BackInService { get; set; }

        [XmlElement("BACKINSERVICESEC")]
        public PouDispatchRecordBackInServiceSec BackInServiceSec { get; set; }

        [XmlElement("ID3")]
        public PouDispatchRecordID3 ID3 { get; set; }

        [XmlElement("ID4")]
        public PouDispatchRecordID4 ID4 { get; set; }

        [XmlElement("ID5")]
        public PouDispatchRecordID5 ID5 { get; set; }

        [XmlElement("ID6")]
        public PouDispatchRecordID6 ID6 { get; set; }

        [XmlElement("APPARATUSTYPE")]
        public PouDispatchRecordApparatusType ApparatusType { get; set; }

        [XmlElement("TROOP")]
        public PouDispatchRecordTroop Troop { get; set; }

        [XmlElement("BARRACKS")]
        public PouDispatchRecordBarracks Barracks { get; set; }

        [XmlElement("ENROUTEBY")]
        public PouDispatchRecordEnrouteBy EnrouteBy { get; set; }

        [XmlElement("ONAIRBY")]
        public PouDispatchRecordOnAirBy OnAirBy { get; set; }

        [XmlElement("ARRIVEDBY")]
        public PouDispatchRecordArrivedBy ArrivedBy { get; set; }

        [XmlElement("CLEAREDBY")]
        public PouDispatchRecordClearedBy ClearedBy { get; set; }

        [XmlElement("ATHOSPITALBY")]
        public PouDispatchRecordAtHospitalBy AtHospitalBy { get; set; }

        [XmlElement("CLEARHOSPITALBY")]
        public PouDispatchRecordClearHospitalBy ClearHospitalBy { get; set; }

        [XmlElement("INQUARTERSBY")]
        public PouDispatchRecordInQuartersBy InQuartersBy { get; set; }

        [XmlElement("BACKINSERVICEBY")]
        public PouDispatchRecordBackInServiceBy BackInServiceBy { get; set; }

        [XmlElement("MODIFIEDDATE")]
        public PouDispatchRecordModifiedDate ModifiedDate { get; set; }

        [XmlElement("MODIFIEDTIME")]
        public PouDispatchRecordModifiedTime ModifiedTime { get; set; }

        [XmlElement("MODIFIEDID")]
        public PouDispatchRecordModifiedID ModifiedID { get; set; }

        [XmlElement("CREATEDDATE")]
        public PouDispatchRecordCreatedDate CreatedDate { get; set; }

        [XmlElement("CREATEDTIME")]
        public PouDispatchRecordCreatedTime CreatedTime { get; set; }

        [XmlElement("LOCKEDBYID")]
        public PouDispatchRecordLockedByID LockedByID { get; set; }

        [XmlElement("DONOTTONEYN")]
        public PouDispatchRecordDoNotToneYN DoNotToneYN { get; set; }

        [XmlElement("ORIGINALSTATUS")]
        public PouDispatchRecordOriginalStatus OriginalStatus { get; set; }
    }

    public class PouDispatchRecordCallNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordSeq
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordDispatchedBy
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordUnit
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordUnitType
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordShift
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordPost
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordOfficer1
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordOfficer2
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordDateDispatched
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordDispatched
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordDispatchedSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordOnAir
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordOnAirSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordEnRoute
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordEnRouteSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordArrived
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordArrivedSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordDateCleared
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordCleared
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordClearedSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordArrivedAtHospital
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordArrivedAtHospitalSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordClearedHospital
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordClearedHospitalSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordDateInQuarters
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordInQuarters
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordInQuartersSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordBackInService
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordBackInServiceSec
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordID3
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordID4
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordID5
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordID6
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordApparatusType
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordTroop
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordBarracks
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordEnrouteBy
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordOnAirBy
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordArrivedBy
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordClearedBy
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordAtHospitalBy
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordClearHospitalBy
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordInQuartersBy
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordBackInServiceBy
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordModifiedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordModifiedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordModifiedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordCreatedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordCreatedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordLockedByID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordDoNotToneYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class PouDispatchRecordOriginalStatus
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
