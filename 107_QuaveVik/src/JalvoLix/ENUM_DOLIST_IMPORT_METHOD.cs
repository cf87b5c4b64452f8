/*
 * Names three list import formats, pipe-delimited, MSG-delimited and XML document, which take the
 * values 0, 1 and 2 in declaration order.
 */
namespace JalvoLix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("23185CA9-BF9D-4AFB-BA1F-2F2E50F0138B"), TypeIdentifier("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOLIST_IMPORT_METHOD")]
    public enum ENUM_DOLIST_IMPORT_METHOD
    {
        enimPIPEDelimited,
        enimMSGDelimited,
        enimXMLDoc
    }
}
