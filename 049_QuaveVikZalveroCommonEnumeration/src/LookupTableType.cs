namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Values follow declaration order, so None is 0 and the default, and EMTables is 7; inserting
    /// a member shifts every later one.
    /// </summary>
    public enum LookupTableType
    {
        [PerformEnumeration("", "None", "", "")] None,
        [PerformEnumeration("", "MPSCodes", "", "")] MPSCodes,
        [PerformEnumeration("", "RMTables", "", "")] RMTables,
        [PerformEnumeration("", "NIBRS", "", "")] NIBRS,
        [PerformEnumeration("", "FMTables", "", "")] FMTables,
        [PerformEnumeration("", "QSTables", "", "")] QSTables,
        [PerformEnumeration("", "JMTables", "", "")] JMTables,
        [PerformEnumeration("", "EMTables", "", "")] EMTables,
        MpsCodes = MPSCodes, RmTables = RMTables, NibrsTables = NIBRS, FireTable = FMTables, OtherTable = QSTables,
        JailTable = JMTables, EmsTable = EMTables
    }
}
