/*
 * Gives typed access to one Btrieve data file whose records are held as N5_8 objects. Every call
 * first copies the object's raw buffer (tRecBuffer) into the shared _datFile record, runs one
 * Btrieve operation, and then copies the record back or clears the object. Each call also stores
 * its result in the shared _btrStatus field. That shared status links calls together: Save picks
 * update or insert from whatever status the previous call on this instance left. Delete and
 * InsertOrUpdate depend on a positioning read made through Exists just before them.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Data access class for N5_8 records; the file must be opened, through the constructor or
    /// OpenFile, before any read, write or lock.
    /// </summary>
    public class N5_8DALC : _BaseDALC
    {
        public N5_8DALC()
        {
        }

        /// <summary>
        /// Opens the file at once and throws rather than returning a status. A FileNotFound status
        /// becomes FileNotFoundException, any other non-success status becomes IOException carrying
        /// that status, and Success returns normally.
        /// </summary>
        public N5_8DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The numeric arguments are passed to the base OpenFile exactly as written; the status
            // is kept in _btrStatus so later calls such as Save can read it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 290, 298, 302, -1, 309, 317, 321, -1);
            return _btrStatus;
        }
        
        /// <summary>
        /// Not a side-effect-free check: it runs a full GetEqual, so on a match commonObject is
        /// overwritten with the stored record, and on a miss it is cleared.
        /// </summary>
        public bool Exists(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref N5_8 commonObject, short keyNumber = 0)
        {
            // True only for Success; not-found and every error status both give false.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's the list of records usings the key combinations identified by the keyNumber.
        /// </summary>
        /// <param name="commonObject">The object containing the criterial for the lookup.  If a key combination is used that requires more than 255 bytes it is a good idea to specify null.</param>
        /// <param name="keyNumber">Lookup key combination.</param>
        /// <returns>An array of records that match the lookup criteria.  Note:  An empty list will be returned if no matches are found.</returns>
        public List<N5_8> GetList(N5_8 commonObject, short keyNumber)
        {
            Boolean isValidCombination = true;
            List<N5_8> retList = new List<N5_8>();

            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // keyNumber -1 means "every record": the scan starts from the first record on key 0,
            // and commonObject may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Any key other than -1 seeks from the caller's criteria, so the object is
                // required here.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The criteria buffer must be in the file record before GetGreaterOrEqual, because
                // the seek reads its key value from that record.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops on the first non-success read (end of file or error) or on the first
            // record outside the key-0 criteria. A first read that fails returns an empty list
            // without throwing.
            while (_btrStatus == BtrStatus.Success && isValidCombination)
            {
                // currentObject is used only to compare fields and is disposed each pass; the
                // object added to the list is a separate one built by GetRecordData.
                using (N5_8 currentObject = new N5_8())
                {
                    currentObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // Grab all records
                            retList.Add(this.GetRecordData());
                            break;
                        // Key 0 relies on key order, so the scan stops at the first record that
                        // does not match instead of skipping it. DeptState is always compared,
                        // trimmed and case-insensitive. DeptFDID, IncidentNum and Exposure are
                        // compared only when the criterion is non-blank after trimming; a blank
                        // one matches anything. For example, DeptState "ab " with the other fields
                        // blank returns every record whose DeptState is "AB", up to the first
                        // record with a different state. If DeptFDID is blank but IncidentNum is
                        // set, the scan ends at the first record whose IncidentNum differs, so
                        // later matches under another DeptFDID are not reached.
                        case 0:
                            // If the key combination can't be matched then it's time to get out of here.
                            if (currentObject.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper())
                            {
                                isValidCombination = false;
                            }
                            else if (currentObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                            {
                                isValidCombination = false;
                            }
                            else if (currentObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                            {
                                isValidCombination = false;
                            }
                            else if (currentObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
                            {
                                isValidCombination = false;
                            }

                            if (isValidCombination)
                            {
                                retList.Add(this.GetRecordData());
                            }
                            break;

                        // Keys above 0 are rejected only once a record has been read. If
                        // GetGreaterOrEqual finds nothing, the call returns an empty list instead
                        // of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Move to the next record...
                if (keyNumber == -1)
                {
                    // Continues along key 0, the key that GetFirst(0) started the full scan on.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            }

            return retList;
        }

        public BtrStatus GetNext(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref N5_8 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record directly by position on the key saved with the bookmark.
        /// commonObject gets the record on success and is cleared on failure.
        /// </summary>
        public BtrStatus GoToBookMark(ref N5_8 commonObject)
        {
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
                // No bookmark means no file I/O; InvalidPositionBlock is reported and commonObject
                // is left untouched.
                _btrStatus = BtrStatus.InvalidPositionBlock;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move in physical order and ignore keys, so 0 is passed only to fill the
        /// parameter.
        /// </summary>
        public BtrStatus StepFirst(ref N5_8 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref N5_8 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref N5_8 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref N5_8 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Creates a new "current" N5_8 class instance from the values of the currently loaded record.
        /// </summary>
        /// <returns>Returns a new "Current" instance of the N5_8 class.</returns>
        /// <remarks>This should be used in cases where a new object needs to be created to hold the values of the currently loaded record.</remarks>
        private N5_8 GetRecordData()
        {
            // Each call builds a new object from the current record, so list entries do not share
            // a buffer with one another or with currentObject.
            N5_8 retObject = new N5_8();
            retObject.tRecBuffer = _datFile.Record.ValueRaw;
            return retObject;
        }

        /// <summary>
        /// Executes the Btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation to execute.  Note:  Valid operation is a member of the BtrOpCodes enumeration.</param>
        /// <param name="commonObject">The object containing the criterial for the lookup.  If a key combination is used that requires more than 255 bytes it is a good idea to specify null.</param>
        /// <param name="keyNumber">Lookup key combination.  Valid values are 0 or above.  Default is 0.</param> 
        /// <returns>A valid Btrieve status code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_8 commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that Equal, Greater and Less seeks have a key
            // value to search from. GetNext and GetPrevious also receive this buffer.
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

            // On success the found record replaces the caller's data; on failure the object is
            // cleared, so after a miss callers see an empty record rather than their search
            // criteria.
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
                        
        public Boolean Delete(N5_8 commonObject, short keyNumber = 0)
        {
            // Exists performs a GetEqual that positions the file on the matching record.
            // DeleteLast is called only after that read succeeds, and with nothing in between.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                return _btrStatus == BtrStatus.Success;
            }

            // No match gives false without a delete attempt; commonObject has been cleared by the
            // failed read.
            return false;
        }
        
        public BtrStatus Insert(ref N5_8 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record is copied back only on success, so a failed insert leaves the caller's
            // object as it was.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public Boolean InsertOrUpdate(N5_8 commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record on a match and clears it on a miss. Without the copy, the caller's new
            // values would be lost before the write.
            N5_8 tempObject = new N5_8();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update goes through a successful Exists read, so the write applies to the record
                // that GetEqual just positioned on.
                return this.Update(ref tempObject) == BtrStatus.Success;
            }
            else
            {
                return this.Insert(ref tempObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Locking happens only when Save takes its insert path; see Save.
        /// </summary>
        public BtrStatus SaveAndLockMulti(N5_8 commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultipleLockMustExist);
        }

        public BtrStatus SaveAndLockSingle(N5_8 commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleLockMustExist);
        }

        public BtrStatus Update(ref N5_8 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The result is copied back only on success, as with Insert.
            this._btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        
        /// <summary>
        /// Saves the record.  If it can't be updated it will be inserted.  
        /// The lock type can also be specified to obtain an exclusive lock on the record.
        /// </summary>
        /// <param name="commonObject">The object containing the data to use for the insert or update.</param>
        /// <param name="keyNumber">The key number that will be used for the lock record (if enabled).</param>
        /// <param name="lockType">The lockType (Single record Lock, MultiRecord lock or none) that should be used when specifying the key number in the container.</param>
        /// <returns>A valid Btrieve return code.</returns>
        private BtrStatus Save(N5_8 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.MaskValue)
        {
            // Only three values are accepted: MaskValue (no lock), SingleLockMustExist or
            // MultipleLockMustExist. Any other opcode throws before the file is touched.
            if (lockType != BtrOpCode.MaskValue &&
                lockType != BtrOpCode.SingleLockMustExist &&
                lockType != BtrOpCode.MultipleLockMustExist)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert uses the status left by the previous call on
            // this instance, not a fresh lookup. Example: after a GetEqual that returned Success,
            // Save updates; after one that failed, or after any other failed call, Save inserts.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Only a successful insert is followed by a lock; the update path never locks.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock methods assign _btrStatus, so when a lock runs, Save returns the
                    // lock's status rather than the insert's. A RecordLockedException thrown by a
                    // lock escapes Save even though the insert has already been written.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockMustExist:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultipleLockMustExist:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        public Boolean LockMultiRecord(ref N5_8 commonObject, short keyNumber)
        {
            // The caller's buffer supplies the key value used to find the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The record is copied back whatever the status, unlike the read methods, which clear
            // the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked comes from the base class and is checked after the call; when it is
            // set, an exception replaces the boolean result.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return this._btrStatus == BtrStatus.Success;
        }

        public Boolean LockSingleRecord(ref N5_8 commonObject, short keyNumber)
        {
            // Same sequence as LockMultiRecord, using the single-record lock: load the buffer,
            // lock by key, copy back, then throw if RecordWasLocked is set.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                // The extra constructor arguments are fixed empty strings and zero, so this
                // exception carries only its message.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return this._btrStatus == BtrStatus.Success;
        }
    }
}
