namespace QuaveVik.Zalvero.InformIQ.Historical.Utility
{
    /// <summary>
    /// The data files this program opens, by the names QuasaLin.DataFilePath takes.
    /// </summary>
    internal static class FilesEnum
    {
        public const string ARREST = "ARREST";
        public const string ATTACHMT = "ATTACHMT";
        public const string ATTLINKS = "ATTLINKS";
        public const string CITHEAD = "CITHEAD";
        public const string DISPATCH = "DISPATCH";
        public const string DRUG = "DRUG";
        public const string IMAGES = "IMAGES";
        public const string INCIDENT = "INCIDENT";
        public const string SUBMIT = "SUBMIT";
        public const string SUBMITER = "SUBMITER";
        public const string SUBMITIQ = "SUBMITIQ";
        public const string SUBMTMPS = "SUBMTMPS";
        public const string WARRANT = "WARRANT";
    }
}
