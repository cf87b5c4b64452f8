/*
 * Reads and writes one call's EMD record as XML through XmlSerializer. The record type holds one
 * child element per field. Each field type carries its text in a single attribute named Value, not
 * as element content. For example <CALLNUMBER Value="123"/> reads back as CallNumber.Value ==
 * "123". The record's constructor fills every field with a wrapper, and every wrapper starts as an
 * empty string. So callers can read record.Field.Value without a null check, both on a new
 * instance and after reading XML that leaves an element out.
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    /// <summary>
    /// There is no XmlRoot attribute, so serializing this type on its own gives a root element
    /// named CallEMDRecord. Each property maps to the upper-case element named in its XmlElement
    /// attribute.
    /// </summary>
    public class CallEMDRecord
    {
        /// <summary>
        /// XmlSerializer creates the object through this public parameterless constructor before it
        /// reads any members. An element missing from the input therefore keeps the empty wrapper
        /// made here. Dropping a line here would leave that property null whenever its element is
        /// absent.
        /// </summary>
        public CallEMDRecord()
        {
            CallNumber = new CallEMDRecordCallNumber();
            CreatedDate = new CallEMDRecordCreatedDate();
            CreatedTime = new CallEMDRecordCreatedTime();
            CreatedID = new CallEMDRecordCreatedID();
            ModifiedDate = new CallEMDRecordModifiedDate();
            ModifiedTime = new CallEMDRecordModifiedTime();
            ModifiedID = new CallEMDRecordModifiedID();
            LockedByID = new CallEMDRecordLockedByID();
            EmdDeterminant = new CallEMDRecordEMDDeterminant();
            AbortedYN = new CallEMDRecordAbortedYN();
            AbortedReason = new CallEMDRecordAbortedReason();
            ChiefComplaint = new CallEMDRecordChiefComplaint();
            PreArrivalInstructionsYN = new CallEMDRecordPreArrivalInstructionsYN();
            ComplaintCode = new CallEMDRecordComplaintCode();
            PowerPDispPriority = new CallEMDRecordPowerPDispPriority();
            VarPortion = new CallEMDRecordVarPortion();
        }

        /// <summary>
        /// XmlSerializer matches element names case-sensitively, so these upper-case names must
        /// match the XML exactly. A property set to null is left out entirely when writing.
        /// </summary>
        [XmlElement("CALLNUMBER")]
        public CallEMDRecordCallNumber CallNumber { get; set; }
        [XmlElement("CREATEDDATE")]
        public CallEMDRecordCreatedDate CreatedDate { get; set; }
        [XmlElement("CREATEDTIME")]
        public CallEMDRecordCreatedTime CreatedTime { get; set; }
        [XmlElement("CREATEDID")]
        public CallEMDRecordCreatedID CreatedID { get; set; }
        [XmlElement("MODIFIEDDATE")]
        public CallEMDRecordModifiedDate ModifiedDate { get; set; }
        [XmlElement("MODIFIEDTIME")]
        public CallEMDRecordModifiedTime ModifiedTime { get; set; }
        [XmlElement("MODIFIEDID")]
        public CallEMDRecordModifiedID ModifiedID { get; set; }
        [XmlElement("LOCKEDBYID")]
        public CallEMDRecordLockedByID LockedByID { get; set; }
        /// <summary>
        /// The property is spelled EmdDeterminant, but the XML name comes from this attribute.
        /// Renaming the property does not change the element, which stays EMDDETERMINANT.
        /// </summary>
        [XmlElement("EMDDETERMINANT")]
        public CallEMDRecordEMDDeterminant EmdDeterminant { get; set; }
        /// <summary>
        /// Kept as raw text; nothing here limits it to a yes/no value or converts it to a bool.
        /// </summary>
        [XmlElement("ABORTEDYN")]
        public CallEMDRecordAbortedYN AbortedYN { get; set; }
        [XmlElement("ABORTEDREASON")]
        public CallEMDRecordAbortedReason AbortedReason { get; set; }
        [XmlElement("CHIEFCOMPLAINT")]
        public CallEMDRecordChiefComplaint ChiefComplaint { get; set; }
        [XmlElement("PREARRIVALINSTRUCTIONSYN")]
        public CallEMDRecordPreArrivalInstructionsYN PreArrivalInstructionsYN { get; set; }
        [XmlElement("COMPLAINTCODE")]
        public CallEMDRecordComplaintCode ComplaintCode { get; set; }
        [XmlElement("POWERPDISPPRIORITY")]
        public CallEMDRecordPowerPDispPriority PowerPDispPriority { get; set; }
        [XmlElement("VARPORTION")]
        public CallEMDRecordVarPortion VarPortion { get; set; }
    }

    /// <summary>
    /// Every wrapper type from here down has this same shape: one string exposed as the Value
    /// attribute, backed by a field that starts as string.Empty.
    /// </summary>
    public class CallEMDRecordCallNumber
    {
        /// <summary>
        /// Setting Value to null makes XmlSerializer omit the attribute on write. Reading an
        /// element with no Value attribute leaves the empty default in place.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Initialised here so that a wrapper read from an element without the attribute reports an
        /// empty string, not null.
        /// </summary>
        private string _value = string.Empty;
    }

    /// <summary>
    /// The date is kept as text and no parsing happens here, so any format checks fall to whoever
    /// reads Value.
    /// </summary>
    public class CallEMDRecordCreatedDate
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    /// <summary>
    /// The time is stored as an unparsed string, just like the date beside it.
    /// </summary>
    public class CallEMDRecordCreatedTime
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordCreatedSecond
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordCreatedID
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordModifiedDate
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordModifiedTime
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordModifiedID
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordEMDDeterminant
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordAbortedYN
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordAbortedReason
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordChiefComplaint
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordPreArrivalInstructionsYN
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordLockedByID
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordComplaintCode
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordPowerPDispPriority
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    /// <summary>
    /// The value is passed through as a string with no length or content limits applied here.
    /// </summary>
    public class CallEMDRecordVarPortion
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }
}
