namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Enumerations;
    using Objects;
    using Database;
    using QuaveVik.Zalvero.Common;

    /// <summary>
    /// Encapsulates and provides access to a Btrieve DAT file. 
    /// </summary>
    public class Mpsd05DALC : _BaseDALC
    {

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Mpsd05DALC()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Mpsd05DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {

            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile leaves its result in _btrStatus. A missing file becomes
            // FileNotFoundException and every other failure an IOException carrying the status, so
            // a constructed instance always has the file opened successfully.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // Nothing To Do;
                    break;
                case BtrStatus.DataFileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Opens the .dat file passed.
        /// </summary>
        /// <param name="datFileName">Fully qualified filename of .dat file to be opened.</param>
        /// <param name="accessMode">Specifies whether the .dat should be opened in NORMAL, ACCELERATED or READONLY mode.</param>
        /// <param name="cacheTimeout">Number of seconds that the file's cached results will remain in memory.  -1 indicates no timeout.</param>
        /// <param name="enableTimestamp">Turns on/off writing Stamp field.</param>
        /// <param name="userId">Unique user identifier.</param>
        /// <param name="systemId">Name of the system accessing the .dat file.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus, which the constructor and Save read afterwards.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to retrieve the db object from the key passed via the commonObject parameter.  The parameter is passed as a ref.  If the record doesn't exist the object will be cleared, else it will contain the values.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to test if the recotd exists for.</param>
        /// <returns>Returns True/False indicating the record exists. If true commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public bool Exists(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            // This is the same lookup as Get. On a miss the object is cleared, so callers that
            // need their values must copy them first, as InsertOrUpdate does.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Attempts to retrieve the db record from the key specified on the object passed.  The parameter is passed as a ref.  If the record doesn't exist the object will be cleared, else it will contain the values.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve.</param>
        /// <returns>Returns True/False indicating the record exists. If true commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public bool Get(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Success, including errors other than a missing key, reads as
            // "does not exist".
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Retrieves the record matching the unique key specified on the object passed.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve matching record for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GetEqual(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record with the specified key.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve first record for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GetFirst(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the greater of two records, with the specified key.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve greater value for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GetGreater(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record that is greater than or equal to the key value supplied.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve greater or equal value for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GetGreaterOrEqual(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record with the specified key.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve last value for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GetLast(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the lesser of two records.  The record returned will contain a key value that is less than the one specified, and is most nearly sequenced to that key.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve lesser value for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GetLess(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record that is less than or equal to the key value supplied.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve lesser or equal value for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GetLessOrEqual(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the records in the database that match the specified fields within the commonObject like a wildcard search.  A keyNumber of -1 retrieves all records.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key where you want to retrieve records.</param>
        /// <returns>Returns List&lt;Mpsd05&gt;.  If these is no data then the list will contain 0 items.</returns>
        public List<Mpsd05> GetList(Mpsd05 commonObject, Int16 keyNumber)
        {
            // This is validated before the file is touched. -1, 0 and 1 are the values the loop
            // handles.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Mpsd05> commonObjects = new List<Mpsd05>();

            Boolean dataMatches = true;
            // With -1, GetFirst and GetNext are called without a key number and every record is
            // returned. The search object is never read in this case, so it may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search values are copied into the record buffer because the keyed get reads
                // its key from that buffer. GetGreaterOrEqual then lands on the first record at or
                // after the partly filled key, which is where a contiguous run of matches would
                // begin.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails to match instead of skipping it, so
            // matches are collected only while they sit next to each other in key order. On key 0,
            // say Barracks is blank and ForYear is set. A record from another year under the first
            // barracks then ends the list, even if a later barracks holds matching entries.
            while ((_btrStatus == BtrStatus.Success) && (dataMatches))
            {
                using (var obj = new Mpsd05())
                {
                    // obj holds the current record only for the comparisons. The list receives a
                    // separate object built by GetRecordData.
                    obj.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:

                            #region Get All Records

                            commonObjects.Add(GetRecordData());
                            break;
                        #endregion Get All Records

                        case 0:

                            #region Index0 Troop, Barracks, Year, Month, Id, SortType and Duty

                            // Troop must always match, trimmed and compared without case, so "ab "
                            // and "AB" count as equal. Each later field acts as a wildcard when
                            // left blank in the search object, and must match the same way when
                            // filled.
                            if (obj.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (((obj.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) &&
                                     (String.IsNullOrEmpty(commonObject.Barracks.Trim()) == false)))
                                {
                                    dataMatches = false;
                                }
                                else if (((obj.ForYear.Trim().ToUpper() != commonObject.ForYear.Trim().ToUpper()) &&
                                          (String.IsNullOrEmpty(commonObject.ForYear.Trim()) == false)))
                                {
                                    dataMatches = false;
                                }
                                else if (((obj.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper()) &&
                                          (String.IsNullOrEmpty(commonObject.ForMonth.Trim()) == false)))
                                {
                                    dataMatches = false;
                                }
                                else if (((obj.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()) &&
                                          (String.IsNullOrEmpty(commonObject.ID.Trim()) == false)))
                                {
                                    dataMatches = false;
                                }
                                else if (((obj.SortType.Trim().ToUpper() != commonObject.SortType.Trim().ToUpper()) &&
                                          (String.IsNullOrEmpty(commonObject.SortType.Trim()) == false)))
                                {
                                    dataMatches = false;
                                }
                                else if (((obj.Duty.Trim().ToUpper() != commonObject.Duty.Trim().ToUpper()) &&
                                          (String.IsNullOrEmpty(commonObject.Duty.Trim()) == false)))

                                {
                                    dataMatches = false;
                                }
                                else
                                {
                                    commonObjects.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                dataMatches = false;
                            }
                            break;
                        #endregion Index0 Troop, Barracks, Year, Month, Id, SortType and Duty

                        case 1:

                            #region Index1 Year, Month 

                            // Year must match even when blank. A blank search year matches only
                            // records whose year is blank, while a blank month matches every
                            // month.
                            if (obj.ForYear.Trim().ToUpper() == commonObject.ForYear.Trim().ToUpper())
                            {
                                if (((obj.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper()) &&
                                     (String.IsNullOrEmpty(commonObject.ForMonth.Trim()) == false)))
                                {
                                    dataMatches = false;
                                }
                                else
                                {
                                    commonObjects.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                dataMatches = false;
                            }
                            break;
                        #endregion Index1 Year, Month

                        // Key numbers above 1 are rejected here, inside the loop, so the exception
                        // comes only once positioning has found a record. When the file holds
                        // nothing at or after the search key, the call returns an empty list.
                        default:
                            {
                                // Unexpected parameter.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // Continuing on the same key keeps the walk in the order the match rules rely
                    // on. For -1 it continues without a key, like the GetFirst that started it.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return commonObjects;
        }

        /// <summary>
        /// Retrieves the next record for the key specified in the common object.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve next value for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GetNext(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            // This continues from the position the last operation on this instance left, in the
            // order of the given key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous record for the key specified in the common object.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve previous value for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GetPrevious(ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            // This moves backward from the current position in the order of the given key, so it
            // relies on an earlier get or step on this instance.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the record with the last bookmark.
        /// </summary>
        /// <remarks>Call SetBookmarkKeyForStepOperations, SetBookmarkKeyForGetOperations or SetBookmarkKeyForDeleteOperations in order to set the last BookmarkKey value used.</remarks>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus GoToBookMark(ref Mpsd05 commonObject)
        {
            // Without a bookmark the call returns InvalidPosition and leaves the object untouched.
            // The object is cleared only when GetDirect itself fails.
            if (_datFile.BookmarkIsSet)
            {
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

            _btrStatus = (BtrStatus.InvalidPosition);
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to retrieve the record with the first bookmark.
        /// </summary>
        /// <remarks>Call SetBookmarkKeyForStepOperations, SetBookmarkKeyForGetOperations or SetBookmarkKeyForDeleteOperations in order to set the last BookmarkKey value used.</remarks>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus StepFirst(ref Mpsd05 commonObject)
        {
            // Step operations walk the records without a key, and the key number is never passed.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Attempts to retrieve the record with the last bookmark and key.
        /// </summary>
        /// <remarks>Call SetBookmarkKeyForStepOperations, SetBookmarkKeyForGetOperations or SetBookmarkKeyForDeleteOperations in order to set the last BookmarkKey value used.</remarks>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus StepLast(ref Mpsd05 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Attempts to retrieve the record with the next bookmark.
        /// </summary>
        /// <remarks>Call SetBookmarkKeyForStepOperations, SetBookmarkKeyForGetOperations or SetBookmarkKeyForDeleteOperations in order to set the last BookmarkKey value used.</remarks>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus StepNext(ref Mpsd05 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Attempts to retrieve the record with the previous bookmark.
        /// </summary>
        /// <remarks>Call SetBookmarkKeyForStepOperations, SetBookmarkKeyForGetOperations or SetBookmarkKeyForDeleteOperations in order to set the last BookmarkKey value used.</remarks>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        public BtrStatus StepPrevious(ref Mpsd05 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// Gets the active record data and assigns it to a db object
        /// </summary>
        /// <returns></returns>
        private Mpsd05 GetRecordData()
        {
            var obj = new Mpsd05();
            obj.tRecBuffer = _datFile.Record.ValueRaw;
            return obj;
        }

        /// <summary>
        /// Executes the specified Btrieve GET/Step operation on the associated .dat file.  Uses the commonObject as a REF parameter to pull data from and to set the last record accessed data on.
        /// </summary>
        /// <param name="operation">Get operation BtrOpCode value to execute.</param>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want to retrieve value for.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mpsd05 commonObject, Int16 keyNumber = 0)
        {

            // Get operations read the key from the record buffer, so the object's values are
            // loaded before the call. The Step operations are called without the key number.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the codes listed are handled. Any other code leaves _btrStatus as the previous
            // operation set it, and the object is then filled or cleared according to that older
            // status.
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
            // On failure the object is cleared, so no values from the search key or an earlier
            // record remain on it.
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

        #endregion Private Methods


        #region Pubic Locking Methods

        /// <summary>
        /// Deletes the active record in the database if the key value specified exists.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key that you want the delete performed on.</param>
        /// <returns>Returns True if the record was deleted from the database without error.</returns> 
        public Boolean Delete(Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            // Exists positions the file on the matching record and DeleteLast acts on that
            // position, so the lookup has to come first. Exists also overwrites or clears the
            // passed object. When no record matches, nothing is deleted and _btrStatus holds the
            // lookup's status.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts a new record into the database.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns> 
        public BtrStatus Insert(ref Mpsd05 commonObject)
        {
            // On failure the object keeps the values it was passed with. It is not cleared here.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // After a successful insert, the object takes back the buffer as the file holds it
                // after the write.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts a new record if the commonObject doesn't exist otherwise it updates the db record with the values of the commonObject.  The parameter commonObject is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <returns>Returns TRUE if the Insert or Update function suceeded else FALSE.</returns> 
        public Boolean InsertOrUpdate(Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            
            // First, test common object to see if it exists.
            // Make a copy of the common passed in as Exists will clear it.
            var cObj = new Mpsd05();
            // Exists overwrites commonObject with the stored record or clears it. The caller's
            // values are therefore copied first, and cObj is what gets written.
            cObj.tRecBuffer = commonObject.tRecBuffer;
            // A successful Exists leaves the file positioned on the stored record, and Update then
            // writes to that record. A miss leads to an insert of the copied values. A failed
            // insert or update comes back as false, with the status left in _btrStatus.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref cObj) == BtrStatus.Success);
            }
            return (Insert(ref cObj) == BtrStatus.Success);
        }

        /// <summary>
        /// Updates the database record with the values of the commonObject.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns> 
        public BtrStatus Update(ref Mpsd05 commonObject)
        {
            // Update acts on the record the file is currently positioned on, so a get of that
            // record has to come before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // On failure the object keeps its values. Only the get and step operations clear
                // it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Pubic Locking Methods


        #region Protected Locking Methods

        /// <summary>
        /// Saves the specified commonObject to the .dat file using the preferences specified.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="lockType">Record locking style to use when saving the record.</param>
        /// <param name="keyNumber">Key to save against.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns> 
        private BtrStatus Save(Mpsd05 commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // This is checked before anything is written, so an unsupported lock type never
            // reaches the file.
            if ((lockType != BtrOpCode.Unknown) && (lockType != BtrOpCode.InsertLockSingle) && (lockType != BtrOpCode.InsertLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether this updates or inserts is decided by the status left by the previous
            // operation on this instance, not by a lookup here. A successful get of the same
            // record just before the call leads to an update of that record. A failed or absent
            // get leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                // The update path never applies lockType, so SaveAndLockSingle and
                // SaveAndLockMulti lock only records they have just inserted.
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is attempted only after a successful insert. The lock call overwrites
                    // _btrStatus, so the returned status is the lock's. A record held by another
                    // user raises RecordLockedException even though the record has already been
                    // inserted.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertLockSingle:
                            #region LockSingle

                            LockSingleRecord(ref commonObject, keyNumber);

                            #endregion
                            break;
                        case BtrOpCode.InsertLockMulti:
                            #region LockMulti

                            LockMultiRecord(ref commonObject, keyNumber);

                            #endregion
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves and locks the specified commonObject via a Btrieve multi-record lock.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key to save against.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns> 
        public BtrStatus SaveAndLockMulti(Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertLockMulti);
        }

        /// <summary>
        /// Saves and locks the specified commonObject via a Btrieve single-record lock.  The parameter is passed as a ref.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key to save against.</param>
        /// <returns>Returns BtrStatus.  If status = BtrStatus.Success commonObject will contain the records information; otherwise commonObject will be cleared.</returns> 
        public BtrStatus SaveAndLockSingle(Mpsd05 commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertLockSingle);
        }

        /// <summary>
        /// Requests Btrieve to lock the currently active record for editing.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key to use when retrieving the record prior to locking the record. Use -1 if the record is already loaded.</param>
        /// <returns>Returns True for success, False for failure.</returns>
        public Boolean LockMultiRecord(ref Mpsd05 commonObject, Int16 keyNumber)
        {
            // The record buffer is loaded from the object because the key-based lock reads its key
            // there.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status. After a failed lock, the object holds
            // whatever the file's record buffer holds.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by someone else raises RecordLockedException instead of returning
            // false. False covers the other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Requests Btrieve to lock the currently active record for editing.
        /// </summary>
        /// <param name="commonObject">Mpsd05 common object</param>
        /// <param name="keyNumber">Key to use when retrieving the record prior to locking the record. Use -1 if the record is already loaded.</param>
        /// <returns>Returns True for success, False for failure.</returns>
        public Boolean LockSingleRecord(ref Mpsd05 commonObject, Int16 keyNumber)
        {
            // Same order as LockMultiRecord: load the buffer, lock, then copy back whatever the
            // status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A held record throws rather than returning false. When called from Save, this
            // exception follows an insert that has already succeeded.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Success);
        }


        #endregion Protected Locking Methods

    }
}
