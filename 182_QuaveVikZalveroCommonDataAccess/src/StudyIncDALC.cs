using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Layer Class for STUDY_INC.DAT FILE.
    /// </summary>
    public class StudyIncDALC :
        QuaveVik.Zalvero.Common.DataAccess._BaseDALC
    {
#region Constructors / Destructors
        /// <summary>
        /// Default Class Constructor.
        /// </summary>
        public StudyIncDALC()
            : base()
        {
            // nothing to do here...
        }
        /// <summary>
        /// Additional class Constructor
        /// </summary>
        public StudyIncDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ExclusiveNormal, int cacheTimeout = -1, string systemId = " ") 
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Opening reports errors through status, but this constructor turns any status other
            // than Success into an exception. A missing file gets its own exception type.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
#endregion Constructors / Destructors
#region File Methods
        /// <summary>
        /// Unlike the constructor, this returns the status and never throws on a failed open.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ExclusiveNormal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The remaining values are fixed for this table and passed to the base unchanged.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                -1, -1, -1, -1, 
                18,
                26,
                30,
                -1);

            return _btrStatus;
        }
#endregion File Methods
#region Get instance methods
        /// <summary>
        /// Used to return a single record from the database.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True if successful - False if record not found</returns>
        public bool Exists(ref StudyInc commonObject, short keyNumber = 0)
        {
            // Same as Get. On success commonObject holds the stored record, and on a miss it is
            // cleared.
            return this.Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a single record from the database.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True if successful - False if record not found</returns>
        public bool Get(ref StudyInc commonObject, short keyNumber = 0)
        {
            // Any failure status, not only record-not-found, gives false. The exact status stays
            // in _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GetEqual(ref StudyInc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a single record from the database.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GetFirst(ref StudyInc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GetGreater(ref StudyInc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GetGreaterOrEqual(ref StudyInc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a single record from the database.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GetLast(ref StudyInc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GetLess(ref StudyInc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GetLessOrEqual(ref StudyInc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a list of records.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>List of Objects.StudyInc</returns>
        public List<StudyInc> GetList(StudyInc commonObject, short keyNumber)
        {
            if (keyNumber < -1) throw new System.ArgumentOutOfRangeException("keyNumber");

            List<StudyInc> ret = new List<StudyInc>();
            bool match = true;

            // establish search criteria for the requested key
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Key -1 never reads commonObject, so null is accepted there. Every other key
                // compares against its fields.
                if (commonObject == null) throw new System.ArgumentNullException("commonObject");

                // GetGreaterOrEqual searches from the key values in the buffer, so the caller's
                // object sets the start of the scan for the chosen key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success)
            {
                using (StudyInc tmpRec = new StudyInc())
                {
                    tmpRec.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // Reading all records goes through key 0, so the list comes back in key 0
                        // order.
                        case -1: // Get all records
                            {
                                StudyInc so = GetRecordData();
                                {
                                    ret.Add(so);
                                }
                                break;
                            }
                        case 0: // StudyId
                            // DeptState must always match, ignoring case and surrounding spaces.
                            // FDID, StudyID and IncidentType match anything when the search value
                            // is blank. For example, DeptState "ca" with all other fields blank
                            // returns each record under "CA" from the start position until a
                            // record from another state is read.
                            if (tmpRec.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                if (tmpRec.FDID.Trim().ToUpper() == commonObject.FDID.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.FDID.Trim()))
                                {
                                    if (tmpRec.StudyID.Trim().ToUpper() == commonObject.StudyID.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.StudyID.Trim()))
                                    {
                                        if (tmpRec.IncidentType.Trim().ToUpper() == commonObject.IncidentType.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.IncidentType.Trim()))
                                        {
                                            StudyInc so = GetRecordData();
                                            {
                                                ret.Add(so);
                                            }
                                        }
                                        else
                                            match = false;
                                    }
                                    else
                                        match = false;
                                }
                                else
                                    match = false;
                            }
                            else
                                match = false;
                            break;
                        case 1: // ModifiedDate/Timestamp key
                            // ModifiedDate must match. A blank ModifiedTime matches any time on
                            // that date.
                            if (tmpRec.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (tmpRec.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    StudyInc so = GetRecordData();
                                    {
                                        ret.Add(so);
                                    }
                                }
                                else
                                    match = false;
                            }
                            else
                                match = false;
                            break;

                        default:
                            // This is only reached once a record has been read. An unknown key
                            // whose start read fails returns an empty list without throwing.
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // step thru the rest of the file querying against the passed key
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber); 

                // The current record is tested before the file advances, so the first record that
                // fails the test ends the scan. This relies on key order keeping the matching
                // records together from the start position onward. For key -1 match never becomes
                // false, so every record is read.
                if (_btrStatus == BtrStatus.Success)
                    if (match == false)
                        break;

            }
            return ret;
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GetNext(ref StudyInc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GetPrevious(ref StudyInc commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Used to return a single record from the database.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus GoToBookMark(ref StudyInc commonObject)
        {
            // With no bookmark set, commonObject is left unchanged and InvalidPositioning is
            // returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
        }
#endregion Get instance methods
#region Step instance methods
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus StepFirst(ref StudyInc commonObject)
        {
            // Step reads move in physical file order and take no key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus StepLast(ref StudyInc commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus StepNext(ref StudyInc commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        /// <summary>
        /// Used to return a single record from the database.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus.Success if data is found</returns>
        public BtrStatus StepPrevious(ref StudyInc commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
#endregion Step instance methods
#region Private utility methods
        /// <summary>
        /// Returns working data out of the buffer and into the object.
        /// </summary>
        private StudyInc GetRecordData()
        {
            // Each call builds its object from whatever record the last file operation left in the
            // buffer.
            StudyInc so = new StudyInc();
            {
                so.tRecBuffer = _datFile.Record.ValueRaw;
                return so;
            }
        }
        /// <summary>
        /// Carries out the 'generic' btrieve operations.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, 
                                                     ref StudyInc commonObject, 
                                                     short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the equal, greater and less reads take
            // their key values from it. The step reads ignore it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Every caller passes one of the codes below.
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

            // On failure the object is cleared, so the caller is never left holding an earlier
            // record's data.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }
#endregion Private utility methods
#region Update instance methods
        /// <summary>
        /// Deletes the current record
        /// </summary>
        public bool Delete(StudyInc commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Exists leaves the file positioned on the found record, and the delete acts on
                // that position. Any other read between the two would change which record is
                // removed.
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
                return false;
        }
        /// <summary>
        /// Used to insert a new record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus.Success if successful</returns>
        public BtrStatus Insert(ref StudyInc commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, leaving the caller's values untouched
            // after a failed insert.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }
        /// <summary>
        /// Used to insert a new record or update an existing one if duplicated.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True If Successful</returns>
        public bool InsertOrUpdate(StudyInc commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject's buffer with the stored record on success and clears
            // it on failure. The caller's values are therefore copied out first, and this copy is
            // what gets written.
            StudyInc recToSave = new Objects.StudyInc();
            recToSave.tRecBuffer = commonObject.tRecBuffer;

            // A successful Exists leaves the file positioned on the stored record, which Update
            // then rewrites. On a miss, the copy is inserted as a new record.
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref recToSave) == BtrStatus.Success);
            else
                return (Insert(ref recToSave) == BtrStatus.Success);
        }
        /// <summary>
        /// Used to Save a new record to a data table or update the record, if it exists.  A newly
        /// inserted record is left with a Multiple Lock, if possible.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if successful</returns>
        public BtrStatus SaveAndLockMulti(StudyInc commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }
        /// <summary>
        /// Used to Save a new record to a data table or update the record, if it exists.  A newly
        /// inserted record is left with a Single Lock, if possible.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrStatus.Success if successful</returns>
        public BtrStatus SaveAndLockSingle(StudyInc commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }
        /// <summary>
        /// Used to update a record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus.Success if successful</returns>
        public BtrStatus Update(ref StudyInc commonObject)
        {
            // UpdateRecord rewrites the record at the current position, so a read of that record
            // must come before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Specify PositionKeyNum == -1 for this function.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }
        /// <summary>
        /// Used to Save a new record to a data table or update the record, if it exists.  A newly
        /// inserted record is locked with the given Lock Type, if one is specified.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType">Type 200 = Single Record Lock - Type 400 = Multple Record Lock</param>
        /// <returns>BtrStatus.Success if successful</returns>
        private BtrStatus Save(StudyInc commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means no lock. Only the single and multiple record lock codes are
            // accepted besides it.
            if ((lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.LockSingleRecord) &&
                (lockType != BtrOpCode.LockMultiRecord))
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on the status left by the last operation
            // on this instance, not on a fresh lookup. A successful read of the same record must
            // come just before this call. Otherwise a new record is inserted, and a failed insert
            // for a duplicate key is returned as that insert's status.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Only a newly inserted record is locked. The update path leaves the lock
                    // state as it was.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            // The lock call overwrites _btrStatus, so with a lock type the caller
                            // gets the lock's status, not the insert's. A RecordLockedException
                            // thrown here leaves the insert in place.
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRecord:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
#endregion Update instance methods
#region Record Locking Methods
        public bool LockMultiRecord(ref StudyInc commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject holds whatever the
            // lock call left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held elsewhere raises an exception instead of returning false. False is
            // returned only for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }
        public bool LockSingleRecord(ref StudyInc commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }
#endregion Record Locking Methods
    }
}
