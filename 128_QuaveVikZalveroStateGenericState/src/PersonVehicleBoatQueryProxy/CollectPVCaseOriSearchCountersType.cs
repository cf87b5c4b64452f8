namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectPVCaseOriSearchCountersType : ComplexObjectType {
        
        private string totalOCACountField;
        
        private string startingOCACountField;
        
        private string endingOCACountField;
        
        public string TotalOCACount {
            get {
                return this.totalOCACountField;
            }
            set {
                this.totalOCACountField = value;
            }
        }
        
        public string StartingOCACount {
            get {
                return this.startingOCACountField;
            }
            set {
                this.startingOCACountField = value;
            }
        }
        
        public string EndingOCACount {
            get {
                return this.endingOCACountField;
            }
            set {
                this.endingOCACountField = value;
            }
        }
    }
}
