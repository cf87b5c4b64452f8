/*
 * Enumerations, each under its own GUID with explicit numeric values, that travel across COM as
 * integers to select search, duplicate handling, sort order, export, import and column-sort
 * behaviour.
 */
namespace JalvoLix
{
    [System.Runtime.InteropServices.Guid("90FC33CE-272F-4A73-9B94-F163553D5F63")]
    public enum ENUM_DOITEMS_SEARCH_METHOD
    {
        /// <summary>
        /// The values are written out, so reordering members leaves them unchanged, while
        /// renumbering would change the meaning of integers that existing callers pass.
        /// </summary>
        ensmKey = 0,
        ensmTag = 1,
        ensmColumnData = 2,
    }

    [System.Runtime.InteropServices.Guid("A47B44D0-AF4A-481B-B91E-55E454EDF94B")]
    public enum ENUM_DOITEMS_DUPACTION
    {
        endaOverWrite = 0,
        endaIgnore = 1,
        endaRaiseError = 2,
    }

    [System.Runtime.InteropServices.Guid("E45F3D37-D0E9-4E62-B7C0-6A9A2E59162A")]
    public enum ENUM_DOLIST_SORT_ORDER
    {
        ensoAscending = 0,
        ensoDescending = 1,
    }

    [System.Runtime.InteropServices.Guid("A173ECD2-CBCE-4CBE-8616-2A8178D09B6D")]
    public enum ENUM_DOLIST_EXPORT_METHOD
    {
        /// <summary>
        /// Export numbering differs from import numbering: PIPE-delimited is 1 here but 0 in
        /// ENUM_DOLIST_IMPORT_METHOD, and XML is 3 here against 2 there.
        /// </summary>
        enemASCIIDelimited = 0,
        enemPIPEDelimited = 1,
        enemMSGDelimited = 2,
        enemXMLDoc = 3,
    }

    [System.Runtime.InteropServices.Guid("23185CA9-BF9D-4AFB-BA1F-2F2E50F0138B")]
    public enum ENUM_DOLIST_IMPORT_METHOD
    {
        enimPIPEDelimited = 0,
        enimMSGDelimited = 1,
        enimXMLDoc = 2,
    }

    [System.Runtime.InteropServices.Guid("E16EB9D6-B649-4C2A-99FC-2C533AA09D84")]
    public enum ENUM_DOCOLUMN_SORT_METHOD
    {
        ensmNumeric = 0,
        ensmText = 1,
        ensmLength = 2,
        ensmCaseNum = 3,
        ensmDate = 4,
        ensmDottedNumber = 5,
    }

}
