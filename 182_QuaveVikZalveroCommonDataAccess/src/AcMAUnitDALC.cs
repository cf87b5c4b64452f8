/*
 * Wraps one record file holding AcMAUnit records, translating each caller object's raw record
 * buffer to and from the shared file record of the base class. Every read, write and lock first
 * copies the caller's tRecBuffer into _datFile.Record, runs one file operation, stores its result
 * in _btrStatus, and on success copies the file record back into the caller's buffer. Because
 * _datFile.Record, the file position and _btrStatus are shared by all methods, the order of calls
 * matters: Delete relies on Exists positioning the file first, and Save chooses update or insert
 * from the status left by the previous call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AcMAUnitDALC : _BaseDALC
    {
        #region Constructors
        public AcMAUnitDALC() { }

        /// <summary>
        /// Opens the file immediately and turns a failed open into an exception, so a constructed
        /// instance always has an open file; a missing file gives FileNotFoundException and any
        /// other non-OK status gives IOException carrying that status.
        /// </summary>
        public AcMAUnitDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.OK)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                else
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region Methods
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // Passes the caller's open options to the base class together with a fixed set of
            // numeric arguments specific to this record type; the returned status is also kept in
            // _btrStatus for later checks such as the constructor's.
            _btrStatus = base.OpenFile(datFileName,
                                       accessMode,
                                       cacheTimeout,
                                       enableTimestamp,
                                       userId,
                                       systemId,
                                       275,
                                       283,
                                       287,
                                       -1,
                                       294,
                                       309,
                                       302,
                                       -1);
            return _btrStatus;
        }

        /// <summary>
        /// Identical to Get, so a successful check also leaves the found record in commonObject and
        /// the file positioned on it, while a miss clears commonObject.
        /// </summary>
        public bool Exists(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return (this.Get(ref commonObject, keyNumber));
        }

        public bool Get(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
        }

        public BtrStatus GetEqual(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetNext(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcMAUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record directly by position and key; with no bookmark set the
        /// status becomes InvalidPositionBlock and commonObject is left untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcMAUnit commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
                _btrStatus = BtrStatus.InvalidPositionBlock;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref AcMAUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcMAUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AcMAUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcMAUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh object from the current file record, so list entries never share a buffer
        /// with the caller's object or with each other.
        /// </summary>
        private AcMAUnit GetRecordData()
        {
            AcMAUnit commonObject = new AcMAUnit();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }
        #endregion

        #region Unique Key Methods
        #region Normal
        /// <summary>
        /// Exists both checks and positions the file on the matching record, and DeleteLast is
        /// called only after that lookup succeeds; if the lookup fails, nothing is deleted and
        /// false is returned.
        /// </summary>
        public bool Delete(AcMAUnit commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// After a successful insert the file's version of the record is copied back, so the caller
        /// sees the buffer as stored; on failure the caller's buffer is left as it was.
        /// </summary>
        public BtrStatus Insert(ref AcMAUnit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        public bool InsertOrUpdate(AcMAUnit commonObject, short keyNumber = 0)
        {
            // The copy is needed because Exists overwrites commonObject with the stored record on
            // success and clears it on failure, which would otherwise lose the data the caller
            // wants written.
            AcMAUnit tempObject = new AcMAUnit();
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref tempObject) == BtrStatus.OK);
            else
                return (Insert(ref tempObject) == BtrStatus.OK);
        }

        public BtrStatus SaveAndLockMulti(AcMAUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleLock);
        }

        public BtrStatus SaveAndLockSingle(AcMAUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleWaitLock);
        }

        /// <summary>
        /// Like Insert, but replaces the record the file is currently positioned on, so a read of
        /// that record must come first.
        /// </summary>
        public BtrStatus Update(ref AcMAUnit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.OK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Only None, SingleWaitLock and MultipleLock are accepted; any other operation code throws
        /// before the file is touched.
        /// </summary>
        private BtrStatus Save(AcMAUnit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if ((lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.SingleWaitLock) &&
                (lockType != BtrOpCode.MultipleLock))
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update-or-insert choice rests on the status left by the previous operation on
            // this instance, so a successful lookup just before this call makes it update and any
            // failed status makes it insert.
            if (_btrStatus == BtrStatus.OK)
                _btrStatus = _datFile.UpdateRecord();
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    // Locking follows only a successful insert; an update path or the None lock
                    // type performs no lock.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region Locking Methods
        /// <summary>
        /// The buffer is copied back whatever the outcome, so commonObject always reflects the file
        /// record after the attempt; a lock conflict reported by RecordWasLocked raises
        /// RecordLockedException instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref AcMAUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            return (_btrStatus == BtrStatus.OK);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but asks the file for a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref AcMAUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            return (_btrStatus == BtrStatus.OK);
        }
        #endregion

        #region Retrieval Methods
        /// <summary>
        /// Key -1 returns every record in file order with no filtering; key 0 starts at the first
        /// record whose key is at or after commonObject's and collects records while they match its
        /// AccidentNum and UnitNum; any other key of zero or above throws once a record is found,
        /// and below -1 throws at once.
        /// </summary>
        public List<AcMAUnit> GetList(AcMAUnit commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<AcMAUnit> objectList = new List<AcMAUnit>();
            bool keepLooping = true;
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst();
            else
            {
                // commonObject is only required when a key is used, since key -1 never reads it.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // If the starting read fails, for example on an empty file or no record at or after
            // the given key, the loop never runs and an empty list is returned without any key
            // check.
            while (_btrStatus == BtrStatus.OK)
            {
                // tempObject only serves for the field comparisons and is disposed each pass; the
                // stored entry is built separately by GetRecordData.
                using (AcMAUnit tempObject = new AcMAUnit())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            objectList.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Comparison ignores surrounding spaces and letter case, so "a1 " in
                            // the filter matches a stored "A1"; the first record with a different
                            // AccidentNum ends the scan because records are read in key order.
                            if (tempObject.AccidentNum.Trim().ToUpper() != commonObject.AccidentNum.Trim().ToUpper()) //' keyAcA_UnitNum
                            {
                                keepLooping = false;
                                break;
                            }
                            // A blank UnitNum in the filter acts as a wildcard: with AccidentNum
                            // "A1" and UnitNum "" every unit of A1 is returned, while UnitNum "3"
                            // stops at the first A1 record whose unit differs.
                            if ((tempObject.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper()) &&
                                (commonObject.UnitNum.Trim().Length != 0))
                            {
                                keepLooping = false;
                                break;
                            }
                            objectList.Add(this.GetRecordData());
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The next record is read before the stop flag is tested, so after a filtered stop
                // _btrStatus and the file position reflect that extra read, not the last record
                // added.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
                if (!keepLooping)
                    break;
            }
            return objectList;
        }

        /// <summary>
        /// The caller's buffer is loaded first so keyed operations can take their search value from
        /// it; the Step operations move in physical order and ignore keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcMAUnit commonObject, short keyNumber = 0)
        {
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
                // An unlisted operation runs nothing and leaves _btrStatus as the previous call
                // set it, which then decides below whether the buffer is filled or cleared.
                default:
                    break;
            }
            // On any failure the caller's object is cleared rather than left with the search
            // values, so a miss never looks like a partly filled record.
            if (_btrStatus == BtrStatus.OK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }
        #endregion
        #endregion
    }
}
