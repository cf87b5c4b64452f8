/*
 * Kinds named ADMIN through ARLOGOFF, with NULL as the zero default value.
 */
namespace QuaveVik.Zalvero.FoxTalkManager.Enums
{
    public enum OFMLType
    {
        NULL = 0,
        ADMIN = 1,
        FREEFORM = 2,
        MFC = 3,
        COMMAND = 4,
        PELDEVEX = 5,
        ARLOGON = 6,
        ARLOGOFF = 7
    }
}
