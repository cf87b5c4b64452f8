namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Enumeration of Systems
    /// </summary>
    public enum ZalveroSystem
    {
        /// <summary>
        /// None is 0, so an unset field of this type reads as None. Each label is the upper-case
        /// form of the member name, e.g. Rms is labelled "RMS".
        /// </summary>
        [PerformEnumeration("", "None", "", "")]
        None = 0,
        [PerformEnumeration("", "CMN", "", "")]
        Cmn = 1,
        [PerformEnumeration("", "RMS", "", "")]
        Rms = 2,
        [PerformEnumeration("", "MPS", "", "")]
        Mps = 3,
        [PerformEnumeration("", "QST", "", "")]
        Qst = 4,
        [PerformEnumeration("", "FMS", "", "")]
        Fms = 5,
        [PerformEnumeration("", "INV", "", "")]
        Inv = 6,
        [PerformEnumeration("", "EMS", "", "")]
        Ems = 7,
        [PerformEnumeration("", "AMS", "", "")]
        Ams = 8,
        [PerformEnumeration("", "JMS", "", "")]
        Jms = 9,
        [PerformEnumeration("", "CIV", "", "")]
        Civ = 10,
        [PerformEnumeration("", "REP", "", "")]
        Rep = 11,
        AMS = Ams, Administrative = Ams, CIV = Civ, Civil = Civ, Common = Cmn, EMS = Ems, EmergencyMedical = Ems,
        FMS = Fms, FireRecords = Fms, INV = Inv, Investigative = Inv, JMS = Jms, JailManagement = Jms, MPS = Mps,
        MobilityProvider = Mps, QST = Qst, Quest = Qst, REP = Rep, RMS = Rms, RecordsManagement = Rms,
        Repository = Rep, Unknown = None
    }
}
