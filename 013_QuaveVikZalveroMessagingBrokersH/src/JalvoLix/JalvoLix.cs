/*
 * Declares local copies of COM types from the JalvoLix type library: three enums that pick search,
 * export and import formats, and two interfaces for an item list and a column-and-item list. The
 * TypeIdentifier attributes mark them as embedded interop types, so the runtime matches them to
 * the library's own types by GUID and name. Calls reach the COM object through the DispId on each
 * member. Every method parameter is declared ref with In and Out, so the callee may change the
 * caller's variables.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JalvoLix
{
	/// <summary>
	/// Members take 0, 1 and 2 in declaration order, and the COM side receives these integers, so
	/// reordering the members would change which search is requested.
	/// </summary>
	[TypeIdentifier("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOITEMS_SEARCH_METHOD")]
	[Guid("90FC33CE-272F-4A73-9B94-F163553D5F63")]
	public enum ENUM_DOITEMS_SEARCH_METHOD
	{
		ensmKey,
		ensmTag,
		ensmColumnData
	}
	[TypeIdentifier("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOLIST_EXPORT_METHOD")]
	[Guid("A173ECD2-CBCE-4CBE-8616-2A8178D09B6D")]
	public enum ENUM_DOLIST_EXPORT_METHOD
	{
		/// <summary>
		/// Export offers an ASCII-delimited choice that has no counterpart among the import values.
		/// </summary>
		enemASCIIDelimited,
		enemPIPEDelimited,
		enemMSGDelimited,
		enemXMLDoc
	}
	[TypeIdentifier("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOLIST_IMPORT_METHOD")]
	[Guid("23185CA9-BF9D-4AFB-BA1F-2F2E50F0138B")]
	public enum ENUM_DOLIST_IMPORT_METHOD
	{
		enimPIPEDelimited,
		enimMSGDelimited,
		enimXMLDoc
	}
	[ComImport, Guid("2807CF51-BC16-44E1-90FD-E5E81220CDA2"), TypeIdentifier]
	public interface _DOItems
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DOItem Add([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Key, [In, Out] ref object[] SubItems);
		[DispId(1745027073)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] get; }
		/// <summary>
		/// When omitted, StartIndex becomes 1 and ColumnIndex becomes 0, as given by
		/// DefaultParameterValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DOItem FindItem([In, Out, MarshalAs(UnmanagedType.BStr)] ref string SearchValue, [In, Out] ref ENUM_DOITEMS_SEARCH_METHOD SearchMethod, [In, Out, Optional, DefaultParameterValue(1)] ref int StartIndex, [In, Out, Optional, DefaultParameterValue(0)] ref int ColumnIndex);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DOItem get_Item([In, Out] ref int Index);
	}

	[ComImport, TypeIdentifier, Guid("47507A8D-134C-45B7-BAE5-C5CEBDC5670C")]
	public interface _DOList
	{
		[DispId(1073938451)]
		DOColumns Columns { [MethodImpl(MethodImplOptions.InternalCall), DispId(1073938451)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1073938451)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(1073938452)]
		DOItems ListItems { [MethodImpl(MethodImplOptions.InternalCall), DispId(1073938452)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1073938452)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		/// <summary>
		/// ItemStartNum defaults to 1 and ItemEndNum to 0 when omitted. IncludeExtendedTags is
		/// optional but has no declared default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Export([In, Out] ref ENUM_DOLIST_EXPORT_METHOD ExportMethod, [In, Out, Optional, DefaultParameterValue(false)] ref bool IncludeExtendedData, [In, Out, Optional, DefaultParameterValue(1)] ref int ItemStartNum, [In, Out, Optional, DefaultParameterValue(0)] ref int ItemEndNum, [In, Out, Optional] ref bool IncludeExtendedTags);
		/// <summary>
		/// Returns a Boolean from the COM object. The same ref rule applies, so DataStr may come
		/// back changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
		bool Import([In, Out] ref ENUM_DOLIST_IMPORT_METHOD ImportMethod, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string DataStr);
	}
}
