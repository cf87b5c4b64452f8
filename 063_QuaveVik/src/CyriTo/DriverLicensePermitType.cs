namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class DriverLicensePermitType : DriverLicenseBaseType {
        
        private TextType[] driverLicensePermitClassificationTextField;
        
        private object[] items1Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicensePermitClassificationText", IsNullable=true)]
        public TextType[] DriverLicensePermitClassificationText {
            get {
                return this.driverLicensePermitClassificationTextField;
            }
            set {
                this.driverLicensePermitClassificationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverLicensePermitStatusCode", typeof(DrivingStatusCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("DriverLicensePermitStatusText", typeof(TextType), IsNullable=true)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
    }
}
