using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class OccupantDALC : _BaseDALC
    {
        #region Constructors

        public OccupantDALC()
            : base()
        {

        }

        #region Constructor - OccupantDALC()

        public OccupantDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
            )
        {
            // open file
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its status in _btrStatus. Every status other than Ok becomes an
            // exception here, so a constructed instance has always opened its file.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    {
                        // Everything opened properly!
                        break;
                    }
                // A missing file is reported separately so callers can tell it apart from other
                // open failures.
                case BtrStatus.FileNotFound:
                    {
                        // Unable to find file to open
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        // Any other error is unknown
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        }

        #endregion//Constructor - OccupantDALC()

        #endregion//Constructors

        #region Database Methods

        #region OpenFile

        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
            )
        {
            // The status is kept in _btrStatus as well as returned, because the constructor reads
            // it from the field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion//OpenFile

        #region Database Retrieval Methods

        /// <summary>
        /// Checks whether a record exists based on the specified object.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns><c>true</c> if found, otherwise <c>false</c></returns>
        public bool Exists(ref Occupant commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record exactly matching the <see cref="Occupant"/> provided.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(ref Occupant commonObject, short keyNumber = 0)
        {
            // A true result only says the status was Ok. Every other status, including errors
            // other than not-found, comes back as false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        #region GetEqual

        /// <summary>
        /// Gets the first record exactly matching the <see cref="Occupant"/> provided.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref Occupant commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        #endregion//GetEqual

        #region GetFirst

        /// <summary>
        /// Gets the first record in the file.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref Occupant commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion//GetFirst

        #region GetGreater

        /// <summary>
        /// Gets the first record greater then the value provided.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref Occupant commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        #endregion//GetGreater

        #region GetGreaterOrEqual

        /// <summary>
        /// Gets the first record equal or greater then the value provided.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref Occupant commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion//GetGreaterOrEqual

        #region GetLast

        /// <summary>
        /// Gets the last record in the file.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLast(ref Occupant commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion//GetLast

        #region GetLess

        /// <summary>
        /// Gets the first record less then the value provided.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLess(ref Occupant commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        #endregion//GetLess

        #region GetLessOrEqual

        /// <summary>
        /// Gets the first record less or equal then the value provided.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref Occupant commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion//GetLessOrEqual

        #region GetList

        /// <summary>
        /// Gets a collection of records according to the specified search parameters:
        /// <para><list type="bullet">
        /// <item><description>-1: Takes into account all records in the table</description></item>
        ///  <item><description>0 (default) or higher: Take into account all records that match the value passed in the indicated keyset.</description></item>
        ///  </list></para>
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber">
        /// -1: Takes into account all records in the table
        /// <para>0 (Default) or higher: Take into account all records that match the value passed by the indicated keyset.</para>
        /// </param>
        /// <returns></returns>
        public List<Occupant> GetList(Occupant commonObject, short keyNumber)
        {
            // Any key below -1 is rejected before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Occupant> returnList = new List<Occupant>();
            bool includeRecord = true;
            if (keyNumber == -1)
            {
                // Key -1 does no filtering. It walks key 0 from its first record, so the whole
                // file comes back in key-0 order, and commonObject may be null here.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search value comes from commonObject's buffer. GetGreaterOrEqual lands on
                // the first record at or above it on the chosen key, and the filter below decides
                // how far past that point to keep reading.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && includeRecord)
            {
                // iterationObject exists only to compare key fields. Records that are kept are
                // built separately through GetRecordData.
                using (Occupant iterationObject = new Occupant())
                {
                    iterationObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Only keys -1 and 0 are handled. A key above 0 passes the range check and
                    // throws here only once a record has been reached, so if GetGreaterOrEqual
                    // finds nothing the method returns an empty list without throwing.
                    switch (keyNumber)
                    {
                        case -1:
                            // Take all records into account
                            returnList.Add(GetRecordData());
                            break;
                        case 0:
                            // Take only those records that match the IncidentNum.
                            if (iterationObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                // The exposure filter only applies when the search object carries
                                // a non-blank exposure. With incident "A1" and a blank exposure,
                                // every A1 record is returned. With exposure "2", the walk stops
                                // at the first A1 record whose exposure is not 2.
                                if ((iterationObject.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper())
                                    && !string.IsNullOrEmpty(commonObject.ExposureNum.Trim()))
                                {
                                    // Since these are keys sorted by incident exposure and occupant, we can jump out as soon
                                    //  as we find an exposure number different to the one we are looking for, since we are past
                                    //  the boundary for that exposure number.  Only applies when exposure number was provided!
                                    includeRecord = false;
                                }
                                else
                                {
                                    returnList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                // Once the incident changes there can be no more matches further
                                // along the key, so the loop ends.
                                includeRecord = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Now look for the next thing to get!
                if (keyNumber == -1)
                {
                    // -1 means there is no key to specify here to get the next
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // GetNext follows the same key the walk started on, so records are visited in
                    // that key's order.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }// While there's data available

            return returnList;
        }

        #endregion//GetList

        #region GetNext

        /// <summary>
        /// Gets the next record in the file.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetNext(ref Occupant commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion//GetNext

        #region GetPrevious

        /// <summary>
        /// Gets the previous record in the file.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref Occupant commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion//GetPrevious

        #region GoToBookMark

        /// <summary>
        /// Retrieves a specific record from the opened file using the bookmark of the record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref Occupant commonObject)
        {
            // Without a bookmark the method reports InvalidPositionBlock and leaves commonObject
            // untouched. This differs from a failed GetDirect, which clears it.
            if (_datFile.BookmarkIsSet)
            {
                // Use the bookmark to retrieve the record specifically!
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
                {
                    // The object receives the retrieved record only when GetDirect succeeds.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // An error was encountered while using the GetDirect, clear out the required field(s)
                    commonObject.tClearRec();
                }
            }
            else
            {
                // The requested record could not be retrieved because the bookmark wasn't set!
                _btrStatus = BtrStatus.InvalidPositionBlock;
            }

            return _btrStatus;
        }

        #endregion//GoToBookMark

        #region StepFirst

        /// <summary>
        /// Gets the first data record in the file.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref Occupant commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        #endregion//StepFirst

        #region StepLast

        /// <summary>
        /// Gets the last data record in the file.
        /// </summary>
        /// <param name="commonObject"></param>
        public BtrStatus StepLast(ref Occupant commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        #endregion//StepLast

        #region StepNext

        /// <summary>
        /// Gets the next data record in the file.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <returns></returns>
        public BtrStatus StepNext(ref Occupant commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        #endregion//StepNext

        #region StepPrevious

        /// <summary>
        /// Gets the previous data record in the file.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref Occupant commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion//StepPrevious

        private Occupant GetRecordData()
        {
            Occupant newOccupant = new Occupant();
            newOccupant.tRecBuffer = _datFile.Record.ValueRaw;
            return newOccupant;
        }

        /// <summary>
        /// Executes the specified btrieve 'GET' system call and returns the resulting <see cref="BtrStatus"/>.  For
        /// all types of operations, if the operation is successful then the <see cref="Occupant.tRecBuffer"/> member
        /// of the specified Object is assigned the value of <see cref="_BaseDALC._datFile"/>.Record.ValueRaw.  If the
        /// operation isn't successful, then <see cref="Occupant.tRecBuffer"/> will be cleared out so that a call to
        /// <see cref="Occupant.IsNull()"/> will return <c>true</c> in order to let the
        /// caller know that the operation was not successful.
        /// </summary>
        /// <param name="operation"><see cref="BtrOpCode"/></param>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Occupant commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed Get operations read their
            // search value from the file's record buffer. The Step operations below take no key,
            // so keyNumber has no effect for them.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // On success the caller's object takes the retrieved record. On failure it is cleared,
            // so a stale record is never left looking like a result.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // An error was encountered while using the retrieval, clear out the required field(s)
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion//Database Retrieval Methods

        #region Database Delete Methods

        /// <summary>
        /// Deletes a record according to the specified key number.  This method requires the file
        /// to be opened in Normal or Accelerated mode.
        /// <para>Returns <c>true</c> if a record was found and deleted, or <c>false</c> if the record
        /// couldn't be found and/or the delete failed!
        /// </para>
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns>
        /// <c>true:</c> if a record was found and deleted, or <c>false</c> if the record
        ///  <para>couldn't be found and/or the delete failed!</para>
        /// </returns>
        public bool Delete(Occupant commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the match, and DeleteLast acts right after it. No other
            // file operation may be placed between the two calls.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                else
                {
                    // There was an error that occurred while trying to delete
                    return false;
                }
            }
            else
            {
                // The record couldn't be found to be deleted!
                return false;
            }
        }

        #endregion//Database Delete Methods

        #region Database Insert Methods

        public BtrStatus Insert(ref Occupant commonObject)
        {
            // On a failed insert commonObject keeps the caller's data unchanged, unlike the Get
            // methods, which clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is read back after a successful insert, so commonObject carries the
                // record as the file now holds it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion//Database Insert Methods

        #region Database Insert or Update Methods

        /// <summary>
        /// This method determine whether or not a given record exists in the database
        /// and will perform an update if it does.  The record wil be inserted in the database 
        /// if it does not exist.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber">Used to determine whether or not the record currently exists
        ///  in the database.</param> 
        /// <returns><c>true</c> if the update or insert succeeded, otherwise <c>false</c></returns>
        public bool InsertOrUpdate(Occupant commonObject, short keyNumber = 0)
        {
            Occupant occupant = new Occupant();
            // The caller's values are copied before Exists runs, because Exists overwrites
            // commonObject with the stored record on a hit and clears it on a miss. The update or
            // insert is then done from this copy, so the caller's new values are what get written.
            occupant.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the matching record, which is the record Update
            // then writes over.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref occupant) == BtrStatus.Ok;
            }
            else
            {
                return Insert(ref occupant) == BtrStatus.Ok;
            }
        }

        #endregion//Database Insert or Update Methods

        #region Database Save and Locking Methods

        public BtrStatus SaveAndLockMulti(Occupant commonObject, short keyNumber = 0)
        {
            // This saves the record and, after an insert, takes a multi-record lock on the key
            // given.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateAndContinueMultiRecordLocking);
        }

        public BtrStatus SaveAndLockSingle(Occupant commonObject, short keyNumber = 0)
        {
            // This saves the record and, after an insert, takes a single-record lock on the key
            // given.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateAndContinueSingleRecordLocking);
        }

        #region Database Update Methods

        /// <summary>
        /// This method updates the current *.DAT record with the contents of the specified object.
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param> 
        /// <returns><see cref="BtrStatus"/></returns>
        public BtrStatus Update(ref Occupant commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes to the record the file is currently positioned on, so a Get or Exists
            // for that record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                // As with Insert, a failed update leaves commonObject with the caller's data.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion//Database Update Methods

        #region Global Save/Lock

        /// <summary>
        /// Updates the current *.DAT record if the last operation succeeded.  Otherwise the
        /// record is inserted instead.
        /// <para>Note: Either Normal or Accelerated Access mode can be used.</para>
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns>If the record was inserted, return the <see cref="BtrStatus"/> of the insert operation.  Otherwise, return the status value of the update
        ///  operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        private BtrStatus Save(Occupant commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.None)
        {
            // Save accepts only -1, meaning no lock after an insert, or one of the two
            // InsertOrUpdateAndContinue locking opcodes. Any other opcode is refused before the
            // file is touched.
            if ((int)lockType != -1 && (int)lockType != (int)BtrOpCode.InsertOrUpdateAndContinueSingleRecordLocking &&
                (int)lockType != (int)BtrOpCode.InsertOrUpdateAndContinueMultiRecordLocking)
            {
                // The lock type requested is not acceptable for this operation
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save decides between update and insert from whatever status the previous operation
            // on this instance left behind, so the caller must run a Get or Exists for the same
            // record immediately before saving. With any other call in between, the choice follows
            // that call's status instead.
            if (_btrStatus == BtrStatus.Ok)
            {
                // We're Not Inserting - We're Updating
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // We're Inserting - Not Updating
                _btrStatus = _datFile.InsertRecord();

                // A lock is taken only after a successful insert. The update path never locks.
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Lock the record...
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateAndContinueSingleRecordLocking:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertOrUpdateAndContinueMultiRecordLocking:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion//Global Save/Lock

        #region Lock Multi Record

        /// <summary>
        /// Locks a record in the database for editing using Multi Client locks.  Multi Client 
        /// lock's indicate that the record cannot be edited by this or any other client for the
        /// duration of the lock.  This lock is retained until either the <see cref="Occupant.tRecBuffer"/> is released (using the .NET
        /// <see cref="GC"/>) or a new record is retrieved.
        /// <para>Note: This method requires that the database file be opened in Normal or 
        ///  Accelerated mode.</para>
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns><c>true</c> if the record (and any other records used to lock the record at the same time)
        ///  was locked or <c>false</c> if it was not and the <see cref="Occupant.tRecBuffer"/>
        ///   is reset so that a call to <see cref="Occupant.IsNull()"/> returns <c>true</c>.</returns>
        public bool LockMultiRecord(ref Occupant commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject always reflects the
            // file's record buffer after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                // A lock conflict reported by RecordWasLocked surfaces as a RecordLockedException
                // instead of a false return, so callers must handle both outcomes.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion//Lock Multi Record

        #region Lock Single Record

        /// <summary>
        /// Locks a record in the database for editing using Single Client locks.  Single Client 
        /// lock's indicate that the record cannot be edited by any other client so long as the
        /// record lock is being retained by the original client.  This lock is retained until
        /// either the <see cref="Occupant.tRecBuffer"/> is released (using the .NET <see cref="GC"/>) or a new record is retrieved.
        /// <para>Note: This method requires that the database file be opened in Normal or Accelerated
        ///  mode.</para>
        /// </summary>
        /// <param name="commonObject"><see cref="Occupant"/></param>
        /// <param name="keyNumber"></param>
        /// <returns><c>true</c> if the record (and any other records used to lock the record at the same time)
        ///  was locked or <c>false</c> if it was not and the <see cref="Occupant.tRecBuffer"/>
        ///   is reset so that a call to <see cref="Occupant.IsNull()">
        /// Occupant.IsNull()</see> returns <c>true</c>.</returns>
        public bool LockSingleRecord(ref Occupant commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject always reflects the
            // file's record buffer after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                // A lock conflict reported by RecordWasLocked surfaces as a RecordLockedException
                // instead of a false return.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion//Lock Single Record

        #endregion//Database Save and Locking Methods

        #endregion//Database Methods
    }
}
