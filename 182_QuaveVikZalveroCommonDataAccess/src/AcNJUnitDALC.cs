using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for AcNJUnit records. Every call shares one file position and one _btrStatus,
    /// and several methods depend on what the call before them left behind, so one instance should
    /// not be used by concurrent callers.
    /// </summary>
    public class AcNJUnitDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        public AcNJUnitDALC()
        {}

        /// <summary>
        /// Create a new instance of this class and attaches itself to the specified DAT file.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file to use.</param>
        /// <param name="userId">The user id of the user of the function. If not provided, this value will default to a blank string.</param>
        /// <param name="enableTimestamp">Flag indicating if timestamp functionality should be enabled for this file.</param>
        /// <param name="accessMode">the mode of access.</param>
        /// <param name="cacheTimeout">The number of seconds to cache the information.  WARNING: -1 for indefinitely means that though updates to the DATA will be made to other database session, they will NOT be reflected to those who have this file open.</param>
        /// <param name="systemId">The System ID of the user of the function. If not provided, this value will default to a blank string.</param>
        public AcNJUnitDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing file is reported as FileNotFoundException, and any other non-success
            // status as IOException carrying the status. The object is never left half-open
            // without an exception.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    return;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName
                                                    + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Basic

        /// <summary>
        /// Open a DAT file.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file to use.</param>
        /// <param name="accessMode">the mode of access.</param>
        /// <param name="cacheTimeout">The number of seconds to cache the information.  WARNING: -1 for indefinitely means that though updates to the DATA will be made to other database session, they will NOT be reflected to those who have this file open.</param>
        /// <param name="enableTimestamp">Flag indicating if timestamp functionality should be enabled for this file.</param>
        /// <param name="userId">The user id of the user of the function. If not provided, this value will default to a blank string.</param>
        /// <param name="systemId">The System ID of the user of the function. If not provided, this value will default to a blank string.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored as well as returned, because the constructor reads _btrStatus
            // after this call.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 117, 125, 129, -1, 136, 144, 148, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Does a record exist for the keyNumber specified?
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        /// <returns>True if record exists, False otherwise</returns>
        public bool Exists(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            // Exists is the same call as Get, so it also fills commonObject on a hit and clears it
            // on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record that meets the key.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        /// <returns>True if the operation was successful, False otherwise.</returns>
        public bool Get(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus GetEqual(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus GetFirst(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus GetGreater(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus GetGreaterOrEqual(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus GetLast(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus GetLess(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus GetLessOrEqual(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list of AcNJUnits
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public List<AcNJUnit> GetList(AcNJUnit commonObject, short keyNumber)
        {
            // -1 means the whole file; other negative keys are rejected.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var returnList = new List<AcNJUnit>();
            var fitsCriteria = true;

            // With -1 the whole file is walked in key 0 order, and commonObject is never read. In
            // that case it may be null, which the check below allows.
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

                // The search key is taken from the caller's record buffer, so commonObject must
                // hold the key 0 fields before the walk starts.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && fitsCriteria)
            {
                using (var tempCommonObject = new AcNJUnit())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    // Only key 0 and the whole-file walk (-1) are handled. Any other key throws
                    // here, but only once a record has been found. If the first GetGreaterOrEqual
                    // fails, the method returns an empty list without throwing.
                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        case 0:
                            // Key 0 groups units by accident, so the first record with a different
                            // AccidentNum ends the walk. The comparison ignores case and
                            // surrounding blanks, so "a1 " matches "A1".
                            if (tempCommonObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                // A blank UnitNum lists every unit of the accident. A non-blank
                                // UnitNum starts the walk at that unit and stops at the first
                                // record with a different unit, so only records with that unit are
                                // returned.
                                if (tempCommonObject.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.UnitNum.Trim()))
                                {
                                    fitsCriteria = false;
                                    // This break leaves only the switch. Setting fitsCriteria to
                                    // false is what ends the while loop after this GetNext.
                                    break;
                                }
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                fitsCriteria = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus GetNext(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus GetPrevious(ref AcNJUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the AcNJUnit specified by the Btrieve Bookmark. If no bookmark is set, a reject status is returned.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        public BtrStatus GoToBookMark(ref AcNJUnit commonObject)
        {
            // No bookmark set gives Reject without touching the file or commonObject. A failed
            // GetDirect clears commonObject.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.Reject;
            return _btrStatus;
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        public BtrStatus StepFirst(ref AcNJUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        
        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        public BtrStatus StepLast(ref AcNJUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        public BtrStatus StepNext(ref AcNJUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        
        /// <summary>
        /// Gets an AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        public BtrStatus StepPrevious(ref AcNJUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Set the data into a AcNJUnit object.
        /// </summary>
        /// <returns>The record data as an AcNJUnit Object.</returns>
        private AcNJUnit GetRecordData()
        {
            // The record is copied from the file's current buffer, so this must be called before
            // the next file operation moves the position.
            var returnObject = new AcNJUnit();
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;

            return returnObject;
        }

        /// <summary>
        /// Loads the operation code into buffer and then passes operation to Btrieve
        /// </summary>
        /// <param name="operation">The BtrieveAPI Operation Code</param>
        /// <param name="commonObject">Data object to populate</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcNJUnit commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed Get operations read their
            // search key from it. The Step operations ignore keyNumber.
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

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the object is cleared, so the key values the caller supplied are gone
                // after a miss. Set them again before retrying with another operation.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion

        #region Write Functions

        /// <summary>
        /// Deletes the AcNJUnit record matching commonObject on the specified key, if it exists.
        /// </summary>
        /// <param name="commonObject">The data object to delete</param>
        /// <param name="keyNumber">Index of key path to use for delete operation</param>
        public bool Delete(AcNJUnit commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast removes that
            // positioned record. The lookup must come first, and nothing may run between the two
            // calls. As a side effect, commonObject is overwritten with the stored record or
            // cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts a AcNJUnit record.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        public BtrStatus Insert(ref AcNJUnit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // Unlike the Get operations, a failed insert leaves commonObject as the caller passed
            // it.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Insert or Update the database, updating or inserting the string record constructed from commonObject, into the database using insert or update operations.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public bool InsertOrUpdate(AcNJUnit commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists runs, because Exists rewrites commonObject through
            // ref. A hit replaces the buffer with the stored record, and a miss clears it. Without
            // the copy, the caller's changes would be lost before they reach Update or Insert.
            var useCommonObject = new AcNJUnit {tRecBuffer = commonObject.tRecBuffer};
            if (Exists(ref commonObject, keyNumber))
            {
                // Update works on the record that the GetEqual inside Exists just positioned on,
                // so no other file operation may run between the two calls.
                return (Update(ref useCommonObject) == BtrStatus.Success);
            }
            return (Insert(ref useCommonObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Insert or Update the database, updating or inserting the string record constructed from commonObject, into the database using insert or update operations and places a multi lock.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus SaveAndLockMulti(AcNJUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLockFlag);
        }
        
        /// <summary>
        /// Insert or Update the database, updating or inserting the string record constructed from commonObject, into the database using insert or update operations and places a single lock.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public BtrStatus SaveAndLockSingle(AcNJUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLockFlag);
        }
        
        /// <summary>
        /// Updates a AcNJUnit.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        public BtrStatus Update(ref AcNJUnit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            // A failed update also leaves commonObject unchanged.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Update the database with the record constructed from commonObject if the last operation succeeded, otherwise insert it and apply the requested lock.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        /// <param name="lockType">The type of lock flag to use.</param>
        private BtrStatus Save(AcNJUnit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None is the default and means no lock. Only the single and multi lock
            // flags are accepted besides it.
            if (lockType != BtrOpCode.None
                    && lockType != BtrOpCode.SingleLockFlag
                    && lockType != BtrOpCode.MultiLockFlag)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on _btrStatus left by whatever call ran
            // last on this instance, not on a lookup done here. A Success from an earlier read,
            // write or lock sends the record to UpdateRecord. Any other status, including a failed
            // lookup of this same record, sends it to InsertRecord.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is placed only after a successful insert. When the update branch
                    // runs, lockType is validated but no lock is applied. A lock failure here
                    // throws RecordLockedException from the lock method, so the insert has already
                    // been stored when that happens.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockFlag:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLockFlag:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        
        /// <summary>
        /// Locks a AcNJUnit record.  This is usually used after an update or insert to reset the record lock on the server.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public bool LockMultiRecord(ref AcNJUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file layer left in its record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another session throws instead of returning false. False is
            // returned only for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks a AcNJUnit record.  This is usually used after an update or insert to reset the record lock on the server.
        /// </summary>
        /// <param name="commonObject">AcNJUnit data object.</param>
        /// <param name="keyNumber">Index of key path to use for operation</param>
        public bool LockSingleRecord(ref AcNJUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a lock held elsewhere throws, and other failures return
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion
    }
}
