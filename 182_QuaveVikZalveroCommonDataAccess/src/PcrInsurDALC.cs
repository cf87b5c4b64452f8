using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one data file of PcrInsur records. Every operation stores its outcome in _btrStatus,
    /// and Save reads that value to decide between update and insert, so the order of calls on one
    /// instance matters.
    /// </summary>
    public class PcrInsurDALC : _BaseDALC
    {
        #region Constructor/Destructor

        public PcrInsurDALC()
        {}

        /// <summary>
        /// Opens a DAT file.
        /// </summary>
        /// <param name="datFileName">File to open.</param>
        /// <param name="accessMode">Sharing mode.</param>
        /// <param name="cacheTimeout">(Optional) The cache timeout.</param>
        /// <param name="enableTimestamp">(Optional) True to enable, false to disable the timestamp.</param>
        /// <param name="userId">(Optional) Identifier for the user.</param>
        /// <param name="systemId">(Optional) Identifier for the system.</param>
        /// <exception cref="System.IO.FileNotFoundException">Could not find DAT file.</exception>
        /// <exception cref="System.IO.IOException">unable to open file</exception>
        public PcrInsurDALC(string datFileName, 
                        string userId = " ", 
                        bool enableTimestamp = true, 
                        BtrFileMode accessMode = BtrFileMode.Normal, 
                        int cacheTimeout = -1, 
                        string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file raises FileNotFoundException. Any other status except NoError raises
            // IOException with the status in the message, so a constructed instance always has an
            // open file.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    //good to continue
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructor/Destructor

        #region File Interaction Methods

        /// <summary>
        /// Opens a DAT file.
        /// </summary>
        /// <param name="datFileName">Name of the file to open.  Directory defined with call to InitializePath or used default directory.</param>
        /// <param name="accessMode">BtrFileMode.Normal = Multi-user, BtrFileMode.Exclusive = Single-user, BtrFileMode.ReadOnly = File is read only.</param>
        /// <param name="cacheTimeout">For use with versioned files only.  Seconds to cache current record information.  -1 = no timeout, 0 = cache disabled.</param>
        /// <param name="enableTimestamp">True to enable version control on this file.  Must specify UserId and SystemId with version control enabled.</param>
        /// <param name="userId">Identifier for use with version control and data import.</param>
        /// <param name="systemId">Identifier for use with version control and data import.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
         public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments are passed through unchanged on every open of this file
            // type.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 323, 331, 335, -1, 342, 350, 354, -1);
            return _btrStatus;
        }
          #endregion File Interaction Methods

        #region Get Single Records Methods

        /// <summary>
        /// Returns result of getting record specified in fileVariable.
        /// Value will be set based on results, true = record found (zero)/false = no record found (greater than zero).
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>true if it succeeds, false if it fails.</returns>
        public bool Exists(ref PcrInsur commonObject, short keyNumber = 0)
        {
            // This has the same side effects as Get: the object is replaced by the stored record
            // when found and cleared when not.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns result of getting record specified in fileVariable.
        /// Value will be set based on results, true = record found (zero)/false = no record found (greater than zero).
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>true if it succeeds, false if it fails.</returns>
        public bool Get(ref PcrInsur commonObject, short keyNumber = 0)
        {
            // The bool hides the actual status. Read _btrStatus to tell not-found from other
            // errors.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Get a record specified in fileVariable.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GetEqual(ref PcrInsur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record in the file matching the parameters already set on the file variable (using a FileVariable key match).
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GetFirst(ref PcrInsur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record greater than the record specified in fileVariable.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GetGreater(ref PcrInsur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record greater than or equal the record specified in fileVariable.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GetGreaterOrEqual(ref PcrInsur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater_Or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the last record in the file matching the parameters already set on the file variable (using a FileVariable key match).
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GetLast(ref PcrInsur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record less than the record specified in fileVariable.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GetLess(ref PcrInsur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record less than or equal the record specified in fileVariable.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GetLessOrEqual(ref PcrInsur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less_Or_Equal, ref commonObject, keyNumber);
        }

        #endregion

        #region Get multiple records methods

        /// <summary>
        /// Gets A list of records in a defined sort order; however, the function can support '-1'.
        /// </summary>
        /// <param name="commonObject">The initialized object (the function will compare all entries to it's values).</param>
        /// <param name="keyNumber">The key number to use with the filter; or can be a negative one.  If negative one, the list will be created in the physical order of the file.  When 0 will list the data filtering on the first key of the file.  Other key numbers are not supported.  Upper and lower case are ignored.</param>
        /// <returns>A List of the objects that match the search parameters.  Not the case sensitive; that is one of the factors that set this function apart from a normal "GetEqual".  Returns an empty list if no record matches.</returns>
        /// <exception cref="System.ArgumentNullException">Invalid commonObject parameter</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The key number must not be less than negative one</exception>
        public List<PcrInsur> GetList(PcrInsur commonObject, short keyNumber)
        {
            // -1 is the only negative key accepted. Keys above 0 pass this check and are rejected
            // inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<PcrInsur> returnObject = new List<PcrInsur>();
            bool getNextRec = true;

            // With -1 no filtering is done and commonObject is never read, so it may be null. The
            // walk still navigates by key 0 from its first entry.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                { throw new ArgumentNullException("commonObject"); }

                // The filter object's buffer supplies the start key. Records are read from the
                // first one whose key is equal or greater.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError)
            {
                using (PcrInsur currentRecord = new PcrInsur())
                {
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            {
                                PcrInsur insert = GetRecordData();
                                returnObject.Add(insert);
                            }
                            break;
                        case 0:
                            // Matching ignores case and surrounding spaces. A blank seq on the
                            // filter object accepts every seq under the same pcrNum. The scan
                            // stops at the first pcrNum or seq mismatch rather than skipping it,
                            // so only records lying next to each other in key order from the start
                            // position are returned.
                            if (currentRecord.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper())
                            {
                                if (currentRecord.seq.Trim().ToUpper() != commonObject.seq.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.seq.Trim()))
                                { getNextRec = false; }
                                else
                                {
                                    PcrInsur insert = GetRecordData();
                                    returnObject.Add(insert);
                                }
                            }
                            else
                            { getNextRec = false; }
                            break;
                        default:
                            // This is reached only after a record has been read. For a key other
                            // than -1 or 0, an empty file or no record at or after the start key
                            // returns an empty list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                if (keyNumber == -1)
                {
                    // Physical-list mode keeps moving along key 0, matching the GetFirst call
                    // above.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // By here the cursor has already moved past the mismatching record. When that move
                // fails, the loop ends on its own condition instead.
                if ((_btrStatus == BtrStatus.NoError) && (getNextRec == false))
                {
                    break;
                }
            }
            return returnObject;
        }

        #endregion Get multiple records methods

        #region Positional retrieval methods

        /// <summary>
        /// Get the next record in the file matching the parameters already set on the file variable (using a FileVariable key match).
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GetNext(ref PcrInsur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the previous record in the file matching the parameters already set on the file variable (using a FileVariable key match).
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">(Optional)  The key number to navigate by when executing the Btrieve or.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GetPrevious(ref PcrInsur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the record to where the last bookmark set in DATFiles points to.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus GoToBookMark(ref PcrInsur commonObject)
        {
            // Without a bookmark the file is not touched and the object keeps its values. The call
            // just reports UseOfUnBookMarked.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A successful jump uses the key saved with the bookmark, so later GetNext or
                    // GetPrevious calls follow that key.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                { commonObject.tClearRec(); }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.UseOfUnBookMarked;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Step the first record in the file.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus StepFirst(ref PcrInsur commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject);
        }

        /// <summary>
        /// Step the last record in the file.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus StepLast(ref PcrInsur commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject);
        }

        /// <summary>
        /// Step the next record in the file.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus StepNext(ref PcrInsur commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject);
        }

        /// <summary>
        ///  Step the previous record in the file.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus StepPrevious(ref PcrInsur commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject);
        }

        #endregion Positional retrieval methods

        #region Support method for get operations

        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns>Returns the create class with the record data assigned from the Btrieve Record.</returns>
        private PcrInsur GetRecordData()
        {
            PcrInsur currentRecord = new PcrInsur();
            currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return currentRecord;
        }

        /// <summary>
        /// Executes the get operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Returns the status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrInsur commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first makes its key fields the search value for the Get
            // operations. The Step operations do not use a key and ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.Get_Greater_Or_Equal:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.Get_Less_Or_Equal:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Get_Previous:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.Step_First:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.Step_Last:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.Step_Next:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.Step_Previous:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // On any failure the object is cleared, so the key values it held before the call are
            // lost. Callers must reload them before retrying.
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
        #endregion Support method for get operations

        #region File Update Methods

        /// <summary>
        /// Deletes the specified commonObject.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Returns a Boolean value indicating if the record was deleted.</returns>
        public bool Delete(PcrInsur commonObject, short keyNumber = 0)
        {
            // Exists must run first so that the matching record is the current one when DeleteLast
            // runs. If no record matches, nothing is deleted and false is returned without
            // touching _btrStatus further.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.NoError;
            }

            return false;
        }

        /// <summary>
        /// Insert a record with data from the record buffer of the common object.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        public BtrStatus Insert(ref PcrInsur commonObject)
        {
            // The buffer is copied back only on success. On failure the object keeps the values
            // the caller supplied.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record depending on the existance of the supplied common object.  NOTE: This function does not handle file locking.
        /// </summary>
        /// <param name="commonObject">The initialized object (the function will compare all entries to it's values).</param>
        /// <param name="keyNumber">(This parameter is optional, when not needed, use a '0'; data file will default to '0').  The key number to use with the filter.  Normally 0 or 1.</param>
        /// <returns>True if the insert or update succeeded, false otherwise.</returns>
        /// <remarks>The common object must be fully populated in order for the function to operate correctly.</remarks>
        public bool InsertOrUpdate(PcrInsur commonObject, short keyNumber = 0)
        {
            //create a new object copy of passed in object to use with operations
            //  needed to make sure passed in object was populated
            PcrInsur tempCommonObject = new PcrInsur();
            // Exists below overwrites commonObject with the stored record on a hit and clears it
            // on a miss. The copy keeps the caller's values so that they, and not the lookup
            // result, are written by Update or Insert.
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record that Exists just positioned on, so no other file
                // operation may come between the two.
                return (Update(ref tempCommonObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempCommonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Wrapper method around save that will pass LockType.Multi enum to save method.
        /// </summary>
        /// <returns>Returns status of save operation.</returns>
        /// <remarks>Single user lock will lock only the current record.   Multi user lock will lock all related records.
        /// Single user lock will prevent writing to the related records, Multi user lock will prevent access</remarks>
        public BtrStatus SaveAndLockMulti(PcrInsur commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Lock_Multi_Record);
        }

        /// <summary>
        /// Wrapper method around save that will pass LockType.Single enum to save method.
        /// </summary>
        /// <returns>Returns status of save operation.</returns>
        /// <remarks>Single user lock will lock only the current record.   Multi user lock will lock all related records.
        /// Single user lock will prevent writing to the related records, Multi user lock will prevent access</remarks>
        public BtrStatus SaveAndLockSingle(PcrInsur commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Lock_Single_Record);
        }

        /// <summary>
        /// Updates the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Returns a status code indicating the outcome of the Btrive operation.</returns>
        public BtrStatus Update(ref PcrInsur commonObject)
        {
            // On failure the object keeps the caller's values and the stored record is left as the
            // engine reports in _btrStatus.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Update if the last operation succeeded, else insert.
        /// </summary>
        /// <param name="commonObject">The initiated object that you want to save.</param>
        /// <param name="keyNumber">This parameter is optional, when not needed, use a '0'; data file will default to '0'.  The key number to use with the filter.  Normally 0 or 1.</param>
        /// <param name="lockType">(Optional) Single record lock or multiple record lock.</param>
        /// <returns>Enum identifying the last btrieve error received.</returns>
        private BtrStatus Save(PcrInsur commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Reset)
        {
            // Reset means no lock. Any other opcode is rejected before the file is touched.
            if (lockType != BtrOpCode.Reset && lockType != BtrOpCode.Lock_Multi_Record && lockType != BtrOpCode.Lock_Single_Record)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on the status left by the previous call
            // on this instance. A successful get just before leads to an update of the current
            // record. Any failure, including a not-found, leads to an insert, so a Save without a
            // fresh lookup acts on stale state.
            if (_btrStatus == BtrStatus.NoError)
            { 
                _btrStatus = _datFile.UpdateRecord(-1); 
            }
            else
            { 
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Lock_Single_Record:
                            // The lock call overwrites _btrStatus, so after a successful insert
                            // Save returns the lock's status, not the insert's. The bool result is
                            // dropped here; a busy record surfaces as a RecordLockedException
                            // thrown from the lock method.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Lock_Multi_Record:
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
        /// Locks all records in file until currently locked record is unlocked.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if it succeeds, false if it fails.</returns>
		public bool LockMultiRecord(ref PcrInsur commonObject, short keyNumber)
		{
            // The buffer is copied back before the lock check, so the object holds whatever the
            // engine returned even when the exception is thrown.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict is reported by exception, not by the return value. False means some
			// other non-zero status.
			if (RecordWasLocked)
			{
			    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}

        /// <summary>
        /// Locks the current record.
        /// </summary>
        /// <param name="commonObject">The common obect to contol the datafile access.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if it succeeds, false if it fails.</returns>
		public bool LockSingleRecord(ref PcrInsur commonObject, short keyNumber)
		{
            // The buffer is copied back before the lock check, so the object holds whatever the
            // engine returned even when the exception is thrown.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict is reported by exception, not by the return value. False means some
			// other non-zero status.
			if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
			return _btrStatus == BtrStatus.NoError;
		}

        #endregion File Update Methods
    }

}
