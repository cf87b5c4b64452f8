namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Address {
        
        private string rOLE_TYPEField;
        
        private string aDDR_TYPEField;
        
        private string aDDR_HOMELESSField;
        
        private string aDDR_UNKNOWNField;
        
        private string aDDR_SOURCEField;
        
        private string aDDR_SINGLE_LINEField;
        
        private string aDDR_NOTESField;
        
        private string aRR_MUNICIPALITY_GRIDField;
        
        private string aDDR_APTField;
        
        private string aDDR_CITYField;
        
        private string aDDR_STATEField;
        
        private string aDDR_ZIPField;
        
        private string aDDR_COUNTRYField;
        
        private string aDDR_IN_CARE_OFField;

        private Phone[] phoneField;
        
        private AddressCoordinate[] coordinateField;
        
        private AddressGPSPoint[] gPSPointField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ROLE_TYPE {
            get {
                return this.rOLE_TYPEField;
            }
            set {
                this.rOLE_TYPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_TYPE {
            get {
                return this.aDDR_TYPEField;
            }
            set {
                this.aDDR_TYPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_HOMELESS {
            get {
                return this.aDDR_HOMELESSField;
            }
            set {
                this.aDDR_HOMELESSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_UNKNOWN {
            get {
                return this.aDDR_UNKNOWNField;
            }
            set {
                this.aDDR_UNKNOWNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_SOURCE {
            get {
                return this.aDDR_SOURCEField;
            }
            set {
                this.aDDR_SOURCEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_SINGLE_LINE {
            get {
                return this.aDDR_SINGLE_LINEField;
            }
            set {
                this.aDDR_SINGLE_LINEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_NOTES {
            get {
                return this.aDDR_NOTESField;
            }
            set {
                this.aDDR_NOTESField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_MUNICIPALITY_GRID {
            get {
                return this.aRR_MUNICIPALITY_GRIDField;
            }
            set {
                this.aRR_MUNICIPALITY_GRIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_APT {
            get {
                return this.aDDR_APTField;
            }
            set {
                this.aDDR_APTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_CITY {
            get {
                return this.aDDR_CITYField;
            }
            set {
                this.aDDR_CITYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_STATE {
            get {
                return this.aDDR_STATEField;
            }
            set {
                this.aDDR_STATEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_ZIP {
            get {
                return this.aDDR_ZIPField;
            }
            set {
                this.aDDR_ZIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_COUNTRY {
            get {
                return this.aDDR_COUNTRYField;
            }
            set {
                this.aDDR_COUNTRYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDR_IN_CARE_OF {
            get {
                return this.aDDR_IN_CARE_OFField;
            }
            set {
                this.aDDR_IN_CARE_OFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Phone")]
        public Phone[] Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Coordinate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AddressCoordinate[] Coordinate {
            get {
                return this.coordinateField;
            }
            set {
                this.coordinateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GPSPoint", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AddressGPSPoint[] GPSPoint {
            get {
                return this.gPSPointField;
            }
            set {
                this.gPSPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
