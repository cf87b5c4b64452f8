/*
 * Provides keyed and sequential access to records of type N5_5b stored in a data file opened
 * through the _BaseDALC base class. Each operation copies the caller's record buffer into the
 * file's shared Record, runs a positioning, insert, update or lock call on _datFile, then copies
 * the resulting buffer back or clears the caller's record on failure. The status of the last call
 * is kept in _btrStatus, so later calls such as Save depend on what ran before them. GetList
 * builds on this to scan forward from a key position and collect consecutive matching records.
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
    /// Wraps one open data file; every public method reads or writes through the shared
    /// _datFile.Record buffer, so calls on one instance must not overlap.
    /// </summary>
    public class N5_5bDALC : _BaseDALC
    {
        #region Constructors and Destructors

        public N5_5bDALC()
        {
        }

        /// <summary>
        /// Opens the file at construction and turns any non-OK status into an exception, so a
        /// constructed instance always has an open file.
        /// </summary>
        public N5_5bDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {    

            // The status is kept in _btrStatus as well as tested here, so callers can inspect the
            // last status after construction.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.BtrStatusOk:
                    // no exception to throw here - just exiting normally.
                    break;
                // A missing file gets its own exception type, carrying the file name, so callers
                // can tell it apart from other open failures.
                case BtrStatus.FileNotFound12:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                // Any other non-OK status becomes an IOException whose message includes the status
                // name.
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors and Destructors

        #region Methods

        /// <summary>
        /// Opens the file with this record type's fixed layout arguments and returns the resulting
        /// status instead of throwing, unlike the constructor.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 244, 252, 256, -1, 263, 271, 275, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Does the specified record exist in the current data file opened by this DALC
        /// </summary>
        /// <param name="commonObject">The unique identifier for the desired row</param>
        /// <param name="keyNumber">Which index/key should be used to find the row.  If not specified, key 0 will be used.</param>
        /// <returns>True when the row was found, false when the row could not be found.</returns>
        public bool Exists(ref N5_5b commonObject, short keyNumber = 0)
        {
            // Exists only reports whether Get succeeded, so it shares Get's side effect: the
            // caller's record is overwritten with the found row or cleared.
            bool blnResult;

            blnResult = Get(ref commonObject, keyNumber);

            return blnResult;
        }

        public bool Get(ref N5_5b commonObject, short keyNumber = 0)
        {
            bool blnResult;

            // Collapses the detailed status to a bool; any non-OK status, whether not found or an
            // I/O error, gives false.
            blnResult = (GetEqual(ref commonObject, keyNumber) == BtrStatus.BtrStatusOk);

            return blnResult;
        }

        /// <summary>
        /// All positioning methods below pass the caller's object by ref because its buffer
        /// supplies the key on input and receives the found record on output.
        /// </summary>
        public BtrStatus GetEqual(ref N5_5b commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_EQUAL, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref N5_5b commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_FIRST, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref N5_5b commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_GREATER, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref N5_5b commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_GE, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref N5_5b commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_LAST, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref N5_5b commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_LESS, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref N5_5b commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_LE, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects the records that start at a key position and match the filter in commonObject,
        /// stopping at the first record that does not match. A keyNumber of -1 returns every record
        /// in key 0 order, and values below -1 are rejected.
        /// </summary>
        public List<N5_5b> GetList(N5_5b commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<N5_5b> listResults = new List<N5_5b>();

            bool blnFound = true;

            // With keyNumber -1 the filter object is never read, so it may be null in that case
            // only.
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

                // The filter's buffer is loaded into the file record so the greater-or-equal
                // lookup starts at the first key not below the filter's key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends when a read fails, which includes reaching the end of the file, or
            // when a record no longer matches the filter.
            while (_btrStatus == BtrStatus.BtrStatusOk && blnFound)
            {
                // locRecord is only a view for comparing fields; the record added to the list is a
                // separate object built by GetRecordData from the same buffer.
                using (N5_5b locRecord = new N5_5b())
                {
                    locRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            listResults.Add(GetRecordData());
                            break;
                        // Key 0 matching: DeptState must always match, ignoring surrounding spaces
                        // and case. DeptFDID, IncidentNum, Exposure and ID must also match, but
                        // any of them that is blank in the filter matches anything.
                        case 0:
                            // Example: a filter with DeptState "ny " matches a record with "NY"
                            // after trimming and upper-casing both sides.
                            bool blnInitialStateMatch = (locRecord.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper());

                            if (blnInitialStateMatch)
                            {
                                bool blnKeyStateMatch = (locRecord.DeptFDID.Trim().ToUpper() == commonObject.DeptFDID.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.DeptFDID.Trim()));

                                blnKeyStateMatch &= (locRecord.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.IncidentNum.Trim()));

                                blnKeyStateMatch &= (locRecord.Exposure.Trim().ToUpper() == commonObject.Exposure.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.Exposure.Trim()));

                                blnKeyStateMatch &= (locRecord.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.ID.Trim()));

                                if (blnKeyStateMatch)
                                {
                                    listResults.Add(GetRecordData());
                                }
                                else
                                {
                                    // The first non-matching record ends the scan rather than
                                    // being skipped, because records are read in key order from
                                    // the start position.
                                    blnFound = false;
                                }
                            }
                            else
                            {
                                blnFound = false;
                            }
                            break;
                        // Key 1 matching uses the same rules, with SeqDate and SeqTime in place of
                        // ID.
                        case 1:
                            bool blnInitialState1Match = (locRecord.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper());

                            if (blnInitialState1Match)
                            {    
                                bool blnKey1StateMatch = (locRecord.DeptFDID.Trim().ToUpper() == commonObject.DeptFDID.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.DeptFDID.Trim()));

                                blnKey1StateMatch &= (locRecord.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.IncidentNum.Trim()));

                                blnKey1StateMatch &= (locRecord.Exposure.Trim().ToUpper() == commonObject.Exposure.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.Exposure.Trim()));

                                blnKey1StateMatch &= (locRecord.SeqDate.Trim().ToUpper() == commonObject.SeqDate.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.SeqDate.Trim()));

                                blnKey1StateMatch &= (locRecord.SeqTime.Trim().ToUpper() == commonObject.SeqTime.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.SeqTime.Trim()));

                                if (blnKey1StateMatch)
                                {
                                    listResults.Add(GetRecordData());
                                }
                                else
                                {
                                    blnFound = false;
                                }
                            }
                            else
                            {
                                blnFound = false;
                            }
                            break;
                        // Any key number other than -1, 0 or 1 is rejected only after the first
                        // successful read, so an empty result from the initial lookup returns an
                        // empty list without throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next read must use the same key as the starting lookup, or the records would
                // not come back in the order the matching relies on.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return listResults;
        }

        public BtrStatus GetNext(ref N5_5b commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_NEXT, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref N5_5b commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_PREV, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Repositions to the bookmark held by _datFile and loads that record into the caller's
        /// object, or clears the object if the read fails.
        /// </summary>
        public BtrStatus GoToBookMark(ref N5_5b commonObject)
        {
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.BtrStatusOk)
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
                // With no bookmark set, NoCurrency43 is returned and the caller's object is left
                // unchanged.
                _btrStatus = BtrStatus.NoCurrency43;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step methods always pass key 0 because the underlying step calls on _datFile take no
        /// key number.
        /// </summary>
        public BtrStatus StepFirst(ref N5_5b commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_FIRST, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref N5_5b commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_LAST, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref N5_5b commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_NEXT, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref N5_5b commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_PREVIOUS, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new object from a copy of the current file record, so each list entry has its
        /// own buffer rather than sharing the file's.
        /// </summary>
        private N5_5b GetRecordData()
        {
            N5_5b locReturnData = new N5_5b();
            locReturnData.tRecBuffer = _datFile.Record.ValueRaw;
            return locReturnData;
        }

        /// <summary>
        /// Shared path for every positioning call: load the caller's buffer, run the chosen
        /// operation, then copy the result back or clear the caller's record.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_5b commonObject, short keyNumber = 0)
        {
            // The buffer is loaded first because keyed lookups such as GetEqual take their search
            // key from the current record contents.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.B_GET_EQUAL:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.B_GET_FIRST:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.B_GET_GREATER:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.B_GET_GE:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.B_GET_LAST:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.B_GET_LESS:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.B_GET_LE:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.B_GET_NEXT:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.B_GET_PREV:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.B_STEP_FIRST:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.B_STEP_LAST:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.B_STEP_NEXT:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.B_STEP_PREVIOUS:
                    _btrStatus = _datFile.StepPrevious();
                    break;

                default:
                    break;
            }

            if (_btrStatus == BtrStatus.BtrStatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the caller's record is cleared, so after a failed lookup it no longer
                // holds the key values that were passed in.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deletes the record matching commonObject on the given key and returns false if there is
        /// no match or the delete fails.
        /// </summary>
        public bool Delete(N5_5b commonObject, short keyNumber = 0)
        {
            // Exists is called first so the file is positioned on the matching record before
            // DeleteLast runs.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.BtrStatusOk)
                {
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the caller's buffer as a new record; on success the buffer is copied back so the
        /// caller sees any values the file filled in.
        /// </summary>
        public BtrStatus Insert(ref N5_5b commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.BtrStatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the record if one exists on the given key, otherwise inserts it.
        /// </summary>
        public bool InsertOrUpdate(N5_5b commonObject, short keyNumber = 0)
        {    
            // A copy is taken before Exists because Exists overwrites commonObject with the stored
            // row or clears it; the copy keeps the caller's values for the write.
            N5_5b locObject = new N5_5b();
            locObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref locObject) == BtrStatus.BtrStatusOk);
            }
            else
            {
                return (Insert(ref locObject) == BtrStatus.BtrStatusOk);
            }
        }

        /// <summary>
        /// Save with the multi-record lock opcode, which locks the record after it is inserted.
        /// </summary>
        public BtrStatus SaveAndLockMulti(N5_5b commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.B_GET_NE_BIAS);
        }

        /// <summary>
        /// Save with the single-record lock opcode, which locks the record after it is inserted.
        /// </summary>
        public BtrStatus SaveAndLockSingle(N5_5b commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.B_GET_NEXT_BIAS);
        }

        /// <summary>
        /// Updates the current record from the caller's buffer; the file must already be positioned
        /// on that record, for example by a preceding Get.
        /// </summary>
        public BtrStatus Update(ref N5_5b commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.BtrStatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Writes commonObject and, when a new record is inserted, optionally locks it. Only the
        /// three bias opcodes are accepted; B_GET_LO_BIAS, the default, saves without locking.
        /// </summary>
        private BtrStatus Save(N5_5b commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.B_GET_LO_BIAS)
        {
            if (lockType != BtrOpCode.B_GET_LO_BIAS && lockType != BtrOpCode.B_GET_NEXT_BIAS && lockType != BtrOpCode.B_GET_NE_BIAS)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the previous call on this
            // instance: a prior OK status means the record is treated as existing and current.
            if (_btrStatus == BtrStatus.BtrStatusOk)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.BtrStatusOk)
                {
                    // Locking runs only after a successful insert, and either lock call may throw
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.B_GET_NEXT_BIAS:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.B_GET_NE_BIAS:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #region Production Support Interface Methods

        /// <summary>
        /// Locks the record on the given key using the multi-record lock and copies the locked
        /// record back into the caller's object.
        /// </summary>
        public bool LockMultiRecord(ref N5_5b commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict, reported by the base class through RecordWasLocked, raises an
            // exception; other failures only return false.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.BtrStatusOk);
        }

        /// <summary>
        /// Same as LockMultiRecord but takes a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref N5_5b commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The exception is raised after the buffer is copied back, so the caller's object
            // already holds the buffer returned by the lock attempt.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.BtrStatusOk);
        }

        #endregion Production Support Interface Methods

        #endregion Methods
    }
}
