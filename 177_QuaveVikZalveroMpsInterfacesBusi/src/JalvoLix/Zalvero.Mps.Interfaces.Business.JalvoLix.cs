#pragma warning disable 1591

namespace JalvoLix
{
    
    
    /// <summary>
    /// ENUM_DOITEMS_SEARCH_METHOD
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("90FC33CE-272F-4A73-9B94-F163553D5F63")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOITEMS_SEARCH_METHOD")]
    public enum ENUM_DOITEMS_SEARCH_METHOD
    {
        /// <summary>
        /// These values are passed by reference as the SearchMethod argument of FindItem, so their
        /// numbers are the integers the COM side receives.
        /// </summary>
        ensmKey = 0,
        /// <summary>
        /// The value is set explicitly, so reordering the members cannot change the integer that
        /// crosses the COM boundary.
        /// </summary>
        ensmTag = 1,
        /// <summary>
        /// FindItem also takes an optional ColumnIndex defaulting to 0 and an optional StartIndex
        /// defaulting to 1, whichever search method is chosen.
        /// </summary>
        ensmColumnData = 2,
    }

    /// <summary>
    /// ENUM_DOLIST_IMPORT_METHOD
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("23185CA9-BF9D-4AFB-BA1F-2F2E50F0138B")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOLIST_IMPORT_METHOD")]
    public enum ENUM_DOLIST_IMPORT_METHOD
    {
        /// <summary>
        /// This enum has the same GUID and TypeIdentifier arrangement as the search method enum, so
        /// its numeric values must match the type library's declaration.
        /// </summary>
        enimPIPEDelimited = 0,
        /// <summary>
        /// Changing this number would send a different integer to the COM component without any
        /// error on the managed side.
        /// </summary>
        enimMSGDelimited = 1,
        /// <summary>
        /// The three values run consecutively from 0.
        /// </summary>
        enimXMLDoc = 2,
    }

    /// <summary>
    /// _DOItems Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2807CF51-BC16-44E1-90FD-E5E81220CDA2")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface _DOItems
    {

        /// <summary>
        /// Add Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        JalvoLix.DOItem Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Key, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref object[] SubItems);
        
        /// <summary>
        /// AddExistingItem Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AddExistingItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref JalvoLix.DOItem newitem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int BeforeIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int AfterIndex);
        
        /// <summary>
        /// Clear Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Clear();
        
        /// <summary>
        /// Count Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        int Count {
            // The getter repeats the property's dispatch ID, so late-bound and early-bound reads
            // resolve to the same COM member. It has no setter, so callers change the count only
            // through Add, AddExistingItem or Clear.
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// FindItem Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        JalvoLix.DOItem FindItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string SearchValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref JalvoLix.ENUM_DOITEMS_SEARCH_METHOD SearchMethod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] ref int StartIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int ColumnIndex);
        
        /// <summary>
        /// Indexer
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        JalvoLix.DOItem this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] int Index] {
            // The indexer is read-only and marshals its result as an interface, so each read is a
            // fresh call into the COM collection rather than a lookup in any managed list.
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
}
#pragma warning restore 1591
