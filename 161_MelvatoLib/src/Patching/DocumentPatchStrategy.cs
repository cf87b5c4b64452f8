/*
 * Lists the patch formats a document patcher can report as its Strategy.
 */
namespace Melvato.Lib.Patching
{
    public enum DocumentPatchStrategy
    {
        DotNetCoreJsonPatchV1
    }
}
