namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class SubjectPhysicalDescription {
        
        private string personHeightMeasureField;
        
        private string personWeightMeasureField;
        
        private System.Nullable<NcicEyeColorEnum> personEyeColorCodeField;
        
        private bool personEyeColorCodeFieldSpecified;
        
        private System.Nullable<NcicHairColorEnum> personHairColorCodeField;
        
        private bool personHairColorCodeFieldSpecified;
        
        private System.Nullable<NcicSexCodeEnum> personSexCodeField;
        
        private bool personSexCodeFieldSpecified;
        
        private System.Nullable<NcicRaceCodeEnum> personRaceCodeField;
        
        private bool personRaceCodeFieldSpecified;
        
        private string[] scarMarkTattooField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string PersonHeightMeasure {
            get {
                return this.personHeightMeasureField;
            }
            set {
                this.personHeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string PersonWeightMeasure {
            get {
                return this.personWeightMeasureField;
            }
            set {
                this.personWeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NcicEyeColorEnum> PersonEyeColorCode {
            get {
                return this.personEyeColorCodeField;
            }
            set {
                this.personEyeColorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonEyeColorCodeSpecified {
            get {
                return this.personEyeColorCodeFieldSpecified;
            }
            set {
                this.personEyeColorCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NcicHairColorEnum> PersonHairColorCode {
            get {
                return this.personHairColorCodeField;
            }
            set {
                this.personHairColorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonHairColorCodeSpecified {
            get {
                return this.personHairColorCodeFieldSpecified;
            }
            set {
                this.personHairColorCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NcicSexCodeEnum> PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSexCodeSpecified {
            get {
                return this.personSexCodeFieldSpecified;
            }
            set {
                this.personSexCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<NcicRaceCodeEnum> PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonRaceCodeSpecified {
            get {
                return this.personRaceCodeFieldSpecified;
            }
            set {
                this.personRaceCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ScarMarkTattooType")]
        public string[] ScarMarkTattoo {
            get {
                return this.scarMarkTattooField;
            }
            set {
                this.scarMarkTattooField = value;
            }
        }
    }
}
