using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Database;
using System.IO;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Brings structured data from database into a class that can be used programatically
    /// </summary>
    /// <remarks></remarks>
    public class VioActDALC : DataAccess._BaseDALC
    {
        /// <summary>
        /// This opens nothing, so OpenFile has to be called before any record operation.
        /// </summary>
        public VioActDALC()
        {
        }


        /// <summary>
        /// Opens the DAT file.  Will throw an exception if the file could not be opened for any reason.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="systemId"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="enableTimestamp"></param>
        /// <remarks></remarks>
        public VioActDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Ok ends construction with an exception, so this constructor
            // never returns without an open file. FileNotFound gets its own exception type, so
            // callers can tell a missing file apart from other open failures.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    // good to go.
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }


        /// <summary>
        /// Opens a DAT file
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="systemId"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="accessMode"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Index for activity date, activity type
            const int DAINDIDX = 50;
            const int DAINDATE = 58;
            const int DACD = 62;
            // Index for Insert Date Time stamp
            const int DAINSIDX = 69;
            const int DAINSDT = 77;
            const int DAINSCD = 81;

            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, DAINDIDX, DAINDATE, DACD, -1, DAINSIDX, DAINSDT, DAINSCD, -1);
            return _btrStatus;
        }


        /// <summary>
        /// Checks the existance of the specified record
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool Exists(ref VioAct commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. Like Get, it moves the file position and overwrites
            // or clears commonObject.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the specified record for the given key.  Ref/Out commonObject parameter will be populated if the record was found.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Boolean indicating success or failure</returns>
        /// <remarks></remarks>
        public bool Get(ref VioAct commonObject, short keyNumber = 0)
        {
            // Any status other than Ok gives false, including errors other than a missing record.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }


        /// <summary>
        /// Gets the specified DAT file record and returns it via the commonObject parameter.  The Ref/Out commonObject parameter will always be populated even if the given record was not found.  The commonObject will be cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus value indicating the result of the Get operation.</returns>
        /// <remarks></remarks>
        public BtrStatus GetEqual(ref VioAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the first record.  Note that this positions the record pointer at the beginning of the database in addition to returning the value of that first record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus GetFirst(ref VioAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the specified DAT file record (out Record parameter) that is greater than the given commonObject.
        /// </summary>
        /// <param name="commonObject">Input/Ouput/Ref record object.  Will always be populated.</param>
        /// <param name="keyNumber">The key being queried.</param>
        /// <returns>BtrStatus value indicating the result of hte GetGreater operation.</returns>
        /// <remarks></remarks>
        public BtrStatus GetGreater(ref VioAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the specified DAT file record (out Record parameter) that is greater than or equal to the given commonObject.
        /// </summary>
        /// <param name="commonObject">Input/Ouput/Ref record object.  Will always be populated.</param>
        /// <param name="keyNumber">The key being queried.</param>
        /// <returns>BtrStatus value indicating the result of hte GetGreaterOrEqual operation.</returns>
        /// <remarks></remarks>
        public BtrStatus GetGreaterOrEqual(ref VioAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the last record.  Note that this positions the record pointer at the end of the database in addition to returning the value of that record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus GetLast(ref VioAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the specified DAT file record (out Record parameter) that is less than the given commonObject.
        /// </summary>
        /// <param name="commonObject">Input/Ouput/Ref record object.  Will always be populated.</param>
        /// <param name="keyNumber">The key being queried.</param>
        /// <returns>BtrStatus value indicating the result of hte GetLess operation.</returns>
        /// <remarks></remarks>
        public BtrStatus GetLess(ref VioAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the specified DAT file record (out Record parameter) that is less or equal to the given commonObject.
        /// </summary>
        /// <param name="commonObject">Input/Ouput/Ref record object.  Will always be populated.</param>
        /// <param name="keyNumber">The key being queried.</param>
        /// <returns>BtrStatus value indicating the result of hte GetLessOrEqual operation.</returns>
        /// <remarks></remarks>
        public BtrStatus GetLessOrEqual(ref VioAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets a list of records from the dat file whose value for the given key matches the commonObject.  A keyNumber of -1 returns all records.
        /// </summary>
        /// <param name="keyNumber"></param>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public List<VioAct> GetList(VioAct commonObject, short keyNumber)
        {
            // -1 is the marker for all records; anything lower is not accepted.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<VioAct> data = new List<VioAct>();
            bool isWorking = true;

            // Key -1 walks key 0 from its first record and keeps every record. commonObject is not
            // read in this case and may be null.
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
                // get the first occurance of for the tKey
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search starts at the first key not less than the one in the buffer, which is
                // the first possible match. If nothing is found the loop never runs and an empty
                // list is returned.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            // Records that match a key sit next to each other in key order. The scan therefore
            // stops at the first record that does not match, rather than reading to the end of the
            // file.
            while (_btrStatus == BtrStatus.Ok && isWorking)
            {
                using (VioAct localCommonObject = new VioAct())
                {
                    localCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    // compare
                    switch (keyNumber)
                    {
                        case -1: // get all
                            data.Add(GetRecordData());
                            break;
                        case 0: // Violation Number
                            // Comparisons ignore surrounding spaces and letter case, so "ab12 "
                            // matches "AB12". Key 0 also filters on Seq. An empty Seq in
                            // commonObject accepts every sequence for the violation, while the
                            // first record with a different Seq ends the whole scan.
                            if (localCommonObject.ViolationNum.Trim().ToUpper() == commonObject.ViolationNum.Trim().ToUpper())
                            {
                                // Return data based on Sequence Number
                                if (localCommonObject.Seq.Trim().ToUpper() == commonObject.Seq.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    data.Add(GetRecordData());
                                }
                                else
                                {
                                    // skip the rest for this offender
                                    isWorking = false;
                                }
                            }
                            else
                            {
                                isWorking = false;
                            }
                            break;
                        case 1: // Activity Date
                            if (localCommonObject.ActivityDate.Trim().ToUpper() == commonObject.ActivityDate.Trim().ToUpper())
                            {
                                data.Add(GetRecordData());
                            }
                            else
                            {
                                isWorking = false;
                            }
                            break;
                        case 2: // Activity Type
                            if (localCommonObject.ActivityType.Trim().ToUpper() == commonObject.ActivityType.Trim().ToUpper())
                            {
                                data.Add(GetRecordData());
                            }
                            else
                            {
                                isWorking = false;
                            }
                            break;
                        // A key above 2 is only rejected here, once a record has been read. If the
                        // first search finds nothing, an empty list comes back and no exception is
                        // thrown.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Next one  
                if (keyNumber == -1) // get all - walk every record
                {
                    // -1 is not a key on the file, so the full walk continues along key 0.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return data;
        }


        /// <summary>
        /// Gets the specified DAT file record (out Record parameter) that is next in sequential order (by key) from the previously retrieved record.
        /// </summary>
        /// <param name="commonObject">Input/Ouput/Ref record object.  Will always be populated.</param>
        /// <param name="keyNumber">The key being queried.</param>
        /// <returns>BtrStatus value indicating the result of hte GetNext operation.</returns>
        /// <remarks></remarks>
        public BtrStatus GetNext(ref VioAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the next record that precedes the current record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus GetPrevious(ref VioAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Force DAT to load for the current bookmarked record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>No bookmark is set - BtrStatus.ConflictingOption.</returns>
        /// <remarks></remarks>
        public BtrStatus GoToBookMark(ref VioAct commonObject)
        {
            // With no bookmark set, ConflictingOption is returned and commonObject is left
            // untouched.
            if (_datFile.BookmarkIsSet)
            {
                // Reading by the stored position and key restores the file position as well as the
                // record, so GetNext or GetPrevious can continue from here.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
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
                _btrStatus = BtrStatus.ConflictingOption; // No Bookmark available
            }

            return _btrStatus;
        }


        /// <summary>
        /// Gets the first record.  Note that this positions the record pointer at the beginning of the database in addition to returning the value of that first record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus StepFirst(ref VioAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>
        /// Gets the last record.  Note that this positions the record pointer at the end of the database in addition to returning the value of that record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus StepLast(ref VioAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        /// <summary>
        /// Gets the DAT file record (out Record parameter) that is next in physical order from the previously retrieved record.
        /// </summary>
        /// <param name="commonObject">Input/Ouput/Ref record object.  Will always be populated.</param>
        /// <returns>BtrStatus value indicating the result of hte StepNext operation.</returns>
        /// <remarks></remarks>
        public BtrStatus StepNext(ref VioAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>
        /// Gets the next record that precedes the current record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus StepPrevious(ref VioAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        private VioAct GetRecordData()
        {
            VioAct localCommonObject = new VioAct();
            {
                localCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                return localCommonObject;
            }
        }


        /// <summary>
        /// Supports all GET and Navigation type operations and will populate
        /// the commonObject with the DAT record value and will clear the
        /// commonObject if the operation resulted in an error of some kind.
        /// Common examples of this would be EOF or BOF conditions or
        /// if no record was found with the specified key.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VioAct commonObject, short keyNumber = 0)
        {
            // The buffer is loaded first because the Get operations search on the key values it
            // holds. The Step operations move in physical order and ignore keyNumber.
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

            // On failure, such as end or start of file or no match, the object is cleared. It
            // never keeps the search values or an earlier record.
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
        /// Deletes the DAT file record matching the given commonObject on the given key.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">The key being queried.</param>
        /// <returns>True if the record was found and deleted.</returns>
        /// <remarks></remarks>
        public bool Delete(VioAct commonObject, short keyNumber = 0)
        {
            // Exists runs GetEqual, which positions the file on the matching record that
            // DeleteLast then removes. Without it there is no current record to delete. The
            // caller's object is also overwritten with the stored values, or cleared when nothing
            // matches.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok) return true;
            }
            return false;
        }


        /// <summary>
        /// Inserts the passed value into the DAT file.  The Ref/Out "commonObject" will be used to obtain the resulting value inserted and it's resulting position value.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus Insert(ref VioAct commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// Inserts a record into the DAT file if the record was not found.  Updates the record if the record was found.
        /// </summary>
        /// <param name="commonObject">Object containing data to used.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool InsertOrUpdate(VioAct commonObject, short keyNumber = 0)
        {
            VioAct tempCommonObject = new VioAct();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // Exists rewrites commonObject with the stored record, or clears it, which is why
            // tempCommonObject was loaded first. A hit also leaves the file positioned on that
            // record, and Update depends on that.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update and Insert write from tempCommonObject, so the caller's values are used
                // even though Exists has just rewritten or cleared commonObject.
                return (Update(ref tempCommonObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tempCommonObject) == BtrStatus.Ok);
            }
        }


        /// <summary>
        /// Saves and locks a record using the correct insert or update (plus lock) methods depending on whether the record already exists.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus SaveAndLockMulti(VioAct commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }


        /// <summary>
        /// Saves and locks a record using the correct insert or update (plus lock) methods depending on whether the record already exists.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus SaveAndLockSingle(VioAct commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }


        /// <summary>
        /// Updates the values in a DAT File using the given commonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public BtrStatus Update(ref VioAct commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes to the record the file is currently positioned on, so a Get or Exists
            // for the same record must come first. On failure commonObject is left as it was
            // passed in.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        private BtrStatus Save(VioAct commonObject, short keyNumber = 0, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode lockType = QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.None)
        {
            // None means save without locking. Any other opcode is rejected before the file is
            // touched.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.SingleLock) && (lockType != BtrOpCode.MultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Both the update and the insert take their data from this buffer, so it is loaded
            // before either branch runs.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the last call on this instance,
            // such as Exists or Get; nothing is looked up here. An Ok status means the file sits
            // on an existing record, and UpdateRecord writes over that position.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // A lock is requested only after a successful insert. The lock call replaces
                // _btrStatus, so when it runs the returned status is the lock's. It may also throw
                // RecordLockedException after the record has already been inserted.
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            // Don't lock
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// Locks the specified record with a multiple record lock.  Throws a RecordLockedException if the record is already locked.
        /// </summary>
        /// <param name="commonObject">The data object that is used to pass datafile values back and forth.  Will be populated with values from the dat file.</param>
        /// <param name="keyNumber">The key to base the lock operation on.</param>
        /// <returns>Boolean based upon the results of the specified lock operation.</returns>
        /// <remarks></remarks>
        public bool LockMultiRecord(ref VioAct commonObject, short keyNumber)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back before the locked check. commonObject therefore holds what
            // the lock call returned, even when the exception is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Only Ok gives true. A failure other than a lock conflict comes back as false, not as
            // an exception.
            return (_btrStatus == (int)BtrStatus.Ok);
        }


        /// <summary>
        /// Locks the specified record with a single record lock.  Throws a RecordLockedException if the record is already locked.
        /// </summary>
        /// <param name="commonObject">The data object that is used to pass datafile values back and forth.  Will be populated with values from the dat file.</param>
        /// <param name="keyNumber">The key to base the lock operation on.</param>
        /// <returns>Boolean based upon the results of the specified lock operation.</returns>
        /// <remarks></remarks>
        public bool LockSingleRecord(ref VioAct commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back before the locked check. commonObject therefore holds what
            // the lock call returned, even when the exception is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Only Ok gives true. A failure other than a lock conflict comes back as false, not as
            // an exception.
            return (_btrStatus == (int)BtrStatus.Ok);
        }
    }
}
