using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    /// <summary>
    /// Value always mirrors Items.Count, one recCallnarr element per item.
    /// </summary>
    public class CallNarrativeRecordCount
    {
        private int _value;

        public CallNarrativeRecordCount()
        {
            Items = new List<CallNarrativeRecord>();
            Value = 0;
        }

        [XmlAttribute("Value")]
        public int Value
        {
            get { return _items.Count; }
            set { _value = value; }
        }

        [XmlElement("recCallnarr")]
        public List<CallNarrativeRecord> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        private List<CallNarrativeRecord> _items;
    }

    /// <summary>
    /// One narrative (CALLNARR) row of the call; the text is in VarPortion.
    /// </summary>
    public class CallNarrativeRecord
    {
        public CallNarrativeRecord()
        {
            CallNum = new CallNarrativeRecordCallNumber();
            CreatedDate = new CallNarrativeRecordCreatedDate();
            CreatedTime = new CallNarrativeRecordCreatedTime();
            CreatedSec = new CallNarrativeRecordCreatedSecond();
            CreatedID = new CallNarrativeRecordCreatedID();
            ModifiedDate = new CallNarrativeRecordModifiedDate();
            ModifiedTime = new CallNarrativeRecordModifiedTime();
            ModifiedID = new CallNarrativeRecordModifiedID();
            LockedByID = new CallNarrativeRecordLockedByID();
            UrgentYN = new CallNarrativeRecordUrgentYN();
            VarPortion = new CallNarrativeRecordVarPortion();
        }

        [XmlElement("CALLNUM")]
        public CallNarrativeRecordCallNumber CallNum { get; set; }

        [XmlElement("CREATEDDATE")]
        public CallNarrativeRecordCreatedDate CreatedDate { get; set; }

        [XmlElement("CREATEDTIME")]
        public CallNarrativeRecordCreatedTime CreatedTime { get; set; }

        [XmlElement("CREATEDSEC")]
        public CallNarrativeRecordCreatedSecond CreatedSec { get; set; }

        [XmlElement("CREATEDID")]
        public CallNarrativeRecordCreatedID CreatedID { get; set; }

        [XmlElement("MODIFIEDDATE")]
        public CallNarrativeRecordModifiedDate ModifiedDate { get; set; }

        [XmlElement("MODIFIEDTIME")]
        public CallNarrativeRecordModifiedTime ModifiedTime { get; set; }

        [XmlElement("MODIFIEDID")]
        public CallNarrativeRecordModifiedID ModifiedID { get; set; }

        [XmlElement("LOCKEDBYID")]
        public CallNarrativeRecordLockedByID LockedByID { get; set; }

        [XmlElement("URGENTYN")]
        public CallNarrativeRecordUrgentYN UrgentYN { get; set; }

        [XmlElement("VARPORTION")]
        public CallNarrativeRecordVarPortion VarPortion { get; set; }
    }

    public class CallNarrativeRecordCallNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordCreatedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordCreatedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordCreatedSecond
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordCreatedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordModifiedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordModifiedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordModifiedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordLockedByID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordUrgentYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallNarrativeRecordVarPortion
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
