/*
 * Declares the managed view of a COM type library so .NET code can drive its list objects and
 * receive their callbacks. Calls on _DOList are routed by the runtime to the COM object behind the
 * interface. Strings cross as BSTRs and list, column and item objects cross as interface pointers.
 * The double-underscore interfaces are outgoing event interfaces, and each one is matched by
 * non-COM-visible delegates that share its method signatures. Every parameter is passed by
 * reference, so a value the other side writes is seen by the caller.
 */
namespace JalvoLix {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Imported rather than implemented: instances come from the COM side, and the attributes fix
    /// the interface identity that the runtime uses when it queries for it.
    /// </summary>
    [TypeLibType(4304)]
    [Guid("47507A8D-134C-45B7-BAE5-C5CEBDC5670C")]
    [ComImport()]
    public interface _DOList {
        
        /// <summary>
        /// The setter and getter share one DispId, so they are the write and read halves of a
        /// single indexed member keyed by Index.
        /// </summary>
        [DispId(0x68030000)]
        void set_ExtTags([In, Out] ref int Index, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string p1);
        
        [DispId(0x68030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ExtTags([In, Out] ref int Index);
        
        [DispId(0x60030001)]
        void SetTotalExtTags([In, Out] ref int Total);
        
        /// <summary>
        /// When a caller omits the optional arguments, the declared defaults are supplied: false,
        /// 1, 0 and false, in parameter order.
        /// </summary>
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDelimitedData([In, Out, Optional, DefaultParameterValue(false)] ref bool IncludeExtendedData, [In, Out, Optional, DefaultParameterValue(1)] ref int ItemStartNum, [In, Out, Optional, DefaultParameterValue(0)] ref int ItemEndNum, [In, Out, Optional, DefaultParameterValue(false)] ref bool IncludeExtendedTags);
        
        [DispId(0x60030003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Export([In, Out] ref ENUM_DOLIST_EXPORT_METHOD ExportMethod, [In, Out, Optional, DefaultParameterValue(false)] ref bool IncludeExtendedData, [In, Out, Optional, DefaultParameterValue(1)] ref int ItemStartNum, [In, Out, Optional, DefaultParameterValue(0)] ref int ItemEndNum, [In, Out, Optional] ref bool IncludeExtendedTags);
        
        /// <summary>
        /// The result comes back as a bool. DataStr is marshalled both ways as a BSTR, so the
        /// callee may replace it.
        /// </summary>
        [DispId(0x60030006)]
        bool Import([In, Out] ref ENUM_DOLIST_IMPORT_METHOD ImportMethod, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string DataStr);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000a)]
        DOList GetCheckedItems();
        
        /// <summary>
        /// Each chunk is returned as a new DOList interface pointer rather than as a string or an
        /// array.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000b)]
        DOList GetChunk([In, Out] ref int ChunkIndex);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000c)]
        DOList GetNextChunk();
        
        [DispId(0x6003000d)]
        int GetTotalChunks();
        
        [DispId(0x6003000e)]
        void SetChunkSize([In, Out] ref int NumOfItems);
        
        /// <summary>
        /// FirstItem and LastItem both default to 0 when omitted. The source list is passed by
        /// reference as an interface pointer.
        /// </summary>
        [DispId(0x60030010)]
        void Append([In, Out, MarshalAs(UnmanagedType.Interface)] ref DOList ListToAppend, [In, Out, Optional, DefaultParameterValue(0)] ref int FirstItem, [In, Out, Optional, DefaultParameterValue(0)] ref int LastItem);
        
        [DispId(0x60030011)]
        void Clone([In, Out, MarshalAs(UnmanagedType.Interface)] ref DOList ListToCopy, [In, Out, Optional, DefaultParameterValue(0)] ref int FirstItem, [In, Out, Optional, DefaultParameterValue(0)] ref int LastItem);
        
        [DispId(0x60030012)]
        void CloneWithoutListItems([In, Out, MarshalAs(UnmanagedType.Interface)] ref DOList ListToCopy);
        
