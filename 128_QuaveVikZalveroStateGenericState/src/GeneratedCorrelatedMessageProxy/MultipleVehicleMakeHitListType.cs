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
    public partial class MultipleVehicleMakeHitListType {
        
        private string makeCodeField;
        
        private string makeTextField;
        
        private string modelYearField;
        
        private string modelCodeField;
        
        private string styleCodeField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string MakeText {
            get {
                return this.makeTextField;
            }
            set {
                this.makeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://messages.records.example/ext/1.0")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
}
