namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of MiscFee in record order, with each field's zero-based start
    /// (<i>Name</i>Start) and width (<i>Name</i>Length) in the record.
    /// </summary>
    public enum eMiscFee : short
    {
        CivilNum = 0,
        CivilNumStart = 0,
        CivilNumLength = 20,
        Seq = 1,
        SeqStart = 20,
        SeqLength = 3,
        FeeCode = 2,
        FeeCodeStart = 23,
        FeeCodeLength = 3,
        Quantity = 3,
        QuantityStart = 26,
        QuantityLength = 4,
        Comments = 4,
        CommentsStart = 30,
        CommentsLength = 50,
        Total = 5,
        TotalStart = 80,
        TotalLength = 8,
        Fee = 6,
        FeeStart = 88,
        FeeLength = 8,
        CreatedDate = 7,
        CreatedDateStart = 96,
        CreatedDateLength = 8,
        CreatedTime = 8,
        CreatedTimeStart = 104,
        CreatedTimeLength = 4,
        CreatedID = 9,
        CreatedIDStart = 108,
        CreatedIDLength = 7,
        ModifiedDate = 10,
        ModifiedDateStart = 115,
        ModifiedDateLength = 8,
        ModifiedTime = 11,
        ModifiedTimeStart = 123,
        ModifiedTimeLength = 4,
        ModifiedID = 12,
        ModifiedIDStart = 127,
        ModifiedIDLength = 7,
        StateFee = 13,
        StateFeeStart = 134,
        StateFeeLength = 8,
        Filler = 14,
        FillerStart = 142,
        FillerLength = 11
    }
}
