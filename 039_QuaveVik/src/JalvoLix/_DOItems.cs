/*
 * Declares a COM interface to an ordered item collection. It can add an item by key with
 * sub-items, insert an existing item before or after a position, clear, count, fetch by index, and
 * search from a start position using a chosen method. Each argument is declared ref with In/Out,
 * so C# callers must pass variables. The DispId values must match the COM component's dispatch
 * ids.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoLix
{
	[ComImport]
	[Guid("92C05475-504B-48DD-BCBB-13941036F046")]
	public interface _DOItems
	{
		[DispId(1610809347)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DOItem Add([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Key, [In] [Out] params object[] SubItems);

		/// <summary>
		/// BeforeIndex and AfterIndex default to 0 when a COM caller omits them.
		/// </summary>
		[DispId(1610809350)]
		void AddExistingItem([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref DOItem newitem, [In] [Out] [Optional] [DefaultParameterValue(0)] ref int BeforeIndex, [In] [Out] [Optional] [DefaultParameterValue(0)] ref int AfterIndex);

		[DispId(1610809351)]
		void Clear();

		[DispId(1745027073)]
		int Count
		{
			[DispId(1745027073)]
			get;
		}

		/// <summary>
		/// StartIndex defaults to 1 and ColumnIndex to 0 when omitted.
		/// </summary>
		[DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DOItem FindItem([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string SearchValue, [In] [Out] ref ENUM_DOITEMS_SEARCH_METHOD SearchMethod, [In] [Out] [Optional] [DefaultParameterValue(1)] ref int StartIndex, [In] [Out] [Optional] [DefaultParameterValue(0)] ref int ColumnIndex);

		[DispId(1745027072)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DOItem get_Item([In] [Out] ref int Index);
	}
}
