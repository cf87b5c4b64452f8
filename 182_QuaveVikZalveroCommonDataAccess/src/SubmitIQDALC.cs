namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Enumerations;
    using Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Provides .NET functionality to access SubmitIQ
    /// </summary>
    public class SubmitIQDALC : _BaseDALC
    {
        #region Constructors

        #region public SubmitIQDALC()
        /// <summary>
        /// Initializes a new instance of the SubmitIQDALC class.
        /// </summary>
        public SubmitIQDALC ()
        {
        }
        #endregion 

        #region public SubmitIQDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
        //                         int cacheTimeout = -1, string systemId = " ")
        /// <summary>
        /// Initializes a new instance of the <see cref="SubmitIQDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">Set to true to enable timestamping.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system id.</param>
        /// <exception cref="FileNotFoundException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        public SubmitIQDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                                    int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Success returns normally. A missing file raises FileNotFoundException, and every
            // other status raises IOException carrying the file name and the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                {
                    break;
                }

                case BtrStatus.FileNotFound:
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }

                default:
                {
                    throw new IOException(
                        "Unable to open file " 
						+ "'" + datFileName + "'.  " 
						+ "LastStatus = " + "'" + _btrStatus.ToString() + "'");
                }
            }

        }
        #endregion

        #endregion

        #region Methods

        #region OpenFile
        /// <summary>
        /// Opens a file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.  (fully-qualified path)</param>
        /// <param name="accessMode">Access mode flags from BtrFileMode enum.</param>
        /// <param name="cacheTimeout">Cache timeout in seconds.</param>
        /// <param name="enableTimestamp">Enable timestamping?</param>
        /// <param name="userId">Set system user id.</param>
        /// <param name="systemId">Set system id.</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, 
                        BtrFileMode accessMode = BtrFileMode.Normal, 
						int cacheTimeout = -1, 
						bool enableTimestamp = true, 
						string userId = " ", 
						string systemId = " ")
        {
            // The result is stored in _btrStatus as well as returned, because the constructor
            // reads the field instead of the return value, and Save chooses between update and
            // insert from it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 58, 66, 70, -1, 77, 85, 89, -1);
            return _btrStatus;
        }
        #endregion

        #region Exists
        /// <summary>
        /// Checks whether a record exists
        /// 
        /// The specified commonObject's key information is used to perform a GetEqual.  If the GetEqual succeeds, 
        /// the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject"> 
        /// The SubmitIQ instance which will be used to 
        /// find a matching record in this table.
        /// </param>
        /// <param name="keyNumber">The index number to use.</param>
        /// <returns></returns>
        public bool Exists(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            // Exists is a plain Get, so it has the same side effects. On a match the passed
            // object's buffer is replaced by the stored record; on a miss it is cleared. A match
            // also leaves the file positioned on that record.
            return Get(ref commonObject, keyNumber);
        }

        #endregion

        #region Get
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information used to find a match.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to find a matching record in this table
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public bool Get(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            // Only Success counts as found. The exact status stays in _btrStatus, so a caller can
            // tell a miss from an error.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }
        #endregion

        #region GetEqual
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information used to find a match.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to find a matching record in this table
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetFirst
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information to guide the start of the record ordering.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to start the record ordering according to the specified keyNumber
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
        }
        #endregion

        #region GetGreater
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information used to find a match.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to find a matching record in this table
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGT, ref commonObject, keyNumber);
        }
        #endregion

        #region GetGreaterOrEqual
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information used to find a match.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to find a matching record in this table
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGE, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLast
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information to guide the start of the record ordering.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to start the record ordering according to the specified keyNumber
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLess
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information used to find a match.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to find a matching record in this table
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLT, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLessOrEqual
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information used to find a match.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to find a matching record in this table
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLE, ref commonObject, keyNumber);
        }
        #endregion

        #region GetList
        /// <summary>
        /// Retrieves a list of records that match the key dictated by the specified commonObject.  Only records
        /// that have a matching prefix are returned.
        /// 
        /// Examples:
        /// 
        ///  1)  KeyNumber 0 matches all records where:
        ///         Casenumber matches the specified object's Casenumber
        ///         CaseType   matches the specified object's CaseType, if one is specified
        ///         ItemType   matches the specified object's ItemType, if one is specified
        ///         ItemID     matches the specified object's ItemID, if one is specified
        ///
        ///  2) KeyNumber = -1 performs a list for all records in the file, ignoring the commonObject key segments 
        ///
        /// Any other keyNumber is rejected.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns>List of matching objects.</returns>
        public List<SubmitIQ> GetList(SubmitIQ commonObject, short keyNumber)
        {
            // Only -1 and 0 produce a list, and values below -1 are rejected here.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<SubmitIQ> dataList = new List<SubmitIQ>();

            bool continueFetching = true;

            switch (keyNumber)
            {

                // Index 0 is walked from its first entry. The caller's object is never read on
                // this path, so it may be null.
                case -1:
                {
                    // Fetch the first physical record.
                    _btrStatus = _datFile.GetFirst(0);
                }
                break;

                default:
                {
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }
                    // The caller's key values seed the search. Results are read back through
                    // _datFile only, so commonObject itself is not changed by this method.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    /// The Btrieve API cleverly issues a GetEqual even if you issue a GetFirst, and since we want any records
                    /// that match the common object's values for the first keySegment, but we cannot assume the existing record position
                    /// in characterset/alpha key orders,  we issue a GetGreaterOrEqual always so that we can perform 
                    /// multiple GetNext operations to gather any additional potential matches.
                    _btrStatus = _datFile.GetGreaterOrEqual( keyNumber);
                }
                break;
            }

            // The loop ends on the first status other than Success, end of file included, or once
            // a record stops matching.
            while ((_btrStatus == BtrStatus.Success) && (continueFetching))
            {
                using (SubmitIQ tempCommonObject = new SubmitIQ())
                {
                    // The scratch object exposes the current record's fields so they can be
                    // compared with the caller's.
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            dataList.Add(GetRecordData());
                        }
                        break;


                        case 0:
                        {
                            // Fields are compared after trimming and upper-casing, so "ab12 "
                            // matches "AB12". A different Casenumber ends the scan.
                            if (
                                 (tempCommonObject.Casenumber.Trim().ToUpper() ==  commonObject.Casenumber.Trim().ToUpper()) 
                            )
                            {
                                // CaseType, ItemType and ItemID filter only when they are filled
                                // in; a blank value accepts any value. A CaseType mismatch ends the
                                // whole scan, while an ItemType or ItemID mismatch skips only that
                                // record, so later records of the case can still be listed.
                                if (
                                    (tempCommonObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.CaseType.Trim())
                                )
                                {
                                    continueFetching = false;
                                }
                                else
                                if (
                                    (tempCommonObject.ItemType.Trim().ToUpper() != commonObject.ItemType.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.ItemType.Trim())
                                )
                                {
                                    continueFetching = true;
                                }
                                else
                                if (
                                    (tempCommonObject.ItemID.Trim().ToUpper() != commonObject.ItemID.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.ItemID.Trim())
                                )
                                {
                                    continueFetching = true;
                                }
                                else
                                {
                                   dataList.Add(GetRecordData());
                                }                                       
                            }
                            else
                            {
                                continueFetching = false;
                            }
                        }
                        break;
                        default:
                        {
                            // This is reached only after a record has been found. A key above 0
                            // therefore throws only when the GetGreaterOrEqual succeeds, and
                            // returns an empty list when it does not.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  " + "Key[" + keyNumber.ToString() + "]");
                        }
                    }
                }

                // This also runs after a mismatch has stopped the scan. One more record is
                // therefore read, and _btrStatus ends up holding that read's status.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return dataList;
        }
        #endregion

        #region GetNext
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information used to find a match.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to find a matching record in this table
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            // GetNext and GetPrevious move from the current position in keyNumber's index, so a
            // Get on the same key has to come first.
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
        }
        #endregion

        #region GetPrevious
        /// <summary>
        /// Retrieves a record based upon the keyNumber and uses the ByRef commonObject's buffer content for the 
        /// key information used to find a match.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject">
        /// The object which will be used to find a matching record in this table
        /// </param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref SubmitIQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrevious, ref commonObject, keyNumber);
        }
        #endregion

        #region GoToBookMark
        /// <summary>
        /// Retrieves the record whose keyvalue and keynumber have been bookmarked in the data file's bookmark property.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="commonObject"></param>
        public BtrStatus GoToBookMark(ref SubmitIQ commonObject)
        {
            // Without a bookmark no file call is made. InvalidRecordAddress is returned and the
            // passed object keeps its contents.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the passed object, as the other reads do.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return _btrStatus;
        }
        #endregion

        #region StepFirst
        /// <summary>
        /// Retrieves the first record in the file, ignoring any index information, and uses
        /// the specified commonObject's record buffer for updating any matching values.
        /// </summary>
        /// <param name="commonObject">The object to use for updateting any matching values</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref SubmitIQ commonObject)
        {
            // Step operations move in physical order without an index, so no keyNumber is passed.
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject);
        }
        #endregion

        #region StepLast
        /// <summary>
        /// Retrieves the last record in the file, ignoring any index information, and uses
        /// the specified commonObject's record buffer for updating any matching values.
        /// </summary>
        /// <param name="commonObject">The object to use for updateting any matching values</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref SubmitIQ commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject);
        }
        #endregion

        #region StepNext
        /// <summary>
        /// Retrieves the next record in the file, ignoring any index information, and uses
        /// the specified commonObject's record buffer for updating any matching values.
        /// </summary>
        /// <param name="commonObject">The object to use for updateting any matching values</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref SubmitIQ commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject);
        }
        #endregion

        #region StepPrevious
        /// <summary>
        /// Retrieves the previous record in the file, ignoring any index information, and uses
        /// the specified commonObject's record buffer for updating any matching values.
        /// </summary>
        /// <param name="commonObject">The object to use for updateting any matching values</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref SubmitIQ commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject);
        }
        #endregion

        #region GetRecordData()
        /// <summary>
        /// Copies data from the FetchBuffer to a new instance of the QuaveVik.Zalvero.Common.Objects.SubmitIQ class
        /// </summary>
        /// <returns>A new instance containing any data in the fetchBuffer that was returned from the Fetch operation.</returns>
        private SubmitIQ GetRecordData()
        {
            SubmitIQ retVal = new SubmitIQ();
            {
                retVal.tRecBuffer = _datFile.Record.ValueRaw;
                return retVal;
            }
        }
        #endregion

        #region ExecuteBtrieveGetOperation
        /// <summary>
        /// Executes a record retreival based upon the specified operation and key number.  Either operation
        /// results in a Btrieve Get(), but some of the operations rely on Btrieve's knowledge of existing
        /// positioning and ordering of the records.
        /// 
        /// If successful, the passed commonObject's record buffer will contain any updates to the record's fields.
        /// </summary>
        /// <param name="operation">The operation to perform</param>
        /// <param name="commonObject">The object to use for updateting any matching values</param>
        /// <param name="keyNumber">The index number  to use if applicable</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SubmitIQ commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the equal, greater and less lookups take
            // their search values from it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An op code with no case below makes no call. _btrStatus then still holds the
            // previous operation's result, and that result decides the copy or clear that follows.
            switch (operation)
            {
                case BtrOpCode.BtrGetEqual:
                {
                    _btrStatus = _datFile.GetEqual( keyNumber);
                }
                break;


                case BtrOpCode.BtrGetFirst:
                {
                    _btrStatus = _datFile.GetFirst( keyNumber);
                }
                break;


                case BtrOpCode.BtrGetGT:
                {
                    _btrStatus = _datFile.GetGreater( keyNumber);
                }
                break;


                case BtrOpCode.BtrGetGE:
                {
                    _btrStatus = _datFile.GetGreaterOrEqual( keyNumber);
                }
                break;


                case BtrOpCode.BtrGetLast:
                {
                    _btrStatus = _datFile.GetLast( keyNumber);
                }
                break;


                case BtrOpCode.BtrGetLT:
                {
                    _btrStatus = _datFile.GetLess( keyNumber);
                }
                break;


                case BtrOpCode.BtrGetLE:
                {
                    _btrStatus = _datFile.GetLessOrEqual( keyNumber);
                }
                break;


                case BtrOpCode.BtrGetNext:
                {
                    _btrStatus = _datFile.GetNext( keyNumber);
                }
                break;


                case BtrOpCode.BtrGetPrevious:
                {
                    _btrStatus = _datFile.GetPrevious( keyNumber);
                }
                break;


                case BtrOpCode.BtrStepFirst:
                {
                    _btrStatus = _datFile.StepFirst();
                }
                break;


                case BtrOpCode.BtrStepLast:
                {
                    _btrStatus = _datFile.StepLast();
                }
                break;


                case BtrOpCode.BtrStepNext:
                {
                    _btrStatus = _datFile.StepNext();
                }
                break;


                case BtrOpCode.BtrStepPrevious:
                {
                    _btrStatus = _datFile.StepPrevious();
                }
                break;

            }

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Any failure, end of file included, clears the passed object. Its key values are
                // then lost and must be set again before the object is reused as a search value.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region Delete
        /// <summary>
        /// If the specified commonObject exists, then it is deleted.
        /// </summary>
        /// <param name="commonObject">The SubmitIQ object to delete</param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public bool Delete(SubmitIQ commonObject, short keyNumber = 0)
        {
            // A delete acts on the record the file is positioned on. The GetEqual inside Exists
            // must therefore be the last file call before DeleteLast. When nothing matches, no
            // delete is attempted, and _btrStatus holds the GetEqual status. Either way the passed
            // object's buffer is refreshed or cleared by Exists.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Insert
        /// <summary>
        /// Inserts the specified record into the table 
        /// </summary>
        /// <param name="commonObject">The object to insert</param>
        /// <returns></returns>
        public BtrStatus Insert(ref SubmitIQ commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // Copying back only on success returns any field values set during the insert. On
            // failure the caller's buffer is left untouched.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region InsertOrUpdate
        /// <summary>
        /// If the record exists already, then it updates the datafile with the specified SubmitIQ object, otherwise it inserts
        /// the object.
        /// </summary>
        /// <param name="commonObject">The object to insert or update.</param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public bool InsertOrUpdate(SubmitIQ commonObject, short keyNumber = 0)
        {
            // The buffer is copied before Exists runs, because Exists overwrites the passed object
            // with the stored record on a match and clears it on a miss. The copy keeps the
            // caller's values for writing.
            SubmitIQ tempCommonObject = new SubmitIQ();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // The update writes to the record that the GetEqual inside Exists positioned on.
                // Results go to the copy, so afterwards commonObject holds the record as it was
                // before the update, or a cleared buffer if an insert was made.
                return (Update(ref tempCommonObject) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref tempCommonObject) == BtrStatus.Success);
            }
        }
        #endregion

        #region SaveAndLockMulti
        /// <summary>
        /// Performs an insert with locking enabled, or an update with locking enabled.
        /// 
        /// The locking enabled is a mult-record lock, read: None of the records in the table may be
        /// updated by another user while the calling program has the file locked.
        /// </summary>
        /// <param name="commonObject">The object to save and lock.</param>
        /// <param name="keyNumber">The index number to use when locking the record</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(SubmitIQ commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrInsertMultiLock);
        }
        #endregion

        #region SaveAndLockSingle
        /// <summary>
        /// Performs an insert with locking enabled, or an update with locking enabled.
        /// 
        /// The locking enabled is a single-record lock, read: Only this record may not be
        /// updated by another user while the calling program has the file locked.
        /// </summary>
        /// <param name="commonObject">The object to save and lock.</param>
        /// <param name="keyNumber">The index number to use when locking the record</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(SubmitIQ commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrInsertWithSingleLock);
        }
        #endregion

        #region Update
        /// <summary>
        /// Updates the specified record in the current table and updates any
        /// fields on the commonObject that were changed by the file/record
        /// preupdate/postupdate triggers.
        /// </summary>
        /// <param name="commonObject">The object to update</param>
        /// <returns></returns>
        public BtrStatus Update(ref SubmitIQ commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update rewrites the record the file is currently positioned on. A Get or lock of
            // that record on this instance has to come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            // On failure the caller's buffer is left as it was, unlike the reads, which clear it.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region Private Save Method
        /// <summary>
        /// Performs an update if the last file operation succeeded, otherwise an insert.
        /// If a lock type request is specified other than BtrOpCode.BtrInsertCoded, then the specified locking type is also used to
        /// attempt to lock the newly added record.  This helps reduce overhead when the client is prepared to save changes to a new record that
        /// is being added to the file, instead of having to perform a subsequent lock() method call after an add method.
        /// </summary>
        /// <param name="commonObject">The object to save</param>
        /// <param name="keyNumber">The index number to use</param>
        /// <param name="lockType">The optional lock type to use (if any) from the Btr Locking Method Op Codes.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(SubmitIQ commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BtrInsertCoded)
        {
            // BtrInsertCoded means save without a lock. Any other op code is rejected before the
            // file is touched.
            if (lockType != BtrOpCode.BtrInsertCoded &&
                lockType != BtrOpCode.BtrInsertWithSingleLock &&
                lockType != BtrOpCode.BtrInsertMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice rests on the status left by the previous call on this instance, not on a
            // lookup of this record. A Get or Exists for the same record therefore has to come
            // right before. After a successful read of some other record, this branch updates the
            // positioned record with commonObject's values.
            if (_btrStatus == BtrStatus.Success)
            {
                /// we found a match, so we update the existing record
                _btrStatus = _datFile.UpdateRecord(-1);

            }
            else
            {
                /// insert the new record and optionally lock it
                _btrStatus = _datFile.InsertRecord();
                // Locking is attempted only after an insert; the update branch never locks. The
                // lock overwrites _btrStatus, so the status returned is the lock's, and a failure
                // can be returned after the record was already inserted. A lock held elsewhere
                // throws RecordLockedException instead, also after the insert.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.BtrInsertWithSingleLock:
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                        }
                        break;

                        case BtrOpCode.BtrInsertMultiLock:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                        }
                        break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region LockMultiRecord
        /// <summary>
        /// Lock the specified data file record while also enabling a multi-record lock, read:
        /// None of the records in the table may be updated by another user while the calling
        /// program has the file locked.
        /// </summary>
        /// <param name="commonObject">The specified object containing the record buffer to match</param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public bool LockMultiRecord(ref SubmitIQ commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded, and it is never cleared
            // here.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file that cannot be locked because it is in use raises
            // RecordLockedException. Any other failure only returns false. By this point the file
            // buffer has already been copied into commonObject.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }
        #endregion

        #region LockSingleRecord
        /// <summary>
        /// Lock the specified data file record while also enabling a single-record lock, read:
        /// Only this record may not be updated by another user while the calling
        /// program has the file locked.
        /// </summary>
        /// <param name="commonObject">The specified object containing the record buffer to match</param>
        /// <param name="keyNumber">The index number to use</param>
        /// <returns></returns>
        public bool LockSingleRecord(ref SubmitIQ commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As in LockMultiRecord, the buffer is copied back whatever the status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a record in use throws, and other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }
        #endregion

        #endregion
    }
}
