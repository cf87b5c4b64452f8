using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Reads and writes N5_5A records in one open file. Every operation stores its result in
    /// _btrStatus, and later calls, Save in particular, read that value.
    /// </summary>
    public class N5_5ADALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing; OpenFile must succeed before any record operation is used.
        /// </summary>
        public N5_5ADALC()
        {
        }
        public N5_5ADALC(string datFileName, string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.OpenForRead,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // Any status other than Ok throws, so a constructed instance always has its file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // FileNotFound maps to FileNotFoundException; every other failure becomes an
            // IOException that carries the status name.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.OpenForRead,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The status is also kept in _btrStatus, so callers that ignore the return value can
            // still read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 278, 286, 290, -1, 297, 305, 309, -1);
            return _btrStatus;
        }

        #region  *** Exists and Get Methods ***

        /// <summary>
        /// Verify that a record matching the key used is present in the file.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing the search criteria.
        /// </param>
        /// <param name="keyNumber">
        /// Key to use for search.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// True if matching record exists; false otherwise.
        /// </returns>
        public bool Exists(ref N5_5A commonObject,
            short keyNumber = 0)
        {
            // Because the object is passed by ref, a hit replaces the caller's criteria with the
            // stored record and a miss clears it.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find a record matching the key used and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing the search criteria; returns matching record data.  
        /// </param>
        /// <param name="keyNumber">
        /// Key to use for search.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// True if matching record exists; false otherwise.
        /// </returns>
        public bool Get(ref N5_5A commonObject,
            short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Find the first matching, record and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing the search criteria; returns matching record data.  
        /// </param>
        /// <param name="keyNumber">
        /// Key to use for search.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus GetEqual(ref N5_5A commonObject,
                            short keyNumber = 0)
        {
            // With duplicate keys this returns the first record in key order whose key equals the
            // criteria.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find the first record in key order and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object to contain returned sorted matching record data.  
        /// </param>
        /// <param name="keyNumber">
        /// Key to use for search.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus GetFirst(ref N5_5A commonObject,
                            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find the first record with a key greater than the search criteria and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing the search criteria; returns matching record data.  
        /// </param>
        /// <param name="keyNumber">
        /// Key to use for search.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus GetGreater(ref N5_5A commonObject,
                            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find the first record with a key greater than or equal to the search criteria and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing the search criteria; returns matching record data.  
        /// </param>
        /// <param name="keyNumber">
        /// Key to use for search.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref N5_5A commonObject,
                                     short keyNumber = 0)
        {
            // Maps to GetNotLess, the same operation that GetList uses to find its start position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNotLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find the last record in key order and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing the search criteria; returns matching record data.  
        /// </param>
        /// <param name="keyNumber">
        /// Key to use for search.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus GetLast(ref N5_5A commonObject,
                            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find the last record with a key less than the search criteria and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing the search criteria; returns matching record data.  
        /// </param>
        /// <param name="keyNumber">
        /// Key to use for search.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus GetLess(ref N5_5A commonObject,
                            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref N5_5A commonObject,
                            short keyNumber = 0)
        {
            // Maps to GetEqualOrLess: the last record whose key is less than or equal to the
            // criteria.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqualOrLess, ref commonObject, keyNumber);
        }

        public List<N5_5A> GetList(N5_5A commonObject, short keyNumber)
        {
            // Values below -1 throw at once; other unsupported keys are caught inside the loop.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<N5_5A> recs = new List<N5_5A>();
            bool bMatches = true;

            // -1 lists the whole file in key 0 order from its first record and ignores
            // commonObject, which may then be null. Any other key starts at the first record whose
            // key is greater than or equal to the criteria in commonObject.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Only a keyed search needs the criteria object, which is why the check sits
                // inside this branch.
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The criteria buffer positions the start of the scan.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop ends at the first record that fails any test, not only at end of file. The
            // result is the unbroken run of matches from the start position in key order. Example:
            // criteria state "OH" with every other field blank returns records from the first "OH"
            // key until the state changes.
            while (_btrStatus == BtrStatus.Ok && bMatches)
            {
                using (N5_5A tblData = new N5_5A())
                {
                    // by default, all returned as a match
                    bMatches = true;
                    // Snapshot of the current record, used only for comparing against the
                    // criteria.
                    tblData.tRecBuffer = _datFile.Record.ValueRaw;

                    // Key numbers other than -1 and 0 are rejected only here, inside the loop. A
                    // search that finds no first record therefore returns an empty list instead of
                    // throwing.
                    switch(keyNumber)
                    {
                        // return all records in file
                        case -1:
                        {
                            recs.Add(this.GetRecordData());
                        }
                        break;
                        // return matching records; blank criteria match any value
                        case 0:
                        {
                            // state
                            if (tblData.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                // dept fdid
                                if (tblData.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() 
                                    && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                                {
                                    bMatches = false;
                                }
                                else
                                {
                                    // incident number
                                    if (tblData.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                                    {
                                        bMatches = false;
                                    }
                                    else
                                    {
                                        // exposure
                                        if (tblData.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
                                        {
                                            bMatches = false;
                                        }
                                        else
                                        {
                                            // id
                                            if (tblData.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()
                                                && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                            {
                                                bMatches = false;
                                            }
                                            else
                                            {
                                                recs.Add(this.GetRecordData());
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bMatches = false;
                            }
                        }
                        break;
                        // invalid key number
                        default: 
                        { 
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }   
                    }
                }
                // next record in key
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recs;
        }
        /// <summary>
        /// Continues from the current record in the order of keyNumber. That key should match the
        /// one used to position the file.
        /// </summary>
        public BtrStatus GetNext(ref N5_5A commonObject,
                            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find the previous record in key order and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing the search criteria; returns matching record data.  
        /// </param>
        /// <param name="keyNumber">
        /// Key to use for search.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus GetPrevious(ref N5_5A commonObject,
                            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        public BtrStatus GoToBookMark(ref N5_5A commonObject)
        {
            // Without a bookmark, InvalidPOSBlock is returned and commonObject is left as passed
            // in.
            if (_datFile.BookmarkIsSet)
            {   // get the record by its position
                // Fetches by the stored position under the key saved with the bookmark, so later
                // GetNext or GetPrevious calls continue in that key's order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {   // get data couldn't find it; clear the record
                    // Unlike the no-bookmark case, a failed fetch here clears the caller's object.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPOSBlock;
                return _btrStatus;
            }
        }
        /// <summary>
        /// Step to the first physical record and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object that returns the record data.  
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus StepFirst(ref N5_5A commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Step to the last physical record and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object that returns the record data.  
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus StepLast(ref N5_5A commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Step to the next physical record and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object that returns the record data.  
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus StepNext(ref N5_5A commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Step to the previous physical record and return the information in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object that returns the record data.  
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus StepPrevious(ref N5_5A commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private N5_5A GetRecordData()
        {
            N5_5A tblData = new N5_5A();
            tblData.tRecBuffer = _datFile.Record.ValueRaw;
            return tblData;
        }
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
                            ref N5_5A commonObject,
                            short keyNumber = 0)
        {
            // The key fields in this buffer are the search criteria for the keyed operations, so
            // they must be loaded before the call. The Step operations ignore both the buffer and
            // keyNumber and move in physical order.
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
                case BtrOpCode.GetNotLess:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetEqualOrLess:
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


            // On any failure the object is cleared, so a caller never mistakes its own search
            // criteria for a returned record.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {   // get data couldn't find it; clear the record
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion

        #region  *** Delete Method ***

        /// <summary>
        /// Delete a found record.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing unique criteria to locate the record for deletion.
        /// </param>
        /// <param name="keyNumber">
        /// Key to use to locate the record for deletion.  
        /// See Constants.KEY_N5_5A_xxx for valid values.
        /// </param>
        /// <returns>
        /// True if successfully deleted; false otherwise.
        /// </returns>
        public bool Delete(N5_5A commonObject,
            short keyNumber = 0)
        {
            // Exists both checks for the record and makes it current, so the delete acts on the
            // record just matched. Without this lookup the delete would hit whatever record the
            // last operation left current.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {   //  Successful Delete
                    return true;
                }
                else
                {   //  Failed to Delete
                    return false;
                }
            }
            else
            {   //  Didn't Find a matching record
                return false;
            }
        }

        #endregion

        #region *** Insert Methods ***

        public BtrStatus Insert(ref N5_5A commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On success the buffer is copied back so the caller holds the record as stored.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion  End of Insert Methods

        public bool InsertOrUpdate(N5_5A commonObject, short keyNumber = 0)
        {
            // The copy must be taken before Exists, because Exists overwrites commonObject with
            // the stored record on a hit and clears it on a miss. The copy keeps the caller's data
            // for the write.
            N5_5A tempObject = new N5_5A();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            // A hit also leaves the found record current, which Update relies on; a miss falls
            // through to a plain insert.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.Ok);
            }
        }
        #region *** SaveAndLock Methods ***

        public BtrStatus SaveAndLockMulti(N5_5A commonObject, short keyNumber = 0)
        {
            // Like SaveAndLockSingle, this only locks when Save inserts a new record.
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(N5_5A commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }
        #endregion

        #region  *** Update Method ***

        /// <summary>
        /// Update the current record with the data in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">
        /// Data object containing the record data to write.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus">BtrStatus</see> result of database operation.
        /// </returns>
        public BtrStatus Update(ref N5_5A commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes over the current record, so a read or lock of the same record must come
            // first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion  End of Update Methods

        /// <summary>
        /// Chooses update or insert from the status left in _btrStatus by the previous call on this
        /// instance, not from any lookup of its own. A successful Get, GetEqual or lock of the same
        /// record must come directly before; after a failed lookup the data is inserted as a new
        /// record.
        /// </summary>
        private BtrStatus Save(N5_5A commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Allowed values are Unknown (no lock), LockSingle and LockMulti; anything else throws
            // before the record buffer is touched.
            if (lockType != BtrOpCode.Unknown && 
                   (lockType != BtrOpCode.LockSingle) &&
                   (lockType != BtrOpCode.LockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok)
            {   // do the update
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {   // try to save it as a new record
                _btrStatus = _datFile.InsertRecord();
                // Only a freshly inserted record is locked here; the update path keeps whatever
                // lock the earlier read took. With lockType Unknown the insert is left unlocked.
                if (_btrStatus == BtrStatus.Ok)
                {
                    // lock the record
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;

        }

        #region *** Locking Methods ***
        public bool LockMultiRecord(ref N5_5A commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure the caller gets
            // whatever the record buffer holds.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held elsewhere raises RecordLockedException instead of returning false;
            // false means some other failure.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }

        public bool LockSingleRecord(ref N5_5A commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held elsewhere raises RecordLockedException instead of returning false;
            // false means some other failure.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
