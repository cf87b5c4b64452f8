/*
 * Chooses the accident entry type for the department held by the QuasaLin instance, either from
 * its state code alone or, per case number, by looking the case up in the ACTRL or CRASH data
 * files. The constructor stores the QuasaLin, and every method reads its Depart.State or
 * DataFilePath, so the instance must not be used after Dispose drops that reference. The
 * case-number overload of GetAccidentEntryType delegates to IsUsingActrl, IsUsingCrash and
 * GetAccidentVersion. Each of those opens its own data access object inside a using block, so
 * every lookup opens and closes its file separately.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Rms
{
    public class Business : IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// This is the shared source of the department state and the data file paths. Dispose sets
        /// it to null, after which any lookup method fails with a NullReferenceException when it
        /// reads it.
        /// </summary>
        private QuasaLin _quasaLin;

        public Business(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call has any effect, because later calls see _disposed and return. The
        /// reference is cleared only on the disposing path, so a call with disposing false leaves
        /// managed state alone.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing && _quasaLin != null)
                {
                    _quasaLin = null;
                }
                _disposed = true;
            }
        }


        /// <summary>
        /// Decides from the state code only, with no file access. Unlisted states and a null state
        /// fall to None. Here MA, NJ, RI and VT always give DUAL, although the per-case overload
        /// can resolve them to ACTRL.
        /// </summary>
        public AccidentEntryType GetAccidentEntryType()
        {
            switch (_quasaLin.Depart.State)
            {
                case "MT": // this is safe since it can be either but can not be CT or AR
                    return AccidentEntryType.ACTRL;

                case "MA":
                case "NJ":
                case "NY":
                case "OK":
                case "RI":
                case "VT":
                    return AccidentEntryType.DUAL;

                case "FL":
                case "ME":
                case "NH":
                case "OH":
                case "AR":
                case "CT":
                    return AccidentEntryType.CRASH;

                default:
                    return AccidentEntryType.None;
            }
        }

        /// <summary>
        /// Refines the state-only answer per case. For example, an MA case whose stored form
        /// version is 3 gives DUAL, while a case with no ACTRL record reads as version 0, which is
        /// below 3, so it gives ACTRL.
        /// </summary>
        public AccidentEntryType GetAccidentEntryType(string caseNumber)
        {
            switch (_quasaLin.Depart.State)
            {
                case "MA":
                    //    Traffic Form E 53                            - Crash
                    if (GetAccidentVersion(caseNumber) < 3)
                    {
                        return AccidentEntryType.ACTRL;
                    }
                    //    Traffic Form R 54A.0, 525.0 Rev (1-1-2005)   - Dual
                    return AccidentEntryType.DUAL;

                case "VT":
                    //    415   - Crash
                   // Version: 2.00
                   // Label: New Crash form
                    if (GetAccidentVersion(caseNumber) < 2)
                    {
                        return AccidentEntryType.ACTRL;
                    }
                    //    415A   - Dual
                   // Version: 1.00
                   // Label: New Crash form
                    return AccidentEntryType.DUAL;

                case "FL":
                    //    TK 2100-16S - Crash
                    //    TK 2100     - Dual
                    if (IsUsingCrash(caseNumber))
                    {
                        return AccidentEntryType.CRASH;
                    }
                    return AccidentEntryType.DUAL;

                case "OK":
                    //    ES-1B Rev 8/2004    - Dual
                    return AccidentEntryType.DUAL ;

                case "NY":
                    //    MV-10 (Rev. 5/01)   - Dual
                    return AccidentEntryType.DUAL;

                case "NJ":
                    //    I-0091 R (9/90)     - Crash
                    //    I-55 (10/97)        - Actrl
                    if (GetAccidentVersion(caseNumber)==2)
                    {
                        return AccidentEntryType.DUAL;
                    }
                    return AccidentEntryType.ACTRL;
                case "RI":
                    //    R 64                - Crash
                    //    R 64 or AC-517      - Dual dual form
                    if (GetAccidentVersion(caseNumber) < 3)
                    {
                        return AccidentEntryType.ACTRL;
                    }
                    return AccidentEntryType.DUAL;

                case "ME":
                    //    DPS Form 9-C 5/96    - Crash
                    //    none                 - Actrl
                    //    MCRS 5/98            - Actrl  not clearly actrl this is a patchy CDB map
                    if (IsUsingCrash(caseNumber))
                    {
                        return AccidentEntryType.CRASH;
                    }
                    return AccidentEntryType.ACTRL;
                case "MT":
                    // Crash Card                   - Actrl
                    return AccidentEntryType.ACTRL;
                case "NH":
                    // RSA 265:100                  - Crash
                    //  PP1/PP2                      - Actrl
                    if (IsUsingActrl(caseNumber))
                    {
                        return AccidentEntryType.ACTRL;
                    }
                    return AccidentEntryType.CRASH;
                case "OH":
                    // OHIO v1                      - Crash
                    return AccidentEntryType.CRASH;
                case "AR":
                    // Crash Report                 - Crash
                    return AccidentEntryType.CRASH;
                case "CT":
                    // CRASH                        - Actrl is not really the CDB used
                    // ACCIDENT INVESTIGATION       - Actrl
                    return AccidentEntryType.CRASH;

                default:
                    return AccidentEntryType.None;
            }
        }

        public bool IsUsingActrl(string caseNumber)
        {
            bool retVal = false;
            using (var ac = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL"), " ",
                                     true, BtrFileMode.Normal,
                                     -1, " "))
            {
                ACtrl ctrl = new ACtrl();
                ctrl.AccidentNum = caseNumber;
                // Get receives ctrl by ref and may replace or null it, so the null check below
                // guards the Dispose call.
                retVal = ac.Get(ref ctrl);
                if (ctrl != null)
                {
                    ctrl.Dispose();
                    ctrl = null;
                }
            }
            return retVal;
        }

        public bool IsUsingCrash(string caseNumber)
        {
            bool retVal = false;
            // This follows the same pattern as IsUsingActrl but against the CRASH file, keyed by
            // CaseNum, and the result is whether Get reported a match.
            using (var ac = new CrashDALC(_quasaLin.DataFilePath("CRASH"), " ",
                                     true, BtrFileMode.Normal,
                                     -1, " "))
            {
                var crash = new Crash();
                crash.CaseNum = caseNumber;
                retVal = ac.Get(ref crash);
                if (crash != null)
                {
                    crash.Dispose();
                    crash = null;
                }
            }
            return retVal;
        }
        public int GetAccidentVersion(string caseNumber)
        {
            int retVal = 0;

          
            using (var ac = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL"), " ",
                                     true, BtrFileMode.Normal,
                                     -1, " "))
            {
                ACtrl ctrl = new ACtrl();
                ctrl.AccidentNum = caseNumber;
                int version;
                // Because of short-circuit evaluation, the version is parsed only when a record
                // was found. A failed lookup and a non-numeric FormVersion both leave 0, which
                // sits below every threshold the callers compare against.
                if (ac.Get(ref ctrl) && int.TryParse(ctrl.FormVersion, out version))
                {
                    retVal = version;
                }
                if (ctrl != null)
                {
                    ctrl.Dispose();
                    ctrl = null;
                }
            }
            return retVal;
        }

    }
}
