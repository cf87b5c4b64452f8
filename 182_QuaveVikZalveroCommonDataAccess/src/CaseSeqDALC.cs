/*
 * Reads and writes CaseSeq records in a Btrieve-style data file through the base class's _datFile,
 * moving each record as a raw buffer between a CaseSeq object's tRecBuffer and
 * _datFile.Record.ValueRaw. Most lookups go through ExecuteBtrieveGetOperation, which loads the
 * caller's buffer as the search key, runs one positioning call, then copies the found record back
 * or clears the object. The shared _btrStatus field keeps the result of the last call, and Save
 * reads it to choose between update and insert, so the order of calls matters. The file must be
 * opened, by the second constructor or by OpenFile, before any record method runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Enums = QuaveVik.Zalvero.Common.Enumerations;
using Objs = QuaveVik.Zalvero.Common.Objects;
using Db = QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CaseSeqDALC : _BaseDALC
    {
        #region Constructor(s)
        /// <summary>
        /// Leaves the file unopened, so OpenFile must be called before any get, step, lock or write
        /// method.
        /// </summary>
        public CaseSeqDALC()
        {
            // Intentionally left empty
        }

        /// <summary>
        /// Opens the file at once and turns any status other than Successful into an exception, so
        /// a constructed instance always has an open file.
        /// </summary>
        public CaseSeqDALC(string datFileName, string userId = " ", bool enableTimestamp = true, Enums.BtrFileMode accessMode = Enums.BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case Enums.BtrStatus.Successful:
                    break;

                case Enums.BtrStatus.Filenotfound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    // The last status is added to the message so the caller can see why the open
                    // failed.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }


        #endregion Constructor(s)

        #region Functions
        public Enums.BtrStatus OpenFile(string datFileName, Enums.BtrFileMode accessMode = Enums.BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes the caller's options and a fixed set of integer arguments to the base class
            // OpenFile overload. The status is also kept in _btrStatus, where the constructor and
            // later calls read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                       35,
                                       43,
                                       47,
                                       -1,
                                       54,
                                       62,
                                       66,
                                       -1);
            return _btrStatus;
        }
        /// <summary>
        /// Same as Get. On success the found record overwrites commonObject, and on failure the
        /// object is cleared, so the caller's original values are lost either way.
        /// </summary>
        public bool Exists(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }
        public bool Get(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            // Any status other than Successful, including not found or an I/O error, becomes
            // false. Use GetEqual when the exact status is needed.
            return (GetEqual(ref commonObject, keyNumber) == Enums.BtrStatus.Successful);
        }
        public Enums.BtrStatus GetEqual(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }
        public Enums.BtrStatus GetFirst(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Get_First, ref commonObject, keyNumber);
        }
        public Enums.BtrStatus GetGreater(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Get_Greater, ref commonObject, keyNumber);
        }
        public Enums.BtrStatus GetGreaterOrEqual(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Get_GreaterThanOrEqual, ref commonObject, keyNumber);
        }
        public Enums.BtrStatus GetLast(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }
        public Enums.BtrStatus GetLess(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Get_Less, ref commonObject, keyNumber);
        }
        public Enums.BtrStatus GetLessOrEqual(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Get_LessthanOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>Retrieves a list of records starting at the record that matches the key values commonObject using the specified keyNumber</summary>
        /// <param name="commonObject">The object to retrieve the other records for.</param>
        /// <param name="keyNumber">The key to get the list of records for.</param>
        /// <returns>A list of all records that match the key values in the commonObject using the specified keyNumber</returns>
        public List<Objs.CaseSeq> GetList(Objs.CaseSeq commonObject, short keyNumber)
        {
            // -1 means a full walk of the file in its default order, and 0 means a filtered walk
            // on key 0. Other non-negative numbers pass this check but are rejected inside the
            // loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var recordsList = new List<Objs.CaseSeq>();

            bool moreRecords = true;

            if (keyNumber == -1)
            {
                // A full walk calls GetFirst without a key number, and commonObject is not read at
                // all, so it may be null in this mode.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's key values become the search key, and the scan starts at the first
                // record greater than or equal to them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            // Ends when the file reports a non-Successful status, for example at the end of the
            // file, or when a filter sets moreRecords to false.
            while (_btrStatus == Enums.BtrStatus.Successful && (moreRecords))
            {
                // This object is used only to read the fields of the current record for the filter
                // tests. The list gets a separate copy from GetRecordData, so disposing this
                // object does not affect returned items.
                using (Objs.CaseSeq tempCommonObject = new Objs.CaseSeq())
                {

                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // When the first lookup finds nothing, the loop body never runs, so an
                    // unsupported key number returns an empty list instead of reaching the default
                    // case.
                    switch (keyNumber)
                    {
                        case -1:
                            recordsList.Add(GetRecordData());
                            break;

                        case 0:
                            // Fields are compared after Trim and ToUpper, so case and padding are
                            // ignored. For example, a filter of CaseNum "ab1" matches a stored
                            // "AB1  ".
                            if (tempCommonObject.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                // A blank CaseType or SeqType in the filter acts as a wildcard.
                                // With CaseNum "AB1" and an empty CaseType, every following AB1
                                // record is collected, whatever its type. A non-blank value that
                                // does not match stops the whole scan; it does not skip that
                                // record.
                                if (tempCommonObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    moreRecords = false;
                                    break;
                                }
                                if (tempCommonObject.SeqType.Trim().ToUpper() != commonObject.SeqType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqType.Trim()))
                                {
                                    moreRecords = false;
                                    break;
                                }
                                recordsList.Add(GetRecordData());
                            }
                            else
                            {
                                // The scan stops at the first record whose CaseNum differs, and no
                                // later records are checked.
                                moreRecords = false;
                            }

                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }

                    // The next call must use the same mode as the first lookup: an unkeyed GetNext
                    // for the full walk, and a keyed GetNext for key 0.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext();
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }

                }
            }

            return recordsList;
        }
        public Enums.BtrStatus GetNext(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }
        public Enums.BtrStatus GetPrevious(ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }
        public Enums.BtrStatus GoToBookMark(ref Objs.CaseSeq commonObject)
        {
            // Goes back to the record and key saved in the data file's bookmark. When no bookmark
            // is set, the status becomes InvalidPositioning and commonObject is left unchanged.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == Enums.BtrStatus.Successful)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = Enums.BtrStatus.InvalidPositioning;
            }

            return _btrStatus;
        }
        public Enums.BtrStatus StepFirst(ref Objs.CaseSeq commonObject)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Step_First, ref commonObject);
        }
        public Enums.BtrStatus StepLast(ref Objs.CaseSeq commonObject)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Step_Last, ref commonObject);
        }
        public Enums.BtrStatus StepNext(ref Objs.CaseSeq commonObject)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Step_Next, ref commonObject);
        }
        public Enums.BtrStatus StepPrevious(ref Objs.CaseSeq commonObject)
        {
            return ExecuteBtrieveGetOperation(Enums.BtrOpCode.Step_Previous, ref commonObject);
        }
        /// <summary>
        /// Builds a new CaseSeq from the current record buffer so that each list entry holds its
        /// own copy of the record.
        /// </summary>
        private Objs.CaseSeq GetRecordData()
        {
            var tempObject = new Objs.CaseSeq();
            tempObject.tRecBuffer = _datFile.Record.ValueRaw;

            return tempObject;
        }
        //Does not close the file
        private Enums.BtrStatus ExecuteBtrieveGetOperation(Enums.BtrOpCode operation, ref Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that its key fields act as the search value
            // for the keyed Get operations. The Step operations ignore both the buffer and
            // keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {

                case Enums.BtrOpCode.Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case Enums.BtrOpCode.Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case Enums.BtrOpCode.Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case Enums.BtrOpCode.Get_GreaterThanOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case Enums.BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case Enums.BtrOpCode.Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case Enums.BtrOpCode.Get_LessthanOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case Enums.BtrOpCode.Get_Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case Enums.BtrOpCode.Get_Previous:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case Enums.BtrOpCode.Step_First:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case Enums.BtrOpCode.Step_Last:
                    _btrStatus = _datFile.StepLast();
                    break;
                case Enums.BtrOpCode.Step_Next:
                    _btrStatus = _datFile.StepNext();
                    break;
                case Enums.BtrOpCode.Step_Previous:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // On success the caller's object receives the record that was found. On failure it is
            // cleared, so a stale record cannot be mistaken for a result.
            if (_btrStatus == Enums.BtrStatus.Successful)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        public bool Delete(Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            // Exists both checks for the record and positions on it, so DeleteLast runs only after
            // a successful equal-key lookup. A record that is not found and a failed delete both
            // return false.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == Enums.BtrStatus.Successful)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        public Enums.BtrStatus Insert(ref Objs.CaseSeq commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so after a failed insert the caller's
            // object still holds the values it passed in.
            if (_btrStatus == Enums.BtrStatus.Successful)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        public bool InsertOrUpdate(Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            // The caller's values are copied before Exists runs, because Exists overwrites
            // commonObject with the stored record or clears it. The copy is what gets written.
            Objs.CaseSeq tempObj = new Objs.CaseSeq();
            tempObj.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs right after the successful lookup on keyNumber, which left the file
                // positioned on the matching record.
                return (Update(ref tempObj) == Enums.BtrStatus.Successful);
            }
            return (Insert(ref tempObj) == Enums.BtrStatus.Successful);
        }
        public Enums.BtrStatus SaveAndLockMulti(Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            // Save locks only when it takes the insert path. When the last status was Successful
            // it updates without locking.
            return Save(commonObject, keyNumber, Enums.BtrOpCode.Insert_WithMultiLock);
        }
        public Enums.BtrStatus SaveAndLockSingle(Objs.CaseSeq commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, Enums.BtrOpCode.Insert_WithSingleLock);
        }
        /// <summary>
        /// Writes the caller's buffer over the current record. The buffer is refreshed only on
        /// success, as in Insert.
        /// </summary>
        public Enums.BtrStatus Update(ref Objs.CaseSeq commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == Enums.BtrStatus.Successful)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        private Enums.BtrStatus Save(Objs.CaseSeq commonObject, short keyNumber = 0, Enums.BtrOpCode lockType = Enums.BtrOpCode.Unload)
        {
            // Unload is the default and means no lock after insert. Any other opcode apart from
            // the two insert-with-lock values is rejected.
            if (lockType != Enums.BtrOpCode.Unload
                && lockType != Enums.BtrOpCode.Insert_WithSingleLock
                && lockType != Enums.BtrOpCode.Insert_WithMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from the status left by the previous call on this
            // instance, not from a lookup made here. For example, after a successful GetEqual,
            // Save updates; after a not-found result, it inserts.
            if (_btrStatus == Enums.BtrStatus.Successful)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == Enums.BtrStatus.Successful)
                {
                    // Locking follows only a successful insert. The Lock methods may throw
                    // RecordLockedException, and that exception reaches the caller of Save.
                    switch (lockType)
                    {
                        case Enums.BtrOpCode.Insert_WithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case Enums.BtrOpCode.Insert_WithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        public bool LockMultiRecord(ref Objs.CaseSeq commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the lock status is, so commonObject always
            // reflects what the data file returned.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // RecordWasLocked comes from the base class and is checked after the lock attempt.
            // When it is set, the method throws instead of returning false, so callers must catch
            // RecordLockedException.
            if (RecordWasLocked)
            {
                // NOTE: The file or record is already locked.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == Enums.BtrStatus.Successful;
        }
        public bool LockSingleRecord(ref Objs.CaseSeq commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Works like LockMultiRecord but calls the data file's single-record lock. The buffer
            // handling, the RecordLockedException rule and the return value are the same.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                // NOTE: The file or record is already locked.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == Enums.BtrStatus.Successful;
        }
        #endregion Functions
    }
}
