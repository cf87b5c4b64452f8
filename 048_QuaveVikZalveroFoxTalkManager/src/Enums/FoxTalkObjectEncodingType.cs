/*
 * NON, HEX and B64 names that GetFTObjectEncodingType matches from decoded text; NULL marks
 * failure.
 */
namespace QuaveVik.Zalvero.FoxTalkManager.Enums
{
    public enum FoxTalkObjectEncodingType
    {
        NULL = 0,
        NON = 1,
        HEX = 2,
        B64 = 3
    }
}
