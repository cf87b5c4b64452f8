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
    public partial class JurisdictionType : SuperType {
        
        private TextType jurisdictionTextField;
        
        private TextType jurisdictionDescriptionTextField;
        
        private IDType jurisdictionIDField;
        
        private TextType jurisdictionDistrictTextField;
        
        private TextType locationCityNameField;
        
        private TextType locationCountyNameField;
        
        private string locationCountyCodeField;
        
        private TextType locationStateNameField;
        
        private string locationStateCodeCanadianProvinceField;
        
        private string locationStateCodeUSPostalServiceField;
        
        private string locationStateCodefips104InternationalField;
        
        private TextType locationCountryNameField;
        
        private string locationCountryCodefips104Field;
        
        private TextType jurisdictionRestrictionTextField;
        
        /// <remarks/>
        public TextType JurisdictionText {
            get {
                return this.jurisdictionTextField;
            }
            set {
                this.jurisdictionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType JurisdictionDescriptionText {
            get {
                return this.jurisdictionDescriptionTextField;
            }
            set {
                this.jurisdictionDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public IDType JurisdictionID {
            get {
                return this.jurisdictionIDField;
            }
            set {
                this.jurisdictionIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType JurisdictionDistrictText {
            get {
                return this.jurisdictionDistrictTextField;
            }
            set {
                this.jurisdictionDistrictTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocationCityName {
            get {
                return this.locationCityNameField;
            }
            set {
                this.locationCityNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocationCountyName {
            get {
                return this.locationCountyNameField;
            }
            set {
                this.locationCountyNameField = value;
            }
        }
        
        /// <remarks/>
        public string LocationCountyCode {
            get {
                return this.locationCountyCodeField;
            }
            set {
                this.locationCountyCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocationStateName {
            get {
                return this.locationStateNameField;
            }
            set {
                this.locationStateNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocationStateCode.CanadianProvince")]
        public string LocationStateCodeCanadianProvince {
            get {
                return this.locationStateCodeCanadianProvinceField;
            }
            set {
                this.locationStateCodeCanadianProvinceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocationStateCode.USPostalService")]
        public string LocationStateCodeUSPostalService {
            get {
                return this.locationStateCodeUSPostalServiceField;
            }
            set {
                this.locationStateCodeUSPostalServiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocationStateCode.fips10-4International")]
        public string LocationStateCodefips104International {
            get {
                return this.locationStateCodefips104InternationalField;
            }
            set {
                this.locationStateCodefips104InternationalField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocationCountryName {
            get {
                return this.locationCountryNameField;
            }
            set {
                this.locationCountryNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocationCountryCode.fips10-4")]
        public string LocationCountryCodefips104 {
            get {
                return this.locationCountryCodefips104Field;
            }
            set {
                this.locationCountryCodefips104Field = value;
            }
        }
        
        /// <remarks/>
        public TextType JurisdictionRestrictionText {
            get {
                return this.jurisdictionRestrictionTextField;
            }
            set {
                this.jurisdictionRestrictionTextField = value;
            }
        }
    }
}
