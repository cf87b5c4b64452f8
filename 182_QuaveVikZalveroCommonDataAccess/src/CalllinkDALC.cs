/*
 * Reads and writes Calllink records in a keyed data file through the file object inherited from
 * _BaseDALC. Each operation copies the object's raw record buffer into _datFile.Record, runs one
 * file operation, stores its status in the shared _btrStatus field, and on success copies the
 * buffer back into the object; failed reads clear the object instead. Because the file keeps a
 * current position and _btrStatus persists between calls, call order matters: GetNext and
 * GetPrevious continue from the last read, Delete reads with Exists before deleting, and Save
 * picks update or insert from the status the previous call left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// CalllinkDALC - Interface to Calllink Data File and Provider
    /// </summary>
    public class CalllinkDALC : _BaseDALC
    {
        #region Ctor

        public CalllinkDALC() { }

        public CalllinkDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.OK:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Forwards to the base overload with a fixed set of numeric arguments for this record
        /// type. It keeps the status in _btrStatus as well as returning it, and never throws on a
        /// failed open.
        /// </summary>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
        )
        {
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                36,
                44,
                48,
                -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Exists is identical to Get. Both do an exact-match read, so a true result overwrites the
        /// passed object's buffer with the stored record and a false one clears it.
        /// </summary>
        public bool Exists(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }

        /// <summary>
        /// The caller's buffer supplies the search value for keyNumber; ExecuteBtrieveGetOperation
        /// handles writing the result back.
        /// </summary>
        public BtrStatus GetEqual(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects a run of consecutive records that share a key value with commonObject.
        /// keyNumber -1 returns every record in key 0 order, and commonObject may then be null. Key
        /// 0 starts at the first record greater than or equal to the buffer and continues while
        /// CallNum matches, compared trimmed and case-insensitive. Key 1 does the same on
        /// ControlNum. Values below -1 throw immediately. Values above 1 only throw once a first
        /// record has been read, so when nothing is found they return an empty list.
        /// </summary>
        public List<Calllink> GetList(Calllink commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var theList = new List<Calllink>();
            // done starts true and is set false by the first record outside the run. One more read
            // still happens after that before the loop test ends the scan.
            bool done = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Loading the caller's buffer sets the key value that GetGreaterOrEqual searches
                // from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.OK && done)
            {
                // loObject only decodes the current buffer for comparison and is disposed each
                // pass. The list receives a separate object built by GetRecordData.
                using (var loObject = new Calllink())
                {
                    loObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            theList.Add(GetRecordData());
                            break;

                        case 0:
                            if (loObject.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                            {
                                // With key 0, a non-blank ControlNum on commonObject narrows the
                                // run. The first record whose CallNum matches but whose ControlNum
                                // differs stops the scan, even if later records would match again.
                                // For example, searching CallNum "A" with ControlNum "7" over
                                // records read as A/7, A/8, A/7 returns only the first. A blank
                                // ControlNum returns every record in the CallNum run.
                                if (loObject.ControlNum.Trim().ToUpper() != commonObject.ControlNum.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.ControlNum.Trim()))
                                {
                                    // found a match but the control number doesn't match get out of the loop
                                    done = false;
                                }
                                else
                                {
                                    theList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                done = false;
                            }
                            break;

                        case 1:
                            if (loObject.ControlNum.Trim().ToUpper() == commonObject.ControlNum.Trim().ToUpper())
                            {
                                theList.Add(GetRecordData());
                            }
                            else
                            {
                                done = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get next record
                if (keyNumber == -1)
                {
                    // The -1 scan keeps walking key 0, matching the GetFirst(0) that started it.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return theList;
        }

        public BtrStatus GetNext(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Calllink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Rereads the record at the bookmark and bookmark key held by the file object. Without a
        /// bookmark it sets and returns BookmarkNotSet and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Calllink commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key. The 0 passed here only fills the helper's parameter.
        /// </summary>
        public BtrStatus StepFirst(ref Calllink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Calllink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Calllink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Calllink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a fresh Calllink from the file's current buffer, so each list entry is its own
        /// object.
        /// </summary>
        private Calllink GetRecordData()
        {
            var loCommonObject = new Calllink();
            loCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return loCommonObject;
        }

        /// <summary>
        /// The buffer is loaded first because keyed reads take their search value from it. On
        /// success, the record read replaces the caller's buffer. On any other status the object is
        /// cleared, so stale data is never left behind after a miss. An opcode not listed below
        /// leaves _btrStatus as the previous call set it, and that status then decides the outcome.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(
            BtrOpCode operation,
            ref Calllink commonObject,
            Int16 keyNumber = 0)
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

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>
        /// Deletes only after an exact match on keyNumber, with DeleteLast called directly after
        /// that read. Exists writes through the same object, so the caller's buffer ends up holding
        /// the stored record on a hit or cleared on a miss.
        /// </summary>
        public bool Delete(
            Calllink commonObject,
            Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the caller's buffer as a new record. Only on success is the file's buffer copied
        /// back, so the object matches the buffer after the insert; on failure the object is left
        /// as passed.
        /// </summary>
        public BtrStatus Insert(ref Calllink commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(Calllink commonObject, Int16 keyNumber = 0)
        {
            // Exists is given a copy because it overwrites the buffer of the object it is given with
            // the stored record, or clears it on a miss. The caller's values, not the stored ones, are
            // what get written.
            var loCmn = new Calllink {tRecBuffer = commonObject.tRecBuffer};
            if (Exists(ref loCmn, keyNumber))
            {
                // Update runs directly after the Exists read, with no other file call between
                // them.
                return Update(ref commonObject) == BtrStatus.OK;
            }
            return Insert(ref commonObject) == BtrStatus.OK;
        }

        /// <summary>
        /// Both lock variants go through Save. The lock is only requested on Save's insert path,
        /// and only after a successful insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Calllink commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        public BtrStatus SaveAndLockSingle(Calllink commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Passes -1 to UpdateRecord as the key argument. As with Insert, the buffer is copied back
        /// only on success.
        /// </summary>
        public BtrStatus Update(ref Calllink commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Save does no lookup of its own. It chooses update or insert from _btrStatus as left by
        /// the previous call on this instance: OK means update, any other status means insert. The
        /// same object therefore behaves differently depending on what ran before. keyNumber is
        /// used only for locking. After a successful insert, the lock call reassigns _btrStatus, so
        /// the returned status is the lock's.
        /// </summary>
        private BtrStatus Save(Calllink commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // check for valid lockType
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultipleNoWaitLock)
            {
                // None and the two no-wait lock codes are the only accepted values. Anything else
                // throws before the file is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultipleNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status, so after a failure the object holds
        /// whatever the file left in its buffer. When RecordWasLocked reports true after the
        /// attempt, a RecordLockedException is thrown instead of returning false. Other failures
        /// simply return false.
        /// </summary>
        public bool LockMultiRecord(ref Calllink commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.OK;
        }

        /// <summary>
        /// Same sequence as LockMultiRecord, but using the file object's single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref Calllink commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.OK;
        }

        #endregion
    }
}
