/*
 * Declares a COM interface for a collection of DOItem objects, with each member bound to a fixed
 * DispId. Every argument is passed by reference in both directions, so callers need variables, not
 * literals, and may see them changed after the call.
 */
namespace JalvoLix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2807CF51-BC16-44E1-90FD-E5E81220CDA2"), TypeIdentifier]
    public interface _DOItems
    {
        [DispId(0x60030003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DOItem Add([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Key, [In, Out] params object[] SubItems);
        [DispId(0x60030006)]
        void AddExistingItem([In, Out, MarshalAs(UnmanagedType.Interface)] ref DOItem newitem, [Optional, In, Out, DefaultParameterValue(0)] ref int BeforeIndex, [Optional, In, Out, DefaultParameterValue(0)] ref int AfterIndex);
        [DispId(0x60030007)]
        void Clear();
        [DispId(0x68030001)]
        int Count { get; }
        /// <summary>
        /// StartIndex defaults to 1 and ColumnIndex to 0 when omitted, and SearchMethod chooses
        /// key, tag or column-data matching.
        /// </summary>
        [DispId(0x60030008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DOItem FindItem([In, Out, MarshalAs(UnmanagedType.BStr)] ref string SearchValue, [In, Out] ref ENUM_DOITEMS_SEARCH_METHOD SearchMethod, [Optional, In, Out, DefaultParameterValue(1)] ref int StartIndex, [Optional, In, Out, DefaultParameterValue(0)] ref int ColumnIndex);
        [DispId(0x68030000)]
        DOItem this[[In, Out] int Index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
