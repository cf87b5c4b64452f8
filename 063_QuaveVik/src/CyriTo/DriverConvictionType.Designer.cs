namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class DriverConvictionType : ConvictionType {
        
        private CitationType[] driverConvictionCitationField;
        
        private object[] items1Field;
        
        private object[] items2Field;
        
        private object[] items3Field;
        
        private TextType[] driverConvictionOffenseDescriptionTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverConvictionCitation", IsNullable=true)]
        public CitationType[] DriverConvictionCitation {
            get {
                return this.driverConvictionCitationField;
            }
            set {
                this.driverConvictionCitationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverConvictionCMVCode", typeof(CMVCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverConvictionCMVText", typeof(TextType), IsNullable=true)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverConvictionHazMatCode", typeof(HazMatCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverConvictionHazMatText", typeof(TextType), IsNullable=true)]
        public object[] Items2 {
            get {
                return this.items2Field;
            }
            set {
                this.items2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverConvictionOffenseCode", typeof(DrivingOffenseCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverConvictionOffenseText", typeof(TextType), IsNullable=true)]
        public object[] Items3 {
            get {
                return this.items3Field;
            }
            set {
                this.items3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverConvictionOffenseDescriptionText", IsNullable=true)]
        public TextType[] DriverConvictionOffenseDescriptionText {
            get {
                return this.driverConvictionOffenseDescriptionTextField;
            }
            set {
                this.driverConvictionOffenseDescriptionTextField = value;
            }
        }
    }
}
