using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System.Collections.Generic;
using System;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class MAAgencyDALC : _BaseDALC
    {
        #region Constructor
        /// <summary>
        /// Leaves the file unopened; OpenFile must succeed before any read or write.
        /// </summary>
        public MAAgencyDALC() : base() { }

        public MAAgencyDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any status other than OK throws, so an instance made with this constructor always
            // has an open file. A missing file gives FileNotFoundException; any other status is
            // reported inside the IOException message.
            switch (_btrStatus)
            {
                case BtrStatus.OK:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return (_btrStatus);
        }

        #region Get Operations

        /// <summary>
        /// Retrieves a specific record by key.  commonObject must be loaded with the search criteria.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref MAAgency commonObject, short keyNumber = 0)
        {
            // Same as Get. A hit overwrites commonObject with the stored record, and a miss clears
            // it.
            return Get(ref commonObject, keyNumber);
        }

		/// <summary>
        /// Retrieves a specific record by key.  commonObject must be loaded with the search criteria.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(ref MAAgency commonObject, short keyNumber = 0)
        {
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }

        /// <summary>
        /// Retrieves a specific record by key.  commonObject must be loaded with the search criteria.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref MAAgency commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieves the record on a given key. This method ignores any values 
        /// already in Record and keyBuffer.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref MAAgency commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Works in either key or logical record (key = -1) mode.  Use the keyBuffer and/or the current
        /// record as a starting point upon which to find the next record.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref MAAgency commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieves the record greater than or equal to the keybuffer on the given key.  When 
        /// in logical record mode (key = 'ANY'), you are limited to using spGetGreaterOrEqual(-1)
        /// to return the first record in the file (like GetFirst) or 
        /// spGetGreaterOrEqual(someKeyNumberBeingReferenced) to do a direct retrieval like GetEqual.
        /// Record.Value returns nothing.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref MAAgency commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This method ignores any values already in Record and keybuffer.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLast(ref MAAgency commonObject, short keyNumber = 0)	
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieves the record less than the keybuffer on the given key.  The Record object is refreshed
        /// to return the record found.  The key of the record found is available in the keybuffer.  When 
        /// in logical record mode (key = 'ANY'), you are limited to using spGetLess(-1)
        /// to return the first record in the file (like GetFirst).
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLess(ref MAAgency commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieves the record less than or equal to the keybuffer on the given key.  The Record object is refreshed
        /// to return the record found.  The key of the record found is available in the keybuffer.  When 
        /// in logical record mode (key = 'ANY'), you are limited to using spGetLessOrEqual(-1)
        /// to return the first record in the file (like GetFirst).
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref MAAgency commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns a list with records that match the properties of the record passed in.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<MAAgency> GetList(MAAgency commonObject, short keyNumber)
        {
            // Key -1 returns every record, read in key 0 order from the first entry, and ignores
            // commonObject, which may then be null. Keys 0 to 2 need commonObject and start at the
            // first entry greater than or equal to its key value. An empty file, or no entry at or
            // after the search value, gives an empty list.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
            List<MAAgency> commonObjectList = new List<MAAgency>();
            bool exactMatch = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The scan stops at the first record whose key field differs from the search value.
            // Entries on one key are returned in key order, so matches form one run starting at
            // the GetGreaterOrEqual position. The differing record is not added; exactMatch turns
            // false and the loop ends after the following GetNext.
            while(_btrStatus == BtrStatus.OK)
            {
                using (MAAgency buffer = new MAAgency())
                {
                    buffer.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            commonObjectList.Add(GetRecordData());
                            break;
                        case 0:
                            // Comparison ignores surrounding spaces and letter case, so a search
                            // value of " ab " matches a stored "AB". Keys 1 and 2 follow the same
                            // rule on AgencyGroupID and AgencyCustomerID.
                            if (buffer.AgencyID.Trim().ToUpper() == commonObject.AgencyID.Trim().ToUpper())
                            {
                                commonObjectList.Add(GetRecordData());
                            }
                            else exactMatch = false;
                            break;
                        case 1:
                            if (buffer.AgencyGroupID.Trim().ToUpper() == commonObject.AgencyGroupID.Trim().ToUpper())
                            {
                                commonObjectList.Add(GetRecordData());
                            }
                            else exactMatch = false;
                            break;
                        case 2:
                            if (buffer.AgencyCustomerID.Trim().ToUpper() == commonObject.AgencyCustomerID.Trim().ToUpper())
                            {
                                commonObjectList.Add(GetRecordData());
                            }
                            else exactMatch = false;
                            break;
                        // Keys above 2 are rejected here only after a first record has been read.
                        // If the starting read finds nothing, such a key returns an empty list
                        // without an exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Key -1 continues in key 0 order, matching the GetFirst(0) start above.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                if (_btrStatus == BtrStatus.OK)
                {
                    if (exactMatch == true) continue;
                }
                break;
            }
            return commonObjectList;
        }

        /// <summary>
        /// Works in either key or logical record (key = -1) mode.  Use the keyBuffer and/or the current
        /// record as a starting point upon which to find the next record.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetNext(ref MAAgency commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Works in either key or logical record (key = -1) mode.  Use the keyBuffer and/or the current
        /// record as a starting point upon which to find the previous record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref MAAgency commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieves the currently bookmarked record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref MAAgency commonObject)
        {
            // Without a bookmark, no read is made and commonObject is left unchanged. Only a
            // failed read through a set bookmark clears it.
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return (_btrStatus);
            }
            else
            {
                _btrStatus = BtrStatus.BookmarkNoPosition;
                return (_btrStatus);
            }
        }

        /// <summary>
        /// Fetches the first record in the file, regardless of the key on which it is currently positioned.
        /// This method does not use an index to retrieve the first record (Use GetFirst for indexed access).  
        /// Additionally, it returns only the first DATA record, regardless of the matching criteria designated by
        /// any secondary keys. When StepFirst returns StatusCodes.DuplicateOptionMismatch, this returned record
        /// is the first record physically stored in this file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref MAAgency commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }

        /// <summary>
        /// Fetches the last record in the file, regardless of the key on which it is currently positioned.
        /// This method does not use an index to retrieve the last record (Use GetLast for indexed access).  
        /// Additionally, it returns only the last DATA record, regardless of the matching criteria designated by
        /// any secondary keys.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepLast(ref MAAgency commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        /// <summary>
        /// Fetches next record in the file, regardless of the key on which it is currently positioned
        /// or the specific record (if any) to which DAL.CurrentRecord refers.  This method does not use
        /// an index to retrieve the next record (use GetNext for indexed access to get the next indexed record,
        /// or GetRecordNext for direct access to the next physical record). Additionally, it returns the
        /// next DATA record, regardless of the matching criteria designated by any secondary keys.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
		public BtrStatus StepNext(ref MAAgency commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        /// <summary>
        /// Fetches previous record in the file, regardless of the key on which it is currently positioned
        /// or the specific record (if any) to which DAL.CurrentRecord refers.  This method does not use
        /// an index to retrieve the previous record (use GetPrevious for indexed access to get the previous indexed record,
        /// or GetRecordPrev for direct access to the previous physical record). Additionally, it returns the
        /// previous DATA record, regardless of the matching criteria designated by any secondary keys.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref MAAgency commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

        private MAAgency GetRecordData()
        {
            MAAgency buffer = new MAAgency();
            buffer.tRecBuffer = _datFile.Record.ValueRaw;
            return buffer;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MAAgency commonObject, short keyNumber = 0)
        {
            // The caller's record goes into the file buffer first, so its key fields act as the
            // search value for the Get operations. Step operations ignore keyNumber.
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

            // On failure the caller's object is cleared, so after a miss (for example a key not
            // found) it no longer holds the search criteria it came in with.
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
        #endregion

        #region Insert, Delete, And Update

        public bool Delete(MAAgency commonObject, short keyNumber = 0)
        {
            // The lookup must run first: it positions the file on the matching record, and
            // DeleteLast acts on that position. If nothing matches, nothing is deleted and false
            // is returned. The lookup also loads the stored record into the caller's copy of
            // commonObject.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK) { return true; }
                else return false;
            }
            else return false;
        }

        public BtrStatus Insert(ref MAAgency commonObject)
        {
            // The stored form is copied back only on success. On failure commonObject keeps the
            // values the caller passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Determines if the record exists in the DAT file.  If it does then the record
        /// will be updated.  Otherwise, the record will be inserted.
        /// </summary>
        /// <param name="commonObject">the record to compare/update/insert</param>
        /// <param name="keyNumber">the key to use in detemining whether to update or insert</param>
        /// <returns></returns>
        public bool InsertOrUpdate(MAAgency commonObject, short keyNumber = 0)
        {
            // The values to write are taken into a separate object before Exists runs, because
            // Exists takes commonObject by ref and replaces its buffer with the stored record on a
            // hit, or clears it on a miss.
            MAAgency deepCopy = new MAAgency();
            deepCopy.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref deepCopy) == BtrStatus.OK;
            }
            else
            {
                return Insert(ref deepCopy) == BtrStatus.OK;
            }
        }

        /// <summary>
        /// Saves the data to the associated dat file.  Note, NO index validation are done.  Use InsertOrLockMulti
        /// or InsertOrLockSingle instead if the record needs to be updated.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(MAAgency commonObject, short keyNumber = 0)
        {
            // Locks through Read_KeyValuePlusPositionNoWait, which LockMultiRecord uses.
            return (Save(commonObject, keyNumber, BtrOpCode.Read_KeyValuePlusPositionNoWait));
        }

        /// <summary>
        /// Saves the data to the associated dat file.  Note, NO index validation are done.  Use InsertOrLockMulti
        /// or InsertOrLockSingle instead if the record needs to be updated.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(MAAgency commonObject, short keyNumber = 0)
        {
            // Locks through ReadKeyValueNoWait, which LockSingleRecord uses.
            return (Save(commonObject, keyNumber, BtrOpCode.ReadKeyValueNoWait));
        }

        public BtrStatus Update(ref MAAgency commonObject)
        {
            // As with Insert, commonObject is refreshed from the file buffer only when the update
            // succeeds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status left by the previous call on this instance, not
        /// from a fresh lookup. If the last read on this instance returned OK, the record is
        /// updated in place; any other status leads to an insert. Callers therefore position on the
        /// record (for example with GetEqual) immediately before saving.
        /// </summary>
        private BtrStatus Save(MAAgency commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only the two no-wait lock codes or None are accepted. None saves without taking a
            // lock.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.ReadKeyValueNoWait &&
                lockType != BtrOpCode.Read_KeyValuePlusPositionNoWait) { throw new ArgumentOutOfRangeException("lockType"); }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);	
            }
            else
            {
                // The lock is taken only after a successful insert; the update path returns
                // without locking. The lock call overwrites _btrStatus, so the status returned
                // here is the lock's status, and a RecordLockedException from it reaches the
                // caller.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.ReadKeyValueNoWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Read_KeyValuePlusPositionNoWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #region Locking methods

        /// <summary>
        /// Locks a record by setting the _datFile.Record object and then performing a
        /// GetEqual with lock using Read_KeyValuePlusPositionNoWait mode.
        /// <para>
        /// Does not track lock mode.  Use LockSingle, LockMulti, or GetFirstLocked, GetLastLocked,
        /// GetPreviousLocked, or GetNextLocked instead or in addition to this method.
        ///
        /// </para>
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">the key to use when locking the record</param>
        /// <returns>True if the record was locked, False if it was not</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockMultiRecord(ref MAAgency commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The buffer is copied back whatever the outcome. A lock held elsewhere raises
            // RecordLockedException; other failures return false.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return _btrStatus == BtrStatus.OK;
        }

        /// <summary>
        /// Locks a record by setting the _datFile.Record object and then performing a  
        /// GetEqual with lock using ReadKeyValueNoWait mode.  
        /// <para>
        /// Does not track lock mode.  Use LockSingle, LockMulti, or GetFirstLocked, GetLastLocked,
        /// GetPreviousLocked, or GetNextLocked instead or in addition to this method.
        /// </para>
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">the key to use when locking the record</param>
        /// <returns>True if the record was locked, False if it was not</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockSingleRecord(ref MAAgency commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The buffer is copied back whatever the outcome. A lock held elsewhere raises
            // RecordLockedException; other failures return false.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return _btrStatus == BtrStatus.OK;
        }

        #endregion
        #endregion
    }
}
