/*
 * Reads and writes LicConn records in one record file through the inherited _datFile. Each
 * operation copies the object's tRecBuffer into _datFile's record buffer and runs one file call.
 * It stores the status in the inherited _btrStatus and, on success, copies the buffer back into
 * the object; failed positioned reads clear the object with tClearRec. Delete, Update, Save and
 * the next/previous calls act on the file's current position or last status, so the read that sets
 * these has to come first. The lock methods throw RecordLockedException when the inherited
 * RecordWasLocked flag is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// _btrStatus holds the status of the last operation run through this class, and Save reads it
    /// to choose between updating and inserting, so calls made between a read and Save change what
    /// Save does.
    /// </summary>
    public class LicConnDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Opens no file itself; the overloaded constructor and OpenFile are the shown ways to open
        /// one before any record method is used.
        /// </summary>
        public LicConnDALC() : base() { }

        /// <summary>
        /// The arguments are reordered into OpenFile's parameter order; userId and systemId default
        /// to a single space and cacheTimeout to -1.
        /// </summary>
        public LicConnDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile left its result in _btrStatus. NoError returns normally, FileNotFound
            // becomes FileNotFoundException carrying the file name, and any other status becomes
            // an IOException that includes the status text.
            switch (base._btrStatus)
            {
                case BtrStatus.NoError: //Success
                    //We're good to go!!!
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default://Other unknown failure.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + base._btrStatus + "'");
            }
        }
        #endregion
        #region Open/Close Methods
        public BtrStatus OpenFile(string datFileName,
                                        BtrFileMode accessMode = BtrFileMode.Normal,
                                        int cacheTimeout = -1,
                                        bool enableTimestamp = true,
                                        string userId = " ",
                                        string systemId = " ")
        {

            // The eight fixed integers follow the caller's options unchanged in the base call. The
            // result is kept in _btrStatus, which the constructor inspects, and is also returned.
            this._btrStatus = base.OpenFile(datFileName,
                                            accessMode,
                                            cacheTimeout,
                                            enableTimestamp,
                                            userId,
                                            systemId,
                                            235,
                                            243,
                                            247,
                                            -1,
                                            254,
                                            262,
                                            266,
                                            -1);
            return this._btrStatus;
        }
        #endregion
        #region Get Data Methods
        #region Exists
        /// <summary>
        /// Same call as Get. Because commonObject is passed by ref, it comes back holding the found
        /// record or cleared on a miss, and the file is left positioned on the match, which Delete
        /// relies on.
        /// </summary>
        public Boolean Exists(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }
        #endregion
        #region Get
        public Boolean Get(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            // Only NoError counts as found; any other status, including not-found, yields false.
            return ((this.GetEqual(ref commonObject, keyNumber)) == BtrStatus.NoError);
        }
        #endregion
        #region GetEqual
        public BtrStatus GetEqual(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            // The key fields already in commonObject are the search value, since its buffer is
            // copied into the file record before the lookup.
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }
        #endregion
        #region GetFirst
        public BtrStatus GetFirst(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }
        #endregion
        #region GetGreater
        public BtrStatus GetGreater(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }
        #endregion
        #region GetGreaterOrEqual
        public BtrStatus GetGreaterOrEqual(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }
        #endregion
        #region GetLast
        public BtrStatus GetLast(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }
        #endregion
        #region GetLess
        public BtrStatus GetLess(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }
        #endregion
        #region GetLessOrEqual
        public BtrStatus GetLessOrEqual(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }
        #endregion
        #region GetList
        public List<LicConn> GetList(LicConn commonObject, Int16 keyNumber)
        {
            // Checked before any read; values above 1 are rejected only inside the loop, after a
            // first record has been read, so a failed first read returns an empty list instead of
            // throwing.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            Boolean recordAdded = true;
            List<LicConn> returnList = new List<LicConn>();

            // Key -1 scans every record along key 0 (new Int16() is 0). commonObject is never read
            // on this path, so it may be null here.
            if (keyNumber == -1)
            {
                _btrStatus = this._datFile.GetFirst(new Int16());
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's buffer supplies the starting key, so the scan begins at the first
                // record whose key is greater than or equal to it.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            // Stops at the first non-NoError status, such as running off the end, or at the first
            // record that fails the match. Records past a mismatch are never examined, so this is
            // a range read, not a filter.
            while (_btrStatus == BtrStatus.NoError && recordAdded)
            {
                // tempCommonObject is only used to read fields and is disposed each pass; list
                // entries are separate objects built by GetRecordData.
                using (LicConn tempCommonObject = new LicConn())
                {
                    tempCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(this.GetRecordData());
                            break;
                        // Comparison is trimmed and case-insensitive. Example: caller
                        // LicenseNumber "ab " with an empty LockedLicenseNumber adds every
                        // consecutive record whose LicenseNumber is "AB". If LockedLicenseNumber
                        // is "X", the scan ends at the first "AB" record with a different
                        // LockedLicenseNumber instead of skipping it.
                        case 0: //LicenseNameKey
                            if (tempCommonObject.LicenseNumber.Trim().ToUpper() == commonObject.LicenseNumber.Trim().ToUpper())
                            {
                                if (tempCommonObject.LockedLicenseNumber.Trim().ToUpper() != commonObject.LockedLicenseNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LockedLicenseNumber.Trim()))
                                    recordAdded = false;
                                else
                                {
                                    returnList.Add(this.GetRecordData());
                                }
                            }
                            else
                                recordAdded = false;
                            break;
                        // Same scheme on key 1: WorkStationName must match, and a non-empty
                        // LicenseNumber in the caller ends the scan at the first record whose
                        // LicenseNumber differs.
                        case 1: //KeyWorkstationName
                            if (tempCommonObject.WorkStationName.Trim().ToUpper() == commonObject.WorkStationName.Trim().ToUpper())
                            {
                                if (tempCommonObject.LicenseNumber.Trim().ToUpper() != commonObject.LicenseNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LicenseNumber.Trim()))
                                    recordAdded = false;
                                else
                                {
                                    returnList.Add(this.GetRecordData());
                                }
                            }
                            else
                                recordAdded = false;
                            break;
                        default:
                            throw new ArgumentException(String.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber));
                    }
                }

                // Advances along the same key used to start; the -1 scan continues on key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = this._datFile.GetNext(new Int16());
                }
                else
                {
                    _btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }
        #endregion
        #region GetNext
        public BtrStatus GetNext(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }
        #endregion
        #region GetPrevious
        public BtrStatus GetPrevious(ref LicConn commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }
        #endregion
        #region GoToBookMark
        public BtrStatus GoToBookMark(ref LicConn commonObject)
        {
            // The bookmark is set elsewhere on _datFile. Without one, UnknownError is returned and
            // commonObject is left untouched.
            if (this._datFile.BookmarkIsSet)
            {
                // Reads directly by the stored position and key, so no key values from
                // commonObject are used.
                _btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return (_btrStatus);
            }
            else
            {
                _btrStatus = BtrStatus.UnknownError;
                return (_btrStatus);
            }
        }
        #endregion
        #region StepFirst
        /// <summary>
        /// Step operations run through the shared helper with key 0, which the helper does not pass
        /// on for step codes.
        /// </summary>
        public BtrStatus StepFirst(ref LicConn commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
        }
        #endregion
        #region StepLast
        public BtrStatus StepLast(ref LicConn commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
        }
        #endregion
        #region StepNext
        public BtrStatus StepNext(ref LicConn commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
        }
        #endregion
        #region StepPrevious
        public BtrStatus StepPrevious(ref LicConn commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
        }
        #endregion
        #region GetRecordData
        /// <summary>
        /// Builds a new object per call so list entries do not share one buffer.
        /// </summary>
        private LicConn GetRecordData()
        {
            LicConn commonObject = new LicConn();
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            return commonObject;
        }
        #endregion
        #region ExecuteBtrieveGetOperation
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LicConn commonObject, Int16 keyNumber = 0)
        {
            // Copied first so key-based reads have the caller's key values to search with.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    _btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    _btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = this._datFile.StepPrevious();
                    break;
                // An unlisted op code makes no file call, so the status from the previous
                // operation decides whether the object is filled or cleared below.
                default:
                    break;
            }

            // On success the object receives the found record; otherwise it is cleared rather than
            // keeping stale data.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return (_btrStatus);
        }
        #endregion
        #endregion
        #region Insert/Modify/Delete Methods
        #region Delete
        public Boolean Delete(LicConn commonObject, Int16 keyNumber = 0)
        {
            // The lookup positions the file on the matching record, and DeleteLast then acts on
            // it. The caller's object is filled or cleared by this lookup even though it is not
            // passed by ref.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            }
            // Also reached when no record matches the key, so false does not distinguish not-found
            // from a failed delete.
            return false;
        }
        #endregion
        #region Insert
        /// <summary>
        /// The object is refreshed only on success, so any values the insert leaves in the record
        /// buffer reach the caller; on failure the object keeps its data.
        /// </summary>
        public BtrStatus Insert(ref LicConn commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        #endregion
        #region InsertOrUpdate
        public Boolean InsertOrUpdate(LicConn commonObject, Int16 keyNumber = 0)
        {
            // The copy is taken before Exists, because Exists overwrites or clears commonObject;
            // the copy with the caller's original values is what gets written.
            LicConn tempCommonObject = new LicConn();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the position Exists just set on the matching record.
                return (Update(ref tempCommonObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempCommonObject) == BtrStatus.NoError);
            }
        }
        #endregion
        #region SaveAndLockMulti
        public BtrStatus SaveAndLockMulti(LicConn commonObject, Int16 keyNumber = 0)
        {
            // Inserts and then takes a multi-record lock; an update path takes no lock.
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }
        #endregion
        #region SaveAndLockSingle
        public BtrStatus SaveAndLockSingle(LicConn commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }
        #endregion
        #region Update
        /// <summary>
        /// No lookup is made here, so the record to update comes from an earlier read. The object
        /// is refreshed only on success.
        /// </summary>
        public BtrStatus Update(ref LicConn commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        #endregion
        #region Save --PRIVATE--
        private BtrStatus Save(LicConn commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOp)
        {
            // Only NoOp, LockSingle and LockMulti are accepted; NoOp writes without locking.
            if (lockType != BtrOpCode.NoOp && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");
            
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Decided by the status left by the previous operation: NoError updates; any other
            // status inserts. Example: after a failed GetEqual, Save inserts.
            if (this._btrStatus == BtrStatus.NoError)
            {
                _btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = this._datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock runs only after a successful insert. Its status overwrites
                    // _btrStatus, so the value returned is the lock result, and
                    // RecordLockedException can escape from here.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return (this._btrStatus);
        }
        #endregion
        #endregion
        #region BtrLocking
        #region LockMultiRecord
        //NOTE... This method will throw a RecordLockedException exception
        public Boolean LockMultiRecord(ref LicConn commonObject, Int16 keyNumber)
        {
            // The buffer supplies the key values used to find the record to lock.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = this._datFile.LockMultiRecord(keyNumber);

            // Copied back whatever the status, so a failed lock can still change the caller's
            // object.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Checked after the buffer copy, so the object is updated even when the exception is
            // thrown.
            if (RecordWasLocked) { throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.")); }

            // True only for NoError; other failures are reported without throwing.
            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
        #region LockSingleRecord
        //NOTE... This method will throw a RecordLockedException exception
        public Boolean LockSingleRecord(ref LicConn commonObject, Int16 keyNumber)
        {
            // Same steps as LockMultiRecord but with a single-record lock: buffer in, lock, buffer
            // back, then the RecordWasLocked check.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (RecordWasLocked) { throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.")); }

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
        #endregion
    }
}
