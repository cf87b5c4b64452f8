/*
 * Wraps a keyed record file of DailyLog records. Record bytes are copied between a DailyLog's
 * tRecBuffer and the shared _datFile.Record.ValueRaw buffer around each file call. The read
 * methods go through ExecuteBtrieveGetOperation, which loads the object's buffer, runs one
 * positioning operation, then copies the result back or clears the object. Most methods leave
 * their result in the shared _btrStatus field. Save reads that field to choose between update and
 * insert, so the call made just before it decides what Save does. GetList walks one key from a
 * start record and collects copies while the key fields keep matching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
// ReSharper disable once RedundantUsingDirective
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Reads and writes DailyLog records through _datFile, and keeps the status of the last file
    /// call in _btrStatus.
    /// </summary>
    public class DailyLogDALC : _BaseDALC
    {
        /// <summary>
        /// Does not call OpenFile, so a caller using this constructor must call OpenFile before any
        /// read or write.
        /// </summary>
        public DailyLogDALC()
        {

        }

        /// <summary>
        /// Opens the file and turns a failed status into an exception: FileNotFound raises
        /// FileNotFoundException with the file name, and any other non-Ok status raises IOException
        /// that carries the status text. Parameter order differs from OpenFile (userId comes second
        /// here), but the values are passed on in OpenFile's order.
        /// </summary>
        public DailyLogDALC(string datFileName, string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.ReadWrite,
                            int cacheTimeout = -1,
                            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout,
                     enableTimestamp,
                     userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '"
                        + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Unlike the constructor, this returns the status and never throws for a failed open. It
        /// passes a fixed set of insert, update and delete ids and timestamp ids to the wider
        /// OpenFile overload, with -1 for the auto-id and no-timestamp slots.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            const short insertId = 55;
            const short updateId = 63;
            const short deleteId = 67;
            const short autoIdField = -1;

            const short insertTimeStamp = 30;
            const short updateTimeStamp = 38;
            const short deleteTimeStamp = 42;
            const short noTimeStamp = -1;

            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout,
                                  enableTimestamp,
                                  userId, systemId,
                                  insertId, updateId, deleteId, autoIdField,
                                  insertTimeStamp, updateTimeStamp, deleteTimeStamp, noTimeStamp
                );
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get, so it also overwrites commonObject: the object gets the found record, or is
        /// cleared on a miss. Delete and InsertOrUpdate depend on this side effect.
        /// </summary>
        public bool Exists(ref DailyLog commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref DailyLog commonObject, short keyNumber = 0)
        {
            // Collapses the status to a bool, so "not found" and any other error both give false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// The key values searched for are taken from commonObject's current buffer, so the caller
        /// fills the key fields before calling.
        /// </summary>
        public BtrStatus GetEqual(ref DailyLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref DailyLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Greater skips records whose key equals the buffer's key, while GreaterOrEqual includes
        /// them.
        /// </summary>
        public BtrStatus GetGreater(ref DailyLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreaterOrEqual(ref DailyLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetLast(ref DailyLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        public BtrStatus GetLess(ref DailyLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        public BtrStatus GetLessOrEqual(ref DailyLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 lists the whole file in key 0 order and ignores commonObject. Keys 0 to 3
        /// start at the first record at or after commonObject's key values and collect records
        /// while they match. A value below -1 throws at once. A value above 3 throws only if a
        /// start record was found, otherwise an empty list comes back.
        /// </summary>
        public List<DailyLog> GetList(DailyLog commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var retVal = new List<DailyLog>();
            bool keyFlag = true;

            if (keyNumber == -1)
            {
                // Whole-file mode walks key 0, so the order matches a key 0 scan.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Checked only in keyed mode, because the -1 path never reads commonObject.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok)
            {
                // tmpCommonObject only exposes the current record's fields for comparison and is
                // disposed on each pass. Each added entry is a separate object built by
                // GetRecordData.
                using (var tmpCommonObject = new DailyLog())
                {
                    tmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            retVal.Add(GetRecordData());
                            break;
                        case 0:
                            // Key 0 matches LogNum after trimming both sides and ignoring case, so
                            // "ab " and "AB" are equal.
                            if (tmpCommonObject.LogNum.Trim().ToUpper() == commonObject.LogNum.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                                break;
                            }
                            keyFlag = false;
                            break;
                        case 1:
                            // Key 1 requires Troop to match. Barracks, NoteDate and NoteTime act
                            // as optional filters: a blank value in commonObject accepts any
                            // value. The first record with the same Troop that fails a non-blank
                            // filter ends the whole scan, so later records are never checked.
                            if (tmpCommonObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (tmpCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    keyFlag = false;
                                    break;
                                }
                                if (tmpCommonObject.NoteDate.Trim().ToUpper() != commonObject.NoteDate.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.NoteDate.Trim()))
                                {
                                    keyFlag = false;
                                    break;
                                }
                                if (tmpCommonObject.NoteTime.Trim().ToUpper() != commonObject.NoteTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.NoteTime.Trim()))
                                {
                                    keyFlag = false;
                                    break;
                                }
                                retVal.Add(GetRecordData());
                                break;
                            }
                            keyFlag = false;
                            break;
                        case 2:
                            // Key 2 requires NoteDate to match. LogArea is an optional filter that
                            // ends the scan on its first mismatch.
                            if (tmpCommonObject.NoteDate.Trim().ToUpper() == commonObject.NoteDate.Trim().ToUpper())
                            {
                                if (tmpCommonObject.LogArea.Trim().ToUpper() != commonObject.LogArea.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.LogArea.Trim()))
                                {
                                    keyFlag = false;
                                    break;
                                }
                                retVal.Add(GetRecordData());
                                break;
                            }
                            keyFlag = false;
                            break;
                        case 3:
                            // Key 3 requires LogArea to match. NoteDate is an optional filter that
                            // ends the scan on its first mismatch.
                            if (tmpCommonObject.LogArea.Trim().ToUpper() == commonObject.LogArea.Trim().ToUpper())
                            {
                                if (tmpCommonObject.NoteDate.Trim().ToUpper() != commonObject.NoteDate.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.NoteDate.Trim()))
                                {
                                    keyFlag = false;
                                    break;
                                }
                                retVal.Add(GetRecordData());
                                break;
                            }
                            keyFlag = false;
                            break;
                        default:
                            // Thrown from inside the loop, so it fires only after the start read
                            // succeeded.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key["
                                + keyNumber + "]");
                    }
                }
                //Set short circuit to stop if key doesn't match.
                if (keyNumber == -1)
                {
                    // Moving on with the key used for the start keeps the walk in that key's
                    // order.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // The stop test comes after the move, so a mismatch is found one read late. The
                // record just read is discarded, and _btrStatus stays Ok with the file on that
                // record. A Save called next would therefore take the update path.
                if (_btrStatus == BtrStatus.Ok && keyFlag == false)
                {
                    break;
                }
            }

            // Empty when the start read fails or the first record does not match.
            return retVal;
        }

        /// <summary>
        /// Moves from the file's current position on keyNumber, so a positioning call on the same
        /// key should come first.
        /// </summary>
        public BtrStatus GetNext(ref DailyLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        public BtrStatus GetPrevious(ref DailyLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Reads the record at the stored bookmark with the key saved alongside it. If no bookmark
        /// is set, the status becomes BookmarkNotSet and commonObject is left as it was.
        /// </summary>
        public BtrStatus GoToBookMark(ref DailyLog commonObject)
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
            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number, so keyNumber stays at its default and is not used.
        /// </summary>
        public BtrStatus StepFirst(ref DailyLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        public BtrStatus StepLast(ref DailyLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        public BtrStatus StepNext(ref DailyLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        public BtrStatus StepPrevious(ref DailyLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh DailyLog from the current record buffer and leaves _btrStatus as it is.
        /// </summary>
        private DailyLog GetRecordData()
        {
            var commonObject = new DailyLog();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Central read path for every Get and Step wrapper. After the operation, a successful
        /// status copies the file buffer into commonObject, and any other status calls tClearRec on
        /// it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DailyLog commonObject,
                                                     short keyNumber = 0)
        {
            // Loaded before the switch because the Equal, Greater and Less operations read their
            // key values from this buffer.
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
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }

        /// <summary>
        /// Exists must read a matching record first, and only then is DeleteLast called. False
        /// covers both "not found" and "delete failed".
        /// </summary>
        public bool Delete(DailyLog commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// On success the object takes the buffer as it stands after the insert. On failure the
        /// object is left unchanged.
        /// </summary>
        public BtrStatus Insert(ref DailyLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        //Checks to see if an object exists and then updates/inserts depending on the outcome
        public bool InsertOrUpdate(DailyLog commonObject, short keyNumber = 0)
        {
            // commonObject2 is filled from the caller's buffer before Exists runs, because Exists
            // replaces commonObject's buffer with the stored record or clears it. Writing from
            // commonObject would save the stored values or an empty record. The update relies on
            // the position that Exists just set.
            var commonObject2 = new DailyLog { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref commonObject2) == BtrStatus.Ok);
            }
            return (Insert(ref commonObject2) == BtrStatus.Ok);
        }


        /// <summary>
        /// Saves the record and, only if it was inserted, takes a multi-record lock on it.
        /// </summary>
        public BtrStatus SaveAndLockMulti(DailyLog commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
        }


        /// <summary>
        /// Saves the record and, only if it was inserted, takes a single-record lock on it.
        /// </summary>
        public BtrStatus SaveAndLockSingle(DailyLog commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
        }


        /// <summary>
        /// Writes the buffer over the record the file is positioned on, so a successful read of
        /// that record should come first.
        /// </summary>
        public BtrStatus Update(ref DailyLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// lockType must be Undefined or one of the two SaveAndLock codes, otherwise it throws. The
        /// choice between update and insert depends only on the _btrStatus left by the previous
        /// call. For example, after a successful GetEqual the record is updated, and after a failed
        /// one it is inserted. keyNumber is used only for locking.
        /// </summary>
        private BtrStatus Save(DailyLog commonObject,
                               short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            if (lockType != BtrOpCode.Undefined
                && lockType != BtrOpCode.SaveAndLockSingle
                && lockType != BtrOpCode.SaveAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            //Update logic here to prevent possible key violation
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Locking follows only a successful insert. The update path takes no lock, and a
                // false result from the lock call is not passed on.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SaveAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.SaveAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back into commonObject whatever the status. If RecordWasLocked is
        /// set after the call, this throws RecordLockedException instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref DailyLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Same flow as LockMultiRecord with a single-record lock: copy in, lock, copy back, then
        /// throw if RecordWasLocked.
        /// </summary>
        public bool LockSingleRecord(ref DailyLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
           
        }
    }
}
