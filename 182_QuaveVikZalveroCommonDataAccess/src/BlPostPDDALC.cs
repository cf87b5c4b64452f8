/*
 * Wraps one record file of BlPostPD entries: each public method moves the object's record buffer
 * into the shared _datFile record, runs one operation, and copies the result back. Lookups, scans
 * and step operations go through ExecuteBtrieveGetOperation, which also clears the caller's object
 * when a lookup fails. GetList walks the file in key order and collects a contiguous run of
 * matching records. Every operation stores its result in the inherited _btrStatus, and Save
 * branches on whatever status the previous call left there. The file must be opened first, through
 * the opening constructor or OpenFile.
 */
using System;
using System.Collections.Generic;
using System.IO; // For FileNotFoundException
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access class for BlPostPD records; one instance holds one open file and one current
    /// position, so calls on it are order-dependent.
    /// </summary>
    public class BlPostPDDALC : _BaseDALC
    {

        #region Constructors

        /// <summary>
        /// Opens nothing; OpenFile must be called before any record operation.
        /// </summary>
        public BlPostPDDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any failed status into an exception, so a constructed
        /// instance always has an open file.
        /// </summary>
        public BlPostPDDALC(string datFileName,
                            string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1,
                            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus != BtrStatus.Ok)
            {
                // A missing file gets its own exception type carrying the file name; every other
                // failure status becomes an IOException that includes the status text.
                if (_btrStatus == BtrStatus.FileNotFound)
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                else
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region Base Override(s)

        /// <summary>
        /// Hides the base OpenFile with a version that adds this record layout's fixed numeric
        /// arguments and records the status on the instance.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 31, 39, 45, -1, 161, 169, 173, -1);            
            return _btrStatus;
        }
        #endregion Base Override(s)

        #region Interface Implementation

        /// <summary>
        /// Identical to Get; on success commonObject holds the stored record and the file is
        /// positioned on it, which Delete depends on.
        /// </summary>
        public bool Exists(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reduces GetEqual's status to a flag; the status detail stays available in _btrStatus.
        /// </summary>
        public bool Get(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            if (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok)
                return true;

            return false;
        }

        /// <summary>
        /// The key fields of commonObject's buffer form the search value; on success the buffer is
        /// replaced by the full stored record, on failure it is cleared.
        /// </summary>
        public BtrStatus GetEqual(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns records matching commonObject on key 0 or 1, or the whole file when keyNumber is
        /// -1; values below -1 throw before any file access.
        /// </summary>
        public List<BlPostPD> GetList(BlPostPD commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<BlPostPD> list = new List<BlPostPD>();
            bool match = true;

            // A full scan ignores commonObject entirely, so null is allowed only in this case, and
            // it runs along key 0.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The filter's key fields position the scan on the first record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-Ok status, such as the end of the file, or on the
            // first record that fails the filter; an empty file or no record at the start position
            // yields an empty list.
            while (_btrStatus == BtrStatus.Ok && match)
            {
                // This temporary object only exposes fields for the comparisons and is disposed
                // each pass; list entries are built separately by GetRecordData.
                using (BlPostPD BlPostPDData = new BlPostPD())
                {
                    // Populate the data object first so we can verify values.
                    BlPostPDData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        // ArrestNum must match, ignoring case and surrounding spaces. CourtCode,
                        // CreatedDate, CreatedTime and CreatedSec are checked only when the
                        // filter's value is non-blank. For example, a filter of ArrestNum " a12"
                        // with blank CourtCode accepts "A12" from any court. The first rejected
                        // record ends the whole scan rather than being skipped.
                        case 0:
                             if (BlPostPDData.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
                            {
                                if (BlPostPDData.CourtCode.Trim().ToUpper() != commonObject.CourtCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CourtCode.Trim()))
                                {
                                    match = false;
                                    // This break leaves only the switch; match being false ends
                                    // the while loop.
                                    break;
                                }
                                if (BlPostPDData.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                if (BlPostPDData.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                if (BlPostPDData.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                              }
                             else
                             {
                               match = false;
                               break;
                            }
                            break;
                        // On key 1, PaidDate must match, and PaidTime is checked only when the
                        // filter supplies one.
                        case 1:
                            if (BlPostPDData.PaidDate.Trim().ToUpper() == commonObject.PaidDate.Trim().ToUpper())
                            {
                                if (BlPostPDData.PaidTime.Trim().ToUpper() != commonObject.PaidTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PaidTime.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                match = false;
                                break;
                            }
                   
                            break;
                  
                        // Reached only after a record has been read, so an unsupported key number
                        // on a file with no record at the start position returns an empty list
                        // instead of throwing.
                        default:

                              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Advancing on the same key the scan started on keeps the records in that key's
                // order, which the stop-on-first-mismatch rule relies on.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        public BtrStatus GetNext(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Reads back the record at the saved bookmark; with no bookmark set it returns
        /// InvalidRecordAddress and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref BlPostPD commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// The step methods pass key 0, but ExecuteBtrieveGetOperation's step calls take no key, so
        /// records come back in stored order rather than key order.
        /// </summary>
        public BtrStatus StepFirst(ref BlPostPD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }
        public BtrStatus StepLast(ref BlPostPD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }
        public BtrStatus StepNext(ref BlPostPD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }
        public BtrStatus StepPrevious(ref BlPostPD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        #endregion

        #region BTrieveUtils

        /// <summary>
        /// Builds a new object from the current record buffer so each list entry stays independent
        /// of the disposable scan object.
        /// </summary>
        private BlPostPD GetRecordData()
        {
            BlPostPD datum = new BlPostPD();
            datum.tRecBuffer = _datFile.Record.ValueRaw;
            return datum;
        }

        /// <summary>
        /// Helper method to handle executing any Btrieve "Get" OpCodes and bi-direction any resulting data.
        /// </summary>
        /// <param name="operation">The Btrieve OpCode to use for the operation.</param>
        /// <param name="commonObject">The data object that is referenced for context.</param>
        /// <param name="keyNumber">The key number to use for the operation. (When applicable.)</param>
        /// <returns>Any BtrStatus code, the operation could result in.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BlPostPD commonObject, Int16 keyNumber = 0)
        {
            // Loading the caller's buffer first gives the key-based operations their search value.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here, such as a lock opcode, leaves _btrStatus as the
            // previous call set it, and that old status decides what happens to commonObject.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On failure the caller's object is cleared rather than left with its search values,
            // so callers should test the status before reading fields.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }
        #endregion

        #region Insert/Update

        /// <summary>
        /// Finds the record by keyNumber first; DeleteLast then runs only when the lookup
        /// succeeded, so an unknown key returns false without touching the file.
        /// </summary>
        public bool Delete(BlPostPD commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                    return true;
                else
                    return false;
            }
            else
                return false;            
        }

        /// <summary>
        /// On success the buffer is copied back, so commonObject reflects the record as stored; on
        /// failure it keeps the values that were sent.
        /// </summary>
        public BtrStatus Insert(ref BlPostPD commonObject)
        {            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// WorkingObject is filled from the caller's buffer before the lookup, because Exists
        /// writes the stored record into commonObject or clears it.
        /// </summary>
        public bool InsertOrUpdate(BlPostPD commonObject, Int16 keyNumber = 0)
        {
            BlPostPD WorkingObject = new BlPostPD();
            WorkingObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
                return Update(ref WorkingObject) == BtrStatus.Ok;
            else
                return Insert(ref WorkingObject) == BtrStatus.Ok;                        
        }

        /// <summary>
        /// Saves the record and, only if it was newly inserted, locks it through LockMultiRecord.
        /// </summary>
        public BtrStatus SaveAndLockMulti(BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqualLock);
        }

        /// <summary>
        /// Saves the record and, only if it was newly inserted, locks it through LockSingleRecord.
        /// </summary>
        public BtrStatus SaveAndLockSingle(BlPostPD commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualLock);
        }

        /// <summary>
        /// Writes commonObject's buffer over the record the file is currently positioned on, so a
        /// successful lookup should come first.
        /// </summary>
        public BtrStatus Update(ref BlPostPD commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Only None, GetEqualLock and GetGreaterOrEqualLock are accepted; any other lock type
        /// throws before the file is touched.
        /// </summary>
        private BtrStatus Save(BlPostPD commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if ( lockType != BtrOpCode.None &&
                 lockType != BtrOpCode.GetEqualLock &&
                 lockType != BtrOpCode.GetGreaterOrEqualLock)
                 throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the previous call on this
            // instance, not by a fresh lookup; an Ok status means the current position is
            // overwritten.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);               
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locking follows only a successful insert; an update path never locks, and
                    // the lock's boolean result is discarded so only the insert status is
                    // returned.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetGreaterOrEqualLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion
        #region Locking

        /// <summary>
        /// The buffer is copied back whatever the status, so a failed lock can leave commonObject
        /// holding whatever the record buffer then contains.
        /// </summary>
        public bool LockMultiRecord(ref BlPostPD commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A held lock is reported as RecordLockedException rather than a false return; other
            // failures return false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, using the single-record lock on the given key.
        /// </summary>
        public bool LockSingleRecord(ref BlPostPD commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return _btrStatus == BtrStatus.Ok;
        }
        #endregion
    }
}
