using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AcFlCtrlDALC : _BaseDALC
    {
        public AcFlCtrlDALC()
            : base()
        {
            // Default constructor
        }

        public AcFlCtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                         int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The constructor returns only with an open file. A ReadMaskNotFound status is
            // reported as a missing file, and every other non-Ok status as an IOException that
            // carries the status.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                case BtrStatus.ReadMaskNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The status is stored in _btrStatus, which Save later reads to choose between update
            // and insert.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 271, 279, 283, -1, 290, 305, 298, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks to see whether the CommonObject exists in the data store.
        /// </summary>
        /// <param name="commonObject">The database record to check.</param>
        /// <param name="keyNumber">The key number (index) to use when checking the existence of the record.</param>
        /// <returns>Returns True if the record exists in the data store, false otherwise.</returns>
        public bool Exists(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            // This is a real fetch, not a lookup without side effects: the object is replaced by
            // the stored record, or cleared when there is no match.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a the record from the data store that matches the key of <paramref name="commonObject" />.
        /// </summary>
        /// <param name="commonObject">The record to get from the data store.  On failure, it is cleared.</param>
        /// <param name="keyNumber">The key number (index) to use when fetching the record from the data store.</param>
        /// <returns>Returns True if the record was fetched successfully.  Returns False if it failed.</returns>
        public bool Get(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            // Any status other than Ok, including errors other than not-found, gives false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        public BtrStatus GetEqual(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<AcFlCtrl> GetList(AcFlCtrl commonObject, short keyNumber)
        {
            // Only -1 and 0 are accepted in the end. Values below -1 are rejected here, and values
            // above 0 are rejected once a record has been read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            
            var records = new List<AcFlCtrl>();

            bool keysMatch = true;
            // keyNumber -1 lists every record in the file, moving with key-less GetFirst/GetNext.
            // Only in this mode can commonObject be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's buffer supplies the key values for the starting GetGreaterOrEqual,
                // so the case number must already be set on commonObject.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.Ok) && (keysMatch))
            {
                using (var rec = new AcFlCtrl { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    if (keyNumber == -1)
                    {
                        records.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // Case numbers match after trimming and upper-casing, so "ab12 " and
                        // "AB12" count as the same case.
                        if (rec.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                        {
                            records.Add(GetRecordData());
                        }
                        else
                        {
                            // Because key 0 returns records in key order, the first non-matching
                            // case number ends the scan instead of skipping over that record.
                            keysMatch = false;
                        }
                    }
                    else
                    {
                        // This check runs only after a record has been read. If positioning finds
                        // nothing for a key above 0, the method returns an empty list without
                        // throwing.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return records;
        }

        public BtrStatus GetNext(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves the DAT file to the position saved in its bookmark
        /// and loads that record into the object.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcFlCtrl commonObject)
        {
            // Without a bookmark the object is left as it was and NotABookmark is returned. Only a
            // failed GetDirect clears it.
            if (_datFile.BookmarkIsSet)
            {
                // The stored key number comes with the bookmark, so later Get/GetNext calls
                // continue along the same index the bookmark was taken on.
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
                _btrStatus = BtrStatus.NotABookmark;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref AcFlCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcFlCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AcFlCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcFlCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private AcFlCtrl GetRecordData()
        {
            var common = new AcFlCtrl {tRecBuffer = _datFile.Record.ValueRaw};
            return common;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcFlCtrl commonObject, short keyNumber = 0)
        {
            // Loading the object's buffer first gives the positioning operations their search key.
            // Step operations ignore both this buffer and keyNumber.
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


            // On success the object takes the fetched record. On any other status it is cleared,
            // so callers must check the status before reading fields.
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
        /// Deletes the Common Object from the data store by key.
        /// </summary>
        /// <param name="commonObject">The Common Object represdenting the object to be deleted.</param>
        /// <param name="keyNumber">The index key number to use when finding the object to delete in the data store.</param>
        /// <returns>True if the object was deleted successfully.  False if a database error occurred.</returns>
        public bool Delete(AcFlCtrl commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast acts on that
            // position. As a side effect, the caller's object is overwritten with the stored
            // record or cleared when no match is found.
            if (this.Exists(ref commonObject, keyNumber)) // Position the cursor for the delete operation.
            {
                // Delete and check results.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                else
                {
                    return false;
                    // --> Delete failed.
                }
            }
            else
            {
                return false;
                // --> Row could not be found.
            }
        }

        /// <summary>
        /// Inserts the Common Object in the Btrieve data store.
        /// </summary>
        /// <param name="commonObject">The Common Object to be inserted into the data store the with fields that will make up the inserted row.</param>
        /// <returns>Returns the status of the Btrieve database operation.</returns>
        public BtrStatus Insert(ref AcFlCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Update the common object based on what the Data Object Class has on hand.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the common object into the data store.
        /// </summary>
        /// <param name="commonObject">The common object to insert or update.</param>
        /// <param name="keyNumber">The index key number used when checking for existence.</param>
        public bool InsertOrUpdate(AcFlCtrl commonObject, short keyNumber = 0)
        {
            // common is built from the caller's buffer before Exists runs, because Exists replaces
            // commonObject's record with the stored one or clears it. Whatever the outcome, the
            // caller's object ends up holding the stored record or an empty one, not the values it
            // passed in.
            var common = new AcFlCtrl {tRecBuffer = commonObject.tRecBuffer};

            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record that Exists just positioned on, so no other
                // data-file call may come between the two.
                return (Update(ref common) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref common) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Saves the Common Object in the data store and leaves the record in 
        /// a multi-lock state.  Unlock the record once the end-user has completed
        /// using the record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcFlCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrvLockMulti);
        }

        /// <summary>
        /// Saves the Common Object in the data store and leaves the record in a single-lock
        /// state.  Unlock the record once the end-user has completed using the record.
        /// </summary>
        public BtrStatus SaveAndLockSingle(AcFlCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrvLockSingle);
        }

        /// <summary>
        /// Updates the currently positioned Common Object in the data store.  The currently
        /// positioned-record is the Common Object that was most recently matched via a method
        /// such as Get().
        /// </summary>
        /// <param name="commonObject">The Common Object to update in the data store.</param>
        /// <returns>Returns the status of the Btrieve database operation.</returns>
        public BtrStatus Update(ref AcFlCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            // On failure the object keeps the values the caller tried to write, unlike the Get
            // methods, which clear it.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This function provides a common save mechanism that allows the calling module 
        /// to specify the desired locking mechanism to accompany the record data after
        /// saving to disk.
        /// <para>Any locking mechanism other than SingleLock, MultiLock or the default,
        /// None, is rejected.</para>
        /// </summary>
        private BtrStatus Save(AcFlCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // BtrOpCode.Invalid is the default and means no lock. Any opcode other than the two
            // lock types is rejected before the record buffer is touched.
            if ((lockType != BtrOpCode.Invalid) && (lockType != BtrOpCode.BtrvLockSingle) && (lockType != BtrOpCode.BtrvLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status of the previous operation on this data
            // file, not from a fresh lookup. An Ok left by an earlier Get on the same key leads to
            // an update; any other status leads to an insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // Lock the record?
                    switch (lockType)
                    {
                        case BtrOpCode.BtrvLockSingle:
                            // The lock is taken with the saved buffer as its key, after the insert
                            // has succeeded. A RecordLockedException from here propagates to the
                            // caller.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.BtrvLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// Locks the record fetched from the data store.
        /// </summary>
        /// <param name="commonObject">The common object that contains the data to update.</param>
        /// <param name="keyNumber">The key number (index) to use when fetching the record from the data store.</param>
        public bool LockMultiRecord(ref AcFlCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds whatever the data file's record buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by someone else raises RecordLockedException instead of returning
            // false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Locks the record fetched from the data store.
        /// </summary>
        /// <param name="commonObject">The common object that contains the data to update.</param>
        /// <param name="keyNumber">The key number (index) to use when fetching the record from the data store.</param>
        public bool LockSingleRecord(ref AcFlCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = (_datFile.LockSingleRecord(keyNumber));
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }
    } // CLASS: AcFlCtrlDALC
}
