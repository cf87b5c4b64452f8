namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class ArrestingOfficer {
        
        private string officerRankField;
        
        private string nameFirstField;
        
        private string nameMiddleField;
        
        private string nameLastField;
        
        private string nameSuffixField;
        
        private string officerBadgeNumberField;
        
        private byte[] officerSignatureField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OfficerRank {
            get {
                return this.officerRankField;
            }
            set {
                this.officerRankField = value;
            }
        }
        
        public string NameFirst {
            get {
                return this.nameFirstField;
            }
            set {
                this.nameFirstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameMiddle {
            get {
                return this.nameMiddleField;
            }
            set {
                this.nameMiddleField = value;
            }
        }
        
        public string NameLast {
            get {
                return this.nameLastField;
            }
            set {
                this.nameLastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameSuffix {
            get {
                return this.nameSuffixField;
            }
            set {
                this.nameSuffixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OfficerBadgeNumber {
            get {
                return this.officerBadgeNumberField;
            }
            set {
                this.officerBadgeNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] OfficerSignature {
            get {
                return this.officerSignatureField;
            }
            set {
                this.officerSignatureField = value;
            }
        }
    }
}
