/*
 * Shared constants for the import and export plugins: full interface type names, setting key
 * strings, a warning prefix and cleanup interval day counts.
 */
namespace QuaveVik.Zalvero.ImportExport.Objects
{
    public static class ImportExportConstants
    {
        public const string cWarning = "Warning: ";

        /// <summary>
        /// Full type names, namespace included, of the IImport and IExport interfaces declared in
        /// this namespace.
        /// </summary>
        public const string IImportInterface = "QuaveVik.Zalvero.ImportExport.Objects.IImport";
        public const string IExportInterface = "QuaveVik.Zalvero.ImportExport.Objects.IExport";
        public const string ImportSourceSetting = "IMPSOURCE";
        public const string ImportDeliveryMethodSetting = "IMPDELIVRY";
        public const string DeliveryMethodSetting = "EXPDELIVRY";

        public const string ICrashExportInterface = "QuaveVik.Zalvero.ImportExport.Objects.ICrashExport";

        public const int CleanupIntervalDaysDEFAULT = 30;        
        /// <summary>
        /// -1 lies outside any real day count, so it stays distinct from the 30-day default.
        /// </summary>
        public const int CleanupIntervalDaysNEVER = -1;
    }
}
