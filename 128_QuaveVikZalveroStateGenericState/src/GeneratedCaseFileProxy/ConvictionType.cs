namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class ConvictionType : ComplexObjectType {
        private string convictionResultingInCodeField;
        
        private string dateofConvictionField;
        
        private string placeOfCrimeField;
        
        private string arrestingAgencyNameField;
        
        private string arrestingAgencyCaseIDField;
        
        /// <remarks/>
        public string ConvictionResultingInCode {
            get {
                return this.convictionResultingInCodeField;
            }
            set {
                this.convictionResultingInCodeField = value;
            }
        }
        
        /// <remarks/>
        public string DateofConviction {
            get {
                return this.dateofConvictionField;
            }
            set {
                this.dateofConvictionField = value;
            }
        }
        
        /// <remarks/>
        public string PlaceOfCrime {
            get {
                return this.placeOfCrimeField;
            }
            set {
                this.placeOfCrimeField = value;
            }
        }
        
        /// <remarks/>
        public string ArrestingAgencyName {
            get {
                return this.arrestingAgencyNameField;
            }
            set {
                this.arrestingAgencyNameField = value;
            }
        }
        
        /// <remarks/>
        public string ArrestingAgencyCaseID {
            get {
                return this.arrestingAgencyCaseIDField;
            }
            set {
                this.arrestingAgencyCaseIDField = value;
            }
        }
    }
}
