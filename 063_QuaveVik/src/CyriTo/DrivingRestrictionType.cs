namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class DrivingRestrictionType : ComplexObjectType {

        private DrivingRestrictionCodeType[] itemsField;
        
        private TextType[] drivingRestrictionDescriptionTextField;
        
        private DateType[] drivingRestrictionEndDateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingRestrictionCode", IsNullable=true)]
        public DrivingRestrictionCodeType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingRestrictionDescriptionText", IsNullable=true)]
        public TextType[] DrivingRestrictionDescriptionText {
            get {
                return this.drivingRestrictionDescriptionTextField;
            }
            set {
                this.drivingRestrictionDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingRestrictionEndDate", IsNullable=true)]
        public DateType[] DrivingRestrictionEndDate {
            get {
                return this.drivingRestrictionEndDateField;
            }
            set {
                this.drivingRestrictionEndDateField = value;
            }
        }
    }
}
