namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/queries/1.1")]
    public class CollectNameSearchResultsType : ComplexObjectType {
        
        private string totalNameHitCountField;
        
        private string startingNameHitCountField;
        
        private string endingNameHitCountField;
        
        public string TotalNameHitCount {
            get {
                return this.totalNameHitCountField;
            }
            set {
                this.totalNameHitCountField = value;
            }
        }
        
        public string StartingNameHitCount {
            get {
                return this.startingNameHitCountField;
            }
            set {
                this.startingNameHitCountField = value;
            }
        }
        
        public string EndingNameHitCount {
            get {
                return this.endingNameHitCountField;
            }
            set {
                this.endingNameHitCountField = value;
            }
        }
    }
}
