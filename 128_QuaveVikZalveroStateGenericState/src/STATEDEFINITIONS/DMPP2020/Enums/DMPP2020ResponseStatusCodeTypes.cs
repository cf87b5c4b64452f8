/*
 * CPI response status codes, grouped by high hex digit: 0x01 success, 0x11–0x14 errors, 0x21–0x23
 * availability, 0x31–0x34 invalid input, 0x41–0x43 encryption.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Enums
{
    public enum DMPP2020ResponseStatusCodeTypes
    {
        CPI_SUCCESS = 1,
        CPI_UNRECOVERABLE_ERR = 17,
        CPI_TEMP_ERR = 18,
        CPI_LOGIC_ERR = 19,
        CPI_MSG_LEN_ERR = 20,
        CPI_AVAILABLE = 33,
        CPI_NOT_READY = 34,
        CPI_UNAVAILABLE = 35,
        CPI_INVALID_FUNCTION_CODE = 49,
        CPI_INVALID_DEST = 50,
        CPI_INVALID_EXT_HEADER = 51,
        CPI_FUNCTION_NOT_SUPPORTED = 52,
        CPI_NO_KEY = 65,
        CPI_INVALID_ENCRYPT_HEADER = 66,
        CPI_ENCRPTY_NOT_SUPPORTED = 67
    }
}
