namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.SOAPLOGGER;
    
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.example/sp/queries/1.1")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CorrelatedMessageOperationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CorrelatedMessageOperationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CorrelatedMessageResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CorrelatedMessageResponseType)(this.results[0]));
            }
        }
    }
}
