/*
 * Enumerates the A, N and H codes, with NULL as the zero default.
 */
namespace QuaveVik.Zalvero.FoxTalkManager.Enums
{
    public enum FoxTalkANHType
    {
        NULL = 0,
        A = 1,
        N = 2,
        H = 3
    }
}
