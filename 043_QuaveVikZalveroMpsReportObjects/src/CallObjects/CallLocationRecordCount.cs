using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    /// <summary>
    /// Value always mirrors Items.Count, one recCallloc element per item.
    /// </summary>
    public class CallLocationRecordCount
    {
        private int _value;

        public CallLocationRecordCount()
        {
            Items = new List<CallLocationRecord>();
            Value = 0;
        }

        [XmlAttribute("Value")]
        public int Value
        {
            get { return _items.Count; }
            set { _value = value; }
        }

        [XmlElement("recCallloc")]
        public List<CallLocationRecord> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        private List<CallLocationRecord> _items;
    }

    /// <summary>
    /// One location (CALLLOC) row of the call; element names are the record's field names.
    /// </summary>
    public class CallLocationRecord
    {
        public CallLocationRecord()
        {
            CallNum = new CallLocationRecordCallNumber();
            Seq = new CallLocationRecordSeq();
            CreatedDate = new CallLocationRecordCreatedDate();
            CreatedTime = new CallLocationRecordCreatedTime();
            CreatedSec = new CallLocationRecordCreatedSecond();
            CreatedID = new CallLocationRecordCreatedID();
            ModifiedDate = new CallLocationRecordModifiedDate();
            ModifiedTime = new CallLocationRecordModifiedTime();
            ModifiedID = new CallLocationRecordModifiedID();
            Jurisdiction = new CallLocationRecordJurisdiction();
            StreetNum = new CallLocationRecordStreetNumber();
            StreetName = new CallLocationRecordStreetName();
            StreetSuf = new CallLocationRecordStreetSuffix();
            StreetApt = new CallLocationRecordStreetApartment();
            IStreetNum = new CallLocationRecordIStreetNumber();
            iStreetName = new CallLocationRecordIStreetName();
            iStreetSuf = new CallLocationRecordIStreetSuffix();
            IStreetApt = new CallLocationRecordIStreetApartment();
            Location = new CallLocationRecordLocation();
            SiteNum = new CallLocationRecordSiteNumber();
            District = new CallLocationRecordDistrict();
            Zone = new CallLocationRecordZone();
            SRA = new CallLocationRecordSRA();
            Comments = new CallLocationRecordComments();
            ChaseType = new CallLocationRecordChaseType();
            InfrontYN = new CallLocationRecordInFrontYN();
            LockedByID = new CallLocationRecordLockedByID();
            Latitude = new CallLocationRecordLatitude();
            Longitude = new CallLocationRecordLongitude();
            ServiceArea = new CallLocationRecordServiceArea();
            IStreetPreDir = new CallLocationRecordIStreetPreDir();
            IStreetPostDir = new CallLocationRecordIStreetPostDir();
            StreetPreDir = new CallLocationRecordStreetPreDir();
            StreetPostDir = new CallLocationRecordStreetPostDir();
        }

        [XmlElement("CALLNUM")]
        public CallLocationRecordCallNumber CallNum { get; set; }

        [XmlElement("SEQ")]
        public CallLocationRecordSeq Seq { get; set; }

        [XmlElement("CREATEDDATE")]
        public CallLocationRecordCreatedDate CreatedDate { get; set; }

        [XmlElement("CREATEDTIME")]
        public CallLocationRecordCreatedTime CreatedTime { get; set; }

        [XmlElement("CREATEDSEC")]
        public CallLocationRecordCreatedSecond CreatedSec { get; set; }

        [XmlElement("CREATEDID")]
        public CallLocationRecordCreatedID CreatedID { get; set; }

        [XmlElement("MODIFIEDDATE")]
        public CallLocationRecordModifiedDate ModifiedDate { get; set; }

        [XmlElement("MODIFIEDTIME")]
        public CallLocationRecordModifiedTime ModifiedTime { get; set; }

        [XmlElement("MODIFIEDID")]
        public CallLocationRecordModifiedID ModifiedID { get; set; }

        [XmlElement("JURISDICTION")]
        public CallLocationRecordJurisdiction Jurisdiction { get; set; }

        [XmlElement("STREETNUM")]
        public CallLocationRecordStreetNumber StreetNum { get; set; }

        [XmlElement("STREETNAME")]
        public CallLocationRecordStreetName StreetName { get; set; }

        [XmlElement("STREETSUF")]
        public CallLocationRecordStreetSuffix StreetSuf { get; set; }

        [XmlElement("STREETAPT")]
        public CallLocationRecordStreetApartment StreetApt { get; set; }

        [XmlElement("ISTREETNUM")]
        public CallLocationRecordIStreetNumber IStreetNum { get; set; }

        [XmlElement("ISTREETNAME")]
        public CallLocationRecordIStreetName iStreetName { get; set; }

        [XmlElement("ISTREETSUF")]
        public CallLocationRecordIStreetSuffix iStreetSuf { get; set; }

        [XmlElement("ISTREETAPT")]
        public CallLocationRecordIStreetApartment IStreetApt { get; set; }

        [XmlElement("LOCATION")]
        public CallLocationRecordLocation Location { get; set; }

        [XmlElement("SITENUM")]
        public CallLocationRecordSiteNumber SiteNum { get; set; }

        [XmlElement("DISTRICT")]
        public CallLocationRecordDistrict District { get; set; }

        [XmlElement("ZONE")]
        public CallLocationRecordZone Zone { get; set; }

        [XmlElement("SRA")]
        public CallLocationRecordSRA SRA { get; set; }

        [XmlElement("COMMENTS")]
        public CallLocationRecordComments Comments { get; set; }

        [XmlElement("CHASETYPE")]
        public CallLocationRecordChaseType ChaseType { get; set; }

        [XmlElement("INFRONTYN")]
        public CallLocationRecordInFrontYN InfrontYN { get; set; }

        [XmlElement("LOCKEDBYID")]
        public CallLocationRecordLockedByID LockedByID { get; set; }

        [XmlElement("LATITUDE")]
        public CallLocationRecordLatitude Latitude { get; set; }

        [XmlElement("LONGITUDE")]
        public CallLocationRecordLongitude Longitude { get; set; }

        [XmlElement("SERVICEAREA")]
        public CallLocationRecordServiceArea ServiceArea { get; set; }

        [XmlElement("ISTREETPREDIR")]
        public CallLocationRecordIStreetPreDir IStreetPreDir { get; set; }

        [XmlElement("ISTREETPOSTDIR")]
        public CallLocationRecordIStreetPostDir IStreetPostDir { get; set; }

        [XmlElement("STREETPREDIR")]
        public CallLocationRecordStreetPreDir StreetPreDir { get; set; }

        [XmlElement("STREETPOSTDIR")]
        public CallLocationRecordStreetPostDir StreetPostDir { get; set; }
    }

    public class CallLocationRecordCallNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordSeq
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordCreatedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordCreatedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordCreatedSecond
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordCreatedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordModifiedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordModifiedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordModifiedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordJurisdiction
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordStreetNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordStreetName
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordStreetSuffix
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordStreetApartment
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordIStreetNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordIStreetName
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordIStreetSuffix
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordIStreetApartment
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordLocation
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordSiteNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordDistrict
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordZone
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordSRA
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordComments
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordChaseType
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordInFrontYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordLockedByID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordLatitude
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordLongitude
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordServiceArea
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordIStreetPreDir
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordIStreetPostDir
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordStreetPreDir
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallLocationRecordStreetPostDir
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
