namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectGASOriSearchCountersType : ComplexObjectType {
        
        private string totalORIHitCountField;
        
        private string startingORIHitCountField;
        
        private string endingORIHitCountField;
        
        public string TotalORIHitCount {
            get {
                return this.totalORIHitCountField;
            }
            set {
                this.totalORIHitCountField = value;
            }
        }
        
        public string StartingORIHitCount {
            get {
                return this.startingORIHitCountField;
            }
            set {
                this.startingORIHitCountField = value;
            }
        }
        
        public string EndingORIHitCount {
            get {
                return this.endingORIHitCountField;
            }
            set {
                this.endingORIHitCountField = value;
            }
        }
    }
}
