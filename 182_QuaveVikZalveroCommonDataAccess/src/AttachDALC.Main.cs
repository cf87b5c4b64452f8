/*
 * Gives typed access to Attach records in a Btrieve-style DAT file through the _datFile handle
 * inherited from _BaseDALC. Most public methods follow one pattern: copy the Attach object's
 * tRecBuffer into _datFile.Record.ValueRaw, run one file operation, then copy the record back into
 * the object on success or clear it on failure. Every operation stores its result in the shared
 * _btrStatus field, and Save later reads that field to choose between update and insert. The file
 * must be opened, either by the parameterized constructor or by OpenFile, before any read or
 * write.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AttachDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file itself, so OpenFile must be called before any other member is used.
        /// </summary>
        public AttachDALC()
        {

        }


        public AttachDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = Enumerations.BtrFileMode.Normal,
                          int cacheTimeout = -1, string systemId = " ")
        {
            // Unlike OpenFile, which only returns the status, this constructor turns every failure
            // into an exception, so a constructed instance always holds a file that opened with
            // BtrNoError.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.BtrNoError:
                    break;
                case BtrStatus.BtrFileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = Enumerations.BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,
                                   string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, so a later Save that follows a
            // failed open takes its insert branch.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            return _btrStatus;
        }

        #region GET
        #region EXISTING
        /// <summary>
        /// Same as Get. On success the object's buffer is replaced by the stored record, and on
        /// failure it is cleared. Callers that still need their own values must copy them first, as
        /// InsertOrUpdate does.
        /// </summary>
        public bool Exists(ref Attach commonObject, short keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }

        public bool Get(ref Attach commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.BtrNoError);
        }

        /// <summary>
        /// Looks for the record whose key keyNumber equals the key fields already set in
        /// commonObject's buffer.
        /// </summary>
        public BtrStatus GetEqual(ref Attach commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// These positioned reads differ only in the opcode they pass to
        /// ExecuteBtrieveGetOperation, which sends commonObject's buffer along with each one.
        /// </summary>
        public BtrStatus GetFirst(ref Attach commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreater(ref Attach commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreaterOrEqual(ref Attach commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetLast(ref Attach commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        public BtrStatus GetLess(ref Attach commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        public BtrStatus GetLessOrEqual(ref Attach commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Builds a list of records in key order. With keyNumber -1 it starts from
        /// _datFile.GetFirst() without a key and walks GetNext() through the file. With key 0 or 1
        /// it starts at the first record whose key is greater than or equal to commonObject's, then
        /// keeps reading while AttachID (key 0) or IssueID (key 1) still equals commonObject's
        /// value.
        /// </summary>
        public List<Attach> GetList(Attach commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted, and it means every record.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Attach> retList = new List<Attach>();
            bool insert = true;

            if (keyNumber == -1)
            {
                // get all!
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Only keyed reads use commonObject, because its buffer supplies the starting key.
                // With -1 it may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first failed read or once a key comparison fails. If the first
            // read fails, an empty list is returned even for an unsupported keyNumber, because the
            // default case below is reached only inside the loop.
            while (_btrStatus == BtrStatus.BtrNoError && insert)
            {
                // retObj is used only to compare key fields with commonObject. The records added
                // to the list are separate objects built by GetRecordData.
                using (Attach retObj = new Attach() { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        #region ALL
                        case -1:
                            {
                                retList.Add(GetRecordData());
                                break;
                            }
                        // ATTACHID
                        case 0:
                            {
                                // Comparison ignores case and surrounding spaces. Example: with
                                // commonObject.AttachID "ab12", a stored " AB12 " matches and is
                                // added, while "AB13" sets insert to false. This break leaves only
                                // the switch, and the loop then stops through insert.
                                if (retObj.AttachID.Trim().ToUpper() != commonObject.AttachID.Trim().ToUpper())
                                {
                                    insert = false;
                                    break;
                                }

                                // same as current object.  Add it...

                                retList.Add(GetRecordData());
                                break;
                            }
                        // Issue id
                        case 1:
                            {
                                // Same rule as key 0, applied to IssueID.
                                if (retObj.IssueID.Trim().ToUpper() != commonObject.IssueID.Trim().ToUpper())
                                {
                                    insert = false;
                                    break;
                                }

                                // same as current object.  Add it...

                                retList.Add(GetRecordData());
                                break;
                            }
                        #endregion
                        // Key numbers above 1 throw here, after a first record has already been
                        // read.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified."
                                                            +
                                                            "  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }

                // This read also runs on the pass that set insert to false. Afterwards the cursor
                // and _btrStatus therefore reflect the record after the first non-matching one.
                if (keyNumber == -1)
                {
                    // get all!
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retList;
        }

        public BtrStatus GetNext(ref Attach commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        public BtrStatus GetPrevious(ref Attach commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Reads the record at the bookmark held by _datFile, using the key number saved with it.
        /// If no bookmark is set, the object is left untouched and the status becomes
        /// BtrInvalidCursorPositioningOperation.
        /// </summary>
        public BtrStatus GoToBookMark(ref Attach commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.BtrNoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.BtrInvalidCursorPositioningOperation;

            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number. They pass through ExecuteBtrieveGetOperation with
        /// its default key 0, which their cases do not use.
        /// </summary>
        public BtrStatus StepFirst(ref Attach commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }

        public BtrStatus StepLast(ref Attach commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        public BtrStatus StepNext(ref Attach commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        public BtrStatus StepPrevious(ref Attach commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

        /// <summary>
        /// Wraps the current record buffer of _datFile in a new Attach, one for each record GetList
        /// adds.
        /// </summary>
        private Attach GetRecordData()
        {
            Attach retObj = new Attach();
            retObj.tRecBuffer = _datFile.Record.ValueRaw;
            return retObj;
        }

        /// <summary>
        /// Shared by all the single-record reads above. The incoming buffer is written to the file
        /// record first, so key-based operations search with the caller's key values. Callers in
        /// this file pass only opcodes that this switch handles.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Attach commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                #region WITH KEY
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
                #endregion
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                #region WITHOUT KEY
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
                #endregion
            }

            // On success the object takes the record just read. On failure it is cleared, so it
            // never keeps the search values as if a record had been found.
            if (_btrStatus == BtrStatus.BtrNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Clear the values, we still want the object to contain the record buffer
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion
        #endregion

        #region MAINTAINENCE

        /// <summary>
        /// Deletes only a record found by an exact match on keyNumber. Exists runs first and its
        /// result gates DeleteLast, so true comes back only when both succeed.
        /// </summary>
        public bool Delete(Attach commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {

                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.BtrNoError)
                {

                    return true;
                }
                else
                {

                    return false;
                }
            }

            // If the object isn't found, do NOT delete it.
            return false;
        }

        /// <summary>
        /// Writes the object's buffer as a new record. The buffer is copied back only on success,
        /// so after a failure commonObject keeps what the caller sent.
        /// </summary>
        public BtrStatus Insert(ref Attach commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.BtrNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Returns true when the update or insert reports BtrNoError.
        /// </summary>
        public bool InsertOrUpdate(Attach commonObject, short keyNumber = 0)
        {
            // Make a copy, just in case...
            Attach retObj = new Attach();
            // retObj is given commonObject's buffer before Exists runs, because Exists replaces
            // commonObject's buffer with the stored record or clears it. The write below is made
            // from retObj.
            retObj.tRecBuffer = commonObject.tRecBuffer;

            // A match on keyNumber means update, otherwise insert. The write uses retObj, so
            // commonObject itself is not refreshed with the written record.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref retObj) == BtrStatus.BtrNoError);
            }

            return (Insert(ref retObj) == BtrStatus.BtrNoError);
        }

        /// <summary>
        /// Inserts or updates, and after a fresh insert takes a multiple-record lock; see Save.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Attach commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleRecordLock);
        }

        public BtrStatus SaveAndLockSingle(Attach commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleRecordLock);
        }

        /// <summary>
        /// Rewrites a record from the object's buffer. As with Insert, the buffer is copied back
        /// only on success.
        /// </summary>
        public BtrStatus Update(ref Attach commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.BtrNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses the write from the _btrStatus left by the previous call. BtrNoError, as after a
        /// successful Get, means UpdateRecord; any other status means InsertRecord. A lock follows
        /// only a successful insert, and then the returned status is the lock's, because the lock
        /// methods overwrite _btrStatus. The update branch takes no lock.
        /// </summary>
        private BtrStatus Save(Attach commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Unknown means no lock. Any other opcode is rejected before the file is touched.
            if ((lockType != BtrOpCode.Unknown)
                && (lockType != BtrOpCode.SingleRecordLock)
                && (lockType != BtrOpCode.MultipleRecordLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.BtrNoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.BtrNoError)
                {
                    // A lock call can throw RecordLockedException after the insert has already
                    // been written.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleRecordLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleRecordLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #region FILE LOCKS
        
        // MULTIPLE  *************
        public bool LockMultiRecord(ref Attach commonObject, short keyNumber)
        {
            // Lock the record out.  Refresh the object with the Btrieve record data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The buffer is copied back whatever the status. If RecordWasLocked is set,
            // RecordLockedException is thrown instead of returning false. Otherwise the result is
            // true only for BtrNoError.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "",
                                                "", 0);
            }

            return (_btrStatus == BtrStatus.BtrNoError);
        }

        // SINGLE ************
        public bool LockSingleRecord(ref Attach commonObject, short keyNumber)
        {
            // Lock the record out.  Refresh the object with the Btrieve record data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Same sequence as LockMultiRecord, using a single-record lock.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "",
                                                "", 0);
            }

            return (_btrStatus == BtrStatus.BtrNoError);
        }
        #endregion
        #endregion
    }
}
