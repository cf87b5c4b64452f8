using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    /// <summary>
    /// Value always mirrors Items.Count, one recCallprty element per item.
    /// </summary>
    public class CallPartyRecordCount
    {
        private int _value;

        public CallPartyRecordCount()
        {
            Items = new List<CallPartyRecord>();
            Value = 0;
        }

        [XmlAttribute("Value")]
        public int Value
        {
            get { return _items.Count; }
            set { _value = value; }
        }

        [XmlElement("recCallprty")]
        public List<CallPartyRecord> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        private List<CallPartyRecord> _items;
    }

    /// <summary>
    /// One party (CALLPRTY) row of the call; element names are the record's field names.
    /// </summary>
    public class CallPartyRecord
    {
        public CallPartyRecord()
        {
            CallNum = new CallPartyRecordCallNumber();
            CreatedDate = new CallPartyRecordCreatedDate();
            CreatedTime = new CallPartyRecordCreatedTime();
            CreatedSec = new CallPartyRecordCreatedSecond();
            CreatedID = new CallPartyRecordCreatedID();
            LastName = new CallPartyRecordLastName();
            FirstName = new CallPartyRecordFirstName();
            MiddleName = new CallPartyRecordMiddleName();
            NameQual = new CallPartyRecordNameQual();
            StreetNum = new CallPartyRecordStreetNumber();
            StreetName = new CallPartyRecordStreetName();
            StreetSuf = new CallPartyRecordStreetSuffix();
            StreetApt = new CallPartyRecordStreetApartment();
            Jur = new CallPartyRecordJurisdiction();
            CITY = new CallPartyRecordCity();
            State = new CallPartyRecordState();
            ZIP = new CallPartyRecordZip();
            SSN = new CallPartyRecordSsn();
            DOB = new CallPartyRecordDob();
            Sex = new CallPartyRecordSex();
            Race = new CallPartyRecordRace();
            Ethnicity = new CallPartyRecordEthnicity();
            LicenseState = new CallPartyRecordLicenseState();
            LicenseNum = new CallPartyRecordLicenseNumber();
            HomePhone = new CallPartyRecordHomePhone();
            WorkPhone = new CallPartyRecordWorkPhone();
            Agency = new CallPartyRecordAgency();
            AgencyPhone = new CallPartyRecordAgencyPhone();
            ModifiedDate = new CallPartyRecordModifiedDate();
            ModifiedTime = new CallPartyRecordModifiedTime();
            ModifiedID = new CallPartyRecordModifiedID();
            PersonType = new CallPartyRecordPersonType();
            LockedByID = new CallPartyRecordLockedByID();
            LastNameSoundex = new CallPartyRecordLastNameSoundEx();
            StudentYN = new CallPartyRecordStudentYN();
            Latitude = new CallPartyRecordLatitude();
            Longitude = new CallPartyRecordLongitude();
            Elevation = new CallPartyRecordElevation();
            Confidence = new CallPartyRecordConfidence();
            Uncertainty = new CallPartyRecordUncertainty();
            StreetPreDir = new CallPartyRecordStreetPreDir();
            StreetPostDir = new CallPartyRecordStreetPostDir();
            NmsSearchYN = new CallPartyRecordNmsSearch();
            Guid = new CallPartyRecordGuid();
            VarPortion = new CallPartyRecordVarPortion();
        }

        [XmlElement("CALLNUM")]
        public CallPartyRecordCallNumber CallNum { get; set; }

        [XmlElement("CREATEDDATE")]
        public CallPartyRecordCreatedDate CreatedDate { get; set; }

        [XmlElement("CREATEDTIME")]
        public CallPartyRecordCreatedTime CreatedTime { get; set; }

        [XmlElement("CREATEDSEC")]
        public CallPartyRecordCreatedSecond CreatedSec { get; set; }

        [XmlElement("CREATEDID")]
        public CallPartyRecordCreatedID CreatedID { get; set; }

        [XmlElement("LASTNAME")]
        public CallPartyRecordLastName LastName { get; set; }

        [XmlElement("FIRSTNAME")]
        public CallPartyRecordFirstName FirstName { get; set; }

        [XmlElement("MIDDLENAME")]
        public CallPartyRecordMiddleName MiddleName { get; set; }

        [XmlElement("NAMEQUAL")]
        public CallPartyRecordNameQual NameQual { get; set; }

        [XmlElement("STREETNUM")]
        public CallPartyRecordStreetNumber StreetNum { get; set; }

        [XmlElement("STREETNAME")]
        public CallPartyRecordStreetName StreetName { get; set; }

        [XmlElement("STREETSUF")]
        public CallPartyRecordStreetSuffix StreetSuf { get; set; }

        [XmlElement("STREETAPT")]
        public CallPartyRecordStreetApartment StreetApt { get; set; }

        [XmlElement("JUR")]
        public CallPartyRecordJurisdiction Jur { get; set; }

        [XmlElement("CITY")]
        public CallPartyRecordCity CITY { get; set; }

        [XmlElement("STATE")]
        public CallPartyRecordState State { get; set; }

        [XmlElement("ZIP")]
        public CallPartyRecordZip ZIP { get; set; }

        [XmlElement("SSN")]
        public CallPartyRecordSsn SSN { get; set; }

        [XmlElement("DOB")]
        public CallPartyRecordDob DOB { get; set; }

        [XmlElement("SEX")]
        public CallPartyRecordSex Sex { get; set; }

        [XmlElement("RACE")]
        public CallPartyRecordRace Race { get; set; }

        [XmlElement("ETHNICITY")]
        public CallPartyRecordEthnicity Ethnicity { get; set; }

        [XmlElement("LICENSESTATE")]
        public CallPartyRecordLicenseState LicenseState { get; set; }

        [XmlElement("LICENSENUM")]
        public CallPartyRecordLicenseNumber LicenseNum { get; set; }

        [XmlElement("HOMEPHONE")]
        public CallPartyRecordHomePhone HomePhone { get; set; }

        [XmlElement("WORKPHONE")]
        public CallPartyRecordWorkPhone WorkPhone { get; set; }

        [XmlElement("AGENCY")]
        public CallPartyRecordAgency Agency { get; set; }

        [XmlElement("AGENCYPHONE")]
        public CallPartyRecordAgencyPhone AgencyPhone { get; set; }

        [XmlElement("MODIFIEDDATE")]
        public CallPartyRecordModifiedDate ModifiedDate { get; set; }

        [XmlElement("MODIFIEDTIME")]
        public CallPartyRecordModifiedTime ModifiedTime { get; set; }

        [XmlElement("MODIFIEDID")]
        public CallPartyRecordModifiedID ModifiedID { get; set; }

        [XmlElement("PERSONTYPE")]
        public CallPartyRecordPersonType PersonType { get; set; }

        [XmlElement("LOCKEDBYID")]
        public CallPartyRecordLockedByID LockedByID { get; set; }

        [XmlElement("LASTNAMESOUNDEX")]
        public CallPartyRecordLastNameSoundEx LastNameSoundex { get; set; }

        [XmlElement("STUDENTYN")]
        public CallPartyRecordStudentYN StudentYN { get; set; }

        [XmlElement("LATITUDE")]
        public CallPartyRecordLatitude Latitude { get; set; }

        [XmlElement("LONGITUDE")]
        public CallPartyRecordLongitude Longitude { get; set; }

        [XmlElement("ELEVATION")]
        public CallPartyRecordElevation Elevation { get; set; }

        [XmlElement("CONFIDENCE")]
        public CallPartyRecordConfidence Confidence { get; set; }

        [XmlElement("UNCERTAINTY")]
        public CallPartyRecordUncertainty Uncertainty { get; set; }

        [XmlElement("STREETPREDIR")]
        public CallPartyRecordStreetPreDir StreetPreDir { get; set; }

        [XmlElement("STREETPOSTDIR")]
        public CallPartyRecordStreetPostDir StreetPostDir { get; set; }

        [XmlElement("NMSSEARCHYN")]
        public CallPartyRecordNmsSearch NmsSearchYN { get; set; }

        [XmlElement("GUID")]
        public CallPartyRecordGuid Guid { get; set; }

        [XmlElement("VARPORTION")]
        public CallPartyRecordVarPortion VarPortion { get; set; }
    }

    public class CallPartyRecordCallNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordCreatedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordCreatedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordCreatedSecond
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordCreatedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordLastName
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordFirstName
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordMiddleName
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordNameQual
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordStreetNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordStreetName
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordStreetSuffix
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordStreetApartment
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordJurisdiction
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordCity
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordState
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordZip
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordSsn
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordDob
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordSex
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordRace
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordEthnicity
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordLicenseState
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordLicenseNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordHomePhone
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordWorkPhone
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordAgency
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordAgencyPhone
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordModifiedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordModifiedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordModifiedID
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
