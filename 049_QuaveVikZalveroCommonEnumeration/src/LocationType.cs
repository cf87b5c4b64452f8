namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// The type of a CRLOC location row; CRLocation is the crash's own location, the value
    /// CrashLocationReferenceType.Crash holds.
    /// </summary>
    public enum LocationType
    {
        [PerformEnumeration("", "CRLocation", "", "")] CRLocation = CrashLocationReferenceType.Crash,
    }
}
