namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class AcknowledgeType : ComplexObjectType {
        
        private string agencyNameField;
        
        private OperationStatusType operationStatusField;
        
        private string messageNumberField;
        
        private string organizationORIIDField;
        
        private string operationDateField;
        
        private string operatorField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string caseTrackingIDField;
        
        private string operationResponseTextField;
        
        private string relatedCaseInfoXMLField;
        
        private CaveatTextType[] caveatTextField;
        
        public string AgencyName {
            get {
                return this.agencyNameField;
            }
            set {
                this.agencyNameField = value;
            }
        }
        
        public OperationStatusType OperationStatus {
            get {
                return this.operationStatusField;
            }
            set {
                this.operationStatusField = value;
            }
        }
        
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        public string OperationDate {
            get {
                return this.operationDateField;
            }
            set {
                this.operationDateField = value;
            }
        }
        
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        public string CaseTrackingID {
            get {
                return this.caseTrackingIDField;
            }
            set {
                this.caseTrackingIDField = value;
            }
        }
        
        public string OperationResponseText {
            get {
                return this.operationResponseTextField;
            }
            set {
                this.operationResponseTextField = value;
            }
        }
        
        public string RelatedCaseInfoXML {
            get {
                return this.relatedCaseInfoXMLField;
            }
            set {
                this.relatedCaseInfoXMLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CaveatText")]
        public CaveatTextType[] CaveatText {
            get {
                return this.caveatTextField;
            }
            set {
                this.caveatTextField = value;
            }
        }
    }
}
