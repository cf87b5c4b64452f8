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
    public partial class LatitudeCoordinateType : SuperType
    {

        private decimal latitudeDegreeValueField;

        private bool latitudeDegreeValueFieldSpecified;

        private decimal latitudeMinuteValueField;

        private bool latitudeMinuteValueFieldSpecified;

        private decimal latitudeSecondValueField;

        private bool latitudeSecondValueFieldSpecified;

        public LatitudeCoordinateType()
        {
        }

        public decimal LatitudeDegreeValue
        {
            get
            {
                return this.latitudeDegreeValueField;
            }
            set
            {
                this.latitudeDegreeValueField = value;
            }
        }

        [XmlIgnore()]
        public bool LatitudeDegreeValueSpecified
        {
            get
            {
                return this.latitudeDegreeValueFieldSpecified;
            }
            set
            {
                this.latitudeDegreeValueFieldSpecified = value;
            }
        }

        public decimal LatitudeMinuteValue
        {
            get
            {
                return this.latitudeMinuteValueField;
            }
            set
            {
                this.latitudeMinuteValueField = value;
            }
        }

        [XmlIgnore()]
        public bool LatitudeMinuteValueSpecified
        {
            get
            {
                return this.latitudeMinuteValueFieldSpecified;
            }
            set
            {
                this.latitudeMinuteValueFieldSpecified = value;
            }
        }

        public decimal LatitudeSecondValue
        {
            get
            {
                return this.latitudeSecondValueField;
            }
            set
            {
                this.latitudeSecondValueField = value;
            }
        }

        [XmlIgnore()]
        public bool LatitudeSecondValueSpecified
        {
            get
            {
                return this.latitudeSecondValueFieldSpecified;
            }
            set
            {
                this.latitudeSecondValueFieldSpecified = value;
            }
        }
    }
}
