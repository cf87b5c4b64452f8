/*
 * Wraps a Btrieve-style data file of GroupAsn records so callers exchange whole GroupAsn objects
 * instead of raw buffers. Each record call loads the caller's tRecBuffer into _datFile.Record,
 * runs one engine operation, and then copies the record back or, for most reads, clears the
 * object. Almost every method stores its result in the inherited _btrStatus field, and Save reads
 * that field to choose between update and insert, so the order of calls on one instance matters.
 * Reads also set the file's current position, which GetNext, GetPrevious, the Step methods, Update
 * and Delete then work from.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Relies on _datFile, _btrStatus, RecordWasLocked and DeleteLast from _BaseDALC; instances
    /// keep shared state, so one instance should serve one sequence of calls at a time.
    /// </summary>
    public class GroupAsnDALC : _BaseDALC
    {
        /// <summary>
        /// Names only key 0, which every default keyNumber uses; GetList accepts keys 1 to 3 only
        /// by number.
        /// </summary>
        private enum enuGroupAsnKeys : short { AssignmentID }
        #region Constructors
        /// <summary>
        /// Opens nothing; a file is reached only through a later OpenFile call.
        /// </summary>
        public GroupAsnDALC()
            : base()
        {
        }

        /// <summary>
        /// Unlike OpenFile, which returns a status, this constructor turns any failed open into an
        /// exception, so a constructed instance always has its file open. The user and system IDs
        /// default to a single space.
        /// </summary>
        public GroupAsnDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructors

        #region OpenFile / CloseFile
        /// <summary>
        /// OpenFile - Opens the file specified by fileName with the specified access mode for all Btrieve Commands
        /// </summary>
        /// <param name="datFileName">Name of file to be opened</param>
        /// <param name="accessMode">Designates the Access Mode to use when opening the file.</param>
        /// <param name="cacheTimeout">Timespan in milliseconds determining length of cache.  Set to default to open with no cache.</param>
        /// <param name="enableTimestamp">Boolean which determines if we should use the Record Timestamp</param>
        /// <param name="userId">Optional string which indicates who has opened this file.  Used to keep track of locked records.</param>
        /// <param name="systemId">Optional string which indicates ID of system which has made the call to open the file.  Used to keep track of locked records.</param>
        /// <returns>StatusCode indicating the status of the last Btrieve Call</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The trailing numeric arguments go to the base OpenFile unchanged; the returned
            // status is also kept in _btrStatus for later calls.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 7, 15, 19, -1);

            return _btrStatus;
        }
        #endregion OpenFile / CloseFile

        #region Exists

        /// <summary>
        /// Determines if a record in the table exists based on the optinally provided key
        /// </summary>
        /// <param name="commonObject">GroupAsn populated with the values to compare against.</param>
        /// <param name="keyNumber">Key number to be used in the search.</param>
        /// <returns>True if the record was found.</returns>
        public Boolean Exists(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            // Because this is a full GetEqual, the caller's object is overwritten with the stored
            // record on a hit and cleared on a miss, and the file is left positioned on the found
            // record.
            return Get(ref commonObject, keyNumber);
        }

        #endregion Exists

        #region Get

        public Boolean Get(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            var btrStatus = GetEqual(ref commonObject, keyNumber);
            // Any status other than NoError, including not found, gives false.
            return btrStatus == BtrStatus.NoError ? true : false;
        }

        /// <summary>
        /// The key fields for keyNumber must already be filled in commonObject, since the helper
        /// sends its buffer as the search value.
        /// </summary>
        public BtrStatus GetEqual(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// This wrapper and the six below differ only in opcode. Each leaves the file positioned
        /// for GetNext or GetPrevious and updates _btrStatus.
        /// </summary>
        public BtrStatus GetFirst(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return _btrStatus;
        }

        public BtrStatus GetGreater(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return _btrStatus;
        }

        public BtrStatus GetGreaterOrEqual(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        public BtrStatus GetLast(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return _btrStatus;
        }

        public BtrStatus GetLess(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return _btrStatus;
        }

        public BtrStatus GetLessOrEqual(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Collects the run of records that match commonObject on the fields of keyNumber. The scan
        /// starts at the first record greater than or equal to the search key and stops at the
        /// first record that does not match. A keyNumber of -1 returns every record in key 0 order
        /// with no filtering. The file position and _btrStatus are left wherever the scan ended.
        /// </summary>
        public List<GroupAsn> GetList(GroupAsn commonObject, short keyNumber)
        {
            // Any value below -1 is rejected before any file access.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");
            var list = new List<GroupAsn>();
            bool addAsn = true;

            if (keyNumber == -1)
            {
                // The -1 walk ignores commonObject completely, so it may be null here.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Every filtered key compares against commonObject's fields, so null is refused
                // only on this path.
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // The search key is taken from the caller's buffer, so the fields of the chosen
                // key must be set before the call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If the starting read fails, for example on an empty file, an empty list is returned.
            // A keyNumber above 3 throws only once a record has been positioned.
            if (_btrStatus == BtrStatus.NoError)
            {
                do
                {
                    GroupAsn tempAsn;
                    // tempAsn is used only to read fields for comparison and is disposed on each
                    // pass. The stored list entries are separate objects built by GetRecordData.
                    using (tempAsn = new GroupAsn())
                    {
                        // The current record is loaded into tempAsn so its fields can be compared
                        // with commonObject.
                        tempAsn.tRecBuffer = _datFile.Record.ValueRaw;
                        switch (keyNumber)
                        {
                            case -1:
                                list.Add(GetRecordData());
                                break;
                            case 0:
                                // Comparison trims and upper-cases both sides, so "ab " matches
                                // "AB".
                                if (tempAsn.AssignmentID.Trim().ToUpper() == commonObject.AssignmentID.Trim().ToUpper())
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    // Clearing addAsn ends the do-while. One more GetNext still
                                    // runs below first, so _btrStatus reflects that extra read.
                                    addAsn = false;
                                }
                                break;
                            case 1:
                                if (tempAsn.OfficerID.Trim().ToUpper() == commonObject.OfficerID.Trim().ToUpper())
                                {
                                    // A blank or whitespace GroupID in commonObject acts as a
                                    // wildcard. For example, OfficerID "X1" with GroupID " "
                                    // collects each consecutive record for officer X1 whatever its
                                    // group. With GroupID "G1" set, the scan stops at the first X1
                                    // record in another group.
                                    if (tempAsn.GroupID.Trim().ToUpper() == commonObject.GroupID.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.GroupID.Trim()))
                                    {
                                        list.Add(GetRecordData());
                                    }
                                    else
                                    {
                                        addAsn = false;
                                    }
                                }
                                else
                                {
                                    addAsn = false;
                                }
                                break;
                            case 2:
                                if (tempAsn.GroupID.Trim().ToUpper() == commonObject.GroupID.Trim().ToUpper())
                                {
                                    // Mirrors key 1 with the roles swapped: GroupID must match,
                                    // and a blank OfficerID matches any officer.
                                    if (tempAsn.OfficerID.Trim().ToUpper() == commonObject.OfficerID.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.OfficerID.Trim()))
                                    {
                                        list.Add(GetRecordData());
                                    }
                                    else
                                    {
                                        addAsn = false;
                                    }
                                }
                                else
                                {
                                    addAsn = false;
                                }
                                break;
                            case 3:
                                // Key 3 matches on ModifiedDate, with a blank ModifiedTime
                                // accepting any time on that date.
                                if (tempAsn.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    if (tempAsn.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        list.Add(GetRecordData());
                                    }
                                    else
                                    {
                                        addAsn = false;
                                    }
                                }
                                else
                                {
                                    addAsn = false;
                                }
                                break;
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }

                    // The -1 walk keeps using key 0 for the next read, matching the GetFirst(0)
                    // that started it.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                } while (_btrStatus == BtrStatus.NoError && addAsn == true);
            }

            return list;
        }

        /// <summary>
        /// Continues from the current position, so a positioning read must come first. The result
        /// is copied into or cleared from commonObject in the same way as the other reads.
        /// </summary>
        public BtrStatus GetNext(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            return _btrStatus;
        }

        public BtrStatus GetPrevious(ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            return _btrStatus;
        }

        public BtrStatus GoToBookMark(ref GroupAsn commonObject)
        {
            // BookmarkIsSet, Bookmark and BookmarkKey come from _datFile; this method only reads
            // the bookmark and never sets it.
            if (_datFile.BookmarkIsSet)
            {
                // A direct read at the saved position using the saved key, which also makes that
                // record current for later next or previous reads.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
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
                // With no bookmark, commonObject is left untouched and the NoBookmark status is
                // reported.
                _btrStatus = BtrStatus.NoBookmark;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first record in insertion order, not in sorted order.
        /// </summary>
        /// <param name="CommonObject">Populated GroupAsn</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepFirst(ref GroupAsn commonObject)
        {
            // The key 0 argument is not used, because the step branches in the helper call the
            // engine without a key.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the last record in insertion order, not in sorted order.
        /// </summary>
        /// <param name="CommonObject">Populated GroupAsn</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepLast(ref GroupAsn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the record that physically follows the current position. The current 
        /// position can be set by a StepFirst, StepLast, GetFirst, GetLast, GetEQ, GetGE, 
        /// GetGT, GetLT, GetLE, GetFirst, GetNext, GetPrevious, or Position operation.
        /// </summary>
        /// <param name="CommonObject">Populated GroupAsn</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepNext(ref GroupAsn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// StepPrevious retrieves the record that physically precedes the current position. 
        /// The current position can be set by a StepFirst, StepLast, GetFirst, GetLast, GetEQ,
        /// GetGE, GetGT, GetLT, GetLE, GetFirst, GetNext, GetPrevious, or Position operation.
        /// </summary>
        /// <param name="CommonObject">Populated GroupAsn</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepPrevious(ref GroupAsn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new GroupAsn from the current record buffer, so each GetList entry is its own
        /// object.
        /// </summary>
        private GroupAsn GetRecordData()
        {
            GroupAsn commonObject = new GroupAsn();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Central read path for all single-record reads. It sends the caller's buffer, runs the
        /// chosen operation, then copies the result back into the same object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            // The buffer is loaded before every operation because keyed reads such as GetEqual
            // take their search value from it. Step and First/Last reads ignore its contents.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode not listed here leaves _btrStatus as the previous call set it, and the
            // copy or clear below follows that earlier value.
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

            // On success the caller's object receives the record that was read.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the caller's object is cleared, so search values it held are lost
                // after a miss.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion Get

        #region Delete

        /// <summary>
        /// Looks up the record with GetEqual through Exists, then calls the base DeleteLast. The
        /// GroupAsn object is shared with the caller, so its contents are replaced by the found
        /// record or cleared.
        /// </summary>
        public Boolean Delete(GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs only after a successful lookup, so the record just found is the current
                // one.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        #endregion Delete

        #region Insert

        /// <summary>
        /// Returns the raw status, not a bool, so callers can tell a duplicate key or other failure
        /// from success.
        /// </summary>
        public BtrStatus Insert(ref GroupAsn commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // On success the engine's record buffer is copied back into the caller's object;
                // on failure the object is left as passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Insert

        #region InsertOrUpdate

        /// <summary>
        /// Writes commonObject's data with Update if a record with the same key exists, or with
        /// Insert if not.
        /// </summary>
        public bool InsertOrUpdate(GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            GroupAsn internalGroupAsn = new GroupAsn();
            // The data to write is moved into a separate object before Exists runs, because Exists
            // replaces commonObject's record on a hit and clears it on a miss.
            internalGroupAsn.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update works on the record that Exists just made current.
                return (Update(ref internalGroupAsn) == BtrStatus.NoError) ? true : false;
            }
            else
            {
                return (Insert(ref internalGroupAsn) == BtrStatus.NoError) ? true : false;
            }
        }

        #endregion InsertOrUpdate

        #region SaveAndLock

        /// <summary>
        /// Lock a record for editing or Insert it if doesn't exist
        /// </summary>
        /// <param name="commonObject">Populated GroupAsn used to signify which record to lock</param>
        /// <param name="keyNumber">Key number of the index to use when finding the record</param>
        /// <returns>BtrStatus</returns>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref = "RecordLockedException" />
        public BtrStatus SaveAndLockMulti(GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            // The lock is requested only when Save inserts a new record. When Save updates, no
            // lock is taken, and keyNumber is used only for the lock.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiple);
        }

        /// <summary>
        /// Lock a record for editing or Insert it if doesn't exist
        /// </summary>
        /// <param name="commonObject">Populated GroupAsn used to signify which record to lock</param>
        /// <param name="keyNumber">Key number of the index to use when finding the record</param>
        /// <returns>BtrStatus</returns>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref = "RecordLockedException" />
        public BtrStatus SaveAndLockSingle(GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        #endregion SaveAndLock

        #region Update

        /// <summary>
        /// Rewrites the current record, so a read that positions on the target, such as GetEqual,
        /// must come just before this call.
        /// </summary>
        public BtrStatus Update(ref GroupAsn commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The -1 argument is passed to the engine as is.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Update

        #region Save
        /// <summary>
        /// Does not look the record up. The choice between update and insert rests on _btrStatus as
        /// the previous call on this instance left it.
        /// </summary>
        private BtrStatus Save(GroupAsn commonObject, short keyNumber = (short)enuGroupAsnKeys.AssignmentID, BtrOpCode lockType = BtrOpCode.None)
        {
            // Don't allow ANY other values than NONE(-1), Single, or Multi.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMultiple)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // NoError from a prior read means a record is current, so it is updated in place. Any
            // other prior status, such as not found, leads to an insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Locking follows only a successful insert. The lock call then sets _btrStatus, so
                // the returned status is the lock's status, and its bool result is dropped.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lockType of None matches no case, so the record is inserted without a
                    // lock.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiple:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion Save

        #region Lock
        /// <exception cref = "RecordLockedException" />
        public bool LockMultiRecord(ref GroupAsn commonObject, short keyNumber)
        {
            // The caller's buffer supplies the key values for keyNumber that pick the record to
            // lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Copied back whatever the status, unlike the read helper, which clears the object on
            // failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is a base-class property read after the lock call. When it is set,
            // an exception is thrown instead of a false return.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Any other failure comes back as false with the status in _btrStatus.
            return (_btrStatus == BtrStatus.NoError) ? true : false;
        }

        /// <exception cref = "RecordLockedException" />
        public bool LockSingleRecord(ref GroupAsn commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Same sequence as LockMultiRecord, but using the engine's single-record lock.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError) ? true : false;
        }
        #endregion Lock
    }
}
