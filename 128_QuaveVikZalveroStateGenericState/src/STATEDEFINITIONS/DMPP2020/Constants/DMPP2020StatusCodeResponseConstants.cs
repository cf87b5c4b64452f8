/*
 * Human-readable text for each CPI response status, 15 in all. Each constant shares its name with
 * a DMPP2020ResponseStatusCodeTypes member, so the two can be matched by name.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Constants
{
    public static class DMPP2020StatusCodeResponseConstants
    {
        /// <summary>
        /// Text for code 1, the only success status.
        /// </summary>
        public const string CPI_SUCCESS = "Successful receipt of data message";
        /// <summary>
        /// These four texts pair with the error codes 17 to 20.
        /// </summary>
        public const string CPI_UNRECOVERABLE_ERR = "Permanent (non recoverable) error occured. ex.disk failure";
        public const string CPI_TEMP_ERR = "Temporary (recoverable) error occured. ex printer out of paper";
        public const string CPI_LOGIC_ERR = "Logical error occured.  ex. too many messages arrived at once, filled up queue";
        public const string CPI_MSG_LEN_ERR = "Message length exceeds maximum, message will be discarded";
        /// <summary>
        /// These three describe a queried destination and pair with codes 33 to 35.
        /// </summary>
        public const string CPI_AVAILABLE = "Queried destination is available and ready";
        public const string CPI_NOT_READY = "Queried destination is available but not ready";
        public const string CPI_UNAVAILABLE = "Queried destination is not available and not ready";
        /// <summary>
        /// These four pair with codes 49 to 52.
        /// </summary>
        public const string CPI_INVALID_FUNCTION_CODE = "Invalid Function Code Received";
        public const string CPI_INVALID_DEST = "Invalid (or non-existent) destination received";
        public const string CPI_INVALID_EXT_HEADER = "Invalid Extended Message Header format(or length) received";
        public const string CPI_FUNCTION_NOT_SUPPORTED = "Function not supported";
        /// <summary>
        /// The last three, codes 65 to 67, concern encryption.
        /// </summary>
        public const string CPI_NO_KEY = "Attempt to start encryption with no key definition";
        public const string CPI_INVALID_ENCRYPT_HEADER = "Invalid encryption header format(or length) received";
        public const string CPI_ENCRPTY_NOT_SUPPORTED = "Encryption not supported";
    }
}
