using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Class which handles Budget dal operations.
    /// </summary>
    public class BudgetDALC : _BaseDALC
    {
        private static class _databaseObjectDefaults
        {
            internal static class AllCacheTimes { internal const int INFINITE = -1; }
            internal static class KeyNumber { internal const short BudgetPrimary = 0, BudgetLedgerCode = 1; }
        }
        #region constructors

        /// <summary>
        /// Creates a new instance of the BudgetDALC.
        /// </summary>
        public BudgetDALC()
        {
        }

        /// <summary>
        /// Creates a new instance of the BudgetDALC object and opens the DAT file.
        /// </summary>
        /// <param name="datFileName">The filename of the DAT file to open.</param>
        /// <param name="userId">The user name for the file, used when the file is enabled for timestamps. Defaults to a blank.</param>
        /// <param name="enableTimestamp">If true, enables timestamping.</param>
        /// <param name="accessMode">File Access Mode, either Normal or ReadOnly.  Defaults to normal</param>
        /// <param name="cacheTimeout">How long local values should be cached without checking for server application updates, in milliseconds.  Defaults to Infinite.</param>
        /// <param name="systemId">The system identifier for the file, used when the file is enabled for timestamps.  Defaults to a blank.</param>
        public BudgetDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = _databaseObjectDefaults.AllCacheTimes.INFINITE, string systemId = " ")
        {
            // The open status is kept in _btrStatus as well as tested here. A later Save with no
            // read in between will see it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.Success)
            {
                // A missing file gets its own exception type so callers can catch it separately.
                // Every other failure becomes an IOException carrying the status.
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                throw new IOException("Unable to open file '" + datFileName + "'." + "  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion constructors

        #region file open/close routines

        /// <summary>
        /// Opens the data file for use.
        /// </summary>
        /// <param name="datFileName">The filename of the DAT file to open.</param>
        /// <param name="accessMode">File Access Mode, either Normal or ReadOnly.  Defaults to normal</param>
        /// <param name="cacheTimeout">How long local values should be cached without checking for server application updates, in milliseconds.  Defaults to Infinite.</param>
        /// <param name="enableTimestamp">If true, enables timestamping.</param>
        /// <param name="userId">The user name for the file, used when the file is enabled for timestamps. Defaults to a blank.</param>
        /// <param name="systemId">The system identifier for the file, used when the file is enabled for timestamps.  Defaults to a blank.</param>
        /// <returns>Status code from file open operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = _databaseObjectDefaults.AllCacheTimes.INFINITE, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The trailing numeric arguments are passed to the base OpenFile unchanged.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 67, 75, 79, -1, 86, 94, 98, -1);
            return _btrStatus;
        }

        #endregion file open/close routines

        #region exists/equal/greaterthan/greaterthanorequal/lessthan/lessthanorequal

        /// <summary>
        /// Determines whether or not the Budget fields exist already.
        /// </summary>
        /// <param name="commonObject">A common object with keys to search for that will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>Boolean specifying whether or not the Budget fields exist already.</returns>
        public bool Exists(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            // This is not read-only. It overwrites or clears commonObject and moves the file
            // position, as Get does.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to get a Budget common object database entry by key.  Returns true if the operation succeeds.
        /// </summary>
        /// <param name="commonObject">A common object with keys to search for that will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>True if the common object was successfully retrieved.</returns>
        public bool Get(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            // Any status other than Success counts as not found, including errors unrelated to the
            // key.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Gets equal from the specified key number.
        /// </summary>
        /// <param name="commonObject">A common object with keys to search for that will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GetEqual(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the entry from the file which matches the given key number and sort order.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GetFirst(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater than entry from the specified key number.
        /// </summary>
        /// <param name="commonObject">A common object with keys to search for that will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GetGreater(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater than or equal entry from the specified key number.
        /// </summary>
        /// <param name="commonObject">A common object with keys to search for that will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GetGreaterOrEqual(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the entry from the file which matches the given key number and sort order.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GetLast(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less than entry from the specified key number.
        /// </summary>
        /// <param name="commonObject">A common object with keys to search for that will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GetLess(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less than or equal entry from the specified key number.
        /// </summary>
        /// <param name="commonObject">A common object with keys to search for that will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GetLessOrEqual(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of all items related to the specified commonObject and key number.
        /// </summary>
        /// <param name="commonObject">A common object to use in the search.</param>
        /// <param name="keyNumber">Key number to use.</param>
        /// <returns>A list of Budget objects.</returns>
        public List<Budget> GetList(Budget commonObject, Int16 keyNumber)
        {
            // -1 is a sentinel for listing every record. That scan walks key 0 and ignores
            // commonObject, which may then be null.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var retVal = new List<Budget>();
            var valid = true;
            // In the listing-all mode no filtering happens, so every record reachable on key 0 is
            // returned.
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

                // The caller's key fields are loaded into the record buffer so GreaterOrEqual
                // starts at the first record at or after that key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // A record that fails the key checks sets valid to false. The break only leaves the
            // switch, so that record is never added. The loop still advances once, and the check
            // further down then stops the scan. This assumes matching records sit next to each
            // other in key order after the GreaterOrEqual positioning.
            while (_btrStatus == BtrStatus.Success)
            {
                using (var temp = new Budget { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        case -1:
                            retVal.Add(GetRecordData());
                            break;

                        case _databaseObjectDefaults.KeyNumber.BudgetPrimary:
                            // FromYear must always match. ToYear and LedgerCode act as wildcards
                            // when blank in commonObject. Comparisons ignore case and surrounding
                            // spaces, so " ab " matches "AB".
                            if (temp.FromYear.Trim().ToUpper() != commonObject.FromYear.Trim().ToUpper())
                            {
                                valid = false;
                                break;
                            }
                            if ((temp.ToYear.Trim().ToUpper() != commonObject.ToYear.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.ToYear.Trim()))
                            {
                                valid = false;
                                break;
                            }
                            if ((temp.LedgerCode.Trim().ToUpper() != commonObject.LedgerCode.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.LedgerCode.Trim()))
                            {
                                valid = false;
                                break;
                            }
                            retVal.Add(GetRecordData());
                            break;

                        case _databaseObjectDefaults.KeyNumber.BudgetLedgerCode:
                            // On the ledger code key only LedgerCode is compared. A blank
                            // LedgerCode in commonObject matches only records whose code is also
                            // blank.
                            if (temp.LedgerCode.Trim().ToUpper() != commonObject.LedgerCode.Trim().ToUpper())
                            {
                                valid = false;
                                break;
                            }
                            retVal.Add(GetRecordData());
                            break;

                        // This throws only once at least one record has been read. An unsupported
                        // key with nothing at or after the start position returns an empty list
                        // instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // Advance on the same key the scan started on (key 0 for the -1 sentinel).
                // Otherwise the position would move in a different order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // When GetNext fails, for example at the end of the file, the while condition ends
                // the loop instead. A pending mismatch needs no separate handling then.
                if (_btrStatus == BtrStatus.Success)
                {
                    if (valid != true)
                    {
                        break;
                    }
                }
            }
            return retVal;
        }

        #endregion exists/equal/greaterthan/greaterthanorequal/lessthan/lessthanorequal

        #region next/previous/first/last/step

        /// <summary>
        /// Gets the next key in the file for the specified key number.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GetNext(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            // Moves from the current file position on this key. The buffer passed in is loaded
            // first, but the next record is taken relative to the last read.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextKey, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous key in the file for the specified key number.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GetPrevious(ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            // Like GetNext, this depends on the position left by the previous read on the same
            // key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousKey, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record that was identified by a POSITION operation.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus GoToBookMark(ref Budget commonObject)
        {
            // Without a bookmark no read is attempted. IndexOutOfRange is reported and
            // commonObject is left exactly as passed in.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the key that was active when the bookmark was taken, so a
                // following GetNext continues in that key order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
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
                _btrStatus = BtrStatus.IndexOutOfRange;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record by physical order.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus StepFirst(ref Budget commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstStep, ref commonObject);
        }

        /// <summary>
        /// Gets the last record by physical order.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus StepLast(ref Budget commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLastStep, ref commonObject);
        }

        /// <summary>
        /// Gets the next record by physical order.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <returns>The btrieve status code from the operation</returns>
        public BtrStatus StepNext(ref Budget commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextStep, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record by physical order.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <returns>The btrieve status code from the psecified operation</returns>
        public BtrStatus StepPrevious(ref Budget commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousStep, ref commonObject);
        }

        #endregion next/previous/first/last/step

        #region private methods

        /// <summary>
        /// Gets the record data as a Budget object, based upon the current
        /// record within the buffer.
        /// </summary>
        /// <returns>A Budget object for the the specified operation.  Empty if fails.</returns>
        private Budget GetRecordData()
        {
            // Builds a Budget from the record currently held in the file buffer. It must be called
            // before the next file operation replaces that buffer.
            var retVal = new Budget { tRecBuffer = _datFile.Record.ValueRaw };
            return retVal;
        }

        /// <summary>
        /// Wrapper for get operations which limits duplicated code.
        /// </summary>
        /// <param name="operation">The get operation which will be executed.</param>
        /// <param name="commonObject">Common object that contains keys to search for, and will be filled in with the record once it is found.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>A Budget object for the the specified operation.  Empty if fails.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            // The caller's buffer is loaded first so key-based reads search on its key fields. The
            // step operations ignore both the buffer contents and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here makes no file call, so _btrStatus keeps the status of the
            // previous operation.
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

                case BtrOpCode.GetNextKey:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPreviousKey:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.GetFirstStep:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.GetLastStep:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.GetNextStep:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.GetPreviousStep:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // On failure the object is cleared so no stale record from an earlier read is left in
            // it. On success it receives the full record read.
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

        #endregion private methods

        #region delete/insert/update/insertorupdate

        /// <summary>
        /// Deletes the Budget fields - finds it using the specified key and then deletes it.
        /// </summary>
        /// <returns>Boolean specifying success/failure.</returns>
        public bool Delete(Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            // First call 'GetEqual' to make sure the record is where it's supposed to be and to grab the bookmark.
            if (Exists(ref commonObject, keyNumber))
            {
                //existing - delete.
                _btrStatus = DeleteLast();
                // Both a missing record and a failed delete return false. _btrStatus then holds
                // the GetEqual status or the delete status respectively.
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts the Budget fields.
        /// </summary>
        /// <param name="commonObject">The record to insert.</param>
        /// <returns>Boolean specifying success/failure.</returns>
        public BtrStatus Insert(ref Budget commonObject)
        {
            // The record buffer takes the caller's values as written. It is copied back only on
            // success, so a failed insert leaves the caller's object unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Insert new Budget Field
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or Updates the Budget fields depending on whether or not they already exist.
        /// Matches on all keys.
        /// </summary>
        /// <param name="commonObject">A common object which will be updated upon read.</param>
        /// <param name="keyNumber">Key number to use. Defaults to the primary key.</param>
        /// <returns>Boolean specifying success/failure.</returns>
        public bool InsertOrUpdate(Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            // Caution!!! - data must passed this way because
            // DEUtility includes a Dispose method within it's
            // Destructor that gets called on an object that's
            // previously been passed by reference!!!
            Budget commonObject2 = new Budget();
            // The buffer is copied before Exists runs, because Exists replaces or clears
            // commonObject's buffer.
            commonObject2.tRecBuffer = commonObject.tRecBuffer;

            // Exists mutates the caller's object. On a hit it is overwritten with the stored
            // record; on a miss it is cleared. It also positions the file on the matching record,
            // which UpdateRecord relies on. The copy taken above keeps the caller's values, so
            // those are what get written.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update
                return (Update(ref commonObject2) == BtrStatus.Success);
            }
            else
            {
                //Insert
                return (Insert(ref commonObject2) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Updates the Budget fields.
        /// </summary>
        /// <param name="commonObject">The record to update.</param>
        /// <returns>Boolean specifying success/failure.</returns>
        public BtrStatus Update(ref Budget commonObject)
        {
            // UpdateRecord acts on the record the file is currently positioned on, so a read of
            // that record must come first. The buffer is copied back only on success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update new Budget Field
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion delete/insert/update/insertorupdate

        #region save/lock/unlock

        /// <summary>
        /// This effectively calls SaveAndLockMulti();
        /// </summary>
        /// <param name="commonObject">Specifies the budget common object to save.</param>
        /// <param name="keyNumber">Specifies the primary key number to use if a keyNumber is not passed in.</param>
        /// <returns>Btrieve status code - see notes on Save().</returns>
        public BtrStatus SaveAndLockMulti(Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleRecordLock);
        }

        /// <summary>
        /// This effectively calls SaveAndLockSingle();
        /// </summary>
        /// <param name="commonObject">Specifies the budget common object to save.</param>
        /// <param name="keyNumber">Specifies the primary key number to use if a keyNumber is not passed in.</param>
        /// <returns>Btrieve status code - see notes on Save().</returns>
        public BtrStatus SaveAndLockSingle(Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleRecordLock);
        }

        /// <summary>
        /// Commits a new or updated record - sets/releases locks.  Primarily meant for use
        /// with the V2.Xp Framework.
        /// This method can lock a single or multiple records.
        /// </summary>
        /// <param name="commonObject">Specifies the budget common object to save.</param>
        /// <param name="keyNumber">Specifies the primary key number to use if a keyNumber is not passed in.</param>
        /// <param name="lockType">Specifies a single or multiple key lock.</param>
        /// <returns>Btrieve error code</returns>
        private BtrStatus Save(Budget commonObject, Int16 keyNumber = _databaseObjectDefaults.KeyNumber.BudgetPrimary, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Invalid is accepted and means save without locking. Any other opcode besides the two
            // lock types is rejected before the record buffer is touched.
            if ((lockType != BtrOpCode.Invalid) && (lockType != BtrOpCode.SingleRecordLock) && (lockType != BtrOpCode.MultipleRecordLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            //update database, lock if specified - generically - regardless of lock type
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save picks update or insert from whatever status the previous call on this object
            // left in _btrStatus. Run a GetEqual (or Exists) on the same record right before it.
            // Success then means the record was found and is positioned for UpdateRecord; any
            // other status leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Locks are taken only on the insert path, and only after a successful insert. The
                // update path takes no lock here. A failed lock can still throw
                // RecordLockedException, even though the insert has already been committed.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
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

        /// <summary>
        /// Locks all records matching the keys specified in the CommonObject.
        /// Fills out the Bookmark element in the CommonObject with the record's address, 
        /// so that you'll be able to unlock the record via the UnlockMultiRecord() method.
        /// NOTE: ONLY SUPPORTS keyNumber values of 1 through 4.
        /// </summary>
        /// <param name="commonObject">The object to match key values off of while locking.</param>
        /// <param name="keyNumber">Specifies the key number to use to lock the records by.</param>
        /// <returns>Boolean specifying success.</returns>
        /// <exception cref="RecordLockedException">Thrown if record is locked already.</exception>
        public bool LockMultiRecord(ref Budget commonObject, Int16 keyNumber)
        {
            // The buffer is copied back before the lock check, so commonObject reflects the buffer
            // even when RecordLockedException is thrown.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict becomes an exception rather than a false return. False means some
            // other failure status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the record matching the keys specified in the CommonObject.
        /// Fills out the Bookmark element in the CommonObject with the record's address, 
        /// so that you'll be able to unlock the record via the UnlockSingleRecord() method.
        /// </summary>
        /// <param name="commonObject">The object to match key values off of while locking.</param>
        /// <param name="keyNumber">Specifies the key number to use to find the record in the file.</param>
        /// <returns>Boolean specifying success.</returns>
        /// <exception cref="RecordLockedException">Thrown if record is locked already.</exception>
        public bool LockSingleRecord(ref Budget commonObject, Int16 keyNumber)
        {
            // Same order as the multi-record lock: load keys, lock, copy the buffer back, then
            // check for a conflict.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record already held elsewhere throws. Only other failures are reported as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Success);
        }

        #endregion save/lock/unlock
    }
}
