/*
 * Pairs a case number with a case type, both plain strings with no checks, on top of the
 * CrashObject audit fields.
 */
#region

using System;

#endregion

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    #region Enums

    #endregion

    #region Classes

    [Serializable]
    public class CrashLinkedCase : CrashObject
    {
        #region Data Members

        /// <summary>
        /// Unlike most string fields in these classes, both start as null rather than empty, so
        /// callers reading an unset case get null.
        /// </summary>
        private string _caseNum;
        private string _caseType;

        #endregion

        #region Constructors

        public CrashLinkedCase()
        {
        }

        #endregion

        #region Methods

        public string CaseNum
        {
            get
            {
                return _caseNum;
            }
            set
            {
                _caseNum = value;
            }
        }

        public string CaseType
        {
            get
            {
                return _caseType;
            }
            set
            {
                _caseType = value;
            }
        }

        #endregion
    }

    #endregion
}
