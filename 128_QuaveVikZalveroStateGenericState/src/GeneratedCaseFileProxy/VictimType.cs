namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class VictimType : ComplexObjectType {
        private ReferenceType roleOfPersonField;
        
        private string victimRelationshipCodeField;
        
        /// <remarks/>
        public ReferenceType RoleOfPerson {
            get {
                return this.roleOfPersonField;
            }
            set {
                this.roleOfPersonField = value;
            }
        }
        
        /// <remarks/>
        public string VictimRelationshipCode {
            get {
                return this.victimRelationshipCodeField;
            }
            set {
                this.victimRelationshipCodeField = value;
            }
        }
    }
}
