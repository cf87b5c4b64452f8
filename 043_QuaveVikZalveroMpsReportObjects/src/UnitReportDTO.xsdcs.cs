/*
 * Defines the MDBResponder XML document for XmlSerializer. UnitReportDTO maps each child element
 * to a property, the small wrapper classes each carry one Value attribute, and the CurInfoRec and
 * FireInfoRec children hold nested records. The constructor sets each property, so a new report
 * writes every child, with RESPONDEREXISTS defaulting to Value="False" and the other wrappers here
 * to Value="". On reading, elements absent from the input keep these constructor defaults.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using QuaveVik.Zalvero.Mps.ReportObjects.UnitObjects;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects;

namespace QuaveVik.Zalvero.Mps.ReportObjects
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("MDBResponder", Namespace="", IsNullable=false)]
    public class UnitReportDTO
    {
        /// <summary>
        /// Builds each child before any caller touches it, so code can set report.ResponderID.Value
        /// directly without a null check. Setting a property to null later removes that element
        /// from the output.
        /// </summary>
        public UnitReportDTO()
        {
            this.ResponderID = new ResponderID();
            this.ResponderTable = new ResponderTable();
            this.ResponderCodeType = new ResponderCodeType();
            this.ResponderCode = new ResponderCode();
            this.ResponderShift = new ResponderShift();
            this.DoUnitToStatKeyCode = new DoUnitToStatKeyCode();
            this.LastCallNumber = new LastCallNumber();
            CurInfoRecord = new CurInfoRecord();
            FireInfoRecord = new FireInfoRecord();
            this.ResponderExists = new ResponderExists();
            this.ResponderService = new ResponderService();
        }
        [System.Xml.Serialization.XmlElementAttribute("RESPONDERID")]
        public ResponderID ResponderID { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("RESPONDERTABLE")]
        public ResponderTable ResponderTable { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("RESPONDERCODETYPE")]
        public ResponderCodeType ResponderCodeType { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("RESPONDERCODE")]
        public ResponderCode ResponderCode { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("RESPONDERSHIFT")]
        public ResponderShift ResponderShift { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("DOUNITTOSTATKEYCODE")]
        public DoUnitToStatKeyCode DoUnitToStatKeyCode { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("LASTCALLNUMBER")]
        public LastCallNumber LastCallNumber { get; set; }
    
        /// <summary>
        /// The nested records use mixed-case element names, CurInfoRec and FireInfoRec, while the
        /// flat fields are upper case. XML names are case-sensitive, so input must match exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CurInfoRec")]
        public CurInfoRecord CurInfoRecord { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("FireInfoRec")]
        public FireInfoRecord FireInfoRecord { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("RESPONDEREXISTS")]
        public ResponderExists ResponderExists { get; set; }
    
        [System.Xml.Serialization.XmlElementAttribute("RESPONDERSERVICE")]
        public ResponderService ResponderService { get; set; }
    }

    /// <summary>
    /// Wrapper defaults in this file are empty strings, so a fresh report writes &lt;RESPONDERID
    /// Value="" /&gt;; a null Value leaves the attribute out.
    /// </summary>
    public class ResponderID {
        public ResponderID() {
            Value = "";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderTable {
        public ResponderTable() {
            Value = "";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderCodeType {
        public ResponderCodeType() {
            Value = "";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderCode {
        public ResponderCode() {
            Value = "";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderShift {
        public ResponderShift() {
            Value = "";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class DoUnitToStatKeyCode {
        public DoUnitToStatKeyCode() {
            Value = "";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class LastCallNumber {
        public LastCallNumber() {
            Value = "";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Holds its flag as text that defaults to "False". Because it is a string, values such as
    /// "True", "false" or "Y" are all accepted and returned unchanged.
    /// </summary>
    public class ResponderExists {
        public ResponderExists() {
            Value = "False";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderService {
        public ResponderService() {
            Value = "";
        }
    
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }
}
