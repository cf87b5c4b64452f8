/*
 * Defines the XML shape of a unit report: an MDBResponder root with no namespace whose children
 * are upper-case elements for the responder fields, plus CurInfoRec and FireInfoRec sections. Each
 * scalar field is its own small class holding one string written as a Value attribute. Every such
 * class starts that string at "" except ResponderExists, which starts at "False".
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer
{
    using System.Xml;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects;     // base MDBP classes


    #region UnitReportDTO Class
    [XmlType(AnonymousType = true)]
    [XmlRoot("MDBResponder", Namespace = "", IsNullable = false)]
    public class UnitReportDTO
    {
        /// <summary>
        /// Every field is created here, so a default report, such as the one returned when a file
        /// can't be read, serializes with all elements present and their Values at the constructor
        /// defaults.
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
            this.CurInfoRecord = new CurInfoRecord();
            this.FireInfoRecord = new FireInfoRecord();
            this.ResponderExists = new ResponderExists();
            this.ResponderService = new ResponderService();
        }

        [XmlElement("RESPONDERID")]
        public ResponderID ResponderID { get; set; }

        [XmlElement("RESPONDERTABLE")]
        public ResponderTable ResponderTable { get; set; }

        [XmlElement("RESPONDERCODETYPE")]
        public ResponderCodeType ResponderCodeType { get; set; }

        [XmlElement("RESPONDERCODE")]
        public ResponderCode ResponderCode { get; set; }

        [XmlElement("RESPONDERSHIFT")]
        public ResponderShift ResponderShift { get; set; }

        [XmlElement("DOUNITTOSTATKEYCODE")]
        public DoUnitToStatKeyCode DoUnitToStatKeyCode { get; set; }

        [XmlElement("LASTCALLNUMBER")]
        public LastCallNumber LastCallNumber { get; set; }

        /// <summary>
        /// The two record sections are written as CurInfoRec and FireInfoRec, not under their
        /// property names, and files must use these names to be read back.
        /// </summary>
        [XmlElement("CurInfoRec")]
        public CurInfoRecord CurInfoRecord { get; set; }

        [XmlElement("FireInfoRec")]
        public FireInfoRecord FireInfoRecord { get; set; }

        [XmlElement("RESPONDEREXISTS")]
        public ResponderExists ResponderExists { get; set; }

        [XmlElement("RESPONDERSERVICE")]
        public ResponderService ResponderService { get; set; }
    }



    public class ResponderID
    {
        public ResponderID()
        {
            // Empty rather than null, so the Value attribute is always written; the same holds for
            // each wrapper class below.
            this.Value = "";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderTable
    {
        public ResponderTable()
        {
            this.Value = "";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderCodeType
    {
        public ResponderCodeType()
        {
            this.Value = "";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderCode
    {
        public ResponderCode()
        {
            this.Value = "";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderShift
    {
        public ResponderShift()
        {
            this.Value = "";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class DoUnitToStatKeyCode
    {
        public DoUnitToStatKeyCode()
        {
            this.Value = "";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class LastCallNumber
    {
        public LastCallNumber()
        {
            this.Value = "";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderExists
    {
        public ResponderExists()
        {
            // The default is "False", while MapSubmissionResponder writes "true", so the two
            // stored values differ in letter case as well as meaning.
            this.Value = "False";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    public class ResponderService
    {
        public ResponderService()
        {
            this.Value = "";
        }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }
}
#endregion
