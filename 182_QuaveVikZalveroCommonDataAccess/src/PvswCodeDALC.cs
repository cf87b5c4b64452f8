using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Reads and writes PvswCode records in a Btrieve file through the _datFile handle. Each call
    /// leaves its result in _btrStatus.
    /// </summary>
    public class PvswCodeDALC : _BaseDALC
    {
        /// <summary>
        /// Leaves the file unopened. OpenFile must succeed before any other member is used.
        /// </summary>
        public PvswCodeDALC()
        {
        }

        /// <summary>
        /// Opens the file at once. FileNotFound becomes FileNotFoundException and any other non-Ok
        /// status becomes IOException, so a constructed instance has opened its file with status
        /// Ok.
        /// </summary>
        public PvswCodeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.NonAccelerated, int cacheTimeout = -1, string systemId = " ")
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

        #region Implemented Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.NonAccelerated, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            const int bufferSize = 102;
            const int headerSize = 110;
            const int dataSize = 114;
            const int offsetSize = -1;
            const int macroSize = 83;
            const int codeSize = 91;
            const int programSize = 95;
            const int keyPathSize = -1;

            // The values are handed unchanged to the base overload. The status is also kept in
            // _btrStatus, which Save later reads.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, bufferSize, headerSize, dataSize, 
                                  offsetSize, macroSize, codeSize, programSize, keyPathSize);
            return _btrStatus;
        }

        #endregion // Implemented Methods

        #region Get Interface

        /// <summary>
        /// Checks to see if the record exists.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public bool Exists(ref PvswCode commonObject, short keyNumber = 0)
        {
            // This is a full GetEqual, not a read-only test. The object passed in is refilled on
            // success or cleared on failure, and the file position moves.
            var result = Get(ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Tries to get the equal match.  Returns true if successful
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public bool Get(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = GetEqual(ref commonObject, keyNumber);
            return result == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets the equal match based on the specified keys values.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public BtrStatus GetEqual(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Gets the first logical element of the specified index (keyNumber) anywhere in the file
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public BtrStatus GetFirst(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Gets the next logical element greater than the specified value for the given index (keyNumber)
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public BtrStatus GetGreater(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Gets the first logical element greater than or equal to the specified value for the given index (keyNumber)
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public BtrStatus GetGreaterOrEqual(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Gets the last logical element of the specified index (keyNumber) anywhere in the file
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public BtrStatus GetLast(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Gets the previous logical element less than the specified value for the given index (keyNumber)
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public BtrStatus GetLess(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Gets the previous logical element less than or equal to the specified value for the given index (keyNumber)
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public BtrStatus GetLessOrEqual(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Gets a list starting at whichever element matches the data defined in the referenced object passed in.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public List<PvswCode> GetList(PvswCode commonObject, short keyNumber)
        {
            // -1 == Return all records without filtering.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var results = new List<PvswCode>();
            var continueLoop = true;

            // With -1 the filter object is never read, so it may be null. Every record is returned
            // in key 0 order.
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

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok)
            {
                using (var temporaryCommonObject = new PvswCode())
                {
                    // Used only to compare against the filter. The list receives separate objects
                    // built from the same record.
                    temporaryCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());

                            break;
                        // Key 0 starts at the first record at or after the filter's key values. It
                        // collects records while Table matches, compared trimmed and without
                        // regard to case.
                        case 0:
                            if (temporaryCommonObject.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper())
                            {
                                continueLoop = false;
                                // This break only leaves the switch. The flag ends the loop after
                                // one more GetNext, so the file position and _btrStatus end up one
                                // record past the last match.
                                break;
                            }

                            // KeyCode
                            if (temporaryCommonObject.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                            {
                                continueLoop = false;
                                break;
                            }

                            results.Add(GetRecordData());

                            break;
                        // Key 1 works the same way on ModifiedDate, and on ModifiedTime when that
                        // is not blank.
                        case 1:
                            if (temporaryCommonObject.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                continueLoop = false;
                                break;
                            }

                            // ModifiedTime
                            if (temporaryCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                            {
                                continueLoop = false;
                                break;
                            }

                            results.Add(GetRecordData());

                            break;
                        // An unsupported key throws only once the seek has found a record. If the
                        // seek finds nothing, an empty list is returned.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Stays on key 0 for -1 so the walk continues in the order GetFirst(0) started.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                if (_btrStatus != BtrStatus.Ok || !continueLoop)
                {
                    break;
                }
            }

            return results;
        }

        /// <summary>
        /// Gets the logical element from the specified index (keyNumber) that follows the specified value
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public BtrStatus GetNext(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Gets the logical element from the specified index (keyNumber) that comes before the specified value
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public BtrStatus GetPrevious(ref PvswCode commonObject, short keyNumber = 0)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        /// Returns the object at the specified bookmark.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <returns> </returns>
        public BtrStatus GoToBookMark(ref PvswCode commonObject)
        {
            // With no bookmark set, OptionsNotSupported is returned and commonObject is left as it
            // was. Otherwise the record is read through the key stored with the bookmark.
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
            _btrStatus = BtrStatus.OptionsNotSupported;
            return _btrStatus;
        }

        #region In Accelerated Mode Only

        /// <summary>
        /// Steps to the first record.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <returns> </returns>
        public BtrStatus StepFirst(ref PvswCode commonObject)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.StepFirstExtended, ref commonObject);
            return result;
        }

        /// <summary>
        /// Steps to the last record.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <returns> </returns>
        public BtrStatus StepLast(ref PvswCode commonObject)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.StepLastExtended, ref commonObject);
            return result;
        }

        /// <summary>
        /// Steps to the next record.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <returns> </returns>
        public BtrStatus StepNext(ref PvswCode commonObject)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.StepNextExtended, ref commonObject);
            return result;
        }

        /// <summary>
        /// Steps to the previous record.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <returns> </returns>
        public BtrStatus StepPrevious(ref PvswCode commonObject)
        {
            var result = ExecuteBtrieveGetOperation(BtrOpCode.StepPreviousExtended, ref commonObject);
            return result;
        }

        #endregion // In Accelerated Mode Only

        private PvswCode GetRecordData()
        {
            var commonObject = new PvswCode();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// The caller's buffer is loaded first so key-based operations read their key values from
        /// it. On success the buffer is replaced by the found record. On failure it is cleared, so
        /// the search values are lost.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PvswCode commonObject, short keyNumber = 0)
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
                case BtrOpCode.StepFirstExtended:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLastExtended:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNextExtended:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPreviousExtended:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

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

        #endregion // Get Interface

        #region Remove Interface

        /// <summary>
        /// Deletes a record
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public bool Delete(PvswCode commonObject, short keyNumber = 0)
        {
            // Exists runs the GetEqual that makes the matching record current before DeleteLast.
            // When no record matches, nothing is deleted, false is returned and commonObject is
            // cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Ok;
            }
            return false;
        }

        #endregion // Remove Interface

        #region Modification Interface

        public BtrStatus Insert(ref PvswCode commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure commonObject keeps its own values. On success it is reloaded from the
            // file record.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates record, if not found, inserts record.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public bool InsertOrUpdate(PvswCode commonObject, short keyNumber = 0)
        {
            // The copy is taken first because Exists refills commonObject with the stored record
            // when found and clears it when not. Without the copy, the caller's new values would
            // be lost before Update or Insert writes them.
            var tempCommonObject = new PvswCode();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // A successful Exists also makes the matched record current for Update. Afterwards the
            // caller's object holds the stored record or is cleared, not the written values.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempCommonObject) == BtrStatus.Ok;
            }
            return Insert(ref tempCommonObject) == BtrStatus.Ok;
        }

        public BtrStatus SaveAndLockMulti(PvswCode commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateLockMulti);
        }

        public BtrStatus SaveAndLockSingle(PvswCode commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateLockSingle);
        }

        public BtrStatus Update(ref PvswCode commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Acts on the record made current by the last successful read or lock. The caller's
            // object is refreshed only on success.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates the record if the last operation succeeded, otherwise inserts it and applies the requested lock.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <param name="lockType">       </param>
        private BtrStatus Save(PvswCode commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unlock)
        {
            // Only Unlock, UpdateLockSingle and UpdateLockMulti are accepted. Unlock saves without
            // locking.
            if (lockType != BtrOpCode.Unlock && lockType != BtrOpCode.UpdateLockSingle && lockType != BtrOpCode.UpdateLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert comes from _btrStatus left by whatever call
            // last ran on this instance. A successful Get or Exists of the same record must come
            // directly before this call for an update to happen.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is taken only after an insert, never after an update. The lock call
                    // overwrites _btrStatus, so the returned status is the lock's, not the
                    // insert's.
                    switch (lockType)
                    {
                        case BtrOpCode.UpdateLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.UpdateLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks a record for editing with a multiple-record lock.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public bool LockMultiRecord(ref PvswCode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whether or not the lock succeeds. A record held elsewhere
            // raises RecordLockedException instead of returning false. Other failures return
            // false.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Locks a record for editing with a single-record lock.
        /// </summary>
        /// <param name="commonObject">   </param>
        /// <param name="keyNumber">      </param>
        /// <returns> </returns>
        public bool LockSingleRecord(ref PvswCode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same rules as LockMultiRecord: the buffer is always copied back, and a held record
            // throws RecordLockedException.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        #endregion // Modification Interface
    }
}
