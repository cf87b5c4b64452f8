namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// The default key of the LICENSE file: key 0, the licence number.
    /// </summary>
    public enum BtrLicense : short
    {
        DefKeyLicNum = 0
    }

    /// <summary>
    /// The primary key of a file is key 0.
    /// </summary>
    public enum KeyNumber : short
    {
        Primary = 0,
        Key00 = Primary
    }
}
