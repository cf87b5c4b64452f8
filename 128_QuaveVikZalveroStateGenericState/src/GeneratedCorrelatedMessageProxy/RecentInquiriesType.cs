using System;
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCorrelatedMessageProxy {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using GeneratedCorrelatedMessageProxy = QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCorrelatedMessageProxy;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://messages.records.example/queries/1.0")]
    public partial class RecentInquiriesType : ComplexObjectType {
        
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
