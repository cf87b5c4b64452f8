namespace JalvoLix
{
    /// <summary>
    /// COM list class, created through COM by this GUID. Events come from __DOList and are attached
    /// through __DOList_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("D8AC84E1-096C-4913-AF11-227034420815")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("JalvoLix.__DOList\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DOListClass : _DOList, DOList, __DOList_Event
    {
        /// <summary>
        /// DispIds are scoped per dispatch interface. This number is also used by DOItemClass for
        /// SubItem, and that causes no clash. The setter and getter here share it to form the
        /// ExtTags property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ExtTags([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p1);

        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ExtTags([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index);

        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetTotalExtTags([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Total);

        /// <summary>
        /// Takes no delimiter arguments, only the extended-data flags and an item range. The range
        /// defaults to start 1 and end 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDelimitedData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] ref int ItemStartNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int ItemEndNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedTags);

        /// <summary>
        /// ExportMethod is sent as its integer value. ASCIIDelimited is 0 and PIPE is 1 in this
        /// enum, which differs from the import enum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Export([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref ENUM_DOLIST_EXPORT_METHOD ExportMethod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] ref int ItemStartNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int ItemEndNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] ref bool IncludeExtendedTags);

        /// <summary>
        /// ENUM_DOLIST_IMPORT_METHOD has no ASCII member, so only pipe, MSG or XML text can be read
        /// back through this call. The result is a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Import([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref ENUM_DOLIST_IMPORT_METHOD ImportMethod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string DataStr);

        /// <summary>
        /// Returns a DOList, not a DOItems collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DOList GetCheckedItems();

        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DOList GetChunk([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int ChunkIndex);

        /// <summary>
        /// Takes no arguments, so which chunk it returns can depend only on state held by the list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DOList GetNextChunk();

        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetTotalChunks();

        /// <summary>
        /// Sets the chunk size in items, used by GetChunk, GetNextChunk and GetTotalChunks.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetChunkSize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int NumOfItems);

        /// <summary>
        /// FirstItem and LastItem both default to 0 when omitted. Clone takes the same range
        /// arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOList ListToAppend, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int FirstItem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int LastItem);

        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOList ListToCopy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int FirstItem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int LastItem);

        /// <summary>
        /// Takes only the source list, with no item range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CloneWithoutListItems([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOList ListToCopy);

        /// <summary>
        /// Both ColumnIndex and SortOrder must be given, and neither has a default. No
        /// ENUM_DOCOLUMN_SORT_METHOD value is passed here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Sort([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int ColumnIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref ENUM_DOLIST_SORT_ORDER SortOrder);
    }
}
