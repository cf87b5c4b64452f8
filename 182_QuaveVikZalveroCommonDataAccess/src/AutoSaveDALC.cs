/*
 * Reads and writes AutoSave records through the inherited _datFile handle. Almost every call
 * follows one pattern: the object's tRecBuffer goes into _datFile.Record.ValueRaw, a keyed or
 * physical-order operation runs, and the buffer comes back into the object. Each operation stores
 * its result in the shared _btrStatus, which the constructor checks and which Save reads to choose
 * between update and insert, so the order of calls on one instance matters. GetList builds
 * filtered lists by walking a key, and the lock methods throw RecordLockedException when a record
 * is in use.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System.Linq;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AutoSaveDALC : _BaseDALC
    {
        /// <summary>
        /// Primary is key number 0 and is the default keyNumber for the keyed methods below.
        /// </summary>
        private enum KeyType : short { Primary }
        #region Constructors.

        public AutoSaveDALC() { }

        /// <summary>
        /// Opens the file at construction time. A FileNotFound status becomes
        /// FileNotFoundException, and any other non-Ok status becomes IOException with the status
        /// in the message. userId and systemId default to a single space.
        /// </summary>
        public AutoSaveDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region OpenFiles.

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes fixed numeric arguments through unchanged to the base overload. The result is
            // kept in _btrStatus so the constructor and Save can read it afterwards.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 57, 65, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion


        #region Get records.

        /// <summary>
        /// Same as Get. It is used for its side effect: on success the caller's object holds the
        /// stored record and the file is positioned on it; on a miss the object is cleared with
        /// tClearRec.
        /// </summary>
        public bool Exists(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            // Any status other than Ok, including not-found, gives false, and commonObject has
            // already been cleared by then.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        public BtrStatus GetEqual(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            // The search key is read from commonObject's buffer; the found record replaces it, or
            // it is cleared on failure.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 walks the whole file on key 0 from the first record and returns every
        /// record unfiltered. keyNumber 0 seeks the first record at or after commonObject's key and
        /// collects the run of matching records. Any other value of 0 or more throws
        /// ArgumentException inside the loop, but only when the seek found a record; otherwise it
        /// returns an empty list.
        /// </summary>
        public List<AutoSave> GetList(AutoSave commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var listAutoSaves = new List<AutoSave>();
            bool OK = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is only checked here, so with keyNumber -1 it may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Loads the search key so GetGreaterOrEqual starts at the first record not below
                // it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends at the first non-Ok status, such as running past the last record, or when a
            // filter clears OK.
            while (_btrStatus == BtrStatus.Ok && OK)
            {
                // This AutoSave is only compared and then disposed; each list entry is a separate
                // object built by GetRecordData.
                using (AutoSave record = new AutoSave())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            listAutoSaves.Add(GetRecordData());
                            break;

                        case (short)KeyType.Primary:
                            // Fields are compared after Trim and ToUpper, so " a1" matches "A1".
                            // The first record with a different CaseNum ends the scan rather than
                            // being skipped.
                            if (record.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                // Each of these fields filters only when it is non-blank in
                                // commonObject. A mismatch stops the whole scan, and the inner
                                // break leaves the switch without adding. Example: the search is
                                // CaseNum "A1" with Seq "2", and the records that follow are (A1,
                                // Seq 2) then (A1, Seq 3). The first is added, the second sets OK
                                // false, and the list holds one item.
                                if ((record.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ID.Trim())))
                                {
                                    OK = false;
                                    break;
                                }

                                if ((record.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Seq.Trim())))
                                {
                                    OK = false;
                                    break;
                                }

                                if ((record.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.System.Trim())))
                                {
                                    OK = false;
                                    break;
                                }

                                if ((record.NarrativeType.Trim().ToUpper() != commonObject.NarrativeType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.NarrativeType.Trim())))
                                {
                                    OK = false;
                                    break;
                                }

                                if ((record.RecType.Trim().ToUpper() != commonObject.RecType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.RecType.Trim())))
                                {
                                    OK = false;
                                    break;
                                }

                                if ((record.AutoSaveSeq.Trim().ToUpper() != commonObject.AutoSaveSeq.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.AutoSaveSeq.Trim())))
                                {
                                    OK = false;
                                    break;
                                }

                                listAutoSaves.Add(GetRecordData());
                            }
                            else
                            {
                                OK = false;
                            }
                            break;

        
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The -1 scan advances on key 0 to match the GetFirst(0) start; a keyed scan
                // advances on the same key it sought with.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return listAutoSaves;
        }

        public BtrStatus GetNext(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record directly using the saved bookmark and its key. When no
        /// bookmark is set, it returns InvalidRecordAddress and leaves commonObject unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref AutoSave commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref AutoSave commonObject)
        {
            // Step operations move in physical record order and take no key number; keyNumber
            // stays at its default and is not used by them.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AutoSave commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLastRec, ref commonObject);
        }

        public BtrStatus StepNext(ref AutoSave commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AutoSave commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Creates an AutoSave object from the current record of the underlying BaseDATFile object.
        /// </summary>
        /// <returns>Returns a AutoSave object that is equal to the current record.</returns>
        private AutoSave GetRecordData()
        {
            AutoSave autoSaveData = new AutoSave();
            // Each call creates a new AutoSave filled from the current raw buffer, so list entries
            // do not share one object.
            autoSaveData.tRecBuffer = _datFile.Record.ValueRaw;
            return autoSaveData;
        }

        /// <summary>
        /// Routes all the Get and Step methods through one path, so they share the same buffer
        /// handling and clear-on-failure rule.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            // Keyed Get operations take their search key from the record buffer, so it must be
            // loaded before the call.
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

                case BtrOpCode.StepLastRec:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On failure the object is cleared, so callers never see a half-found or stale record.
            if (_btrStatus == BtrStatus.Ok)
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


        #region Record manipulation.

        /// <summary>
        /// The DeleteLast call is made only after Exists has just found the record by the given
        /// key. As a side effect, the caller's object is overwritten with the stored record or
        /// cleared.
        /// </summary>
        public bool Delete(AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                // Any non-Ok delete status gives false; the detailed status stays in _btrStatus.
                return (_btrStatus == BtrStatus.Ok) ? true : false;
            }

            return false;
        }

        /// <summary>
        /// The buffer is copied back only on Ok; on failure commonObject keeps the values it was
        /// given.
        /// </summary>
        public BtrStatus Insert(ref AutoSave commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            // tmpObject is filled before Exists runs, because Exists overwrites commonObject with
            // the stored record or clears it. The write then uses tmpObject, which holds the
            // caller's values.
            AutoSave tmpObject = new AutoSave();
            tmpObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs right after a successful Exists, while the file is positioned on the
                // matching record.
                return (Update(ref tmpObject) == BtrStatus.Ok) ? true : false;
            }

            return (Insert(ref tmpObject) == BtrStatus.Ok) ? true : false;
        }

        public BtrStatus SaveAndLockMulti(AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(AutoSave commonObject, short keyNumber = (short)KeyType.Primary)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Writes commonObject's buffer with UpdateRecord(-1), and copies the buffer back only on
        /// Ok.
        /// </summary>
        public BtrStatus Update(ref AutoSave commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses the operation from the _btrStatus left by the previous call on this instance. If
        /// that call succeeded, the record is updated; otherwise it is inserted. For example, a
        /// failed GetEqual just before Save leads to an insert. Locking happens only after a
        /// successful insert, never after an update.
        /// </summary>
        private BtrStatus Save(AutoSave commonObject, short keyNumber = (short)KeyType.Primary, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None or one of the two lock opcodes is accepted.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.LockSingleRecord) && (lockType != BtrOpCode.LockMultiRecord))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            // The lock methods overwrite _btrStatus, so the returned status
                            // reflects the lock rather than the insert, and a held lock throws
                            // RecordLockedException from here.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #region LockRecord.

        /// <summary>
        /// Unlike the Get path, the buffer is copied back whatever the status is. If
        /// RecordWasLocked reports the record or file in use, RecordLockedException is thrown;
        /// otherwise the result is true only for Ok.
        /// </summary>
        public bool LockMultiRecord(ref AutoSave commonObject, short keyNumber)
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
        /// Same flow as LockMultiRecord, but it calls the single-record lock on _datFile, so a lock
        /// held elsewhere also ends in RecordLockedException.
        /// </summary>
        public bool LockSingleRecord(ref AutoSave commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion

        #endregion
    }
}
