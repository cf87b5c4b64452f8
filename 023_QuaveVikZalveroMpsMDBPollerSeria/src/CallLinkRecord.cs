namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    #region CallLinkRecordCount
    /// <summary>
    /// The incident link (CALLLINK) rows of the call, one recCalllink element each; Value mirrors
    /// Items.Count, as with the other record counts of 043.
    /// </summary>
    public class CallLinkRecordCount
    {
        public CallLinkRecordCount()
        {
            Items = new List<CallLinkRecord>();
        }

        [XmlAttribute("Value")]
        public int Value
        {
            get { return Items.Count; }
            set { }
        }

        [XmlElement("recCalllink")]
        public List<CallLinkRecord> Items { get; set; }
    }
    #endregion CallLinkRecordCount

    #region CallLinkRecord
    /// <summary>
    /// One CALLLINK row; the property names are Calllink's field names, which CallReportMapper
    /// matches, and the element names their upper-case form.
    /// </summary>
    public class CallLinkRecord
    {
        [XmlElement("CALLNUM")] public CallLinkRecordValue CallNum { get; set; }
        [XmlElement("CONTROLNUM")] public CallLinkRecordValue ControlNum { get; set; }
        [XmlElement("CREATEDDATE")] public CallLinkRecordValue CreatedDate { get; set; }
        [XmlElement("CREATEDTIME")] public CallLinkRecordValue CreatedTime { get; set; }
        [XmlElement("CREATEDID")] public CallLinkRecordValue CreatedID { get; set; }
        [XmlElement("VEHCREATEDATE")] public CallLinkRecordValue VehCreateDate { get; set; }
        [XmlElement("VEHCREATETIME")] public CallLinkRecordValue VehCreateTime { get; set; }
        [XmlElement("VEHCREATESEC")] public CallLinkRecordValue VehCreateSec { get; set; }
        [XmlElement("VEHCREATEID")] public CallLinkRecordValue VehCreateID { get; set; }
        [XmlElement("OPEROWNER")] public CallLinkRecordValue OperoWner { get; set; }
        [XmlElement("SENSITIVE")] public CallLinkRecordValue Sensitive { get; set; }
    }

    /// <summary>
    /// One field of a CALLLINK row, written as a single "Value" attribute.
    /// </summary>
    public class CallLinkRecordValue
    {
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }
    #endregion CallLinkRecord
}
