namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/queries/1.1")]
    public class RecentInquiriesType : ComplexObjectType {
        
        private RecentPersonNameInquiry[] recentPersonNameInquiryField;
        
        private RecentRegInquiry[] recentRegInquiryField;
        
        [System.Xml.Serialization.XmlElementAttribute("RecentPersonNameInquiry")]
        public RecentPersonNameInquiry[] RecentPersonNameInquiry {
            get {
                return this.recentPersonNameInquiryField;
            }
            set {
                this.recentPersonNameInquiryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RecentRegInquiry")]
        public RecentRegInquiry[] RecentRegInquiry {
            get {
                return this.recentRegInquiryField;
            }
            set {
                this.recentRegInquiryField = value;
            }
        }
    }
}
