using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CrtDateADALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the CrtDateADALC class.
        /// </summary>
        public CrtDateADALC() : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the CrtDateADALC class.
        /// </summary>
        public CrtDateADALC(string datFileName,
                            string userId = " ", 
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, 
                            int cacheTimeout = -1,
                            string systemId = " "
                            )
        {
            // Any status other than Success makes construction fail, so an instance built with
            // this constructor has its file open.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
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

        /// <summary>
        /// Opens the DAT file.
        /// </summary>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ", 
            string systemId = " ")
        {
            this._btrStatus = base.OpenFile(datFileName,
                 accessMode, 
                 cacheTimeout,
                 enableTimestamp,
                 userId,
                 systemId,
                 48, 
                 56,
                 60,
                 -1,
                 67,
                 75,
                 79,
                 -1);
            // The status is also kept in _btrStatus, which the next Save reads to choose between
            // update and insert.
            return this._btrStatus;
        }

        #region Get Methods

        /// <summary>
        /// Determines if a record exists.
        /// </summary>
        public bool Exists(ref CrtDateA commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name. It overwrites commonObject with the stored record
            // on a hit, clears it on a miss, and moves the current position.
            return this.Get(ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Gets a record based on the key number specified.  Returns true if the record was found.
        /// </summary>
        public bool Get(ref CrtDateA commonObject, short keyNumber = 0)
        {
            // Any status other than Success, including errors unrelated to a missing record, is
            // reported as false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Performs a get equal operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus GetEqual(ref CrtDateA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a get first operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus GetFirst(ref CrtDateA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a get greater than operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus GetGreater(ref CrtDateA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a get greater or equal operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref CrtDateA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a get last operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus GetLast(ref CrtDateA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a get less than operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus GetLess(ref CrtDateA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a get less than or equal operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref CrtDateA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records based on the key number specified.  Stops at the first record that does not match the key values.
        /// </summary>
        public List<CrtDateA> GetList(CrtDateA commonObject, short keyNumber)
        {
            // -1 is accepted and lists every record in key 0 order without matching, so
            // commonObject may be null only in that case. A key above 2 is rejected only inside
            // the loop. If the positioning read fails, the call returns an empty list instead of
            // throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<CrtDateA> returnedList = new List<CrtDateA>();
            
            bool matchFound = true;

            // Go to the beginning of the cache
            if (keyNumber == -1)
                this._btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search values are loaded into the record buffer so that GetGreaterOrEqual
                // positions on the first record whose key is at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The scan reads in key order and ends at the first record that fails the test. Only
            // the run of matching records starting at the positioned record is returned.
            while (this._btrStatus == BtrStatus.Success && matchFound)
            {
                using (CrtDateA dataRecord = new CrtDateA())
                {
                    // dataRecord is used only for the field comparisons; the record added to the
                    // list comes from GetRecordData.
                    dataRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            returnedList.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Comparisons trim and upper-case both sides, so " ab" and "AB "
                            // match. AgencyCode and PorF restrict the match only when they are
                            // non-blank in commonObject. A mismatch on one of them ends the scan
                            // rather than skipping that record.
                            if (dataRecord.CourtDateID.Trim().ToUpper() == commonObject.CourtDateID.Trim().ToUpper())
                            {
                                if (dataRecord.AgencyCode.Trim().ToUpper() != commonObject.AgencyCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.AgencyCode.Trim()))
                                {
                                    matchFound = false;
                                }
                                else if (dataRecord.PorF.Trim().ToUpper() != commonObject.PorF.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PorF.Trim()))
                                {
                                    matchFound = false;
                                }
                                else
                                {
                                    returnedList.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                matchFound = false;
                            }
                            break;
                        case 1:
                            // Same rules as key 0, with AgencyCode required and PorF and
                            // CourtDateID optional.
                            if (dataRecord.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if (dataRecord.PorF.Trim().ToUpper() != commonObject.PorF.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PorF.Trim()))
                                {
                                    matchFound = false;
                                }
                                else if (dataRecord.CourtDateID.Trim().ToUpper() != commonObject.CourtDateID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CourtDateID.Trim()))
                                {
                                    matchFound = false;
                                }
                                else
                                {
                                    returnedList.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                matchFound = false;
                            }
                            break;
                        case 2:
                            // ModifiedDate must match as text after trimming. A blank ModifiedTime
                            // matches any time.
                            if (dataRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (dataRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    matchFound = false;
                                }
                                else
                                {
                                    returnedList.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                matchFound = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }


                }

                // Reading on with the key used for positioning keeps the order the match tests
                // rely on; -1 walks key 0.
                if (keyNumber == -1)
                    this._btrStatus = _datFile.GetNext(0);
                else
                    this._btrStatus = _datFile.GetNext(keyNumber);
            }
            return returnedList;
        }

        /// <summary>
        /// Returns the next record based on the specified key number from the DAT file.
        /// </summary>
        public BtrStatus GetNext(ref CrtDateA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the previous record based on the specified key number from the DAT file.
        /// </summary>
        public BtrStatus GetPrevious(ref CrtDateA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the record at the bookmarked position, if it exists.
        /// </summary>
        public BtrStatus GoToBookMark(ref CrtDateA commonObject)
        {
            // With no bookmark set, commonObject is left untouched and the status becomes
            // NotAnError. A following Save treats this as no current record and answers with an
            // insert.
            if (_datFile.BookmarkIsSet)
            {
                this._btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return this._btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.NotAnError;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Performs a step first operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus StepFirst(ref CrtDateA commonObject)
        {
            // Step operations take no key number, so the zero passed here is not used to choose an
            // order.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Performs a step last operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus StepLast(ref CrtDateA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Performs a step next operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus StepNext(ref CrtDateA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Performs a step previous operation.  Be sure to check the BtrStatus return value before use.
        /// </summary>
        public BtrStatus StepPrevious(ref CrtDateA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Copies the raw data of the 'current record' cached into a CrtDateA common object and returns that object.
        /// </summary>
        private CrtDateA GetRecordData()
        {
            CrtDateA foundRecord = new CrtDateA();
            foundRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return foundRecord;
        }

        /// <summary>
        /// Executes the btrieve operation specified.  Find is never used, since specifying a keyNumber simply sets its key to the active key for the cache.  
        /// This allows for GetFirst(), GetNext(), GetPrevious(), GetLast() to be used without resetting the key each time.
        /// Other operations leave the status unchanged.
        /// Be sure to check the BtrStatus return value before use.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrtDateA commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here leaves _btrStatus from the previous call. The object is
            // then filled or cleared according to that older status.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessThanOrEqual:
                    this._btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    this._btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    this._btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    this._btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    this._btrStatus = _datFile.StepPrevious();
                    break;
            }
            // A failed read clears the caller's object, so the search values it carried are lost.
            // Refill them before retrying with another operation.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }

        #endregion

        #region Insert/Update/Save/Delete Methods
        /// <summary>
        /// Deletes a record.  Performs get equal, then delete last on the cached record.
        /// </summary>
        public bool Delete(CrtDateA commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record so that DeleteLast removes that
            // record. On a miss it also clears the caller's object.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Success)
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
        /// Inserts a record.
        /// </summary>
        public BtrStatus Insert(ref CrtDateA commonObject)
        {
            // The buffer is copied back only on success, so on failure commonObject keeps the
            // caller's values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Performs a Get Equal operation to check for existence; if exist then update, else insert.
        /// </summary>
        public bool InsertOrUpdate(CrtDateA commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists replaces commonObject with the stored
            // record on a hit and clears it on a miss. The copy keeps the caller's values for the
            // write. Afterwards the caller's object holds the stored or cleared record, not what
            // was written.
            CrtDateA co = new CrtDateA();
            co.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update writes the current record, which is the one Exists has just positioned
                // on.
                return (this.Update(ref co) == BtrStatus.Success);
            }
            else
            {
                return (this.Insert(ref co) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Updates the record if the last operation succeeded, otherwise inserts it and locks it for multi-user data integrity.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CrtDateA commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockForMultiUserUpdate);
        }

        /// <summary>
        /// Updates the record if the last operation succeeded, otherwise inserts it and locks it for single-user data integrity.
        /// </summary>
        public BtrStatus SaveAndLockSingle(CrtDateA commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockForSingleUserUpdate);
        }

        /// <summary>
        /// Updates a record.  Does a straight cache-based update.
        /// </summary>
        public BtrStatus Update(ref CrtDateA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update writes over the current record, so a read that positioned on it must come
            // first on this instance.
            this._btrStatus = _datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Uses the status of the last operation to determine if there is an editable record.
        /// If there is, an update is performed. Otherwise, an insert, followed by the requested lock.
        /// </summary>
        private BtrStatus Save(CrtDateA commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotAnOperation)
        {
            // Only no lock, the single-user lock and the multi-user lock are accepted.
            // NotAnOperation inserts without locking.
            if (lockType != BtrOpCode.NotAnOperation && 
                lockType != BtrOpCode.GetEqualAndLockForSingleUserUpdate && 
                lockType != BtrOpCode.GetEqualAndLockForMultiUserUpdate)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests only on the status left by the last
            // operation on this instance, not on a lookup made here. Read the record with GetEqual
            // or a lock call just before saving. A not-found status, a failed earlier call, or
            // NotAnError from GoToBookMark all lead to an insert.
            if (this._btrStatus == BtrStatus.Success)
            {
                this._btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = _datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Success)
                {
                    switch(lockType)
                    {
                        case BtrOpCode.GetEqualAndLockForSingleUserUpdate:
                            // The lock call overwrites _btrStatus, so Save returns the status of
                            // the lock rather than that of the insert. The lock may also throw
                            // RecordLockedException after the record has already been inserted.
                            // The update path takes no lock at all.
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualAndLockForMultiUserUpdate:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return this._btrStatus;
        }
        #endregion

#region Locking Methods
        /// <summary>
        /// Performs a get equal operation and locks the RECORD for multi-user data integrity before updating.  If the data file version is less than 6.15 then the file will be locked instead.
        /// Returns true if the operation was successful.
        /// </summary>
        public bool LockMultiRecord(ref CrtDateA commonObject, short keyNumber)
        {
            // Unlike the get operations, the buffer is copied back whatever the status. On
            // failure, commonObject holds whatever the data file left in its record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held elsewhere is raised as RecordLockedException, so a false return means
            // some other failure.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (this._btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Performs a get equal operation and locks the RECORD for single-user data integrity before updating.  If the data file version is less than 6.15 then the file will be locked instead.
        /// Returns true if the operation was successful.
        /// </summary>
        public bool LockSingleRecord(ref CrtDateA commonObject, short keyNumber)
        {
            // As with the multi-user lock, the buffer is copied back whatever the status, not
            // cleared on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (this._btrStatus == BtrStatus.Success);
        }
        #endregion

    }
}
