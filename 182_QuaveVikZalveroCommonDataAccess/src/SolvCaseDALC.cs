using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access class for the SOLVCASE btrieve file.
    /// </summary>
    public class SolvCaseDALC : _BaseDALC
    {
        /// <summary>
        /// Default constructor.  Will not open the file for use.  The Open method must be called to actually use the DALC.
        /// </summary>
        public SolvCaseDALC()
        {
        }

        /// <summary>
        /// Overloaded constructor.  <see cref="OpenFile"></see>
        /// </summary>
        /// <param name="datFileName">Full path to the physical DAT file for the object being accessed.</param>
        /// <param name="userId">ID of the user accessing the DAT file.</param>
        /// <param name="enableTimestamp">Determines whether or not to use timestamp columns (if they exist).</param>
        /// <param name="accessMode">Determines whether or not to open the DAT file in a particular access mode.</param>
        /// <param name="cacheTimeout">Sets how long to cache the DAT file in seconds.  Default is -1 to use standard defaults.</param>
        /// <param name="systemId">Two digit ID of the system accessing the SOLVCASE file.</param>
        public SolvCaseDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile stores its result in _btrStatus. Any status other than Ok ends construction
            // with an exception, so this constructor never yields an instance after a failed open.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the SOLVCASE DAT file and allows data access operations to be performed.
        /// </summary>
        /// <param name="datFileName">Full path to the physical DAT file for the object being accessed.</param>
        /// <param name="accessMode">Determines whether or not to open the DAT file in a particular access mode.</param>
        /// <param name="cacheTimeout">Sets how long to cache the DAT file in seconds.  Default is -1 to use standard defaults.</param>
        /// <param name="enableTimestamp">Determines whether or not to use timestamp columns (if they exist).</param>
        /// <param name="userId">ID of the user accessing the DAT file.</param>
        /// <param name="systemId">Two digit ID of the system accessing the SOLVCASE file.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The numeric arguments are fixed for this file and passed through as they are. The
            // result is kept in _btrStatus, which the constructor checks and which Save would read
            // if it ran next.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 88, 96, 100, - 1, 107, 115, 119, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines if the record already exists in the file.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for checking existence of the record.</param>
        /// <returns>True/False</returns>
        public bool Exists(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            // Exists is Get. It loads commonObject with the stored record on a match, clears it on
            // a miss, and leaves the file positioned for Update or DeleteLast.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the SOLVCASE file based on the determination of 'equals' for the specified key number.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns>True/False</returns>
        public bool Get(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Ok, including not-found, gives false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets the record whose key is equal to the current key.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record using the specified key.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record whose key is greater than the current key.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record using the specified key that whose key is equal to or greater than the current key.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record using the specified key.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record whose key is less than the current key.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record whose key is equal to or less than the current key.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a full list of SOLVCASE objects meeting the criteria specified in the object for the specified key.
        /// </summary>
        /// <param name="commonObject">Contains the values that define the lookup criteria.</param>
        /// <param name="keyNumber">Contains the key path number that defines the lookup method.  Note that -1 is a special index that returns every record in the file.</param>
        /// <returns>List of SOLVCASE common objects.</returns>
        public List<SolvCase> GetList(SolvCase commonObject, Int16 keyNumber)
        {
            // Keys below -1 fail here, but keys above 3 fail only inside the loop. So when
            // positioning finds no record, an empty list comes back instead of an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<SolvCase> list = new List<SolvCase>();
            bool gettingValue = true;

            //Walk the file from the beginning for the entirety of file records
            if (keyNumber == -1)
            {
                // Key -1 needs no criteria, so commonObject may be null here. The walk runs along
                // key 0 from the first record.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The criteria object's buffer provides the key values, and GetGreaterOrEqual then
                // positions on the first record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                if (keyNumber >= 0)
                {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }
            }

            // Only the unbroken run of matching records from the start position is returned. The
            // walk stops at the first record that fails the test, even if later records would
            // match.
            while (_btrStatus == BtrStatus.Ok)
            {
                // tempObject wraps the current record only so its fields can be compared with the
                // criteria; it is disposed on each pass.
                using (SolvCase tempObject = new SolvCase() { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        case -1: //Key is -1, so return all records in the file.
                            list.Add(GetRecordData());
                            break;

                        case 0: //Key is 0, so we're getting by SOLVABILITY_CASE_GUID

                            // Comparisons ignore surrounding spaces and letter case, so " abc"
                            // matches "ABC ".
                            if (tempObject.SolvabilityCaseGUID.Trim().ToUpper() == commonObject.SolvabilityCaseGUID.Trim().ToUpper())
                            {
                                SolvCase obj = GetRecordData();
                                {
                                    list.Add(obj);
                                }
                            }
                            else
                            {
                                gettingValue = false;
                            }
                            break;

                        case 1:

                            if (tempObject.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                // A blank SolvabilityCritGUID in the criteria accepts every record
                                // with the same CaseNum. A set value ends the walk at the first
                                // record whose SolvabilityCritGUID differs.
                                if ((tempObject.SolvabilityCritGUID.Trim().ToUpper() == commonObject.SolvabilityCritGUID.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.SolvabilityCritGUID.Trim()))
                                {
                                    SolvCase obj = GetRecordData();
                                    {
                                        list.Add(obj);
                                    }
                                }
                                else
                                {
                                    gettingValue = false;
                                }
                            }
                            else
                            {
                                gettingValue = false;
                            }
                            break;

                        case 2:

                            if (tempObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // Same rule as key 1: a blank ModifiedTime accepts every time on
                                // the matching ModifiedDate.
                                if ((tempObject.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    SolvCase obj = GetRecordData();
                                    {
                                        list.Add(obj);
                                    }
                                }
                                else
                                {
                                    gettingValue = false;
                                }
                            }
                            else
                            {
                                gettingValue = false;
                            }
                            break;

                        case 3://Key is 3, so we're looking for solv case that match on SOLVABILITY_CRIT_GUID

                            if (tempObject.SolvabilityCritGUID.Trim().ToUpper() == commonObject.SolvabilityCritGUID.Trim().ToUpper())
                            {
                                SolvCase obj = GetRecordData();
                                {
                                    list.Add(obj);
                                }
                            }
                            else
                            {
                                gettingValue = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Key -1 walks key 0, so GetNext must also use key 0 to stay on the same path.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // GetNext runs before this check, so on exit _btrStatus holds that read's result.
                // After a full walk that is the end-of-file status; after a mismatch it may still
                // be Ok. Save later reads this value.
                if (_btrStatus != BtrStatus.Ok || gettingValue == false)
                {
                    break;
                }

            }
            return list;
        }

        /// <summary>
        /// Gets the next record in the SOLVCASE file.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record in the SOLVCASE file.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for getting the record.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record in the SOLVCASE file at the current bookmark location.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref SolvCase commonObject)
        {
            // Without a bookmark, NotPositioned is returned and commonObject is left as it was,
            // unlike a failed read, which clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.NotPositioned;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the continuous operation buffer.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref SolvCase commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in the continuous operation buffer.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref SolvCase commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record in the continuous operation buffer.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref SolvCase commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record in the continuous operation buffer.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref SolvCase commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Copies the current record from the DAT file and returns a common object.
        /// </summary>
        /// <returns>SOLVCASE with a copy of the DAT structure</returns>
        private SolvCase GetRecordData()
        {
            SolvCase commonObject = new SolvCase();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Executes a get operation for the SOLVCASE DAT file using a Key Number, a specific operation code defining the 'Get'
        /// operation , and a SOLVCASE object containing the DATFile record used for the underlying data record and logic for 
        /// Btrieve status operations.
        /// <para>Sets up the _datFile for the operation, executes the passed Btrieve operation and sets the common object with the data
        /// if the operation was successful.  Otherwise, if unsuccessful, the object is cleared and the status is returned.</para>
        /// </summary>
        /// <param name="operation">Any 'Get' operation code to be performed on the DAT file.</param>
        /// <param name="commonObject">SOLVCASE object containing the DATFile record and available for passing a ValueBuffer.</param>
        /// <param name="keyNumber">Key index number for interacting with the DAT file's indexes</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SolvCase commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer supplies the key values for the Get operations. On failure the
            // object is cleared, so a failed lookup also loses the key values it was given.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreaterThan:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterThanOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLessThan:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessThanOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                // Step operations take no key number and move through the records without using an
                // index.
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

            if (_btrStatus == BtrStatus.Ok)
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
        /// Deletes an existing SOLVCASE record.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for checking existence of the record before deleting it.</param>
        /// <returns>True/False</returns>
        public bool Delete(SolvCase commonObject, Int16 keyNumber = 0)
        {
            // Exists both checks and positions, and DeleteLast then removes that positioned
            // record. On a miss commonObject is cleared and nothing is deleted.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Ok);
            }
            return false;
        }

        /// <summary>
        /// Inserts a new SOLVCASE record.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <returns>Btr Status Code</returns>
        public BtrStatus Insert(ref SolvCase commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so after a failed insert the caller's
            // object keeps the values it held.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves the SOLVCASE record in the DAT file (if it exists).  Otherwise, inserts the data as a new record.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for checking existence of the record.</param>
        /// <returns>True/False</returns>
        public bool InsertOrUpdate(SolvCase commonObject, Int16 keyNumber = 0)
        {
            // tempObject takes the caller's buffer before Exists runs, because Exists loads
            // commonObject with the stored record on a match or clears it on a miss. The values
            // written come from tempObject.
            SolvCase tempObject = new SolvCase() { tRecBuffer = commonObject.tRecBuffer };

            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record positioned by the successful Exists lookup above, so
                // no other file operation may run between the two calls.
                return Update(ref tempObject) == BtrStatus.Ok;
            }
            else
            {
                return Insert(ref tempObject) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Saves the SOLVCASE record in the DAT file (if it exists) or inserts the data as a new record if it didn't already exist.
        /// <para>A newly inserted record is then locked with a multi-record, non-wait lock.</para>
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for checking existence of the record.</param>
        public BtrStatus SaveAndLockMulti(SolvCase commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetMultiNWL);
        }

        /// <summary>
        /// Saves the SOLVCASE record in the DAT file (if it exists) or inserts the data as a new record if it didn't already exist.
        /// <para>A newly inserted record is then locked with a single-record, non-wait lock.</para>
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for checking existence of the record.</param>
        public BtrStatus SaveAndLockSingle(SolvCase commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetSingleNWL);
        }

        /// <summary>
        /// Saves all data in the SOLVCASE object to the underlying DAT file record.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <returns></returns>
        public BtrStatus Update(ref SolvCase commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record positioned by the last get on this file, so a get for the
            // same record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back only on success, so after a failed update the caller's
                // object keeps the values it held.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates the SOLVCASE record in the DAT file when the last operation succeeded, otherwise inserts the data as a new record.
        /// <para>A newly inserted record is locked afterwards using the requested lock type.</para>
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for locking the record.</param>
        /// <param name="lockType">Lock operation to apply after inserting the record.</param>
        private BtrStatus Save(SolvCase commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // lockType defaults to BtrOpCode.None, which means no lock after an insert. Any value
            // other than that, GetSingleNWL or GetMultiNWL is rejected before the file is touched.
            if (lockType != BtrOpCode.None && (lockType != BtrOpCode.GetSingleNWL && lockType != BtrOpCode.GetMultiNWL))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends only on _btrStatus as left by the previous
            // operation on this instance. A successful Get or Exists for the same record must run
            // just before it. After a failed lookup, or after GetList has read to the end of the
            // file, this inserts.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is taken only after a fresh insert, never after an update. The lock
                    // call's bool is dropped, but the call overwrites _btrStatus, so the status
                    // returned is the lock's. A record held elsewhere surfaces as
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.GetSingleNWL:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetMultiNWL:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the currently positioned record for data update using a multi-record, non-wait lock.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for checking existence of the record.</param>
        /// <returns>TRUE for a successfull lock</returns>
        public bool LockMultiRecord(ref SolvCase commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status. A record held elsewhere raises
            // RecordLockedException rather than returning false; other failures return false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Locks the currently positioned record for data update using a single record, non-wait lock.
        /// </summary>
        /// <param name="commonObject">SOLVCASE Object containing the DATFile record.</param>
        /// <param name="keyNumber">Key path number to use for checking existence of the record.</param>
        /// <returns>TRUE for a successfull lock</returns>
        public bool LockSingleRecord(ref SolvCase commonObject, short keyNumber)
        {
            // Same handling as LockMultiRecord, with a single-record lock: the buffer is always
            // copied back, a held record throws, and other failures return false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }


    }

}
