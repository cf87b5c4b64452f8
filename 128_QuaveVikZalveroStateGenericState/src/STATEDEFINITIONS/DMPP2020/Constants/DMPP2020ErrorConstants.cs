/*
 * Negative integer error codes for an unknown CPI function and an invalid function code.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Constants
{
    public static class DMPP2020ErrorConstants
    {
        public const int ER_UNKNOWN_CPIFUNCTION = -4;
        public const int ER_INVALID_FUNCTION_CODE = -10;
    }
}
