using QuaveVik.Zalvero.ImportExport.Objects;

namespace QuaveVik.Zalvero.Export.PeldevexComplaint.Plugin
{
    /// <summary>
    /// The other half of the partial Main: the IExport member and the data file names that the half
    /// in Main.cs uses and leaves out.
    /// </summary>
    public partial class Main
    {
        /// <summary>
        /// Base names of the data files opened through QuasaLin.DataFilePath.
        /// </summary>
        private static class BaseFileName
        {
            public const string OFFENSEX = "OFFENSEX";
            public const string CHAPSEC = "CHAPSEC";
            public const string SUBMIT = "SUBMIT";
        }

        /// <summary>
        /// Not supported by this plug-in: the package is delivered by the export service (File).
        /// </summary>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            throw new System.NotSupportedException();
        }
    }
}
