using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Key numbers and the lock default that several DALCs name through BtrConstants.
    /// </summary>
    public static class BtrConstants
    {
        /// <summary>Key 0, the primary (composite) index.</summary>
        public const short KEY_0 = 0;
        public const short COMPOSITE_INDEX_NUM = KEY_0;

        /// <summary>Key number that lists the whole file rather than one key's matches.</summary>
        public const short TABLE_SCAN_KEY_NUM = -1;

        /// <summary>No lock: the plain insert or update, as the BtrOpCode.None default of the Save methods.</summary>
        public const BtrOpCode DefaultLockType = BtrOpCode.None;
    }
}
