/*
 * Driver-specific crash details: contributing action, distraction and crash-time condition codes,
 * a drug and alcohol test and a list of violations. A ValuesEntered flag reports whether any of
 * these holds data. The string setters raise it on non-blank text and the test and list setters
 * raise it on content, and the getter also checks the test's own flag and the violation count.
 * Once raised, the flag stays true unless the setter clears it and neither the test nor the list
 * has data.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    #region Enums

    #endregion

    #region Classes

    [Serializable]
    public class CrashPersonDriver : CrashObject
    {
        #region Data Members

        /// <summary>
        /// These three start as null, so their getters return null until set; assigning null stores
        /// it and then throws from Trim.
        /// </summary>
        private string _contributingActionCode;
        private string _distraction;
        private string _crashTimeCondition;
        private CrashDrugAlcoholTest _drugAlcoholTest;
        private List<CrashViolation> _violations;
        private bool _valuesEntered;

        #endregion

        #region Constructors

        public CrashPersonDriver()
        {
            _drugAlcoholTest = new CrashDrugAlcoholTest();
            _violations = new List<CrashViolation>();
        }

        #endregion

        #region Methods

        public bool ValuesEntered
        {
            get
            {
                // The getter writes the field, so reading after ValuesEntered = false sets it back
                // to true when the test or the violations still hold data.
                if (_drugAlcoholTest.ValuesEntered || _violations.Count > 0)
                {
                    _valuesEntered = true;
                }
                return _valuesEntered;
            }
            set
            {
                _valuesEntered = value;
            }
        }

        public string ContributingActionCode
        {
            get
            {
                return _contributingActionCode;
            }
            set
            {
                _contributingActionCode = value;
                if (_contributingActionCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

        public string Distraction
        {
            get
            {
                return _distraction;
            }
            set
            {
                _distraction = value;
                if (_distraction.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

        public string CrashTimeCondition
        {
            get
            {
                return _crashTimeCondition;
            }
            set
            {
                _crashTimeCondition = value;
                if (_crashTimeCondition.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

        public CrashDrugAlcoholTest DrugAlcoholTest
        {
            get
            {
                return _drugAlcoholTest;
            }
            set
            {
                _drugAlcoholTest = value;
                // A new CrashDrugAlcoholTest has AlcoholTestStatusCode set to an empty string, not
                // null, so assigning one raises the flag even with no data; assigning null throws
                // here.
                if (_drugAlcoholTest.AlcoholTestStatusCode != null)
                {
                    _valuesEntered = true;
                }
            }
        }

        public List<CrashViolation> Violations
        {
            get
            {
                return _violations;
            }
            set
            {
                _violations = value;
                // Assigning null throws here when Count is read, after the field has already been
                // replaced.
                if (_violations.Count > 0)
                {
                    _valuesEntered = true;
                }
            }
        }

        #endregion
    }

    #endregion
}
