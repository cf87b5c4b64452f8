/*
 * Case-lock records are stored in a keyed data file and queried to learn whether a case is locked,
 * how many locks it carries, which locks exist, and whether an officer may see it through an
 * individual, subdivision or division lock. The constructor opens the file once, and every lookup
 * reuses the single rCaseLock buffer: it clears the buffer, fills the key fields, calls GetEqual
 * or GetGreaterOrEqual, and then reads the result back from the same buffer. Calls on one instance
 * must not overlap, because they all write their keys into that shared buffer. Failures are caught
 * and recorded in LastErrorDescription instead of being thrown, so callers see only false, 0 or an
 * empty list and must read the description to learn why. Dispose closes the file and releases the
 * buffer, after which the record methods report the database as unavailable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Business.Common
{
    public class CaseLockManager : IDisposable
    {
        /// <summary>
        /// The numeric values, not the names, are written into the LockedByType field as "0", "1"
        /// or "2". Renumbering these members would stop existing records from matching the keys
        /// built here.
        /// </summary>
        public enum enLockedByType
        {
            enlbtIndividual = 0,
            enlbtDivision = 1,
            enlbtSubdivision = 2
        }
        /// <summary>
        /// Supplies data file paths, the current system and the department settings used by the
        /// permission and division checks; Dispose sets it to null.
        /// </summary>
        private QuasaLin _quasaLin = null;
        /// <summary>
        /// No method in this class clears the message, so after a successful call it can still hold
        /// the text of an earlier failure.
        /// </summary>
        private string _lastErrorDescription = string.Empty;
        /// <summary>
        /// This property returns description of last error occured. Last Error Description is null or 
        /// string.empty for reset 
        /// </summary>
        public string LastErrorDescription
        {
            get { return _lastErrorDescription; }
            set { _lastErrorDescription = value; }
        }
        /// <summary>
        /// Shared record buffer for every lookup. Each method calls tClearRec before setting its
        /// keys, so fields left over from an earlier call cannot leak into the new key.
        /// </summary>
        private CaseLock rCaseLock = null;
        /// <summary>
        /// Stays null if the constructor failed before assigning it. Every record method checks for
        /// null and then records "Currently unable to access the CaseLock database." instead of
        /// throwing.
        /// </summary>
        private CaseLockDALC caseLockDALC = null;


        #region Constructor
        
        /// <summary>
        /// Constructor taking the environment used to locate the data files
        /// </summary>
        public CaseLockManager(QuasaLin quasaLin)
        {
            // Assigned before the try block, so it is set even if opening the file fails.
            _quasaLin = quasaLin;
            try
            {
                //Set up case locking file.

                rCaseLock = new CaseLock();
                // The scans later compare the record's CaseNumber with caseNumber.Trim(), which
                // matches only when the value read back carries no padding.
                rCaseLock.AutoTrimFields = true;

                // If _quasaLin is null or the path lookup throws, the catch below runs, rCaseLock
                // is already created, and caseLockDALC stays null.
                caseLockDALC = new CaseLockDALC(_quasaLin.DataFilePath("CASELOCK"), " ", true, BtrFileMode.Normal, -1, " ");

            }
            catch (Exception e)
            {
                // The constructor never throws, so a caller must check LastErrorDescription to
                // detect a failed setup.
                _lastErrorDescription = "Error Creating Class " + e.ToString();
            }
        }

        #endregion Constructor


        #region Supporting Methods


        /// <summary>
        /// Matching is exact and case-sensitive. Any other text, including null, "division" or a
        /// stored number such as "1", falls back to enlbtIndividual.
        /// </summary>
        public CaseLockManager.enLockedByType GetLockTypeFromDescription(string lockDescription)
        {
            CaseLockManager.enLockedByType lockType;

            switch(lockDescription)
            {
                case "Division":
                    lockType = CaseLockManager.enLockedByType.enlbtDivision;
                    break;
                case "Subdivision":
                    lockType = CaseLockManager.enLockedByType.enlbtSubdivision;
                    break;
                case "Individual":
                    lockType = CaseLockManager.enLockedByType.enlbtIndividual;
                    break;
                default:
                    lockType = CaseLockManager.enLockedByType.enlbtIndividual;
                    break;
            }
            return lockType;
        }

        /// <summary>
        /// Inverse of GetLockTypeFromDescription for the three defined members; a cast integer
        /// outside them yields an empty string.
        /// </summary>
        public string GetLockedByTypeDescription(CaseLockManager.enLockedByType lockedByType)
        {
            string lockType = string.Empty;

            switch(lockedByType)
            {
                case CaseLockManager.enLockedByType.enlbtIndividual:
                    lockType = "Individual";
                    break;
                case CaseLockManager.enLockedByType.enlbtDivision:
                    lockType = "Division";
                    break;
                case CaseLockManager.enLockedByType.enlbtSubdivision:
                    lockType = "Subdivision";
                    break;
            }

            return lockType;
        }


        #endregion Supporting Methods

        #region Business Logic


        /// <summary>
        /// Save a Case Locking record.
        /// </summary>
        public bool SaveCaseLocking(CaseType caseTypeValue, string caseNumber, CaseLockManager.enLockedByType lockedByTypeValue, string lockedByCode)
        {
            // Returns true only when InsertOrUpdate succeeds. A missing file or any exception
            // leaves the result false, with the reason stored in LastErrorDescription.
            bool success = false;

            try
            {
                if (caseLockDALC != null)
                {
                    rCaseLock.tClearRec();
                    rCaseLock.CaseType = ((int)caseTypeValue).ToString();
                    rCaseLock.CaseNumber = caseNumber;
                    // The two-character type fields hold each enum's number, so enlbtDivision is
                    // stored as "1", not the "Division" text that GetLockedByTypeDescription
                    // returns. Every lookup in this class builds the key the same way, so stored
                    // and searched values match.
                    rCaseLock.LockedByType = ((int)lockedByTypeValue).ToString();
                    rCaseLock.LockedByCode = lockedByCode;
                    // The status is not checked. The read only loads any existing record with this
                    // full key into the buffer before it is written back.
                    caseLockDALC.GetEqual(ref rCaseLock);
                    // The key fields are set again after the read, so whatever GetEqual left in
                    // the buffer, the record written carries exactly the requested key.
                    rCaseLock.CaseType = ((int)caseTypeValue).ToString();
                    rCaseLock.CaseNumber = caseNumber;
                    rCaseLock.LockedByType = ((int)lockedByTypeValue).ToString();
                    rCaseLock.LockedByCode = lockedByCode;

                    if (caseLockDALC.InsertOrUpdate(rCaseLock))
                    {
                        success = true;
                    }
                    else
                    {
                        // The type and code are joined with no separator; a division lock with
                        // code "D12" reads "...for: 1D12".
                        _lastErrorDescription = "Unable to save Case Locking record for: " + rCaseLock.LockedByType + rCaseLock.LockedByCode;
                    }
                }
                else
                {
                    _lastErrorDescription = "Currently unable to access the CaseLock database.";
                }

            }
            catch (Exception e)
            {
                _lastErrorDescription = "Exception: CaseLockManager.SaveCaseLocking - " + e.ToString();
            }

            return success;
        }


        /// <summary>
        /// Deletes case locking record for this officer at this individual level
        /// </summary>
        public bool DeleteCaseLocking(CaseType caseTypeValue, string caseNumber, CaseLockManager.enLockedByType lockedByTypeValue, string lockedByCode)
        {
            // Deletes only a record that matches all four key parts. If GetEqual finds nothing,
            // the method returns false without setting a new message, so LastErrorDescription may
            // still show an older error.
            bool success = false;

            try
            {
                if (caseLockDALC != null)
                {
                    rCaseLock.tClearRec();
                    rCaseLock.CaseType = ((int)caseTypeValue).ToString();
                    rCaseLock.CaseNumber = caseNumber;
                    rCaseLock.LockedByType = ((int)lockedByTypeValue).ToString();
                    rCaseLock.LockedByCode = lockedByCode;

                    if (caseLockDALC.GetEqual(ref rCaseLock) == BtrStatus.Success)
                    {
                        if (caseLockDALC.Delete(rCaseLock))
                        {
                            success = true;
                        }
                        else
                        {
                            _lastErrorDescription = "Unable to delete Case Locking record for: " + rCaseLock.LockedByType + rCaseLock.LockedByCode;
                        }
                    }
                }
                else
                {
                    _lastErrorDescription = "Currently unable to access the CaseLock database.";
                }

            }
            catch (Exception e)
            {
                _lastErrorDescription = "Exception: CaseLockManager.DeleteCaseLocking - " + e.ToString();
            }

            return success;
        }

        /// <summary>
        /// Gets a list of locks (as CaseLockListItems) for a case.
        /// </summary>
        public List<CaseLockListItem> GetListOfLocks(CaseType caseTypeValue, string caseNumber)
        {
            // Returned as an empty list when the case has no locks, the file is unavailable, or an
            // exception occurs; these cases are told apart only through LastErrorDescription.
            List<CaseLockListItem> locks = new List<CaseLockListItem>();

            try
            {
                if (caseLockDALC != null)
                {
                    rCaseLock.tClearRec();
                    rCaseLock.CaseType = ((int)caseTypeValue).ToString(); 
                    rCaseLock.CaseNumber = caseNumber;

                    // Only case type and number are filled in, and the read positions the file at
                    // the first record at or after that partial key. The loop below stops at the
                    // first record that belongs to another case, so the scan relies on each case's
                    // locks lying together in key order.
                    caseLockDALC.GetGreaterOrEqual(ref rCaseLock);                    
                    while (caseLockDALC.LastStatus == BtrStatus.Success && rCaseLock.CaseNumber == caseNumber.Trim() && rCaseLock.CaseType == ((int)caseTypeValue).ToString())
                    {
                        CaseLockListItem lockItem = new CaseLockListItem();
                        // Description receives the case number, not a readable lock description.
                        lockItem.Description = rCaseLock.CaseNumber;                        
                        lockItem.LockCode = rCaseLock.LockedByCode;
                        // LockType holds the stored number ("0", "1" or "2"), not the
                        // "Individual"/"Division"/"Subdivision" text, so
                        // GetLockTypeFromDescription would map every one of them to
                        // enlbtIndividual.
                        lockItem.LockType = rCaseLock.LockedByType;

                        locks.Add(lockItem);
                        lockItem = null;

                        // GetNext overwrites the buffer, and the loop condition re-reads
                        // LastStatus and the key fields to decide whether to continue.
                        caseLockDALC.GetNext(ref rCaseLock);
                    }
                }
                else
                {
                    _lastErrorDescription = "Currently unable to access the CaseLock database.";
                }

            }
            catch (Exception e)
            {
                _lastErrorDescription = "Exception: CaseLockManager.GetCaseLockCount - " + e.ToString();
            }

            return locks;
        }

        /// <summary>
        /// Reports true if the case has at least one lock of any type. Only the first record at or
        /// after the case key is examined.
        /// </summary>
        public bool IsCaseLocked(CaseType caseTypeValue, string caseNumber)
        {
            bool isLocked = false;

            try
            {
                if (caseLockDALC != null)
                {
                    rCaseLock.tClearRec();
                    rCaseLock.CaseType = ((int)caseTypeValue).ToString(); 
                    rCaseLock.CaseNumber = caseNumber;
                    
                    //check if after a get, the case number and type
                    //do not match the incident, if they dont match
                    //there is no lock
                    if (caseLockDALC.GetGreaterOrEqual(ref rCaseLock) == BtrStatus.Success)
                    {
                        // The argument is trimmed before comparison, so a case number passed as "
                        // 123 " matches a stored "123".
                        if (rCaseLock.CaseNumber == caseNumber.Trim() && rCaseLock.CaseType == ((int)caseTypeValue).ToString())
                        {
                            isLocked = true;
                        }
                    }
                }
                else
                {
                    _lastErrorDescription = "Currently unable to access the CaseLock database.";
                }

            }
            catch (Exception e)
            {
                _lastErrorDescription = "Exception: CaseLockManager.IsCaseLocked - " + e.ToString();
            }

            return isLocked;
        }        
        
        /// <summary>
        /// Returns the number of locks on a caseType caseNumber
        /// </summary>
        public int GetCaseLockCount(CaseType caseTypeValue, string caseNumber)
        {
            int caseLockCount = 0;

            try
            {
                if (caseLockDALC != null)
                {
                    rCaseLock.tClearRec();
                    rCaseLock.CaseType = ((int)caseTypeValue).ToString(); 
                    rCaseLock.CaseNumber = caseNumber;

                    caseLockDALC.GetGreaterOrEqual(ref rCaseLock);

                    while (caseLockDALC.LastStatus == BtrStatus.Success && rCaseLock.CaseNumber == caseNumber.Trim() && rCaseLock.CaseType == ((int)caseTypeValue).ToString())
                    {
                        caseLockCount++;
                        caseLockDALC.GetNext(ref rCaseLock);
                    }
                }
                else
                {
                    _lastErrorDescription = "Currently unable to access the CaseLock database.";
                }

            }
            catch (Exception e)
            {
                _lastErrorDescription = "Exception: CaseLockManager.GetCaseLockCount - " + e.ToString();
            }

            return caseLockCount;
        }

        /// <summary>
        /// Returns true if this sec rms allows the person to edit case locks.
        /// </summary>
        public bool CanEditCaseLocking(SecRmsString secRms)
        {
            bool result = false;
            // Only the Mps system can grant this, and only when EditLocking is exactly "1". On any
            // other system the result is false and secRms is never read; on Mps, secRms is read
            // outside any try block.
            if (_quasaLin.CurrentSystem == ZalveroSystem.Mps && secRms.EditLocking == "1")
            {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Returns true if this sec rms allows the person to view case locks.
        /// </summary>
        public bool CanViewCaseLocking(SecRmsString secRms)
        {
            bool result = false;

            // Same rule as CanEditCaseLocking, but tested against the ViewLocking flag.
            if (_quasaLin.CurrentSystem == ZalveroSystem.Mps && secRms.ViewLocking == "1")
            {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Returns true if the officer has authorization by individual, 
        /// subdivision, or division to view the case.
        /// </summary>
        public bool IsOfficerAuthorized(CaseType caseTypeValue, string caseNumber, string personnelID)
        {
            // Checks run from the narrowest match to the broadest and stop at the first success:
            // individual lock on personnelID, then the officer's subdivision, then the officer's
            // division. For example, an officer with no individual lock, whose FFCODES record
            // gives subdivision "S2", is authorized if a lock of type "2" with code "S2" exists.
            bool readOnlyAuth = false;

            //see if authorized by individual
            readOnlyAuth = IsAuthorizedByIndividual(caseTypeValue, caseNumber, personnelID);

            if (!readOnlyAuth)
            {
                FFCodes rFFCodes = null;
                FFCodesDALC fFCodesDALC = null;
                try
                {
                    rFFCodes = new FFCodes();
                    rFFCodes.AutoTrimFields = true;

                    // The FFCODES file is opened on every call that passes the individual check
                    // and is always closed in the finally block below.
                    fFCodesDALC = new FFCodesDALC(_quasaLin.DataFilePath("FFCODES"), " ", true, BtrFileMode.Normal, -1, " ");
                    if (fFCodesDALC != null)
                    {
                        rFFCodes.tClearRec();
                        //Get for record
                        rFFCodes.ID = personnelID;

                        // If the officer has no FFCODES record, neither the subdivision nor the
                        // division check runs, and the result stays false.
                        if (fFCodesDALC.GetEqual(ref rFFCodes) == BtrStatus.Success)
                        {
                            //get subdivision and control codes
                            //see if officers's ff code record matches record for employee id
                            //figure out if the subdivisions are being used to do the lock edits
                            if(UseSubdivisions())
                            {
                                // UseSubdivisions is tested here and again inside
                                // IsAuthorizedBySubdivision, so both checks must pass before the
                                // lookup is made.
                                readOnlyAuth = IsAuthorizedBySubdivision(caseTypeValue, caseNumber, rFFCodes.SubDivision);
                            }

                            //see if authorized by division. We can only do this is the 
                            //subdivisions are authorized is false.
                            if (!readOnlyAuth && UseDivisions())
                            {
                                readOnlyAuth = IsAuthorizedByDivision(caseTypeValue, caseNumber, rFFCodes.Division);
                            }                            
                        }
                    }
                    else
                    {
                        _lastErrorDescription = "Currently unable to access the CaseLock database.";
                    }
                }
                catch (Exception e)
                {
                    _lastErrorDescription = "Exception: CaseLockManager.SaveCaseLocking - " + e.ToString();
                }
                finally
                {
                    // Runs whether the lookup succeeded, failed or threw, so the FFCODES file is
                    // never left open by this method.
                    if (fFCodesDALC != null)
                    {
                        if (fFCodesDALC.FileIsOpen)
                        {
                            fFCodesDALC.CloseFile();
                        }
                        fFCodesDALC.Dispose();
                        fFCodesDALC = null;
                    }
                    if (rFFCodes != null)
                    {
                        rFFCodes.Dispose();
                        rFFCodes = null;
                    }
                }
            }
            return readOnlyAuth;
        }

        /// <summary>
        /// Is the officer authorized by Individual (personnelID)?
        /// </summary>
        private bool IsAuthorizedByIndividual(CaseType caseTypeValue, string caseNumber, string personnelID)
        {
            // The key uses type "0" and the personnel ID as the code, matching records written by
            // SaveCaseLocking with enlbtIndividual.
            bool authorizedByIndividual = false;

            try
            {
                if (caseLockDALC != null)
                {
                    rCaseLock.tClearRec();
                    rCaseLock.CaseType = ((int)caseTypeValue).ToString(); 
                    rCaseLock.CaseNumber = caseNumber;
                    rCaseLock.LockedByType = ((int)CaseLockManager.enLockedByType.enlbtIndividual).ToString();
                    rCaseLock.LockedByCode = personnelID;

                    if (caseLockDALC.GetEqual(ref rCaseLock) == BtrStatus.Success)
                    {
                        authorizedByIndividual = true;
                    }
                }
                else
                {
                    _lastErrorDescription = "Currently unable to access the CaseLock database.";
                }

            }
            catch (Exception e)
            {
                _lastErrorDescription = "Exception: CaseLockManager.SaveCaseLocking - " + e.ToString();
            }

            return authorizedByIndividual;
        }

        /// <summary>
        /// Is the officer authorized by subdivision (subdivisionID)?
        /// </summary>
        private bool IsAuthorizedBySubdivision(CaseType caseTypeValue, string caseNumber, string subDivisionID)
        {
            bool authorizedBySubdivision = false;

            // Returns false without reading the file when subdivisions are not in use, even if
            // matching subdivision locks exist.
            if (UseSubdivisions())
            {
                try
                {
                    if (caseLockDALC != null)
                    {
                        rCaseLock.tClearRec();
                        rCaseLock.CaseType = ((int)caseTypeValue).ToString(); 
                        rCaseLock.CaseNumber = caseNumber;
                        rCaseLock.LockedByType = ((int)CaseLockManager.enLockedByType.enlbtSubdivision).ToString();
                        rCaseLock.LockedByCode = subDivisionID;

                       if (caseLockDALC.GetEqual(ref rCaseLock) == BtrStatus.Success)
                        {
                            authorizedBySubdivision = true;
                        }
                    }
                    else
                    {
                        _lastErrorDescription = "Currently unable to access the CaseLock database.";
                    }

                }
                catch (Exception e)
                {
                    _lastErrorDescription = "Exception: CaseLockManager.SaveCaseLocking - " + e.ToString();
                }
            }

            return authorizedBySubdivision;
        }


        /// <summary>
        /// Is the officer authorized by division (divisionID)?
        /// </summary>
        private bool IsAuthorizedByDivision(CaseType caseTypeValue, string caseNumber, string divisionID)
        {
            bool authorizedByDivision = false;

            // Returns false without reading the file when divisions are not in use, even if
            // matching division locks exist.
            if (UseDivisions())
            {
                try
                {
                    if (caseLockDALC != null)
                    {
                        rCaseLock.tClearRec();
                        rCaseLock.CaseType = ((int)caseTypeValue).ToString();
                        rCaseLock.CaseNumber = caseNumber;
                        rCaseLock.LockedByType = ((int)CaseLockManager.enLockedByType.enlbtDivision).ToString();
                        rCaseLock.LockedByCode = divisionID;

                        if (caseLockDALC.GetEqual(ref rCaseLock) == BtrStatus.Success)
                        {
                            authorizedByDivision = true;
                        }
                    }
                    else
                    {
                        _lastErrorDescription = "Currently unable to access the CaseLock database.";
                    }

                }
                catch (Exception e)
                {
                    _lastErrorDescription = "Exception: CaseLockManager.SaveCaseLocking - " + e.ToString();
                }
            }

            return authorizedByDivision;
        }

        /// <summary>
        /// Subdivisions count only on Mps or Qst, and only when the department flag is exactly "Y".
        /// On other systems this always returns false, which leaves the individual lock as the only
        /// authorization path.
        /// </summary>
        private bool UseSubdivisions()
        {
            bool usesSubdivisions = false;

            if (_quasaLin.CurrentSystem == ZalveroSystem.Mps || _quasaLin.CurrentSystem == ZalveroSystem.Qst)
            {
                usesSubdivisions = _quasaLin.Depart.UseSubdivisionsYN == "Y";   
            }
            return usesSubdivisions;
        }

        /// <summary>
        /// Same rule as UseSubdivisions, applied to the department's UseDivisionsYN flag.
        /// </summary>
        private bool UseDivisions()
        {
            bool usesDivisions = false;

            if (_quasaLin.CurrentSystem == ZalveroSystem.Mps || _quasaLin.CurrentSystem == ZalveroSystem.Qst)
            {
                usesDivisions = _quasaLin.Depart.UseDivisionsYN == "Y";
            }
            return usesDivisions;
        }


        #endregion Business Logic

        #region IDisposable Members

        /// <summary>
        /// Releases the file and the record buffer. Later calls to the record methods take their
        /// "unable to access" branch; the permission and division checks read _quasaLin, which is
        /// now null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated calls do nothing. Passing false only marks the object
        /// disposed and releases nothing.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                    if (caseLockDALC != null)
                    {
                        // The file is closed before the data access object is disposed.
                        if (caseLockDALC.FileIsOpen)
                        {
                            caseLockDALC.CloseFile();
                        }
                        caseLockDALC.Dispose();
                        caseLockDALC = null;
                    }
                    if (rCaseLock != null)
                    {
                        rCaseLock.Dispose();
                        rCaseLock = null;
                    }

                }
                _disposed = true;
            }
        }

        #endregion



        /// <summary>
        /// Set once by Dispose(bool) and never reset, so the cleanup runs at most once per
        /// instance.
        /// </summary>
        private bool _disposed = false;
    }
}
