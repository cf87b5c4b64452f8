/*
 * Maps the MDBHistory XML root for XmlSerializer, holding one HISTORY child; the constructor
 * creates an empty HistoryRecord so a freshly built report writes that child instead of omitting
 * it.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using QuaveVik.Zalvero.Mps.ReportObjects.AssignObjects;

namespace QuaveVik.Zalvero.Mps.ReportObjects
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("MDBHistory", Namespace="", IsNullable=false)]
    public class HistoryReportDTO {
        public HistoryReportDTO() {
            HistoryRecord = new HistoryRecord();
        }
        [System.Xml.Serialization.XmlElementAttribute("HISTORY")]
        public HistoryRecord HistoryRecord { get; set; }
    }
}
