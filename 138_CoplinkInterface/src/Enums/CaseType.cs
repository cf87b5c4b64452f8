/*
 * Lists the kinds of case, each with a fixed integer code and a Description text that code may
 * read in place of the member name.
 */
namespace Coplink_Interface.Enums
{
    public enum CaseType
    {
        [System.ComponentModel.Description("None")]
        None = 0,
        [System.ComponentModel.Description("Incident")]
        Incident = 1,
        [System.ComponentModel.Description("Warrant")]
        Warrant = 2,
        [System.ComponentModel.Description("Arrest")]
        Arrest = 3,
        /// <summary>
        /// The Description is Order, not Restraint, so any lookup by description text must use
        /// Order.
        /// </summary>
        [System.ComponentModel.Description("Order")]
        Restraint = 4,
        [System.ComponentModel.Description("FieldInterview")]
        FieldInterview = 5,
        /// <summary>
        /// Codes skip 6, 7 and 9 to 11, so casting one of those integers gives an unnamed value.
        /// </summary>
        [System.ComponentModel.Description("Accident")]
        Accident = 8,
        [System.ComponentModel.Description("Citation")]
        Citation = 12
    }
}
