/*
 * Holds a lock type, a lock code and a description as three separate strings, with plain getters
 * and setters that do no validation, trimming or defaulting.
 */
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Business.Common
{
    public class CaseLockListItem
    {
        /// <summary>
        /// Every backing field starts as null, and no property setter changes any field but its
        /// own.
        /// </summary>
        private string _lockType;
        private string _lockCode;
        private string _description;

        public string LockType
        {
            get { return _lockType; }
            set { _lockType = value; }
        }

        public string LockCode
        {
            get { return _lockCode; }
            set { _lockCode = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
