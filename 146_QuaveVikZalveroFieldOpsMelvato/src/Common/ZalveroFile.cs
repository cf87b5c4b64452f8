namespace QuaveVik.Zalvero.Common
{
    /// <summary>
    /// Data file names that DranoRo hands to QuasaLin.DataFilePath (its DISK.DAT lookup). Only 146 uses it, so it is written here.
    /// </summary>
    public static class ZalveroFile
    {
        public const string CASETRAK = "CASETRAK";
        public const string NARR = "NARR";
    }
}
