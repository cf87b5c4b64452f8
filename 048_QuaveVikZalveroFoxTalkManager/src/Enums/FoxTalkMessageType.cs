/*
 * Single-letter message type codes that GetFTMessageType matches by name; NULL marks failure.
 */
namespace QuaveVik.Zalvero.FoxTalkManager.Enums
{
    public enum FoxTalkMessageType
    {
        NULL = 0,
        C =1,
        M = 2,
        A = 3,
        N = 4,
        H = 5,
        K = 6,
        I = 7,
        E = 8
    }//end class

}
