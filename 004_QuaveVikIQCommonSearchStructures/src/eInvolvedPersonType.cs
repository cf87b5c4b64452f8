/*
 * Lists the involvement types a person can be searched under in criteria searches, each tagged
 * with an enumLabel display string.
 */
using QuaveVik.IQ.Common.Core;

namespace QuaveVik.IQ.Common.Search.Structures
{
    /// <summary>
    /// Involved Person Involvement Types for criteria searches
    /// </summary>
    public enum eInvolvedPersonType
    {
        [enumLabel("Primary")]
        Primary,
        [enumLabel("Involved")]
        Involved,
        [enumLabel("Related")]
        Related,
        [enumLabel("Witness")]
        Witness,
        [enumLabel("Suspect")]
        Suspect,
        [enumLabel("Subject")]
        Subject,
        [enumLabel("Victim")]
        Victim,
        [enumLabel("Attorney")]
        Attorney,
        [enumLabel("Guardian")]
        Guardian,
        [enumLabel("Fraud Info")]
        FraudInfo,
        [enumLabel("Owner")]
        Owner,
        [enumLabel("LEO")]
        Leo,
        [enumLabel("Arrestee")]
        Arrestee,
        [enumLabel("Parent")]
        Parent,
        /// <summary>
        /// Values run in declaration order, from Primary at 0 to Complainant at 14; adding a member
        /// after this one leaves every existing number unchanged.
        /// </summary>
        [enumLabel("Complainant")]
        Complainant
    }
}
