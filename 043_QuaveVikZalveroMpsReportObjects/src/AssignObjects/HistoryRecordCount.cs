/*
 * Wraps a list of history records for XML. Each record is written as a sibling recHistory element
 * with no enclosing list element, and the Value attribute reports the list's current count.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.ReportObjects.AssignObjects
{
    public class HistoryRecordCount
    {
        private List<HistoryRecord> _items;

        private int _value;

        public HistoryRecordCount()
        {
            Items = new List<HistoryRecord>();
            Value = 0;
        }

        [XmlAttribute("Value")]
        public int Value
        {
            get { return _items.Count; }
            // A value read from XML is stored but never returned. After reading, Value reflects
            // the records actually parsed: Value="5" with three recHistory elements reads back as
            // 3.
            set
            {
                _value = value;
            }
        }

        [XmlElement("recHistory")]
        public List<HistoryRecord> Items
        {
            get { return _items; }
            set { _items = value; }
        }
    }
}