        [DispId(0x60030013)]
        void Sort([In, Out] ref int ColumnIndex, [In, Out] ref ENUM_DOLIST_SORT_ORDER SortOrder);
        
        /// <summary>
        /// Both accessors marshal the value as an interface pointer, so assigning a property hands
        /// over a COM object reference.
        /// </summary>
        [DispId(1073938451)]
        DOColumns Columns { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        
        [DispId(1073938452)]
        DOItems ListItems { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }
    
    [TypeLibType(4304)]
    [Guid("D7A75D05-639F-47BD-84B0-6C37BDF9650D")]
    [ComImport()]
    public interface _DoItemEvents {
        
        [DispId(0x60030000)]
        void ItemCheckedChanged();
    }
    
    /// <summary>
    /// A callback interface: the COM object calls these methods on a sink that the caller provides.
    /// </summary>
    [TypeLibType(4240)]
    [Guid("A95C3268-22D2-4E5D-913D-72B90ADD96E9")]
    [ComImport()]
    [InterfaceType(2)]
    public interface __DOColumns {
        
        /// <summary>
        /// PreserveSig keeps the declared void signature, so no HRESULT is mapped to an exception
        /// on this call.
        /// </summary>
        [DispId(1)]
        [PreserveSig()]
        void NeedItemCount([In, Out] ref int Count);
    }
    
    /// <summary>
    /// Mirrors NeedItemCount, so a handler can write Count back through the ref parameter.
    /// </summary>
    [ComVisible(false)]
    public delegate void __DOColumns_NeedItemCountEventHandler([In, Out] ref int Count);
    
    [TypeLibType(4240)]
    [Guid("85557FCF-E876-4063-A5F0-E152955691CD")]
    [ComImport()]
    [InterfaceType(2)]
    public interface __DOItems {
        
        [DispId(1)]
        [PreserveSig()]
        void NeedColumnCount([In, Out] ref int Count);
        
        /// <summary>
        /// The new item and both indices are passed by reference, so a handler may change any of
        /// them.
        /// </summary>
        [DispId(2)]
        [PreserveSig()]
        void NeedSortIndex([In, Out, MarshalAs(UnmanagedType.Interface)] ref DOItem doiNew, [In, Out] ref int BeforeIndex, [In, Out] ref int AfterIndex);
        
        [DispId(3)]
        [PreserveSig()]
        void ItemCheckedChange();
    }
    
    /// <summary>
    /// Each delegate matches one __DOItems method with the same parameter list.
    /// </summary>
    [ComVisible(false)]
    public delegate void __DOItems_ItemCheckedChangeEventHandler();
    
    [ComVisible(false)]
    public delegate void __DOItems_NeedColumnCountEventHandler([In, Out] ref int Count);
    
    [ComVisible(false)]
    public delegate void __DOItems_NeedSortIndexEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DOItem doiNew, [In, Out] ref int BeforeIndex, [In, Out] ref int AfterIndex);
    
    [TypeLibType(4240)]
    [Guid("0F8DBC56-143F-486F-80BC-DF04DE8276CC")]
    [ComImport()]
    [InterfaceType(2)]
    public interface __DOList {
        
        [DispId(1)]
        [PreserveSig()]
        void DoSortProgress();
    }
    
    /// <summary>
    /// Takes no arguments, like the DoSortProgress callback it matches.
    /// </summary>
    [ComVisible(false)]
    public delegate void __DOList_DoSortProgressEventHandler();
    
    [TypeLibType(4240)]
    [Guid("401129DF-514E-4760-8ADC-05C1079854AD")]
    [ComImport()]
    [InterfaceType(2)]
    public interface __DoItemEvents {
        
        [DispId(1)]
        [PreserveSig()]
        void CheckedChanged();
    }
    
    /// <summary>
    /// Matches CheckedChanged, which also takes no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void __DoItemEvents_CheckedChangedEventHandler();
}
