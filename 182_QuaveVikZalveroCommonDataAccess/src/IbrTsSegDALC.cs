using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///      Data access layer for TS Segment validation table.
    /// </summary>
    /// <example>
    ///     <!--
    ///     [EXAMPLE:Create]
    ///     -->
    ///     <code language="C#" title="Creating a new empty IBR Validation Segment instance">
    /// // Create a new empty IBR Incident Validation Segment object
    /// IbrTsSegDALC ibrTsSegDALC = new IbrTsSegDALC();
    /// 
    /// // Open file using standard options.  This ensures the timestamps and other features are kept updated.
    /// ibrTsSegDALC.OpenFile(@"C:\DATA\SUPPORT\ibrtsseg.dat");
    /// 
    /// IbrTsSeg ibrTsSeg = new IbrTsSeg();
    /// ibrTsSegDALC.GetFirst(ref ibrTsSeg);
    /// 
    /// if (!ibrTsSeg.IsEmpty())
    ///    {
    ///    Console.WriteLine("A Ts seg record was retreived.");
    ///    }
    ///else
    ///    {
    ///    ibrTsSeg = new IbrTsSeg();
    ///    Console.WriteLine("No records were found. Assigning a new one with some default values.");
    ///    ibrTsSeg.SegmentLevel = "1";
    ///    ibrTsSeg.SegmentSequence = "1";
    ///    ibrTsSeg.ValidationTable = "dataItemCode";
    ///    ibrTsSeg.ValidationKey = "PointsOffensePointOfEntry";
    ///    }
    /// </code>
    /// <!--
    /// [EXAMPLE:Create]
    /// 
    /// [EXAMPLE:Save]
    /// -->
    /// <code language="C#" title="Save a IBR Ts Seg object instance">
    ///
    ///using (IbrTsSegDALC ibrTsSegDALC = new IbrTsSegDALC(@"C:\DATA\SUPPORT\ibrtsseg.dat"))
    ///{
    ///   using(IbrTsSeg tmpIbrTsSeg = new IbrTsSeg())
    ///   {
    ///        tmpIbrTsSeg.SegmentLevel = "1";
    ///        tmpIbrTsSeg.SegmentSequence = "1";
    ///        tmpIbrTsSeg.ValidationTable = "DataItemCode";
    ///        tmpIbrTsSeg.ValidationKey = "PointsOffensePointOfEntry";
    ///        if (!ibrTsSegDALC.InsertOrUpdate(tmpIbrTsSeg))
    ///        {
    ///            throw new ApplicationException("There was a problem saving the ibr Ts Seg");
    ///        }
    ///    }
    ///}
    ///     </code>
    /// <!--
    /// [EXAMPLE:Save]
    /// -->
    /// </example>
    public class IbrTsSegDALC : _BaseDALC
    {
        //
        // Constructors
        //

        /// <summary>
        /// Constructor that does not automatically open a Btrieve file.
        /// </summary>
        public IbrTsSegDALC()
        {
        }

        /// <summary>
        /// Constructor that automatically opens the Btrieve file specified.
        /// Use the _BaseDALC.LastStatus property to verify if the file was
        /// opened successfully.
        /// </summary>
        /// <param name="datFileName">ibrTsSeg filename (with full path)</param>
        /// <param name="accessMode">Btrieve file open mode</param>
        /// <param name="cacheTimeout">Seconds to cache file for when the same instance is reopened.  -1 = no caching</param>
        /// <param name="enableTimestamp">Enable updates to the timestamp in the header?</param>
        /// <param name="userId">ID of user using object instance</param>
        /// <param name="systemId">ID of the machine in use using object instance</param>
        public IbrTsSegDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {

            // Unlike the parameterless constructor, this one turns a failed open into an
            // exception: FileNotFoundException for a missing file, and IOException carrying the
            // status for any other failure.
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

        #region  Methods
        //
        // Methods
        //

        /// <summary>
        /// Open a Btrieve file.
        /// </summary>
        /// <param name="datFileName">ibrTsSeg filename (with full path)</param>
        /// <param name="accessMode">Btrieve file open mode</param>
        /// <param name="cacheTimeout">Seconds to cache file for when the same instance is reopened.  -1 = no caching</param>
        /// <param name="enableTimestamp">Enable updates to the timestamp in the header?</param>
        /// <param name="userId">ID of user using object instance</param>
        /// <param name="systemId">ID of the machine in use using object instance</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored in _btrStatus because the constructor's switch reads it from
            // there after this call.
            return _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
        }

        /// <summary>
        /// Determines if a record already exists in the file given a common.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns> True if exits, otherwise false</returns>
        public bool Exists(ref IbrTsSeg commonObject, short keyNumber = 0)
        {
            // A hit overwrites commonObject with the stored record and a miss clears it, so pass a
            // copy if the caller's own values are still needed.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a single record from the file given the values contained in a common.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state
        /// with the exception of the status code and key values.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>True if the Get was successful, otherwise false. Check Last Status property on the DALC object for detailed status of Get operation.</returns>
        public bool Get(ref IbrTsSeg commonObject, short keyNumber = 0)
        {

            // Any status other than NoError yields false, not only a missing record, and the
            // detail stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);

        }


        /// <summary>
        /// Retrieves a single record from the file given the values contained in a common.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state
        /// with the exception of the status code and key values.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Status of Get operation.</returns>
        public BtrStatus GetEqual(ref IbrTsSeg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record from the file using the first record via the keyPath specified.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Status of GetFirst operation</returns>
        public BtrStatus GetFirst(ref IbrTsSeg commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

        }

        /// <summary>
        /// Retrieves a single record from the file after the record that contains the specified common.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Status of GetGreater operation</returns>
        public BtrStatus GetGreater(ref IbrTsSeg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record from the file equal to or after the record that contains the specified common.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Status of GetGreaterOrEqual operation</returns>
        public BtrStatus GetGreaterOrEqual(ref IbrTsSeg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record from the file using the last record via the keyPath specified.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Status of GetLast operation</returns>
        public BtrStatus GetLast(ref IbrTsSeg commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

        }

        /// <summary>
        /// Retrieves a single record from the file before the record that contains the specified common.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Status of GetLess operation</returns>
        public BtrStatus GetLess(ref IbrTsSeg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record from the file before or equal to the record that contains the specified common.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Status of GetLessOrEqual operation</returns>
        public BtrStatus GetLessOrEqual(ref IbrTsSeg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of records based on the index and common object
        /// provided.
        /// </summary>
        /// <param name="commonObject">A populated IbrTsSeg instance.</param>
        /// <param name="keyNumber">0 or -1, where -1 gets a full
        /// list.</param>
        /// <returns>A generic list of IbrTsSeg objects.</returns>
        public List<IbrTsSeg> GetList(IbrTsSeg commonObject, short keyNumber)
        {
            // Check the index argument.
            if (keyNumber < -1)
            {
                // Values below -1 are rejected before any file access.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Generic list to return.
            List<IbrTsSeg> list = new List<IbrTsSeg>();

            // A flag indicating whether or not to record is valid.
            bool validRecord = true;

            // A keyNumber of -1 reads every record in key 0 order with no filter, so commonObject
            // is not used and may be null.
            if (keyNumber == -1)
            {
                // No index, get first with no key.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Make sure the instance is not null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Set the record to match the key buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Get the matching record.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Traverse the results.
            while (_btrStatus == BtrStatus.NoError && validRecord)
            {
                using (IbrTsSeg record = new IbrTsSeg())
                {
                    // Get the record data.
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // No index specified, no filter.
                            {
                                // Add all records.
                                list.Add(GetRecordData());
                                // A record has been added, fall through to the bottom where get next is called.
                                break;
                            }
                        // The key 0 walk starts at the first record at or after the key values
                        // held in commonObject, which must not be null on this path.
                        case 0: //Key 0 -- TransactionID + SegmentLevel + SegmentSequence
                            {														
                                // Key 0 is ordered by TransactionID, then SegmentLevel, then
                                // SegmentSequence, so the walk stops at the first record whose
                                // transaction differs instead of skipping it. The comparisons
                                // ignore surrounding spaces and case.
                                if (record.TransactionID.Trim().ToUpper() == commonObject.TransactionID.Trim().ToUpper())
                                {
                                    // A blank SegmentLevel or SegmentSequence in commonObject acts
                                    // as a wildcard, while a non-blank one that differs ends the
                                    // whole walk, not just this record. For example, with
                                    // transaction "A", level "1" and a blank sequence, every
                                    // record of A at level 1 is returned and the walk stops at the
                                    // first A record at level 2.
                                    if (record.SegmentLevel.Trim().ToUpper() != commonObject.SegmentLevel.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SegmentLevel.Trim()))
                                    {
                                        validRecord = false;
                                        break;
                                    }
                                    if (record.SegmentSequence.Trim().ToUpper() != commonObject.SegmentSequence.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SegmentSequence.Trim()))
                                    {
                                        validRecord = false;
                                        break;
                                    }
                                    list.Add(GetRecordData());

                                }
                                else
                                {
                                    validRecord = false;
                                    break;
                                }
                                break;
                            }
                        // Any keyNumber other than -1 or 0 throws only once a record has been
                        // read. If the starting read fails, for example on an empty file, an empty
                        // list comes back without an error.
                        default:
                            {
                                // The index specified is not valid.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }

                // Get the next record.
                if (keyNumber == -1)
                {
                    // No index.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // An index.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The walk always ends with one more GetNext after the last listed record, so on
            // return the file is positioned past that record and _btrStatus holds the result of
            // that last read.
            return list;
        }

        /// <summary>
        /// Retrieves a single record from the file after the current record.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Status of GetNext operation</returns>
        public BtrStatus GetNext(ref IbrTsSeg commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

        }

        /// <summary>
        /// Retrieves a single record from the file before the current record.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Status of GetPrevious operation</returns>
        public BtrStatus GetPrevious(ref IbrTsSeg commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

        }

        /// <summary>
        /// Navigates to a record (that has been previously bookmarked) and returns the record data as a common.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <returns>Status of GoToBookMark operation</returns>
        public BtrStatus GoToBookMark(ref IbrTsSeg commonObject)
        {
            // Without a bookmark the file is not touched, the status is set to BookmarkNotSet, and
            // commonObject is left as it was rather than cleared.
            if (_datFile.BookmarkIsSet)
            {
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
                _btrStatus = BtrStatus.BookmarkNotSet;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves a sequential record from the first record.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <returns>Status of StepFirst operation</returns>
        public BtrStatus StepFirst(ref IbrTsSeg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves a single sequential record from the end of file.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <returns>Status of StepLast operation</returns>
        public BtrStatus StepLast(ref IbrTsSeg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves a single sequential record from the position after the current position.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <returns>Status of StepNext operation</returns>
        public BtrStatus StepNext(ref IbrTsSeg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves a single sequential record from the position before the current position.
        /// If the BtrStatus does not equal NoError, the common instance is set to the Empty state.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <returns>Status of StepPrevious operation</returns>
        public BtrStatus StepPrevious(ref IbrTsSeg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the data from the DAT file and casts
        /// it as an IbrTsSeg instance.
        /// </summary>
        /// <returns></returns>
        private IbrTsSeg GetRecordData()
        {
            IbrTsSeg record = new IbrTsSeg();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Executes a get operation and populates the common object if the operation was successful.
        /// </summary>
        /// <param name="operation">Either a GetEqual, GetFirst, GetGreater, GetGreaterOrEqual, 
        /// GetLast, GetLess, GetLessOrEqual, GetNext, GetPrevious, StepFirst, StepLast, StepNext or StepPrevious value.</param>
        /// <param name="commonObject">the common object instance to populate.</param>
        /// <param name="keyNumber">the index path number to use.</param>
        /// <returns>The Btrieve status code.  If this value is not NoError, the commonObject is empty.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
            ref IbrTsSeg commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because keyed reads such as GetEqual and
            // GetGreater take their key values from the record buffer. The Step operations take no
            // key number, so keyNumber has no effect on them.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here leaves _btrStatus at its previous value, and the object
            // is then filled or cleared according to that earlier status.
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

            // Clearing on failure means a caller never holds data from an earlier read after a
            // failed one, so check the status rather than the fields.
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
        /// Deletes a record from the file given the values contained in a common.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>True if the record is successfully deleted, otherwise false.  Check Last Status property on the DALC object for detailed status of operation.</returns>
        public bool Delete(IbrTsSeg commonObject, short keyNumber = 0)
        {
            // Exists leaves the file positioned on the matching record, and DeleteLast works from
            // that position, so no other file operation may run between the two. As in
            // InsertOrUpdate, the lookup overwrites the caller's instance.
            if (Exists(ref commonObject, keyNumber))
            {

                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
			return false;
        }

        /// <summary>
        /// Inserts a record into the file via the common.  If the insert is successful, set the commmon instance
        /// to reload the auto-increment value.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        ///<returns>Btrieve status of attempted insert.</returns>
        public BtrStatus Insert(ref IbrTsSeg commonObject)
        {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Copying the buffer back after a successful insert lets the caller see values the
            // file filled in, such as an auto-increment value. On failure the caller's instance
            // keeps its own values.
            if (_btrStatus == BtrStatus.NoError)
            {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;

        }

        /// <summary>
        /// Inserts or updates a record to the file based upon whether the record exists or not.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>True if the insert or update is successful, otherwise false. Check Last Status property on the DALC object for detailed status of operation.</returns>
        public bool InsertOrUpdate(IbrTsSeg commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists passes commonObject by ref, and the
            // lookup overwrites it with the stored record or clears it. The copy keeps the
            // caller's new values for the write, while Exists leaves the file positioned on the
            // existing record, which Update needs. Afterwards the caller's own instance holds the
            // record as read, not the values written.
            var tmpCommon = new IbrTsSeg { tRecBuffer = commonObject.tRecBuffer };

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tmpCommon) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tmpCommon) == BtrStatus.NoError);
            }

        }

        /// <summary>
        /// Saves a record to the table via insert or update and locks only the record (multi lock).
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Btrieve status of save and lock operation.</returns>
        public BtrStatus SaveAndLockMulti(IbrTsSeg commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecordOnSave);
        }

        /// <summary>
        /// Saves a record to the table via insert or update and locks the entire table (single lock).
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <returns>Btrieve status of save and lock operation.</returns>
        public BtrStatus SaveAndLockSingle(IbrTsSeg commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecordOnSave);
        }

        /// <summary>
        /// Updates a record in the file via the common.  
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        ///<returns>Btrieve status of attempted update.</returns>
        public BtrStatus Update(ref IbrTsSeg commonObject)
        {
            // The update applies to the record the file is currently positioned on, so a
            // successful read of that record must come before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            // On failure the caller's instance keeps its unsaved values.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;

        }

        /// <summary>
        /// Saves a record to the table via insert or update.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">Index path</param>
        /// <param name="lockType">Type of lock to use when saving record</param>
        /// <returns>Btrieve status of save and lock operation.</returns>
        private BtrStatus Save(IbrTsSeg commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Invalid means save without locking, and any other opcode is rejected before the file
            // is touched.
            if ((lockType != BtrOpCode.Invalid) && (lockType != BtrOpCode.LockSingleRecordOnSave) && (lockType != BtrOpCode.LockMultiRecordOnSave))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests only on the status left by whatever call
            // this instance made last, with no lookup of its own. A successful Get on the same
            // record must come just before, so that the status is NoError and the file is
            // positioned on it. Any failure status, even one unrelated to this record, leads to an
            // insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is taken only after a successful insert, and the update branch
                    // returns without locking. The lock methods overwrite _btrStatus, so on this
                    // path Save returns the lock status rather than the insert status. A record
                    // held elsewhere surfaces here as RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecordOnSave:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRecordOnSave:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// Locks the selected record when used within a transaction.  If the lock may specific key path passed.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">0 to 9</param>
        /// <returns>True if the lock is successful, otherwise false. Check Last Status property on the DALC object for detailed status of operation.</returns>
        public bool LockMultiRecord(ref IbrTsSeg commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the outcome, so after a failed lock the caller's
            // instance holds whatever the record buffer contains after the call.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held elsewhere is reported as RecordLockedException. Any other
            // failure comes back as false, with the detail in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }


        /// <summary>
        /// Locks the entire table for writing when used within a transaction.  If the lock may specific key path passed.
        /// </summary>
        /// <param name="commonObject">a common object instance</param>
        /// <param name="keyNumber">0 to 9</param>
        /// <returns>True if the lock is successful, otherwise false. Check Last Status property on the DALC object for detailed status of operation.</returns>
        public bool LockSingleRecord(ref IbrTsSeg commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as LockMultiRecord: a held record or file throws, and other failures
            // return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion

    }
}
