using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class BailPostDALC : _BaseDALC
    {

        #region Constructor(s)

        /// <summary>
        /// Constructor with no parameters
        /// </summary>
        public BailPostDALC() { }

        /// <summary>
        /// Constructs a new BailPostDALC using the provided parameters.
        /// </summary>
        /// <param name="datFileName">The name of the database file to open.</param>
        /// <param name="userId">The user id for the current transaction.</param>
        /// <param name="enableTimestamp">Indicates whether or not the connection/transaction should create timestamps.</param>
        /// <param name="accessMode">The database file will be opened in the specified mode.</param>
        /// <param name="cacheTimeout">A value greater than 0 indicates that the file should be cached for that length of time.</param>
        /// <param name="systemId">A 3-character code indicating which 'System' is performing the operation.</param>
        public BailPostDALC(string datFileName, String userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, String systemId = " ")
        {
            // OpenFile records its result in _btrStatus. Any status other than Okay throws, so an
            // instance built with this constructor always has its file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    return;

                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                
                default:
                    throw new System.IO.IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
            }
        }

        #endregion Constructor(s)


        #region File Opening

        /// <summary>
        /// Opens the BailPost data file, using the provided parameters.
        /// </summary>
        /// <param name="datFileName">The name of the database file to open.</param>
        /// <param name="accessMode">The database file will be opened in the specified mode.</param>
        /// <param name="cacheTimeout">A value greater than 0 indicates that the file should be cached for that length of time.</param>
        /// <param name="enableTimestamp">Indicates whether or not the connection/transaction should create timestamps.</param>
        /// <param name="userId">The user id for the current transaction.</param>
        /// <param name="systemId">A 3-character code indicating which 'System' is performing the operation.</param>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The returned status is also kept in _btrStatus, which later Save calls read to
            // choose between update and insert.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                141, 149, 153, -1,
                103, 111, 134, -1);

            return _btrStatus;
        }
        #endregion File Opening


        #region Specific Data Operations

        /// <summary>
        /// This is the same as Get. Besides testing for the record, it moves the file position onto
        /// that record and loads it into commonObject, or clears commonObject when nothing is
        /// found.
        /// </summary>
        public bool Exists(ref BailPost commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref BailPost commonObject, short keyNumber=0)
        {
            // Every status other than Okay, including errors, is reported as false. Read
            // _btrStatus to tell not-found from a failure.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }

        public BtrStatus GetEqual(ref BailPost commonObject, short keyNumber=0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref BailPost commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref BailPost commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref BailPost commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref BailPost commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref BailPost commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref BailPost commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<BailPost> GetList(BailPost commonObject, short keyNumber)
        {
            // Only -1 and key numbers 0 to 3 are handled. Values below -1 are rejected here before
            // any file access.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<BailPost> resultList = new List<BailPost>();

            bool allMatch = true;

            // Start at the key that matches the object:
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Now work it forward, for as long as records were found and match the object:
            while ((_btrStatus == BtrStatus.Okay) && (allMatch))
            {
                using (BailPost tmpObject = new BailPost())
                {
                    tmpObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            resultList.Add(GetRecordData());
                            break;

                        case 0: // BailRefID
                            if (tmpObject.BailRefID.Trim().ToUpper() == commonObject.BailRefID.Trim().ToUpper())
                            {
                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                allMatch = false;
                            }
                            break;

                        case 1: // Date/Time
                            if (tmpObject.PaidDate.Trim().ToUpper() == commonObject.PaidDate.Trim().ToUpper())
                            {
                                // A blank PaidTime in commonObject matches every time on that
                                // date. A non-blank one ends the walk at the first record whose
                                // time differs, so only records with both date and time equal are
                                // returned.
                                if ((tmpObject.PaidTime.Trim().ToUpper() != commonObject.PaidTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.PaidTime.Trim())))
                                {
                                    // They didn't match, but a Time WAS provided, so stop the search:
                                    allMatch = false;
                                    break;
                                }
                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                allMatch = false;
                            }
                            break;

                        case 2: // AutoBailPostID
                            if (tmpObject.AutoBailPostID.Trim().ToUpper() == commonObject.AutoBailPostID.Trim().ToUpper())
                            {
                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                allMatch = false;
                            }
                            break;

                        case 3: // RealBailPostID
                            if (tmpObject.RealBailPostID.Trim().ToUpper() == commonObject.RealBailPostID.Trim().ToUpper())
                            {
                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                allMatch = false;
                            }
                            break;

                        // An unsupported key number above 3 is only detected once a record has
                        // been found. An empty file, or no record at or after the start position,
                        // returns an empty list without throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Get the next one.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);

                }
            }
            return resultList;
        }

        public BtrStatus GetNext(ref BailPost commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref BailPost commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref BailPost commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Get the record from the file:
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // Load into the object:
                if (_btrStatus == BtrStatus.Okay)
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
                // Without a bookmark, commonObject is left exactly as passed and is not cleared,
                // unlike a failed GetDirect.
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref BailPost commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref BailPost commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref BailPost commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref BailPost commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Specific Data Operations


        #region Generic Methods

        /// <summary>
        /// Gets the record data (as a BailPost object) at the current cursor location.  The caller should validate the instance of the _DataFile and perform a GetFirst, etc. before calling this method.
        /// </summary>
        /// <returns>The BailPost instance holding the current record buffer.</returns>
        private BailPost GetRecordData()
        {
            BailPost recordObject = new BailPost();
            recordObject.tRecBuffer = _datFile.Record.ValueRaw;
            return recordObject;
        }

        /// <summary>
        /// Performs one of the common Get operations upon the common object provided, finding the record that matches the object.
        /// </summary>
        /// <param name="operation">The opcode that should be executed.</param>
        /// <param name="commonObject">The object containing data that should be used to find the record.</param>
        /// <param name="keyNumber">The key number that should be used to perform a find.</param>
        /// <returns>The BtrStatus of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BailPost commonObject, short keyNumber = 0)
        {
            // The key-based gets take their search value from this buffer, so the caller's object
            // must hold the key fields before the call. The step operations ignore keyNumber.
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

            // As long as a record was found:
            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the caller's object is cleared, so its search values are lost.
                // Callers that retry must set the key fields again.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Generic Methods


        #region Data Manipulators

        /// <summary>
        /// Deletes the provided object, based upon the key provided.  Without valid key data, a delete cannot be performed.
        /// </summary>
        /// <param name="commonObject">The object to delete.</param>
        /// <param name="keyNumber">The key that should be used to find the object.</param>
        /// <returns>True is successful, false if an error occurred.</returns>
        public bool Delete(BailPost commonObject, short keyNumber = 0)
        {
            // Make sure that the record exists:
            if (Exists(ref commonObject, keyNumber))
            {
                // This deletes the record that Exists just positioned on. commonObject has been
                // reloaded from that record by then. When nothing is found, false is returned and
                // _btrStatus keeps the status of the failed find.
                _btrStatus = DeleteLast();

                return (_btrStatus == BtrStatus.Okay);
            }
            return false;
        }

        /// <summary>
        /// Inserts the object into the Btrieve file.
        /// </summary>
        /// <param name="commonObject">The object to insert.</param>
        /// <returns>The status from the operation.</returns>
        public BtrStatus Insert(ref BailPost commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On success the object is refreshed from the record buffer. On failure it keeps
            // exactly what was passed in.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates a record.  If no record exists, it is inserted.
        /// </summary>
        /// <param name="commonObject">The object to update or insert.</param>
        /// <param name="keyNumber">The key that should be used to find the object.</param>
        /// <returns>True if successful, false if not.</returns>
        public bool InsertOrUpdate(BailPost commonObject, short keyNumber = 0)
        {
            BailPost tmpObject = new BailPost();
            // This must be filled before Exists runs, because Exists replaces commonObject's
            // buffer with the found record or clears it when nothing is found. The write then uses
            // tmpObject, so it carries the values the caller passed in.
            tmpObject.tRecBuffer = commonObject.tRecBuffer;  // We need to make a copy because these methods pass-by-reference

            // Check to see if the record exists:
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tmpObject) == BtrStatus.Okay);
            }
            else
            {
                return (Insert(ref tmpObject) == BtrStatus.Okay);
            }
        }

        /// <summary>
        /// Saves the common object using the appropriate Btrieve operation for the situation.  If the last operation succeeded, an Update operation is performed.  Otherwise an Insert operation is performed and the record is locked with a multiple-record lock.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <param name="keyNumber">The key number that should be used when 'find' operations are necessary.</param>
        /// <returns>The BtrStatus of the operation.</returns>
        public BtrStatus SaveAndLockMulti(BailPost commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiSingleWait);
        }

        /// <summary>
        /// Saves the common object using the appropriate Btrieve operation for the situation.  If the last operation succeeded, an Update operation is performed.  Otherwise an Insert operation is performed and the record is locked with a single-record lock.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <param name="keyNumber">The key number that should be used when 'find' operations are necessary.</param>
        /// <returns>The BtrStatus of the operation.</returns>
        public BtrStatus SaveAndLockSingle(BailPost commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleWait);
        }

        /// <summary>
        /// Updates an object.
        /// </summary>
        /// <param name="commonObject">The object to update.</param>
        /// <returns>The status from the operation.</returns>
        public BtrStatus Update(ref BailPost commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record updated is the one at the current file position, so a get, step or lock
            // that lands on the record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// Executes a Save operation, using the provided lock-type.  If the last operation succeeded, the record is updated.  Otherwise it is inserted and then (optionally) locked for further work.
        /// </summary>
        /// <param name="commonObject">The object to save.</param>
        /// <param name="keyNumber">The key that should be used when locking the object.</param>
        /// <param name="lockType">The lock to apply after an insert.</param>
        /// <returns>The status from the operation.</returns>
        private BtrStatus Save(BailPost commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // Only these three lock types are accepted. NoLock inserts without locking, and a lock
            // is only ever taken after an insert, never after an update.
            if ((lockType != BtrOpCode.NoLock) && (lockType != BtrOpCode.LockSingleWait) && (lockType != BtrOpCode.LockMultiSingleWait))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The last operation succeeded, so UPDATE the object:
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else // Didn't exist, or an error occurred, so INSERT the object:
            {
                _btrStatus = _datFile.InsertRecord();

                // Okay, so it was inserted, so Lock for more work:
                if (_btrStatus == BtrStatus.Okay)
                {
                    // A lock conflict here makes the lock method throw RecordLockedException out
                    // of Save even though the insert itself succeeded. _btrStatus then holds the
                    // lock's status rather than the insert's.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiSingleWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record matching the object with a multiple-record lock.
        /// </summary>
        /// <param name="commonObject">The object to lock.</param>
        /// <param name="keyNumber">The key that should be used to find the object.</param>
        /// <returns>True if successful, false if not.</returns>
        public bool LockMultiRecord(ref BailPost commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status is, so the caller's object
            // reflects the record buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held elsewhere is reported by throwing rather than by returning
            // false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Okay);
        }

        /// <summary>
        /// Locks the record matching the object with a single-record lock.
        /// </summary>
        /// <param name="commonObject">The object to lock.</param>
        /// <param name="keyNumber">The key that should be used to find the object.</param>
        /// <returns>True if successful, false if not.</returns>
        public bool LockSingleRecord(ref BailPost commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held elsewhere is reported by throwing rather than by returning
            // false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Okay);
        }
        #endregion Data Manipulators
    }
}
