/*
 * Plain wrapper types that each hold one string and expose it as an XML attribute named Value.
 * When another serialized type uses one of them as an element, XmlSerializer writes that element
 * carrying Value="..." and reads the attribute back into the property. Every wrapper has the same
 * shape and keeps its text exactly as given, with no parsing or checks.
 */
namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    public class CallPartyRecordPersonType
    {
        /// <summary>
        /// XmlSerializer maps this property to an attribute literally named Value on whatever
        /// element name the containing type gives the wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Starts as the empty string, so a freshly built wrapper serializes as Value="" rather
        /// than leaving the property null.
        /// </summary>
        private string _value = string.Empty;
    }

    public class CallPartyRecordLockedByID
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordLastNameSoundEx
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    /// <summary>
    /// The type is string, so any text is accepted here; nothing in this class limits the value to
    /// particular letters.
    /// </summary>
    public class CallPartyRecordStudentYN
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    /// <summary>
    /// Coordinates are kept as text, with no numeric parsing, range check or rounding; a value such
    /// as "-45.123456" goes out exactly as it was assigned.
    /// </summary>
    public class CallPartyRecordLatitude
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordLongitude
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordElevation
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordConfidence
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordUncertainty
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordStreetPreDir
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordStreetPostDir
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordNmsSearch
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    /// <summary>
    /// Held as a plain string with no format check, so the XML carries whatever text was assigned
    /// instead of a parsed Guid.
    /// </summary>
    public class CallPartyRecordGuid
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }

    public class CallPartyRecordVarPortion
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }
}
