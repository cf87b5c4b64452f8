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
        // The same members under the upper-case names that callers also use. Only these: ToString() of a
        // member may give any of its names, and callers upper-case it as the system's key (e.g. "FMS").
        AMS = Ams, CIV = Civ, EMS = Ems, FMS = Fms, INV = Inv, JMS = Jms, MPS = Mps, QST = Qst, REP = Rep, RMS = Rms
    }
}
