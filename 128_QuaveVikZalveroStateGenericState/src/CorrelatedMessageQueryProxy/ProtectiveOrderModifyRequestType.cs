using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class ProtectiveOrderModifyRequestType : ComplexObjectType
    {
        
        private ServiceHeaderType serviceHeaderField;
        
        private ProtectiveOrderRecordType protectiveOrderRecordField;
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader
        {
            get
            {
                return this.serviceHeaderField;
            }
            set
            {
                this.serviceHeaderField = value;
            }
        }
        
        public ProtectiveOrderRecordType ProtectiveOrderRecord
        {
            get
            {
                return this.protectiveOrderRecordField;
            }
            set
            {
                this.protectiveOrderRecordField = value;
            }
        }
    }
}
