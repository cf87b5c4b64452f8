/*
 * LF, CR and CRLF choices, which GetFTFoxTalkNewLineSequenceType matches by name from decoded
 * text.
 */
namespace QuaveVik.Zalvero.FoxTalkManager.Enums
{ 
    public enum FoxTalkNewLineSequenceType
    {
        NULL = 0,
        LF = 1,
        CR = 2,
        CRLF = 3
    }//end class
}
