/*
 * Reads and writes StQryReqExt records in one record file opened through the base class, moving
 * raw record buffers between each object and the file's current record. Most single-record reads
 * go through ExecuteBtrieveGetOperation. It loads the caller's buffer as the search key and runs
 * one positioning operation. It then copies the found record back, or clears the object on
 * failure. The last status is kept in the shared _btrStatus field, and later calls depend on it:
 * Delete and InsertOrUpdate rely on Exists having just positioned the file, and Save picks update
 * or insert from whatever status the previous call left. GetList walks forward from a start key
 * and collects copies until a key field leaves the requested range.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class StQryReqExtDALC : _BaseDALC
    {
        #region Open/Close methods
        public StQryReqExtDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception: FileNotFound becomes
        /// FileNotFoundException, and any other status than NoError becomes an IOException that
        /// names the status. The parameterless constructor opens nothing, so its callers use
        /// OpenFile themselves.
        /// </summary>
        public StQryReqExtDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId,systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is stored in _btrStatus as well as returned, so the open status is what a
            // following Save sees: after a successful open, Save would take its update branch.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId,systemId, 21, 29, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion

        #region GetMethods

        /// <summary>
        /// Same as Get: on a hit the caller's object is overwritten with the stored record and the
        /// file stays positioned on it; on a miss the object is cleared.
        /// </summary>
        public bool Exists(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fills the given StQryReqExt with the record matching its key; returns whether it was found
        /// </summary>
        public bool Get(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, not only a missing record.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fills the given object with the first record whose key is greater than the key value in commonObject.
        /// </summary>
        /// <param name="commonObject">The object to be populated</param>
        /// <param name="keyNumber">The index in which to navigate the requested record</param>
        public BtrStatus GetGreater(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fills the given object with the first record whose key is greater than or equal to the key value in commonObject.
        /// </summary>
        /// <param name="commonObject">The object to be populated</param>
        /// <param name="keyNumber">The index in which to navigate the requested record</param>
        public BtrStatus GetGreaterOrEqual(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fills the given object with the last record whose key is less than the key value in commonObject.
        /// </summary>
        /// <param name="commonObject">The object to be populated</param>
        /// <param name="keyNumber">The index in which to navigate the requested record</param>
        public BtrStatus GetLess(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fills the given object with the last record whose key is less than or equal to the key value in commonObject.
        /// </summary>
        /// <param name="commonObject">The object to be populated</param>
        /// <param name="keyNumber">The index in which to navigate the requested record</param>
        public BtrStatus GetLessOrEqual(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 scans the whole file in key 0 order and ignores commonObject, which may
        /// then be null; 0 and 1 return the run of records matching commonObject's key fields. Any
        /// other key above -1 throws ArgumentException only once a first record is found, so on a
        /// file with no record at or after the key it returns an empty list instead.
        /// </summary>
        public List<StQryReqExt> GetList(StQryReqExt commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<StQryReqExt> list = new List<StQryReqExt>();
            bool condition = true;
            if (keyNumber == -1)
            {
                // Starts from the first record in key 0 order, since no search key is used for a
                // full scan.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            { 
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer becomes the search key, and GetGreaterOrEqual positions on
                // the first record at or after it in keyNumber order.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends on any non-NoError status, such as running past the last record, or once a
            // switch branch clears condition.
            while (_btrStatus == BtrStatus.NoError && condition)
            {
                // The temporary object is only read for comparison and is disposed at the end of
                // each pass; list entries come from GetRecordData as separate objects.
                using (StQryReqExt tempStQryReqExt = new StQryReqExt())
                {
                    tempStQryReqExt.tRecBuffer = _datFile.Record.ValueRaw;
                    //this section compares the current index against the provided object.  Once we step out of our
                    //desired range, we stop getting records from the dataset
                    switch (keyNumber) 
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            // Key 0 range: AgencyID must match after trimming and uppercasing, so
                            // "ab " matches "AB"; the first record with another agency ends the
                            // scan.
                            if (tempStQryReqExt.AgencyID.Trim().ToUpper() == commonObject.AgencyID.Trim().ToUpper())
                            {
                                // A blank CorrelationID in commonObject matches every correlation
                                // ID; a non-blank one stops the scan at the first record that
                                // differs. Example: AgencyID "AB" with CorrelationID blank returns
                                // every "AB" record from the start point on.
                                if (tempStQryReqExt.CorrelationID.Trim().ToUpper() != commonObject.CorrelationID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CorrelationID.Trim()))
                                {
                                    condition = false;
                                    // This break leaves only the switch; the loop still calls
                                    // GetNext once more and then exits because condition is false.
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                condition = false;
                            }
                            break;
                        case 1:
                            // Key 1 range: CreatedDate must match, and CreatedTime and CreatedSec
                            // must match too when they are non-blank in commonObject; the first
                            // record that fails ends the scan.
                            if (tempStQryReqExt.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
                            {
                                if (tempStQryReqExt.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    condition = false;
                                    break;
                                }
                                if (tempStQryReqExt.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
                                {
                                    condition = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                condition = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances along the same key used to position the scan, key 0 for a full scan, so
                // the range checks see records in key order.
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

        public BtrStatus GetNext(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fills the given object with the next prior record in the Btrieve file.
        /// </summary>
        /// <remarks>Presumptions are made that (1) this object owns the underlying Btrieve file and its position, and (2) that the key value in commonObject is updated already to be the next prior/smaller value</remarks>
        /// <param name="commonObject">The object to be populated</param>
        /// <param name="keyNumber">The index in which to navigate the requested record</param>
        public BtrStatus GetPrevious(ref StQryReqExt commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the bookmark and bookmark key held by the base file. With no bookmark set it
        /// returns InvalidParameter without changing commonObject.
        /// </summary>
        public BtrStatus GoToBookMark(ref StQryReqExt commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidParameter;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref StQryReqExt commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref StQryReqExt commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref StQryReqExt commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref StQryReqExt commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region ExecuteBtrieveOperations

        /// <summary>
        /// Builds a new object for each call, so every list entry is its own object.
        /// </summary>
        private StQryReqExt GetRecordData()
        {
            var tempStQryReqExt = new StQryReqExt();
            tempStQryReqExt.tRecBuffer = _datFile.Record.ValueRaw;
            return tempStQryReqExt;
        }

        /// <summary>
        /// Actually performs the Btrieve provided operation (get/findnext etc), and updates the commonObject
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref StQryReqExt commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first makes the keyed operations search by its key
            // fields; the Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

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

            // On failure the caller's object is cleared, so the key it held is lost and must be
            // set again before a retry.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #region Delete
        /// <summary>
        /// The caller's object is changed as a side effect: Exists fills it with the stored record
        /// on a hit and clears it on a miss.
        /// </summary>
        public bool Delete(StQryReqExt commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs right after Exists has found the record, so no other read may
                // move the file position between these two calls.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion

        #region Insert
        /// <summary>
        /// The record is copied back only on success; on failure the object keeps its contents,
        /// unlike the reads, which clear it.
        /// </summary>
        public BtrStatus Insert(ref StQryReqExt commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(StQryReqExt commonObject, short keyNumber = 0)
        {
            // object2 takes the caller's buffer before Exists runs. Exists replaces commonObject's
            // record on a hit and clears it on a miss, so the write uses object2 instead. Update
            // relies on Exists having left the file positioned on the matching record.
            StQryReqExt object2 = new StQryReqExt { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref object2) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref object2) == BtrStatus.NoError);
            }
        }

        #endregion
        #region Updates

        /// <summary>
        /// Saves and, when the save inserts a new record, takes a multi-record lock on it.
        /// </summary>
        public BtrStatus SaveAndLockMulti(StQryReqExt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateMulti);
        }

        /// <summary>
        /// Saves and, when the save inserts a new record, takes a single-record lock on it.
        /// </summary>
        public BtrStatus SaveAndLockSingle(StQryReqExt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateSingle);
        }

        public BtrStatus Update(ref StQryReqExt commonObject)
        {
            // Writes over the record the file is currently positioned on, so a read of the target
            // record must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Only Default, UpdateSingle and UpdateMulti are accepted. No lookup is done here: the
        /// branch depends on the status left by the previous call. Example: a Get that missed
        /// leaves a non-NoError status and Save inserts; a Get that hit leaves NoError and Save
        /// updates without locking.
        /// </summary>
        private BtrStatus Save(StQryReqExt commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
        {
            if (lockType != BtrOpCode.Default && lockType != BtrOpCode.UpdateSingle && lockType != BtrOpCode.UpdateMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
                return _btrStatus;
            }

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // After an insert, the lock call overwrites _btrStatus, so Save returns the lock
                // result; Default inserts without locking.
                switch (lockType)
                {
                    case BtrOpCode.UpdateSingle:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.UpdateMulti:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                }
            }

            return _btrStatus;
        }

        #endregion Updates

        #region Locking

        /// <summary>
        /// Loads commonObject as the key, locks by keyNumber, and copies the file's record back
        /// whatever the status. When RecordWasLocked is set it throws RecordLockedException instead
        /// of returning false.
        /// </summary>
        public bool LockMultiRecord(ref StQryReqExt commonObject, short keyNumber)
        {
            //desired object to be locked
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //get the object from the dat file
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Same steps as LockMultiRecord with a single-record lock: load the key, lock by
        /// keyNumber, copy the record back, and throw RecordLockedException when RecordWasLocked is
        /// set.
        /// </summary>
        public bool LockSingleRecord(ref StQryReqExt commonObject, short keyNumber)
        {
            //desired object to be locked
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //get the object from the dat file
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion Locking
    }
}
