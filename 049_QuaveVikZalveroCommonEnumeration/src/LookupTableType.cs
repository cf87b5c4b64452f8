/*
 * Defines eight lookup table kinds numbered 0 to 7 by position, from None to EMTables, and many
 * aliases that each resolve to one of the seven after None.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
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
        /// <summary>
        /// Aliases share their target's number, so Zone, Address and Jurisdiction are all 1; two
        /// names with the same number can't both be case labels in one switch, and only the
        /// attributed member carries a description.
        /// </summary>
        MpsCodes = MPSCodes, RmTables = RMTables, NibrsTables = NIBRS, FireTable = FMTables, OtherTable = QSTables,
        JailTable = JMTables, EmsTable = EMTables,
        UCR = NIBRS, NibrsInformation = NIBRS, Arrest = NIBRS, Involvements = NIBRS, Mix = NIBRS, VehicleLoss = NIBRS,
        Location = NIBRS, Clearing = NIBRS, KnownOffender = NIBRS,
        Rms = RMTables, VehicleInfo = RMTables, SingleOccurance = RMTables, AgencySpecific = RMTables, Agency = RMTables,
        CountryAttribute = RMTables, Document = RMTables, Standard = RMTables, State = RMTables, MobileLookupData = RMTables,
        Jurisdiction = MPSCodes, Countries = MPSCodes, Address = MPSCodes, GeneralLookup = MPSCodes, Zone = MPSCodes,
        QuaveVik = MPSCodes, CommonLookupData = MPSCodes, Code = MPSCodes, GenericCode = RMTables, Nationality = RMTables,
        /// <summary>
        /// Mpscodes, MpsCodes and MPSCODES are separate identifiers that differ only in case, and
        /// all three equal 1.
        /// </summary>
        Internal = MPSCodes, Mpscodes = MPSCodes, Agencies = MPSCodes, DENIAL_REASON = MPSCodes, CallsTable = MPSCodes, MPSCODES = MPSCodes,
        Rmtables = RMTables,
        NameAndId = MPSCodes, Zalvero = RMTables
    }
}
