using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class SerialDALC : _BaseDALC
    {
        ///<summary>
        ///  Constructor for <see cref="SerialDALC"/>.
        ///</summary>
        public SerialDALC()
        {
        }

        public SerialDALC(string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its result in _btrStatus. A missing file becomes
            // FileNotFoundException and any other non-Ok status becomes IOException carrying that
            // status, so a constructed instance always has an open file.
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

        #region Client
        /// <summary>
        /// Opens the specified btrieve file.
        /// </summary>
        /// <param name="datFileName">Or/Path/FileName. Ex: C:/Data/Serial.dat</param>
        /// <param name="accessMode">Btrieve accessMode, normal, exclusive, concurrent.</param>
        /// <param name="cacheTimeout">Cuurently Obsolete.</param>
        /// <returns>Btrieve file status (0=File opened, 12= FileNotFound, anything else is considered a failure)</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The numeric arguments are passed through unchanged to the base overload. The result
            // is kept in _btrStatus as well as returned, because Save later reads that field.
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 329, 337, 341, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Returns true if the specified commonObject record exists based on the key number.
        /// </summary>
        public bool Exists(ref Serial commonObject, short keyNumber = 0)
        {
            // Same call as Get, so it also moves the file position and replaces or clears
            // commonObject's buffer. It is not a read-only check.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns true if the specified record is found on the file based on the keynumber.
        /// </summary>
        public bool Get(ref Serial commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Performs a GetEqual operation from the open btrieve file based on the keynumber.
        /// </summary>
        public BtrStatus GetEqual(ref Serial commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record in the btrieve data file
        /// </summary>
        public BtrStatus GetFirst(ref Serial commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetGreater operation from the btrieve file defined by the filename.  
        /// Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.  
        /// All non-keyed fields should be ignored for this function call since data comparison always happens using the key number.
        /// </summary>
        /// <returns>Record status from btrieve call or dal.</returns>
        public BtrStatus GetGreater(ref Serial commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetGreaterOrEqual operation from the btrieve file defined by the filename.  
        /// Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.  
        /// The record to be retrieved using the GetGreaterOrEqual call is expected to be set prior to the function call using the appropriate Set functions and will use the defined keynumber value to determine which key field values are important in the get.
        /// All non-keyed fields should be ignored for this function call since data comparison always happens using the key number.
        /// </summary>
        /// <returns>Record status from btrieve call or dal.</returns>
        public BtrStatus GetGreaterOrEqual(ref Serial commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLast operation from the btrieve file defined by the filename.  
        /// Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.  
        /// All non-keyed fields should be ignored for this function call since data comparison always happens using the key number.
        /// </summary>
        public BtrStatus GetLast(ref Serial commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLess operation from the btrieve file defined by the filename.  
        /// Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.  
        /// The record to be retrieved using the GetLess call is expected to be set prior to the function call using the appropriate Set functions and will use the defined keynumber value to determine which key field values are important in the get.
        /// All non-keyed fields should be ignored for this function call since data comparison always happens using the key number.
        /// </summary>
        /// <returns>Record status from btrieve call or dal.</returns>
        public BtrStatus GetLess(ref Serial commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLessOrEqual operation from the btrieve file defined by the filename.  
        /// Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.  
        /// The record to be retrieved using the GetLess call is expected to be set prior to the function call using the appropriate Set functions and will use the defined keynumber value to determine which key field values are important in the get.
        /// All non-keyed fields should be ignored for this function call since data comparison always happens using the key number.
        /// </summary>
        /// <returns>Record status from btrieve call or dal.</returns>
        public BtrStatus GetLessOrEqual(ref Serial commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<Serial> GetList(Serial commonObject, short keyNumber)
        {
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var returnList = new List<Serial>();
            bool isMatch = true;
            // A keyNumber of -1 lists every record in key 0 order and never reads commonObject, so
            // it may be null only in this case. Values below -1 are rejected above.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // The search buffer comes from commonObject, so GetGreaterOrEqual starts at the
                // first record whose key value is at or after the caller's values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;	//	Populate the DAL record buffer with data from the Common Object record buffer.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The walk stops at the first record whose key fields differ, so only a contiguous run
            // in key order is returned. Records with matching values beyond a gap are never
            // reached.
            while (_btrStatus == BtrStatus.Ok && isMatch == true)
            {
                using (var temp = new Serial())
                {
                    temp.tRecBuffer = _datFile.Record.ValueRaw;	//	Populate the Common Object record buffer with data from the DAL record buffer.

                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        case 0:
                            if (temp.Prefix.Trim().ToUpper() == commonObject.Prefix.Trim().ToUpper())
                            {
                                // A blank NUM in commonObject matches every record with the same
                                // Prefix; a non-blank NUM must also match. Both fields are
                                // compared trimmed and case-insensitively, so "ab " matches "AB".
                                if (temp.NUM.Trim().ToUpper() != commonObject.NUM.Trim().ToUpper() && commonObject.NUM.Trim() != string.Empty)
                                {
                                    isMatch = false;
                                    // This break leaves only the switch. The loop ends because
                                    // isMatch is false, but the GetNext below still runs once, so
                                    // the file position ends one past the first non-matching
                                    // record.
                                    break;
                                }
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 1:
                            if (temp.CreateDate.Trim().ToUpper() == commonObject.CreateDate.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 2:
                            if (temp.DemoYN.Trim().ToUpper() == commonObject.DemoYN.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 3:
                            if (temp.QuestID.Trim().ToUpper() == commonObject.QuestID.Trim().ToUpper())
                            {
                                // Works like key 0: a blank QuestLocation lists every record with
                                // the QuestID, and a non-blank one must match as well.
                                if (temp.QuestLocation.Trim().ToUpper() != commonObject.QuestLocation.Trim().ToUpper() && commonObject.QuestLocation.Trim() != string.Empty)
                                {
                                    isMatch = false;
                                    break;
                                }
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // This is only reached if the GetGreaterOrEqual above returned Ok. With
                        // keyNumber 4 or more and no record found, the method returns an empty
                        // list instead of throwing.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                            }
                    }
                }
                // Key -1 walks in key 0 order, matching the GetFirst(0) used to start the scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Performs the "GetNext" operation from the open btrieve file.
        /// Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.
        /// </summary>
        /// <returns>Btrieve status code representing result of btrieve call or dal operation.</returns>
        public BtrStatus GetNext(ref Serial commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs the "GetPrevious" operation from the open btrieve file.
        /// Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.
        /// </summary>
        /// <returns>Btrieve status code representing result of btrieve call or dal operation.</returns>
        public BtrStatus GetPrevious(ref Serial commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref Serial commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;	//	Populate the Common Object record buffer with data from the DAL record buffer.
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidBookmarkValue;
            return _btrStatus;
        }

        /// <summary>
        /// Performs a StepFirst operation from the btrieve file defined by the filename.  Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.
        /// </summary>
        public BtrStatus StepFirst(ref Serial commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs a StepLast operation from the btrieve file defined by the filename.  Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.
        /// </summary>
        public BtrStatus StepLast(ref Serial commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs the "StepNext" operation from the open btrieve file.
        /// Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.
        /// </summary>
        /// <returns>Btrieve status code representing result of btrieve call or dal operation.</returns>
        public BtrStatus StepNext(ref Serial commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs the "StepPrevious" operation from the open btrieve file.
        /// Since btrieve always returns the current record pointer we omit that from the "Set" call and use internal properties to retreive the record from the btrieve file.
        /// </summary>
        /// <returns>Btrieve status code representing result of btrieve call or dal operation.</returns>
        public BtrStatus StepPrevious(ref Serial commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private Serial GetRecordData()
        {
            var temp = new Serial();
            temp.tRecBuffer = _datFile.Record.ValueRaw; //	Populate the Common Object record buffer with data from the DAL record buffer.
            return temp;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Serial commonObject, short keyNumber = 0)
        {

            // Keyed operations read their search values from this buffer. commonObject must not be
            // null, because its buffer is read before any operation runs. The Step operations
            // ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;     //	Populate the DAL record buffer with data from the Common Object record buffer.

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

            // After a miss the object is cleared rather than left holding the search values, so
            // callers cannot mistake the old key values for a found record.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;		//	Populate the Common Object record buffer with data from the DAL record buffer.
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region CUD Operations

        /// <summary>
        /// Provides a quick way to determine if the record exists with the key values in the given object, deletes if found
        /// </summary>
        /// <returns>returns true if record deleted successfully false if it couldn't be found or other error occurred</returns>
        public bool Delete(Serial commonObject, short keyNumber = 0)
        {
            // Exists rewrites the caller's object: it is filled with the stored record when found
            // and cleared when not. False is returned for both a missing record and a failed
            // delete; _btrStatus tells them apart.
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs right after the successful lookup, so it acts on the position that lookup
                // left.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts a new record using the data provided in the object.
        /// </summary>
        /// <returns>Status resulting from btrieve operation or data access operation</returns>
        public BtrStatus Insert(ref Serial commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // The caller's object is refreshed only on success; after a failed insert it keeps
                // the values it was passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// This function checks to make sure the requested record exists, if it doesn't it inserts it. If it does it then updates the existing record.  For CUD only scenarios
        /// </summary>
        /// <returns>true on success, false if error occured</returns>
        public bool InsertOrUpdate(Serial commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record on a hit and clears it on a
            // miss, so the caller's values are taken into temp first and temp is what gets
            // written. Afterwards the caller's object holds the record as it was read, or an empty
            // record, and not the written values.
            Serial temp = new Serial();
            temp.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes the record the preceding Exists positioned on, so no other file
                // operation may run between the two.
                return (Update(ref temp) == BtrStatus.Ok);
            }
            return (Insert(ref temp) == BtrStatus.Ok);
        }

        /// <summary>
        /// Saves the changes made in the generic business record to the actual underlying data record. If the instance of the record is new then AllowMultipleWrites is ignored.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Serial commonObject, short keyNumber = 0)
        {
            var temp = this.Save(commonObject, keyNumber, BtrOpCode.AllowMultipleWrites);
            return temp;
        }

        /// <summary>
        /// Saves the changes made in the generic business record to the actual underlying data record. If the instance of the record is new then AllowMultipleWrites is ignored.
        /// </summary>
        public BtrStatus SaveAndLockSingle(Serial commonObject, short keyNumber = 0)
        {
            var temp = this.Save(commonObject, keyNumber, BtrOpCode.AllowSingleWrite);
            return temp;
        }

        /// <summary>
        /// Updates the current record stored in the current btrieve file.
        /// </summary>
        /// <returns>Status returned from btrieve call or internal call.</returns>
        public BtrStatus Update(ref Serial commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer; //	Populate the DAL record buffer with data from the Common Object record buffer.
            // UpdateRecord acts on the current record, so a successful Get, Exists or navigation
            // call must have positioned the file on the record to change.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw; //	Populate the Common Object record buffer with data from the DAL record buffer.
            }
            return _btrStatus;
        }
        #endregion CUD Operations

        #region Private Methods

        private BtrStatus Save(Serial commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            //Valid options for multiple or single locks.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.AllowSingleWrite &&
                lockType != BtrOpCode.AllowMultipleWrites) throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            //Is the record alreay in the database?
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                //Insert the record into the database.
                _btrStatus = _datFile.InsertRecord();
                // Locks are only requested after a successful insert. On the update path lockType
                // is validated but has no further effect.
                if (_btrStatus == BtrStatus.Ok)
                {
                    //If we have successfully inserted the new record in the database try to lock the inserted record.
                    switch (lockType)
                    {
                        case BtrOpCode.AllowSingleWrite:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.AllowMultipleWrites:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref Serial commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;	//	Populate the DAL record buffer with data from the Common Object record buffer.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the Get operations, which
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;	//	Populate the Common Object record buffer with data from the DAL record buffer.

            // A record held elsewhere raises RecordLockedException instead of returning false.
            // False means some other non-Ok status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }

        public bool LockSingleRecord(ref Serial commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;	//	Populate the DAL record buffer with data from the Common Object record buffer.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;	//	Populate the Common Object record buffer with data from the DAL record buffer.

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
