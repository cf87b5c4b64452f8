/*
 * Gives typed access to a GangInfo Btrieve data file on top of _BaseDALC. It converts between
 * GangInfo objects and the file's raw record buffer: a lookup copies tRecBuffer into
 * _datFile.Record, runs one Btrieve operation and copies the record back on success. Every
 * operation stores its result in the shared _btrStatus field, which later calls such as Save read
 * to decide what to do, so call order matters. GetList walks the file along one key and collects a
 * run of matching records, while the Delete, InsertOrUpdate and Save methods first rely on a
 * lookup to position the file.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each public method works on the single open file held by the base class and leaves its
    /// outcome in _btrStatus, so one instance tracks one position and one last status at a time.
    /// </summary>
    public class GangInfoDALC : _BaseDALC
    {
        #region --- CONSTRUCTORS ---------------------------------------------------------------

        /// <summary>
        /// Opens no file, leaving that to a later OpenFile call.
        /// </summary>
        public GangInfoDALC()
        {
        }

        public GangInfoDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // The open status decides whether construction succeeds, so an instance built with
            // this constructor always has its file open.
            BtrStatus status = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (status)
            {
                case BtrStatus.Success:
                    // Do nothing
                    break;
                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception type so callers can tell it apart from
                    // other open failures.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Any other non-success status is reported together with the status value held
                    // in _btrStatus.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion --- CONSTRUCTORS ------------------------------------------------------------

        #region --- METHODS --------------------------------------------------------------------

        /// <summary>
        /// Opens the DAT file with the fixed layout arguments this record type needs and keeps the
        /// status in _btrStatus as well as returning it.
        /// </summary>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            _btrStatus = base.OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                173,
                181,
                185,
                -1,
                192,
                200,
                204,
                -1);
            return _btrStatus;
        }

        #region --- CHECK DATABASE RECORD ------------------------------------------------------

        /// <summary>
        /// Same as Get, so it has the same side effects: on a match commonObject is overwritten
        /// with the stored record, otherwise tClearRec is called on it.
        /// </summary>
        public bool Exists(ref GangInfo commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        #endregion --- CHECK DATABASE RECORD ---------------------------------------------------

        #region --- WALK DATABASE RECORDS ------------------------------------------------------

        /// <summary>
        /// Reduces GetEqual to a bool, so the caller loses the exact status but can still read it
        /// from _btrStatus.
        /// </summary>
        public bool Get(ref GangInfo commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// The key fields already set in commonObject act as the search value for the given key
        /// number.
        /// </summary>
        public BtrStatus GetEqual(ref GangInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Each of these positioning methods forwards its opcode to ExecuteBtrieveGetOperation,
        /// which handles buffer copying and the status.
        /// </summary>
        public BtrStatus GetFirst(ref GangInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref GangInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref GangInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref GangInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref GangInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref GangInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the contiguous run of records that match commonObject on the chosen key;
        /// keyNumber -1 returns every record in key 0 order and ignores commonObject.
        /// </summary>
        public List<GangInfo> GetList(GangInfo commonObject, short keyNumber)
        {
            // Only -1 and key numbers 0 to 3 are handled; values below -1 are rejected here,
            // values above 3 are rejected in the switch below.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<GangInfo> gangInfos = new List<GangInfo>();

            bool meetsKeyCriteria = true;

            // -1 starts at the first record of key 0 instead of seeking, so no search value is
            // needed.
            if (keyNumber == -1)
            {
                // All records are collected, so the passed in object is not needed
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Check for an invalid commonObject reference
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                // Find the first GangInfo Object based on the keyNumber (field order) and passed in GangInfo Object
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Seeks to the first record whose key is at or after the passed values; because
                // records come back in key order, all matches for that key follow one another from
                // here.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // An empty file, or no record at or after the search value, ends the loop at once and
            // returns an empty list without ever reaching the keyNumber check in the switch.
            while (_btrStatus == BtrStatus.Success)
            {
                // subGangInfo is only used to read field values for the comparison and is disposed
                // each pass; kept records are built separately by GetRecordData.
                using (GangInfo subGangInfo = new GangInfo())
                {
                    // Record is about to be destroyed so get a copy of it
                    subGangInfo.tRecBuffer = _datFile.Record.ValueRaw;

                    #region DETERMINE KEY FIELD CRITERIA
                    // Comparisons trim and upper-case both sides, so "abc " and "ABC" count as
                    // equal.
                    switch (keyNumber)
                    {
                        case -1:
                            // Keep all of the Ganginfo records that we found
                            gangInfos.Add(GetRecordData());

                            break;

                        // Key 0 requires an exact GangInfoGUID match; the first record that
                        // differs marks the end of the run.
                        case 0:
                            // [GangInfoGUID] Check if actual value matches the passed in value.
                            if (subGangInfo.GangInfoGUID.Trim().ToUpper() == commonObject.GangInfoGUID.Trim().ToUpper())
                            {
                                // Keep the GangInfo record that we found
                                gangInfos.Add(GetRecordData());
                            }
                            else
                            {
                                meetsKeyCriteria = false;
                            }

                            break;

                        // Key 1 requires GangGUID and treats GangInfoType, GangInfoTypeSequence
                        // and GangInfoSequence as optional filters: each is compared only when the
                        // passed value is not blank after trimming. For example, GangGUID "ABC"
                        // with an empty GangInfoType keeps every ABC record, while a given type
                        // stops the walk at the first ABC record of another type.
                        case 1:
                            // [GangGUID] Check if actual value matches the passed in value.
                            if (subGangInfo.GangGUID.Trim().ToUpper() == commonObject.GangGUID.Trim().ToUpper())
                            {
                                // [GangInfoType] If provided, then check if actual value matches the passed in value.
                                if (subGangInfo.GangInfoType.Trim().ToUpper() == commonObject.GangInfoType.Trim().ToUpper()
                                || string.IsNullOrEmpty(commonObject.GangInfoType.Trim()))
                                {
                                    // [GangInfoTypeSequence] If provided, then check if actual value matches the passed in value.
                                    if (subGangInfo.GangInfoTypeSequence.Trim().ToUpper() == commonObject.GangInfoTypeSequence.Trim().ToUpper()
                                    || string.IsNullOrEmpty(commonObject.GangInfoTypeSequence.Trim()))
                                    {
                                        // [GangInfoSequence] If provided, then check if actual value matches the passed in value.
                                        if (subGangInfo.GangInfoSequence.Trim().ToUpper() == commonObject.GangInfoSequence.Trim().ToUpper()
                                        || string.IsNullOrEmpty(commonObject.GangInfoSequence.Trim()))
                                        {
                                            // Keep the GangInfo record that we found
                                            gangInfos.Add(GetRecordData());
                                        }
                                        else
                                        {
                                            meetsKeyCriteria = false;
                                        }
                                    }
                                    else
                                    {
                                        meetsKeyCriteria = false;
                                    }
                                }
                                else
                                {
                                    meetsKeyCriteria = false;
                                }
                            }
                            else
                            {
                                meetsKeyCriteria = false;
                            }

                            break;

                        // Key 2 requires ModifiedDate and compares ModifiedTime only when the
                        // passed time is not blank.
                        case 2:
                            // [ModifiedDate] Check if actual value matches the passed in value.
                            if (subGangInfo.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // [ModifiedTime] If provided, check if actual value matches the passed in value.
                                if (subGangInfo.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper()
                                || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    // Keep the GangInfo record that we found
                                    gangInfos.Add(GetRecordData());
                                }
                                else
                                {
                                    meetsKeyCriteria = false;
                                }
                            }
                            else
                            {
                                meetsKeyCriteria = false;
                            }

                            break;

                        // Key 3 requires GangInfoType and compares GangInfoDescription only when
                        // the passed description is not blank.
                        case 3:
                            // [GangInfoType] Check if actual value matches the passed in value.
                            if (subGangInfo.GangInfoType.Trim().ToUpper() == commonObject.GangInfoType.Trim().ToUpper())
                            {
                                // [GangInfoDescription] If provided, check if actual value matches the passed in value.
                                if (subGangInfo.GangInfoDescription.Trim().ToUpper() == commonObject.GangInfoDescription.Trim().ToUpper()
                                || string.IsNullOrEmpty(commonObject.GangInfoDescription.Trim()))
                                {
                                    // Keep the GangInfo record that we found
                                    gangInfos.Add(GetRecordData());
                                }
                                else
                                {
                                    meetsKeyCriteria = false;
                                }
                            }
                            else
                            {
                                meetsKeyCriteria = false;
                            }

                            break;

                        // Reached only once a record has been found, so an out-of-range key on an
                        // empty result returns an empty list instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                    #endregion DETERMINE KEY FIELD CRITERIA
                }

                // The next record is read along the same key that was used to start the walk, so
                // the key order used for the match is kept.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // The walk ends after the first record that fails the criteria; the failing record
                // itself was never added. If the seek landed on a non-matching record, the result
                // is empty.
                if (_btrStatus == BtrStatus.Success && !meetsKeyCriteria)
                {
                    break;
                }
            }

            // _btrStatus is left at whatever status ended the walk, which later status-based calls
            // such as Save will see.
            return gangInfos;
        }

        public BtrStatus GetNext(ref GangInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref GangInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Re-reads the record saved as the base class bookmark, using the key stored with it.
        /// </summary>
        public BtrStatus GoToBookMark(ref GangInfo commonObject)
        {
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                // On success the bookmarked record replaces commonObject's buffer; on failure
                // tClearRec is called on commonObject.
                if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else { commonObject.tClearRec(); }
            }
            else
            {
                // Without a bookmark no file call is made and PositionError is reported instead.
                _btrStatus = BtrStatus.PositionError;
            }

            return _btrStatus;
        }

        #region --- WALK THROUGH THE WHOLE TABLE (STEP NEXT/PREVIOUS) ---------------------------

        /// <summary>
        /// The Step methods pass no key number; Btrieve step operations move through records in
        /// physical order, not key order.
        /// </summary>
        public BtrStatus StepFirst(ref GangInfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref GangInfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Continues from the current physical position, so a StepFirst or earlier step has to come
        /// first.
        /// </summary>
        public BtrStatus StepNext(ref GangInfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref GangInfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion --- WALK THROUGH THE WHOLE TABLE (STEP NEXT/PREVIOUS) ------------------------

        /// <summary>
        /// Builds a new GangInfo from the current record buffer so each list entry is its own
        /// object, apart from the disposable object used for comparisons.
        /// </summary>
        private GangInfo GetRecordData()
        {
            GangInfo subGangInfo = new GangInfo();
            subGangInfo.tRecBuffer = _datFile.Record.ValueRaw;
            return subGangInfo;
        }

        /// <summary>
        /// Shared core of all single-record reads: load buffer, run the operation, copy back or
        /// clear.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GangInfo commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that key-based operations use its key fields
            // as the search value.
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
                // An opcode not listed runs no file operation, so the check below then reads the
                // status left by the previous call.
                default:
                    break;
            }

            // On success commonObject receives the found record; on any other status tClearRec is
            // called on it, so a failed lookup also changes the caller's object.
            if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else { commonObject.tClearRec(); }

            return _btrStatus;
        }

        #endregion --- WALK DATABASE RECORDS ---------------------------------------------------

        #region --- DELETE DATABASE RECORD -----------------------------------------------------

        /// <summary>
        /// Deletes only a record found by an exact match on the given key; any failure in the
        /// lookup or the delete returns false, with the detail in _btrStatus.
        /// </summary>
        public bool Delete(GangInfo commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast is called only after Exists succeeded, so it follows that lookup.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success) { return true; }
                else { return false; }
            }
            else { return false; }
        }

        #endregion --- DELETE DATABASE RECORD --------------------------------------------------

        #region --- INSERT DATABASE RECORD -----------------------------------------------------

        /// <summary>
        /// Writes commonObject's buffer as a new record.
        /// </summary>
        public BtrStatus Insert(ref GangInfo commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back only on success, so after a failed insert commonObject
            // keeps the data it was given.
            if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the record matching commonObject on the given key, or inserts it when none
        /// matches, and reports success as a bool.
        /// </summary>
        public bool InsertOrUpdate(GangInfo commonObject, short keyNumber = 0)
        {
            // Create a copy so that the record data isn't overwritten by the exists method
            GangInfo newObject = new GangInfo();
            newObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists overwrites or clears commonObject, which is why newObject carries the data
            // that is actually written.
            if (Exists(ref commonObject, keyNumber))
            {
                // The update follows the successful lookup just made by Exists.
                return (Update(ref newObject) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref newObject) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Saves commonObject and, only when the save had to insert a new record, takes a
        /// multiple-record lock on it.
        /// </summary>
        public BtrStatus SaveAndLockMulti(GangInfo commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateLockMulti);
        }

        public BtrStatus SaveAndLockSingle(GangInfo commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateLockSingle);
        }

        #endregion --- INSERT DATABASE RECORD --------------------------------------------------

        #region --- UPDATE DATABASE RECORD -----------------------------------------------------

        /// <summary>
        /// Loads commonObject's buffer and updates the current record with it; the buffer is copied
        /// back only on success.
        /// </summary>
        public BtrStatus Update(ref GangInfo commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the status of the previous operation instead of
        /// looking the record up itself.
        /// </summary>
        private BtrStatus Save(GangInfo commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Checks for an invalid lockType parameter
            if (lockType != BtrOpCode.None
            && lockType != BtrOpCode.UpdateLockSingle
            && lockType != BtrOpCode.UpdateLockMulti
            )
            {
                // Only None and the two lock opcodes are meaningful here; any other value is
                // rejected before the file is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // A Success left in _btrStatus by the preceding call is taken to mean a record is
            // current, so calling Save right after a successful read updates that record.
            if (_btrStatus == BtrStatus.Success)
            {
                //currently a record is loaded so just do an update
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // There is no active record so an insert is necessary
                _btrStatus = _datFile.InsertRecord();

                // Locking is done only after a successful insert; the update path never locks.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.UpdateLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.UpdateLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            // Do nothing
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion --- UPDATE DATABASE RECORD --------------------------------------------------

        #region --- LOCK MULTI/SINGLE RECORD ---------------------------------------------------

        /// <summary>
        /// Loads commonObject's buffer, asks for a multiple-record lock on the given key, and
        /// returns true only when the status is Success.
        /// </summary>
        public bool LockMultiRecord(ref GangInfo commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the file
            // buffer even after a failed lock.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When the base class reports the record as locked elsewhere, the call throws instead
            // of returning false.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same as LockMultiRecord, but asks for a single-record lock; the buffer is again copied
        /// back whatever the status, and a record locked elsewhere throws RecordLockedException.
        /// </summary>
        public bool LockSingleRecord(ref GangInfo commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion --- LOCK MULTI/SINGLE RECORD ------------------------------------------------

        #endregion --- METHODS -----------------------------------------------------------------
    }
}
