namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/common/1.1")]
    public partial class TrafficStopDataSearchResponseType : ComplexObjectType {
        
        private string[] infoMessagesField;
        
        private TrafficStopDataRecordType[] trafficStopDataSearchResponseField;
        
        private ErrorInfoSectionType errorInfoSectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("InfoMessages", Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string[] InfoMessages {
            get {
                return this.infoMessagesField;
            }
            set {
                this.infoMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TrafficStopDataSearchResponse")]
        public TrafficStopDataRecordType[] TrafficStopDataSearchResponse {
            get {
                return this.trafficStopDataSearchResponseField;
            }
            set {
                this.trafficStopDataSearchResponseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
