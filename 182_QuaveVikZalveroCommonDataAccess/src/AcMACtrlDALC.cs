using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one record file through the base class's _datFile. Every operation stores its status
    /// in _btrStatus, which Save later reads to choose between update and insert.
    /// </summary>
    public class AcMACtrlDALC : _BaseDALC
    {
        /// <summary>
        /// This leaves the file unopened; OpenFile must be called before any read or write.
        /// </summary>
        public AcMACtrlDALC()
        {
        }

        /// <summary>
        /// Initialization method.  Initializes the DALC and Opens DALC file.
        /// </summary>
        /// <param name="datFileName">Filename (can include path).</param>
        /// <param name="userId">Human readable user id used for locking.</param>
        /// <param name="enableTimestamp">If True, timestamps will be applied when set in a data object record.  Default value is True.</param>
        /// <param name="accessMode">File open mode.  Default is NormalUnLocked.</param>
        /// <param name="cacheTimeout">File open cache buffer timeout limit.  Default is -1.</param>
        public AcMACtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile records its status in _btrStatus. A missing file throws
            // FileNotFoundException, and any other non-Ok status throws IOException naming the
            // status.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Open a file.  You must call this if you use the default constructor.  When using this function and the file is already open, this function sets that file to close.
        /// </summary>
        /// <param name="datFileName">Filename (can include path).</param>
        /// <param name="accessMode">File open mode.  Default is NormalUnLocked.</param>
        /// <param name="cacheTimeout">File open cache buffer timeout limit.  Default is -1.</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 224, 232, 236, -1, 243, 251, 255, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Exists function that uses GetEqual to determine existence.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to use as search parameter</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns></returns>
        public bool Exists(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            // This has the side effect of a read: commonObject is overwritten with the stored
            // record on a hit and cleared on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get function that uses GetEqual to find the record.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to use as search parameter</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>True if found a record</returns>
        public bool Get(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Gets the specified record.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing field values for search key values.</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>Btrieve status of the GetEqual operation</returns>
        public BtrStatus GetEqual(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the file indexed on the specified key value.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to populate with record from specified key value.</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>Btrieve status of the GetFirst operation</returns>
        public BtrStatus GetFirst(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record greater than the one in the specified AcMACtrl object, indexed by the specified key value.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing field values for search key values</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>Btrieve status of the GetGreater operation</returns>
        public BtrStatus GetGreater(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record greater than or equal to the one in the specified AcMACtrl object, indexed by the specified key value.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing field values for search key values</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>Btrieve status of the GetGreaterOrEqual operation</returns>
        public BtrStatus GetGreaterOrEqual(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater_or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the file, indexed on the specified key value.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to populate with record from specified key value.</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>Btrieve status of the GetLast operation</returns>
        public BtrStatus GetLast(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record less than the one in the specified AcMACtrl object, indexed by the specified key value.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing field values for search key values</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>Btrieve status of the GetLess operation</returns>
        public BtrStatus GetLess(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record less than or equal to the one in the specified AcMACtrl object, indexed by the specified key value.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing field values for search key values</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>Btrieve status of the GetLessOrEqual operation</returns>
        public BtrStatus GetLessOrEqual(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less_or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a population of the record repository
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing field values for search key values</param>
        /// <param name="keyNumber">Key number to index off of. if -1, it will populate all records ignoring key.</param>
        /// <returns>List containing 'n' number of AcMACtrl objects depending on results, or a List containing 0 objects.</returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public List<AcMACtrl> GetList(AcMACtrl commonObject, short keyNumber)
        {
            // -1 means every record; anything below it throws before the file is read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AcMACtrl> items = new List<AcMACtrl>();
            bool eof = true;

            if (keyNumber == -1)
            {
                // With -1 the walk runs in key 0 order from the first record. commonObject is
                // never read, so null is allowed here.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // For key 0 the caller's buffer seeds the search key, and GetGreaterOrEqual
                // positions on the first record at or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            
            // The loop ends on the first non-Ok status, which covers end of file. For key 0 it
            // also ends when eof turns false at the first record whose accident number differs.
            while (_btrStatus == BtrStatus.Ok && eof)
            {
                // This holds the current record's fields so AccidentNum can be compared without
                // touching commonObject.
                using (AcMACtrl filePosition = new AcMACtrl())
                {
                    filePosition.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            items.Add(GetRecordData());
                            break;
                                
                        case 0:
                            // Accident numbers are compared ignoring case and surrounding spaces,
                            // so a search value of "ab12 " matches a stored "AB12". The loop stops
                            // at the first mismatch, so it only gathers every match if records
                            // with equal accident numbers sit next to each other in key 0 order.
                            if (filePosition.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                eof = false;
                            }

                            break;
                        // Only -1 and 0 are handled. Any other key throws once a record has been
                        // read, but returns an empty list if the positioning read finds nothing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                    // -1 is not a real key, so the walk steps along key 0 to stay in the order
                    // GetFirst(0) began.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Gets the next record in the file indexed on the specified key value.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to populate with record from specified key value.</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>Btrieve status of the GetNext operation</returns>
        public BtrStatus GetNext(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record in the file indexed on the specified key value.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to populate with record from specified key value.</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>Btrieve status of the GetPrevious operation</returns>
        public BtrStatus GetPrevious(ref AcMACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets record from bookmark.  Will fail if bookmark is not set.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to populate with record from bookmark.</param>
        /// <returns>Btrieve status of the bookmarked record request.</returns>
        public BtrStatus GoToBookMark(ref AcMACtrl commonObject)
        {
            // With no bookmark set nothing is read, commonObject is left unchanged, and the status
            // is InvalidRecordAddress. A failed read clears the object instead.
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
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Return first position record.  This is equivalent to how records are stores using step function.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to populate with record from specified key value.</param>
        /// <returns>Btrieve status of the StepFirst operation</returns>
        public BtrStatus StepFirst(ref AcMACtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject, 0);
        }

        /// <summary>
        /// Return last position record.  This is equivalent to how records are stores using step function.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to populate with record from specified key value.</param>
        /// <returns>Btrieve status of the StepLast operation</returns>
        public BtrStatus StepLast(ref AcMACtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the next record.  This is equivalent to how records are stores using step function.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to populate with record from specified key value.</param>
        /// <returns>Btrieve status of the StepNext operation</returns>
        public BtrStatus StepNext(ref AcMACtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the previous record.  This is equivalent to how records are stores using step function.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to populate with record from specified key value.</param>
        /// <returns>Btrieve status of the StepPrevious operation</returns>
        public BtrStatus StepPrevious(ref AcMACtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject, 0);
        }
        
        /// <summary>
        /// Populates a new AcMACtrl data object with the currently selected record.
        /// </summary>
        /// <returns>Populated AcMACtrl data object.</returns>
        private AcMACtrl GetRecordData()
        {
            // The new object is filled from the current record's buffer, so GetList adds one
            // object per record read.
            AcMACtrl commonObject = new AcMACtrl();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Used to execute a Get function operation and return the receieved record as an AcMACtrl data object.
        /// </summary>
        /// <param name="operation">Btrieve.BtrConstants.BtrOpCode value to execute.</param>
        /// <param name="commonObject">AcMACtrl object used to populate with record or that contains field values for a Btrieve search key.</param>
        /// <param name="keyNumber">Indexed key number used for the Btrieve search operation.</param>
        /// <returns>Returns Btrieve.BtrConstants.BtrStatus value of the executed operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcMACtrl commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the Equal, Greater and Less searches
            // take their key values from it. Step operations ignore both the buffer and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.Get_Greater_or_Equal:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.Get_Less_or_Equal:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Get_Previous:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.Step_First:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.Step_Last:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.Step_Next:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.Step_Previous:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On any non-Ok status the object is cleared, so the search values are lost after a
            // miss and the object can't be reused for a retry without refilling it.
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
        /// Deletes the record found with GetEqual.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to use as search parameter</param>
        /// <param name="keyNumber">Key number to index off of.</param>
        /// <returns>True if record was deleted.  False if no record was deleted.</returns>
        public bool Delete(AcMACtrl commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record or clears it on a miss, and
            // the delete only follows a successful read with that key.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // Deleting and getting a non-Ok status both return false, so callers can't tell a
                // miss from a failed delete. _btrStatus keeps the detail.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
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

        /// <summary>
        /// Insert a new record.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to insert.
        /// (the record buffer of the object will be modified and contain data from the database).</param>
        /// <returns>Btrieve status of the Insert operation</returns>
        public BtrStatus Insert(ref AcMACtrl commonObject)
        {
            // The record is copied back only on success, so the object keeps its own values when
            // the insert fails.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Executes the insert or update method depending on whether Exists() returns true or false.
        /// Record active lock is not continued after this operation.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to insert or update.</param>
        /// <param name="keyNumber">Number of the indexed key</param>
        /// <returns>True if the insert or update succeeded</returns>
        public bool InsertOrUpdate(AcMACtrl commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject's buffer with
            // the stored record or clears it on a miss. Insert or Update then runs on the copy, so
            // the caller's object does not receive the written record.
            AcMACtrl saveRecord = new AcMACtrl(); saveRecord.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber) == true)
            {
                // The update acts on the record that Exists has just positioned on with the same
                // key number.
                return (Update(ref saveRecord) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref saveRecord) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Executes the update or insert method depending on whether the last operation succeeded.
        /// (An inserted record will be locked for editing at the end of this operation.)
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing data to be inserted or updated.</param>
        /// <param name="keyNumber">Indexed key number to use for updating</param>
        /// <returns>Btrieve status of the Save operation</returns>
        public BtrStatus SaveAndLockMulti(AcMACtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Executes the update or insert method depending on whether the last operation succeeded.
        /// (An inserted record will be locked for editing at the end of this operation.)
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing data to be inserted or updated.</param>
        /// <param name="keyNumber">Indexed key number to use for updating</param>
        /// <returns>Btrieve status of the Save operation</returns>
        public BtrStatus SaveAndLockSingle(AcMACtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Lock);
        }

        /// <summary>
        /// Updates the current record.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing data with which to update.
        /// (the record buffer of the object will be modified and contain data from the database).</param>
        /// <returns>Btrieve status of the Update operation</returns>
        public BtrStatus Update(ref AcMACtrl commonObject)
        {
            // The update acts on the record at the current file position, so a read that positions
            // on it must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Executes the update or insert method depending on whether the last operation succeeded.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object containing data to be inserted or updated.</param>
        /// <param name="keyNumber">Indexed key number to use for updating</param>
        /// <param name="lockType">[Optional] Lock type to use at end of call if record was inserted.
        /// Possible values; -1, 200,  400</param>
        /// <returns>Btrieve status of the Save operation</returns>
        private BtrStatus Save(AcMACtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Only no lock, a single lock or a multi lock are accepted. The check runs before the
            // buffer is loaded, so a bad lock type changes nothing.
            if (lockType != BtrOpCode.Unknown
                && lockType != BtrOpCode.Lock
                && lockType != BtrOpCode.MultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This branch reads _btrStatus left by the previous call on this instance, so the
            // caller must run a read such as GetEqual just before Save. An Ok status means update;
            // any other status, including a failed open or lock, means insert.
            if (_btrStatus == BtrStatus.Ok)// The record exists; Update it
            {
                // The update path does not copy the stored record back into commonObject, unlike
                // the public Update.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else// The record doesn't exist; Insert it
            {
                _btrStatus = _datFile.InsertRecord();
                // The lock is taken only after a successful insert; the update path never locks.
                // The lock call overwrites _btrStatus, so Save then returns the lock status, and a
                // record in use throws RecordLockedException even though the insert has already
                // happened.
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Lock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the current record area or file area using a MULTIPLE OPEN lock.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to use for locking parameter and colect the record into.</param>
        /// <param name="keyNumber">Key number to locking on.</param>
        public bool LockMultiRecord(ref AcMACtrl commonObject, short keyNumber)
        {
            // The record is copied back into commonObject whatever the status, unlike the get
            // path, which clears the object on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file in use throws instead of returning false; any other failure returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks the current record area or file area using a SINGLE OPEN lock.
        /// </summary>
        /// <param name="commonObject">AcMACtrl object to use for locking parameter and colect the record into.</param>
        /// <param name="keyNumber">Key number to locking on.</param>
        public bool LockSingleRecord(ref AcMACtrl commonObject, short keyNumber)
        {
            // The record is copied back into commonObject whatever the status, unlike the get
            // path, which clears the object on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file in use throws instead of returning false; any other failure returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }
    }
}
