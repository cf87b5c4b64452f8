using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService
{

    [GeneratedCode("System.Xml", "4.7.2053.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class AddressType : SuperType
    {

        private TextType addressFullTextField;

        private BuildingType locationBuildingField;

        private StreetType[] locationStreetField;

        private TextType locationSecondaryUnitTextField;

        private TextType addressRouteNameField;

        private TextType addressMailDeliveryUnitTextField;

        private TextType locationCityNameField;

        private TextType locationCountyNameField;

        private string locationCountyCodeField;

        private TextType locationStateNameField;

        private string locationStateCodeCanadianProvinceField;

        private string locationStateCodeUSPostalServiceField;

        private string locationStateCodefips104InternationalField;

        private IDType locationPostalCodeIDField;

        private IDType locationPostalCodeExtensionIDField;

        private TextType locationCountryNameField;

        private string locationCountryCodefips104Field;

        private AddressComponentType addressOtherField;

        public AddressType()
        {
        }

        public TextType AddressFullText
        {
            get
            {
                return this.addressFullTextField;
            }
            set
            {
                this.addressFullTextField = value;
            }
        }

        public BuildingType LocationBuilding
        {
            get
            {
                return this.locationBuildingField;
            }
            set
            {
                this.locationBuildingField = value;
            }
        }

        [XmlElement("LocationStreet")]
        public StreetType[] LocationStreet
        {
            get
            {
                return this.locationStreetField;
            }
            set
            {
                this.locationStreetField = value;
            }
        }

        public TextType LocationSecondaryUnitText
        {
            get
            {
                return this.locationSecondaryUnitTextField;
            }
            set
            {
                this.locationSecondaryUnitTextField = value;
            }
        }

        public TextType AddressRouteName
        {
            get
            {
                return this.addressRouteNameField;
            }
            set
            {
                this.addressRouteNameField = value;
            }
        }

        public TextType AddressMailDeliveryUnitText
        {
            get
            {
                return this.addressMailDeliveryUnitTextField;
            }
            set
            {
                this.addressMailDeliveryUnitTextField = value;
            }
        }

        public TextType LocationCityName
        {
            get
            {
                return this.locationCityNameField;
            }
            set
            {
                this.locationCityNameField = value;
            }
        }

        public TextType LocationCountyName
        {
            get
            {
                return this.locationCountyNameField;
            }
            set
            {
                this.locationCountyNameField = value;
            }
        }

        public string LocationCountyCode
        {
            get
            {
                return this.locationCountyCodeField;
            }
            set
            {
                this.locationCountyCodeField = value;
            }
        }

        public TextType LocationStateName
        {
            get
            {
                return this.locationStateNameField;
            }
            set
            {
                this.locationStateNameField = value;
            }
        }

        [XmlElement("LocationStateCode.CanadianProvince")]
        public string LocationStateCodeCanadianProvince
        {
            get
            {
                return this.locationStateCodeCanadianProvinceField;
            }
            set
            {
                this.locationStateCodeCanadianProvinceField = value;
            }
        }

        [XmlElement("LocationStateCode.USPostalService")]
        public string LocationStateCodeUSPostalService
        {
            get
            {
                return this.locationStateCodeUSPostalServiceField;
            }
            set
            {
                this.locationStateCodeUSPostalServiceField = value;
            }
        }

        [XmlElement("LocationStateCode.fips10-4International")]
        public string LocationStateCodefips104International
        {
            get
            {
                return this.locationStateCodefips104InternationalField;
            }
            set
            {
                this.locationStateCodefips104InternationalField = value;
            }
        }

        public IDType LocationPostalCodeID
        {
            get
            {
                return this.locationPostalCodeIDField;
            }
            set
            {
                this.locationPostalCodeIDField = value;
            }
        }

        public IDType LocationPostalCodeExtensionID
        {
            get
            {
                return this.locationPostalCodeExtensionIDField;
            }
            set
            {
                this.locationPostalCodeExtensionIDField = value;
            }
        }

        public TextType LocationCountryName
        {
            get
            {
                return this.locationCountryNameField;
            }
            set
            {
                this.locationCountryNameField = value;
            }
        }

        [XmlElement("LocationCountryCode.fips10-4")]
        public string LocationCountryCodefips104
        {
            get
            {
                return this.locationCountryCodefips104Field;
            }
            set
            {
                this.locationCountryCodefips104Field = value;
            }
        }

        public AddressComponentType AddressOther
        {
            get
            {
                return this.addressOtherField;
            }
            set
            {
                this.addressOtherField = value;
            }
        }
    }
}
