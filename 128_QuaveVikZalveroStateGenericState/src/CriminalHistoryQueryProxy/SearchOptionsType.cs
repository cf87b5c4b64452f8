namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class SearchOptionsType : ComplexObjectType {
        
        private bool searchCOLLECTIndicatorField;
        
        private bool searchDEPIndicatorField;
        
        private bool searchDMVIndicatorField;
        
        private bool searchInterpolIndicatorField;
        
        private bool searchNCICIndicatorField;
        
        private bool searchNLETSIndicatorField;
        
        private bool searchPRAWNIndicatorField;
        
        private bool searchWeaponsIndicatorField;
        
        private bool relatedSearchHitIndicatorField;
        
        public bool SearchCOLLECTIndicator {
            get {
                return this.searchCOLLECTIndicatorField;
            }
            set {
                this.searchCOLLECTIndicatorField = value;
            }
        }
        
        public bool SearchDEPIndicator {
            get {
                return this.searchDEPIndicatorField;
            }
            set {
                this.searchDEPIndicatorField = value;
            }
        }
        
        public bool SearchDMVIndicator {
            get {
                return this.searchDMVIndicatorField;
            }
            set {
                this.searchDMVIndicatorField = value;
            }
        }
        
        public bool SearchInterpolIndicator {
            get {
                return this.searchInterpolIndicatorField;
            }
            set {
                this.searchInterpolIndicatorField = value;
            }
        }
        
        public bool SearchNCICIndicator {
            get {
                return this.searchNCICIndicatorField;
            }
            set {
                this.searchNCICIndicatorField = value;
            }
        }
        
        public bool SearchNLETSIndicator {
            get {
                return this.searchNLETSIndicatorField;
            }
            set {
                this.searchNLETSIndicatorField = value;
            }
        }
        
        public bool SearchPRAWNIndicator {
            get {
                return this.searchPRAWNIndicatorField;
            }
            set {
                this.searchPRAWNIndicatorField = value;
            }
        }
        
        public bool SearchWeaponsIndicator {
            get {
                return this.searchWeaponsIndicatorField;
            }
            set {
                this.searchWeaponsIndicatorField = value;
            }
        }
        
        public bool RelatedSearchHitIndicator {
            get {
                return this.relatedSearchHitIndicatorField;
            }
            set {
                this.relatedSearchHitIndicatorField = value;
            }
        }
    }
}
