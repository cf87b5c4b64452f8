namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Root of the data access components; _BaseDALC derives from it. Holds the defaults that the
    /// DALCs name through _BaseDALC.
    /// </summary>
    public abstract class BaseDataAccessLayerComponent
    {
        /// <summary>Key 0, the primary index; NO_KEY_NUMBER lists the whole file.</summary>
        public const short KEYNUM_0 = 0;
        public const short NO_KEY_NUMBER = -1;

        /// <summary>User and system id stamped when the caller gives none, as the DALCs' own " " defaults.</summary>
        public const string DEFAULT_BTRIEVE_USERID = " ";
        public const string DEFAULT_SYSTEM_ID = " ";

        /// <summary>Cache timeout that disables the cache (-1 caches all records).</summary>
        public const int DISABLE_CACHE = 0;
    }
}
