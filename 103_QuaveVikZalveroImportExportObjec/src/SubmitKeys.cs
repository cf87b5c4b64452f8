namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Names of the data files that SubmissionManager hands to QuasaLin.DataFilePath.
    /// </summary>
    internal static class TableA
    {
        public const string SUBMIT = "SUBMIT";
        public const string SUBMITER = "SUBMITER";
    }

    /// <summary>
    /// Key numbers of the SUBMIT file, as SubmitDALC.GetList reads them: key 1 starts with
    /// SubmissionType and TransactionStatus, key 4 with Casenumber, CaseType, SubmissionType and
    /// TransactionType.
    /// </summary>
    internal static class BtrIndex
    {
        public const short TypeStatusReadyDateTime = 1;
        public const short TransactionCase = 4;
    }
}

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Key number of a DALC lookup by the record's primary key.
    /// </summary>
    internal static class BtrSelector
    {
        public const short Key0Value = 0;
    }
}
