#pragma warning disable 1591

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NLETSRecentInquiryResponseType : ComplexObjectType {
        
        private NLETSInquiryResponseType[] nLETSInquiryResponseField;
        
        private ErrorInfoSectionType errorInfoSectionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NLETSInquiryResponse")]
        public NLETSInquiryResponseType[] NLETSInquiryResponse {
            get {
                return this.nLETSInquiryResponseField;
            }
            set {
                this.nLETSInquiryResponseField = value;
            }
        }
        
        /// <remarks/>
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


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NLETSInquiryResponseType : ComplexObjectType {
        
        private string messageIdField;
        
        private string messageTypeField;
        
        private string dateTimeField;
        
        private string fromORIField;
        
        private string toORIField;
        
        private string stateCodeField;
        
        private string messageDataField;
        
        /// <remarks/>
        public string MessageId {
            get {
                return this.messageIdField;
            }
            set {
                this.messageIdField = value;
            }
        }
        
        /// <remarks/>
        public string MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        /// <remarks/>
        public string DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string FromORI {
            get {
                return this.fromORIField;
            }
            set {
                this.fromORIField = value;
            }
        }
        
        /// <remarks/>
        public string ToORI {
            get {
                return this.toORIField;
            }
            set {
                this.toORIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        /// <remarks/>
        public string MessageData {
            get {
                return this.messageDataField;
            }
            set {
                this.messageDataField = value;
            }
        }
    }
}


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NLETSRecentInquiryRequestType : ComplexObjectType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string messageIdField;
        
        private string searchKeywordsField;
        
        private string fromDateField;
        
        private string toDateField;
        
        private string stateCodeField;
        
        private string responsesToQueryCodeField;
        
        /// <remarks/>
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        /// <remarks/>
        public string MessageId {
            get {
                return this.messageIdField;
            }
            set {
                this.messageIdField = value;
            }
        }
        
        /// <remarks/>
        public string SearchKeywords {
            get {
                return this.searchKeywordsField;
            }
            set {
                this.searchKeywordsField = value;
            }
        }
        
        /// <remarks/>
        public string FromDate {
            get {
                return this.fromDateField;
            }
            set {
                this.fromDateField = value;
            }
        }
        
        /// <remarks/>
        public string ToDate {
            get {
                return this.toDateField;
            }
            set {
                this.toDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ResponsesToQueryCode {
            get {
                return this.responsesToQueryCodeField;
            }
            set {
                this.responsesToQueryCodeField = value;
            }
        }
    }
}
