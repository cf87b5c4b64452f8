namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of FireLink, 0 to 10 in record order, the numbers that its tField methods
    /// switch on.
    /// </summary>
    public enum FireLinkFieldNames : short
    {
        Link1Type = 0,
        Link1 = 1,
        Link2Type = 2,
        Link2 = 3,
        CreatedDate = 4,
        CreatedTime = 5,
        CreatedID = 6,
        ModifiedDate = 7,
        ModifiedTime = 8,
        ModifiedID = 9,
        Filler = 10
    }
}
