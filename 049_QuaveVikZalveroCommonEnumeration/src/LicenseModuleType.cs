namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// The license ModuleType
    /// </summary>
    /// <remarks>
    /// Internal Use Only
    /// </remarks>
    public enum LicenseModuleType
    {
        /// <summary>
        /// Administration module
        /// </summary>
        [PerformEnumeration("AMS", "Admin", "", "")]
        AmsModule = 1,
        /// <summary>
        /// Civil module
        /// </summary>
        [PerformEnumeration("CIV", "Civil", "", "")]
        CivModule = 2,
        /// <summary>
        /// EMS module
        /// </summary>
        [PerformEnumeration("EMS", "EMS Transport", "", "")]
        EmsModule = 3,
        /// <summary>
        /// Fire records module
        /// </summary>
        [PerformEnumeration("FMS", "Fire Records", "", "")]
        FmsModule = 4,
        /// <summary>
        /// Investigative module
        /// </summary>
        [PerformEnumeration("INV", "Investigative", "", "")]
        InvModule = 5,
        /// <summary>
        /// Jail module
        /// </summary>
        [PerformEnumeration("JMS", "Jail", "", "")]
        JmsModule = 6,
        /// <summary>
        /// Dispatch module
        /// </summary>
        [PerformEnumeration("MPS", "Dispatch", "", "")]
        MpsModule = 7,
        /// <summary>
        /// Quest module
        /// </summary>
        [PerformEnumeration("QST", "Quest", "", "")]
        QstModule = 8,
        /// <summary>
        /// Repository module
        /// </summary>
        [PerformEnumeration("REP", "Repository", "", "")]
        RepModule = 9,
        /// <summary>
        /// Police records module
        /// </summary>
        [PerformEnumeration("RMS", "Police Records", "", "")]
        RmsModule = 10,
        // The modules that 001's LicenseManager names; the code is the name in upper case.
        [PerformEnumeration("ARRESTSTOP", "ArrestStop", "", "")]
        ArrestStop = 11,
        [PerformEnumeration("CLASSIFIEDINFORMATION", "ClassifiedInformation", "", "")]
        ClassifiedInformation = 12,
        [PerformEnumeration("COMPUTERINTEGRATION", "ComputerIntegration", "", "")]
        ComputerIntegration = 13,
        [PerformEnumeration("GUARDTOURREPORTS", "GuardTourReports", "", "")]
        GuardTourReports = 14,
        [PerformEnumeration("JURYMANAGEMENT", "JuryManagement", "", "")]
        JuryManagement = 15,
        [PerformEnumeration("LOANARRANGEMENTMGMT", "LoanArrangementMgmt", "", "")]
        LoanArrangementMgmt = 16,
        [PerformEnumeration("REPOSSESSION", "Repossession", "", "")]
        Repossession = 17,
        [PerformEnumeration("TOWTRUCKDISPATCHING", "TowTruckDispatching", "", "")]
        TowTruckDispatching = 18,
        /// <summary>
        /// No module: what a code lookup that matches none gives.
        /// </summary>
        [PerformEnumeration("", "Invalid", "", "")]
        Invalid = 0,
    }
}
