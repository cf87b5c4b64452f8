/*
 * Vehicle-record counterpart of the protocol container. Value always reads Items.Count, and each
 * entry serializes as a sibling recCallveh element. The constructor starts with an empty list, so
 * the count begins at zero.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
    public class CallVehicleRecordCount
    {
        private int _value;

        public CallVehicleRecordCount()
        {
            Items = new List<CallVehicleRecord>();
            Value = 0;
        }

        [XmlAttribute("Value")]
        public int Value
        {
            get { return _items.Count; }
            set { _value = value; }
        }

        [XmlElement("recCallveh")]
        public List<CallVehicleRecord> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        private List<CallVehicleRecord> _items;
    }
}
