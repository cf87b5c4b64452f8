/*
 * Defines the MDBCall XML document that XmlSerializer reads and writes. CallReportDTO maps each
 * child element to a property, and the small wrapper classes below each carry a single Value
 * attribute. The constructor fills only some children, so flags default to Value="False" and
 * CALLNUM defaults to Value="". The other record and count properties stay null and are left out
 * of the output until a caller assigns them. On reading, any element missing from the input keeps
 * the constructor's default.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using QuaveVik.Zalvero.Mps.ReportObjects.CallObjects;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects;

namespace QuaveVik.Zalvero.Mps.ReportObjects
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("MDBCall", Namespace="", IsNullable=false)]
    public class CallReportDTO {
        /// <summary>
        /// Creates the children a new report emits by default. PouDispatchRecordCount,
        /// CallPartyRecordCount, CallVehicleRecordCount, CallProtocolRecordCount, OpenCallRecord
        /// and CallEMDRecord are not set here and stay null.
        /// </summary>
        public CallReportDTO() {
            this.RequiresControlRecord = new RequiresControlRecord();
            this.SkipMdbServerUpdate = new SkipMdbServerUpdate();
            CallLocationRecordCount = new CallLocationRecordCount();
            CallNarrativeRecordCount = new CallNarrativeRecordCount();
            DispatchRecord = new DispatchRecord();
            this.ModifiedSinceViewed = new ModifiedSinceViewed();
            this.CallNumber = new CallNumber();
            this.CallExists = new CallExists();
        }
        [System.Xml.Serialization.XmlElementAttribute("REQUIRESCONTROLRECORD")]
        public RequiresControlRecord RequiresControlRecord { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("SKIPMDBSERVERUPDATE")]
        public SkipMdbServerUpdate SkipMdbServerUpdate { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("CALLLOCCOUNT")]
        public CallLocationRecordCount CallLocationRecordCount { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("POUDISPCOUNT")]
        public PouDispatchRecordCount PouDispatchRecordCount { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("CALLNARRCOUNT")]
        public CallNarrativeRecordCount CallNarrativeRecordCount { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CALLPRTYCOUNT")]
        public CallPartyRecordCount CallPartyRecordCount { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CALLVEHCOUNT")]
        public CallVehicleRecordCount CallVehicleRecordCount { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CALLPROTCOUNT")]
        public CallProtocolRecordCount CallProtocolRecordCount { get; set; }

        /// <summary>
        /// The element names DispatchRec, OpenCallRec and CallEMDrec are mixed case and must match
        /// the input exactly, because XML names are case-sensitive.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DispatchRec")]
        public DispatchRecord DispatchRecord { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OpenCallRec")]
        public OpenCallRecord OpenCallRecord { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CallEMDrec")]
        public CallEMDRecord CallEMDRecord { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDSINCEVIEWED")]
        public ModifiedSinceViewed ModifiedSinceViewed { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CALLNUM")]
        public CallNumber CallNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CALLEXISTS")]
        public CallExists CallExists { get; set; }
    }

    /// <summary>
    /// Flags in this file are strings, not bools, so any text read from the Value attribute is kept
    /// as is; a new instance writes Value="False".
    /// </summary>
    public class RequiresControlRecord {
        public RequiresControlRecord() {
            Value = "False";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class SkipMdbServerUpdate {
        public SkipMdbServerUpdate() {
            Value = "False";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ModifiedSinceViewed {
        public ModifiedSinceViewed() {
            Value = "False";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class CallExists {
        public CallExists() {
            Value = "False";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Defaults to an empty string rather than null, so an unset call number still writes Value="".
    /// Assigning null makes XmlSerializer drop the attribute.
    /// </summary>
    public class CallNumber {
        public CallNumber() {
            Value = "";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }
}
