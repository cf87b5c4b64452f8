/*
 * Orders the frame sections 1 to 10 from STX to ETX. Every section except PAYLOAD has a Size
 * constant in DMPP2020BufferConstants.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Helpers
{
    public enum DMPP2020MessageBlocks
    {
        STX = 1,
        TOTALLENGTH = 2,
        HEADERLENGTH = 3,
        FUNCTIONCODE = 4,
        VALIDATIONFIELD = 5,
        DATALENGTH = 6,
        STATUSCODE = 7,
        DESTINATION = 8,
        PAYLOAD = 9,
        ETX = 10
    }
}
