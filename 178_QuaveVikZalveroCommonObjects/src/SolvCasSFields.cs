namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of SolvCasS, 0 to 10 in record order, the numbers that its tField methods
    /// switch on.
    /// </summary>
    public enum SolvCasSFields : short
    {
        CaseNum = 0,
        SolvabilityScore = 1,
        SolvabilityLevel = 2,
        SolvabilityNotes = 3,
        CreatedDate = 4,
        CreatedTime = 5,
        CreatedID = 6,
        ModifiedDate = 7,
        ModifiedTime = 8,
        ModifiedID = 9,
        Filler = 10
    }
}
