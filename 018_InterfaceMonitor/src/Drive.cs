namespace InterfaceMonitor
{
    /// <summary>
    /// DISK.DAT slots (QuasaLin.Disk) that the monitor reads.
    /// </summary>
    internal static class Drive
    {
        /// <summary>
        /// Common data: the ZALVERO flag files and ZalveroSys.log.
        /// </summary>
        public const int FIELD = 15;
    }
}
