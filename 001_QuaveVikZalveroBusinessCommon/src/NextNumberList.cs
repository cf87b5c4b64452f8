/*
 * Carries one numbering entry as plain strings with no validation: description, prefix, number,
 * upper bound, subtype, a reset flag and a tag.
 */
namespace QuaveVik.Zalvero.Business.Common
{
    public class NextNumberList
    {
        #region Public Properties

        public string Description { get; set; }
        public string Prefix { get; set; }
        public string Number { get; set; }
        public string UpperBound { get; set; }
        public string SubType { get; set; }
        public string AllowReset { get; set; }

        public string Tag { get; set; }

        #endregion
    }
}
