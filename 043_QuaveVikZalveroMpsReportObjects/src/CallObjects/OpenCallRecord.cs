using System.Xml.Serialization;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    /// <summary>
    /// Open-call status record, written under OpenCallRec. Properties are named as on the OpenCall
    /// record so CallReportMapper pairs them by name.
    /// </summary>
    public class OpenCallRecord
    {
        public OpenCallRecord()
        {
            Troop = new OpenCallRecordTroop();
            Barracks = new OpenCallRecordBarracks();
            CallNum = new OpenCallRecordCallNumber();
            NumDupCalls = new OpenCallRecordNumberDuplicateCalls();
            CallModifiedDate = new OpenCallRecordCallModifiedDate();
            CallModifiedTime = new OpenCallRecordCallModifiedTime();
            CallModifiedSec = new OpenCallRecordCallModifiedSec();
            CallModifiedID = new OpenCallRecordCallModifiedID();
            Disp1stDate = new OpenCallRecordDispatch1stDate();
            Disp1stTime = new OpenCallRecordDispatch1stTime();
            Disp1stSec = new OpenCallRecordDispatch1stSec();
            PoliceStatusChangedDate = new OpenCallRecordPoliceStatusChangedDate();
            PoliceStatusChangedTime = new OpenCallRecordPoliceStatusChangedTime();
            FireStatusChangedDate = new OpenCallRecordFireStatusChangedDate();
            FireStatusChangedTime = new OpenCallRecordFireStatusChangedTime();
            EmsStatusChangedDate = new OpenCallRecordEmsStatusChangedDate();
            EmsStatusChangedTime = new OpenCallRecordEmsStatusChangedTime();
            TowStatusChangedDate = new OpenCallRecordTowStatusChangedDate();
            TowStatusChangedTime = new OpenCallRecordTowStatusChangedTime();
            PoliceMinToWarn = new OpenCallRecordPoliceMinToWarn();
            FireMinToWarn = new OpenCallRecordFireMinToWarn();
            EmsMinToWarn = new OpenCallRecordEmsMinToWarn();
            TowMinToWarn = new OpenCallRecordTowMinToWarn();
            PoliceCallYN = new OpenCallRecordPoliceCallYN();
            FireCallYN = new OpenCallRecordFireCallYN();
            EmsCallYN = new OpenCallRecordEmsCallYN();
            TowCallYN = new OpenCallRecordTowCallYN();
            PoliceArrivedYN = new OpenCallRecordPoliceArrivedYN();
            FireArrivedYN = new OpenCallRecordFireArrivedYN();
            EmsArrivedYN = new OpenCallRecordEmsArrivedYN();
            TowArrivedYN = new OpenCallRecordTowArrivedYN();
            PoliceStatus = new OpenCallRecordPoliceStatus();
            FireStatus = new OpenCallRecordFireStatus();
            EmsStatus = new OpenCallRecordEmsStatus();
            TowStatus = new OpenCallRecordTowStatus();
            FutureCallYN = new OpenCallRecordFutureCallYN();
            FutureDate = new OpenCallRecordFutureDate();
            FutureTime = new OpenCallRecordFutureTime();
            VarPortion = new OpenCallRecordVarPortion();
        }

        [XmlElement("TROOP")]
        public OpenCallRecordTroop Troop { get; set; }

        [XmlElement("BARRACKS")]
        public OpenCallRecordBarracks Barracks { get; set; }

        [XmlElement("CALLNUM")]
        public OpenCallRecordCallNumber CallNum { get; set; }

        [XmlElement("NUMDUPCALLS")]
        public OpenCallRecordNumberDuplicateCalls NumDupCalls { get; set; }

        [XmlElement("CALLMODIFIEDDATE")]
        public OpenCallRecordCallModifiedDate CallModifiedDate { get; set; }

        [XmlElement("CALLMODIFIEDTIME")]
        public OpenCallRecordCallModifiedTime CallModifiedTime { get; set; }

        [XmlElement("CALLMODIFIEDSEC")]
        public OpenCallRecordCallModifiedSec CallModifiedSec { get; set; }

        [XmlElement("CALLMODIFIEDID")]
        public OpenCallRecordCallModifiedID CallModifiedID { get; set; }

        [XmlElement("DISP1STDATE")]
        public OpenCallRecordDispatch1stDate Disp1stDate { get; set; }

        [XmlElement("DISP1STTIME")]
        public OpenCallRecordDispatch1stTime Disp1stTime { get; set; }

        [XmlElement("DISP1STSEC")]
        public OpenCallRecordDispatch1stSec Disp1stSec { get; set; }

        [XmlElement("POLICESTATUSCHANGEDDATE")]
        public OpenCallRecordPoliceStatusChangedDate PoliceStatusChangedDate { get; set; }

        [XmlElement("POLICESTATUSCHANGEDTIME")]
        public OpenCallRecordPoliceStatusChangedTime PoliceStatusChangedTime { get; set; }

        [XmlElement("FIRESTATUSCHANGEDDATE")]
        public OpenCallRecordFireStatusChangedDate FireStatusChangedDate { get; set; }

        [XmlElement("FIRESTATUSCHANGEDTIME")]
        public OpenCallRecordFireStatusChangedTime FireStatusChangedTime { get; set; }

        [XmlElement("EMSSTATUSCHANGEDDATE")]
        public OpenCallRecordEmsStatusChangedDate EmsStatusChangedDate { get; set; }

        [XmlElement("EMSSTATUSCHANGEDTIME")]
        public OpenCallRecordEmsStatusChangedTime EmsStatusChangedTime { get; set; }

        [XmlElement("TOWSTATUSCHANGEDDATE")]
        public OpenCallRecordTowStatusChangedDate TowStatusChangedDate { get; set; }

        [XmlElement("TOWSTATUSCHANGEDTIME")]
        public OpenCallRecordTowStatusChangedTime TowStatusChangedTime { get; set; }

        [XmlElement("POLICEMINTOWARN")]
        public OpenCallRecordPoliceMinToWarn PoliceMinToWarn { get; set; }

        [XmlElement("FIREMINTOWARN")]
        public OpenCallRecordFireMinToWarn FireMinToWarn { get; set; }

        [XmlElement("EMSMINTOWARN")]
        public OpenCallRecordEmsMinToWarn EmsMinToWarn { get; set; }

        [XmlElement("TOWMINTOWARN")]
        public OpenCallRecordTowMinToWarn TowMinToWarn { get; set; }

        [XmlElement("POLICECALLYN")]
        public OpenCallRecordPoliceCallYN PoliceCallYN { get; set; }

        [XmlElement("FIRECALLYN")]
        public OpenCallRecordFireCallYN FireCallYN { get; set; }

        [XmlElement("EMSCALLYN")]
        public OpenCallRecordEmsCallYN EmsCallYN { get; set; }

        [XmlElement("TOWCALLYN")]
        public OpenCallRecordTowCallYN TowCallYN { get; set; }

        [XmlElement("POLICEARRIVEDYN")]
        public OpenCallRecordPoliceArrivedYN PoliceArrivedYN { get; set; }

        [XmlElement("FIREARRIVEDYN")]
        public OpenCallRecordFireArrivedYN FireArrivedYN { get; set; }

        [XmlElement("EMSARRIVEDYN")]
        public OpenCallRecordEmsArrivedYN EmsArrivedYN { get; set; }

        [XmlElement("TOWARRIVEDYN")]
        public OpenCallRecordTowArrivedYN TowArrivedYN { get; set; }

        [XmlElement("POLICESTATUS")]
        public OpenCallRecordPoliceStatus PoliceStatus { get; set; }

        [XmlElement("FIRESTATUS")]
        public OpenCallRecordFireStatus FireStatus { get; set; }

        [XmlElement("EMSSTATUS")]
        public OpenCallRecordEmsStatus EmsStatus { get; set; }

        [XmlElement("TOWSTATUS")]
        public OpenCallRecordTowStatus TowStatus { get; set; }

        [XmlElement("FUTURECALLYN")]
        public OpenCallRecordFutureCallYN FutureCallYN { get; set; }

        [XmlElement("FUTUREDATE")]
        public OpenCallRecordFutureDate FutureDate { get; set; }

        [XmlElement("FUTURETIME")]
        public OpenCallRecordFutureTime FutureTime { get; set; }

        [XmlElement("VARPORTION")]
        public OpenCallRecordVarPortion VarPortion { get; set; }
    }
}
