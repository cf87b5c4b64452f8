/*
 * Describes one record as an XML tree for System.Xml.Serialization: each of the 39 properties is
 * its own object, written by XmlSerializer as a child element under the uppercase name in its
 * attribute, and the shown wrapper types keep their text in a Value attribute. The constructor
 * builds every child up front, so a fresh record serializes with all 39 elements present and code
 * can assign, say, record.CallNumber.Value without first creating the wrapper. On reading,
 * XmlSerializer calls the same parameterless constructor and then assigns new children for the
 * elements it finds, so elements absent from the input keep the constructor's empty wrappers.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecord
    {
        /// <summary>
        /// Assigning a fresh instance to all 39 properties is what keeps every element in the
        /// output: a property left null, here or by a later assignment, is omitted by XmlSerializer
        /// instead of being written as an empty element. Each record gets its own child objects, so
        /// changing one record's values never touches another record.
        /// </summary>
        public OpenCallRecord()
        {
            this.Troop = new OpenCallRecordTroop();
            this.Barracks = new OpenCallRecordBarracks();
            this.CallNumber = new OpenCallRecordCallNumber();
            this.NumberDuplicateCalls = new OpenCallRecordNumberDuplicateCalls();
            this.CallModifiedDate = new OpenCallRecordCallModifiedDate();
            this.CallModifiedTime = new OpenCallRecordCallModifiedTime();
            this.CallModifiedSec = new OpenCallRecordCallModifiedSec();
            this.CallModifiedID = new OpenCallRecordCallModifiedID();
            this.Dispatch1stDate = new OpenCallRecordDispatch1stDate();
            this.Dispatch1stTime = new OpenCallRecordDispatch1stTime();
            this.Dispatch1stSec = new OpenCallRecordDispatch1stSec();
            this.PoliceStatusChangedDate = new OpenCallRecordPoliceStatusChangedDate();
            this.PoliceStatusChangedTime = new OpenCallRecordPoliceStatusChangedTime();
            this.FireStatusChangedDate = new OpenCallRecordFireStatusChangedDate();
            this.FireStatusChangedTime = new OpenCallRecordFireStatusChangedTime();
            this.EmsStatusChangedDate = new OpenCallRecordEmsStatusChangedDate();
            this.EmsStatusChangedTime = new OpenCallRecordEmsStatusChangedTime();
            this.TowStatusChangedDate = new OpenCallRecordTowStatusChangedDate();
            this.TowStatusChangedTime = new OpenCallRecordTowStatusChangedTime();
            this.PoliceMinToWarn = new OpenCallRecordPoliceMinToWarn();
            this.FireMinToWarn = new OpenCallRecordFireMinToWarn();
            this.EmsMinToWarn = new OpenCallRecordEmsMinToWarn();
            this.TowMinToWarn = new OpenCallRecordTowMinToWarn();
            this.PoliceCallYN = new OpenCallRecordPoliceCallYN();
            this.FireCallYN = new OpenCallRecordFireCallYN();
            this.EmsCallYN = new OpenCallRecordEmsCallYN();
            this.TowCallYN = new OpenCallRecordTowCallYN();
            this.PoliceArrivedYN = new OpenCallRecordPoliceArrivedYN();
            this.FireArrivedYN = new OpenCallRecordFireArrivedYN();
            this.EmsArrivedYN = new OpenCallRecordEmsArrivedYN();
            this.TowArrivedYN = new OpenCallRecordTowArrivedYN();
            this.PoliceStatus = new OpenCallRecordPoliceStatus();
            this.FireStatus = new OpenCallRecordFireStatus();
            this.EmsStatus = new OpenCallRecordEmsStatus();
            this.TowStatus = new OpenCallRecordTowStatus();
            this.FutureCallYN = new OpenCallRecordFutureCallYN();
            this.FutureDate = new OpenCallRecordFutureDate();
            this.FutureTime = new OpenCallRecordFutureTime();
            this.VarPortion = new OpenCallRecordVarPortion();
        }
        
        /// <summary>
        /// Element names come from these attributes, not from the property names, and are matched
        /// case-sensitively on input; an element spelled troop instead of TROOP would not bind
        /// here, leaving this wrapper at its empty default.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TROOP")]
        public OpenCallRecordTroop Troop { get; set; }
        
        [System.Xml.Serialization.XmlElement("BARRACKS")]
        public OpenCallRecordBarracks Barracks { get; set; }
        
        /// <summary>
        /// Serialized as CALLNUM with a Value attribute; like NUMDUPCALLS and the DISP1ST tags
        /// below, the tag is shorter than the property name, so searching the XML for the property
        /// name finds nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CALLNUM")]
        public OpenCallRecordCallNumber CallNumber { get; set; }
        
        [System.Xml.Serialization.XmlElement("NUMDUPCALLS")]
        public OpenCallRecordNumberDuplicateCalls NumberDuplicateCalls { get; set; }
        
        [System.Xml.Serialization.XmlElement("CALLMODIFIEDDATE")]
        public OpenCallRecordCallModifiedDate CallModifiedDate { get; set; }
        
        [System.Xml.Serialization.XmlElement("CALLMODIFIEDTIME")]
        public OpenCallRecordCallModifiedTime CallModifiedTime { get; set; }
        
        [System.Xml.Serialization.XmlElement("CALLMODIFIEDSEC")]
        public OpenCallRecordCallModifiedSec CallModifiedSec { get; set; }
        
        [System.Xml.Serialization.XmlElement("CALLMODIFIEDID")]
        public OpenCallRecordCallModifiedID CallModifiedID { get; set; }
        
        /// <summary>
        /// The first-dispatch moment is split over three separate strings, DISP1STDATE, DISP1STTIME
        /// and DISP1STSEC; nothing in this class parses or cross-checks them, so any one may be
        /// filled while the others stay empty.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DISP1STDATE")]
        public OpenCallRecordDispatch1stDate Dispatch1stDate { get; set; }
        
        [System.Xml.Serialization.XmlElement("DISP1STTIME")]
        public OpenCallRecordDispatch1stTime Dispatch1stTime { get; set; }
        
        [System.Xml.Serialization.XmlElement("DISP1STSEC")]
        public OpenCallRecordDispatch1stSec Dispatch1stSec { get; set; }
        
        /// <summary>
        /// Police, Fire, Ems and Tow each get the same set of fields in the blocks below
        /// (status-changed date and time, MinToWarn, CallYN, ArrivedYN, Status), each as its own
        /// wrapper type; adding a field for one service means adding a type, a property and a
        /// constructor line for it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("POLICESTATUSCHANGEDDATE")]
        public OpenCallRecordPoliceStatusChangedDate PoliceStatusChangedDate { get; set; }
        
        [System.Xml.Serialization.XmlElement("POLICESTATUSCHANGEDTIME")]
        public OpenCallRecordPoliceStatusChangedTime PoliceStatusChangedTime { get; set; }
        
        [System.Xml.Serialization.XmlElement("FIRESTATUSCHANGEDDATE")]
        public OpenCallRecordFireStatusChangedDate FireStatusChangedDate { get; set; }
        
        [System.Xml.Serialization.XmlElement("FIRESTATUSCHANGEDTIME")]
        public OpenCallRecordFireStatusChangedTime FireStatusChangedTime { get; set; }
        
        [System.Xml.Serialization.XmlElement("EMSSTATUSCHANGEDDATE")]
        public OpenCallRecordEmsStatusChangedDate EmsStatusChangedDate { get; set; }
        
        [System.Xml.Serialization.XmlElement("EMSSTATUSCHANGEDTIME")]
        public OpenCallRecordEmsStatusChangedTime EmsStatusChangedTime { get; set; }
        
        [System.Xml.Serialization.XmlElement("TOWSTATUSCHANGEDDATE")]
        public OpenCallRecordTowStatusChangedDate TowStatusChangedDate { get; set; }
        
        [System.Xml.Serialization.XmlElement("TOWSTATUSCHANGEDTIME")]
        public OpenCallRecordTowStatusChangedTime TowStatusChangedTime { get; set; }
        
        /// <summary>
        /// The MinToWarn fields are strings, so no numeric range or format is enforced; any text,
        /// including an empty one, goes out and comes back unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElement("POLICEMINTOWARN")]
        public OpenCallRecordPoliceMinToWarn PoliceMinToWarn { get; set; }
        
        [System.Xml.Serialization.XmlElement("FIREMINTOWARN")]
        public OpenCallRecordFireMinToWarn FireMinToWarn { get; set; }
        
        [System.Xml.Serialization.XmlElement("EMSMINTOWARN")]
        public OpenCallRecordEmsMinToWarn EmsMinToWarn { get; set; }
        
        [System.Xml.Serialization.XmlElement("TOWMINTOWARN")]
        public OpenCallRecordTowMinToWarn TowMinToWarn { get; set; }
        
        /// <summary>
        /// The CallYN and ArrivedYN wrappers accept any string through their setters; nothing here
        /// limits them to particular letters.
        /// </summary>
        [System.Xml.Serialization.XmlElement("POLICECALLYN")]
        public OpenCallRecordPoliceCallYN PoliceCallYN { get; set; }
        
        [System.Xml.Serialization.XmlElement("FIRECALLYN")]
        public OpenCallRecordFireCallYN FireCallYN { get; set; }
        
        [System.Xml.Serialization.XmlElement("EMSCALLYN")]
        public OpenCallRecordEmsCallYN EmsCallYN { get; set; }
        
        [System.Xml.Serialization.XmlElement("TOWCALLYN")]
        public OpenCallRecordTowCallYN TowCallYN { get; set; }
        
        [System.Xml.Serialization.XmlElement("POLICEARRIVEDYN")]
        public OpenCallRecordPoliceArrivedYN PoliceArrivedYN { get; set; }
        
        [System.Xml.Serialization.XmlElement("FIREARRIVEDYN")]
        public OpenCallRecordFireArrivedYN FireArrivedYN { get; set; }
        
        [System.Xml.Serialization.XmlElement("EMSARRIVEDYN")]
        public OpenCallRecordEmsArrivedYN EmsArrivedYN { get; set; }
        
        [System.Xml.Serialization.XmlElement("TOWARRIVEDYN")]
        public OpenCallRecordTowArrivedYN TowArrivedYN { get; set; }
        
        [System.Xml.Serialization.XmlElement("POLICESTATUS")]
        public OpenCallRecordPoliceStatus PoliceStatus { get; set; }
        
        [System.Xml.Serialization.XmlElement("FIRESTATUS")]
        public OpenCallRecordFireStatus FireStatus { get; set; }
        
        [System.Xml.Serialization.XmlElement("EMSSTATUS")]
        public OpenCallRecordEmsStatus EmsStatus { get; set; }
        
        [System.Xml.Serialization.XmlElement("TOWSTATUS")]
        public OpenCallRecordTowStatus TowStatus { get; set; }
        
        [System.Xml.Serialization.XmlElement("FUTURECALLYN")]
        public OpenCallRecordFutureCallYN FutureCallYN { get; set; }
        
        [System.Xml.Serialization.XmlElement("FUTUREDATE")]
        public OpenCallRecordFutureDate FutureDate { get; set; }
        
        [System.Xml.Serialization.XmlElement("FUTURETIME")]
        public OpenCallRecordFutureTime FutureTime { get; set; }
        
        [System.Xml.Serialization.XmlElement("VARPORTION")]
        public OpenCallRecordVarPortion VarPortion { get; set; }
    }
}
