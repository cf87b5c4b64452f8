/*
 * COM interop declarations for a collection of DOItem objects. _DOItems can add an item by key
 * with sub-items, report a count, index items and search them, and ENUM_DOITEMS_SEARCH_METHOD
 * selects what FindItem matches the search value against. The types carry fixed GUIDs and
 * TypeIdentifier attributes so the runtime treats them as equivalent to the COM library's own
 * types. Each member carries its dispatch ID.
 */
namespace JalvoLix
{
    /// <summary>
    /// The values 0, 1 and 2 cross the COM boundary as plain integers, so they must not be
    /// renumbered.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("90FC33CE-272F-4A73-9B94-F163553D5F63")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOITEMS_SEARCH_METHOD")]
    public enum ENUM_DOITEMS_SEARCH_METHOD
    {
        ensmKey = 0,
        ensmTag = 1,
        ensmColumnData = 2
    }

    /// <summary>
    /// Members marked InternalCall have no managed body; calls go through the runtime to the
    /// underlying COM object. Their signatures, marshalling attributes and dispatch IDs must
    /// therefore match the COM definition exactly.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2807CF51-BC16-44E1-90FD-E5E81220CDA2")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface _DOItems
    {
        /// <summary>
        /// Key and SubItems are passed in/out by ref, so the COM side may write back to the
        /// caller's variables.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DOItem Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Key, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref object[] SubItems);

        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        int Count
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// When omitted, StartIndex defaults to 1 and ColumnIndex to 0. All four arguments are by
        /// ref and may be changed by the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DOItem FindItem([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string SearchValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref ENUM_DOITEMS_SEARCH_METHOD SearchMethod, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(1)] ref int StartIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(0)] ref int ColumnIndex);

        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        DOItem this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] int Index]
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
