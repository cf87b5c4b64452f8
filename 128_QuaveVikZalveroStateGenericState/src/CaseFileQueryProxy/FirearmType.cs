namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.records.example/ext/1.1")]
    public class FirearmType : ComplexObjectType {
        
        private string firearmSerialNumberField;
        
        private string firearmModelField;
        
        private string firearmMakeCodeField;
        
        private string firearmMakeTextField;
        
        private string firearmTypeTextField;
        
        private string firearmCaliberTextField;
        
        private string propertyOwnershipTextField;
        
        public string FirearmSerialNumber {
            get {
                return this.firearmSerialNumberField;
            }
            set {
                this.firearmSerialNumberField = value;
            }
        }
        
        public string FirearmModel {
            get {
                return this.firearmModelField;
            }
            set {
                this.firearmModelField = value;
            }
        }
        
        public string FirearmMakeCode {
            get {
                return this.firearmMakeCodeField;
            }
            set {
                this.firearmMakeCodeField = value;
            }
        }
        
        public string FirearmMakeText {
            get {
                return this.firearmMakeTextField;
            }
            set {
                this.firearmMakeTextField = value;
            }
        }
        
        public string FirearmTypeText {
            get {
                return this.firearmTypeTextField;
            }
            set {
                this.firearmTypeTextField = value;
            }
        }
        
        public string FirearmCaliberText {
            get {
                return this.firearmCaliberTextField;
            }
            set {
                this.firearmCaliberTextField = value;
            }
        }
        
        public string PropertyOwnershipText {
            get {
                return this.propertyOwnershipTextField;
            }
            set {
                this.propertyOwnershipTextField = value;
            }
        }
    }
}
