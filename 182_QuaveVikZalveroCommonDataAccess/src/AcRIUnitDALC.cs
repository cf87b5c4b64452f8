using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///   Class of methods used to manage data access to AcRIUnit table.
    ///   This data access layer component is derived from the _BaseDALC class and has the
    /// following added functionality...
    /// 
    /// * Can be instantiated and open a file in one constructor
    /// * Retrieve, Save, and Delete methods that encapsulate the low level Btrieve calls
    /// </summary>
    public class AcRIUnitDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AcRIUnitDALC"/> class.
        /// </summary>
        public AcRIUnitDALC()
            : base()
        {

        }

        /// <summary>
        /// Opens the data file at construction time.  Throws execption if file could not be found
        /// or opened.
        /// </summary>
        /// <param name="datFileName">Name of the dat file to open.</param>
        /// <param name="userId">Six character user ID</param>
        /// <param name="enableTimestamp">When true, timestamp on all records inserted and updates
        /// will be updated to the system date/time.  When false, timestamp on all records inserted
        /// and updated will remain unchanged.</param>
        /// <param name="accessMode">The access mode used in the open file command.</param>
        /// <param name="cacheTimeout">The cache timeout value (-1 clears cache, 0 and positive values
        /// enable cache, 0=disable block read ahead).</param>
        /// <param name="systemId">Authorization string to open secure files.</param>
        public AcRIUnitDALC(string datFileName,
                        string userId = " ",
                        bool enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.Normal,
                        int cacheTimeout = -1,
                        string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only Success keeps the object; a missing file raises FileNotFoundException with the
            // file name, and any other status raises IOException that reports the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success: break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the data file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file to open.</param>
        /// <param name="userId">Six character user ID</param>
        /// <param name="enableTimestamp">When true, timestamp on all records inserted and updates
        /// will be updated to the system date/time.  When false, timestamp on all records inserted
        /// and updated will remain unchanged.</param>
        /// <param name="accessMode">The access mode used in the open file command.</param>
        /// <param name="cacheTimeout">The cache timeout value (-1 clears cache, 0 and positive values
        /// enable cache, 0=disable block read ahead).</param>
        /// <param name="systemId">Authorization string to open secure files.</param>
        public BtrStatus OpenFile(string datFileName,
                BtrFileMode accessMode = BtrFileMode.Normal,
                int cacheTimeout = -1,
                bool enableTimestamp = true,
                string userId = " ",
                string systemId = " ")
        {
            // The eight numeric arguments are fixed for this record type and are not caller
            // options; _btrStatus is set here so that the constructor can check it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                            60,
                            68,
                            72,
                            -1,
                            79,
                            87,
                            91,
                            -1);
            return _btrStatus;
        }

        #region Get Methods


        /// <summary>
        /// Returns true if record exists using the primary key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>True if the record exists, false if it does not or an error occurs.</returns>
        public bool Exists(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            // On a hit the stored record replaces the contents of commonObject, and on a miss
            // commonObject is cleared, so the caller's object changes either way.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns true if the record was found, otherwise returns false and record buffer is cleared.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>True if the record was found, otherwise false.</returns>
        public bool Get(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            // Any status other than Success, errors included, gives false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GetEqual(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key to use in the Get operation.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GetFirst(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GetGreater(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GetLast(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GetLess(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GetLessOrEqual(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of records.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired records.</param>
        /// <param name="keyNumber">
        /// If -1, returns all records in first key order.  If 0, returns the records by the first key that match
        /// the accident number, and the unit number when one is set.  Other values are not valid.
        /// </param>
        /// <returns>
        /// List of records.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when keyNumber is less than -1.</exception>
        /// <exception cref="ArgumentNullException">Thrown when keyNumber is not -1 and commonObject is null.</exception>
        /// <exception cref="ArgumentException">Thrown when keyNumber is greater than 0 and a record is found.</exception>
        public List<AcRIUnit> GetList(AcRIUnit commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List<AcRIUnit>();
            bool isOk = true;

            if (keyNumber == -1)
            {
                // Key -1 lists the whole file, read in key 0 order from its first record;
                // commonObject is not used and may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The seek takes its key value from the record buffer, so commonObject must hold
                // the accident number (and unit number, if set) before this call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // For key 0, records come in key order from the seek, so the first mismatch ends the
            // list. For example, with accident "A1" and a blank unit every unit of A1 is listed;
            // with unit "2" the list stops at the first record whose unit is not 2.
            while (_btrStatus == BtrStatus.Success && isOk)
            {
                using (var tempObject = new AcRIUnit())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            // The match ignores case and surrounding spaces, so " a1" and "A1 "
                            // are equal.
                            if (tempObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                // A blank or all-space UnitNum in commonObject means any unit of
                                // the accident; only a set unit number narrows the list.
                                if(tempObject.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.UnitNum.Trim()))
                                {
                                    isOk = false;
                                }
                                else
                                {
                	                list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                isOk = false;
                            }
                            break;
                        // Key numbers above 0 pass the check at the top but throw here on the
                        // first record read; if the seek finds nothing, an empty list is returned
                        // without an exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // This read also runs once after isOk turns false, so the file position and
                // _btrStatus afterward reflect the record after the last one listed.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GetNext(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used in the Get operation.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GetPrevious(ref AcRIUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of going to the previously bookmarked position in the file.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus GoToBookMark(ref AcRIUnit commonObject)
        {
            // Without a bookmark the file is not read and commonObject is left as it was; the
            // result is Invalid_Position.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark is read together with its stored key number, so the key used when
                // the mark was set is the one in use afterward.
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

            _btrStatus = BtrStatus.Invalid_Position;
            return _btrStatus;
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus StepFirst(ref AcRIUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepFirst, ref commonObject);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus StepLast(ref AcRIUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepLast, ref commonObject);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus StepNext(ref AcRIUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepNext, ref commonObject);
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified operation with key.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <returns>Returns _btrStatus</returns>
        public BtrStatus StepPrevious(ref AcRIUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepPrevious, ref commonObject);
        }

        private AcRIUnit GetRecordData()
        {
            var commonObject = new AcRIUnit();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Sets the _btrStatus object based off the result of the specified Btrieve Get... operation.
        /// </summary>
        /// <param name="operation">The operation to perform.</param>
        /// <param name="commonObject">Common object to fill with the get result.</param>
        /// <param name="keyNumber">The key number to use in the search or 0 to ignore.</param>
        /// <returns>Returns _btrStatus</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcRIUnit commonObject, short keyNumber = 0)
        {
            // The buffer is loaded first because the keyed reads (equal, greater, less and their
            // variants) take their search value from it.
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
                    _btrStatus =_datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                // Step operations ignore keyNumber and move through the file without a key.
                case BtrOpCode.GetStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.GetStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.GetStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.GetStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
                // An operation not listed calls nothing, so the copy or clear below follows
                // whatever _btrStatus held before this call.
                default:
                    break;
            }

            // On any failure the object is cleared, so after a miss the caller no longer has the
            // key values it searched with.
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

        #endregion Get Methods

        #region Delete Methods

        /// <summary>
        /// Deletes a record.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used to get the record.</param>
        /// <returns>True if successfully deleted, otherwise false.</returns>
        public bool Delete(AcRIUnit commonObject, short keyNumber = 0)
        {
            // Exists must succeed first so that the file sits on the matching record when
            // DeleteLast runs; on a miss nothing is deleted and false is returned.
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

        #endregion Delete Methods

        #region Save Methods

        /// <summary>
        /// Inserts a record in the file.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <returns>BTRIEVE STATUS</returns>
        public BtrStatus Insert(ref AcRIUnit commonObject)
        {
            // On a failed insert the object is not updated from the buffer, so it keeps the values
            // the caller sent.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a common object.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used to insert or update the record.</param>
        /// <returns>True if successfully inserted or update, otherwise false.</returns>
        public bool InsertOrUpdate(AcRIUnit commonObject, short keyNumber = 0)
        {
            // The caller's data is copied into tempObject before Exists, because Exists reads into
            // commonObject and clears it when no record matches. The write then goes from
            // tempObject and not from the overwritten or cleared commonObject.
            var tempObject = new AcRIUnit();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the found record, which the Update below needs; a
            // miss leads to an insert of the caller's values.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempObject) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Updates a record and leaves it locked.
        /// </summary>
        /// <param name="commonObject">Fully populated common object to use in the save.</param>
        /// <param name="keyNumber">Key number to use when locking the record.</param>
        /// <returns>BTRIEVE STATUS</returns>
        public BtrStatus SaveAndLockMulti(AcRIUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Update400);
        }

        /// <summary>
        /// Updates a record and leaves it locked.
        /// </summary>
        /// <param name="commonObject">Fully populated common object to use in the save.</param>
        /// <param name="keyNumber">Key number to use when locking the record.</param>
        /// <returns>BTRIEVE STATUS</returns>
        public BtrStatus SaveAndLockSingle(AcRIUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Update200);
        }

        /// <summary>
        /// Updates a record in the file and removes any locks. Typically perform a GetEqual with a 200 or 400 first.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <returns>BTRIEVE STATUS</returns>
        public BtrStatus Update(ref AcRIUnit commonObject)
        {
            // The write goes to the record the file is positioned on, so a successful Get of the
            // same record has to come just before, usually with a 200 or 400 lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the common object, either inserting it or updating it.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key to update the record with.</param>
        /// <param name="lockType">The type of lock to apply to the record when it is updated.</param>
        /// <returns>BTRIEVE STATUS</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown when an invalid lockType parameter is specified.</exception>
        private BtrStatus Save(AcRIUnit commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.CallFailure)
        {
            // CallFailure is the default and means no lock is taken; only Update200 (single) and
            // Update400 (multi) are accepted besides it.
            if (!((lockType == BtrOpCode.CallFailure) || (lockType == BtrOpCode.Update200) || (lockType == BtrOpCode.Update400)))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on _btrStatus as left by the caller's
            // last operation on this object, such as a GetEqual; a success updates the record at
            // the current position, and any other status inserts.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // A lock is taken only in this branch, after a successful insert; the update
                // branch passes no lock here.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Update200:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Update400:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks a multiple record.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used to lock the record.</param>
        /// <returns>True if the record is locked, otherwise false</returns>
        /// <exception cref="RecordLockedException">Thrown if the record could not be locked.</exception>
        public bool LockMultiRecord(ref AcRIUnit commonObject, short keyNumber)
        {
            // The buffer is copied back to the object whatever the lock result, unlike the Get
            // methods, which clear the object on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set the method throws instead of returning false; any other
            // failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks a single record.
        /// </summary>
        /// <param name="commonObject">Filled common object to use to get the desired record.</param>
        /// <param name="keyNumber">The key number of the key used to lock the record.</param>
        /// <returns>True if the record is locked, otherwise false</returns>
        /// <exception cref="RecordLockedException">Thrown if the record could not be locked.</exception>
        public bool LockSingleRecord(ref AcRIUnit commonObject, short keyNumber)
        {
            // The buffer is copied back here too whatever the result, so on failure the object
            // holds what the file call left in the buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi lock: RecordWasLocked throws, and other failures return
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion Save Methods
    }
}
