/*
 * Wraps one record file of KBItem records in a data-access class: opening the file, keyed and
 * physical-order reads, filtered list reads, inserts, updates, deletes and record locks. Each
 * operation copies the caller's KBItem buffer into the shared record buffer of the inherited
 * _datFile, runs one file call, and then either copies the buffer back or clears the caller's
 * object. Every call stores its outcome in the inherited _btrStatus field, which later calls read.
 * Save therefore depends on the status left by whichever operation ran before it. Apart from
 * GetList, the constructor, Delete, InsertOrUpdate and the lock methods, results come back as a
 * BtrStatus, so callers must check it rather than expect exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region KBItemDALC

    /// <summary>
    /// Data-access class for KBItem records that keeps its file handle and last status in fields
    /// inherited from _BaseDALC.
    /// </summary>
    public class KBItemDALC : _BaseDALC
    {
        #region CONSTRUCTORS AND FINALIZERS

        /// <summary>
        /// Opens no file: OpenFile must be called before any read or write method, since they all
        /// use _datFile directly.
        /// </summary>
        public KBItemDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// instance is always ready to use.
        /// </summary>
        public KBItemDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The status checked here is the one OpenFile just stored, not a value returned from
            // the call.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                // Any other non-success status is reported as an IOException, with the status text
                // added to the message.
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns the status and also stores it in _btrStatus, so later calls see the result of
        /// the open.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments are passed through to the base OpenFile unchanged; they
            // are the same on every open made through this class.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 130, 138, -1, -1, 150, 158, -1, -1);
            return _btrStatus;
        }

        #endregion

        #region GET FUNCTIONS

        /// <summary>
        /// Behaves exactly like Get, including the side effect: commonObject is filled with the
        /// found record, or cleared when no match exists.
        /// </summary>
        public bool Exists(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Turns the GetEqual status into a bool; the caller's object is still overwritten or
        /// cleared as in GetEqual.
        /// </summary>
        public bool Get(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// The key value to search for is read from commonObject's buffer for the key given by
        /// keyNumber.
        /// </summary>
        public BtrStatus GetEqual(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetFirst(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreater(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreaterOrEqual(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetLast(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        public BtrStatus GetLess(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        public BtrStatus GetLessOrEqual(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns all objects matching the specified record object for the given key.
        /// If the keyNumber is -1, all records are returned starting from the first record.
        /// </summary>
        /// <param name="commonObject">KBItem record object used to specify search parameters</param>
        /// <param name="keyNumber">Key search Type.  -1 returns all records</param>
        /// <returns>List with matching results.</returns>
        public List<KBItem> GetList(KBItem commonObject, Int16 keyNumber)
        {
            // Only -1 and non-negative keys pass this check; a key above 13 is rejected later,
            // inside the loop, and only if a first record is found.
            if (-1 > keyNumber)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<KBItem> items = new List<KBItem>();
            // Cleared at the first record whose key field no longer matches, which ends the scan.
            bool acceptRecord = true;

            // Key -1 reads the whole file from the first record through GetFirst with no key
            // argument, so commonObject is not used and may be null.
            if (-1 == keyNumber)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Any real key needs commonObject, because its buffer supplies the starting key
                // value for the search.
                if (null == commonObject)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Positions on the first record whose key is equal to or greater than the search
                // value; the loop below then checks that the key really matches.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Loop until there is an error; such as, End-of-File or Key-Value-Not-found.
            while (BtrStatus.Success == _btrStatus && acceptRecord)
            {
                // Read the current record from the dat file.
                using (KBItem obj = new KBItem())
                {
                    // Cast to the object
                    obj.tRecBuffer = _datFile.Record.ValueRaw;

                    // Each keyed case compares one field after trimming and upper-casing both
                    // sides, so "ab " and "AB" count as equal. Because the read follows key order,
                    // the first mismatch means no later record can match, and the scan stops
                    // there.
                    switch (keyNumber)
                    {
                        case -1:
                            // A new KBItem is built from the record buffer, so each list entry
                            // holds its own copy, separate from the disposed obj.
                            items.Add(GetRecordData());
                            break;

                        // For key 0 the scan continues until the first record whose KBItemID
                        // differs, so the list can hold more than one item.
                        case 0:     // KBItemID
                            if (obj.KBItemID.Trim().ToUpper() == commonObject.KBItemID.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                // The mismatched record is left out, and the loop ends after the
                                // next read below is made.
                                acceptRecord = false;
                            }
                            break;

                        case 1:     // TypeCode - duplicates allowed
                            if (obj.TypeCode.Trim().ToUpper() == commonObject.TypeCode.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 2:     // LastStatusCode - duplicates allowed
                            if (obj.LastStatusCode.Trim().ToUpper() == commonObject.LastStatusCode.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 3:     // All - duplicates allowed
                            if (obj.All.Trim().ToUpper() == commonObject.All.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 4:     // AmsRef - duplicates allowed
                            if (obj.Ams.Trim().ToUpper() == commonObject.Ams.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 5:     // CivRef - duplicates allowed
                            if (obj.Civ.Trim().ToUpper() == commonObject.Civ.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 6:     // EmsRef - duplicates allowed
                            if (obj.Ems.Trim().ToUpper() == commonObject.Ems.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 7:     // FmsRef - duplicates allowed
                            if (obj.Fms.Trim().ToUpper() == commonObject.Fms.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 8:     // INVRef - duplicates allowed
                            if (obj.Inv.Trim().ToUpper() == commonObject.Inv.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 9:     // JMSRef - duplicates allowed
                            if (obj.Jms.Trim().ToUpper() == commonObject.Jms.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 10:     // MobileRef - duplicates allowed
                            if (obj.Mobile.Trim().ToUpper() == commonObject.Mobile.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 11:     // MPSRef - duplicates allowed
                            if (obj.Mps.Trim().ToUpper() == commonObject.Mps.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 12:     // QSTRef - duplicates allowed
                            if (obj.Qst.Trim().ToUpper() == commonObject.Qst.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        case 13:     // RMSRef - duplicates allowed
                            if (obj.Rms.Trim().ToUpper() == commonObject.Rms.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                acceptRecord = false;
                            }
                            break;

                        // Reached only after a record has been read, so an unknown key with no
                        // starting record returns an empty list and does not throw.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Attempt to read the next record based on the initial key search.
                if (-1 == keyNumber)
                {
                    // Key -1 keeps reading in the order the GetFirst call above started, without a
                    // key argument.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // Reads in the order of the key used for the starting search, so the
                    // comparison above still makes sense.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The loop stops on any status other than success, such as end of file, so an empty
            // list can mean no match or a failed read.
            return items;
        }

        /// <summary>
        /// Follows on from the position left by an earlier read on the same key; call a positioning
        /// Get first.
        /// </summary>
        public BtrStatus GetNext(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        public BtrStatus GetPrevious(ref KBItem commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Reads the record saved by the bookmark through a direct read with the bookmark's own
        /// key, not a key passed by the caller.
        /// </summary>
        public BtrStatus GoToBookMark(ref KBItem commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (BtrStatus.Success == _btrStatus)
                {
                    // On success the caller's object takes the record read through the bookmark.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On a failed read the caller's object is cleared, as in the other read
                    // methods.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // With no bookmark set, the status is still stored in _btrStatus, but commonObject
                // is left untouched.
                _btrStatus = BtrStatus.ErrorInBookmark;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step methods walk records in physical order, so key 0 is passed only to fill the
        /// parameter.
        /// </summary>
        public BtrStatus StepFirst(ref KBItem commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
        }

        public BtrStatus StepLast(ref KBItem commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
        }

        public BtrStatus StepNext(ref KBItem commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
        }

        public BtrStatus StepPrevious(ref KBItem commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
        }

        /// <summary>
        /// Copies the current record buffer into a new KBItem, so each item added to the list keeps
        /// its own values.
        /// </summary>
        private KBItem GetRecordData()
        {
            KBItem item = new KBItem();
            item.tRecBuffer = _datFile.Record.ValueRaw;
            return item;
        }

        /// <summary>
        /// Performs the get or step operation given by the BtrOpCode and copies the resulting record
        /// into the passed object, or clears the object if the operation failed.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref KBItem commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first so that keyed reads find their search value in
            // the record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Every public caller passes one of the listed codes; any other code would leave
            // _btrStatus as it was before this call.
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
            // Success copies the record that was read back to the caller; any failure clears the
            // object, so callers never keep stale field values.
            if (BtrStatus.Success == _btrStatus)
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

        #region INSERT, UPDATE, DELETE FUNCTIONS

        /// <summary>
        /// Deletes the passed object from the DATA file if a matching record is found.
        /// </summary>
        /// <param name="commonObject">KBItem object.</param>
        /// <param name="keyNumber">Key number to use for search.</param>
        /// <returns>true/false indicating whether the record was deleted ... true = deleted, false = not deleted</returns>
        public bool Delete(KBItem commonObject, Int16 keyNumber = 0)
        {
            // Exists reads the record into commonObject, so the delete works on the record just
            // found by that key.
            if (true == this.Exists(ref commonObject, keyNumber))
            {
                // The result also stays in _btrStatus for callers who need more than the bool.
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

        /// <summary>
        /// Attempts to insert the passed object into the data file.
        /// </summary>
        /// <param name="commonObject">Instance of the KBItem object.</param>
        /// <returns>BtrStatus indicating the result of the insert</returns>
        public BtrStatus Insert(ref KBItem commonObject)
        {
            // The whole caller buffer becomes the new record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            _btrStatus = _datFile.InsertRecord();
            if (BtrStatus.Success == _btrStatus)
            {
                // The buffer is copied back only on success, so after a failed insert the caller's
                // object stays as it was.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// This function checks for the record and if it doesn't exist, it creates a new record.
        /// If the record does exist already, it is modified.
        /// </summary>
        /// <param name="commonObject">KBItem Object to be saved</param>
        /// <param name="keyNumber">Optional keyNumber to be used for a key search.</param>
        /// <returns>true/false indicating whether the record was saved ... true = saved, false = not saved.</returns>
        public bool InsertOrUpdate(KBItem commonObject, Int16 keyNumber = 0)
        {
            // A working copy is needed because Exists overwrites commonObject with the stored
            // record, or clears it, and that would lose the caller's values.
            KBItem obj = new KBItem();

            // Copy the original to the new working record.
            obj.tRecBuffer = commonObject.tRecBuffer;

            // The lookup both picks update or insert and positions the file on the existing record
            // that Update then rewrites.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // The saved copy is written, so the caller's values, not the fetched ones, replace
                // the stored record.
                return (BtrStatus.Success == Update(ref obj));
            }
            else
            {
                return (BtrStatus.Success == Insert(ref obj));
            }
        }

        /// <summary>
        /// Saves and then, only when a new record was inserted, takes a lock through
        /// LockMultiRecord.
        /// </summary>
        public BtrStatus SaveAndLockMulti(KBItem commonObject, Int16 keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.MultipleWait));
        }

        /// <summary>
        /// Same as SaveAndLockMulti but locks through LockSingleRecord.
        /// </summary>
        public BtrStatus SaveAndLockSingle(KBItem commonObject, Int16 keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.SingleWait));
        }

        /// <summary>
        /// Rewrites the record the file is currently positioned on, so a successful Get call must
        /// come before it.
        /// </summary>
        public BtrStatus Update(ref KBItem commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The -1 argument is passed through to the file layer as given.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (BtrStatus.Success == _btrStatus)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Nop saves without locking; only Nop, SingleWait and MultipleWait are accepted.
        /// </summary>
        private BtrStatus Save(KBItem commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Nop)
        {
            if ((BtrOpCode.Nop != lockType) &&
                (BtrOpCode.SingleWait != lockType) &&
                (BtrOpCode.MultipleWait != lockType))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether to update or insert depends on _btrStatus left by the previous operation,
            // not on a lookup done here. Callers should first make a read such as GetEqual for the
            // same record: success leads to an update, any failure to an insert.
            if(BtrStatus.Success == _btrStatus)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // The update branch above never locks; a lock is taken only after a new record has
                // been inserted.
                _btrStatus = _datFile.InsertRecord();
                if (BtrStatus.Success == _btrStatus)
                {
                    // The lock call overwrites _btrStatus, so after a locking insert the returned
                    // status is the lock's, not the insert's, and a held record raises
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultipleWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion

        #region ROW LOCKING FUNCTIONS

        /// <summary>
        /// Locks the current record for Editing.  This means that no other user will have access to
        /// this record until it is committed or rolled back.  This function must be called on a record
        /// that has already been obtained via Get*, Find*, or Update.
        /// </summary>
        /// <param name="commonObject">Reference to the KBItem object for locking.</param>
        /// <param name="keyNumber">Key number used for locking.</param>
        /// <exception cref="RecordLockedException">
        /// Thrown when the record or file is in use and cannot be locked.
        /// </exception>
        public bool LockMultiRecord(ref KBItem commonObject, Int16 keyNumber)
        {
            // The caller's buffer is loaded so the lock applies to the record identified by its
            // key value.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the outcome, so the caller's object holds
            // whatever the lock call left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // RecordWasLocked comes from the base class and is checked after the call, so a record
            // held elsewhere throws instead of returning false.
            if (true == RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                // False here means a failure other than the record being held.
                return (BtrStatus.Success == _btrStatus);
            }
        }

        /// <summary>
        /// Locks the current record for Editing.  This means that no other user will have access to
        /// this record until it is committed or rolled back.  This function must be called on a record
        /// that has already been obtained via Get*, Find*, or Update.
        /// </summary>
        /// <param name="commonObject">Reference to the KBItem object for locking.</param>
        /// <param name="keyNumber">Key number used for locking.</param>
        /// <exception cref="RecordLockedException">
        /// Thrown when the record or file is in use and cannot be locked.
        /// </exception>
        public bool LockSingleRecord(ref KBItem commonObject, Int16 keyNumber)
        {
            // Same steps as LockMultiRecord, but using the single-record lock call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As in LockMultiRecord, a record held elsewhere throws rather than returning false.
            if (true == RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (BtrStatus.Success == _btrStatus);
            }
        }
        #endregion
    }

    #endregion
}
