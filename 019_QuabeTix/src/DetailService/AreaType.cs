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
    public partial class AreaType : SuperType
    {

        private TextType areaDescriptionTextField;

        private TextType areaPolygonTextField;

        private GeographicCoordinateType[] areaPolygonGeographicCoordinateField;

        private TextType areaCircularTextField;

        private CircularRegionType areaCircularRegionField;

        private TextType areaGeographicCodeTextField;

        public AreaType() {
        }

        public TextType AreaDescriptionText
        {
            get
            {
                return this.areaDescriptionTextField;
            }
            set
            {
                this.areaDescriptionTextField = value;
            }
        }

        public TextType AreaPolygonText
        {
            get
            {
                return this.areaPolygonTextField;
            }
            set
            {
                this.areaPolygonTextField = value;
            }
        }

        [XmlElement("AreaPolygonGeographicCoordinate")]
        public GeographicCoordinateType[] AreaPolygonGeographicCoordinate
        {
            get
            {
                return this.areaPolygonGeographicCoordinateField;
            }
            set
            {
                this.areaPolygonGeographicCoordinateField = value;
            }
        }

        public TextType AreaCircularText
        {
            get
            {
                return this.areaCircularTextField;
            }
            set
            {
                this.areaCircularTextField = value;
            }
        }

        public CircularRegionType AreaCircularRegion
        {
            get
            {
                return this.areaCircularRegionField;
            }
            set
            {
                this.areaCircularRegionField = value;
            }
        }

        public TextType AreaGeographicCodeText
        {
            get
            {
                return this.areaGeographicCodeTextField;
            }
            set
            {
                this.areaGeographicCodeTextField = value;
            }
        }
    }
}
