#pragma warning disable 1591

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    public partial class ProtectiveOrderEntryRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private ProtectiveOrderRecordType protectiveOrderRecordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        public ProtectiveOrderRecordType ProtectiveOrderRecord {
            get {
                return this.protectiveOrderRecordField;
            }
            set {
                this.protectiveOrderRecordField = value;
            }
        }
    }
}
