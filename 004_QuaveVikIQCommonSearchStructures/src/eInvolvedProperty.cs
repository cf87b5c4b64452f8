using QuaveVik.IQ.Common.Core;

namespace QuaveVik.IQ.Common.Search.Structures
{
    /// <summary>
    /// Involved Property Involvement Types for criteria searches
    /// </summary>
    public enum eInvolvedProperty
    {
        /// <summary>
        /// Property is 0, the default value. Adding members anywhere but the end renumbers later
        /// ones.
        /// </summary>
        [enumLabel("Property")]
        Property,
        [enumLabel("Involved Property")]
        Involved,
        [enumLabel("Property Owner")]
        PropertyOwner,
        [enumLabel("Property Drug")]
        PropertyDrug
    }
}
