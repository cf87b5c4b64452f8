using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using IO = System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Logic Component for the QuaveVik.Zalvero.Common.Objects.PolNarr class
    /// </summary>
    public class PolNarrDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public PolNarrDALC()
        {

        }
        /// <summary>
        /// Constructor that takes a filename along with optional parameters
        /// </summary>
        /// <param name="datFileName">Full or relative file path and filename of the DAT file to be opened.</param>
        /// <param name="userId">An optional user id that is stamped in the internal journal entries as being the user that initiated the change.</param>
        /// <param name="enableTimestamp">Indicates whether timestamp journalling over a network is enabled.</param>
        /// <param name="accessMode">Indicates how the file is accessed when the file is opened - normal, read-only or exclusive.</param>
        /// <param name="cacheTimeout">Indicates the timeout value of the cache if DAT caching is enabled.</param>
        /// <param name="systemId">Identifies the system that created the record.  Used solely for auditng purposes.</param>
        /// <exception cref="IO.FileNotFoundException"></exception>
        /// <exception cref="IO.IOException"></exception>
        public PolNarrDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile leaves its result in _btrStatus, so the switch below reads the status of
            // this open and no other.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file becomes FileNotFoundException; any other non-zero status becomes
            // IOException carrying the status name, so a constructed instance always has an open
            // file.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    // Successful open
                    break;
                case BtrStatus.DataFileNotFound:
                    throw new IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region Database file management methods

        /// <summary>
        /// Opens the PolNarr DAT file.
        /// </summary>
        /// <param name="datFileName">Full or relative file path and filename of the DAT file to be opened.</param>
        /// <param name="accessMode">Indicates how the file is accessed when the file is opened - normal, read-only or exclusive.</param>
        /// <param name="cacheTimeout">Indicates the timeout value of the cache if DAT caching is enabled.</param>
        /// <param name="enableTimestamp">Indicates whether timestamp journalling over a network is enabled.</param>
        /// <param name="userId">An optional user id that is stamped in the internal journal entries as being the user that initiated the change.</param>
        /// <param name="systemId">Identifies the system that created the record.  Used solely for auditng purposes.</param>
        /// <returns></returns>
        /// <exception cref="ObjectDisposedException">Thrown when the object has previously been disposed.</exception>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Store the result in _btrStatus as well as returning it, because the constructor
            // checks the field rather than the return value.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion Database file management methods

        #region Record retrieval methods
        /// <summary>
        /// Determines if a record exists based on the specified criteria.
        /// </summary>
        /// <param name="commonObject">The common object to use in the lookup.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>True if the record is found; otherwise false.</returns>
        public bool Exists(ref PolNarr commonObject, short keyNumber = 0)
        {
            // This is a full GetEqual, not a passive check: on a hit commonObject is overwritten
            // with the stored record, on a miss it is cleared, and either way the file position
            // moves. Delete and InsertOrUpdate depend on that position.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record that exactly matches the specified criteria.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>True if the operation succeeded; otherwise false.</returns>
        public bool Get(ref PolNarr commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Retrieves the record that exactly matches the specified criteria.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GetEqual(ref PolNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retreives the first record from the specified index.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GetFirst(ref PolNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record just after the specified record (alphabetically) based on the index.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GetGreater(ref PolNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record that exactly matches or the closest record just after the specified record (alphabetically) based on the index.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref PolNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record from the specified index.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GetLast(ref PolNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record just before the specified record (alphabetically) based on the index.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GetLess(ref PolNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record that exactly matches or the closest record just before the specified record (alphabetically) based on the index.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GetLessOrEqual(ref PolNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of records given a key to match.
        /// </summary>
        /// <param name="commonObject">The common object to use as the criteria to be matched.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>A list of the matching PolNarr records.</returns>
        public List<PolNarr> GetList(PolNarr commonObject, short keyNumber)
        {
            // -1 lists every record; 0 is the only real key this method filters on. Anything below
            // -1 is rejected here, before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<PolNarr> records = new List<PolNarr>();
            // Starts true and turns false at the first record that fails a test, which ends the
            // whole listing rather than skipping that record.
            bool found = true;

            // Position
            if (keyNumber == -1)
            {
                // With -1 the walk runs over all records in key 0 order, so commonObject may be
                // null in this case.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Every key other than -1 reads criteria fields from commonObject, so null is
                // rejected here.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The criteria travel in the record buffer. GetGreaterOrEqual lands on the first
                // key at or after them, which may not match, so the loop has to confirm the match
                // itself.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If positioning finds nothing the loop never runs and an empty list comes back. That
            // includes an unsupported key number, which then throws nothing.
            while (_btrStatus == BtrStatus.NoError)
            {
                // Only used to read fields of the current record for comparison. The listed copies
                // come from GetRecordData.
                using (PolNarr tempCommonObject = new PolNarr())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            records.Add(GetRecordData());
                            break;
                        case 0:
                            // Both sides are trimmed and upper-cased, so "ab12 " in the file
                            // matches criteria "AB12".
                            if (tempCommonObject.PolicyNum.Trim().ToUpper() == commonObject.PolicyNum.Trim().ToUpper())
                            {
                                // A blank ID in the criteria matches any ID. A non-blank one stops
                                // the listing at the first record whose ID differs. For example,
                                // criteria ID "7" against records with IDs 7, 7, 8, 7 returns only
                                // the first two.
                                if (tempCommonObject.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {
                                    found = false;
                                    // This break leaves only the switch; the loop ends through the
                                    // found check after GetNext.
                                    break;
                                }
                                // Same rule as ID: a blank Seq accepts any value, and a non-blank
                                // one stops at the first mismatch.
                                if (tempCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    found = false;
                                    break;
                                }

                                records.Add(GetRecordData());
                            }
                            else
                            {
                                // A different PolicyNum means the key has moved past the requested
                                // policy, so the listing ends here.
                                found = false;
                            }
                            break;
                        default:
                            // Reached only when positioning found at least one record.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // GetNext must use the same key the walk was positioned with; -1 is not a key, so
                // key 0 stands in for it, matching the GetFirst(0) above.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // A stop is tested only after GetNext. If GetNext fails instead, the while
                // condition ends the loop, so on return _btrStatus holds the last GetNext status,
                // e.g. end-of-file rather than NoError.
                if ((_btrStatus == BtrStatus.NoError) && (found == false))
                {
                    break;
                }
            }

            return records;
        }

        /// <summary>
        /// Retrieves the next record following the record with the specified criteria based on the index.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GetNext(ref PolNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record following the record with the specified criteria based on the index.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GetPrevious(ref PolNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from its physical location.  This is the most efficient way to retrieve a record.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus GoToBookMark(ref PolNarr commonObject)
        {
            // The bookmark is kept on _datFile and must have been set beforehand.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
            {
                // With no bookmark, neither the file nor commonObject is touched, unlike a failed
                // GetDirect, which clears commonObject.
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Steps to the first record in the file without regard to any index order.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus StepFirst(ref PolNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Steps to the last record in the file without regard to any index order.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus StepLast(ref PolNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Steps to the next record in the file without regard to any index order.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus StepNext(ref PolNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps to the previous record in the file without regard to any index order.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus StepPrevious(ref PolNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns a PolNarr object populated with the data at the current location within the open DAT file.
        /// </summary>
        /// <returns>A PolNarr object.</returns>
        private PolNarr GetRecordData()
        {
            // Reads whatever record the last Btrieve call left in the buffer, so it must run
            // before the next Get or Step moves the position.
            PolNarr polNarr = new PolNarr();
            polNarr.tRecBuffer = _datFile.Record.ValueRaw;

            return polNarr;
        }

        #endregion Record retrieval methods

        #region Shared methods

        /// <summary>
        /// Centralized Get method for all Get operations.
        /// </summary>
        /// <param name="operation">The BtrOpCode indicating the get operation to perform.</param>
        /// <param name="commonObject">The PolNarr object to populate with the data from the Btrieve operation.</param>
        /// <param name="keyNumber">The index with which to perform key-based operations.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PolNarr commonObject, short keyNumber = 0)
        {
            // Key-based operations take their search values from the record buffer, so the
            // caller's data must be loaded before the call. Step operations ignore it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                // Indexed Get Operations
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

                // Step Operations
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

            // On failure the object is cleared so it never holds a stale or partial record. This
            // also wipes the caller's search criteria.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion Shared methods

        #region Record Modification and Locking

        /// <summary>
        /// Deletes the record that exactly matches the specified criteria.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the returned data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>True if the record was successfully deleted; otherwise false.</returns>
        public bool Delete(PolNarr commonObject, short keyNumber = 0)
        {
            // Exists positions on the matching record and overwrites or clears commonObject.
            // Nothing runs between it and DeleteLast, so DeleteLast sees the position that lookup
            // left.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the specified record.  Implicity calls a SaveTransaction() which is required for the data to be actually saved to disk.
        /// </summary>
        /// <param name="commonObject">The common object to use in the insert.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus Insert(ref PolNarr commonObject)
        {
            // The insert writes from the record buffer, so it is loaded from the object first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // On success the buffer is copied back so the caller holds the record as stored. On
            // failure commonObject keeps what the caller passed.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Wrapper method that determines whether an existing record is to be updated, or a new one created.  Implicity calls a SaveTransaction() which is required for the data to be actually saved to disk.
        /// </summary>
        /// <param name="commonObject">The common object to use in the lookup and the update/insert.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        public bool InsertOrUpdate(PolNarr commonObject, short keyNumber = 0)
        {
            // Take the copy before Exists, because Exists overwrites or clears commonObject. The
            // copy keeps the caller's new values for the write.
            PolNarr tempCommonObject = new PolNarr();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // A hit leaves the file positioned on the existing record, which is what Update writes
            // over.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempCommonObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempCommonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// A convenience method retained for the sake of backwards compatibility.  Prefer the InsertOrUpdate() to this method.  Implicity calls a SaveTransaction() which is required for the data to be actually saved to disk.
        /// </summary>
        /// <param name="commonObject">The common object to use in the lookup and the update/insert.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus SaveAndLockMulti(PolNarr commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// A convenience method retained for the sake of backwards compatibility.  Prefer the InsertOrUpdate() to this method.  Implicity calls a SaveTransaction() which is required for the data to be actually saved to disk.
        /// </summary>
        /// <param name="commonObject">The common object to use in the lookup and the update/insert.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus SaveAndLockSingle(PolNarr commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates the record that most closely matches the specified criteria with the new values.  Implicity calls a SaveTransaction() which is required for the data to be actually saved to disk.
        /// </summary>
        /// <param name="commonObject">The common object to use in the update.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        public BtrStatus Update(ref PolNarr commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Btrieve updates the record at the current position, so a successful lookup or lock
            // of the same record must come before this call.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Centralized method for all acquire and update operations.
        /// </summary>
        /// <param name="commonObject">The common object to use in the update/insert and the lockType is specified.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <param name="lockType">Indicates the type of lock to use in the internal lookup.  Supported values are: -1, 200 or 400</param>
        /// <returns>The status of the insert or update operation.</returns>
        private BtrStatus Save(PolNarr commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unlock)
        {
            // Only these three values are accepted. Unlock means the record is saved with no lock
            // taken afterwards.
            if (lockType != BtrOpCode.Unlock && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Insert and update both write from the record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update versus insert is decided by the status of whatever Btrieve call ran last on
            // this instance, not by a lookup here. The caller must have just retrieved the record
            // for an update to happen.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Update existing record
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Insert new record
                _btrStatus = _datFile.InsertRecord();
                // A lock is taken only after an insert, never after an update. When a lock is
                // taken it overwrites _btrStatus, so the status returned is the lock's, not the
                // insert's.
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Acquire record
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            // The boolean result is ignored; a RecordLockedException from here
                            // propagates out of Save.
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

        #endregion Record Modification and Locking

        #region Record Locking

        /// <summary>
        /// Locks the record with the matching keyNumber for multi-user, auto-retry access.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the record data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>True if the record was successfully locked; otherwise false.</returns>
        /// <exception cref="RecordLockedException">Thrown when the record could not be locked due to another process being in a transaction.</exception>
        public bool LockMultiRecord(ref PolNarr commonObject, short keyNumber)
        {
            // The lock call finds its record by key, and the key values come from the record
            // buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Copied back whatever the status, unlike the Get methods, which clear the object on
            // failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by someone else is reported by exception rather than by a false
            // return. False is left for other failure statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks the record with the matching keyNumber for single-user, auto-retry access.
        /// </summary>
        /// <param name="commonObject">The common object to populate with the record data.</param>
        /// <param name="keyNumber">The index with which to perform the lookup.</param>
        /// <returns>True if the record was successfully locked; otherwise false.</returns>
        /// <exception cref="RecordLockedException">Thrown when the record could not be locked due to another process being in a transaction.</exception>
        public bool LockSingleRecord(ref PolNarr commonObject, short keyNumber)
        {
            // The lock call finds its record by key, and the key values come from the record
            // buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Copied back whatever the status, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a held record throws rather than returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion Record Locking
    }
}
