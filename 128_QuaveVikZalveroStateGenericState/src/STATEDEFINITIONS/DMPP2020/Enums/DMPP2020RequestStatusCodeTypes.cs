/*
 * Request status codes 1 through 6 run in sequence; STAT_UNISYS3 breaks the sequence at 21.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Enums
{
    public enum DMPP2020RequestStatusCodeTypes
    {
        STAT_UNISYS1 = 1,
        STAT_BINARY = 2,
        STAT_NCIC_TRAN = 3,
        STAT_NCIC_RSP = 4,
        STAT_DSEO = 5,
        STAT_UNISYS2 = 6,
        STAT_UNISYS3 = 21
    }
}
