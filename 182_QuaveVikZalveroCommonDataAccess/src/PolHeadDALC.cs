/*
 * Provides record-level access to a file of PolHead records, built on the _BaseDALC base class:
 * opening the file, keyed and physical-order reads, listing records that match a key, and
 * inserting, updating, deleting and locking records. Nearly every operation follows the same path:
 * it copies the object's tRecBuffer into _datFile.Record.ValueRaw, calls a _datFile method, stores
 * the result in the shared _btrStatus field, and moves the raw record back into the object (read
 * operations clear the object instead on failure). Because _btrStatus and the file's current
 * position carry over between calls, call order matters: Delete and InsertOrUpdate depend on the
 * position Exists leaves behind, and Save picks update or insert from whatever status the previous
 * call left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access wrapper for PolHead records; one instance holds one open file plus the status
    /// and position of its last operation.
    /// </summary>
    public class PolHeadDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file; OpenFile must be called separately before any read or write on an
        /// instance built this way.
        /// </summary>
        public PolHeadDALC()
        {
        }

        /// <param name="userId">Currently logged in user (Max Length = 10)</param>
        /// <param name="systemId">System Id (Max length = 10) - This is intended for the CadDAL to use</param>
        public PolHeadDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor opens the file and turns a failed open into an exception, so a
            // constructed instance either has an open file or was never returned.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only Okay returns normally; FileNotFound raises FileNotFoundException carrying the
            // path, and every other status raises IOException with that status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>Opens the data file</summary>
        /// <param name="userId">Currently logged in user (Max Length = 10)</param>
        /// <param name="systemId">System Id (Max length = 10) - This is intended for the CadDAL to use</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the base overload with fixed arguments for this record type; the result
            // is kept in _btrStatus as well as returned, which is what the constructor's switch
            // reads.
            _btrStatus = OpenFile(datFileName
                , accessMode
                , cacheTimeout
                , enableTimestamp, userId, systemId
                , 119
                , 127
                , 131
                , -1
                , 100
                , 108
                , 112
                , -1);

            return _btrStatus;
        }

        #region Get Operations

        /// <summary>
        /// Identical to Get; as a side effect it writes the found record, or a cleared one, into
        /// commonObject and positions the file, which Delete and InsertOrUpdate rely on.
        /// </summary>
        public bool Exists(ref PolHead commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref PolHead commonObject, short keyNumber = 0)
        {
            // Every non-Okay status, including real I/O errors, comes back as false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }

        public BtrStatus GetEqual(ref PolHead commonObject, short keyNumber = 0)
        {
            // The key fields already in commonObject's buffer act as the search value for the
            // chosen key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqualRecord, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref PolHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstRecord, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PolHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterRecord, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PolHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqualRecord, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PolHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLastRecord, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PolHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessRecord, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PolHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqualRecord, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With -1, returns every record in key 0 order; with 0 to 3, returns the run of records
        /// whose key field equals commonObject's. A keyNumber above 3 throws ArgumentException only
        /// once a first record has been read; if the seek fails, an empty list is returned instead.
        /// </summary>
        public List<PolHead> GetList(PolHead commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<PolHead> retlist = new List<PolHead>();
            // The loop runs while this is true; it is set to false at the first record that no
            // longer matches.
            bool stopSearching = true;

            if (keyNumber == -1)
            {
                // No key comparison is made for -1, so the search object is not needed and may be
                // null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // MUST CHECK FOR NULL for KEYS THAT REQUIRE THIS PARAMETER!
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Seeks to the first record whose key is greater than or equal to the search
                // buffer; from there records arrive in key order, so the matching ones form one
                // contiguous run.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Stops on any non-Okay status, such as reaching the end of the file, or at the first
            // mismatch.
            while (_btrStatus == BtrStatus.Okay && stopSearching)
            {
                // tmpObj is used only to read the current record's fields for comparison; each
                // record added to the list is a separate object from GetRecordData.
                using (PolHead tmpObj = new PolHead())
                {
                    tmpObj.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            retlist.Add(GetRecordData());
                            break;

                        case 0:
                            // Comparison trims and uppercases both sides, so a stored "P100  "
                            // matches a search value of "p100".
                            if (tmpObj.PolicyNumber.Trim().ToUpper() == commonObject.PolicyNumber.Trim().ToUpper())
                            {
                                retlist.Add(GetRecordData());
                            }
                            else
                            {
                                stopSearching = false;
                            }
                            break;

                        case 1:
                            if (tmpObj.EffectiveDate.Trim().ToUpper() == commonObject.EffectiveDate.Trim().ToUpper())
                            {
                                retlist.Add(GetRecordData());
                            }
                            else
                            {
                                stopSearching = false;
                            }
                            break;

                        case 2:
                            if (tmpObj.ReviewDate.Trim().ToUpper() == commonObject.ReviewDate.Trim().ToUpper())
                            {
                                retlist.Add(GetRecordData());
                            }
                            else
                            {
                                stopSearching = false;
                            }
                            break;

                        case 3:
                            // A record matches when the date matches and, if the search
                            // ModifiedTime is non-blank, the time matches too. With a blank time,
                            // every record with that date is returned; with a time given, the walk
                            // stops at the first record whose time differs.
                            if (tmpObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (tmpObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
                                 && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    stopSearching = false;
                                }
                                else
                                {
                                    retlist.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                stopSearching = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances along the same key used for the starting read; -1 walks key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retlist;
        }

        public BtrStatus GetNext(ref PolHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextRecord, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PolHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousRecord, ref commonObject, keyNumber);
        }

        // Used with GetDirect
        public BtrStatus GoToBookMark(ref PolHead commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Reads directly at the bookmarked position and reestablishes the key that was
                // active when the bookmark was taken.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Okay)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// The Step operations move in the file's physical order rather than by any key, so the
        /// default key number passed along is not used by them.
        /// </summary>
        public BtrStatus StepFirst(ref PolHead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirstRecord, ref commonObject);
        }

        public BtrStatus StepLast(ref PolHead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLastRecord, ref commonObject);
        }

        public BtrStatus StepNext(ref PolHead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNextRecord, ref commonObject);
        }

        public BtrStatus StepPrevious(ref PolHead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPreviousRecord, ref commonObject);
        }

        /// <summary>
        /// Builds a new PolHead from the current raw record for each list entry.
        /// </summary>
        private PolHead GetRecordData()
        {
            PolHead record = new PolHead();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Loads the caller's buffer first so that keyed operations search on its key values. Only
        /// the opcodes used by the public methods above have a case; any other leaves _btrStatus at
        /// its previous value.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PolHead commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqualRecord:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirstRecord:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreaterRecord:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqualRecord:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLastRecord:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLessRecord:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqualRecord:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNextRecord:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPreviousRecord:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.StepFirstRecord:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.StepLastRecord:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.StepNextRecord:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.StepPreviousRecord:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On failure the object is cleared, so the caller never keeps a record from an earlier
            // read after a failed one.
            if (_btrStatus == BtrStatus.Okay)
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

        #region Modify Operations

        /// <summary>
        /// Exists both checks for the record and positions the file on it, and it rewrites the
        /// caller's object with the stored record or a cleared one.
        /// </summary>
        public bool Delete(PolHead commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // delete the current record using BTRV
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Okay)
                {
                    return true;
                }
                // BTRV was unable to delete the record
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns the record as stored to the caller only on success; on failure commonObject
        /// keeps its own values.
        /// </summary>
        public BtrStatus Insert(ref PolHead commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Exists positions the file so Update replaces the stored record. Update or Insert is
        /// given tmpObject, loaded from the caller's buffer before Exists rewrites commonObject.
        /// </summary>
        public bool InsertOrUpdate(PolHead commonObject, short keyNumber = 0)
        {
            // Use temp variable so that original object remains unchanged
            PolHead tmpObject = new PolHead();
            tmpObject.tRecBuffer = commonObject.tRecBuffer;

            // Does the requested Key field exist in the database?
            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the current record, the one Exists just found.
                return Update(ref tmpObject) == BtrStatus.Okay;
            }
            return Insert(ref tmpObject) == BtrStatus.Okay;
        }

        /// <summary>
        /// A multi-record lock is taken only if Save ends up inserting a new record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(PolHead commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectRecordWithMultiLock);
        }

        public BtrStatus SaveAndLockSingle(PolHead commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectRecordWithSingleLock);
        }

        /// <summary>
        /// Updates the record the file is currently positioned on, so a read or lookup on the
        /// matching record must come first.
        /// </summary>
        public BtrStatus Update(ref PolHead commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <exception cref="ArgumentOutOfRangeException">The lockType parameter specified is invalid or not supported for this operation</exception>
        private BtrStatus Save(PolHead commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Check Reserved values
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.GetDirectRecordWithSingleLock &&
                lockType != BtrOpCode.GetDirectRecordWithMultiLock)
            {
                // ** DEVELOPER ** ERROR
                throw new ArgumentOutOfRangeException("lockType");
            }

            // No key lookup happens here; the decision below depends entirely on the previous call
            // on this instance.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If the last operation succeeded, for example a GetEqual on this record, the current
            // record is updated. Otherwise, for example after a failed lookup, the buffer is
            // inserted as a new record. No lock is taken on the update path.
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord(-1); // Update the current record
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Okay)
                {
                    // A lock call overwrites _btrStatus, so after an insert Save returns the
                    // lock's status rather than the insert's. A RecordLockedException from the
                    // lock propagates out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirectRecordWithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetDirectRecordWithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Lock Methods

        /// <summary>
        /// Locks the record with a multi record lock
        /// </summary>
        /// <exception cref="RecordLockedException">The record is already locked</exception>
        public bool LockMultiRecord(ref PolHead commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Okay);
        }

        /// <summary>
        /// Locks the record with a single record lock
        /// </summary>
        /// <exception cref="RecordLockedException">The record is already locked</exception>
        public bool LockSingleRecord(ref PolHead commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Okay);
        }

        #endregion
    }
}
