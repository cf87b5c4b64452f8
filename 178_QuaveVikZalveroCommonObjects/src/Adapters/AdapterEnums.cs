using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects.Adapters
{
    /// <summary>
    /// Kinds of names whose contact rows RMSCONT holds; the value is the RMSCONT case type. Accident
    /// and crash names are all stored under the accident case type (as 100 reads them).
    /// </summary>
    public enum NameType : short
    {
        Person = (short)CaseType.Accident,
        CrashPerson = (short)CaseType.Accident,
        CrashOrg = (short)CaseType.Accident
    }

    /// <summary>
    /// Lookup table columns and table ids whose names the lookup calls pass as strings.
    /// </summary>
    public enum LookupData
    {
        FedCode,
        JR
    }

    /// <summary>Key numbers of VEH.</summary>
    public enum VehKeyNameEnum : short
    {
        kCaseNum = 0,
        kCaseNumLinkedOFF = 1
    }

    /// <summary>Key numbers of BOATMAKE.</summary>
    public enum BoatMakeKeyNameEnum : short
    {
        kBoatID = 0,
        kBoatCode = 1
    }
}
