using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;

namespace QuabeTix.DetailService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class EnforcementUnitType : OrganizationType {
        
        private TextType enforcementUnitNameField;
        
        private IDType enforcementUnitIDField;
        
        private IDType enforcementUnitNumberIDField;
        
        private IDType enforcementUnitBeatIDField;
        
        private IDType enforcementUnitSectionIDField;
        
        /// <remarks/>
        public TextType EnforcementUnitName {
            get {
                return this.enforcementUnitNameField;
            }
            set {
                this.enforcementUnitNameField = value;
            }
        }
        
        /// <remarks/>
        public IDType EnforcementUnitID {
            get {
                return this.enforcementUnitIDField;
            }
            set {
                this.enforcementUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType EnforcementUnitNumberID {
            get {
                return this.enforcementUnitNumberIDField;
            }
            set {
                this.enforcementUnitNumberIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType EnforcementUnitBeatID {
            get {
                return this.enforcementUnitBeatIDField;
            }
            set {
                this.enforcementUnitBeatIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType EnforcementUnitSectionID {
            get {
                return this.enforcementUnitSectionIDField;
            }
            set {
                this.enforcementUnitSectionIDField = value;
            }
        }
    }
}
