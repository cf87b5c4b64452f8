namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of Trans, 0 to 14 in record order, the numbers that its tField methods
    /// switch on.
    /// </summary>
    public enum TransFields : short
    {
        TransDate = 0,
        Sequence = 1,
        SourceLGC = 2,
        FromLineItem = 3,
        FromGrantDesc = 4,
        Amount_RSet = 5,
        ToLedger = 6,
        Comments = 7,
        CreatedDate = 8,
        CreatedTime = 9,
        CreatedID = 10,
        ModifiedDate = 11,
        ModifiedTime = 12,
        ModifiedID = 13,
        Filler = 14
    }
}
