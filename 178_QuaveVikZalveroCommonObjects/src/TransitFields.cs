namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of Transit, 0 to 13 in record order, the numbers that its tField methods
    /// switch on.
    /// </summary>
    public enum TransitFields : short
    {
        IncidentNum = 0,
        ExposureNum = 1,
        TransportType = 2,
        TransportTypeD = 3,
        VehYear = 4,
        Make = 5,
        Model = 6,
        RegState = 7,
        Reg = 8,
        LicenseState = 9,
        License = 10,
        VIN = 11,
        ICCDOT = 12,
        Filler = 13
    }
}
