namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/NLETS/1.1")]
    public class FreeFormInquiryReplyType {
        
        private ServiceHeaderType serviceHeaderField;
        
        private string organizationORIIDField;
        
        private string controlIDField;
        
        private string purposeField;
        
        private PersonNameType attentionField;
        
        private string freeTextField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        public string controlID {
            get {
                return this.controlIDField;
            }
            set {
                this.controlIDField = value;
            }
        }
        
        public string Purpose {
            get {
                return this.purposeField;
            }
            set {
                this.purposeField = value;
            }
        }
        
        public PersonNameType Attention {
            get {
                return this.attentionField;
            }
            set {
                this.attentionField = value;
            }
        }
        
        public string FreeText {
            get {
                return this.freeTextField;
            }
            set {
                this.freeTextField = value;
            }
        }
    }
}
