namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Data access for CallChangeLog records in one Btrieve file. Every operation stores its status
    /// in _btrStatus, and Save depends on the status left by the call before it, so the order of
    /// calls on one instance matters.
    /// </summary>
    public class CallChangeLogDALC : _BaseDALC 
    {
        #region Public Methods
        public CallChangeLogDALC()
        {

        }

        public CallChangeLogDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
        {
            // On any failure this constructor throws, so an instance built this way always has its
            // file open. The parameterless constructor opens nothing, and OpenFile must be called
            // before any other operation.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    // A missing file is reported separately so callers can tell it apart from
                    // other open failures, which carry the Btrieve status in the message.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, because Save later reads that
            // field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines if the CallChangeLog object exists within the database based upon the specified key.
        /// </summary
        public bool Exists(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            // Same lookup as Get. Through the reference the object is filled with the found
            // record, or cleared when none matches.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the CallChangeLog object from the database based upon the specified key.
        /// </summary
        public bool Get(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets the first matching CallChangeLog object from the database based upon the specified key and populated field(s) within the
        /// record structure.
        /// </summary
        public BtrStatus GetEqual(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the first CallChangeLog object from the database based upon the specified key order.
        /// </summary
        public BtrStatus GetFirst(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the next CallChangeLog object from the database based upon the specified key order if keyNumber is greater
        /// than the currently populated record.
        /// </summary
        public BtrStatus GetGreater(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }
        
        /// <summary>
        /// Gets all CallChangeLog objects from the database based upon the specified key and populated field(s) within the
        /// record structure.  The key sort order will be determined by the selected index.  If (keyNumber == -1), then all records will be returned.
        /// </summary
        public List<CallChangeLog> GetList(CallChangeLog commonObject, short keyNumber)
        {
            // -1 lists every record. Any lower value is rejected before the file is touched.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            var returnArray = new List<CallChangeLog>();
            bool isValid = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Every indexed search compares against the fields of commonObject, so it is
                // required here but not for key -1.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                // The search values in commonObject become the key buffer, so the scan starts at
                // the first record whose key is greater than or equal to them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails the match rather than skipping it.
            // Only the leading run of matching records in key order is returned, and later matches
            // after a gap are never reached.
            while (_btrStatus == BtrStatus.NoError && isValid)
            {
                using (var current = new CallChangeLog())
                {
                    // current only supplies field values for the comparison. The entries added to
                    // the list are separate objects from GetRecordData.
                    current.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // Key -1 adds every record without filtering and never reads commonObject,
                        // so commonObject may be null.
                        case -1:
                            returnArray.Add(GetRecordData());
                            break;
                        case 0:
                            // Comparisons are trimmed and upper-cased, so "ab1 " matches "AB1".
                            // The leading field must match. Each further field is checked only
                            // when its search value is not blank, so a blank field matches
                            // anything. Example: CallNum "A1" with all other fields blank lists
                            // every record with CallNum A1 up to the first record with another
                            // CallNum.
                            if (current.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                            {
                                if (current.ChangeID.Trim().ToUpper() != commonObject.ChangeID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeID.Trim())) { isValid = false; }
                                else if (current.ChangeDate.Trim().ToUpper() != commonObject.ChangeDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeDate.Trim())) { isValid = false; } 
                                else if (current.ChangeTime.Trim().ToUpper() != commonObject.ChangeTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeTime.Trim())) { isValid = false; } 
                                else if (current.ChangeSec.Trim().ToUpper() != commonObject.ChangeSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeSec.Trim())) { isValid = false; } 
                                else if (current.ChangeType.Trim().ToUpper() != commonObject.ChangeType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeType.Trim())) { isValid = false; }
                                else
                                {
                                    returnArray.Add(GetRecordData());
                                }
                            }
                            else { isValid = false; }
                            break;
                        case 1:
                            if (current.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                            {
                                if (current.ChangeDate.Trim().ToUpper() != commonObject.ChangeDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeDate.Trim())) { isValid = false; } 
                                else if (current.ChangeTime.Trim().ToUpper() != commonObject.ChangeTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeTime.Trim())) { isValid = false; } 
                                else if (current.ChangeSec.Trim().ToUpper() != commonObject.ChangeSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeSec.Trim())) { isValid = false; } 
                                else if (current.ChangeType.Trim().ToUpper() != commonObject.ChangeType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeType.Trim())) { isValid = false; }
                                else
                                {
                                    returnArray.Add(GetRecordData());
                                }
                            }
                            else { isValid = false; }
                            break;
                        case 2:
                            if (current.ChangeID.Trim().ToUpper() == commonObject.ChangeID.Trim().ToUpper())
                            {
                                if (current.ChangeDate.Trim().ToUpper() != commonObject.ChangeDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeDate.Trim())) { isValid = false; } 
                                else if (current.ChangeTime.Trim().ToUpper() != commonObject.ChangeTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeTime.Trim())) { isValid = false; } 
                                else if (current.ChangeSec.Trim().ToUpper() != commonObject.ChangeSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeSec.Trim())) { isValid = false; }
                                else
                                {
                                    returnArray.Add(GetRecordData());
                                }
                            }
                            else { isValid = false; }
                            break;
                        case 3:
                            if (current.ChangeDate.Trim().ToUpper() == commonObject.ChangeDate.Trim().ToUpper())
                            {
                                if (current.ChangeID.Trim().ToUpper() != commonObject.ChangeID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeID.Trim())) { isValid = false; } 
                                else
                                {
                                    returnArray.Add(GetRecordData());
                                }
                            }
                            else { isValid = false; }
                            break;
                        case 4:
                            if (current.ChangeDate.Trim().ToUpper() == commonObject.ChangeDate.Trim().ToUpper())
                            {
                                if (current.ChangeTime.Trim().ToUpper() != commonObject.ChangeTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeTime.Trim())) { isValid = false; } 
                                else if (current.ChangeSec.Trim().ToUpper() != commonObject.ChangeSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeSec.Trim())) { isValid = false; }
                                else
                                {
                                    returnArray.Add(GetRecordData());
                                }
                            }
                            else { isValid = false; }
                            break;
                        case 5:
                            if (current.ChangeDate.Trim().ToUpper() == commonObject.ChangeDate.Trim().ToUpper())
                            {
                                if (current.ChangeType.Trim().ToUpper() != commonObject.ChangeType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChangeType.Trim())) { isValid = false; }
                                else
                                {
                                    returnArray.Add(GetRecordData());
                                }
                            }
                            else { isValid = false; }
                            break;
                        // This is reached only after a record has been read. With keyNumber above
                        // 5 and a failed first read, an empty list is returned instead of this
                        // exception.
                        default:
                            throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"));
                    }
                }

                // Key -1 walks in the order set by the keyless GetFirst. Other keys continue along
                // the chosen index.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);                    
                }
            }
 
            return returnArray;
        }
        
        /// <summary>
        /// Gets the next CallChangeLog object from the database based upon the specified key order if keyNumber is greater
        /// than or equal to the currently populated record.
        /// </summary
        public BtrStatus GetGreaterOrEqual(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the last CallChangeLog object from the database based upon the specified key order.
        /// </summary
        public BtrStatus GetLast(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the previous CallChangeLog object from the database based upon the specified key order if keyNumber is less
        /// than the currently populated record.
        /// </summary
        public BtrStatus GetLess(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the previous CallChangeLog object from the database based upon the specified key order if keyNumber is less
        /// than or equal to the currently populated record.
        /// </summary
        public BtrStatus GetLessOrEqual(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the next CallChangeLog object from the database based upon the specified key order.
        /// </summary
        public BtrStatus GetNext(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the previous CallChangeLog object from the database based upon the specified key order.
        /// </summary>
        public BtrStatus GetPrevious(ref CallChangeLog commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the CallChangeLog object from the database based upon the specified record address.
        /// </summary>
        public BtrStatus GoToBookMark(ref CallChangeLog commonObject)
        {
            // Without a bookmark nothing is read, UnknownError is returned and commonObject is
            // left untouched.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the record at the saved address, using the key saved with the bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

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

            _btrStatus = BtrStatus.UnknownError;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first insert CallChangeLog object from the database based upon the specified key order.
        /// </summary
        public BtrStatus StepFirst(ref CallChangeLog commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
        }

        /// <summary>
        /// Gets the last insert CallChangeLog object from the database based upon the specified key order.
        /// </summary
        public BtrStatus StepLast(ref CallChangeLog commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
        }

        /// <summary>
        /// Gets the next insert CallChangeLog object from the database based upon the specified key order.
        /// </summary
        public BtrStatus StepNext(ref CallChangeLog commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
        }

        /// <summary>
        /// Gets the previous insert CallChangeLog object from the database based upon the specified key order.
        /// </summary
        public BtrStatus StepPrevious(ref CallChangeLog commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
        }
        #endregion
        #region Private Methods
        private CallChangeLog GetRecordData()
        {
            var dataObject = new CallChangeLog();
            dataObject.tRecBuffer = _datFile.Record.ValueRaw;
            return dataObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CallChangeLog commonObject, short keyNumber = 0)
        {
            // Key and field values are read from the record buffer, so the caller's object is
            // loaded before every operation, including the Get and Step calls whose result then
            // replaces it.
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
               // Step operations take no key number, so keyNumber is ignored for them.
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

            // On success the object receives the record just read. On failure it is cleared, so it
            // never keeps values from before the call.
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
        #endregion
        #region Object Permanence
        /// <summary>
        /// Deletes a CallChangeLog object from the database.
        /// </summary>
        public bool Delete(CallChangeLog commonObject, short keyNumber = 0)
        {
            // The record is first located by GetEqual on keyNumber. When nothing matches, nothing
            // is deleted and false is returned. Either way the caller's object is filled with the
            // stored record or cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs directly after the successful lookup, with no other file operation in
                // between.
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
        /// Inserts a CallChangeLog object into the database.
        /// </summary>
        public BtrStatus Insert(ref CallChangeLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // On success the object is refreshed from the record buffer after the insert. On
                // failure it is left as passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a CallChangeLog object into the database based upon the specified key.
        /// </summary>
        public bool InsertOrUpdate(CallChangeLog commonObject, short keyNumber = 0)
        {
            // Exists replaces the buffer of commonObject with the stored record, or clears it when
            // none is found, so the caller's values are copied first and the copy is what gets
            // written. The caller's object ends up holding the found record or a cleared one.
            var insertUpdateObject = new CallChangeLog();
            insertUpdateObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref insertUpdateObject) == BtrStatus.NoError);
            }

            return (Insert(ref insertUpdateObject) == BtrStatus.NoError);
        }

        /// <summary>
        /// Saves a CallChangeLog object within the database based upon the specified key.  If the CallChangeLog object
        /// does not exist, then the object will be inserted into the database with a multi-record lock otherwise it will be updated.  If an
        /// object is found, then a multi-record lock will not be created to allow other applications to use the object if needed.
        /// </summary
        public BtrStatus SaveAndLockMulti(CallChangeLog commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.CreatePositionalLockMultiRecord));
        }

        /// <summary>
        /// Saves a CallChangeLog object within the database based upon the specified key.  If the CallChangeLog object
        /// does not exist, then the object will be inserted into the database with a single-record lock otherwise it will be updated.  If an
        /// object is found, then a single-record lock will not be created to allow other applications to use the object if needed.
        /// </summary
        public BtrStatus SaveAndLockSingle(CallChangeLog commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.CreatePositionalLockSingleRecord));
        }

        /// <summary>
        /// Updates a CallChangeLog object within the database.
        /// </summary>
        public BtrStatus Update(ref CallChangeLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // On success the object is refreshed from the record buffer after the update. On
                // failure it is left as passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves a CallChangeLog object within the database.  If the last operation succeeded, the object will be updated;
        /// otherwise it will be inserted.  A lock type can be specified to lock the record once inserted.
        /// </summary>
        private BtrStatus Save(CallChangeLog commonObject, short keyNumber = 0, BtrOpCode lockType = (BtrOpCode)( -1))
        {
            // -1 means no lock. The two positional lock codes are the only other values accepted.
            if (lockType != (BtrOpCode)( -1) && lockType != BtrOpCode.CreatePositionalLockSingleRecord && lockType != BtrOpCode.CreatePositionalLockMultiRecord) { throw new ArgumentOutOfRangeException("lockType"); }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether Save updates or inserts depends only on the status the previous call on this
            // instance left in _btrStatus, so a Get, Exists or GetEqual for the same key must run
            // just before Save. After a successful OpenFile the status is NoError, so a Save
            // straight after opening updates rather than inserts.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock methods overwrite _btrStatus, so when a lock is requested Save
                    // returns the status of the lock, not of the insert. If the record is reported
                    // as locked, RecordLockedException is thrown out of Save after the record has
                    // already been inserted.
                    switch (lockType)
                    {
                        case BtrOpCode.CreatePositionalLockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreatePositionalLockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion
        #region Multi-Record Locking
        /// <summary>
        /// Performs a multi-record lock on the specified CallChangeLog object using the specified key.	When locking, keyNumber must 
        /// be a valid index number 0-based; otherwise, the lock will not be set.
        /// </summary>
        public bool LockMultiRecord(ref CallChangeLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Unlike the get operations, the buffer is copied back whatever the status, and the
            // object is not cleared on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // A record reported as locked raises RecordLockedException instead of returning false.
            // False covers every other failed status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }            

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
        #region Single-Record Locking
        /// <summary>
        /// Performs a single-record lock on the specified CallChangeLog object using the specified key.	When locking, keyNumber must 
        /// be a valid index number 0-based; otherwise, the lock will not be set.
        /// </summary>
        public bool LockSingleRecord(ref CallChangeLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, and the object is not cleared on
            // failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // A record reported as locked raises RecordLockedException instead of returning false.
            // False covers every other failed status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }            

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
    }
}
