/*
 * Represents a list with its own extension tags and items, and supports export, import, subsets,
 * chunked reading, appending, cloning and sorting. Most methods unpack COM arguments and forward
 * them to ExportAs, ImportAs, Subset, AppendFrom, CopyLayout and SortBy. Chunked reading keeps its
 * state in _nextChunk: GetChunk sets it to the chunk after the one returned, GetNextChunk reads
 * it, and SetChunkSize resets it to 1. Callers should therefore set the chunk size before walking
 * the chunks with GetNextChunk.
 */
namespace JalvoLix
{
    /// <summary>
    /// List class, a managed class under the component's GUID. Events come from __DOList and are
    /// attached through __DOList_Event.
    /// </summary>
    [System.Runtime.InteropServices.Guid("D8AC84E1-096C-4913-AF11-227034420815")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("JalvoLix.__DOList\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class DOListClass : _DOList, DOList, __DOList_Event
    {
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual void set_ExtTags([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p1)
        {
            // Index is 1-based, as on items, so Index 1 is _extTags[0].
            _extTags[Index - 1] = p1;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string get_ExtTags([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index)
        {
            return _extTags[Index - 1];
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        public virtual void SetTotalExtTags([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Total)
        {
            // Uses the same static Resize as DOItemClass, so list and item tag arrays are sized
            // the same way.
            DOItemClass.Resize(ref _extTags, Total);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string GetDelimitedData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] ref int ItemStartNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int ItemEndNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedTags)
        {
            // Same as Export with the method fixed to enemPIPEDelimited. ItemStartNum 1 and
            // ItemEndNum 0 are the COM defaults.
            return ExportAs(ENUM_DOLIST_EXPORT_METHOD.enemPIPEDelimited, IncludeExtendedData, ItemStartNum, ItemEndNum, IncludeExtendedTags);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string Export([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref ENUM_DOLIST_EXPORT_METHOD ExportMethod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] ref int ItemStartNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int ItemEndNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] ref bool IncludeExtendedTags)
        {
            return ExportAs(ExportMethod, IncludeExtendedData, ItemStartNum, ItemEndNum, IncludeExtendedTags);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        public virtual bool Import([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref ENUM_DOLIST_IMPORT_METHOD ImportMethod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string DataStr)
        {
            // Returns the boolean from ImportAs unchanged. In this enum enimPIPEDelimited is 0,
            // while enemPIPEDelimited is 1 in the export enum, so a value from one enum cannot be
            // reused for the other.
            return ImportAs(ImportMethod, DataStr);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual DOList GetCheckedItems()
        {
            // FindAll keeps list order and calls get_Checked on each item, so the new list holds
            // the checked items in their current order. If nothing is checked, Subset receives an
            // empty list.
            return Subset(Items.FindAll(item => item.get_Checked()));
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual DOList GetChunk([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int ChunkIndex)
        {
            // _nextChunk is set before the chunk is built, so after GetChunk(2) the next
            // GetNextChunk asks for chunk 3 even if chunk 2 came back empty.
            _nextChunk = ChunkIndex + 1;
            // Chunk numbers are 1-based and map to an inclusive 1-based item range. With ChunkSize
            // 4, chunk 1 covers items 1 to 4 and chunk 2 covers items 5 to 8.
            return Subset(((DOItemsClass)_listItems).Range((ChunkIndex - 1) * ChunkSize + 1, ChunkIndex * ChunkSize));
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual DOList GetNextChunk()
        {
            // A local copy of the field is passed by ref, so _nextChunk is changed by GetChunk's
            // own assignment, not through the argument.
            int chunk = _nextChunk;
            return GetChunk(ref chunk);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        public virtual int GetTotalChunks()
        {
            // Ceiling division: 10 items with ChunkSize 4 gives (10 + 3) / 4 = 3 chunks, and an
            // empty list gives 0.
            return (Items.Count + ChunkSize - 1) / ChunkSize;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        public virtual void SetChunkSize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int NumOfItems)
        {
            _chunkSize = NumOfItems;
            // Resetting to 1 makes the next GetNextChunk start from the first chunk under the new
            // size.
            _nextChunk = 1;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        public virtual void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOList ListToAppend, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int FirstItem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int LastItem)
        {
            // The cast requires ListToAppend to be a DOListClass. FirstItem and LastItem default
            // to 0 and reach AppendFrom as given.
            AppendFrom((DOListClass)ListToAppend, FirstItem, LastItem);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        public virtual void Clone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOList ListToCopy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int FirstItem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int LastItem)
        {
            // The layout is copied first, then this list's own items are removed, then the
            // requested range of the source is appended. The result holds only items taken from
            // ListToCopy, with none left over from before.
            CloneWithoutListItems(ref ListToCopy);
            Items.Clear();
            Append(ref ListToCopy, ref FirstItem, ref LastItem);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        public virtual void CloneWithoutListItems([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOList ListToCopy)
        {
            CopyLayout((DOListClass)ListToCopy);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        public virtual void Sort([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int ColumnIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref ENUM_DOLIST_SORT_ORDER SortOrder)
        {
            // ColumnIndex and SortOrder reach SortBy unchanged; ensoAscending is 0 and
            // ensoDescending is 1.
            SortBy(ColumnIndex, SortOrder);
        }
    }
}
