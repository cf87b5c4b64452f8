using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Expense Data Access Layer Component
    /// </summary>
    public class ExpenseDALC : _BaseDALC
    {
        #region --- Constructors ---

        /// <summary>
        /// Expense Data Access Layer Component Constructor
        /// </summary>
        public ExpenseDALC()
            : base()
        {
            // Do nothing.
        }

        /// <summary>
        /// Expense Data Access Layer Component Constructor;
        /// Opens the database.
        /// </summary>
        /// <param name="datFileName">Fully qualified path and name of the .dat file to be opened.</param>
        /// <param name="userId">String representing the user id opening the file.  [Optional]  Default is " ".</param>
        /// <param name="enableTimestamp">Specify whether or not to allow saving of the timestamp.  [Optional]  Default is 'true'.</param>
        /// <param name="accessMode">Specify the access mode in which to open the file.  [Optional]  Default is 'Normal' mode.</param>
        /// <param name="cacheTimeout">Specify the caching timeout in seconds.  Set value to 'null' to disable caching or -1 to defer to the registry value (default).</param>
        /// <param name="systemId">Specify the ID of the system opening this file.  [Optional]  Default is " ".</param>
        /// <exception cref="System.IO.FileNotFoundException">The specified file could not be found on this system.</exception>
        /// <exception cref="System.IO.IOException">The specified file could not be opened, see LastStatus for details.</exception>
        public ExpenseDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
            : this()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound gets its own exception type; every other failure becomes an IOException
            // carrying the status name.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // The file has been opened successfully
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region --- Methods ---

        #region --- Base Methods ---

        /// <summary>
        /// Open DAT File
        /// </summary>
        /// <returns>Btrieve status code.</returns>
        /// <exception cref="System.IO.FileNotFoundException">The specified file was not found on this system.</exception>
        /// <exception cref="System.IO.IOException">The specified file could not be opened, see return code for details.</exception>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is stored in _btrStatus as well as returned, because the constructor's
            // switch reads the field rather than the return value.
            _btrStatus = OpenFile(
                datFileName,
                accessMode,      // Access Mode
                cacheTimeout,    // Cache Timeout Override Value
                enableTimestamp, // Enable Timestamp Value
                userId,          // User ID
                systemId,        // SystemID
                146,             // Cleanup Process Timeout - Protocol
                154,             // Cleanup Process Timeout - Open
                158,             // Cleanup Process Timeout - Close
                -1,              // Disable Cleanup Timeout After This Number Of Seconds Of Operation
                165,             // Owner Process Name List - Protocol
                173,             // Owner Process Name List - Open
                177,             // Owner Process Name List - Close
                -1               // UUID Process Name List
);
            return _btrStatus;
        }

        #region --- Get Methods ---

        /// <summary>
        /// Determine if record exists
        /// </summary>
        /// <param name="commonObject">Common object containing key values.</param>
        /// <param name="keyNumber">Key number to use for searching.  [Optional]  Default value is Primary Key (keyNumber = 0).</param>
        /// <returns>True if record was found; otherwise, false.</returns>
        public bool Exists(ref Expense commonObject, short keyNumber = 0)
        {
            // This is a full GetEqual, not a pure check. It moves the file position and replaces
            // or clears commonObject's buffer.
            return Get(ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Get the equal to record from the key specified.
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>True if operation was successful; otherwise, false.</returns>
        public bool Get(ref Expense commonObject, short keyNumber = 0)
        {
            // Any status other than Success counts as false, so a read error looks the same as a
            // missing record.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }
        
        /// <summary>
        /// Get the equal to record from the key specified.
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetEqual(ref Expense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Get the first record for this key.
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetFirst(ref Expense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Get the record greater than the key specified.
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetGreater(ref Expense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// GetGreaterOrEqual
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetGreaterOrEqual(ref Expense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Get the last record for this key.
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetLast(ref Expense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Get the record less than the key specified.
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetLess(ref Expense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// GetLessOrEqual
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetLessOrEqual(ref Expense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a list of records keyed by key number specified.
        /// </summary>
        /// <param name="commonObject">Common object containing key values.  [Optional]  Default value is 'null'.  This parameter is ignored in cases where keyNumber is specified as -1.</param>
        /// <param name="keyNumber">Key number to use for searching; -1 = non-indexed search.</param>
        /// <returns>Generic list of objects retrieved.</returns>
        public List<Expense> GetList(Expense commonObject, short keyNumber)
        {
            // Validate parameters
            if (keyNumber < -1)
            {
                // -1 is accepted and means a full scan, and commonObject may then be null. Any
                // other key number requires commonObject.
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            
            // Create the list to be returned
            List<Expense> ExpenseList = new List<Expense>();

            bool includeInSearchResults = true;

            // Position cursor at the first or greater record in this key.
            if (keyNumber == -1)
            {
                // With -1 every record is read in key 0 order from the first.
                // includeInSearchResults never turns false on this path, so the whole file is
                // returned and commonObject is not used.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The buffer set above supplies the key values. The cursor lands on the first
                // record whose key is greater than or equal to them. That record may not match,
                // and then the checks below stop the scan with an empty list.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Enumerate the collection
            while (_btrStatus == BtrStatus.Success)
            {
                // tCommonRecord is only used to compare fields; the objects added to the list come
                // from GetRecordData.
                using (Expense tCommonRecord = new Expense())
                {
                    tCommonRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            ExpenseList.Add(GetRecordData());
                            break;

                        // Search by Expense Date + Sequence
                        case 0:
                            // All comparisons ignore surrounding spaces and letter case, so " ab "
                            // matches "AB".
                            if (tCommonRecord.ExpenseDate.Trim().ToUpper() == commonObject.ExpenseDate.Trim().ToUpper())
                            {
                                // Sequence narrows the date match only when given. A blank or
                                // all-space Sequence returns every record on that date. A set one
                                // keeps only that sequence, and the first record with another
                                // sequence ends the scan rather than being skipped.
                                if (tCommonRecord.Sequence.Trim().ToUpper() != commonObject.Sequence.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Sequence.Trim()))
                                {
                                    includeInSearchResults = false;
                                }
                                else
                                {
                                    ExpenseList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                includeInSearchResults = false;
                            }
                            break;

                        // Search by Invoice Date
                        case 1:
                            if (tCommonRecord.InvoiceDate.Trim().ToUpper() == commonObject.InvoiceDate.Trim().ToUpper())
                            {
                                ExpenseList.Add(GetRecordData());
                            }
                            else
                            {
                                includeInSearchResults = false;
                            }
                            break;

                        // Search by Account ID
                        case 2:
                            if (tCommonRecord.AccountID.Trim().ToUpper() == commonObject.AccountID.Trim().ToUpper())
                            {
                                // Same pattern for key 2. A blank ExpenseDate returns every record
                                // for the account. A set one stops the scan at the first record of
                                // that account whose date differs.
                                if (tCommonRecord.ExpenseDate.Trim().ToUpper() != commonObject.ExpenseDate.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ExpenseDate.Trim()))
                                {
                                    includeInSearchResults = false;
                                }
                                else
                                {
                                    ExpenseList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                includeInSearchResults = false;
                            }
                            break;
                        case 3:
                            if (tCommonRecord.PONum.Trim().ToUpper() == commonObject.PONum.Trim().ToUpper())
                            {
                                ExpenseList.Add(GetRecordData());
                            }
                            else
                            {
                                includeInSearchResults = false;
                            }
                            break;

                        // Key numbers above 3 throw only once a record has been read. If
                        // positioning fails first, the method returns an empty list without
                        // throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get the next record
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // The flag is never reset, so the first record that fails the match ends the list.
                // This relies on GetGreaterOrEqual and GetNext walking the key in order, so
                // records sharing the searched value sit together. The break is only checked after
                // a successful read; a failed read ends the loop through the while condition.
                if (_btrStatus == BtrStatus.Success)
                {
                    if (!includeInSearchResults)
                    {
                        // no more records to display.
                        break;
                    }
                }
            }

            // Return the object
            return ExpenseList;
        }

        /// <summary>
        /// GetNext
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetNext(ref Expense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetPrevious
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetPrevious(ref Expense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Goes to the book mark
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GoToBookMark(ref Expense commonObject)
        {
            // Make sure a bookmark has been set
            if (_datFile.BookmarkIsSet)
            {
                // Reads the bookmarked record by its saved position and the key it was taken on.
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
            else
            {
                // Without a bookmark nothing is read and commonObject is left untouched.
                _btrStatus = BtrStatus.BookmarkNotSet;
                return _btrStatus;
            }
        }
        
        /// <summary>
        /// StepFirst
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus StepFirst(ref Expense commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }
        
        /// <summary>
        /// StepLast
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus StepLast(ref Expense commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }
        
        /// <summary>
        /// StepNext
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus StepNext(ref Expense commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }
        
        /// <summary>
        /// StepPrevious
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus StepPrevious(ref Expense commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion Get Methods

        #region --- Helper Methods ---

        /// <summary>
        /// Builds a new Expense from the buffer the last file operation left in _datFile. Call it
        /// only right after a successful read.
        /// </summary>
        private Expense GetRecordData()
        {
            Expense tCommonObject = new Expense();
            tCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tCommonObject;
        }

        /// <summary>
        /// Execute the provided Btrieve Operation GetXXX statement on the data file.
        /// </summary>
        /// <param name="operation">Btrieve operation code.</param>
        /// <param name="commonObject">Common Object containing data.</param>
        /// <param name="keyNumber">Key number to use for searching.  [Optional]  Default value is 0.</param>
        /// <returns>Btrieve Status Code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Expense commonObject, short keyNumber = 0)
        {
            // Set the underlying data file contents
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Execute Get Operation...
            switch(operation)
            {
                // The buffer set above carries the key values these key-based gets search from.
                case BtrOpCode.GetEqual:         _btrStatus = _datFile.GetEqual(keyNumber);         break;
                case BtrOpCode.GetFirst:         _btrStatus = _datFile.GetFirst(keyNumber);         break;
                case BtrOpCode.GetGreater:       _btrStatus = _datFile.GetGreater(keyNumber);       break;
                case BtrOpCode.GetGreaterOrEqual:_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);break;
                case BtrOpCode.GetLast:          _btrStatus = _datFile.GetLast(keyNumber);          break;
                case BtrOpCode.GetLess:          _btrStatus = _datFile.GetLess(keyNumber);          break;
                case BtrOpCode.GetLessOrEqual:   _btrStatus = _datFile.GetLessOrEqual(keyNumber);   break;
                case BtrOpCode.GetNext:          _btrStatus = _datFile.GetNext(keyNumber);          break;
                case BtrOpCode.GetPrevious:      _btrStatus = _datFile.GetPrevious(keyNumber);      break;
                // Step operations move in physical order and take no key, so keyNumber is ignored
                // for them.
                case BtrOpCode.StepFirst:        _btrStatus = _datFile.StepFirst();                 break;
                case BtrOpCode.StepLast:         _btrStatus = _datFile.StepLast();                  break;
                case BtrOpCode.StepNext:         _btrStatus = _datFile.StepNext();                  break;
                case BtrOpCode.StepPrevious:     _btrStatus = _datFile.StepPrevious();              break;
                
                // Codes not listed run nothing. _btrStatus keeps its prior value, and the step
                // below fills or clears commonObject according to it.
                default:
                    break;
            }

            // Any failure clears the caller's object, so a miss never leaves earlier data behind.
            // A success replaces the buffer with the record as stored, including fields the key
            // lookup did not supply.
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
        
        #endregion Helper Methods
        
        #endregion Base Methods
        
        #region --- General Methods ---

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>True if successful; otherwise, false.</returns>
        public bool Delete(Expense commonObject, short keyNumber = 0)
        {
            // First, see if the record exists, return the key path established.
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs directly after the GetEqual inside Exists, which leaves the file positioned
                // on the record. Nothing may touch the file in between. On a miss commonObject has
                // already been cleared; on a hit it holds the stored record.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Inserts a Btrieve Record
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus Insert(ref Expense commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            
            if (_btrStatus == BtrStatus.Success)
            {
                // Success copies back the buffer as the file left it after the insert. On failure
                // commonObject is left as passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            
            return _btrStatus;
        }
        
        /// <summary>
        /// Insert/Update Record
        /// </summary>
        /// <param name="commonObject">Child Common Object</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>True if operation was successful; otherwise, false.</returns>
        public bool InsertOrUpdate(Expense commonObject, short keyNumber = 0)
        {
            Expense tCommonObject = new Expense();
            tCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // tCommonObject took the buffer before this call because Exists replaces
            // commonObject's buffer with the stored record, or clears it on a miss. The caller's
            // object therefore ends up holding the stored record or a cleared one, not its edits.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes at the position the GetEqual inside Exists just established, so no
                // other file operation may run in between.
                return (Update(ref tCommonObject) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref tCommonObject) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Save record with a multi-lock - typically for new records
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus SaveAndLockMulti(Expense commonObject, short keyNumber = 0)
        {
            // The lock type only matters when Save inserts. If the previous operation succeeded,
            // Save updates and takes no lock at all.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiLock);
        }

        /// <summary>
        /// Save record with a single lock - typicallly for existing records
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus SaveAndLockSingle(Expense commonObject, short keyNumber = 0)
        {
            // Same as SaveAndLockMulti: no lock is taken when the previous status leads Save to
            // update.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleLock);
        }

        /// <summary>
        /// Update Btrieve Record (Record must be locked prior to this method being called)
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus Update(ref Expense commonObject)
        {
            // Set record data and update the file (set key for this operation to -1 to determine key from physical data record)
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            // Update the record data to reflect any changes as a result of the Btrieve Operation
            if (_btrStatus == BtrStatus.Success)
            {
                // On failure commonObject keeps its own buffer, unlike the get operations, which
                // clear it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Save Record
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <param name="keyNumber">Key number to specify key to save if in DAL w/ DataSource == null</param>
        /// <param name="lockType">Specify the type of lock (single, multi, none) used for GetEqualWithSingleLock or GetEqualWithMultiLock.  Use null to use a simple get without a lock (equivalent to non-locking get operation).</param>
        /// <returns>Btrieve status code.</returns>
        /// <exception cref="System.ArgumentNullException">This argument cannot contain a 'null' value.</exception>
        /// <exception cref="System.ArgumentException">This argument must have a value specified.</exception>
        private BtrStatus Save(Expense commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Validate parameters...
            if (
                lockType != BtrOpCode.None &&
                lockType != BtrOpCode.GetEqualWithSingleLock &&
                lockType != BtrOpCode.GetEqualWithMultiLock
                )
            {
                // Only None and the two GetEqual lock codes are accepted; None saves without
                // locking.
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            // Set record data and update the file (set key for this operations to -1 to determine key from physical data record)
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Use specified save operation
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                
                // We need lock the primary key to mimic the get equal w/ single record lock
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock is taken only after a successful insert, on the record just
                    // written. Its status replaces the insert's in _btrStatus, so a failed lock
                    // makes Save report failure even though the record was inserted. A lock
                    // conflict throws RecordLockedException out of Save.
                    switch(lockType)
                    {
                        case BtrOpCode.GetEqualWithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualWithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Lock a record using the 'LockMulti' method - will throw an exception if an error Btrieve error occured OTHER than locking conflict (spin-lock)
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>True if successful; otherwise, false.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Objects.RecordLockedException">The requested record or file was locked and could not be updated at the moment.</exception>
        public bool LockMultiRecord(ref Expense commonObject, short keyNumber)
        {
            // Attempt to lock the record...
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the outcome, so after a failed lock commonObject
            // holds whatever the file buffer then contains. _btrStatus is set before the throw, so
            // the lock status stays readable after RecordLockedException.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Raise this exception here so it can be dismissed silently elsewhere...
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            // Errors other than a lock conflict return false rather than throwing.
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Lock a record using the 'LockSingle' method - will throw an exception if an error Btrieve error occured OTHER than locking conflict (spin-lock)
        /// </summary>
        /// <param name="commonObject">Common Object</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>True if successful; otherwise, false.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Objects.RecordLockedException">The requested record or file was locked and could not be updated at the moment.</exception>
        public bool LockSingleRecord(ref Expense commonObject, short keyNumber)
        {
            // Attempt to lock the record...
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // As in LockMultiRecord, the buffer is copied back on any outcome and _btrStatus is
            // set before a lock conflict throws.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Raise this exception here so it can be dismissed silently elsewhere...
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            // Errors other than a lock conflict return false rather than throwing.
            return (_btrStatus == BtrStatus.Success);
        }
        
        #endregion General Methods
        
        #endregion Methods
    }
}
