#region Using Directives
// Using directives.

using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class encapsulates all operations that may be performed with a Btrieve '.DAT' file.
    /// </summary>
    public class UCRLEOCLDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UCRLEOCLDALC()
            :
            base()
        {
            
        }

        /// <summary>
        /// This constructor opens the DAT file specified in the 'datFileName' parameter.
        /// </summary>
        /// <param name="datFileName">The source .DAT file name or alias to open.</param>
        /// <param name="userId">The credentials to use while performing the operation.</param>
        /// <param name="enableTimestamp">Controls whether of not utilize record timestamps.</param>
        /// <param name="accessMode">Controls what Btrieve access mode to pass when opening the source .DAT file.</param>
        /// <param name="cacheTimeout">How many minutes to keep the source .DAT file in the cache.  A value of -1 indicate no caching, 0 for infinite cache.</param>
        /// <param name="systemId">A system session ID.  Default value is single-space.</param>
        public UCRLEOCLDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            :
            base()
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
                // An open failure is never reported as a status from the constructor. A missing
                // file becomes FileNotFoundException and any other status becomes IOException
                // carrying the status name, so a constructed instance always has its file open.
                if (_btrStatus != BtrStatus.Success)
                {
                    if (_btrStatus == BtrStatus.FileNotFound)
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                    else
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
                }

            #endregion
        }

        #endregion
        #region Common Method Overrides

        /// <summary>
        /// This method overrides parent behaviors by also utilizing 'timestamps'.
        /// </summary>
        public BtrStatus OpenFile
        (
            string datFileName, 
            BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, 
            bool enableTimestamp = true, 
            string userId = " ", 
            string systemId = " "
        )
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
                // The status is stored in _btrStatus as well as returned, because the constructor
                // and Save read it afterwards. -1 is passed for each of the eight further base
                // parameters.
                return _btrStatus;

            #endregion
        }

        #endregion
        #region Retrieval Methods ---------------------------------------------------------------------------------

        /// <summary>
        /// This method attempts to find any record matching the property values of the 'commonObject' parameter.
        /// </summary>
        /// <param name="commonObject">The UCRLEOCL common object utilized for the search operation.</param>
        /// <param name="keyNumber">The Btrieve key to utilize during the operation.</param>
        /// <returns>True if the operation succeeds; otherwise False.</returns>
        public bool Exists(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return Get(ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// This method attempts to find any record matching the property values of the 'commonObject' parameter.
        /// </summary>
        /// <param name="commonObject">The UCRLEOCL common object utilized for the search operation.</param>
        /// <param name="keyNumber">The Btrieve key to utilize during the operation.</param>
        /// <returns>True if the operation succeeds; otherwise False.</returns>
        public bool Get(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);

            #endregion
        }

        /// <summary>
        /// Attempts to return an equal record for the search parameters provided.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <param name="keyNumber">Optional key number to utilize.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GetEqual(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// Attempts to return the first record for the search key provided.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <param name="keyNumber">Optional key number to utilize.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GetFirst(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// Attempts to return the greater record for the search parameters provided.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <param name="keyNumber">Optional key number to utilize.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GetGreater(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// Attempts to return the greater or equal record for the search parameters provided.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <param name="keyNumber">Optional key number to utilize.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GetGreaterOrEqual(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// Attempts to return the last record for the search key provided.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <param name="keyNumber">Optional key number to utilize.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GetLast(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// Attempts to return the less record for the search parameters provided.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <param name="keyNumber">Optional key number to utilize.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GetLess(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// Attempts to return the less or equal record for the search parameters provided.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <param name="keyNumber">Optional key number to utilize.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GetLessOrEqual(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// This method retrieves a list of all records matching the specified key and record.
        /// </summary>
        /// <param name="commonObject">Describes the search criteria in a UCRLEOCL object.</param>
        /// <param name="keyNumber">The index to utilize for the search.</param>
        /// <returns>Returns a list of all records matching the specified key and record.  Empty collection if no matches are found.</returns>
        public List<UCRLEOCL> GetList(UCRLEOCL commonObject, short keyNumber)
        {
            #region Enforce Values

                // -1 lists every record in key 0 order and needs no search object. 0 lists records
                // for one SubmissionID. Values below -1 are rejected here, and values above 0 are
                // rejected inside the loop.
                if (keyNumber < -1)
                {
                    throw new ArgumentOutOfRangeException("keyNumber");
                }

            #endregion

            #region Local Variables

                List<UCRLEOCL> returnValue = new List<UCRLEOCL>();
                // Despite its name, true means keep reading. It turns false when a record falls
                // outside the requested submission.
                bool exitLoop = true;

            #endregion

            #region Function Body

                #region Determine operation to perform and retrieve first Btrieve record

                    // Point to record with indicated index and value criteria.
                    if (keyNumber == -1)
                    {
                        // Get first record.
                        _btrStatus = _datFile.GetFirst(0);
                    }
                    else
                    {
                        // commonObject is only required when searching by key, because its buffer
                        // supplies the search value.
                        if (commonObject == null)
                        {
                            throw new ArgumentNullException("commonObject");
                        }

                        // GetGreaterOrEqual takes its search value from the record buffer, so the
                        // buffer is loaded before the positioning call. The first record read may
                        // be past the requested submission, in which case the check below stops at
                        // once.
                        _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                        // Get first record matching the specified key value.
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    }

                #endregion

                #region Retrieve one or all matching records

                    // Gather all records matching batch criteria.
                    while (_btrStatus == BtrStatus.Success && exitLoop)
                    {
                        using (UCRLEOCL tempCommonObject = new UCRLEOCL())
                        {
                            // This object is used only for the SubmissionID comparison. The rows
                            // added to the list are built separately by GetRecordData from the
                            // same current buffer.
                            tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                            if (keyNumber == -1)
                            {
                                // On the -1 path every record is added without any comparison.
                                returnValue.Add(this.GetRecordData());
                            }
                            else
                            {
                                switch (keyNumber)
                                {
                                    case 0:
                                        // Both values are trimmed and upper-cased, so "ab1 "
                                        // matches "AB1". The scan ends at the first record whose
                                        // SubmissionID differs, so only the unbroken run of
                                        // matching records after the starting position in key 0
                                        // order is returned.
                                        if (tempCommonObject.SubmissionID.Trim().ToUpper() != commonObject.SubmissionID.Trim().ToUpper())
                                        {
                                            exitLoop = false;
                                        }
                                        break;
                                    default:
                                        // Only key 0 has a stop rule. Any other key throws, but
                                        // only after the first read succeeds. If the first read
                                        // fails, an empty list is returned and no exception is
                                        // raised.
                                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                                }

                                if (exitLoop)
                                {
                                    returnValue.Add(this.GetRecordData());
                                }
                            }
                        }

                        // This read runs even when the SubmissionID check has just ended the scan.
                        // One extra record is therefore read, and _btrStatus on return reflects
                        // that read rather than the last matching record.
                        if (keyNumber == -1)
                        {
                            _btrStatus = _datFile.GetNext(0);
                        }
                        else
                        {
                            _btrStatus = _datFile.GetNext(keyNumber);
                        }
                    }

                #endregion

                // Empty when the first read fails, which includes an empty file or no record at or
                // after the search value.
                return returnValue;

            #endregion
        }

        /// <summary>
        /// Attempts to return the next record from the previously searched key pointer.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GetNext(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// Attempts to return the previous record from the previously searched key pointer.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GetPrevious(ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

            #endregion
        }

        /// <summary>
        /// Returns the bookmarked record as UCRLEOCL if any bookmarks have been stored, or Failure status if none are found.
        /// </summary>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus GoToBookMark(ref UCRLEOCL commonObject)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                if (_datFile.BookmarkIsSet)
                {
                    // The bookmark stores a position together with a key, so this read restores
                    // both at once. On failure the caller's buffer is cleared, as in the other
                    // reads.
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
                    // With no bookmark set, no file call is made, InvalidPosition is returned and
                    // commonObject is left unchanged, unlike a failed read, which clears it.
                    _btrStatus = BtrStatus.InvalidPosition;
                    return _btrStatus;
                }

            #endregion
        }

        /// <summary>
        /// Attempts to return the first record based on the current position pointer.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus StepFirst(ref UCRLEOCL commonObject)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);

            #endregion
        }

        /// <summary>
        /// Attempts to return the last record based on the current position pointer.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus StepLast(ref UCRLEOCL commonObject)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);

            #endregion
        }

        /// <summary>
        /// Attempts to return the next record based on the current position pointer.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus StepNext(ref UCRLEOCL commonObject)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);

            #endregion
        }

        /// <summary>
        /// Attempts to return the previous record based on the current position pointer.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference used for the search parameters.</param>
        /// <returns>BtrieveError.Success if the operation succeeds; otherwise failure error code.</returns>
        public BtrStatus StepPrevious(ref UCRLEOCL commonObject)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);

            #endregion
        }

        /// <summary>
        /// Assigned dataset to the commonObject reference object.
        /// </summary>
        /// <returns>A UCRLEOCL object holding the current record.</returns>
        private UCRLEOCL GetRecordData()
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                UCRLEOCL commonObject = new UCRLEOCL();
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                return commonObject;

            #endregion
        }

        /// <summary>
        /// Attempts to retrieve a record based on the specified btrieve operation.
        /// </summary>
        /// <param name="operation">Supported Btrieve operation to perform.</param>
        /// <param name="commonObject">UCRLEOCL reference to utilize for the operation parameters.</param>
        /// <param name="keyNumber">Key value to utilize.</param>
        /// <returns>Btrieve status structure.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // The buffer was loaded first because the Get operations take their search value
                // from it. The Step operations ignore keyNumber. An opcode outside this list makes
                // no call, so _btrStatus keeps the previous operation's value and decides what
                // happens to the caller's buffer below.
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

                // On success the record found replaces the caller's buffer. On failure the buffer
                // is cleared, so the caller never mistakes its own search values for a result.
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;

           #endregion
        }

        #endregion
        #region Persistence Methods -------------------------------------------------------------------------------

        /// <summary>
        /// This method deletes the record if it exists.
        /// </summary>
        /// <param name="commonObject">The record and criteria to utilize.</param>
        /// <param name="keyNumber">The Btrieve key to utilize for the operation.</param>
        /// <returns>True if the operation succeeds; otherwise False.</returns>
        public bool Delete(UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                if (Exists(ref commonObject, keyNumber))
                {
                    // DeleteLast follows directly on the record Exists just located, with no other
                    // file call in between. On a match the caller's object now also holds the
                    // stored record rather than the values it was passed with.
                    _btrStatus = DeleteLast();
                    if (_btrStatus == BtrStatus.Success)
                    {
                        return true;
                    }

                    return false;
                }

                return false;

            #endregion
        }

        /// <summary>
        /// This method attempts to add a new record based on the specified UCRLEOCL reference object.
        /// </summary>
        /// <param name="commonObject">The UCRLEOCL reference object to be saved.</param>
        /// <returns>BtrStatus.Success if the record was added successfully; otherwise failure status code.</returns>
        public BtrStatus Insert(ref UCRLEOCL commonObject)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.InsertRecord();

                // On failure commonObject keeps the values it was passed with, rather than being
                // cleared as in the Get methods. On success it takes the buffer back as it stands
                // after the insert.
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }

                return _btrStatus;

            #endregion
        }

        /// <summary>
        /// This method attempts to INSERT a new record when one does not yet exist in the database, 
        /// or to UPDATE one that does exist already based on the specified UCRLEOCL reference object.
        /// </summary>
        /// <param name="commonObject">UCRLEOCL reference utilized to determine if an UPDATE or INSERT is intended if the record does not exist.</param>
        /// <param name="keyNumber">Key pointer to utilize in locating the record.</param>
        /// <returns>True if the operation succeeds; otherwise False.</returns>
        public bool InsertOrUpdate(UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                // Use Exist method to require an additional Get operation.
                UCRLEOCL temp = new UCRLEOCL();
                // The caller's values go into temp first because Exists assigns the stored record
                // to commonObject's buffer on a match and calls tClearRec on a miss. After this
                // method the caller's object holds the stored record or a cleared buffer, not the
                // values that were written.
                temp.tRecBuffer = commonObject.tRecBuffer;
                if (Exists(ref commonObject, keyNumber))
                {
                    // Exists has just positioned Btrieve on the matching record, so the update
                    // applies to that record. No other operation on this file may run between the
                    // two calls.
                    return (this.Update(ref temp) == BtrStatus.Success);
                }
                else
                {
                    // No record matched the key, so temp's values are added as a new record.
                    return (this.Insert(ref temp) == BtrStatus.Success);
                }

            #endregion
        }

        /// <summary>
        /// This method executes the appropriate add, update, or add sequence of saving, and locking based upon the arguments provided.
        /// </summary>
        /// <param name="commonObject">The common object to utilize with the save operation.</param>
        /// <param name="keyNumber">The Btrieve key to utilize for the operation.</param>
        /// <returns>BtrStatus.Success if the operation succeeds; otherwise failure status code.</returns>
        public BtrStatus SaveAndLockMulti(UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return Save(commonObject, keyNumber, BtrOpCode.LockMulti);

            #endregion
        }

        /// <summary>
        /// This method executes the appropriate add, update, or add sequence of saving, and locking based upon the arguments provided.
        /// </summary>
        /// <param name="commonObject">The common object to utilize with the save operation.</param>
        /// <param name="keyNumber">The Btrieve key to utilize for the operation.</param>
        /// <returns>BtrStatus.Success if the operation succeeds; otherwise failure status code.</returns>
        public BtrStatus SaveAndLockSingle(UCRLEOCL commonObject, short keyNumber = 0)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                return Save(commonObject, keyNumber, BtrOpCode.LockSingle);

            #endregion
        }

        /// <summary>
        /// This method attempts to update the existing record based on the specified UCRLEOCL reference object.
        /// </summary>
        /// <param name="commonObject">The UCRLEOCL reference object to be saved.</param>
        /// <returns>BtrStatus.Success if the operation succeeds; otherwise failure status code.</returns>
        public BtrStatus Update(ref UCRLEOCL commonObject)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.UpdateRecord();

                // As with Insert, the caller's values survive a failed update and are replaced by
                // the buffer after a successful one. The update applies to whichever record the
                // last operation positioned on.
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }

                return _btrStatus;

            #endregion
        }

        /// <summary>
        /// This method attempts to INSERT a new record when one does not yet exist in the database, or to UPDATE one that does exist already.  
        /// In addition, it will obtain Btrieve record lock with the 'lockType' sent as a parameter.  
        /// </summary>
        /// <param name="commonObject">The UCRLEOCL reference to utilize.</param>
        /// <param name="keyNumber">Key pointer to utilize in locating the record.</param>
        /// <param name="lockType">The lock type (single record or multi-record) to obtain.</param>
        private BtrStatus Save(UCRLEOCL commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            #region Enforce Values

                // BtrOpCode.None means no lock and is the default. Every opcode other than the
                // two lock types and -1 is rejected before any file call is made.
                switch (lockType)
                {
                    case BtrOpCode.LockMulti:
                    case BtrOpCode.LockSingle:
                    case BtrOpCode.None:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("lockType");
                }

            #endregion

            #region Function Body

                // The caller's values are loaded before the status check, so both the update and
                // the insert write the same buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Update or insert is chosen from the status the last operation on this instance
                // left in _btrStatus, not from a lookup made here. A caller must run Get or Exists
                // with the same key immediately before. A successful read positions Btrieve on
                // that record and leads to an update. Any failure leads to an insert, including an
                // unrelated earlier error or no earlier operation at all.
                if (_btrStatus == BtrStatus.Success)
                {
                    // A preceeding Btrieve operation was successful - so proceed to UPDATE.
                    _btrStatus = _datFile.UpdateRecord();
                }
                else
                {
                    // A preceeding Btrieve operation failed (or no others have occurred) - so proceed to INSERT.
                    _btrStatus = _datFile.InsertRecord();

                    // A lock is requested only after a successful insert; the update branch
                    // requests none. The lock methods overwrite _btrStatus, so after an insert the
                    // returned status is the lock's. When the record is already held,
                    // RecordLockedException is thrown instead of a status being returned.
                    if (_btrStatus == BtrStatus.Success)
                    {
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

            #endregion
        }

        /// <summary>
        /// This method attempts to obtain multi-record Btrieve lock for as much all records in the file so the record 
        /// can then be updated without the possibility of a record lock or possible inconsistent data reads.
        /// </summary>
        /// <param name="commonObject">The UCRLEOCL reference to utilize or update.</param>
        /// <param name="keyNumber">Key pointer to utilize in locating the record.</param>
        /// <returns>True if the operation succeeds; otherwise False.</returns>
        public bool LockMultiRecord(ref UCRLEOCL commonObject, short keyNumber)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The buffer is copied back whether or not the lock was obtained. When
                // RecordWasLocked reports true, RecordLockedException is thrown instead of false
                // being returned. The detailed status stays in _btrStatus for callers that need
                // more than a bool.
                _btrStatus = _datFile.LockMultiRecord(keyNumber);
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

                if (RecordWasLocked)
                {
                    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                }

                return (_btrStatus == BtrStatus.Success);

            #endregion
        }

        /// <summary>
        /// This method attempts to obtain single-record Btrieve lock for as much all records in the file so the record 
        /// can then be updated without the possibility of a record lock or possible inconsistent data reads.
        /// </summary>
        /// <param name="commonObject">The UCRLEOCL reference to utilize or update.</param>
        /// <param name="keyNumber">Key pointer to utilize in locating the record.</param>
        /// <returns>True if the operation succeeds; otherwise False.</returns>
        public bool LockSingleRecord(ref UCRLEOCL commonObject, short keyNumber)
        {
            #region Enforce Values

                // None needed.

            #endregion

            #region Function Body

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Same order as the multi-record lock: the buffer is loaded, the lock is requested
                // with the given key, and the buffer is copied back regardless of the result. A
                // held record raises RecordLockedException.
                _btrStatus = _datFile.LockSingleRecord(keyNumber);
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

                if (RecordWasLocked)
                {
                    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                }

                return (_btrStatus == BtrStatus.Success);

            #endregion
        }

        #endregion
    }
}
