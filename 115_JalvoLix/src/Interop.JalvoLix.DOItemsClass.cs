/*
 * Manages an ordered list of DOItemClass objects in Items; COM callers address positions 1-based,
 * and they are converted to zero-based positions inside. New items come from Add, AddSorted and
 * QuickAdd, which all call AddNew and differ only in the sort flag and the sub-item list they
 * pass. An existing item is placed through AddExistingItem, and AddExistingItemSorted first lets
 * the NeedSortIndex handler choose the slot. Searching and text export and import are forwarded to
 * Find, Text and PutText, while Remove, Clear and SwapItems act on Items directly.
 */
namespace JalvoLix
{
    /// <summary>
    /// Collection of items, a managed class under the component's GUID. ComSourceInterfaces names
    /// __DOItems as the event source. Its string is a null-separated list closed by a double null,
    /// so any further source name goes before the final "\0\0". Implementing __DOItems_Event is
    /// what lets managed code attach handlers.
    /// </summary>
    [System.Runtime.InteropServices.Guid("167887C3-C9F9-4FCF-A117-AF1EF39B8D9C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("JalvoLix.__DOItems\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class DOItemsClass : _DOItems, DOItems, __DOItems_Event
    {
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual DOItem Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Key, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] params object[] SubItems)
        {
            // Passes false as the third argument to AddNew, and AddSorted is the same call with
            // true. The params array lets callers pass any number of sub-item values, which arrive
            // as objects.
            return AddNew(Key, SubItems, false);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        public virtual void AddExistingItemSorted([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOItem newitem)
        {
            // Both positions start at 0, meaning no preference. If no NeedSortIndex handler is
            // attached they stay 0, and AddExistingItem appends the item at the end.
            int before = 0, after = 0;
            if (NeedSortIndex != null)
                NeedSortIndex(ref newitem, ref before, ref after);
            AddExistingItem(ref newitem, ref before, ref after);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual DOItem AddSorted([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Key, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] params object[] SubItems)
        {
            return AddNew(Key, SubItems, true);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        public virtual void AddExistingItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOItem newitem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int BeforeIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int AfterIndex)
        {
            // A positive BeforeIndex takes priority: BeforeIndex 3 gives position 2, ahead of the
            // third item. Otherwise a positive AfterIndex is used as is, so AfterIndex 3 gives
            // position 3, just after the third item. When both are 0 or less, the position is
            // Items.Count, the end of the list. The cast requires newitem to be a DOItemClass.
            Insert((DOItemClass)newitem, BeforeIndex > 0 ? BeforeIndex - 1 : AfterIndex > 0 ? AfterIndex : Items.Count);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        public virtual void Clear()
        {
            // Empties the list without raising any event here. Item objects still referenced
            // elsewhere stay valid objects.
            Items.Clear();
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual DOItem FindItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string SearchValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref ENUM_DOITEMS_SEARCH_METHOD SearchMethod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] ref int StartIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int ColumnIndex)
        {
            // SearchMethod is passed through as an ENUM_DOITEMS_SEARCH_METHOD value. For COM
            // callers StartIndex defaults to 1 and ColumnIndex defaults to 0.
            return Find(SearchValue, SearchMethod, StartIndex, ColumnIndex);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string GetASCIIDelimited([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("\r\n")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string RecordDelimiter, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string StartRecord, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string StartField, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("|")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FieldDelimiter, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string EndField, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string EndRecord, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] ref int StartItemNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int EndItemNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedTags)
        {
            // The record delimiter defaults to CR LF and the field delimiter to "|". StartItemNum
            // 1 and EndItemNum 0 are the defaults, and Text decides how that range is applied.
            return Text(RecordDelimiter, StartRecord, StartField, FieldDelimiter, EndField, EndRecord, IncludeExtendedData, StartItemNum, EndItemNum, IncludeExtendedTags);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        public virtual bool PutPIPEDelimited([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string RecDataStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("\r\n")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string RecordDelimiter, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("|")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FieldDelimiter, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedTags)
        {
            // The boolean result comes from PutText, whereas DOItemClass.PutPIPEDelimited returns
            // true once parsing returns.
            return PutText(RecDataStr, RecordDelimiter, FieldDelimiter, IncludeExtendedData, IncludeExtendedTags);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual DOItem QuickAdd([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Key)
        {
            // Passes an empty sub-item array and the unsorted flag, so QuickAdd acts like Add
            // called with only a key.
            return AddNew(Key, new object[0], false);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        public virtual void Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index)
        {
            // Index is 1-based, so Remove(1) drops the first item and every later item moves up
            // one position. To remove several items by index, work from the highest index down.
            Items.RemoveAt(Index - 1);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        public virtual void SwapItems([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index2)
        {
            // The first item is held in a local before its slot is overwritten. When Index1 equals
            // Index2 the list ends up unchanged.
            DOItemClass first = Items[Index1 - 1];
            Items[Index1 - 1] = Items[Index2 - 1];
            Items[Index2 - 1] = first;
        }
    }
}
