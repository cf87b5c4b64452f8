namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of Breath3Ma, 0 to 36 in record order.
    /// </summary>
    public enum Breath3MaFieldNumber : short
    {
        ArrestNum = 0,
        CommonLength = 1,
        LicenseExpDate = 2,
        LicenseClass = 3,
        TempLicenseIssued = 4,
        LicenseClass2 = 5,
        PermitClass = 6,
        IssueDate = 7,
        IssueTime = 8,
        Restrictions = 9,
        Endorsements = 10,
        ReasonNotIssued = 11,
        IfOtherSpecify = 12,
        Test08if21is02 = 13,
        TestRefused = 14,
        SuspendedRevokedExpired = 15,
        LicenseForgedAltered = 16,
        Explanation1 = 17,
        OtherReason = 18,
        Explanation2 = 19,
        SeizedOnDate = 20,
        DestroyedOrMailed = 21,
        TestDate = 22,
        TestTime = 23,
        BreathTest = 24,
        Results1 = 25,
        Calibration = 26,
        Results2 = 27,
        Under21 = 28,
        HazardousMat = 29,
        OutOfService = 30,
        BloodTestedYN = 31,
        BreathTestedYN = 32,
        UrineTestedYN = 33,
        VehRegExp = 34,
        Variable = 35,
        VarPortion = 36
    }

    /// <summary>
    /// Field widths of Breath3Ma. The fixed fields fill 1650 characters; VarPortion takes the
    /// rest of a 16384-character record.
    /// </summary>
    public enum Breath3MaFieldLengths : short
    {
        ArrestNum = 20,
        CommonLength = 3,
        LicenseExpDate = 10,
        LicenseClass = 1,
        TempLicenseIssued = 1,
        LicenseClass2 = 1,
        PermitClass = 10,
        IssueDate = 10,
        IssueTime = 4,
        Restrictions = 15,
        Endorsements = 15,
        ReasonNotIssued = 1,
        IfOtherSpecify = 25,
        Test08if21is02 = 1,
        TestRefused = 1,
        SuspendedRevokedExpired = 1,
        LicenseForgedAltered = 1,
        Explanation1 = 25,
        OtherReason = 1,
        Explanation2 = 25,
        SeizedOnDate = 10,
        DestroyedOrMailed = 1,
        TestDate = 10,
        TestTime = 4,
        BreathTest = 1,
        Results1 = 4,
        Calibration = 4,
        Results2 = 4,
        Under21 = 1,
        HazardousMat = 1,
        OutOfService = 1,
        BloodTestedYN = 1,
        BreathTestedYN = 1,
        UrineTestedYN = 1,
        VehRegExp = 10,
        Variable = 1425,
        VarPortion = 14734
    }

    /// <summary>
    /// Zero-based start of each Breath3Ma field, the sum of the widths before it.
    /// </summary>
    public enum Breath3MaFieldPositions : short
    {
        ArrestNum = 0,
        CommonLength = 20,
        LicenseExpDate = 23,
        LicenseClass = 33,
        TempLicenseIssued = 34,
        LicenseClass2 = 35,
        PermitClass = 36,
        IssueDate = 46,
        IssueTime = 56,
        Restrictions = 60,
        Endorsements = 75,
        ReasonNotIssued = 90,
        IfOtherSpecify = 91,
        Test08if21is02 = 116,
        TestRefused = 117,
        SuspendedRevokedExpired = 118,
        LicenseForgedAltered = 119,
        Explanation1 = 120,
        OtherReason = 145,
        Explanation2 = 146,
        SeizedOnDate = 171,
        DestroyedOrMailed = 181,
        TestDate = 182,
        TestTime = 192,
        BreathTest = 196,
        Results1 = 197,
        Calibration = 201,
        Results2 = 205,
        Under21 = 209,
        HazardousMat = 210,
        OutOfService = 211,
        BloodTestedYN = 212,
        BreathTestedYN = 213,
        UrineTestedYN = 214,
        VehRegExp = 215,
        Variable = 225,
        VarPortion = 1650
    }
}
