/*
 * Y and N flag values, with NULL as the unset zero default.
 */
namespace QuaveVik.Zalvero.FoxTalkManager.Enums
{
    public enum FoxTalkEOFType
    {
        NULL = 0,
        Y = 1,
        N = 2
    }
}
