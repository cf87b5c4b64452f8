namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Key constants that KeyWordDALC and MDeviceDALC name through BtrieveConstants.
    /// </summary>
    public static class BtrieveConstants
    {
        /// <summary>No index: GetList walks the whole file, UpdateRecord changes no key.</summary>
        public const short BTR_NULL_INDEX = -1;
        public const short BTR_KEY0 = 0;
        public const short BTR_KEY1 = 1;
        public const short BTR_KEY2 = 2;
    }
}
