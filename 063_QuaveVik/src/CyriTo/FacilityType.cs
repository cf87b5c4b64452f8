namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class FacilityType : ComplexObjectType {
        
        private IdentificationType[] facilityIdentificationField;
        
        private ProperNameTextType[] facilityNameField;
        
        private TextType[] facilityCategoryTextField;
        
        private boolean[] facilityCommercialIndicatorField;
        
        private LocationType[] facilityLocationField;
        
        private ContactInformationType[] facilityContactInformationField;

        private ItemType[] facilityContainsItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FacilityIdentification", IsNullable=true)]
        public IdentificationType[] FacilityIdentification {
            get {
                return this.facilityIdentificationField;
            }
            set {
                this.facilityIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FacilityName", IsNullable=true)]
        public ProperNameTextType[] FacilityName {
            get {
                return this.facilityNameField;
            }
            set {
                this.facilityNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FacilityCategoryText", IsNullable=true)]
        public TextType[] FacilityCategoryText {
            get {
                return this.facilityCategoryTextField;
            }
            set {
                this.facilityCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FacilityCommercialIndicator", IsNullable=true)]
        public boolean[] FacilityCommercialIndicator {
            get {
                return this.facilityCommercialIndicatorField;
            }
            set {
                this.facilityCommercialIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FacilityLocation", IsNullable=true)]
        public LocationType[] FacilityLocation {
            get {
                return this.facilityLocationField;
            }
            set {
                this.facilityLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FacilityContactInformation", IsNullable=true)]
        public ContactInformationType[] FacilityContactInformation {
            get {
                return this.facilityContactInformationField;
            }
            set {
                this.facilityContactInformationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FacilityContainsItem", IsNullable=true)]
        public ItemType[] FacilityContainsItem {
            get {
                return this.facilityContainsItemField;
            }
            set {
                this.facilityContainsItemField = value;
            }
        }
    }
}
