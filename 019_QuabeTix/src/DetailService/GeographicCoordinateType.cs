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
    public partial class GeographicCoordinateType : SuperType
    {

        private IDType geographicCoordinateSystemIDField;

        private IDType geographicDatumIDField;

        private LatitudeCoordinateType geographicCoordinateLatitudeField;

        private LongitudeCoordinateType geographicCoordinateLongitudeField;

        public GeographicCoordinateType()
        {
        }

        public IDType GeographicCoordinateSystemID
        {
            get
            {
                return this.geographicCoordinateSystemIDField;
            }
            set
            {
                this.geographicCoordinateSystemIDField = value;
            }
        }

        public IDType GeographicDatumID
        {
            get
            {
                return this.geographicDatumIDField;
            }
            set
            {
                this.geographicDatumIDField = value;
            }
        }

        public LatitudeCoordinateType GeographicCoordinateLatitude
        {
            get
            {
                return this.geographicCoordinateLatitudeField;
            }
            set
            {
                this.geographicCoordinateLatitudeField = value;
            }
        }

        public LongitudeCoordinateType GeographicCoordinateLongitude
        {
            get
            {
                return this.geographicCoordinateLongitudeField;
            }
            set
            {
                this.geographicCoordinateLongitudeField = value;
            }
        }
    }
}
