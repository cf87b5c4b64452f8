using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Project:    connectCAD
    /// File Name:  EmployeeDALC.cs
    /// -----------------------------------------------------------------------------
    /// Description: Definition and implementation of the Employee.dat file
    /// </summary>
    public class EmployeeDALC : _BaseDALC
    {
        #region Public Constructors

        /// <summary>
        /// constructor for the Employee data access class
        /// </summary>
        public EmployeeDALC() { }

        /// <summary>
        /// The file is opened at once and any non-zero open status becomes an exception, so a
        /// constructed object always has an open file. The parameterless constructor leaves
        /// OpenFile to the caller.
        /// </summary>
        public EmployeeDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures, whose status is carried in the message.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException(@"Could not find DAT file.", datFileName);
                default:
                    throw new IOException(@"Unable to open file '" + datFileName + @"'.  LastStatus = '" + _btrStatus.ToString() + @"'");
            }

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Open a DAT file
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            // The status is also kept in _btrStatus, which Save reads later when choosing between
            // insert and update.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the record exists in the file.
        /// </summary>
        /// <param name="commonObject">The common object to check for existance.</param>
        /// <param name="keyNumber">Index key number to use for the query</param>
        /// <returns>True if the record exists, otherwise false</returns>
        /// <example>
        /// EmployeeDALC testFile = new EmployeeDALC();
        /// if (testFile.Exists(new Employee(), 0))
        /// {
        ///     Console.WriteLine("The file exists.";
        /// }
        /// </example>
        public bool Exists(ref Employee commonObject, short keyNumber = 0)
        {
            // Exists is a full fetch. On success commonObject is overwritten with the stored
            // record, and on failure it is cleared, so callers lose the values they passed in.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified record based on the given data in the Employee object.
        /// </summary>
        /// <param name="commonObject">The Employee to get. In order to update the object
        /// with values from the record, this funciton returns true; otherwise,
        /// eventually all of your values are erased.  Always call this function
        /// to get an Employee object after performing a seek function.</param>
        /// <param name="keyNumber">The binary index to seek by</param>
        /// <returns>s True if the operation was successful; otherwise, false.</returns>
        public bool Get(ref Employee commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets the specified record based on the given data in the Employee object.
        /// </summary>
        /// <param name="commonObject">The Employee to get. In order to update the object
        /// with values from the record, this funciton returns true; otherwise,
        /// eventually all of your values are erased.  Always call this function
        /// to get an Employee object after performing a seek function.</param>
        /// <param name="keyNumber">The binary index to seek by</param>
        /// <returns>0 if the operation was successful; otherwise, the return value is
        /// the BtrStatus return value.</returns>
        public BtrStatus GetEqual(ref Employee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Employee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Employee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Employee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Employee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Employee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Employee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of Employee objects starting with the current
        /// record 
        /// </summary>
        /// <param name="commonObject">Object to use to match records of same value
        /// when keyNumber is "0" for each record returned.</param>
        /// <param name="keyNumber">The index to use for traversal of the file. Use "-1" to
        /// enumerate all records in the database.</param>
        /// <returns>List of records that use the same index number and same key values.</returns>
        public List<Employee> GetList(Employee commonObject, short keyNumber)
        {
            // -1 walks the whole file and 0 filters by EmployeeID. Any other non-negative key
            // passes this check but is rejected inside the loop, and only once a record has been
            // found, so a search that finds nothing returns an empty list.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List<Employee>();
            bool addRecord = true;

            //Get the first record as necessary.
            if (keyNumber == -1)
            {
                // Whole-file enumeration walks key 0 from its first record, so the list comes back
                // in key 0 order, and commonObject is never read and may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's key values go into the buffer so GetGreaterOrEqual lands on the
                // first record whose key 0 is at or above them. That is the first record for the
                // given EmployeeID if one exists.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);     //this should position at the current record
            }

            // A failed first fetch skips the loop and yields an empty list, for example on an
            // empty file or when no key is at or above the search value.
            while (_btrStatus == BtrStatus.NoError)
            {
                using (var record = new Employee())
                {
                    // This temporary object is read only for its EmployeeID; the list gets a
                    // separate object from GetRecordData.
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    //If we're just enumerating the file, no need to do the below check.
                    if (keyNumber == -1)
                    {
                        list.Add(GetRecordData());
                    }
                    else
                    {
                        switch (keyNumber)
                        {
                            #region Case 0:
                            case 0:
                                // The comparison ignores case and surrounding blanks, so "ab12 "
                                // matches "AB12". The first record that does not match ends the
                                // scan.
                                if (record.EmployeeID.Trim().ToUpper() == commonObject.EmployeeID.Trim().ToUpper())
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    // Clearing addRecord ends the loop after the next fetch, so
                                    // only the run of matching records that starts at the first
                                    // match is collected.
                                    addRecord = false;
                                }
                                break;
                            #endregion
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }
                }

                //get next record
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // The scan moves along the same key it started on, so records come back in
                    // that key's order.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                //if a record was returned okay, and this record should be part of the list
                //continue with another iteration of this loop.
                if ((_btrStatus == BtrStatus.NoError) && (addRecord))
                {
                    continue;
                }
                break;      //search is over, so break out of the loop
            }

            return list;
        }

        public BtrStatus GetNext(ref Employee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Employee commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves the file pointer to the record bookmarked.
        /// </summary>
        /// <param name="commonObject">Holds the object of the common data module in which to place
        /// the data.</param>
        /// <returns>0 if the operation was successful; otherwise, the return value is
        /// the BtrStatus return value.</returns>
        public BtrStatus GoToBookMark(ref Employee commonObject)
        {
            // With no bookmark set, PositionError is returned and commonObject is left untouched.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the object so stale values are not mistaken for the
                    // bookmarked record.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.PositionError;       //bookmark not set.
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key and move in physical order, so keyNumber is fixed at 0.
        /// </summary>
        public BtrStatus StepFirst(ref Employee commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Employee commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Employee commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Employee commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Gets a strongly-typed Employee object.  This function
        /// assumes that the DatFile buffer has been filled with a record.
        /// </summary>
        /// <returns>A copy of the new record</returns>
        private Employee GetRecordData()
        {
            var rd = new Employee();
            rd.tRecBuffer = _datFile.Record.ValueRaw;
            return rd;
        }

        /// <summary>
        /// This is the shared path for every positioning call. The object's buffer is loaded first
        /// so the engine can read the search key from it. On success the object is replaced by the
        /// fetched record, and on failure it is cleared.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Employee commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Get:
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
        /// Deletes the record from the file.
        /// </summary>
        /// <param name="commonObject">The record to delete</param>
        /// <param name="keyNumber">The index to use for the lookup</param>
        /// <returns>True if successful; otherwise, false.</returns>
        public bool Delete(Employee commonObject, short keyNumber = 0)
        {
            // Exists both finds the record and replaces commonObject's contents with it.
            // DeleteLast is reached only after that fetch succeeded, and a missing record returns
            // false with no delete attempted.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;

        }

        /// <summary>
        /// The buffer is copied back only on success, so after a failed insert the object still
        /// holds the caller's values, unlike the get operations, which clear it.
        /// </summary>
        public BtrStatus Insert(ref Employee commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        public bool InsertOrUpdate(Employee commonObject, short keyNumber = 0)
        {
            // The copy is taken first because Exists overwrites commonObject with the stored
            // record, or clears it when none is found. Without the copy the caller's new values
            // would be lost before Update or Insert runs.
            Employee localCopy = new Employee { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref localCopy) == BtrStatus.NoError;
            }
            return Insert(ref localCopy) == BtrStatus.NoError;
        }

        public BtrStatus SaveAndLockMulti(Employee commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.StepMultiLock);
        }

        public BtrStatus SaveAndLockSingle(Employee commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.StepSingleLock);
        }

        public BtrStatus Update(ref Employee commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// INVALID_MAX means save without locking. Apart from it, only the two step-lock codes are
        /// accepted.
        /// </summary>
        private BtrStatus Save(Employee commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.INVALID_MAX)
        {
            if ((lockType != BtrOpCode.INVALID_MAX) & (lockType != BtrOpCode.StepSingleLock) & (lockType != BtrOpCode.StepMultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Insert or update
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    //if we want to lock it after the save operation
                    switch (lockType)
                    {
                        case BtrOpCode.StepSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.StepMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Locking

        #region BtrStatus _Code Refactoring__LockMultiRecord__Locking;

        /// <summary>
        /// locks up this recored only
        /// 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        public bool LockMultiRecord(ref Employee commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so the object holds whatever the lock
            // call left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // When RecordWasLocked reports a conflict, it surfaces as RecordLockedException rather
            // than false, so false means some other lock failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }
        #endregion

        #region BtrStatus _Code Refactoring__LockSingleRecord__Locking;

        /// <summary>
        /// locks up this recored only
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        public bool LockSingleRecord(ref Employee commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // This is the same rule as the multi-record lock: a lock conflict throws, and any
            // other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }
        #endregion

        #endregion

    }
}
