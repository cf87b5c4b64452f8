using QuaveVik.IQ.Common.Core;

namespace QuaveVik.IQ.Common.Search.Structures
{
    /// <summary>
    /// Involved Vehicle Involvement Types for criteria searches
    /// </summary>
    public enum eInvolvedVehicle
    {
        /// <summary>
        /// Values run 0 to 2 in order, and Primary is the default.
        /// </summary>
        [enumLabel("Primary Vehicle")]
        Primary,
        [enumLabel("Involved Vehicle")]
        Involved,
        [enumLabel("Vehicle Owner")]
        Owner
    }
}
