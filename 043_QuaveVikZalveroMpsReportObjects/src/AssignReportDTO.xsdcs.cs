/*
 * Maps the MDBAssign XML root for XmlSerializer, holding one ASSIGN child; the constructor creates
 * an empty AssignRecord so a freshly built report writes that child instead of omitting it.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using QuaveVik.Zalvero.Mps.ReportObjects.AssignObjects;

namespace QuaveVik.Zalvero.Mps.ReportObjects
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("MDBAssign", Namespace="", IsNullable=false)]
    public class AssignReportDTO {
        public AssignReportDTO() {
            AssignRecord = new AssignRecord();
        }
        [System.Xml.Serialization.XmlElementAttribute("ASSIGN")]
        public AssignRecord AssignRecord { get; set; }
    }
}
