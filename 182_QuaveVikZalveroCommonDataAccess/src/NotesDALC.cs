using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each operation keeps its status in _btrStatus, and most Notes arguments are both input key
    /// and output record.
    /// </summary>
    public class NotesDALC : _BaseDALC
    {
        private const short Key0KeyNum = 0, Key1KeyNum = 1;
        #region Constructors
        public NotesDALC()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the NotesDALC class.
        /// </summary>
        public NotesDALC(string datFileName,
                         string userId = " ",
                         bool enableTimestamp = true,
                         BtrFileMode accessMode = BtrFileMode.Normal,
                         int cacheTimeout = -1,
                         string systemId = " ")
            : base()
        {
            BtrStatus tempStatus;

            // The user and system IDs default to a single space, not an empty string.
            tempStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only a missing file becomes FileNotFoundException. Every other failing status
            // becomes IOException carrying the status that OpenFile stored in _btrStatus.
            if (tempStatus != BtrStatus.Success)
            {
                if (tempStatus == BtrStatus.FileNotFound)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }
        #endregion

        #region DAL Wrappers

        /// <summary>
        /// Opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <returns>BtrStatus indicating success or failure</returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {

            // The status is kept in _btrStatus as well as returned, so later calls such as Save
            // and the constructor's error message see it.
            _btrStatus = base.OpenFile(datFileName,
                                       accessMode,
                                       cacheTimeout, 
                                       enableTimestamp,
                                       userId,
                                       systemId,
                                       346,
                                       354,
                                       358,
                                       -1,
                                       365,
                                       373,
                                       377,
                                       -1);

            return _btrStatus;
        }

        /// <summary>
        /// Determines whether a specified Notes exists.
        /// </summary>
        /// <param name="commonObject">The Notes to check for existence.</param>
        /// <returns>True if the Notes exists, false otherwise.</returns>
        public bool Exists(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            // This is a full read, so commonObject is overwritten with the stored record, or
            // cleared when there is no match.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the specified Notes from the DAT file.
        /// </summary>
        /// <param name="commonObject">The Notes to retrieve</param>
        /// <param name="keyNumber">(Optional) The key to retrieve using (defaults to key 0 if blank)</param>
        /// <returns>True if the Notes was found, false otherwise.</returns>
        public bool Get(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            // Any status other than Success gives false, so errors other than a missing record
            // also read as "not found".
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Return a list of objects from the specified key of the DAT File.
        ///</summary>
        /// <param name="commonObject">
        /// When the keyNumber is -1 (Unsorted), pass null to retrieve all records.  Otherwise, all records matching the commonObject will be returned.
        /// This object is the search value for all other keys.
        /// </param>
        /// <param name="keyNumber">
        /// The key to read the records from.  Pass -1 for read all records.  Pass the real key number for all other lists.
        /// </param>
        /// <returns>List<Notes> A list of records found.  Will be empty if no matches found.</returns>
        public List<Notes> GetList(Notes commonObject, short keyNumber)
        {
            // Only -1 (unsorted) and the key numbers handled below are valid. Values above -1 are
            // checked only once a record is read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            
            List<Notes> tempRecords = new List<Notes>();
            bool tempValid = true;

            if (keyNumber == -1)
            {
                // An unsorted read still walks key 0 from its first entry and adds every record
                // without comparing.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // A null search object is allowed only for the unsorted read, because every keyed
                // branch reads its fields.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search object's buffer is the key value for positioning, so fields outside
                // the chosen key have no effect on where reading starts.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Every branch either adds the current record or clears tempValid, so a listing stops
            // at the first mismatch rather than skipping it.
            while (_btrStatus == BtrStatus.Success
                   && tempValid)
            {
                using (Notes tempCandidateRecord = new Notes())
                {
                    // The candidate is used only for comparison. Stored records come from
                    // GetRecordData, which reads the current buffer again.
                    tempCandidateRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: // Unsorted - this is default and all records, so we don't need an equality check
                            tempRecords.Add(GetRecordData());
                            break;
                        case Key0KeyNum: // Key0 - ID + LocationNum + ContactNum + NoteDate + Reason + Seq
                            // Key 0 listing stops at the first record whose ID differs, or whose
                            // LocationNum, ContactNum, NoteDate, Reason or Seq differs from a
                            // non-blank search value. Blank search fields match anything, but
                            // records after the first mismatch are never read.
                            if ((tempCandidateRecord.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper()))
                            {
                                if ((tempCandidateRecord.LocationNum.Trim().ToUpper() != commonObject.LocationNum.Trim().ToUpper())
                                       && (!string.IsNullOrEmpty(commonObject.LocationNum.Trim())))
                                {
                                    tempValid = false;
                                    break;
                                }
                                if ((tempCandidateRecord.ContactNum.Trim().ToUpper() != commonObject.ContactNum.Trim().ToUpper())
                                       && (!string.IsNullOrEmpty(commonObject.ContactNum.Trim())))
                                {
                                    tempValid = false;
                                    break;
                                }
                                if ((tempCandidateRecord.NoteDate.Trim().ToUpper() != commonObject.NoteDate.Trim().ToUpper())
                                       && (!string.IsNullOrEmpty(commonObject.NoteDate.Trim())))
                                {
                                    tempValid = false;
                                    break;
                                }
                                if ((tempCandidateRecord.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper())
                                       && (!string.IsNullOrEmpty(commonObject.Reason.Trim())))
                                {
                                    tempValid = false;
                                    break;
                                }
                                if ((tempCandidateRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper())
                                       && (!string.IsNullOrEmpty(commonObject.Seq.Trim())))
                                {
                                    tempValid = false;
                                    break;
                                }
                                tempRecords.Add(GetRecordData());
                            }
                            else
                            {
                                tempValid = false;
                            }
                            break;
                        case Key1KeyNum: // Key1 - FollowUpDate
                            // Matching is trimmed and case-insensitive, and a blank search value
                            // matches only blank follow-up dates.
                            if (tempCandidateRecord.FollowUpDate.Trim().ToUpper() == commonObject.FollowUpDate.Trim().ToUpper())
                            {
                                tempRecords.Add(GetRecordData());
                            }
                            else
                            {
                                tempValid = false;
                            }
                            break;

                        default:
                            // This is reached only after a successful first read, so an unknown
                            // key number on an empty file or a failed positioning returns an empty
                            // list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                    // The next read must use the same key as the positioning read, or the order
                    // the comparisons rely on would be lost.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0); // read all records
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return tempRecords;
        }

        public BtrStatus GetNext(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Navigate to the bookmarked record
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref Notes commonObject)
        {
            // Without a bookmark, the object is left untouched and BookmarkIsNotSet is returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump to the bookmark clears the object, the same as a failed read.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.BookmarkIsNotSet;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref Notes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Notes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Notes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Notes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Build a Notes from the current record of the DAT file.
        /// </summary>
        /// <returns></returns>
        private Notes GetRecordData()
        {
            Notes tempRecord = new Notes();
            tempRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return tempRecord;
        }

        /// <summary>
        /// Pass a Btrieve Operation into this method, translate it, perform the requested operation, and then update the commonObject for the caller..
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Notes commonObject, short keyNumber = Key0KeyNum)
        {
            // The caller's buffer is loaded first because the Get operations use it as the key
            // value. The Step operations move in physical order and ignore keyNumber.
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

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // A failed read clears the caller's object, so its search values are lost. Callers
                // that need them afterwards must copy the buffer first.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deletes the specified Notes from the DAT file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>True if deleted, false if not</returns>
        public bool Delete(Notes commonObject, short keyNumber = Key0KeyNum)
        {
            bool tempReturn = false;

            // Retrieve the record from the DAT file (if it exists)
            if (Exists(ref commonObject, keyNumber))
            {
                // Delete the record
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    tempReturn = true;
                }
            }
            return tempReturn;
        }

        /// <summary>
        /// Insert the passed Notes into the DAT file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus indicating success or failure</returns>
        public BtrStatus Insert(ref Notes commonObject) 
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // The object is refreshed only on success. After a failed insert it keeps the
                // values the caller passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        
        /// <summary>
        /// Determine whether or not the Notes exists, and insert or update as needed.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool InsertOrUpdate(Notes commonObject, short keyNumber = Key0KeyNum)
        {
            // First, copy the Notes to use for the insert or update, since the existence check overwrites it.
            Notes tempTemp = new Notes();
            tempTemp.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // If so, update it with the copied Notes values
                return Update(ref tempTemp) == BtrStatus.Success;
            }
            else
            {
                // Otherwise, insert it using the copied Notes values
                return Insert(ref tempTemp) == BtrStatus.Success;
            }
        }
        
        /// <summary>
        /// Attempt to lock an existing record and save a new record.
        /// If attempt to lock record fails, an exception will be thrown.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus indicating success or failure</returns>
        public BtrStatus SaveAndLockMulti(Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return Save(commonObject, keyNumber, BtrOpCode.StatMultiLockSet);
        }

        /// <summary>
        /// Attempt to lock an existing record and save a new record.
        /// If attempt to lock record fails, an exception will be thrown.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus indicating success or failure</returns>
        public BtrStatus SaveAndLockSingle(Notes commonObject, short keyNumber = Key0KeyNum)
        {
            return Save(commonObject, keyNumber, BtrOpCode.StatLockSet);
        } 

        /// <summary>
        /// Update the specified Notes within the DAT file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus indicating success or failure</returns>
        public BtrStatus Update(ref Notes commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                // The object is refreshed only on success. After a failed update it keeps the
                // values the caller passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Save the record and lock it.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns></returns>
        private BtrStatus Save(Notes commonObject, 
                               short keyNumber = Key0KeyNum,
                               BtrOpCode lockType = BtrOpCode.NoOp)
        {
            // Only NoOp, StatLockSet and StatMultiLockSet are accepted. With NoOp the record is
            // saved without locking.
            if (lockType != BtrOpCode.NoOp
                && lockType != BtrOpCode.StatLockSet
                && lockType != BtrOpCode.StatMultiLockSet)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This branches on the status left by whatever operation ran last, not on a fresh
            // lookup. A successful earlier read leads to an update, and any earlier failure leads
            // to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Locking follows only a successful insert, never an update. The lock call
                    // replaces _btrStatus, so Save then returns the lock status rather than the
                    // insert status.
                    switch (lockType)
                    {
                        case BtrOpCode.StatLockSet:
                            // A lock held by another user throws RecordLockedException out of Save
                            // even though the insert has already been stored.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.StatMultiLockSet:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Go to the Notes indicated (specified) and attempt to lock it with multi lock
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <exception cref="RecordLockedException">Thrown if unable to lock the record.</exception>
        public bool LockMultiRecord(ref Notes commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the file's
            // record buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Only a record locked by others throws. Any other failure is reported as false, with
            // the status left in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Go to the Notes indicated (specified) and attempt to lock it with single lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <exception cref="RecordLockedException">Thrown if unable to lock the record.</exception>
        public bool LockSingleRecord(ref Notes commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Only a record locked by others throws. Any other failure is reported as false, with
            // the status left in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return _btrStatus == BtrStatus.Success;
        }
        #endregion // DAL Wrappers

    }
}
