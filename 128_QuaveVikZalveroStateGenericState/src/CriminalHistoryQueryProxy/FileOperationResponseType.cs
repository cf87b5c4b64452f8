namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class FileOperationResponseType : ComplexObjectType {
        
        private AcknowledgeType[] acknowledgementField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Acknowledgement")]
        public AcknowledgeType[] Acknowledgement {
            get {
                return this.acknowledgementField;
            }
            set {
                this.acknowledgementField = value;
            }
        }
        
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
}
