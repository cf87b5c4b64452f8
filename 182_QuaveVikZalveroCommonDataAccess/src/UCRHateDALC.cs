/*
 * Reads and writes UCRHate records in a keyed record file through the inherited _datFile handle,
 * moving each object's tRecBuffer in and out of _datFile.Record.ValueRaw around every file call.
 * Most single-record operations put the caller's buffer into the record area, run one file
 * operation and store the outcome in the shared _btrStatus field. On success they copy the record
 * back into the object; on failure they clear it. GetList walks a key from a start position and
 * gathers consecutive matching records. Save and the lock methods depend on the position and
 * status left by earlier calls on the same instance, so call order matters.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class UCRHateDALC : _BaseDALC
    {
        public UCRHateDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than NoError into an exception, so a
        /// constructed instance always has an open file. FileNotFound becomes
        /// FileNotFoundException; every other status becomes IOException with the status in its
        /// message.
        /// </summary>
        public UCRHateDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Calls the fuller inherited overload with the trailing arguments fixed at -1, and
            // records the status in _btrStatus so later calls such as Save can see it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        //get methods
        public bool Exists(ref UCRHate commonObject, short keyNumber = 0)
        {
            // This does the same as Get, so it also overwrites the caller's object. A hit loads
            // the stored record into it; a miss clears it.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref UCRHate commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref UCRHate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref UCRHate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref UCRHate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref UCRHate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref UCRHate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref UCRHate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref UCRHate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns records in key order from a start position. With keyNumber -1 there is no filter
        /// and commonObject may be null; with 0 or 1 it must be set. The walk stops at the first
        /// record that fails the filter, so only the run of matches right after the start is
        /// returned.
        /// </summary>
        public List<UCRHate> GetList(UCRHate commonObject, short keyNumber)
        {
            // Allows -1, 0 and 1. A value above 1 throws ArgumentException only after the first
            // record is read, so if nothing is found an empty list comes back instead.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List<UCRHate>();
            var doAdd = true;
            // The unfiltered case starts at the first record of key 0 and later steps along key 0
            // too.
            if (keyNumber == -1)
            {
                //No commonObject required if getting first item of ordered index.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The key values for GetGreaterOrEqual are taken from the caller's buffer, so the
                // search starts at the first record whose key is at or after commonObject's.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.NoError && doAdd)
            {
                // checkObject is used only to read fields for the comparison. Each record added to
                // the list is a separate object built by GetRecordData from the same current
                // record.
                using (var checkObject = new UCRHate())
                {
                    checkObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:	//Get all items in ordered index (ie no filter).
                            list.Add(GetRecordData());
                            break;
                                
                        case 0:	//Get items based on SubmissionID filter
                            // The comparison ignores case and surrounding spaces, so a
                            // SubmissionID of " ab " matches a stored "AB".
                            if (checkObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                doAdd = false;
                            }
                            break;
                                
                        case 1:	//Get items based on SubmissionID and CaseNum filter
                            if (checkObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                // A blank CaseNum on the filter object matches every case number,
                                // so key 1 returns all records of the submission. A non-blank
                                // CaseNum stops at the first record with a different case number.
                                if (checkObject.CaseNum.Trim().ToUpper() != commonObject.CaseNum.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.CaseNum.Trim()))
                                {
                                    doAdd = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                doAdd = false;
                            }
                            break;
                                
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                } //using

                //Move to next record i.e. GetNext()
                if (keyNumber == -1)
                {
                    // Advances along the same key used to position, so the walk follows that key's
                    // order.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            } //while

            return list;
        }

        public BtrStatus GetNext(ref UCRHate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref UCRHate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Repositions to the record saved as the bookmark, using the key stored with it. If no
        /// bookmark is set, it reports InvalidPositionBlock and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref UCRHate commonObject)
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
            else
            {
                _btrStatus = BtrStatus.InvalidPositionBlock;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step methods move through records without using a key, so the default keyNumber
        /// passed to the shared helper has no effect on them.
        /// </summary>
        public BtrStatus StepFirst(ref UCRHate commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref UCRHate commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref UCRHate commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref UCRHate commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the current record so each list entry holds its own record
        /// data.
        /// </summary>
        private UCRHate GetRecordData()
        {
            var commonObject = new UCRHate();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Single path for every positioning read. The buffer is copied in first because key-based
        /// operations read their search key from the record area. Afterwards the object holds
        /// either the found record or a cleared record, never stale data.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref UCRHate commonObject, short keyNumber = 0)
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
            }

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

        //modify methods
        public bool Delete(UCRHate commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }
            return false;
        }

        public BtrStatus Insert(ref UCRHate commonObject)
        {
            // The record area is loaded from the object before the insert, and the object is
            // refreshed from it only on success, so on failure the object keeps its values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses update when a record with the same key exists, otherwise insert.
        /// </summary>
        public bool InsertOrUpdate(UCRHate commonObject, short keyNumber = 0)
        {
            var cleanObject = new UCRHate();
            // The caller's buffer is captured before Exists runs, because Exists loads the stored
            // record into commonObject or clears it. The write therefore uses the values the
            // caller passed in.
            cleanObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref cleanObject) == BtrStatus.NoError;
            }
            return Insert(ref cleanObject) == BtrStatus.NoError;
        }

        public BtrStatus SaveAndLockMulti(UCRHate commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateAndLockMulti);
        }

        public BtrStatus SaveAndLockSingle(UCRHate commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateAndLockSingle);
        }

        public BtrStatus Update(ref UCRHate commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Rewrites the record at the current position, so a positioning read such as GetEqual
            // or Exists must have succeeded first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Update versus insert is decided by _btrStatus as left by the previous operation on this
        /// instance. After a successful read the current record is updated; after any failure a new
        /// record is inserted. keyNumber is used only for locking.
        /// </summary>
        private BtrStatus Save(UCRHate commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two update-and-lock codes are accepted; anything else throws
            // before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.UpdateAndLockSingle && lockType != BtrOpCode.UpdateAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking runs only after a successful insert, not after an update. It can
                    // throw RecordLockedException, and the final status returned is then the
                    // lock's status.
                    switch (lockType)
                    {
                        case BtrOpCode.UpdateAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.UpdateAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        //locking methods
        public bool LockMultiRecord(ref UCRHate commonObject, short keyNumber)
        {
            // Unlike the get helper, the record area is copied back into the object whatever the
            // lock status is.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by another user raises RecordLockedException instead of
            // returning false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }

        public bool LockSingleRecord(ref UCRHate commonObject, short keyNumber)
        {
            // Same flow as LockMultiRecord, but it calls the file's single-record lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
    } //class
} //namespace
