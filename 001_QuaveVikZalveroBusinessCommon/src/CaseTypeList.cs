/*
 * Holds a case type and its subtype as two freely settable strings.
 */
namespace QuaveVik.Zalvero.Business.Common
{
    public class CaseTypeList
    {
        #region Public Properties

        public string CaseType { get; set; }

        public string SubType { get; set; }

        #endregion
    }
}
