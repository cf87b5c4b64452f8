using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CodesJMSDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// This parameter-less constructor is used for testing purposes only.  
        /// It allows testing with small test DAT files created from the full files.
        /// </summary>
        public CodesJMSDALC()
        {
            // Intentionally left blank.
        }

        /// <summary>
        /// This constructor is used in the actual ZALVERO code.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open.</param>
        /// <param name="userId">User login name or system id/name who is going to use the file.</param>
        /// <param name="enableTimestamp">Determines if the timestamp fields should be updated.</param>
        /// <param name="accessMode"><see cref="BtrFileMode"/></param>
        /// <param name="cacheTimeout">Number of seconds before client buffer is flushed and refreshed.  If 0 the file is opened in "accelerated mode" where each Btrieve operation communicates with the Btrieve engine.
        /// If (-1) then the default is used.  If (-2) the cache timeout is disabled and file is opened in accelerated mode.</param>
        /// <param name="systemId">System that is accessing the table.</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when Btrieve cannot find the file specified.</exception>
        /// <exception cref="System.IO.IOException">If cannot open the file or it cannot be found.</exception>
        public CodesJMSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Any status other than Success ends construction with an exception, so a constructed
            // instance always has an open file. A missing file is reported as
            // FileNotFoundException; any other failure is reported as IOException with the status
            // in the message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus == BtrStatus.Success) return;
            if (_btrStatus == BtrStatus.FileNotFound)
                throw new FileNotFoundException("Could not find DAT file.", datFileName);
            else
                throw new IOException(@"Unable to open file '" + datFileName + @"'.  LastStatus = '" + _btrStatus + @"'");
        }
        #endregion

        #region Btrieve Function Methods

        /// <summary>
        /// Open a DAT file and set the flags and owner name based upon the parameters specified.
        /// </summary>
        /// <param name="datFileName">Name of DAT file interface database to open.</param>
        /// <param name="accessMode"><see cref="BtrFileMode"/></param>
        /// <param name="cacheTimeout">Number of seconds before client buffer is flushed and refreshed.
        /// If 0 the file is opened in "accelerated mode" where each Btrieve operation communicates with the Btrieve engine.
        /// If (-1) then the default is used.  
        /// If (-2) the cache timeout is disabled and file is opened in accelerated mode.</param>
        /// <param name="enableTimestamp">Determines if the timestamp fields should be updated.</param>
        /// <param name="userId">User login name or system id/name who is going to use the file.</param>
        /// <param name="systemId">System that is accessing the table.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is both stored and returned, so the constructor and later operations can
            // inspect the result of the open.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 319, 327, 331, -1, 290, 298, 302, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Find the record that matches the table and keycode of the CodesJMS object.
        /// </summary>
        public bool Exists(ref CodesJMS commonObject, short keyNumber = 0)
        {
            // Exists has the same side effect as Get: commonObject is overwritten with the stored
            // record, or cleared when no match is found.
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Get the record - if found the retrieved record will be copied into the CodesJMS object.
        /// </summary>
        public bool Get(ref CodesJMS commonObject, short keyNumber = 0)
        {
            // All non-Success statuses collapse to false. Callers that need the reason must read
            // _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }
        /// <summary>
        /// To retrieve a record with a key value equal to user supplied key.
        /// Data Buffer will contain the record requested.
        /// </summary>
        /// <param name="commonObject">An instance of the CodesJMS object from common.</param>
        /// <param name="keyNumber">The key to use to find the record.</param>
        //  Status will be one of the following:
        //      00 = successful operation.
        //      05 = Invalid key nbr (-1 to 2).
        //      09 = Invalid buffer.
        //      11 = DLL not properly initialized.
        //      13 = No current position.
        //      23 = Requested Record is locked
        //      24 = Read Conflict
        //      49 = Lost Position
        public BtrStatus GetEqual(ref CodesJMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref CodesJMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref CodesJMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref CodesJMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref CodesJMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref CodesJMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref CodesJMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a list of records matching the CodesJMS provided.
        /// </summary>
        ///<param name="commonObject">An instance of the CodesJMS object to use to find matching records.</param>
        /// <param name="keyNumber">The key to sort in.</param>
        /// <remarks>
        ///     Does NOT return deleted records in a list.
        /// </remarks>
        /// <exception cref="ArgumentNullException">If the common object provided is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If the keyNumber isn't expected it could be going to records that are marked as deleted, 
        /// which will cause deleted records to become a part of the results.</exception>
        public List<CodesJMS> GetList(CodesJMS commonObject, short keyNumber)
        {
            // -1 is allowed here and means a keyless scan. Lower values are rejected before any
            // read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var list = new List<CodesJMS>();

            bool recordMatch = true;
            // Key -1 starts at the first record without a key and adds every record until the
            // engine stops returning Success. commonObject is never read on this path, so it may
            // be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // The null check applies only to keyed scans, because only they read commonObject.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // GetGreaterOrEqual takes its key value from the record buffer, so the key fields
                // of commonObject set where the scan starts.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.Success && recordMatch)
            {
                // rec is used only to compare the current record against commonObject. The copy
                // added to the list comes from GetRecordData.
                using (var rec = new CodesJMS{tRecBuffer = _datFile.Record.ValueRaw})
                {
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            // Key 0 lists records for one agency. The scan stops at the first
                            // record whose agency differs, so it relies on key 0 being ordered by
                            // agency first. Comparison is case-insensitive and ignores surrounding
                            // spaces. For example, agency "abc " matches a stored "ABC".
                            if (rec.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                // A blank Table or KeyCode in commonObject acts as a wildcard. For
                                // example, with agency "ABC", table "" and keycode "", every
                                // record from the start position is listed until the agency
                                // changes. A non-blank value that differs ends the scan rather
                                // than skipping the record, except a KeyCode under a blank Table,
                                // whose matches may sit in later tables.
                                if (rec.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.Table.Trim()))
                                {
                                    recordMatch = false;
                                }
                                else if (rec.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() &&
                                         !String.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    recordMatch = String.IsNullOrEmpty(commonObject.Table.Trim());
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                recordMatch = false;
                            }
                            break;
                        case 1:
                            // Key 1 lists records with the same ModifiedDate, using the same
                            // stop-at-first-mismatch rule as key 0. A blank ModifiedTime lists the
                            // whole day; a non-blank time stops at the first record with a
                            // different time.
                            if (rec.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (rec.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    recordMatch = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                recordMatch = false;
                            }
                            break;
                        // A key number above 1 is only detected once a record has been read. If
                        // the start read fails, an empty list is returned and nothing is thrown.
                        default:
                            throw new ArgumentException(String.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber));
                    }
                }
                // Each following read must use the same keyed or keyless mode as the first one, or
                // the scan would lose its order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the next record with a key value greater than key in commonObject.
        /// </summary>
        /// <remarks>
        /// Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 11 = DLL not properly initialized.
        /// 13 = No current position.
        /// 23 = Requested Record is locked
        /// 24 = Read Conflict
        /// 49 = Lost Position
        /// </remarks>
        public BtrStatus GetNext(ref CodesJMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Get the record previous to the current position.
        /// </summary>
        /// <remarks>
        /// Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 11 = DLL not properly initialized.
        /// 13 = No current position.
        /// 23 = Requested Record is locked
        /// 24 = Read Conflict
        /// 49 = Lost Position
        /// </remarks>
        public BtrStatus GetPrevious(ref CodesJMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// 60 = Get direct to the physical record number specified.  (Bookmark or Recoff).
        /// </summary>
        /// <remarks>
        /// Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 13 = No current position.
        /// 23 = Requested Record is locked
        /// 24 = Read Conflict
        /// 49 = Lost Position
        /// REQUIRES a valid bookmark for comparison.
        /// </remarks>
        public BtrStatus GoToBookMark(ref CodesJMS commonObject)
        {
            // Without a bookmark, RecordNotFound is reported and commonObject is left unchanged.
            // With a bookmark, the object is either filled or cleared.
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
            }
            else
            {
                _btrStatus = BtrStatus.RecordNotFound;
            }

            return _btrStatus;
        }
        public BtrStatus StepFirst(ref CodesJMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        public BtrStatus StepLast(ref CodesJMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        public BtrStatus StepNext(ref CodesJMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        public BtrStatus StepPrevious(ref CodesJMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private CodesJMS GetRecordData()
        {
            var commonObject = new CodesJMS();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }
        /// <summary>
        /// Helper method for most Btrieve get operations.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CodesJMS commonObject, short keyNumber = 0)
        {
            // The buffer is loaded first because keyed reads take the key value from the record
            // buffer.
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
                // Step operations move by physical position and ignore keyNumber.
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
            // On failure the caller's object is cleared, so stale field values cannot be taken for
            // a found record. The specific reason for the failure remains in _btrStatus.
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
        #region Insert, Update and Delete operations

        /// <summary>
        /// Deletes the corresponding row from the database.
        /// </summary>
        /// <remarks>
        /// This command will Get equal to make sure the provided object still exists before attempting the delete.
        /// Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 11 = DLL not properly initialized.
        /// 13 = No current position.
        /// 21 = Duplicate Key Value.
        /// 22 = Invalid Key Value.
        /// 23 = Requested Record is locked.
        /// 24 = Read Conflict
        /// 44 = Data buffer too short DECIMAL/MONEY field unpacked to a 0-length string."
        /// </remarks>
        public bool Delete(CodesJMS commonObject, short keyNumber = 0)
        {
            // DeleteLast runs only after the Get in Exists succeeds. This ensures the delete acts
            // on the position established by that Get. A missing record and a failed delete both
            // return false; the status in _btrStatus tells them apart.
            if (Exists(ref commonObject, keyNumber))
            {
                // This code should be within the brace because we don't want to use a lock that wasn't created in this function.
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
        /// Adds a new record to the underlying database based upon the values of this instance.
        /// </summary>
        /// <remarks>
        /// Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 11 = DLL not properly initialized.
        /// 13 = No current position.
        /// 21 = Duplicate Key Value.
        /// 44 = Data buffer too short DECIMAL/MONEY field unpacked to a 0-length string.
        /// </remarks>
        public BtrStatus Insert(ref CodesJMS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            // On failure the caller's object keeps its own values and is not cleared. This differs
            // from the get operations.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// This method allows you to ignore the location of the record, i.e., Insert or Update.
        /// </summary>
        /// <remarks>
        /// It Gets the record from the database if it exists and Updates it, otherwise it adds it to the database.
        /// Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 11 = DLL not properly initialized.
        /// 13 = No current position.
        /// 21 = Duplicate Key Value.
        /// 24 = Read Conflict
        /// 44 = Data buffer too short DECIMAL/MONEY field unpacked to a 0-length string.
        /// </remarks>
        public bool InsertOrUpdate(CodesJMS commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it when no match is found. The copy keeps the caller's
            // values for the write. As a side effect, the caller's object ends up holding the
            // stored record or an empty one.
            var commonObjectForUpdate = new CodesJMS();
            commonObjectForUpdate.tRecBuffer = commonObject.tRecBuffer;

            // The Get inside Exists also establishes the current position that Update relies on.
            // Without it, Update would act on whatever record was last positioned.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref commonObjectForUpdate) == BtrStatus.Success;
            }
            return (Insert(ref commonObjectForUpdate) == BtrStatus.Success);
        }
        /// <summary>
        /// This method will Get a record with Multiple lock and then save it.  Saving can Insert or Update based upon if the record already existed in the database.
        /// </summary>
        /// <remarks>Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 11 = DLL not properly initialized.
        /// 13 = No current position.
        /// 21 = Duplicate Key Value.
        /// 24 = Read Conflict
        /// 44 = Data buffer too short DECIMAL/MONEY field unpacked to a 0-length string.
        /// 85 = Record is locked.</remarks>
        public BtrStatus SaveAndLockMulti(CodesJMS commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultipleLock);
        }
        /// <summary>
        /// This method will Get a record with single lock and then save it.  Saving can Insert or Update based upon if the record already existed in the database.
        /// </summary>
        /// <remarks>Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 11 = DLL not properly initialized.
        /// 13 = No current position.
        /// 21 = Duplicate Key Value.
        /// 24 = Read Conflict
        /// 44 = Data buffer too short DECIMAL/MONEY field unpacked to a 0-length string.
        /// 85 = Record is locked.</remarks>
        public BtrStatus SaveAndLockSingle(CodesJMS commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleLock);
        }
        /// <summary>
        /// Updates the record with the record location held within the BDM.
        /// </summary>
        /// <remarks>
        /// Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 13 = No current position.
        /// 44 = Data buffer too short DECIMAL/MONEY field unpacked to a 0-length string."
        /// </remarks>
        public BtrStatus Update(ref CodesJMS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            // As with Insert, a failed update leaves the caller's values in place. Update uses the
            // current position, so a successful keyed Get must come first.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// This method will Get a record with a lock defined by the 'lockType' and then save it.  Saving can Insert or Update based upon if the record already existed in the database.
        /// </summary>
        /// <remarks>Status will be one of the following:
        /// 00 = successful operation.
        /// 05 = Invalid key nbr (-1 to 2).
        /// 09 = Invalid buffer.
        /// 11 = DLL not properly initialized.
        /// 13 = No current position.
        /// 21 = Duplicate Key Value.
        /// 24 = Read Conflict
        /// 36 = Out of memory in xDLL.
        /// 44 = Data buffer too short DECIMAL/MONEY field unpacked to a 0-length string.
        /// 85 = Record is locked.</remarks>
        private BtrStatus Save(CodesJMS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only three lock types are accepted: BtrOpCode.None, meaning no lock, or one of the
            // two GetEqual-with-lock codes. Any other opcode is rejected before the record buffer
            // or file is touched.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetEqualWithSingleLock) && (lockType != BtrOpCode.GetEqualWithMultipleLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether to update or insert is decided by the status left in _btrStatus by the
            // previous operation on this instance, not by a lookup made here. A caller must run a
            // Get on the same key just before saving, so that Success means "record exists and is
            // positioned" and anything else leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is applied only after a successful insert, never on the update path.
                    // The lock call overwrites _btrStatus, so the status returned is the lock's
                    // result rather than the insert's. If the record is already held, the lock
                    // method throws RecordLockedException instead of returning.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualWithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualWithMultipleLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        /// <summary>
        /// Gets the record for update by applying a Multiple lock upon it.
        /// </summary>
        /// <remarks>
        /// If the record or file is already locked then a <see cref="RecordLockedException"/> will be thrown since the record cannot be updated.
        /// </remarks>
        /// <param name="commonObject">An instance of the CodesJMS object from common.</param>
        /// <param name="keyNumber">The key to use to find the record.</param>
        /// <exception cref="RecordLockedException"><see cref="RecordLockedException"/></exception>
        //  Status will be one of the following:
        //      00 = successful operation.
        //      05 = Invalid key nbr (-1 to 2).
        //      09 = Invalid buffer.
        //      11 = DLL not properly initialized.
        //      13 = No current position.
        //      23 = Requested Record is locked
        //      24 = Read Conflict
        //      49 = Lost Position
        public bool LockMultiRecord(ref CodesJMS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back even when the lock fails, unlike the get operations, which
            // clear the object.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record already held by another user is reported by throwing rather than by a false
            // return value. False means some other non-Success status.
            if (base.RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.Success;
        }
        /// <summary>
        /// Gets the record for update by applying a Single lock upon it.
        /// </summary>
        /// <remarks>
        /// If the record or file is already locked then a <see cref="RecordLockedException"/> will be thrown since the record cannot be updated.
        /// </remarks>
        /// <param name="commonObject">An instance of the CodesJMS object from common.</param>
        /// <param name="keyNumber">The key to use to find the record.</param>
        /// <exception cref="RecordLockedException"><see cref="RecordLockedException"/></exception>
        //  Status will be one of the following:
        //      00 = successful operation.
        //      05 = Invalid key nbr (-1 to 2).
        //      09 = Invalid buffer.
        //      11 = DLL not properly initialized.
        //      13 = No current position.
        //      23 = Requested Record is locked
        //      24 = Read Conflict
        //      49 = Lost Position
        public bool LockSingleRecord(ref CodesJMS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record already held by another user is reported by throwing rather than by a false
            // return value. False means some other non-Success status.
            if (base.RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
