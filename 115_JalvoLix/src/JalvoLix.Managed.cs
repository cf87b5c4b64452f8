namespace JalvoLix {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml;
    
    
    /// <summary>
    /// The data object list as managed classes: their state, and the work that the members in the
    /// Interop.JalvoLix files hand on to. Items, sub-items, columns, chunks and tags count from 1.
    /// Text forms: PIPE is one record per line ("\r\n"), fields split by "|"; MSG is the same
    /// fields with records split by character 1, so a list travels inside one message; ASCII is
    /// one line per record of quoted, comma-separated fields (export only); XML is a DOList
    /// document with one Item element (Key, Checked) per record and one SubItem element per
    /// column.
    /// </summary>
    public partial class DOListClass {
        
        internal const string MsgRecordDelimiter = "\u0001";
        
        private DOColumns _columns;
        private DOItems _listItems;
        private string[] _extTags = new string[0];
        private int _chunkSize;
        private int _nextChunk = 1;
        private int _sortColumn;
        private ENUM_DOLIST_SORT_ORDER _sortOrder;
        
        public event __DOList_DoSortProgressEventHandler DoSortProgress;
        
        public DOListClass() {
            Columns = new DOColumnsClass();
            ListItems = new DOItemsClass();
        }
        
        public virtual DOColumns Columns {
            get { return _columns; }
            set { _columns = value; }
        }
        
        /// <summary>
        /// The list answers its items' questions: how many columns a new item gets, and where a
        /// sorted add goes under the last sort.
        /// </summary>
        public virtual DOItems ListItems {
            get { return _listItems; }
            set {
                if (_listItems != null) {
                    _listItems.NeedColumnCount -= OnNeedColumnCount;
                    _listItems.NeedSortIndex -= OnNeedSortIndex;
                }
                _listItems = value;
                _listItems.NeedColumnCount += OnNeedColumnCount;
                _listItems.NeedSortIndex += OnNeedSortIndex;
            }
        }
        
        private List<DOItemClass> Items {
            get { return ((DOItemsClass)_listItems).Items; }
        }
        
        private int ChunkSize {
            get { return _chunkSize > 0 ? _chunkSize : Math.Max(Items.Count, 1); }
        }
        
        private void OnNeedColumnCount(ref int count) {
            count = ((DOColumnsClass)_columns).Items.Count;
        }
        
        private void OnNeedSortIndex(ref DOItem doiNew, ref int beforeIndex, ref int afterIndex) {
            DOItemClass item = (DOItemClass)doiNew;
            int at = Items.FindIndex(other => Compare(item, other) < 0);
            if (at >= 0)
                beforeIndex = at + 1;
        }
        
        private int Compare(DOItemClass x, DOItemClass y) {
            int result = string.Compare(x.SortText(_sortColumn), y.SortText(_sortColumn), StringComparison.OrdinalIgnoreCase);
            return _sortOrder == ENUM_DOLIST_SORT_ORDER.ensoDescending ? -result : result;
        }
        
        private void SortBy(int columnIndex, ENUM_DOLIST_SORT_ORDER sortOrder) {
            _sortColumn = columnIndex;
            _sortOrder = sortOrder;
            List<DOItemClass> sorted = Items.OrderBy(item => item, Comparer<DOItemClass>.Create(Compare)).ToList();
            Items.Clear();
            Items.AddRange(sorted);
            if (DoSortProgress != null)
                DoSortProgress();
        }
        
        private string ExportAs(ENUM_DOLIST_EXPORT_METHOD method, bool extendedData, int startItem, int endItem, bool extendedTags) {
            DOItemsClass items = (DOItemsClass)_listItems;
            switch (method) {
                case ENUM_DOLIST_EXPORT_METHOD.enemASCIIDelimited:
                    return items.Text("\r\n", "", "\"", ",", "\"", "", extendedData, startItem, endItem, extendedTags);
                case ENUM_DOLIST_EXPORT_METHOD.enemPIPEDelimited:
                    return items.Text("\r\n", "", "", "|", "", "", extendedData, startItem, endItem, extendedTags);
                case ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited:
                    return items.Text(MsgRecordDelimiter, "", "", "|", "", "", extendedData, startItem, endItem, extendedTags);
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("DOList"));
            XmlElement columns = (XmlElement)root.AppendChild(doc.CreateElement("Columns"));
            foreach (DOColumn column in ((DOColumnsClass)_columns).Items)
                ((XmlElement)columns.AppendChild(doc.CreateElement("Column"))).SetAttribute("Caption", column.get_Caption());
            XmlElement list = (XmlElement)root.AppendChild(doc.CreateElement("Items"));
            foreach (DOItemClass item in items.Range(startItem, endItem)) {
                XmlElement element = (XmlElement)list.AppendChild(doc.CreateElement("Item"));
                element.SetAttribute("Key", item.get_Key());
                element.SetAttribute("Checked", item.get_Checked() ? "1" : "0");
                foreach (string value in item.SubItems)
                    element.AppendChild(doc.CreateElement("SubItem")).InnerText = value;
            }
            return doc.OuterXml;
        }
        
        private bool ImportAs(ENUM_DOLIST_IMPORT_METHOD method, string data) {
            DOItemsClass items = (DOItemsClass)_listItems;
            if (method == ENUM_DOLIST_IMPORT_METHOD.enimPIPEDelimited)
                return items.PutText(data, "\r\n", "|", false, false);
            if (method == ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited)
                return items.PutText(data, MsgRecordDelimiter, "|", false, false);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(data);
            items.Items.Clear();
            foreach (XmlElement element in doc.SelectNodes("/DOList/Items/Item")) {
                string key = element.GetAttribute("Key");
                object[] values = element.SelectNodes("SubItem").Cast<XmlNode>().Select(node => (object)node.InnerText).ToArray();
                DOItem item = items.Add(ref key, ref values);
                bool isChecked = element.GetAttribute("Checked") == "1";
                item.set_Checked(ref isChecked);
            }
            return true;
        }
        
        private DOList Subset(IEnumerable<DOItemClass> items) {
            DOListClass list = new DOListClass();
            list.CopyLayout(this);
            foreach (DOItemClass item in items)
                ((DOItemsClass)list._listItems).Insert(item.Copy(), list.Items.Count);
            return list;
        }
        
        private void CopyLayout(DOListClass source) {
            DOColumnsClass columns = new DOColumnsClass();
            foreach (DOColumn column in ((DOColumnsClass)source._columns).Items) {
                DOColumn copy = new DOColumnClass();
                DOColumn from = column;
                copy.Clone(ref from);
                columns.Items.Add(copy);
            }
            Columns = columns;
            _extTags = (string[])source._extTags.Clone();
        }
        
        private void AppendFrom(DOListClass source, int firstItem, int lastItem) {
            foreach (DOItemClass item in ((DOItemsClass)source._listItems).Range(firstItem, lastItem).ToList())
                ((DOItemsClass)_listItems).Insert(item.Copy(), Items.Count);
        }
    }
    
    public partial class DOItemsClass {
        
        internal readonly List<DOItemClass> Items = new List<DOItemClass>();
        private readonly DoItemEvents _itemEvents = new DoItemEventsClass();
        
        public event __DOItems_NeedColumnCountEventHandler NeedColumnCount;
        public event __DOItems_NeedSortIndexEventHandler NeedSortIndex;
        public event __DOItems_ItemCheckedChangeEventHandler ItemCheckedChange;
        
        public DOItemsClass() {
            _itemEvents.CheckedChanged += OnItemCheckedChanged;
        }
        
        public virtual int Count {
            get { return Items.Count; }
        }
        
        public virtual DOItem this[int Index] {
            get { return Items[Index - 1]; }
        }
        
        public virtual DOItem Add(ref string Key, ref object[] SubItems) {
            return AddNew(Key, SubItems, false);
        }
        
        public virtual DOItem AddSorted(ref string Key, ref object[] SubItems) {
            return AddNew(Key, SubItems, true);
        }
        
        private void OnItemCheckedChanged() {
            if (ItemCheckedChange != null)
                ItemCheckedChange();
        }
        
        /// <summary>
        /// A new item gets one sub-item per value, and at least as many as its list has columns.
        /// </summary>
        private DOItem AddNew(string key, object[] subItems, bool sorted) {
            int columns = 0;
            if (NeedColumnCount != null)
                NeedColumnCount(ref columns);
            DOItem item = new DOItemClass();
            ((DOItemClass)item).Fill(key, subItems.Select(value => Convert.ToString(value)), Math.Max(columns, subItems.Length));
            if (sorted)
                AddExistingItemSorted(ref item);
            else
                Insert((DOItemClass)item, Items.Count);
            return item;
        }
        
        internal void Insert(DOItemClass item, int at) {
            item.Owner = this;
            item.Events = _itemEvents;
            Items.Insert(at, item);
        }
        
        internal IEnumerable<DOItemClass> Range(int startItem, int endItem) {
            int first = Math.Max(startItem, 1);
            int last = endItem > 0 ? Math.Min(endItem, Items.Count) : Items.Count;
            return Items.Skip(first - 1).Take(Math.Max(last - first + 1, 0));
        }
        
        private DOItem Find(string value, ENUM_DOITEMS_SEARCH_METHOD method, int startIndex, int columnIndex) {
            foreach (DOItemClass item in Range(startIndex, 0)) {
                bool found;
                if (method == ENUM_DOITEMS_SEARCH_METHOD.ensmKey)
                    found = item.get_Key() == value;
                else if (method == ENUM_DOITEMS_SEARCH_METHOD.ensmTag)
                    found = item.ExtTags.Contains(value);
                else if (columnIndex > 0)
                    found = columnIndex <= item.SubItems.Length && item.SubItems[columnIndex - 1] == value;
                else
                    found = item.SubItems.Contains(value);
                if (found)
                    return item;
            }
            return null;
        }
        
        internal string Text(string recordDelimiter, string startRecord, string startField, string fieldDelimiter, string endField, string endRecord, bool extendedData, int startItem, int endItem, bool extendedTags) {
            return string.Join(recordDelimiter, Range(startItem, endItem).Select(item => item.Text(startRecord, startField, fieldDelimiter, endField, endRecord, extendedData, extendedTags)));
        }
        
        /// <summary>
        /// Replaces the items with one per record of the text; empty records are skipped.
        /// </summary>
        internal bool PutText(string data, string recordDelimiter, string fieldDelimiter, bool extendedData, bool extendedTags) {
            int columns = 0;
            if (NeedColumnCount != null)
                NeedColumnCount(ref columns);
            Items.Clear();
            foreach (string record in data.Split(new[] { recordDelimiter }, StringSplitOptions.RemoveEmptyEntries)) {
                DOItemClass item = new DOItemClass();
                item.PutFields(record.Split(new[] { fieldDelimiter }, StringSplitOptions.None), extendedData, extendedTags, columns);
                Insert(item, Items.Count);
            }
            return true;
        }
    }
    
    public partial class DOItemClass {
        
        private string _key = string.Empty;
        private bool _checked;
        internal string[] SubItems = new string[0];
        internal string[] ExtTags = new string[0];
        internal DOItemsClass Owner;
        internal DoItemEvents Events;
        
        public virtual int Index {
            get { return Owner == null ? 0 : Owner.Items.IndexOf(this) + 1; }
        }
        
        internal static void Resize(ref string[] values, int count) {
            int old = values.Length;
            Array.Resize(ref values, count);
            for (int i = old; i < count; i++)
                values[i] = string.Empty;
        }
        
        internal void Fill(string key, IEnumerable<string> values, int count) {
            _key = key;
            SubItems = values.ToArray();
            Resize(ref SubItems, Math.Max(count, SubItems.Length));
        }
        
        internal DOItemClass Copy() {
            DOItemClass copy = new DOItemClass();
            DOItem from = this;
            copy.Clone(ref from);
            return copy;
        }
        
        internal string SortText(int columnIndex) {
            return columnIndex == 0 ? _key : columnIndex <= SubItems.Length ? SubItems[columnIndex - 1] : string.Empty;
        }
        
        /// <summary>
        /// The fields of one record: key and checked flag (extended data), then the number of tags
        /// and the tags (extended tags), then the sub-items.
        /// </summary>
        private IEnumerable<string> Fields(bool extendedData, bool extendedTags) {
            IEnumerable<string> fields = SubItems;
            if (extendedTags)
                fields = new[] { ExtTags.Length.ToString() }.Concat(ExtTags).Concat(fields);
            if (extendedData)
                fields = new[] { _key, _checked ? "1" : "0" }.Concat(fields);
            return fields;
        }
        
        internal string Text(string startRecord, string startField, string fieldDelimiter, string endField, string endRecord, bool extendedData, bool extendedTags) {
            return startRecord + string.Join(fieldDelimiter, Fields(extendedData, extendedTags).Select(field => startField + field + endField)) + endRecord;
        }
        
        internal void PutFields(string[] fields, bool extendedData, bool extendedTags, int columns) {
            int next = 0;
            if (extendedData) {
                _key = fields[0];
                _checked = fields[1] == "1";
                next = 2;
            }
            if (extendedTags) {
                int tags = int.Parse(fields[next]);
                ExtTags = fields.Skip(next + 1).Take(tags).ToArray();
                next += tags + 1;
            }
            Fill(_key, fields.Skip(next), columns);
        }
    }
    
    public partial class DOColumnsClass {
        
        internal readonly List<DOColumn> Items = new List<DOColumn>();
        
        public event __DOColumns_NeedItemCountEventHandler NeedItemCount;
    }
    
    public partial class DOColumnClass {
        
        internal string _caption = string.Empty;
        internal string Tag = string.Empty;
        private string[] _extTags = new string[0];
    }
    
    public partial class DoItemEventsClass {
        
        public event __DoItemEvents_CheckedChangedEventHandler CheckedChanged;
    }
}
