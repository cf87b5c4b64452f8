// The JXDM 3.0.3 numeric base types that the generated Detail types use and no file held: a number in
// the element text; measures carry their unit as the measureUnitText attribute (as RangeMeasureType does).
namespace QuabeTix.DetailService {

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AmountType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuantityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PercentageType))]
    public class NumericType {
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LengthMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WeightMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AgeMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrugMeasurementType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelativeLocationHeadingType))]
    public class MeasureType : NumericType {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string measureUnitText { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonHeightMeasureType))]
    public class LengthMeasureType : MeasureType { }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class PersonHeightMeasureType : LengthMeasureType { }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonWeightMeasureType))]
    public class WeightMeasureType : MeasureType { }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class PersonWeightMeasureType : WeightMeasureType { }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class AgeMeasureType : MeasureType { }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class DrugMeasurementType : MeasureType { }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class RelativeLocationHeadingType : MeasureType { }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class AmountType : NumericType {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string currencyText { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class QuantityType : NumericType { }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class PercentageType : NumericType { }
}
