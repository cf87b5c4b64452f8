namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of SolvCase, 0 to 10 in record order, the numbers that its tField methods
    /// switch on.
    /// </summary>
    public enum SolvCaseFields : short
    {
        SolvabilityCaseGUID = 0,
        CaseNum = 1,
        SolvabilityCritGUID = 2,
        SolvCritActualValue = 3,
        CreatedDate = 4,
        CreatedTime = 5,
        CreatedID = 6,
        ModifiedDate = 7,
        ModifiedTime = 8,
        ModifiedID = 9,
        Filler = 10
    }
}
