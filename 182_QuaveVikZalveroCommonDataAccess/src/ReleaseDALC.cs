using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access class for the Release DAT file.
    /// </summary>
    public class ReleaseDALC : _BaseDALC
    {
        private enum ReleaseDalcIndex : short { keyAllRecords = -1, keyJailNum, keyProjectedReleaseDate, keyParolEligibleDate, keyEarlyReleaseEligibleDate, keyParoleGrantedDate, keyParoleEndDate,
            keyNextParoleHearingDate, keyActiveWorkReleaseY, keyActiveTempCustodyY, keyActiveTrusteeAllowedToLeaveY, keyActiveAnkleBraceletY, keyActivePrisonAssignedHousingY }
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ReleaseDALC()
        {
        }

        /// <summary>
        /// Overloaded Constructor - Open DAT file
        /// </summary>
        public ReleaseDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The constructor either leaves an open file or throws. A missing file raises
            // FileNotFoundException; any other status raises IOException carrying that status.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    {
                        break;
                    }
                case BtrStatus.FileNotFound:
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
        /// Opens Release DAT file 
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,  string userId = " ", string systemId = " ")
        {
            // The status is stored in _btrStatus as well as returned, because the constructor
            // reads it from there.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 478, 486, 490, -1, 497, 505, 27, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether a Release record actually exists, using the specified key number. 
        /// If the Release record does not exist, then the specified commonObject will reflect a
        /// new blank record with the updated KeyValue (if any).
        /// </summary>
        public bool Exists(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            // Besides the answer, a hit leaves the file positioned on the found record, and Delete
            // relies on that.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a Release record, using the specified key number. If the Release record does not exist,
        /// then the specified commonObject will reflect a new blank record with the updated KeyValue (if any).
        /// </summary>
        public bool Get(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            // Any status other than NoError gives false, including errors unrelated to a missing
            // key, and the object is cleared in that case.
            bool result = (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
            return result;
        }

        /// <summary>
        /// Executes a Btrieve GetEqual (B_GET_EQ) operation on the DAT file, using the specified 
        /// key number, or if not specified, B-Tree index 0. 
        /// </summary>
        public BtrStatus GetEqual(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a Btrieve GetFirst (B_GET_FIRST) operation on the DAT file, using the specified 
        /// key number, or if not specified, B-Tree index 0. 
        /// </summary>
        public BtrStatus GetFirst(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a Btrieve GetGreater (B_GET_GT) operation on the DAT file, using the specified 
        /// key number, or if not specified, B-Tree index 0. 
        /// </summary>
        public BtrStatus GetGreater(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a Btrieve GetGreaterOrEqual (B_GET_EQ_OR_GT) operation on the DAT file, using the
        /// specified key number, or if not specified, B-Tree index 0. 
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a Btrieve GetLast (B_GET_LAST) operation on the DAT file, using the specified 
        /// key number, or if not specified, B-Tree index 0. 
        /// </summary>
        public BtrStatus GetLast(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
            
        /// <summary>
        /// Executes a Btrieve GetLess (B_GET_LT) operation on the DAT file, using the specified key 
        /// number, or if not specified, B-Tree index 0. 
        /// </summary>
        public BtrStatus GetLess(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a Btrieve GetLessOrEqual (B_GET_EQ_OR_LT) operation on the DAT file, using the 
        /// specified key number, or if not specified, B-Tree index 0. 
        /// </summary>
        public BtrStatus GetLessOrEqual(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Return a list of commonObjects.
        /// </summary>
        public List<Release> GetList(Release commonObject, short keyNumber)
        {
            // keyAllRecords is the lowest accepted value. Anything below it is rejected before the
            // file is touched.
            if (keyNumber < (int)ReleaseDalcIndex.keyAllRecords)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Release> commonObjectList = new List<Release>();
            bool processRecord = true;

            // keyAllRecords reads the whole file from GetFirst with no key. Every other key takes
            // its search value from commonObject.
            if (keyNumber == (int)ReleaseDalcIndex.keyAllRecords)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // This check sits here rather than at the top because the full listing never reads
                // commonObject, so null is allowed for keyAllRecords only.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search value comes from the record buffer, so commonObject's buffer must be
                // loaded before positioning.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // For a specific key, the loop stops at the first record whose field no longer
            // matches. This works because GetGreaterOrEqual positioned on the lowest key at or
            // above the search value, and GetNext walks that key in order, so equal values sit
            // together. Duplicate key values give one list entry each. No match, or an empty file,
            // gives an empty list.
            while ((_btrStatus == BtrStatus.NoError) && (processRecord))
            {
                using (Release recData = new Release())
                {
                    recData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch ((ReleaseDalcIndex)(keyNumber))
                    {
                        case ReleaseDalcIndex.keyAllRecords:
                            {
                                commonObjectList.Add(GetRecordData());
                                break;
                            }
                        case ReleaseDalcIndex.keyJailNum:
                            {
                                // Values are compared trimmed and upper-cased, so a record that
                                // differs only in padding or letter case still counts as a match.
                                // The field compared in each case must be the one its key orders
                                // by, otherwise the scan stops at the wrong record.
                                if (recData.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyProjectedReleaseDate:
                            {
                                if (recData.ProjectedReleaseDate.Trim().ToUpper() == commonObject.ProjectedReleaseDate.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyParolEligibleDate:
                            {
                                if (recData.ParolEligibleDate.Trim().ToUpper() == commonObject.ParolEligibleDate.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyEarlyReleaseEligibleDate:
                            {
                                if (recData.EarlyReleaseEligibleDate.Trim().ToUpper() == commonObject.EarlyReleaseEligibleDate.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyParoleGrantedDate:
                            {
                                if (recData.ParoleGrantedDate.Trim().ToUpper() == commonObject.ParoleGrantedDate.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyParoleEndDate:
                            {
                                if (recData.ParoleEndDate.Trim().ToUpper() == commonObject.ParoleEndDate.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyNextParoleHearingDate:
                            {
                                if (recData.NextParoleHearingDate.Trim().ToUpper() == commonObject.NextParoleHearingDate.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyActiveWorkReleaseY:
                            {
                                if (recData.ActiveWorkReleaseY.Trim().ToUpper() == commonObject.ActiveWorkReleaseY.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyActiveTempCustodyY:
                            {
                                if (recData.ActiveTempCustodyY.Trim().ToUpper() == commonObject.ActiveTempCustodyY.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyActiveTrusteeAllowedToLeaveY:
                            {
                                if (recData.ActiveTrusteeAllowedToLeaveY.Trim().ToUpper() == commonObject.ActiveTrusteeAllowedToLeaveY.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyActiveAnkleBraceletY:
                            {
                                if (recData.ActiveAnkleBraceletY.Trim().ToUpper() == commonObject.ActiveAnkleBraceletY.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        case ReleaseDalcIndex.keyActivePrisonAssignedHousingY:
                            {
                                if (recData.ActivePrisonAssignedHousingY.Trim().ToUpper() == commonObject.ActivePrisonAssignedHousingY.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    processRecord = false;
                                }
                                break;
                            }
                        // An unknown key number only reaches this throw after a record has been
                        // read. If the positioning call fails first, the method returns an empty
                        // list instead.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                            }
                    }
                }

                // The scan advances on the same path it was positioned on: no key for the full
                // listing, keyNumber otherwise.
                if (keyNumber == (int)ReleaseDalcIndex.keyAllRecords)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return commonObjectList;
        }

        /// <summary>
        /// Executes a Btrieve GetNext (B_GET_NEXT) operation on the DAT file, using the specified 
        /// key number, or if not specified, B-Tree index 0. 
        /// </summary>
        public BtrStatus GetNext(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            // GetNext continues from the current position, so keyNumber should be the key used to
            // establish that position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

          /// <summary>
        /// Executes a Btrieve GetPrevious (B_GET_PREVIOUS) operation on the DAT file, using the 
        /// specified key number, or if not specified, B-Tree index 0. 
        /// </summary>
        public BtrStatus GetPrevious(ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            // GetPrevious continues from the current position, so keyNumber should be the key used
            // to establish that position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a Btrieve GetDirect (B_GET_POSITION) operation.
        /// </summary>
        public BtrStatus GoToBookMark(ref Release commonObject)
        {
            // When no bookmark is set, EndOfBookmarkList is returned and commonObject is left
            // untouched. The key used is the one stored with the bookmark, not a parameter.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    // As with the other reads, a hit loads the record into the object and a miss
                    // clears it.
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
                _btrStatus = BtrStatus.EndOfBookmarkList;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Executes a Btrieve StepFirst (B_STEP_FIRST) operation.
        /// </summary>
        public BtrStatus StepFirst(ref Release commonObject)
        {
            // The step operations use no key and return records in physical order, not sorted by
            // any index.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Executes a Btrieve StepLast (B_STEP_LAST) operation.
        /// </summary>
        public BtrStatus StepLast(ref Release commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Executes a Btrieve StepNext (B_STEP_NEXT) operation.
        /// </summary>
        public BtrStatus StepNext(ref Release commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Executes a Btrieve StepPrevious (B_STEP_PREVIOUS) operation.
        /// </summary>
        public BtrStatus StepPrevious(ref Release commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #region Get Record Methods

        /// <summary>
        /// Return a record object.
        /// </summary>
        private Release GetRecordData()
        {
            Release activeRecord = new Release();
            activeRecord.tRecBuffer = _datFile.Record.ValueRaw;

            return activeRecord;
        }

        /// <summary>
        /// Executes a Btrieve GetOperation on the DAT file.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            // The buffer is loaded first because the keyed reads take their search value from it.
            // The step operations ignore keyNumber and move through the file in physical order.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual: { _btrStatus = _datFile.GetEqual(keyNumber); break; }
                case BtrOpCode.GetFirst: { _btrStatus = _datFile.GetFirst(keyNumber); break; }
                case BtrOpCode.GetGreater: { _btrStatus = _datFile.GetGreater(keyNumber); break; }
                case BtrOpCode.GetGreaterOrEqual: { _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break; }
                case BtrOpCode.GetLast: { _btrStatus = _datFile.GetLast(keyNumber); break; }
                case BtrOpCode.GetLess: { _btrStatus = _datFile.GetLess(keyNumber); break; }
                case BtrOpCode.GetLessOrEqual: { _btrStatus = _datFile.GetLessOrEqual(keyNumber); break; }
                case BtrOpCode.GetNext: { _btrStatus = _datFile.GetNext(keyNumber); break; }
                case BtrOpCode.GetPrevious: { _btrStatus = _datFile.GetPrevious(keyNumber); break; }
                case BtrOpCode.StepFirst: { _btrStatus = _datFile.StepFirst(); break; }
                case BtrOpCode.StepLast: { _btrStatus = _datFile.StepLast(); break; }
                case BtrOpCode.StepNext: { _btrStatus = _datFile.StepNext(); break; }
                case BtrOpCode.StepPrevious: { _btrStatus = _datFile.StepPrevious(); break; }
            }

            // On success the object takes the record just read. On any other status it is cleared,
            // so a caller never keeps the previous record after a failed read.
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
        #endregion Get Record Methods

        #region Record Modification Methods

        /// <summary>
        /// Checks to see if the particular Release record exists by ensuring there is a KeyValue. 
        /// If found, then the record is deleted.
        /// </summary>
        public bool Delete(Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            bool success = false;

            // Exists returns false on any status other than NoError, not only when the key is
            // missing. A read failure therefore also ends here as false, with nothing deleted.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast takes no key, so it acts on the record the Exists call above has just
                // found. Anything placed between the two that moves the file position would change
                // which record is removed.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// Inserts a record into the Release DAT file.
        /// </summary>
        public BtrStatus Insert(ref Release commonObject)
        {
            // On success the object takes the buffer as it stands after the insert; on failure it
            // keeps what was passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// If the record does not exist then it will be inserted. If the record 
        /// does exists then it will be updated.
        /// </summary>
        public bool InsertOrUpdate(Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            // Exists runs a GetEqual through commonObject. It overwrites that object's buffer with
            // the stored record on a hit, or clears it on a miss. So the values to be saved are
            // moved into a separate object before the lookup, and Update or Insert then writes
            // that object, not commonObject.
            Release tempCommonObject = new Release();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempCommonObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempCommonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Saves a record to the DAT file.  If the record exists then it will be updated.
        /// If the record does not exist then it will be inserted and a MULTI lock operation 
        /// will performed on the record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiReadWrite);
        }

        /// <summary>
        /// Saves a record to the DAT file.  If the record exists then it will be updated.
        /// If the record does not exist then it will be inserted and a SINGLE lock operation 
        /// will performed on the record.
        /// </summary>
        public BtrStatus SaveAndLockSingle(Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleReadWrite);
        }
        

        /// <summary>
        /// Updates the Release DAT file.
        /// </summary>
        public BtrStatus Update(ref Release commonObject)
        {
            // Btrieve updates the record at the current position, so a get or lock on that record
            // must come before this call. On success the object takes the buffer as it stands
            // after the update; on failure it keeps what was passed.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// If the record does not exist then insert it and lock the inserted record. 
        /// If the record does exists then update it.
        /// </summary>
        private BtrStatus Save(Release commonObject, short keyNumber = (int)ReleaseDalcIndex.keyJailNum, BtrOpCode lockType = BtrOpCode.NoOperation)
        {
            // NoOperation is accepted even though both public wrappers pass a lock type. With it,
            // an inserted record is simply left unlocked.
            if (lockType != BtrOpCode.NoOperation
                && lockType != BtrOpCode.LockSingleReadWrite
                && lockType != BtrOpCode.LockMultiReadWrite
               )
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking follows only a successful insert; an updated record is not locked
                    // here. The lock call overwrites _btrStatus, so a failed lock is what Save
                    // returns. A record held by another user surfaces as RecordLockedException
                    // rather than as a status.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleReadWrite:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockMultiReadWrite:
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
        /// Performs multi-user locking (Btrieve lock) during a Get operation.
        /// </summary>
        public bool LockMultiRecord(ref Release commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Unlike the read methods, the buffer is copied back whatever the status. A record
            // held elsewhere throws RecordLockedException; any other failure returns false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Performs single-user locking (Btrieve lock) during a Get operation.
        /// </summary>
        public bool LockSingleRecord(ref Release commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Unlike the read methods, the buffer is copied back whatever the status. A record
            // held elsewhere throws RecordLockedException; any other failure returns false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion Record Modification Methods
    }
}
