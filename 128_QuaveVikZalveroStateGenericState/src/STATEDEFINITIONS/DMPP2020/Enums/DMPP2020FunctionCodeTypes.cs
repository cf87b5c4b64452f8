/*
 * Function-code values group by their high hex digit: 0x0 message acks, 0x1 ACK/NAK, 0x2 status,
 * 0x3 coded messages, 0x4 their acks.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Enums
{
    public enum DMPP2020FunctionCodeTypes
    {
        MSG_NAK_FINAL = 1,
        MSG_ACK_FINAL = 2,
        MSG_NAK_MORE = 3,
        MSG_ACK_MORE = 4,
        ACK = 17,
        NAK = 18,
        STATUS_CHECK = 33,
        STATUS_RESPONSE = 34,
        CODED_MSG1 = 49,
        CODED_MSG2 = 50,
        CODED_MSG1_ACK = 65,
        CODED_MSG2_ACK = 66
    }
}
