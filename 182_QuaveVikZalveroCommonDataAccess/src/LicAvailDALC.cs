using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Contains methods and functionality to perform CRUD operations on the LicAvail Btrieve file.
    /// </summary>
    public class LicAvailDALC : _BaseDALC
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public LicAvailDALC() : base()
        {
            // Does nothing
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public LicAvailDALC(string datFileName,
                            string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = default(BtrFileMode),
                            int cacheTimeout = -1,
                            string systemId = " ") : base()
        {
            // OpenFile stores its result in _btrStatus, which the switch below checks.
            this.OpenFile(datFileName: datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout,
                          enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    {
                        // Do nothing

                        break;
                    }
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException(message: "Could not find DAT file.", fileName: datFileName);
                    }
                default:
                    // The Btrieve status is put in the message because no other detail about the
                    // failure is passed on.
                    throw new IOException(string.Format("Unable to open file '{0}'.  ", datFileName) + 
                                                        string.Format("LastStatus = '{0}'", _btrStatus.ToString()));
            }
        }

        /// <summary>
        /// This method resets the state of Btrieve file and also assigns various settings.
        /// </summary>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = default(BtrFileMode),
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
			// The eight key values are passed by position to the base OpenFile in key order 0 to
			// 7, so their order here must not change.
			int Key0Segments = 33;
			int Key1Segments = 41;
			int Key2Segments = 45;
			int Key3Segments = -1;
			int Key4Segments = 14;
			int Key5Segments = 22;
			int Key6Segments = 26;
			int Key7Segments = -1;

            // The status is kept in _btrStatus as well as returned, because later methods such as
            // Save read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                                  Key0Segments, Key1Segments, Key2Segments, Key3Segments, Key4Segments, Key5Segments, Key6Segments, Key7Segments);

            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the object exists.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <param name="keyNumber">The key number (i.e., key segment) to find "equal" criteria.</param>
        /// <returns>True upon success; false otherwise.</returns>
        public bool Exists(ref LicAvail commonObject, short keyNumber = 0)
        {
            // Exists is a plain Get, so it fills or clears commonObject's buffer as a side effect.
            return this.Get(ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to find and retrieve a record object.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public bool Get(ref LicAvail commonObject, short keyNumber = 0)
        {
            // Every non-success status, including "not found" and errors, gives false.
            return this.GetEqual(ref commonObject, keyNumber: keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Attempts to find and retrieve the "first" record object causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus GetEqual(ref LicAvail commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to find and retrieve the "first" record object causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <param name="keyNumber">The key number (i.e., key segment) for positioning (optional).</param>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus GetFirst(ref LicAvail commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to find and retrieve the record object greater than the criteria specified causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus GetGreater(ref LicAvail commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to find and retrieve the record object greater than or equal to the criteria specified causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus GetGreaterOrEqual(ref LicAvail commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to find and retrieve the "last" record object causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus GetLast(ref LicAvail commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to find and retrieve the record object less than the criteria specified causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus GetLess(ref LicAvail commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to find and retrieve the record object less than or equal to the criteria specified causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus GetLessOrEqual(ref LicAvail commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a Generic List of strong objects.
        /// </summary>
        /// <param name="commonObject">The comparison common object</param>
        /// <param name="keyNumber">A key number that is used for the Get Greater Or Equal operation. </param>
        /// <returns></returns>
        public List<LicAvail> GetList(LicAvail commonObject, short keyNumber)
        {
            // -1 means "all records"; any lower value is rejected.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException(paramName: "keyNumber");
            }

            List<LicAvail> commonObjectsList = new List<LicAvail>();

            bool commonObjectCriteriaIsMetSoFar = true; // Initialized to 'true' for key -1 (i.e., 'never' being used)

            // Initial setup...
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException(paramName: "commonObject");
                }

                // The search starts at the first record whose key is greater than or equal to the
                // key fields in commonObject's buffer, so those fields must be filled in before
                // the call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            
            // The loop stops at the first record that fails the criteria, so matching records must
            // sit next to each other in the order of the chosen key; a non-matching record between
            // matches ends the list early.
            while (_btrStatus == BtrStatus.Success && commonObjectCriteriaIsMetSoFar == true)
            {
                // locatedRecord is used only to compare against the criteria; the record added to
                // the list is built separately from the same buffer.
                using (LicAvail locatedRecord = new LicAvail() { tRecBuffer = _datFile.Record.ValueRaw })
                // Ensure that the record isn't past our search criteria before attempting to add it
                {
                    // Only keys -1, 0 and 1 are supported. Any other key throws only once a record
                    // has been found; if the starting lookup fails, an empty list comes back
                    // without an error.
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                // No comparison to make since we weren't supplied a common object;
                                // simply add each record to the list
                                var commonObjectRecord = GetRecordData();
                                {
                                    commonObjectsList.Add(commonObjectRecord);
                                }

                                break; 
                            }
                        case 0:
                            {
                                // Matching is trimmed and case-insensitive, so a stored "ab  "
                                // equals a search value of "AB".
                                if (locatedRecord.LicenseType.Trim().ToUpper() == commonObject.LicenseType.Trim().ToUpper())
                                {
                                    // A blank SystemCode on the search object matches every system
                                    // code under the licence type; a non-blank one ends the list
                                    // at the first different system code.
                                    if (locatedRecord.SystemCode.Trim().ToUpper() != commonObject.SystemCode.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.SystemCode.Trim()))
                                    {
                                        commonObjectCriteriaIsMetSoFar = false; // We passed our equal criteria
                                    }
                                    else
                                    {
                                        var commonObjectRecord = GetRecordData();
                                        {
                                            commonObjectsList.Add(commonObjectRecord);
                                        }
                                    }
                                }
                                else
                                {
                                    // Key 0 ends the list at the first licence type that differs
                                    // from the search value.
                                    commonObjectCriteriaIsMetSoFar = false; // We passed our equal criteria
                                }

                                break; 
                            }
                        case 1:
                            {
                                // Key 1 filters on SystemCode alone and ignores LicenseType.
                                if (locatedRecord.SystemCode.Trim().ToUpper() == commonObject.SystemCode.Trim().ToUpper())
                                {
                                    var commonObjectRecord = GetRecordData();
                                    {
                                        commonObjectsList.Add(commonObjectRecord);
                                    }
                                }
                                else
                                {
                                    commonObjectCriteriaIsMetSoFar = false; // We passed our equal criteria
                                }

                                break; 
                            }
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" 
                                                        + keyNumber.ToString() + "]");
                    }
                }

                // Try to prepare for the next iteration...
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // The next record is read in the order of the same key that started the
                    // search, so the stop test stays valid.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return commonObjectsList;
        }

        /// <summary>
        /// Attempts to find and retrieve the record object next to the one causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        public BtrStatus GetNext(ref LicAvail commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to find and retrieve the record object previous to the one causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        public BtrStatus GetPrevious(ref LicAvail commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to find and retrieve the record object using the set bookmark.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <param name="commonObject">The returned parameter required to output the call's results.</param>        
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus GoToBookMark(ref LicAvail commonObject)
        {
            // Without a bookmark the status becomes InvalidPositioning and commonObject is left as
            // it was, not cleared.
            if (_datFile.BookmarkIsSet == true)
            {
                // The record is fetched with the key stored alongside the bookmark, not a key
                // chosen by the caller.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // Always ensure that we don't hold any existing values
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
                _btrStatus = BtrStatus.InvalidPositioning;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to find and retrieve the "first" record, using the steps gathered from an older search.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus StepFirst(ref LicAvail commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, keyNumber:0);
        }

        /// <summary>
        /// Attempts to find and retrieve the "last" record object causing the commonObject row-buffer to be populated.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus StepLast(ref LicAvail commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Attempts to find and retrieve the record object next to the one stored in commonObject.tRecBuffer
        /// using the steps gathered from an older search.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus StepNext(ref LicAvail commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, keyNumber: 0);

        }

        /// <summary>
        /// Attempts to find and retrieve the record object previous to record constructed with the data
        /// stored in commonObject.tRecBuffer using the steps gathered from an older search.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public BtrStatus StepPrevious(ref LicAvail commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Used to build a .NET object that mirrors the .dat file data.
        /// </summary>
        /// <returns></returns>
        private LicAvail GetRecordData()
        {
            var commonObject = new LicAvail() { tRecBuffer = _datFile.Record.ValueRaw };
            {
                return commonObject;
            }
        }

        /// <summary>
        /// Attempts to find and retrieve the record using the requested operation.
        /// Upon complete, "commonObject.tRecBuffer" will have been populated.
        /// </summary>
        /// <param name="operation">The requested Btrieve GET operation.</param>
        /// <param name="commonObject">The returned parameter required to output the call's results.</param>
        /// <param name="keyNumber">The key being used or referenced (optional).</param>
        /// <returns>A value indicating the status of the operation (i.e., Success or an error code value).</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LicAvail commonObject, short keyNumber = 0)
        {
            // The Get operations read their search key from this buffer, so the caller's key
            // fields must be set before the call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the opcodes listed here are handled; every caller in this class passes one of
            // them.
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
                    // Step operations move through the file's physical order and take no key,
                    // which is why the Step methods pass 0.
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

            // Always ensure that we don't hold any existing values
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the object is cleared, so a caller never sees the previous
                // record's values after a failed lookup.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deletes a record from the corresponding .dat file.
        /// Note that this method does not lock any records.  Refer to the LockXXX methods to physically lock the record.
        /// </summary>
        /// <param name="commonObject">A reference to the object that must be deleted.</param>
        /// <param name="keyNumber">The key number (i.e., key segment) for positioning (optional).</param>
        /// <returns>True upon success; false otherwise.</returns>
        public bool Delete(LicAvail commonObject, short keyNumber = 0)
        {
            // Exists replaces the caller's buffer with the stored record on a hit and clears it on
            // a miss. The lookup must come first: it positions the file on the record that
            // DeleteLast removes.
            if (this.Exists(ref commonObject, keyNumber: keyNumber))
            {
                _btrStatus = this.DeleteLast();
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
                // A missing record returns false without any delete being attempted.
                return false;
            }
        }

        /// <summary>
        /// Inserts a record into the corresponding .dat file.
        /// Note that this method does not lock any records.  Refer to the LockXXX methods to physically lock the record.
        /// </summary>
        /// <param name="commonObject">A reference to the object that must be inserted.</param>
        /// <returns>A numeric value indicating the result of the operation (i.e., success or an error value)</returns>
        public BtrStatus Insert(ref LicAvail commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // The buffer is copied back only on success; on failure commonObject keeps the
                // values the caller supplied.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the record if it exists; otherwise, the record is inserted.
        /// </summary>
        /// <returns>True upon success; false otherwise.</returns>
        public bool InsertOrUpdate(LicAvail commonObject, short keyNumber = 0)
        {
            // The buffer is captured before Exists runs because Exists sets commonObject's buffer
            // to the stored record on a hit and clears it on a miss; the write below uses
            // tempObject so the caller's values are what get saved.
            var tempObject = new LicAvail() { tRecBuffer = commonObject.tRecBuffer };

            // A successful lookup also positions the file on the existing record that Update then
            // writes.
            if (this.Exists(ref commonObject, keyNumber: keyNumber) == true)
            {
                return this.Update(
                    ref tempObject) == BtrStatus.Success;
            }
            else
            {
                return this.Insert(ref tempObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Saves the record.  Performs an insert if the record does not exist; otherwise, an update is performed.
        /// Once saved, the record is locked.This method applies a multi - file lock.
        /// Refer to "SaveAndLockSingle" for details regarding single-file locks.
        /// </summary>
        public BtrStatus SaveAndLockMulti(LicAvail commonObject, short keyNumber = 0)
        {
            // Passes keyNumber on to LockMultiRecord, which runs only when Save takes the insert
            // branch.
            return Save(commonObject, keyNumber, BtrOpCode.InsertRecordMultiFileLock);
        }

        /// <summary>
        /// Saves the record.  Performs an insert if the record does not exist; otherwise, an update is performed.
        /// Once saved, the record is locked.This method applies a single - file lock.
        /// Refer to "SaveAndLockMulti" for details regarding multi-file locks.
        /// </summary>
        public BtrStatus SaveAndLockSingle(LicAvail commonObject, short keyNumber = 0)
        {
            // Passes keyNumber on to LockSingleRecord, which runs only when Save takes the insert
            // branch.
            return Save(commonObject, keyNumber, BtrOpCode.InsertRecordSingleFileLock);
        }

        /// <summary>
        /// Updates the record.
        /// Note that this method does not lock any records.  Refer to the LockXXX methods to physically lock the record.
        /// </summary>
        public BtrStatus Update(ref LicAvail commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Writes to the record the file is currently positioned on, so a successful Get of the
            // same record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                // On failure the caller's object is left unchanged.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the record.  Performs an insert if the record doesn't exist; otherwise, an update is performed.
        /// This method determines whether an insert or update should be performed via the status of the last operation.
        /// </summary>
        /// <param name="commonObject">A reference to the object that must be saved.</param>
        /// <param name="lockType">
        /// Indicates the locking method to apply to the row buffer if the insert succeeds.
        /// Acceptable default (i.e., no lock) and locks include the following:
        /// 
        /// None - indicates no locking will be performed.
        /// 200 - Insert and lock a single record. This method uses a single file lock. 
        /// Refer to LockSingleRecord for details.
        /// 400 - Insert and lock multiple records. This method uses a multi file lock. 
        /// Refer to LockMultiRecord for details.
        /// </param>        
        /// <returns>A numeric value indicating the result of the operation (i.e., success or an error value)</returns>
        private BtrStatus Save(LicAvail commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Confirm that we have a valid lockType
            if (lockType != BtrOpCode.None && 
                lockType != BtrOpCode.InsertRecordSingleFileLock && 
                lockType != BtrOpCode.InsertRecordMultiFileLock)
            {
                throw new ArgumentOutOfRangeException(paramName: "lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on _btrStatus as the previous operation
            // on this instance left it, so the caller must look up this same record (for example
            // with Exists or Get) just before calling Save; any other call in between decides the
            // branch instead.
            if (_btrStatus == BtrStatus.Success)
            {
                // The record exists; update it
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // The record was not found; insert it
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is applied only after a fresh insert; the update branch does not
                    // reach this switch.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertRecordSingleFileLock:
                            {
                                // The lock call overwrites _btrStatus, so Save returns the lock's
                                // status rather than the insert's, and it throws
                                // RecordLockedException when another user holds the record.
                                LockSingleRecord(ref commonObject, keyNumber: keyNumber);

                                break;
                            }
                        case BtrOpCode.InsertRecordMultiFileLock:
                            {
                                LockMultiRecord(ref commonObject, keyNumber: keyNumber);

                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// To release the locked record use "UnlockMultiRecord." This method applies a multi 
        /// file lock. Refer to LockSingleRecord for details regarding single file locks.
        /// 
        /// Note that this action will lock all records in all corresponding files that are being processed for the current logical file.
        /// 
        /// In some cases, the record may not be physically locked and an error message may have been raised.
        /// Several frequent error codes are available to easily handle this type of scenario.
        /// When a record is currently locked by another process the LastStatus value will be set to either 84 or 85.
        /// </summary>
        /// <param name="commonObject">A reference to the object that must be locked.</param>
        /// <param name="keyNumber">The key number (i.e., key segment) for positioning.</param>
        /// <returns>True upon success; false otherwise.</returns>
        public bool LockMultiRecord(ref LicAvail commonObject, short keyNumber)
        {
            // The lock call reads its position from this buffer, so it must hold the record's key
            // values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, unlike the Get methods, which clear
            // it on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user throws instead of returning false, so a false return
            // means some other failure.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// To release the locked record use "UnlockSingleRecord." This method uses a single 
        /// file lock. Refer to LockMultiRecord for details regarding multi file locks.
        /// 
        /// Note that this action will lock a single record even if the file has many logical files open for processing.
        /// 
        /// In some cases, the record may not be physically locked and an error message may have been raised.
        /// Several frequent error codes are available to easily handle this type of scenario.
        /// When a record is currently locked by another process the LastStatus value will be set to either 84 or 85.
        /// </summary>
        /// <param name="commonObject">A reference to the object that must be locked.</param>
        /// <param name="keyNumber">The key number (i.e., key segment) for positioning.</param>
        /// <returns>True upon success; false otherwise.</returns>
        public bool LockSingleRecord(ref LicAvail commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // The buffer is copied back whatever the status, so on failure the caller's object
            // holds whatever the file's record buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere throws RecordLockedException; false is returned only for other
            // failing statuses.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }
    }
}
