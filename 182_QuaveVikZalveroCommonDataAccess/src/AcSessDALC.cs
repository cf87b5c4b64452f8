using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// The AcSessDALC class implements a mechanism for quickly stepping through and accessing records within a Btrieve database file via a keyNumber index.
    /// </summary>
    public class AcSessDALC : _BaseDALC
    {
        /// <summary>
        /// Creates an instance of the AcSessDALC class.
        /// </summary>
        public AcSessDALC()
        {
        }

        /// <summary>
        /// Creates an instance of the AcSessDALC class.
        /// </summary>
        /// <param name="datFileName">The DAT file to open.</param>
        /// <param name="userId">userId</param>
        /// <param name="enableTimestamp">enableTimestamp</param>
        /// <param name="accessMode">accessMode</param>
        /// <param name="cacheTimeout">cacheTimeout</param>
        /// <param name="systemId">systemId</param>
        /// <exception cref="FileNotFoundException">DAT file not found.</exception>
        /// <exception cref="IOException">Could not open DAT file.</exception>
        public AcSessDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile records its result in _btrStatus, and the switch below reads that field. A
            // constructed instance therefore always has the file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only OK lets construction finish. A missing file gets its own exception type so
            // callers can tell it apart from other open failures, whose status is put in the
            // message.
            switch (_btrStatus)
            {
                case BtrStatus.OK:
                {
                    break;
                }
                case BtrStatus.FILE_NOT_FOUND:
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                default:
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
                }
            }
        }
        
        /// <summary>
        /// Opens the file with the specified file name.
        /// </summary>
        /// <param name="datFileName">The DAT file to open.</param>
        /// <param name="accessMode">The type of access to use when opening the DAT file.</param>
        /// <param name="cacheTimeout">cacheTimeout</param>
        /// <param name="enableTimestamp">enableTimestamp</param>
        /// <param name="userId">userId</param>
        /// <param name="systemId">systemId</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The numbers are passed through unchanged to the base overload. Keep them in step
            // with the AcSess record layout.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 31, 39, 43, -1, 50, 58, 62, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks for the existence of the record identified by the <see cref="AcSess"/> object.
        /// </summary>
        /// <param name="commonObject">The AcSess object to check.</param>
        /// <param name="keyNumber">The keyNumber to use for the search.  (default = 0)</param>
        public bool Exists(ref AcSess commonObject, short keyNumber = 0)
        {
            // Exists is not read-only. Through Get it overwrites the caller's object with the
            // stored record, or clears it when no record matches, and it leaves the file
            // positioned on any record it finds.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record identified by the <see cref="AcSess"/> object.
        /// </summary>
        /// <param name="commonObject">The AcSess object to get.</param>
        /// <param name="keyNumber">The keyNumber to use for the search.  (default = 0)</param>
        public bool Get(ref AcSess commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
        }

        /// <summary>
        /// Performs a Btrieve GetEqual operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        public BtrStatus GetEqual(ref AcSess commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GetFirst operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        public BtrStatus GetFirst(ref AcSess commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_FIRST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GetGreater operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        public BtrStatus GetGreater(ref AcSess commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_GREATER, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GetGreaterOrEqual operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        public BtrStatus GetGreaterOrEqual(ref AcSess commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GetLast operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        public BtrStatus GetLast(ref AcSess commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_LAST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GetLess operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        public BtrStatus GetLess(ref AcSess commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_LESS, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GetLessOrEqual operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        public BtrStatus GetLessOrEqual(ref AcSess commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GetList operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.</param>
        /// <exception cref="ArgumentOutOfRangeException">keyNumber</exception>
        /// <exception cref="ArgumentNullException">commonObject</exception>
        public List<AcSess> GetList(AcSess commonObject, short keyNumber)
        {
            // -1 lists the whole file, 0 to 3 list by one key, and anything lower is rejected
            // here. Values above 3 only reach the default case once a record has been read, so on
            // an empty result they return an empty list instead of throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AcSess> list = new List<AcSess>();

            bool tagRec = true;

            // Listing the whole file walks key 0 from its first record. commonObject is never read
            // in this mode and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's buffer supplies the key value to seek from. The walk starts at the
                // first record whose key is equal to or greater than that value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-OK status, such as end of file, or once a record
            // fails its match.
            while (_btrStatus == BtrStatus.OK && tagRec)
            {
                using (AcSess tempObject = new AcSess())
                {
                    // This copy exists only to read the current record's fields for the
                    // comparison. The listed records come from GetRecordData.
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            list.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Matching ignores surrounding spaces and letter case on both sides.
                            // For example, " ab " matches "AB".
                            if (tempObject.SessionNumber.Trim().ToUpper() == commonObject.SessionNumber.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                // The walk stops at the first record that differs. Only the run of
                                // matching records that starts at the seek position is returned,
                                // so matches must sit next to each other in key order.
                                tagRec = false;
                            }
                            break;
                        }
                        case 1:
                        {
                            if (tempObject.Discrepancy.Trim().ToUpper() == commonObject.Discrepancy.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                tagRec = false;
                            }
                            break;
                        }
                        case 2:
                        {
                            if (tempObject.StartDate.Trim().ToUpper() == commonObject.StartDate.Trim().ToUpper())
                            {
                                // A blank StartTime on the search object matches any time on that
                                // date. A non-blank one must also match, or the walk stops there.
                                if (tempObject.StartTime.Trim().ToUpper() != commonObject.StartTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.StartTime.Trim()))
                                {
                                    tagRec = false;
                                    // This break only leaves the switch. The loop ends on its next
                                    // test because tagRec is false.
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                            {
                                tagRec = false;
                            }
                            break;
                        }
                        case 3:
                        {
                            if (tempObject.EndDate.Trim().ToUpper() == commonObject.EndDate.Trim().ToUpper())
                            {
                                // A blank EndTime on the search object matches any time on that
                                // date. A non-blank one must also match, or the walk stops there.
                                if (tempObject.EndTime.Trim().ToUpper() != commonObject.EndTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.EndTime.Trim()))
                                {
                                    tagRec = false;
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                            {
                                tagRec = false;
                            }
                            break;
                        }
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The step is taken even after a mismatch, so on return the file is positioned one
                // record past the last one tested. A whole-file listing keeps stepping on key 0 to
                // match its GetFirst(0).
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }
            return list;
        }

        /// <summary>
        /// Performs a Btrieve GetNext operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        public BtrStatus GetNext(ref AcSess commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_NEXT, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GetPrevious operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        public BtrStatus GetPrevious(ref AcSess commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_PREVIOUS, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GoToBookmark operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        public BtrStatus GoToBookMark(ref AcSess commonObject)
        {
            // Without a set bookmark nothing is read. The caller's object is left untouched and
            // REJECT_INVALID_POSITION is returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed bookmark read clears the caller's object, so it never holds data
                    // from an earlier record.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            _btrStatus = BtrStatus.REJECT_INVALID_POSITION;
            return _btrStatus;
        }

        /// <summary>
        /// Performs a Btrieve StepFirst operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        public BtrStatus StepFirst(ref AcSess commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_FIRST, ref commonObject);
        }

        /// <summary>
        /// Performs a Btrieve StepLast operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        public BtrStatus StepLast(ref AcSess commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_LAST, ref commonObject);
        }

        /// <summary>
        /// Performs a Btrieve StepNext operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        public BtrStatus StepNext(ref AcSess commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_NEXT, ref commonObject);
        }

        /// <summary>
        /// Performs a Btrieve StepPrevious operation.  
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        public BtrStatus StepPrevious(ref AcSess commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_PREVIOUS, ref commonObject);
        }

        /// <summary>
        /// Gets <see cref="AcSess"/> record data.
        /// </summary>
        private AcSess GetRecordData()
        {
            AcSess accessData = new AcSess();
            accessData.tRecBuffer = _datFile.Record.ValueRaw;
            return accessData;
        }

        /// <summary>
        /// Executes a Btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation to be executed.</param>
        /// <param name="commonObject">The <see cref="AcSess"/> object fed by the Btrieve operation.</param>
        /// <param name="keyNumber">The index to supply to the Btrieve API.  (default = 0)</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcSess commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so its key fields supply the search value for
            // the Equal, Greater and Less operations.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.BTR_OP_GET_EQUAL:
                {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                }
                case BtrOpCode.BTR_OP_GET_FIRST:
                {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                }
                case BtrOpCode.BTR_OP_GET_GREATER:
                {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                }
                case BtrOpCode.BTR_OP_GET_GREATER_OR_EQUAL:
                {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.BTR_OP_GET_LAST:
                {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                }
                case BtrOpCode.BTR_OP_GET_LESS:
                {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                }
                case BtrOpCode.BTR_OP_GET_LESS_OR_EQUAL:
                {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.BTR_OP_GET_NEXT:
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                }
                case BtrOpCode.BTR_OP_GET_PREVIOUS:
                {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                }
                case BtrOpCode.BTR_OP_STEP_FIRST:
                {
                    _btrStatus = _datFile.StepFirst();
                    break;
                }
                case BtrOpCode.BTR_OP_STEP_LAST:
                {
                    _btrStatus = _datFile.StepLast();
                    break;
                }
                case BtrOpCode.BTR_OP_STEP_NEXT:
                {
                    _btrStatus = _datFile.StepNext();
                    break;
                }
                case BtrOpCode.BTR_OP_STEP_PREVIOUS:
                {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }

            // On success the caller's object receives the record that was found. On any failure it
            // is cleared, which also wipes the search values the caller supplied.
            if (_btrStatus == BtrStatus.OK)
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
        /// Deletes the <see cref="AcSess"/> record identified by the specified object.
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object to delete.</param>
        /// <param name="keyNumber">The index of the key.  (default = 0)</param>
        public bool Delete(AcSess commonObject, short keyNumber = 0)
        {
            // The lookup runs first so the file is positioned on the matching record before
            // DeleteLast is called. A record that is not found is never deleted and gives false.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts the specified <see cref="AcSess"/> object into the Btrieve database.
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object to insert.</param>
        public BtrStatus Insert(ref AcSess commonObject)
        {
            // On success the caller's object is refreshed from the record buffer after the insert.
            // On failure it keeps the values it was given.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves the specified <see cref="AcSess"/> object to the Btrieve database.  If a record exists that is identified by the object, then the existing record will be updated.  Otherwise, the object will be inserted into the database.
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object to save.</param>
        /// <param name="keyNumber">The index of the key.  (default = 0)</param>
        public bool InsertOrUpdate(AcSess commonObject, short keyNumber = 0)
        {
            var tempObject = new AcSess();
            // Exists writes back into commonObject, replacing it with the stored record or
            // clearing it. This copy keeps the values to be saved. Because AcSess is changed
            // through its buffer, the caller's object still shows the result of the lookup, not
            // the saved values.
            tempObject.tRecBuffer = commonObject.tRecBuffer; //Save object as backup
            
            //If the record exists, then update it, else insert it.
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just positioned the file on the matching record, and Update rewrites
                // that current record.
                return (Update(ref tempObject) == BtrStatus.OK);
            }
            return (Insert(ref tempObject) == BtrStatus.OK);
        }

        /// <summary>
        /// Saves the specified <see cref="AcSess"/> object to the Btrieve database while applying a multiple access lock.  When saving is complete, a multiple access lock will be placed on the record.
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object to save.</param>
        /// <param name="keyNumber">The index of the key.  (default = 0)</param>
        public BtrStatus SaveAndLockMulti(AcSess commonObject, short keyNumber = 0)
        {
            // This goes through Save, so update or insert is chosen from the status left by the
            // operation that ran before this call.
            return Save(commonObject, keyNumber, BtrOpCode.BTR_OP_GET_MULTIPLE_AND_LOCK);
        }

        /// <summary>
        /// Saves the specified <see cref="AcSess"/> object to the Btrieve database while applying a single access lock.  When saving is complete, a single access lock will be placed on the record.
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object to save.</param>
        /// <param name="keyNumber">The index of the key.  (default = 0)</param>
        public BtrStatus SaveAndLockSingle(AcSess commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BTR_OP_GET_SINGLE_AND_LOCK);
        }

        /// <summary>
        /// Updates the specified <see cref="AcSess"/> object in the Btrieve database.
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object to update.</param>
        public BtrStatus Update(ref AcSess commonObject)
        {
            // The record is rewritten from the caller's buffer at the file's current position, so
            // a read of that record must come before this call. On success the caller's object is
            // refreshed from the buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
		
        /// <summary>
        /// Saves the specified <see cref="AcSess"/> object to the Btrieve database while applying a single or multiple access lock.  When saving is complete, a single or multiple access lock will be placed on the record.
        /// </summary>
        /// <param name="commonObject">The <see cref="AcSess"/> object to save.</param>
        /// <param name="keyNumber">The index of the key.  (default = 0)</param>
        /// <param name="lockType">
        ///     The type of lock to use.  The only options for this are:  BtrOpCode.BTR_OP_GET_SINGLE_AND_LOCK or BtrOpCode.BTR_OP_GET_MULTIPLE_AND_LOCK.
        ///     <para />(default = no lock)
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(AcSess commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None stands for no lock. Only the single and multiple lock codes are
            // accepted besides it.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.BTR_OP_GET_SINGLE_AND_LOCK && 
                lockType != BtrOpCode.BTR_OP_GET_MULTIPLE_AND_LOCK)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No lookup is done here. The choice comes from the status of the previous operation
            // on this instance: OK updates the current record, and anything else inserts.
            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    // A lock is placed only after a successful insert. The update path returns
                    // without locking, and the no-lock value falls through this switch untouched.
                    switch (lockType)
                    {
                        case BtrOpCode.BTR_OP_GET_SINGLE_AND_LOCK:
                        {
                            // If the lock cannot be taken, LockSingleRecord may throw
                            // RecordLockedException out of Save after the record has already been
                            // inserted.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }
                        case BtrOpCode.BTR_OP_GET_MULTIPLE_AND_LOCK:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the <see cref="AcSess"/> record identified by the commonObject with a multiple access lock.
        /// </summary>
        /// <param name="commonObject">commonObject</param>
        /// <param name="keyNumber">keyNumber</param>
        /// <exception cref="RecordLockedException">Unable to lock record.</exception>
        public bool LockMultiRecord(ref AcSess commonObject, short keyNumber)
        {
            // The caller's buffer gives the key for the lock read. The buffer is then copied back
            // whether or not the lock succeeded.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held elsewhere raises RecordLockedException. Every other failure is
            // returned as false, and the status stays in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.OK);
        }

        /// <summary>
        /// Locks the <see cref="AcSess"/> record identified by the commonObject with a single access lock.
        /// </summary>
        /// <param name="commonObject">commonObject</param>
        /// <param name="keyNumber">keyNumber</param>
        /// <exception cref="RecordLockedException">Unable to lock record.</exception>
        public bool LockSingleRecord(ref AcSess commonObject, short keyNumber)
        {
            // The caller's buffer gives the key for the lock read. The buffer is then copied back
            // whether or not the lock succeeded.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held elsewhere raises RecordLockedException. Every other failure is
            // returned as false, and the status stays in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.OK);
        }
    }
}
