#region Usings

using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// QuaveVik.Zalvero.Common data access object for the FrceOffc data source.
    /// </summary>
    public class FrceOffcDALC : _BaseDALC
    {
        #region --- CONSTRUCTORS ---

        /// <summary>Parameterless constructor.</summary>
        public FrceOffcDALC() : 
            base()
        {
        }

        /// <summary>File name constructor with possible access mode.</summary>
        /// <param name="datFileName">The file name and path for this table's data.</param>
        /// <param name="userId">The user identifier opening this file.</param>
        /// <param name="enableTimestamp">Whether timestamp processing is enabled.</param>
        /// <param name="accessMode">Preferred access mode options to use during Btrieve file open operation.</param>
        /// <param name="cacheTimeout">Preferred time in seconds to expire cached table data.</param>
        /// <param name="systemId">Preferred timestamp identifier value.</param>
        /// <exception cref="FileNotFoundException">Thrown if Btrieve status is 12.</exception>
        /// <exception cref="IOException">Thrown if Btrieve status is anything other than 0 or 12.</exception>
        public FrceOffcDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") 
            : base()
        {
            // Any status but Success throws, so a constructed object always has an open file. A
            // missing file is reported as FileNotFoundException and every other status as
            // IOException carrying the status name.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region --- BTRIEVE OPERATIONS ---
        /// <summary>Opens the file using the optional parameters.</summary>
        /// <param name="datFileName">The full file path to be opened.</param>
        /// <param name="accessMode">The level of access allowed for file access.  Default is normal.</param>
        /// <param name="cacheTimeout">The number of seconds for cache expiration.</param>
        /// <param name="enableTimestamp">Whether timestamping is enabled.</param>
        /// <param name="userId">The user identifier associated with record activity.</param>
        /// <param name="systemId">The system identifier associated with record activity.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numbers are passed through to the base open unchanged, along with the
            // caller's options. Every open goes through this overload, so it is the one place to
            // change them.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 136, 144, 148, -1, 155, 163, 167, -1);
            return _btrStatus;
        }
        /// <summary>Determines whether a record exists in the table.</summary>
        /// <param name="commonObject">The data object to attempt retrieval of.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        /// <returns>True if a record exists, otherwise False.</returns>
        public bool Exists(ref FrceOffc commonObject, short keyNumber = 0)
        {
            // This is a full GetEqual, not a bare check. The caller's object is filled with the
            // stored record, or cleared when none is found.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>Retrieves a record from the table by its key value.</summary>
        /// <param name="commonObject">The data object to attempt retrieval of.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        /// <returns>True if a record was found, otherwise False.</returns>
        public bool Get(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }
        
        /// <summary>Retrieves a record from the table by its key value.</summary>
        /// <param name="commonObject">The data object to attempt retrieval of.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        public BtrStatus GetEqual(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get, ref commonObject, keyNumber);
        }
        
        /// <summary>Gets the first record by the specified key value.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        public BtrStatus GetFirst(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        
        /// <summary>Gets the record greater than the specified one by key.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        public BtrStatus GetGreater(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        
        /// <summary>Gets the record greater than or equal to the specified one by key.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        public BtrStatus GetGreaterOrEqual(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>Gets the last record by the specified key value.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        public BtrStatus GetLast(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        
        /// <summary>Gets the record less than the specified one by key.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        public BtrStatus GetLess(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        
        /// <summary>Gets the record less than or equal to the specified one by key.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        public BtrStatus GetLessOrEqual(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>Retrieves a list of data objects matching the parameter object's values.</summary>
        /// <param name="commonObject">The data object values to match against the table data.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation.  -1 for no keys</param>
        /// <returns>A list of data objects matching the parameter object's field values.</returns>
        /// <exception cref="ArgumentNullException">Thrown if commonObject parameter is/uses null reference.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if keyNumber parameter uses a negative value other than -1.</exception>
        public List<FrceOffc> GetList(FrceOffc commonObject, short keyNumber)
        {
            
            // -1 means read the whole file without a key. Any other negative value is rejected
            // before anything is read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<FrceOffc> matches = new List<FrceOffc>();
            bool keysMatch = true;
            // With -1, commonObject is never read, so null is allowed only in that mode.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // In keyed mode the object supplies both the start key and the values to compare,
                // so null is refused here.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // The search key values come from the object's buffer. Reading starts at the first
                // record whose key is equal or greater.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Any status other than Success, including end of file, ends the loop quietly and
            // returns what was collected.
            while ((_btrStatus == BtrStatus.Success) && (keysMatch))
            {
                using (FrceOffc temp = new FrceOffc())
                {
                    temp.tRecBuffer = _datFile.Record.ValueRaw;
                    // A keyNumber above 1 is rejected only once a first record has been read. An
                    // empty file, or no record at or above the key, returns an empty list without
                    // throwing.
                    switch (keyNumber)
                    {
                        //No keys used - no match checking required.
                        case -1:
                            matches.Add(GetRecordData());
                            break;
                        //perform key breaking logic
                        case 0:
                            // Key 0 matches on Casenumber, ignoring surrounding spaces and case.
                            // Records are read in key order, so the first record with another case
                            // number ends the loop.
                            if (temp.Casenumber.Trim().ToUpper() == commonObject.Casenumber.Trim().ToUpper())
                            {
                                // A blank OfficerID matches every officer on the case. A non-blank
                                // one ends the loop at the first record with a different officer.
                                if ((temp.OfficerID.Trim().ToUpper() != commonObject.OfficerID.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.OfficerID.Trim()))
                                {
                                    keysMatch = false;
                                    // This break only leaves the switch. Setting keysMatch to
                                    // false is what stops the while loop.
                                    break;
                                }
                                matches.Add(GetRecordData());
                            }
                            else
                            {
                                keysMatch = false;
                            }
                            break;
                        case 1:
                            // Key 1 follows the same rule with ModifiedDate as the leading part. A
                            // blank ModifiedTime matches every time on that date.
                            if (temp.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if ((temp.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    keysMatch = false;
                                    break;
                                }
                                matches.Add(GetRecordData());
                            }
                            else
                            {
                                keysMatch = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Each next read uses the same mode as the first read. Key-less reads continue the
                // key-less order, and keyed reads continue in key order so the key break above
                // stays valid.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return matches;
        }
        
        /// <summary>Gets the next record by the specified key value.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        public BtrStatus GetNext(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        
        /// <summary>Gets the previous record by the specified key value.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        public BtrStatus GetPrevious(ref FrceOffc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record previously set to a bookmark.
        /// </summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        public BtrStatus GoToBookMark(ref FrceOffc commonObject)
        {
            // Without a bookmark no read is made. InvalidRecordAddress is returned and the object
            // is left unchanged rather than cleared.
            if (_datFile.BookmarkIsSet)
            {
                // The stored bookmark key is passed back so that later next and previous reads
                // continue in the same key order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, matching the other get methods.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return _btrStatus;
        }

        /// <summary>Steps to the first record in the data table.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        public BtrStatus StepFirst(ref FrceOffc commonObject)
        {
            // Step reads follow physical order and ignore keys, so 0 is passed only to fill the
            // parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>Steps to the last record in the data table.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        public BtrStatus StepLast(ref FrceOffc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>Steps to the next record in the data table.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        public BtrStatus StepNext(ref FrceOffc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>Steps to the previous record in the data table.</summary>
        /// <param name="commonObject">The data object that the data will be returned into.</param>
        public BtrStatus StepPrevious(ref FrceOffc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>Gets the buffered data and transfers it to the record object.</summary>
        private FrceOffc GetRecordData()
        {
            FrceOffc temp = new FrceOffc();
            // The current record buffer is copied into a new object, leaving the file position
            // untouched.
            temp.tRecBuffer = _datFile.Record.ValueRaw;
            return temp;
        }
        
        /// <summary>Performs a Btrieve get operation using the operation type and data object parameters.</summary>
        /// <param name="operation">The Btrieve operation to perform.</param>
        /// <param name="commonObject">The data object to use for the operation parameters.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        /// <returns>The btrieve status return code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FrceOffc commonObject, short keyNumber = 0)
        {
            // Equal, greater and less reads take the key value from the record buffer, so the
            // buffer must be loaded before the call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                #region comparison gets
                case BtrOpCode.Get: //operation 5
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst: //operation 12
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater: //operation 8
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterEqual: //operation 9
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast: //operation 13
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess: //operation 10
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual: //operation 11
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                #endregion comparison gets
                #region sequential gets
                case BtrOpCode.GetNext: //operation 6
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious: //operation 7
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst: //operation 33
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast: //operation 34
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext: //operation 24
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious: //operation 35
                    _btrStatus = _datFile.StepPrevious();
                    break;
                #endregion sequential gets
                // An operation not listed leaves _btrStatus as the previous call set it. The
                // buffer is then copied or cleared according to that old status.
                default:
                    break;
            }
            // On failure the object is cleared, so a caller never sees data left over from an
            // earlier record.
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

        /// <summary>Deletes the record via its most recent get.  This can clear the record reference if the record was deleted from the table/file.</summary>
        /// <param name="commonObject">The data object that was last used to find a record.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for this operation. (Default=0)</param>
        /// <returns>True if delete succeeded, otherwise False.</returns>
        public bool Delete(FrceOffc commonObject, short keyNumber = 0)
        {
            // Delete removes the record at the current position, so the lookup must come first. A
            // miss returns false without deleting anything. The lookup also overwrites or clears
            // the caller's object.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        
        /// <summary>Inserts the data row using the object provided.</summary>
        /// <param name="commonObject">The data object referencing the record to save.</param>
        /// <returns>The btrieve status code for the operation.</returns>
        public BtrStatus Insert(ref FrceOffc commonObject)
        {
            // Insert writes whatever the buffer holds. On success the buffer is read back, so the
            // object matches what the file stored.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>Saves the record object data by its key value.</summary>
        /// <param name="commonObject">The data object referencing the record to save.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        /// <returns>True if a record was saved, otherwise False (Call GetLastStatus.)</returns>
        public bool InsertOrUpdate (FrceOffc commonObject, short keyNumber = 0)
        {
            FrceOffc transfer_obj = new FrceOffc();
            transfer_obj.tRecBuffer = commonObject.tRecBuffer;
            // Exists overwrites the caller's object with the stored record, or clears it on a
            // miss. The buffer is therefore copied into transfer_obj first, so that Update or
            // Insert writes the caller's data and not the cleared or re-read buffer.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update works on the record the GetEqual inside Exists just positioned on. The
                // caller's object keeps the stored values, not the saved ones.
                return (Update(ref transfer_obj) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref transfer_obj) == BtrStatus.Success);
            }
        }

        /// <summary>Saves the record object data by its key value while locking the last updated/inserted multi-locked.</summary>
        /// <param name="commonObject">The data object referencing the record to save.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        /// <returns>Btrieve status code for this operation.</returns>
        public BtrStatus SaveAndLockMulti(FrceOffc commonObject, short keyNumber = 0)
        {
            // This saves and, after an insert only, takes a multi lock without waiting.
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWait);
        }

        /// <summary>Saves the record object data by its key value while locking the last updated/inserted single-locked.</summary>
        /// <param name="commonObject">The data object referencing the record to save.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        /// <returns>Btrieve status code for this operation.</returns>
        public BtrStatus SaveAndLockSingle(FrceOffc commonObject, short keyNumber = 0)
        {
            // This saves and, after an insert only, takes a single lock without waiting.
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWait);
        }
        
        /// <summary>Updates a record using the object provided.</summary>
        /// <param name="commonObject">The data object referencing the record to update.</param>
        /// <returns>The btrieve status code for the operation.</returns>
        public BtrStatus Update(ref FrceOffc commonObject)
        {
            // Update replaces the record at the current position, so a successful get or step must
            // come before it on this instance.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        
        /// <summary>Saves a record using the object provided with optional locking type.</summary>
        /// <param name="commonObject">The data object referencing the record to save.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation. (Default=0)</param>
        /// <param name="lockType">The btrieve operation to lock the next saved record using. (Default=No Lock)</param>
        private BtrStatus Save(FrceOffc commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NormalGet)
        {
            //Some checks to make sure only the right operations are being performed.
            if (lockType != BtrOpCode.NormalGet && lockType != BtrOpCode.SingleNoWait && lockType != BtrOpCode.MultiNoWait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer; //Transfer FrceOffc data to record buffer.
            // The choice between update and insert rests on the status left by the previous
            // operation on this instance, not on a fresh lookup. Success means a record is
            // positioned and gets updated. Any other status, such as a failed get, leads to an
            // insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Locking follows only a successful insert. An update never takes a lock here.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNoWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>Locks a record in multi-lock mode via its db key value.</summary>
        /// <param name="commonObject">The data object referencing the record to lock.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation.</param>
        /// <returns>True if a record was locked, otherwise False.</returns>
        public bool LockMultiRecord(ref FrceOffc commonObject, short keyNumber)
        {
            // The lock read uses the key value in the buffer. The buffer is copied back whatever
            // the status, so on failure the object holds whatever the read left in it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record or file already in use raises RecordLockedException instead of returning
            // false. Callers must catch it. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }
        
        /// <summary>Locks a record in single-lock mode via its db key value.</summary>
        /// <param name="commonObject">The data object referencing the record to lock.</param>
        /// <param name="keyNumber">The ordinal number of the key field to use for the operation.</param>
        /// <returns>True if a record was locked, otherwise False.</returns>
        public bool LockSingleRecord(ref FrceOffc commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // A single lock differs from the multi lock above: Btrieve allows one single-record
            // lock per file at a time, while multi locks can be held on several records. No-wait
            // means the read returns at once instead of waiting on a lock.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }
        #endregion
    }
}
