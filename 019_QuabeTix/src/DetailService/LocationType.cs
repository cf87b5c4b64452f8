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
    [XmlInclude(typeof(ResidenceType))]
    public partial class LocationType : SuperType
    {

        private TextType locationNameField;

        private TextType locationTypeTextField;

        private string locationTypeCodeField;

        private TextType locationDescriptionTextField;

        private TextType locationSurroundingAreaDescriptionTextField;

        private AddressType[] locationAddressField;

        private AddressGridType[] locationAddressGridField;

        private AreaType locationAreaField;

        private ContactInformationType[] locationContactInformationField;

        private CrossStreetType locationCrossStreetField;

        private HighwayType locationHighwayField;

        private TextType locationLandmarkTextField;

        private LocaleType locationLocaleField;

        private RelativeLocationType locationRelativeLocationField;

        private MeasureType locationElevationField;

        private GeographicCoordinateType locationGeographicCoordinateField;

        private MGRSCoordinateType locationMGRSCoordinateField;

        private UTMCoordinateType locationUTMCoordinateField;

        public LocationType()
        {
        }

        public TextType LocationName
        {
            get
            {
                return this.locationNameField;
            }
            set
            {
                this.locationNameField = value;
            }
        }

        public TextType LocationTypeText
        {
            get
            {
                return this.locationTypeTextField;
            }
            set
            {
                this.locationTypeTextField = value;
            }
        }

        public string LocationTypeCode
        {
            get
            {
                return this.locationTypeCodeField;
            }
            set
            {
                this.locationTypeCodeField = value;
            }
        }

        public TextType LocationDescriptionText
        {
            get
            {
                return this.locationDescriptionTextField;
            }
            set
            {
                this.locationDescriptionTextField = value;
            }
        }

        public TextType LocationSurroundingAreaDescriptionText
        {
            get
            {
                return this.locationSurroundingAreaDescriptionTextField;
            }
            set
            {
                this.locationSurroundingAreaDescriptionTextField = value;
            }
        }

        [XmlElement("LocationAddress")]
        public AddressType[] LocationAddress
        {
            get
            {
                return this.locationAddressField;
            }
            set
            {
                this.locationAddressField = value;
            }
        }

        [XmlElement("LocationAddressGrid")]
        public AddressGridType[] LocationAddressGrid
        {
            get
            {
                return this.locationAddressGridField;
            }
            set
            {
                this.locationAddressGridField = value;
            }
        }

        public AreaType LocationArea
        {
            get
            {
                return this.locationAreaField;
            }
            set
            {
                this.locationAreaField = value;
            }
        }

        [XmlElement("LocationContactInformation")]
        public ContactInformationType[] LocationContactInformation
        {
            get
            {
                return this.locationContactInformationField;
            }
            set
            {
                this.locationContactInformationField = value;
            }
        }

        public CrossStreetType LocationCrossStreet
        {
            get
            {
                return this.locationCrossStreetField;
            }
            set
            {
                this.locationCrossStreetField = value;
            }
        }

        public HighwayType LocationHighway
        {
            get
            {
                return this.locationHighwayField;
            }
            set
            {
                this.locationHighwayField = value;
            }
        }

        public TextType LocationLandmarkText
        {
            get
            {
                return this.locationLandmarkTextField;
            }
            set
            {
                this.locationLandmarkTextField = value;
            }
        }

        public LocaleType LocationLocale
        {
            get
            {
                return this.locationLocaleField;
            }
            set
            {
                this.locationLocaleField = value;
            }
        }

        public RelativeLocationType LocationRelativeLocation
        {
            get
            {
                return this.locationRelativeLocationField;
            }
            set
            {
                this.locationRelativeLocationField = value;
            }
        }

        public MeasureType LocationElevation
        {
            get
            {
                return this.locationElevationField;
            }
            set
            {
                this.locationElevationField = value;
            }
        }

        public GeographicCoordinateType LocationGeographicCoordinate
        {
            get
            {
                return this.locationGeographicCoordinateField;
            }
            set
            {
                this.locationGeographicCoordinateField = value;
            }
        }

        public MGRSCoordinateType LocationMGRSCoordinate
        {
            get
            {
                return this.locationMGRSCoordinateField;
            }
            set
            {
                this.locationMGRSCoordinateField = value;
            }
        }

        public UTMCoordinateType LocationUTMCoordinate
        {
            get
            {
                return this.locationUTMCoordinateField;
            }
            set
            {
                this.locationUTMCoordinateField = value;
            }
        }
    }
}
