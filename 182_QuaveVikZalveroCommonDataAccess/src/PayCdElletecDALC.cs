namespace QuaveVik.Zalvero.Common.DataAccess
{
    using Enumerations;
    using Objects;
    using Zalvero.Database;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Data access for PayCdElletec records in a Btrieve file. Most calls load the object's buffer into
    /// the file's record buffer, run one operation and copy the result back. Each call records its
    /// status in _btrStatus.
    /// </summary>
    public class PayCdElletecDALC : _BaseDALC
    {
        /// <summary>
        /// Constructor for PayCdElletecDALC
        /// </summary>
        public PayCdElletecDALC() { }

        /// <summary>
        /// Constructor for PayCdElletecDALC
        /// </summary>
        public PayCdElletecDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Attempt to open the file
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Handle the open status
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception type, so callers can tell it apart
                    // from other open failures. For those other failures the status is put in the
                    // message.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Unlike the constructor, this reports failure only through the returned status. The
        /// parameterless constructor leaves the file unopened until this is called.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                  bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                       64,
                                       72,
                                       76,
                                       -1,
                                       83,
                                       91,
                                       95,
                                       -1);

            return _btrStatus;
        }

        /// <summary>
        /// Determines if commonObject exists.
        /// </summary>
        /// <param name="commonObject">Object to search for.</param>
        /// <param name="keyNumber">Key number to use when searching for object.</param>
        public bool Exists(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            // Same lookup as Get. On success the object is filled from the file and the file is
            // positioned on the record. On a miss the object is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get data into the given commonObject where the key in the commonObject matches.
        /// </summary>
        /// <param name="commonObject">Object to populate.</param>
        /// <param name="keyNumber">Key number to use when retrieving.</param>
        /// <returns>True if object is retrieved, otherwise false.</returns>
        public bool Get(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            // The status stays in _btrStatus, which Save later reads to choose between update and
            // insert.
            _btrStatus = GetEqual(ref commonObject, keyNumber);

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Get data into the given commonObject where the key in the commonObject matches.
        /// </summary>
        public BtrStatus GetEqual(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record in the file.
        /// </summary>
        public BtrStatus GetFirst(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record greater than the given key in the commonObject.
        /// </summary>
        public BtrStatus GetGreater(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record greater than or equal to the given key in the commonObject.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the last record in the file.
        /// </summary>
        public BtrStatus GetLast(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record less than the given key in the commonObject.
        /// </summary>
        public BtrStatus GetLess(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record less than or equal to the given key in the commonObject.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<PayCdElletec> GetList(PayCdElletec commonObject, short keyNumber)
        {
            // -1 is the only negative key accepted.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var retList = new List<PayCdElletec>();

            var addRecord = true;
            // Key -1 lists every record in key 0 order and ignores commonObject, which may be null
            // here.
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
                // The object's buffer supplies the start key, so GetGreaterOrEqual positions at
                // the first record at or after it on the chosen key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            
            // The scan relies on key order. Records that pass the filter must sit together after
            // the start position, because the first record that fails any test ends the loop.
            while (((_btrStatus == BtrStatus.NoError) && addRecord))
            {
                using (var record = new PayCdElletec())
                {
                    // This record is used only for the field tests. What gets listed is built by
                    // GetRecordData.
                    record.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            retList.Add(GetRecordData());
                            break;
                        // Key 0 matches on PayCdElletecID alone and ends at the first different ID.
                        case 0:
                            if (record.PayCdElletecID.Trim().ToUpper() == commonObject.PayCdElletecID.Trim().ToUpper())
                            {
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                addRecord = false;
                            }
                            break;
                        case 1:
                            if (record.TriggerType.Trim().ToUpper() == commonObject.TriggerType.Trim().ToUpper())
                            {
                                // A blank field in commonObject acts as a wildcard. A filled field
                                // must match after trimming and upper-casing. A record that
                                // differs on a filled field stops the scan instead of being
                                // skipped, so later records with the same trigger type are not
                                // returned.
                                if ((record.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Troop.Trim()))
                                {
                                    addRecord = false;
                                    // This break leaves only the switch, not the while loop.
                                    // GetNext still runs once more, and the while test then ends
                                    // the scan because addRecord is false.
                                    break;
                                }
                                if ((record.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                if ((record.PayCode.Trim().ToUpper() != commonObject.PayCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.PayCode.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                if ((record.Shift.Trim().ToUpper() != commonObject.Shift.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Shift.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                addRecord = false;
                            }
                            break;
                        // Same tests as key 1, except that ID replaces Shift.
                        case 2:
                            if (record.TriggerType.Trim().ToUpper() == commonObject.TriggerType.Trim().ToUpper())
                            {
                                if ((record.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Troop.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                if ((record.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                if ((record.PayCode.Trim().ToUpper() != commonObject.PayCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.PayCode.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                if ((record.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                addRecord = false;
                            }
                            break;
                        // Key 3 does not test the pay code. It checks only trigger type, troop,
                        // barracks and shift.
                        case 3:
                            if (record.TriggerType.Trim().ToUpper() == commonObject.TriggerType.Trim().ToUpper())
                            {
                                if ((record.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Troop.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                if ((record.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                if ((record.Shift.Trim().ToUpper() != commonObject.Shift.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Shift.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                addRecord = false;
                            }
                            break;
                        default:
                            // Keys above 3 are rejected only once a record has been read. If
                            // positioning finds nothing, an empty list is returned without this
                            // exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The walk must step on the same key it was positioned on, and -1 was positioned
                // on key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retList;
        }

        /// <summary>
        /// Get the record following the one whose key is specified in the job.
        /// </summary>
        public BtrStatus GetNext(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record prior to the one whose key is specified in the job.
        /// </summary>
        public BtrStatus GetPrevious(ref PayCdElletec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record pointed to by the bookmark.
        /// </summary>
        public BtrStatus GoToBookMark(ref PayCdElletec commonObject)
        {
            // Without a bookmark, the file and the object are left untouched and
            // InvalidBookmarkPosition is returned.
            if (_datFile.BookmarkIsSet)
            {
                // The object's buffer is not loaded first, because the bookmark, not a key value,
                // selects the record.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidBookmarkPosition;

            return _btrStatus;
        }

        /// <summary>
        /// Returns the first record in the file. Saves the record buffer, positions at the first record in the file.
        /// (Use this after starting a sequential read)
        /// </summary>
        public BtrStatus StepFirst(ref PayCdElletec commonObject)
        {
            // The step calls take no key number, so the 0 passed here is unused.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the last record in the file. Saves the record buffer, positions at the last record in the file.
        /// (Use this after starting a sequential read)
        /// </summary>
        public BtrStatus StepLast(ref PayCdElletec commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Returns next record in the file depending on which key was used in the initial read. Saves the record buffer and allows
        /// continued processing of the sequential read.
        /// </summary>
        public BtrStatus StepNext(ref PayCdElletec commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the previous record in the file depending on which key was used in the initial read. Saves the record buffer and
        /// allows continued processing of the sequential read.
        /// </summary>
        public BtrStatus StepPrevious(ref PayCdElletec commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new PayCdElletec from the file's current record buffer, so it must be called before
        /// the next file operation moves the position.
        /// </summary>
        private PayCdElletec GetRecordData()
        {
            var obj = new PayCdElletec();
            obj.tRecBuffer = _datFile.Record.ValueRaw;
            return obj;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PayCdElletec commonObject, short keyNumber = 0)
        {
            // Loading the object's buffer first makes its fields the search value for the keyed
            // gets.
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

            // On failure the object is cleared, so after a missed lookup the caller no longer
            // holds the key it searched with.
            if (_btrStatus == BtrStatus.NoError)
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
        /// Finds and deletes the specified record.
        /// </summary>
        public bool Delete(PayCdElletec commonObject, short keyNumber = 0)
        {
            // Exists leaves the file positioned on the matched record, and the delete then acts on
            // that position. On a miss the caller's object is cleared and nothing is deleted.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.NoError;
            }

            return false;
        }

        /// <summary>
        /// Attempts to insert the given commonObject into the file.
        /// </summary>
        public BtrStatus Insert(ref PayCdElletec commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back only on success. On failure the object keeps the values
            // the caller supplied.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Determines if the commonObject exists by its key, if so it updates it, if not it inserts a new record.
        /// </summary>
        public bool InsertOrUpdate(PayCdElletec commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record, or clears it on a miss. The
            // caller's values are therefore copied here first, and localCopy is what gets written.
            // Afterwards commonObject holds the old stored values on update, or an empty record on
            // insert.
            var localCopy = new PayCdElletec();
            localCopy.tRecBuffer = commonObject.tRecBuffer;

            // Update writes at the file position that Exists has just set, so the lookup must run
            // first.
            return Exists(ref commonObject, keyNumber) ? Update(ref localCopy) == BtrStatus.NoError : Insert(ref localCopy) == BtrStatus.NoError;
        }

        /// <summary>
        /// Saves the given commonObject and applies a multi lock making operations to this file
        /// throw an exception.  Save operations only work on the single record currently in the record buffer.
        /// </summary>
        public BtrStatus SaveAndLockMulti(PayCdElletec commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Saves the given commonObject and locks the file so other data managers can't use the file.
        /// Save operations only work on the single record currently in the record buffer.
        /// </summary>
        public BtrStatus SaveAndLockSingle(PayCdElletec commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Updates the current record in the record buffer with the given commonObject.
        /// </summary>
        public BtrStatus Update(ref PayCdElletec commonObject)
        {
            // UpdateRecord acts on the current file position, so a successful get on this record
            // must come first. The object's buffer supplies the new values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// If the given commonObject exists this method updates the record, otherwise it inserts it. The record buffer can only
        /// contain a single commonObject. If the DAT file is started with Normal access mode then this function can be used without
        /// any operations relating to locks. If the DAT file is started with a locking access mode then the record lock will be
        /// obtained and kept until the record is inserted or updated (committed to the file). Note that any Exception generated
        /// regarding locks will have to be cleared by this process not the specialized DAT data manager.
        /// </summary>
        private BtrStatus Save(PayCdElletec commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // NoLock passes this check, but both public callers pass a lock type.
            if ((lockType != BtrOpCode.NoLock) &&
                (lockType != BtrOpCode.LockSingleRecord) &&
                (lockType != BtrOpCode.LockMultiRecord))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Update the record buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Attempt to update the file
            if (_btrStatus == BtrStatus.NoError)
            {
                // The choice between update and insert comes from the _btrStatus left by the
                // previous call on this instance, not from a lookup here. A prior successful get
                // on this record leads to an update at that position.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Attempt to insert the record
                _btrStatus = _datFile.InsertRecord();

                // Are we locking records
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is taken only after a new record is inserted, never after an update.
                    // The lock call replaces _btrStatus, so the returned status is the lock's. A
                    // held lock throws RecordLockedException out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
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

        /// <summary>
        /// Obtains a lock on a PayCdElletec keyed record that prevents all changes until the lock is released, either via
        /// a call to LockMultiRecord or UnlockRecord.  The BtrOpCode Lock operations will be promoted to include preserving this
        /// position.  Other DataManagers attempting a requisite 'lock' will fail to obtain the lock - they will generate a Status 84 error.
        /// The particular class that tries to lock something will always throw a RecordLockedException, even if it
        /// resides in a try...catch block.
        /// </summary>
        public bool LockMultiRecord(ref PayCdElletec commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status. The get operations, by contrast,
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // RecordWasLocked is checked after the copy, so the object holds the buffer's contents
            // even when the exception is thrown.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Obtains a lock on a PayCdElletec keyed record that prevents all changes until the lock is released, either via
        /// a call to LockMultiRecord or UnlockRecord.  The BtrOpCode Lock operations will be promoted to include preserving this
        /// position.  Other DataManagers attempting a requisite 'lock' will fail to obtain the lock - they will generate a Status 84 error.
        /// The particular class that tries to lock something will always throw a RecordLockedException, even if it
        /// resides in a try...catch block.
        /// </summary>
        public bool LockSingleRecord(ref PayCdElletec commonObject, short keyNumber)
        {
            // Same sequence as LockMultiRecord, with a single-record lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
