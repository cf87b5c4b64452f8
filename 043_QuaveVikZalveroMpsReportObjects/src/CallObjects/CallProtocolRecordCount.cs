/*
 * XML shapes for a list of call protocol records and the fields of each record.
 * CallProtocolRecordCount holds the records in Items and reports their number as the Value
 * attribute, reading it from the list each time. Each CallProtocolRecord builds one wrapper object
 * per field in its constructor, and each wrapper serializes as an uppercase element with a string
 * Value attribute. So a record written before any field is set still produces every element, each
 * with Value="". Callers fill in a record by assigning to the nested .Value properties and adding
 * the record to Items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    /// <summary>
    /// Container whose Value attribute and repeated recCallProt elements describe the same list.
    /// The count is computed from the list, so the two cannot disagree in the output.
    /// </summary>
    public class CallProtocolRecordCount
    {
        private int _value;

        /// <summary>
        /// Creates an empty list so that Items can be added to at once, and Value reads 0 before
        /// any record exists.
        /// </summary>
        public CallProtocolRecordCount()
        {
            Items = new List<CallProtocolRecord>();
            // The setter stores into _value only, and the getter ignores that field, so this
            // assignment has no effect on what Value returns.
            Value = 0;
        }

        [XmlAttribute("Value")]
        public int Value
        {
            get { return _items.Count; }
            set { _value = value; }
        }

        /// <summary>
        /// Because XmlElement is placed on a list, each record is written as its own recCallProt
        /// element directly under the parent, with no wrapping collection element.
        /// </summary>
        [XmlElement("recCallProt")]
        public List<CallProtocolRecord> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        private List<CallProtocolRecord> _items;
    }

    /// <summary>
    /// One call protocol row. Each field is a separate wrapper type, so each serializes as a child
    /// element with a Value attribute rather than as element text.
    /// </summary>
    public class CallProtocolRecord
    {
        /// <summary>
        /// Creates every wrapper up front, so no property starts null. Callers can then assign, for
        /// example, record.CallNumber.Value = "123" without creating the wrapper first, and every
        /// element is written, empty fields included.
        /// </summary>
        public CallProtocolRecord()
        {
            CallNumber = new CallProtocolRecordCallNumber();
            Service = new CallProtocolRecordService();
            CreatedDate = new CallProtocolRecordCreatedDate();
            CreatedTime = new CallProtocolRecordCreatedTime();
            CreatedID = new CallProtocolRecordCreatedID();
            ModifiedDate = new CallProtocolRecordModifiedDate();
            ModifiedTime = new CallProtocolRecordModifiedTime();
            ModifiedID = new CallProtocolRecordModifiedID();
            LockedByID = new CallProtocolRecordLockedByID();
            EmdDeterminant = new CallProtocolRecordEMDDeterminant();
            AbortedYN = new CallProtocolRecordAbortedYN();
            AbortedReason = new CallProtocolRecordAbortedReason();
            ChiefComplaint = new CallProtocolRecordChiefComplaint();
            PreArrivalInstructionsYN = new CallProtocolRecordPreArrivalInstructionsYN();
            ComplaintCode = new CallProtocolRecordComplaintCode();
            VarPortion = new CallProtocolRecordVarPortion();
        }

        /// <summary>
        /// These XmlElement names set the element names used on the wire. Changing one changes the
        /// XML that is read and written, without changing the C# property.
        /// </summary>
        [XmlElement("CALLNUM")]
        public CallProtocolRecordCallNumber CallNumber { get; set; }

        [XmlElement("SERVICE")]
        public CallProtocolRecordService Service { get; set; }

        [XmlElement("CREATEDDATE")]
        public CallProtocolRecordCreatedDate CreatedDate { get; set; }

        [XmlElement("CREATEDTIME")]
        public CallProtocolRecordCreatedTime CreatedTime { get; set; }

        [XmlElement("CREATEDID")]
        public CallProtocolRecordCreatedID CreatedID { get; set; }

        [XmlElement("MODIFIEDDATE")]
        public CallProtocolRecordModifiedDate ModifiedDate { get; set; }

        [XmlElement("MODIFIEDTIME")]
        public CallProtocolRecordModifiedTime ModifiedTime { get; set; }

        [XmlElement("MODIFIEDID")]
        public CallProtocolRecordModifiedID ModifiedID { get; set; }

        [XmlElement("LOCKEDBYID")]
        public CallProtocolRecordLockedByID LockedByID { get; set; }

        [XmlElement("EMDDETERMINANT")]
        public CallProtocolRecordEMDDeterminant EmdDeterminant { get; set; }

        [XmlElement("ABORTEDYN")]
        public CallProtocolRecordAbortedYN AbortedYN { get; set; }

        [XmlElement("ABORTEDREASON")]
        public CallProtocolRecordAbortedReason AbortedReason { get; set; }

        [XmlElement("CHIEFCOMPLAINT")]
        public CallProtocolRecordChiefComplaint ChiefComplaint { get; set; }

        [XmlElement("PREARRIVALINSTRUCTIONSYN")]
        public CallProtocolRecordPreArrivalInstructionsYN PreArrivalInstructionsYN { get; set; }

        [XmlElement("COMPLAINTCODE")]
        public CallProtocolRecordComplaintCode ComplaintCode { get; set; }

        [XmlElement("VARPORTION")]
        public CallProtocolRecordVarPortion VarPortion { get; set; }
    }

    public class CallProtocolRecordCallNumber
    {
        /// <summary>
        /// As in the other wrappers, the text goes in an attribute named Value on the element named
        /// by the parent property.
        /// </summary>
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// An empty default means an untouched field serializes as Value="" and reads back as "".
        /// </summary>
        private string _value = string.Empty;
    }

    public class CallProtocolRecordService
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordCreatedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordCreatedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordCreatedSecond
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordCreatedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordModifiedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }
    public class CallProtocolRecordModifiedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordModifiedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordEMDDeterminant
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordAbortedYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordAbortedReason
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordChiefComplaint
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordPreArrivalInstructionsYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    /// <summary>
    /// This is a separate type from the party record's LockedByID wrapper, with the same shape and
    /// the same empty default.
    /// </summary>
    public class CallProtocolRecordLockedByID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallProtocolRecordComplaintCode
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    /// <summary>
    /// Maps to the VARPORTION element. Its content is kept as an opaque string, with no parsing
    /// here.
    /// </summary>
    public class CallProtocolRecordVarPortion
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
