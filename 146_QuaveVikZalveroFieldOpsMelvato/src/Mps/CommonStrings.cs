namespace QuaveVik.Zalvero.Mps.Tools
{
    /// <summary>
    /// Names of the data files (as DISK.DAT lookups through QuasaLin.DataFilePath take them) and codes that
    /// DranoRo reads personnel and security with. Only 146 uses this namespace, so it is written here.
    /// </summary>
    public static class CommonStrings
    {
        public const string NetworkSystemMPSFMS = "MPSFMS";
        public const string DataFileFFCodes = "FFCODES";
        // The fire personnel of an MPS/FMS network share the FFCODES layout (FFCodesDALC reads it).
        public const string DataFileFirePersonnel = "FFCODES";
        public const string DataFileSecurity = "SECURITY";
        public const string DataFileUSR2GRP = "USR2GRP";
        // Work_Status of a personnel record that is deleted or marked to be deleted.
        public const string FFCodesStatusToDeleteOrDeleted = "D";
    }
}
