/*
 * Reads and writes IbrLvl1 records in a keyed DAT file through the _datFile handle inherited from
 * _BaseDALC. Nearly every call moves data through the one shared buffer _datFile.Record.ValueRaw:
 * the caller's tRecBuffer is loaded as key or data, the file operation runs, and on success the
 * buffer is copied back into the caller's object. Each call's outcome is kept in _btrStatus, which
 * Save later reads to choose between update and insert, so the order of calls matters. A file must
 * be opened, by the filename constructor or OpenFile, before any read or write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class IbrLvl1DALC : _BaseDALC
    {
        /// <summary>
        /// Key numbers passed to the file: ORI_Inc is 0, IncidentDateHour is 1 and
        /// ORI_IncidentDateHour is 2. Most methods default to key 0, and GetList accepts only these
        /// three or -1.
        /// </summary>
        private enum IbrLvl1Keys : short { ORI_Inc, IncidentDateHour, ORI_IncidentDateHour }
        // ******************************************************************
        // Constructors

        public IbrLvl1DALC()
            : base()
        { }

        // ------------------------------------------------------------------
        public IbrLvl1DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            //Open the actual file...
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Turns the open status into exceptions, so a constructed instance always has an open
            // file. A missing file gives FileNotFoundException carrying the path, and any other
            // non-success status gives IOException with the status name in the message.
            switch(_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }


        // ******************************************************************
        // Part of Public API

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the base overload with eight extra -1 arguments and keeps its status in
            // _btrStatus, so the Save methods see the open result if they are called next.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        // ------------------------------------------------------------------
        #region Part Of Public API - GetExact, GetFirst, GetList, GetMoveNext, GetMovePrevious, StepFirst, StepNext, StepLast, and StepPrevious


        public bool Exists(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            // Gives the same result as Get and has the same side effect: commonObject is
            // overwritten with the found record, or cleared when none matches.
            return Get(ref commonObject, keyNumber);
        }

        // ------------------------------------------------------------------
        public bool Get(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            // Reduces the status to a bool, so the reason for a failed lookup is only available
            // afterwards from _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        // ------------------------------------------------------------------
        public BtrStatus GetEqual(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        // ------------------------------------------------------------------
        public BtrStatus GetFirst(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        // ------------------------------------------------------------------
        public BtrStatus GetGreater(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        // ------------------------------------------------------------------
        public BtrStatus GetGreaterOrEqual(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        // ------------------------------------------------------------------
        public BtrStatus GetLast(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        // ------------------------------------------------------------------
        public BtrStatus GetLess(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        // ------------------------------------------------------------------
        public BtrStatus GetLessOrEqual(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        // ------------------------------------------------------------------
        public List<IbrLvl1> GetList(IbrLvl1 commonObject, short keyNumber)
        {
            // -1 means every record in key 0 order; anything below -1 is rejected before the file
            // is touched.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<IbrLvl1> retValue = new List<IbrLvl1>();
            // Goes false at the first record outside the requested range, which ends the loop even
            // though more records may follow in key order.
            bool compareRecord = true;

            //-1 equals all records...
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                // Only keyed searches need commonObject, since its buffer supplies the start key;
                // the -1 path never reads it.
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record whose key is greater than or equal to the caller's
                // key, so a partly filled key starts the scan at the lowest matching entry.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.Success) && (compareRecord))
            {
                // tempRecord is only used to read fields for comparison and is disposed at the end
                // of each pass; the list gets separate objects built by GetRecordData.
                using (IbrLvl1 tempRecord = new IbrLvl1())
                {
                    tempRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    // A key number of 3 or more reaches the default case and throws only once a
                    // first record has been read; if the initial positioning fails, the loop never
                    // runs and an empty list comes back.
                    switch (keyNumber)
                    {
                        case -1:
                            retValue.Add(GetRecordData());
                            break;

                        case (short)IbrLvl1Keys.ORI_Inc:
                            // Fields are compared after Trim and ToUpper, so " ab01" matches
                            // "AB01". The scan stops at the first record from a different ORI.
                            if (tempRecord.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper())
                            {
                                // A blank IncidentNumber in commonObject accepts every incident of
                                // that ORI; a non-blank one stops at the first different incident.
                                // The inner break leaves the switch without adding the record.
                                if ((tempRecord.IncidentNumber.Trim().ToUpper() != commonObject.IncidentNumber.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.IncidentNumber.Trim())))
                                {
                                    compareRecord = false;
                                    break;
                                }

                                retValue.Add(GetRecordData());
                            }
                            else
                            {
                                compareRecord = false;
                            }
                            break;

                        case (short)IbrLvl1Keys.IncidentDateHour:
                            // The date-hour key has no wildcard, so an empty IncidentDateHour only
                            // collects records whose value is also blank after trimming.
                            if (tempRecord.IncidentDateHour.Trim().ToUpper() == commonObject.IncidentDateHour.Trim().ToUpper())
                            {
                                retValue.Add(GetRecordData());
                            }
                            else
                            {
                                compareRecord = false;
                            }
                            break;

                        case (short)IbrLvl1Keys.ORI_IncidentDateHour:
                            if (tempRecord.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper())
                            {
                                // As with the incident number, a blank IncidentDateHour accepts
                                // all records of the ORI, while a given value stops at the first
                                // record with another date-hour.
                                if ((tempRecord.IncidentDateHour.Trim().ToUpper() != commonObject.IncidentDateHour.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.IncidentDateHour.Trim())))
                                {
                                    compareRecord = false;
                                    break;
                                }

                                retValue.Add(GetRecordData());

                            }
                            else
                            {
                                compareRecord = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances on the same key used to position, so matching records come back in that
                // key's order; -1 walks key 0.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return retValue;
        }

        // ------------------------------------------------------------------
        public BtrStatus GetNext(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        // ------------------------------------------------------------------
        public BtrStatus GetPrevious(ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        // ------------------------------------------------------------------
        /// <summary>
        /// 
        /// This method moves to the bookmarked position, then reads the record at that position.
        /// This method requires one parameter.
        /// 
        /// [commonObject] Type: "IbrLvl1"
        /// 
        /// The results of the method call are returned in the variable [commonObject].
        /// 
        /// If the operation is not successful, the record in the variable is cleared.
        /// 
        /// 
        /// </summary>
        public BtrStatus GoToBookMark(ref IbrLvl1 commonObject)
        {
            // With no bookmark set, commonObject is left untouched and the fixed
            // InvalidRecordAddress status is returned instead of a file status.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the record at the stored bookmark address using the key recorded with it,
                // so later GetNext or GetPrevious calls continue along that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);       //BtrOpGetDirect
                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return _btrStatus;
        }

        // ------------------------------------------------------------------
        public BtrStatus StepFirst(ref IbrLvl1 commonObject)
        {
            // The key number 0 passed by the Step methods is never read, because the extended
            // branches below take no key; these walk records in the file's own order.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstExtended, ref commonObject, 0);
        }

        // ------------------------------------------------------------------
        public BtrStatus StepLast(ref IbrLvl1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLastExtended, ref commonObject, 0);
        }

        // ------------------------------------------------------------------
        public BtrStatus StepNext(ref IbrLvl1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextExtended, ref commonObject, 0);
        }

        // ------------------------------------------------------------------
        public BtrStatus StepPrevious(ref IbrLvl1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousExtended, ref commonObject, 0);
        }


        #endregion
        // ------------------------------------------------------------------
        private IbrLvl1 GetRecordData()
        {
            // Builds a fresh object from the current buffer, so each list entry holds the record
            // read on that pass of GetList's loop.
            IbrLvl1 retValue = new IbrLvl1();
            retValue.tRecBuffer = _datFile.Record.ValueRaw;
            return retValue;
        }



        // ------------------------------------------------------------------
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            // The caller's buffer is loaded before every operation because the keyed reads take
            // their search key from it; for First, Last and the Step calls it only fills the
            // buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Every public caller passes one of the opcodes handled here; the key number matters
            // only to the non-extended cases.
            switch(operation)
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
                case BtrOpCode.GetFirstExtended:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.GetLastExtended:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.GetNextExtended:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.GetPreviousExtended:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On failure the caller's object is cleared rather than kept, so after a failed
            // GetEqual the original search values are gone from commonObject.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }
        #region Part Of Public API - Save Methods


        /// <summary>
        /// 
        /// This method deletes the corresponding data record.  This method requires one parameter.
        /// 
        /// [commonObject] Type: "IbrLvl1"
        /// 
        /// Returns a value of type "System.Boolean" which indicates whether or not the operation was
        /// successful.
        /// 
        /// [returnValue] Type: "System.Boolean"
        /// 
        /// If the operation is not successful, "false" is returned in the variable.  It is
        /// important that the user of this method read and respond to any exceptions that may occur.
        /// </summary>
        public bool Delete(IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            // DeleteLast runs only after the keyed lookup succeeds; an unmatched key returns false
            // without a delete attempt, and _btrStatus then holds the lookup's status.
            if (Exists(ref commonObject, keyNumber))
            {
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

            return false;
        }

        // ------------------------------------------------------------------
        public BtrStatus Insert(ref IbrLvl1 commonObject)
        {
            // Inserts exactly what is in the caller's buffer; no existence check is done here.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // On success the buffer is read back into commonObject; on failure commonObject keeps
            // what the caller passed in.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        // ------------------------------------------------------------------
        /// <summary>
        /// 
        /// This method inserts the data record if there is no existing record.  If the data
        /// record already exists, then it is updated.  This method requires 2 parameters.
        /// 
        /// [commonObject]      Type: "IbrLvl1"
        /// [keyNumber]         Type: "System.Int16"
        /// 
        /// Returns a value of type "System.Boolean" which indicates whether or not the operation was
        /// successful.
        /// 
        /// [returnValue] Type: "System.Boolean"
        /// 
        /// If the operation is not successful, "false" is returned in the variable.  It is
        /// important that the user of this method read and respond to any exceptions that may occur.
        /// 
        /// </summary>
        public bool InsertOrUpdate(IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            // tempData takes the caller's record before Exists runs, because Exists writes the
            // stored record into commonObject or clears it. Update and Insert then work from
            // tempData.
            IbrLvl1 tempData = new IbrLvl1();
            tempData.tRecBuffer = commonObject.tRecBuffer;

            // The existence test runs on the chosen key, so a record is updated when another
            // record with the same key values is present; otherwise a new one is inserted.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempData) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref tempData) == BtrStatus.Success);
            }
        }

        // ------------------------------------------------------------------
        public BtrStatus SaveAndLockMulti(IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            // Passes the multi-lock opcode, so a newly inserted record is locked with
            // LockMultiRecord; an updated one is not locked.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithMultiLock);
        }

        // ------------------------------------------------------------------
        /// <summary>
        /// 
        /// This method updates the data record if the last operation was successful.
        /// Otherwise the record is inserted, then locked.  This method
        /// requires 2 parameters.
        /// 
        /// [commonObject]      Type: "IbrLvl1"
        /// [keyNumber]         Type: "System.Int16"
        /// 
        /// Returns a value of type "BtrStatus" which indicates whether or not the operation was
        /// successful.
        /// 
        /// [returnValue] Type: "BtrStatus"
        /// 
        /// If the operation is not successful, "!= Success" is returned in the variable.  It is
        /// important that the user of this method read and respond to any exceptions that may occur.
        /// 
        /// </summary>
        public BtrStatus SaveAndLockSingle(IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithSingleLock);
        }

        // ------------------------------------------------------------------
        public BtrStatus Update(ref IbrLvl1 commonObject)
        {
            // Updates from the caller's buffer; the -1 argument is passed unchanged to
            // UpdateRecord.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            // As with Insert, commonObject is refreshed from the buffer only when the update
            // succeeds.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        // ------------------------------------------------------------------
        private BtrStatus Save(IbrLvl1 commonObject, short keyNumber = (short)IbrLvl1Keys.ORI_Inc, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Unknown is accepted and means insert or update with no lock afterwards; any opcode
            // other than the two lock kinds is rejected.
            if ((lockType != BtrOpCode.Unknown) && (lockType != BtrOpCode.InsertOrUpdateWithMultiLock) && (lockType != BtrOpCode.InsertOrUpdateWithSingleLock))
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Branches on the status left by the previous call on this instance. For example, a
            // successful GetEqual leads to an update; a failed one, or a fresh open that failed,
            // leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // The lock is taken only after a successful insert. The lock call overwrites
                // _btrStatus, so Save then returns the lock status, and a record already locked
                // elsewhere raises RecordLockedException from here.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateWithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.InsertOrUpdateWithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        // ------------------------------------------------------------------
        public bool LockMultiRecord(ref IbrLvl1 commonObject, short keyNumber)
        {
            // The lock uses the caller's buffer as its key, and the buffer is written back to
            // commonObject whatever the status, so the caller's object is changed even when the
            // lock fails or throws.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //Check to see if the record was locked...
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return (_btrStatus == BtrStatus.Success);

        }
        /// <summary>
        /// Same flow as LockMultiRecord, using the single-record lock call. RecordWasLocked is
        /// checked first, so a lock held elsewhere raises RecordLockedException; only otherwise is
        /// the status reduced to a bool.
        /// </summary>
        public bool LockSingleRecord(ref IbrLvl1 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //Check to see if the record was locked...
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return (_btrStatus == BtrStatus.Success);

        }

        #endregion

    }
}
