using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    /// <summary>
    /// EMD record of the call, written under CallEMDrec.
    /// </summary>
    public class CallEMDRecord
    {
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

        [XmlElement("EMDDETERMINANT")]
        public CallEMDRecordEMDDeterminant EmdDeterminant { get; set; }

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

    public class CallEMDRecordCallNumber
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordCreatedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordCreatedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordCreatedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordModifiedDate
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordModifiedTime
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordModifiedID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordLockedByID
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordEMDDeterminant
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordAbortedYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordAbortedReason
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordChiefComplaint
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordPreArrivalInstructionsYN
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordComplaintCode
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordPowerPDispPriority
    {
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallEMDRecordVarPortion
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
