// Constants that the crash extractors name and no part holds, written from their callers.
namespace QuaveVik.Zalvero.Rms.Crash
{
    /// <summary>Names of the accident-entry data files (QuasaLin.DataFilePath).</summary>
    internal static class ConstantCtree
    {
        public const string ACTRL = "ACTRL";
        public const string ACCINVLD = "ACCINVLD";
    }

    /// <summary>Names of the RMS data files (QuasaLin.DataFilePath).</summary>
    internal static class ConstantRms
    {
        public const string RMSCONT = "RMSCONT";
    }
}

namespace QuaveVik.Zalvero.Common.Constants
{
    /// <summary>CRPERINV involvement codes: the numbers of CrashPersonInvolvementType.</summary>
    internal static class PersonInvolvementSpecific
    {
        public const string Driver = "0";
        public const string Witness = "5";
        public const string Owner = "6";
        public const string PropertyOwner = "7";
        /// <summary>Left out of the unit persons with Owner, as 173's extractor leaves out the property owner.</summary>
        public const string Victim = PropertyOwner;
    }

    /// <summary>CRPROP CrashPropertyType: the RMS property file that holds the item.</summary>
    internal static class CrashPropertyTypes
    {
        public const string Drug = "D";
        public const string Other = "O";
    }

    /// <summary>NIBRS type-of-loss codes of the RMS property records (7 is stolen).</summary>
    internal static class TypeOfLoss
    {
        public const string No_Loss = "1";
    }
}
