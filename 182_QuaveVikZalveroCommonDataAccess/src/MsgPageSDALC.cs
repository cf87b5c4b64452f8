#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one table of MsgPageS records. Every operation moves data through a single shared
    /// record buffer and records its result in _btrStatus, so calls on one instance must not
    /// interleave.
    /// </summary>
    public class MsgPageSDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file, so OpenFile must succeed before any other member is used.
        /// </summary>
        public MsgPageSDALC()
            : base()
        { }

        /// <summary>
        /// Opens a Pervasive transactional relational database table file.
        /// </summary>
        /// <param name="datFileName">Full path filename of the DAT file.</param>
        /// <param name="userId">ID of the user.</param>
        /// <param name="enableTimestamp">Enables the timestamp handling during insert and update operations.</param>
        /// <param name="accessMode">Determines how the table can be accessed.</param>
        /// <param name="cacheTimeout">Cache Timeout can be used to adjust how long to wait for a transaction to commit before giving up.</param>
        /// <exception cref="IOException">Unable to open the file.</exception>
        /// <exception cref="FileNotFoundException">The specified DAT file cannot be found.</exception>
        public MsgPageSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only Okay leaves a usable instance. A missing file and every other failure status
            // become exceptions, with the status included in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Okay: break;
                case BtrStatus.FileNotFound: throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default: throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, and later calls such as Save
            // read it from there.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                 -1, -1, -1, -1, 
                 -1, -1, -1, -1);

            return _btrStatus;
        }

        #region GET functions

        /// <summary>
        /// Determines whether the given column(s) exist within the entity.
        /// </summary>
        public bool Exists(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            // Same behaviour as Get, including replacing or clearing commonObject.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's a single record from the file based on the key attributes set in the common object specified.
        /// </summary>
        public bool Get(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            // Any non-Okay status, not only a missing record, yields false. The caller's object is
            // overwritten with the found record or cleared.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
        }

        /// <summary>
        /// Gets the first matching record in the file based on the columns specified in the common object.
        /// </summary>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetEqual(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Finds and returns the first record of the table as defined by the index specified.
        /// </summary>
        public BtrStatus GetFirst(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Gets the next record from the current position whose value is greater than the given key
        /// where key is the list of columns specified in the common object passed.
        /// </summary>
        public BtrStatus GetGreater(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Gets the next record from the current position whose value is greater than or equal to the given key
        /// where key is the list of columns specified in the common object passed.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Finds and returns the last record of the table as defined by the index specified.
        /// </summary>
        public BtrStatus GetLast(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Gets the next record from the current position that is less than the given key
        /// where key is the list of columns specified in the common object passed.
        /// </summary>
        public BtrStatus GetLess(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Gets the next record from the current position that is less than or equal to the given key
        /// where key is the list of columns specified in the common object passed.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Gets all objects from the data store that match the specified key and key-value, where key is the index number
        /// to use when creating the objects that will be returned in the list.
        /// </summary>
        public List<MsgPageS> GetList(MsgPageS commonObject, Int16 keyNumber)
        {
            // -1 walks every record on key 0 from the first one, and commonObject may then be
            // null. 0, 1 and 2 select an index, and any other non-negative value is rejected only
            // inside the loop.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<MsgPageS> returnObj = new List<MsgPageS>();
            bool retRecord = true;

            // If keyNumber is -1 (which means StepFirst) we don't need to position the record pointer, otherwise
            // set the KeyValue of the Btrieve Record to the values from commonObject's RecBuffer, and position the record
            // pointer (via GetGreaterOrEqual)
            if (keyNumber == -1) { _btrStatus = _datFile.GetFirst(0); }
            else
            {
                if (commonObject is null) { throw new ArgumentNullException("commonObject"); }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // The scan starts at the first key at or above the caller's values. If no such
                // record exists, the loop never runs and an empty list comes back, even for an
                // invalid keyNumber.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Because records arrive in index order, the first record whose key columns differ
            // ends the scan. Nothing after a mismatch is examined.
            while (_btrStatus == BtrStatus.Okay && retRecord)
            {

                using (MsgPageS tmpObject = new MsgPageS())
                {
                    // Set the buffer on the temp common object to the return buffer.
                    tmpObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // tmpObject exists only to compare key columns. The list receives a separate
                    // object built from the same buffer.
                    switch (keyNumber)
                    {
                        case -1:
                            // StepFirst/Next: do nothing.
                            returnObj.Add(GetRecordData());
                            break;

                        case 0:  // PK Index Key Number..(1 column[s])
                            // Key comparisons ignore surrounding spaces and letter case, so a
                            // stored "ab  " matches a requested "AB".
                            if (tmpObject.MessageID.Trim().ToUpper() == commonObject.MessageID.Trim().ToUpper())
                            {
                                returnObj.Add(GetRecordData());
                            }
                            else
                            {
                                retRecord = false;
                            }
                            break;

                        case 1:  // Index Key Number..(1 column[s])
                            if (tmpObject.ContactID.Trim().ToUpper() == commonObject.ContactID.Trim().ToUpper())
                            {
                                returnObj.Add(GetRecordData());
                            }
                            else
                            {
                                retRecord = false;
                            }
                            break;

                        case 2:  // Index Key Number..(2 column[s])
                            // With a blank StatusTime every record for the date matches. With a
                            // time given, the scan stops at the first record for that date whose
                            // time differs.
                            if (tmpObject.StatusDate.Trim().ToUpper() == commonObject.StatusDate.Trim().ToUpper())
                            {
                                // Since StatusTime is part of the search index, only check that
                                // column if the value is specified, otherwise it's entirely possibly that
                                // it's not part of the search, so ignore it.
                                if (tmpObject.StatusTime.Trim().ToUpper() == commonObject.StatusTime.Trim().ToUpper() ||
                                    String.IsNullOrEmpty(commonObject.StatusTime.Trim()))
                                {
                                    returnObj.Add(GetRecordData());
                                }
                                else
                                {
                                    retRecord = false;
                                }
                            }
                            else
                            {
                                retRecord = false;
                            }
                            break;

                        default:
                            // Thrown only once a record has been fetched, so an invalid key on an
                            // empty range returns an empty list instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // If keyNumber is -1 (which means StepFirst) move on using the default key.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return returnObj;
        }

        /// <summary>
        /// Gets the next record for the currently  established position of the record pointer.
        /// This function is the equivalent of the Btrieve "GetNext" Operation.
        /// </summary>
        public BtrStatus GetNext(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Gets the previous record for the currently  established position of the record pointer.
        /// This function is the equivalent of the Btrieve "GetPrevious" Operation.
        /// </summary>
        public BtrStatus GetPrevious(ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Moves to a known bookmarked record within the currently opened table. This function 
        /// is the equivalent of the Btrieve "GetDirect" Operation using the current bookmark.
        /// </summary>
        public BtrStatus GoToBookMark(ref MsgPageS commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }

            // Without a bookmark nothing is read and commonObject is left as passed.
            _btrStatus = BtrStatus.BookmarkRequired;
            return _btrStatus;
        }

        /// <summary>
        /// Moves to the next record using the an IndexKeyNumber of -1 indicating no key is required, 
        /// for example, to step first through the database in physical order.
        /// </summary>
        public BtrStatus StepFirst(ref MsgPageS commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
            return _btrStatus;
        }

        /// <summary>
        /// Moves to the next record using the an IndexKeyNumber of -1 indicating no key is required, 
        /// for example, to step last through the database in physical order.
        /// </summary>
        public BtrStatus StepLast(ref MsgPageS commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
            return _btrStatus;
        }

        /// <summary>
        /// Moves to the next record using the an IndexKeyNumber of -1 indicating no key is required, 
        /// for example, to step through the database in physical order.
        /// </summary>
        public BtrStatus StepNext(ref MsgPageS commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
            return _btrStatus;
        }

        /// <summary>
        /// Moves to the previous record using the an IndexKeyNumber of -1 indicating no key is required, 
        /// for example, to step through the database in reverse physical order.
        /// </summary>
        public BtrStatus StepPrevious(ref MsgPageS commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
            return _btrStatus;
        }

        private MsgPageS GetRecordData()
        {
            MsgPageS tmpObject = new MsgPageS();
            tmpObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tmpObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgPageS commonObject, Int16 keyNumber = 0)
        {
            // Set the common object information on the Btrieve Object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here makes no call and keeps the status left by the previous
            // call.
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

            case BtrOpCode.GetGreaterThanOrEqual:
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;

            case BtrOpCode.GetLast:
                _btrStatus = _datFile.GetLast(keyNumber);
                        break;

            case BtrOpCode.GetLess:
                _btrStatus = _datFile.GetLess(keyNumber);
                        break;

            case BtrOpCode.GetLessThanOrEqual:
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


            // Clear the buffer on the common object that was retrieved.
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }
        #endregion



        #region SAVE functions

        /// <summary>
        /// Deletes the record that was last fetched (based on key number)
        /// from the underlying data storage structure.
        /// </summary>
        public bool Delete(MsgPageS commonObject, Int16 keyNumber = 0)
        {
            // Fetch the record to make sure that commonObject is set to the record we want to delete
            if (Exists(ref commonObject, keyNumber))
            {
                // Reached only when the fetch succeeded. A record that cannot be found returns
                // false without attempting a delete.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Okay) { return true; }
                else { return false; }
            }
            return false;
        }

        /// <summary>
        /// Inserts the given common object as a new record(s) into the database table.
        /// </summary>
        public BtrStatus Insert(ref MsgPageS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            // Copied back only on success, so values the insert places in the buffer reach the
            // caller. On failure the object stays as passed.
            if (_btrStatus == BtrStatus.Okay) { 
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Tries to determine whether the record or records exists within the database by verifying the primary key number and update it if it exists, 
        /// otherwise it will attempt to determine which search key has information in it (not binary nulls), and use that criteria to update or
        /// insert accordingly. 
        /// 
        /// Returns true if the save returns a BtrStatus of Okay, otherwise false.
        /// </summary>
        public bool InsertOrUpdate(MsgPageS commonObject, Int16 keyNumber = 0)
        {
            MsgPageS tmpCommonObject = new MsgPageS();
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it when none is found. tmpCommonObject keeps the caller's
            // values to write. Update then writes them over the record that Exists positioned on.
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return this.Update(ref tmpCommonObject) == BtrStatus.Okay;
            }
            else
            {
                return this.Insert(ref tmpCommonObject) == BtrStatus.Okay;
            }
        }

        /// <summary>
        /// Calling this method provides 'robust' control of the Upsert functionality, and allows a caller to 
        /// specify whether they'd like to Multi-lock or Lock the record after a successful save operation.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MsgPageS commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Calling this method provides 'robust' control of the Upsert functionality, and allows a caller to 
        /// specify whether they'd like to Multi-lock or Lock the record after a successful save operation.
        /// </summary>
        public BtrStatus SaveAndLockSingle(MsgPageS commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates and unlocks the record, setting the record that was current
        /// to the commonObject that is passed in; thereby updating only the fields
        /// of the record that has been changed.
        /// </summary>
        public BtrStatus Update(ref MsgPageS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);
            // Copied back only on success. A failed update leaves the caller's object unchanged.
            if (_btrStatus == BtrStatus.Okay) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }

        /// <summary>
        /// Redirects calls to the appropriate function based on the operation specified.
        /// </summary>
        private BtrStatus Save(MsgPageS commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.PerformQueuedTransactions)
        {
            // Only these three values are accepted. PerformQueuedTransactions means save without
            // locking, and the lock switch below ignores it.
            if (lockType != BtrOpCode.PerformQueuedTransactions && // this is merely the default value for this particular enum
                lockType != BtrOpCode.LockSingle &&
                lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException(nameof(lockType));
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert follows whatever status the previous operation
            // on this instance left in _btrStatus, not a lookup made here. A caller wanting an
            // update must fetch the record just before calling. Right after a successful open the
            // status is already Okay, so a first Save on a new instance goes down the update path.
            if (_btrStatus == BtrStatus.Okay)
            {
                // Don't use BaseDataAccessLayer:Update as that will also address unlocking the record presently positioned by the record pointer
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else   // Insert
            {
                _btrStatus = _datFile.InsertRecord();
                // Locking is applied only on this insert path. The update branch returns without
                // taking any lock, whatever lockType was requested.
                if (_btrStatus == BtrStatus.Okay) {
                    // If the user wants the file updated and LOCKED, we then need to lock the record here...before changing Common Objects
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber); 
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion



        #region LockRecord

        /// <summary>
        /// Locks the current record using a Multi-record lock, based on the value of the common object.
        /// Returns true if the lock was successfully placed.
        /// </summary>
        /// <exception cref="Database.RecordLockedException">The record being attempted to be locked has already been 
        /// locked by another user or session and could not be acquired before the timeout()</exception>
        public bool LockMultiRecord(ref MsgPageS commonObject, Int16 keyNumber)
        {
            // Unlike the Get operations, the buffer is copied back whatever the status. A failed
            // lock can therefore leave the caller's object holding whatever the file buffer
            // contains.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere raises RecordLockedException instead of returning false. false
            // means some other non-Okay status.
            if (RecordWasLocked)
                throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// Locks the current record using a Single-record lock, based on the value of the common object.
        /// Returns true if the lock was successfully placed.
        /// </summary>
        /// <exception cref="Database.RecordLockedException">The record being attempted to be locked has already been 
        /// locked by another user or session and could not be acquired before the timeout()</exception>
        public bool LockSingleRecord(ref MsgPageS commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere raises RecordLockedException instead of returning false. false
            // means some other non-Okay status.
            if (RecordWasLocked)
                throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Okay;
        }
        #endregion

    }
}
