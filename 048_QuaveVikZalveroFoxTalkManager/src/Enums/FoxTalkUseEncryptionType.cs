/*
 * Y and N values that GetFTUseEncrytionType parses by name; NULL marks failure.
 */
namespace QuaveVik.Zalvero.FoxTalkManager.Enums
{
    public enum FoxTalkUseEncryptionType
    {
        NULL = 0,
        Y = 1,
        N= 2
    }
}
