/*
 * Declares local COM interop types for a list component: a list interface with columns, items and
 * string export and import, an item-collection interface for adding, counting, finding and
 * indexing items, and three enums that pick the search, export or import format. Each member
 * carries its dispatch ID and is served by the runtime through COM, so no bodies exist here.
 * TypeIdentifier and the GUIDs let these types stand in for the matching types of the registered
 * COM library.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JalvoLix
{
    [ComImport]
    [Guid("47507A8D-134C-45B7-BAE5-C5CEBDC5670C")]
    [TypeIdentifier]
    public interface _DOList
    {
        [DispId(1073938451)]
        DOColumns Columns { [DispId(1073938451), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1073938451), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1073938452)]
        DOItems ListItems { [DispId(1073938452), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1073938452), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Every parameter is passed by reference and marked In/Out, so the COM side may write
        /// values back. When the optional ones are omitted, IncludeExtendedData is false,
        /// ItemStartNum is 1 and ItemEndNum is 0. The exported text comes back as a BSTR string.
        /// </summary>
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Export([In][Out] ref ENUM_DOLIST_EXPORT_METHOD ExportMethod, [In][Out][Optional][DefaultParameterValue(false)] ref bool IncludeExtendedData, [In][Out][Optional][DefaultParameterValue(1)] ref int ItemStartNum, [In][Out][Optional][DefaultParameterValue(0)] ref int ItemEndNum, [In][Out][Optional] ref bool IncludeExtendedTags);

        /// <summary>
        /// Hands DataStr to the list in the format chosen by ImportMethod; the bool result comes
        /// straight back from the COM call.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Import([In][Out] ref ENUM_DOLIST_IMPORT_METHOD ImportMethod, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string DataStr);
    }

    [ComImport, Guid("2807CF51-BC16-44E1-90FD-E5E81220CDA2"), TypeIdentifier]
    public interface _DOItems
    {
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DOItem Add([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Key, [In][Out] ref object[] SubItems);

        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddExistingItem([In][Out][MarshalAs(UnmanagedType.Interface)] ref DOItem newitem, [In][Out][Optional][DefaultParameterValue(0)] ref int BeforeIndex, [In][Out][Optional][DefaultParameterValue(0)] ref int AfterIndex);

        [DispId(1745027073)]
        int Count { [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// SearchMethod picks whether SearchValue is matched by key, tag or column data; an omitted
        /// StartIndex becomes 1 and an omitted ColumnIndex becomes 0.
        /// </summary>
        [DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DOItem FindItem([In][Out][MarshalAs(UnmanagedType.BStr)] ref string SearchValue, [In][Out] ref ENUM_DOITEMS_SEARCH_METHOD SearchMethod, [In][Out][Optional][DefaultParameterValue(1)] ref int StartIndex, [In][Out][Optional][DefaultParameterValue(0)] ref int ColumnIndex);

        [DispId(1745027072)]
        DOItem this[[In][Out] int Index] { [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("90FC33CE-272F-4A73-9B94-F163553D5F63")]
    [TypeIdentifier("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOITEMS_SEARCH_METHOD")]
    public enum ENUM_DOITEMS_SEARCH_METHOD
    {
        ensmKey,
        ensmTag,
        ensmColumnData
    }

    [Guid("A173ECD2-CBCE-4CBE-8616-2A8178D09B6D")]
    [TypeIdentifier("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOLIST_EXPORT_METHOD")]
    public enum ENUM_DOLIST_EXPORT_METHOD
    {
        enemASCIIDelimited,
        enemPIPEDelimited,
        enemMSGDelimited,
        enemXMLDoc
    }

    /// <summary>
    /// Values follow declaration order from 0, and there is no ASCII-delimited entry here, so one
    /// format has a different number than in the export enum: enimPIPEDelimited is 0 while
    /// enemPIPEDelimited is 1.
    /// </summary>
    [Guid("23185CA9-BF9D-4AFB-BA1F-2F2E50F0138B")]
    [TypeIdentifier("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOLIST_IMPORT_METHOD")]
    public enum ENUM_DOLIST_IMPORT_METHOD
    {
        enimPIPEDelimited,
        enimMSGDelimited,
        enimXMLDoc
    }
}
