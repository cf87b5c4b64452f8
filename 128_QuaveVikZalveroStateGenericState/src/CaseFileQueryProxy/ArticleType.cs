namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.records.example/ext/1.1")]
    public class ArticleType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string propertyOwnershipTextField;
        
        private string minimumRangeIDField;
        
        private string maximumRangeIDField;
        
        private string propertyFederalIDField;
        
        private string propertyOwnerAppliedNumberField;
        
        private string propertySerialRangeIDField;
        
        private string propertyLotIDField;
        
        private string propertyModelNameField;
        
        private string propertyBrandNameField;
        
        private string propertyDetailField;
        
        private string propertyHazardousMaterialsContainerTextField;
        
        private string propertyPartialLotCodeField;
        
        private RecoveredRange[] recoveredRangesField;
        
        private bool completelyRecoveredField;
        
        private string publicDisseminationDateTextField;
        
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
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
        
        public string MinimumRangeID {
            get {
                return this.minimumRangeIDField;
            }
            set {
                this.minimumRangeIDField = value;
            }
        }
        
        public string MaximumRangeID {
            get {
                return this.maximumRangeIDField;
            }
            set {
                this.maximumRangeIDField = value;
            }
        }
        
        public string PropertyFederalID {
            get {
                return this.propertyFederalIDField;
            }
            set {
                this.propertyFederalIDField = value;
            }
        }
        
        public string PropertyOwnerAppliedNumber {
            get {
                return this.propertyOwnerAppliedNumberField;
            }
            set {
                this.propertyOwnerAppliedNumberField = value;
            }
        }
        
        public string PropertySerialRangeID {
            get {
                return this.propertySerialRangeIDField;
            }
            set {
                this.propertySerialRangeIDField = value;
            }
        }
        
        public string PropertyLotID {
            get {
                return this.propertyLotIDField;
            }
            set {
                this.propertyLotIDField = value;
            }
        }
        
        public string PropertyModelName {
            get {
                return this.propertyModelNameField;
            }
            set {
                this.propertyModelNameField = value;
            }
        }
        
        public string PropertyBrandName {
            get {
                return this.propertyBrandNameField;
            }
            set {
                this.propertyBrandNameField = value;
            }
        }
        
        public string PropertyDetail {
            get {
                return this.propertyDetailField;
            }
            set {
                this.propertyDetailField = value;
            }
        }
        
        public string PropertyHazardousMaterialsContainerText {
            get {
                return this.propertyHazardousMaterialsContainerTextField;
            }
            set {
                this.propertyHazardousMaterialsContainerTextField = value;
            }
        }
        
        public string PropertyPartialLotCode {
            get {
                return this.propertyPartialLotCodeField;
            }
            set {
                this.propertyPartialLotCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RecoveredRanges")]
        public RecoveredRange[] RecoveredRanges {
            get {
                return this.recoveredRangesField;
            }
            set {
                this.recoveredRangesField = value;
            }
        }
        
        public bool CompletelyRecovered {
            get {
                return this.completelyRecoveredField;
            }
            set {
                this.completelyRecoveredField = value;
            }
        }
        
        public string PublicDisseminationDateText {
            get {
                return this.publicDisseminationDateTextField;
            }
            set {
                this.publicDisseminationDateTextField = value;
            }
        }
    }
}
