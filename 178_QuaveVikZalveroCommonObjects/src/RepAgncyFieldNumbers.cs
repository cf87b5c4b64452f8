namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of RepAgncy, 0 to 36 in record order, the numbers that its tField methods
    /// switch on.
    /// </summary>
    public enum RepAgncyFieldNumbers : short
    {
        ORINumber = 0,
        AgencyName = 1,
        StreetNum = 2,
        StreetName = 3,
        StreetSuffix = 4,
        StreetApt = 5,
        City = 6,
        State = 7,
        Zip = 8,
        Jur = 9,
        County = 10,
        ContactFirstName = 11,
        ContactLastName = 12,
        ContactMidName = 13,
        ContactTitle = 14,
        ChiefFirstName = 15,
        ChiefLastName = 16,
        ChiefMidName = 17,
        ChiefEmail = 18,
        ChiefTitle = 19,
        SoftwareVendor = 20,
        WebAddress = 21,
        TelephoneNum = 22,
        TelephoneExt = 23,
        FaxNumber = 24,
        EmailAddress = 25,
        ActiveYN = 26,
        ActivityDate = 27,
        Population = 28,
        UsePaperUCRYN = 29,
        AccreditedYN = 30,
        Comments = 31,
        AlternateORI = 32,
        StreetPreDir = 33,
        StreetPostDir = 34,
        SubmitsCargoTheftYN = 35,
        Filler = 36
    }
}
