/*
 * Defines the root object of a call report's XML: an MDBCall element with no namespace holding one
 * child element per record section. CallNumber is written as an element carrying a Value
 * attribute.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer
{
    using System.Xml;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects;     // base MDBP classes


    #region CallReportDTO Class
    [XmlRoot("MDBCall", Namespace = "", IsNullable = false)]
    public class CallReportDTO
    {
        /// <summary>
        /// Every section is created up front, so a new report, or one read from XML that lacks some
        /// elements, has no null section, and each section is written as an element even when
        /// empty.
        /// </summary>
        public CallReportDTO()
        {
            this.CallNumber = new CallNumber();
            this.CallDispatchRecord = new DispatchRecord();
            this.CallOpenCallRecord = new OpenCallRecord();
            this.CallPouDispatchRecord = new PouDispatchRecord();
            this.CallVehicleRecord = new CallVehicleRecord();
            this.CallPartyRecord = new CallPartyRecord();
            this.CallNarrativeRecord = new CallNarrativeRecord();
            this.CallLinkRecord = new CallLinkRecord();
            this.CallLocationRecord = new CallLocationRecord();
            this.CallProtocolRecord = new CallProtocolRecord();
            this.CallEMDRecord = new CallEMDRecord();
        }

        [XmlElement("CallNumber")]
        public CallNumber CallNumber { get; set; }

        [XmlElement("CallDispatchRecord")]
        public DispatchRecord CallDispatchRecord { get; set; }

        [XmlElement("CallOpenCallRecord")]
        public OpenCallRecord CallOpenCallRecord { get; set; }

        [XmlElement("CallPouDispatchRecord")]
        public PouDispatchRecord CallPouDispatchRecord { get; set; }

        [XmlElement("CallVehicleRecord")]
        public CallVehicleRecord CallVehicleRecord { get; set; }

        [XmlElement("CallPartyRecord")]
        public CallPartyRecord CallPartyRecord { get; set; }

        [XmlElement("CallNarrativeRecord")]
        public CallNarrativeRecord CallNarrativeRecord { get; set; }

        [XmlElement("CallLinkRecord")]
        public CallLinkRecord CallLinkRecord { get; set; }

        [XmlElement("CallLocationRecord")]
        public CallLocationRecord CallLocationRecord { get; set; }

        /// <summary>
        /// The element names here, CallProtocoltRecord and below CallEmd_Record, differ from the
        /// property names, and XML files must use these spellings to be read back into these
        /// properties.
        /// </summary>
        [XmlElement("CallProtocoltRecord")]
        public CallProtocolRecord CallProtocolRecord { get; set; }

        [XmlElement("CallEmd_Record")]
        public CallEMDRecord CallEMDRecord { get; set; }
    }




    public class CallNumber
    {
        public CallNumber()
        {
            // Empty rather than null, so an unset number is written as Value="" instead of the
            // attribute being left out.
            this.Value = "";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }
}
#endregion
