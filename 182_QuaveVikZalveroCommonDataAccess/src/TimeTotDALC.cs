using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class TimeTotDALC : _BaseDALC
    {
        /// <summary>
        /// This constructor opens no file. OpenFile has to be called before any record method is
        /// used.
        /// </summary>
        public TimeTotDALC()
        {
        }

        public TimeTotDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                           string systemId = " ")
        {
            // The open status is checked at once and any failure throws, so a constructed instance
            // always has its file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }

                default:
                    {
                        throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                               _btrStatus.ToString() + "'"));
                    }
            }
        }

        /// <summary>
        ///     Opens the Zalvero.Btrieve database file.  If the file does not exist it is created.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to be opened.</param>
        /// <param name="accessMode">Access mode to be used when opening the file.</param>
        /// <param name="cacheTimeout">The amount of time the data in cache is to be kept.</param>
        /// <param name="enableTimestamp">Whether or not timestamp fields should be updated after INS or UPD operations.</param>
        /// <param name="userId">The unique identifier for the current user (used for auditing purposes).</param>
        /// <param name="systemId">The system identifier (used for auditing purposes).</param>
        /// <returns>Returns the status of the open operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                  string systemId = " ")
        {
            // The status is stored as well as returned, so the constructor and later Save calls
            // can read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1,
                                  -1, 49, 57, 61, -1);
            return _btrStatus;
        }

        #region Get

        /// <summary>
        ///     Attempts to retrieve a record that matches the specified key number and data.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     On behalf of pass by reference, the common object must be passed in in order to
        ///     establish the primary key of the record being retrieved (the only value of concern).
        ///     Upon success the common object will be populated with data and its recBuffer will contain the primary
        ///     key of the record.
        /// </param>
        /// <returns>
        ///     Returns true to indicate that a match was found for the specified key number.
        ///     Returns false if no match can be found or if an error is encountered.
        /// </returns>
        public bool Exists(ref TimeTot commonObject, short keyNumber = 0)
        {
            // Exists performs the same read as Get. On a match it fills the object and sets the
            // file position, and on a miss it clears the object.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Attempts to retrieve a record that matches the specified key number and data.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     On behalf of pass by reference, the common object must be passed in in order to
        ///     establish the primary key of the record being retrieved (the only value of concern).
        ///     Upon success the common object will be populated with data and its recBuffer will contain the primary
        ///     key of the record.
        /// </param>
        /// <returns>
        ///     Returns true to indicate that a match was found for the specified key number.
        ///     Returns false if no match can be found or if an error is encountered.
        /// </returns>
        public bool Get(ref TimeTot commonObject, short keyNumber = 0)
        {
            // Only a Success status counts as found. Every other status, errors included, gives
            // false.
            return (GetEqual(ref commonObject, keyNumber) == 0);
        }

        /// <summary>
        ///     Retrieves the first record that matches the specified criteria.
        ///     The record will have the same key value as the commonObject received.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     On behalf of pass by reference, the common object must be passed in in order to
        ///     establish the primary key of the record being retrieved (the only value of concern).
        /// <returns>
        ///     Returns the result of the BTRIEVE operation (0 if no error).
        /// </returns>
        public BtrStatus GetEqual(ref TimeTot commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the first record that matches the specified criteria.
        ///     Search is performed from the current position.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     On behalf of pass by reference, the common object must be passed in in order to
        ///     establish the primary key of the record being retrieved (the only value of concern).
        /// <returns>
        ///     Returns the result of the BTRIEVE operation (0 if no error).
        /// </returns>
        public BtrStatus GetFirst(ref TimeTot commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieve the first record greater than the current record key according to the index.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     On behalf of pass by reference, the common object must be passed in in order to
        ///     establish the primary key of the record being retrieved (the only value of concern).
        /// <returns>
        ///     Returns the result of the BTRIEVE operation (0 if no error).
        /// </returns>
        public BtrStatus GetGreater(ref TimeTot commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the first record greater than or equal to the current record key according to the index.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     On behalf of pass by reference, the common object must be passed in in order to
        ///     establish the primary key of the record being retrieved (the only value of concern).
        /// <returns>
        ///     Returns the result of the BTRIEVE operation (0 if no error).
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref TimeTot commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the last record that matches the specified criteria.
        ///     Serach is performed from the current position.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     On behalf of pass by reference, the common object must be passed in in order to
        ///     establish the primary key of the record being retrieved (the only value of concern).
        /// <returns>
        ///     Returns the result of the BTRIEVE operation (0 if no error).
        /// </returns>
        public BtrStatus GetLast(ref TimeTot commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the last record less than the current record key according to the index.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     On behalf of pass by reference, the common object must be passed in in order to
        ///     establish the primary key of the record being retrieved (the only value of concern).
        /// <returns>
        ///     Returns the result of the BTRIEVE operation (0 if no error).
        /// </returns>
        public BtrStatus GetLess(ref TimeTot commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the last record less than or equal to the current record key according to the index.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     On behalf of pass by reference, the common object must be passed in in order to
        ///     establish the primary key of the record being retrieved (the only value of concern).
        /// <returns>
        ///     Returns the result of the BTRIEVE operation (0 if no error).
        /// </returns>
        public BtrStatus GetLessOrEqual(ref TimeTot commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The key number must be -1, 0 or a valid key. Values below -1 are rejected before any
        /// file access.
        /// </summary>
        public List<TimeTot> GetList(TimeTot commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw (new ArgumentOutOfRangeException("keyNumber"));
            }

            var objectList = new List<TimeTot>();
            var keepGoing = true;

            // Key -1 lists every record in the file, starting with the first. The caller's object
            // is not read in this case and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Null is rejected only when a start key is needed. Key -1 never reads the object.
                if (commonObject == null)
                {
                    throw (new ArgumentNullException("commonObject"));
                }

                // The search key is read from the record buffer, so the caller's buffer must hold
                // the ID and TimeCode to start from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Reading stops on any status other than Success, including end of file. The records
            // gathered so far are still returned.
            while (_btrStatus == BtrStatus.Success && keepGoing)
            {
                using (var tmpCommonObject = new TimeTot())
                {
                    tmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Only keys -1 and 0 are handled. Any other key throws once the first record
                    // is found. When no record matches the start key, the loop never runs and an
                    // empty list is returned.
                    switch (keyNumber)
                    {
                        case -1:

                            objectList.Add(GetRecordData());

                            break;

                        case 0:

                            // Key 0 is read in ID order from the starting point. The scan ends at
                            // the first record whose ID differs, compared trimmed and
                            // case-insensitive.
                            if (tmpCommonObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                // A blank TimeCode lists every time code for the ID. A non-blank
                                // TimeCode stops the scan at the first record with another code,
                                // so only the contiguous run for that code is returned.
                                if ((tmpCommonObject.TimeCode.Trim().ToUpper() !=
                                     commonObject.TimeCode.Trim().ToUpper()) &&
                                    (!string.IsNullOrEmpty(commonObject.TimeCode.Trim())))
                                {
                                    keepGoing = false;
                                }
                                else
                                {
                                    objectList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        default:
                            throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                         keyNumber.ToString() + "]"));
                    }
                }

                // The next read follows the same key that positioned the scan, so records come
                // back in that key's order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return objectList;
        }

        /// <summary>
        ///     Retrieves the next record in the file (if available).  Returns if Beginning of File (BOF) or
        ///     End of File (EOF) encountered.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     The calling common object must be intialized (but not necessarily populated).
        /// <returns>
        ///     Returns the result of the BTRIEVE operation (0 if no error).
        /// </returns>
        public BtrStatus GetNext(ref TimeTot commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the previous record in the file (if available).  Returns if Beginning of File (BOF) or
        ///     End of File (EOF) encountered.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     The calling common object must be intialized (but not necessarily populated).
        /// <returns>
        ///     Returns the result of the BTRIEVE operation (0 if no error).
        /// </returns>
        public BtrStatus GetPrevious(ref TimeTot commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the record associated with a previously bookmarked record.
        /// </summary>
        public BtrStatus GoToBookMark(ref TimeTot commonObject)
        {
            // Without a bookmark nothing is read, InvalidPositionBlock is returned and the object
            // is left as it was passed in.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, in the same way as the other get
                    // operations.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidPositionBlock;
            return _btrStatus;
        }

        /// <summary>
        ///     Retrieves the first record for the current page.  Similar to GetFirst, but targets a specific page.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object must be passed in to allow tracking of the page where the record is loacted.
        ///     Upon a successful retrieval, the common object will contain the associated record data.
        /// </param>
        /// <returns>Returns the status of the GetStepFirst operation.</returns>
        public BtrStatus StepFirst(ref TimeTot commonObject)
        {
            // The step operations read records in physical order and take no key, so the key
            // number passed here is not used.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        ///     Retrieves the last record on the current page and returns a global status of any errors
        ///     UNABLE_TO_COMPLETE if entire page is uninsertable.  Similar to Get Last except it is used for specific pages.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object must be passed in to allow tracking of the page where the record is loacted.
        ///     Upon a successful retrieval, the common object will contain the associated record data.
        /// </param>
        /// <returns>Returns the status of the GetStepLast operation.</returns>
        public BtrStatus StepLast(ref TimeTot commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        ///     Retrieves the record following the last retrieved record as located on the current page.
        ///     Similar to GetNext, but only returns consider the current page being used.
        ///     (Before calling this method, use a GetStepFirst operation).
        /// </summary>
        /// <param name="commonObject">
        ///     The common object must be passed in to allow tracking of the page where the record is loacted.
        ///     Upon a successful retrieval, the common object will contain the associated record data.
        /// </param>
        /// <returns>Returns the status of the GetStepNext operation.</returns>
        public BtrStatus StepNext(ref TimeTot commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        ///     Retrieves the record preceding the last retrieved record as located on the current page.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object must be passed in to allow tracking of the page where the record is loacted.
        ///     Upon a successful retrieval, the common object will contain the associated record data.
        /// </param>
        /// <returns>Returns the status of the GetStepPrevious operation.</returns>
        public BtrStatus StepPrevious(ref TimeTot commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        ///     Loads the current record found in the TimeTot file into a TimeTot object.
        /// </summary>
        /// <returns>A populated TimeTot object.</returns>
        private TimeTot GetRecordData()
        {
            var commonObject = new TimeTot();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        ///     Performs the lookups for the "Get" methods in this class
        /// </summary>
        /// <param name="operation">The Btrieve operation to be performed</param>
        /// <param name="commonObject">The CommonObject being passed in.</param>
        /// <param name="keyNumber">The key number being used for the searched.</param>
        /// <returns>The Btrieve return status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref TimeTot commonObject,
                                                     short keyNumber = 0)
        {
            // The object's buffer is loaded first because the equal, greater and less operations
            // take their search value from the record buffer.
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

            // On any failure the object is cleared, so callers never keep data from a previous
            // record after a miss or end of file.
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

        #endregion

        #region Insert, Update, Delete, and Save

        /// <summary>
        ///     Deletes a row from the database of the specified row that was last retrieved.
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     A common object cannot be non-null in order to perform this operation, but
        ///     the actants of the passed in common object do not need to be valid.
        /// <returns>Returns the status of the delete operation.</returns>
        public bool Delete(TimeTot commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast removes the record
            // retrieved last. A failed lookup deletes nothing and returns false.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                
                return (_btrStatus == BtrStatus.Success) ? true : false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///     Inserts a new row to the TimeTot database.
        /// </summary>
        /// <param name="commonObject">
        ///     An populated common object is required.  Upon completion, the common
        ///     object will contain the recBuffer after the insert operation is completed.
        /// <returns>Returns the status of the insert operation.</returns>
        public BtrStatus Insert(ref TimeTot commonObject)
        {
            // Insert writes the record held in the object's buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // On success the object receives the buffer as stored after the write. On failure it
            // keeps what the caller passed in.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Performs a search (based on the key number provided) and performs an Update if found
        ///     to exist in the Btreive file, and performs an Insert if it does not.  The parameter
        ///     commonObject parameter can be considered as unused (used for input values only).
        /// </summary>
        /// <param name="keyNumber">
        ///     The index or key to be used to locate the record (primary is 0).  Default value of this
        ///     parameter is the primary key (0).
        /// </param>
        /// <param name="commonObject">
        ///     The populated common object that will be stored into the database.  This object is not usally modified
        ///     by this method call.
        /// </param>
        /// <returns>
        ///     Returns true upon a successful insert or update operation, returns false in the event
        ///     something goes wrong.
        /// </returns>
        public bool InsertOrUpdate(TimeTot commonObject, short keyNumber = 0)
        {
            // Exists takes the object by reference and clears it when no match is found, so the
            // record is copied first. One copy is used for the lookup and another is what gets
            // written, which leaves the caller's data intact for either branch.
            var tmpCommonObject = new TimeTot();
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;
            var lookupCommonObject = new TimeTot();
            lookupCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // The lookup also sets the file position. Update then rewrites the record just found,
            // so no other file operation may come between the two calls.
            if (Exists(ref lookupCommonObject, keyNumber))
            {
                return (Update(ref tmpCommonObject) == BtrStatus.Success);
            }
            return (Insert(ref tmpCommonObject) == BtrStatus.Success);
        }

        /// <summary>
        ///     Inserts or updates a commonObject, and then locks the newly added record on multi-user computers
        ///     to prevent any other workstations from accessing the record until it is unlocked.  On single-user
        ///     computers, this method simply inserts or updates a commonObject.
        /// </summary>
        /// <param name="commonObject">
        ///     A populated commonObject containing the data to be inserted.  Upon a non-error status
        ///     run, the commonObject will contain the fully populated recBuffer.
        /// </param>
        /// <params name="keyNumber">
        ///     The keyNumber of the associated keypath being used on the Btrieve file to locate
        ///     the record that is in use (which is not necessarily the record that is being updated).
        /// </params>
        /// <returns>Returns the status of the operation.</returns>
        public BtrStatus SaveAndLockMulti(TimeTot commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateLockMultiRecord);
        }

        /// <summary>
        ///     Inserts or updates a commonObject, and then locks the newly added record on multi-user computers
        ///     to prevent any other workstations from accessing the record until it is unlocked.  On single-user
        ///     computers, this method simply inserts or updates a commonObject.
        /// </summary>
        /// <param name="commonObject">
        ///     A populated commonObject containing the data to be inserted.  Upon a non-error status
        ///     run, the commonObject will contain the fully populated recBuffer.
        /// </param>
        /// <params name="keyNumber">
        ///     The keyNumber of the associated keypath being used on the Btrieve file to locate
        ///     the record that is in use (which is not necessarily the record that is being updated).
        /// </params>
        /// <returns>Returns the status of the operation.</returns>
        public BtrStatus SaveAndLockSingle(TimeTot commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateLockSingleRecord);
        }

        /// <summary>
        ///     Performs an update of a populated common object to the Btrieve database.
        /// </summary>
        /// <param name="commonObject">
        ///     A populated common object must be passed in.  Upon completion, the common
        ///     object will contain the recBuffer after the update operation is completed.
        /// <returns>Returns the status of the update operation.</returns>
        public BtrStatus Update(ref TimeTot commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update writes over the record at the current file position, so a successful get of
            // that record has to come first.
            _btrStatus = _datFile.UpdateRecord();

            // On success the object receives the buffer as stored. On failure it is left
            // unchanged.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(TimeTot commonObject, short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.UnknownOperation)
        {
            // Only the two lock op codes and UnknownOperation are accepted. UnknownOperation means
            // the record is saved without taking any lock.
            if (lockType != BtrOpCode.CreateLockSingleRecord && lockType != BtrOpCode.CreateLockMultiRecord &&
                lockType != BtrOpCode.UnknownOperation)
                throw (new ArgumentOutOfRangeException("lockType"));

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the last operation on this
            // instance, not from a fresh lookup. Update runs only when that operation succeeded,
            // which normally means the caller has just retrieved the record.
            if ((_btrStatus == BtrStatus.Success))
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // The lock is applied only after a successful insert. An update is never followed
                // by a lock here.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.CreateLockSingleRecord:

                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.CreateLockMultiRecord:

                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Record locking methods

        /// <summary>
        ///     Locks the last retrieved row in the database only if MULTIPLE USERS are currently using the system
        ///     and the database was opened in single-user mode.  If a single-user database mode has been set, or only
        ///     a single workstation is accessing the database, then this method has no effect.  If the record was
        ///     locked use the UnlockRecordOrPage method to release the lock for other workstations.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object should be passed in to allow the serach to
        ///     be performed, and to allow access to the key buffer.
        /// </param>
        /// <param name="keyNumber">The zero-based index of the key to be used to locate the record being locked.</param>
        /// <returns>Returns TRUE to indicate that the record was successfully locked.  Returns FALSE otherwise.</returns>
        public bool LockMultiRecord(ref TimeTot commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds whatever the file layer left in its buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When the record is held elsewhere this throws instead of returning false. Callers
            // must catch RecordLockedException as well as check the result.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "",
                                                0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        ///     Locks the last retrieved row in the database regardless of whether MULTIPLE USERS are currently
        ///     using the system or not.  The database file must be open in multi-user access mode in order to perform
        ///     this method call.  This is useful for processes that require a confirmation steps;
        ///     nobody else is allowed to access a record while locked (performs the same as a lock in a SavePoint
        ///     operation).  If the record was locked use the UnlockRecordOrPage method to release the lock.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object passed in will establish which record to locate and then attempt
        ///     to lock.
        /// <param name="keyNumber">The zero-based index of the key to be used to locate the record being locked.</param>
        /// <returns>Returns TRUE to indicate that the record was successfully locked.  Returns FALSE otherwise.</returns>
        public bool LockSingleRecord(ref TimeTot commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, as it is for the multi-user lock.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When the record is held elsewhere this throws, so false is returned only for other
            // failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "",
                                                0);
            }
            return _btrStatus == BtrStatus.Success;
        }



        #endregion
    }
}
