/*
 * Wraps a Btrieve-style file of PcrAssmt records that is opened through the base class. It offers
 * keyed and physical-order reads, a filtered list read, and insert, update, delete and lock calls.
 * Data moves through one shared record buffer: a call copies the object's tRecBuffer into
 * _datFile.Record, runs a file operation, then copies the buffer back on success or clears the
 * object on failure. Every call stores its result in the shared _btrStatus, and Save picks update
 * or insert from whatever status the previous call left there, so call order matters. Reads also
 * set the position that later GetNext and GetPrevious calls continue from.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System.Collections.Generic;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Keeps no state of its own; the open file (_datFile) and the last status (_btrStatus) come
    /// from _BaseDALC and are shared by every method below.
    /// </summary>
    public class PcrAssmtDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Opens no file, so OpenFile must be called before the read and write methods, which all
        /// work through _datFile.
        /// </summary>
        public PcrAssmtDALC() : base() {}

        /// <summary>
        /// Opens the file at once and turns any failure into an exception, so a constructed
        /// instance never holds a failed open.
        /// </summary>
        public PcrAssmtDALC(string datFileName, string userId = " ", bool enableTimestamp = true,  BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                // A missing file gets its own exception type so callers can tell it apart from
                // other open errors, whose status goes into the IOException message.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
         
        /// <summary>
        /// Passes the base overload the caller's options plus a fixed list of numeric arguments for
        /// this record type. It keeps the result in _btrStatus as well as returning it, so Save and
        /// the list read can see it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                                  38, 
                                  46,
                                  50, 
                                  -1,
                                  57, 
                                  65,
                                  69, 
                                  -1);

            return _btrStatus;
        }

        #endregion
        #region Primary Key Get Methods

        /// <summary>
        /// Get the specified record
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            // Behaves exactly like Get, so it has the same side effect: on a hit commonObject
            // holds the stored record, and on a miss its record is cleared.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the specified record
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Success maps to false: not found, locked and I/O errors alike.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Get the specified record
        /// </summary>
        /// <returns></returns>
        public BtrStatus GetEqual(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            // The key fields already set in commonObject act as the match value for the chosen
            // key; the other fields do not matter for the lookup.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record
        /// </summary>
        /// <returns></returns>
        public BtrStatus GetFirst(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the next record greater than the match value
        /// </summary>
        /// <returns></returns>
        public BtrStatus GetGreater(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the next record greater than or equal to the match value
        /// </summary>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the last record for the specified key
        /// </summary>
        /// <returns></returns>
        public BtrStatus GetLast(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the next record less than the match value
        /// </summary>
        /// <returns></returns>
        public BtrStatus GetLess(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {            
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the next record less than or equal to the match value
        /// </summary>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region Get List Methods

        /// <summary>
        /// Get the list of records based on the numeric keyNumber specified.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<PcrAssmt> GetList(PcrAssmt commonObject, Int16 keyNumber)
        {
            // A key of -1 means every record in key-0 order; anything below -1 is rejected before
            // the file is touched.
            if (keyNumber < -1)
                { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<PcrAssmt> foundList = new List<PcrAssmt>();
            bool compareSuccessful = true;

            // On this path commonObject is never read, so it may be null.
            if (keyNumber == -1)
                { _btrStatus= _datFile.GetFirst(0); }
            else
            {
                if (commonObject == null)
                    { throw new ArgumentNullException("commonObject"); }
                // The caller's fields become the start value, and GetGreaterOrEqual positions on
                // the first record at or after them in the chosen key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends when a read fails (end of file or any other status) or when a record no longer
            // matches the caller's fields.
            while (_btrStatus == BtrStatus.Success)
            {
                // This object is used only for comparison and is disposed at the end of the block.
                // Matches are added as fresh objects from GetRecordData, which the caller then
                // owns.
                using (PcrAssmt currentDataObject = new PcrAssmt())
                {
                    currentDataObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            foundList.Add(GetRecordData());
                            break;
                        
                        case 0:
                            // Comparison is trimmed and case-insensitive: pcrNum "ab1 " matches
                            // stored "AB1". A blank seq in commonObject matches any seq, so every
                            // record with that pcrNum is returned in key order.
                            if (currentDataObject.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper())
                            {
                                // This break leaves only the switch; the mismatch flag then ends
                                // the while loop after the next read. The non-matching record is
                                // not added.
                                if (currentDataObject.seq.Trim().ToUpper() != commonObject.seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.seq.Trim()))
                                    { compareSuccessful = false; break; }

                                foundList.Add(GetRecordData());
                            }
                            else
                                { compareSuccessful = false; }
                            break;

                        case 1:
                            if (currentDataObject.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper())
                            {
                                // For key 1, takenDate and takenTime are each checked only when
                                // the caller gave a non-blank value. For example, pcrNum "P1" with
                                // a blank date returns all "P1" records however they were taken.
                                if (currentDataObject.takenDate.Trim().ToUpper() != commonObject.takenDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.takenDate.Trim()))
                                    { compareSuccessful = false; break; }
                                if (currentDataObject.takenTime.Trim().ToUpper() != commonObject.takenTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.takenTime.Trim()))
                                    { compareSuccessful = false; break; }

                                foundList.Add(GetRecordData());
                            }
                            else 
                                { compareSuccessful = false; }
                            break;
                        // Reached only once a record has been read. If the first GetGreaterOrEqual
                        // fails, an unsupported key returns an empty list instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Reading continues in the same key the walk started on, so the list comes back in
                // that key's order.
                if (keyNumber == -1)
                    { _btrStatus = _datFile.GetNext(0); }
                else
                    { _btrStatus = _datFile.GetNext(keyNumber); }

                // The mismatch check runs after the next read, so _btrStatus ends as Success
                // whenever the walk stopped on a mismatch. It ends as a non-success status when
                // the file ran out.
                if(_btrStatus == BtrStatus.Success)
                    if (compareSuccessful == false)
                        { break; }
            }

            return foundList;
        }

        #endregion

        #region Other Get Methods

        /// <summary>
        /// Get the next record from the current position
        /// </summary>
        /// <returns></returns>
        public BtrStatus GetNext(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the previous record in the passed index
        /// </summary>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the bookmark position.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref PcrAssmt commonObject)
        {
            // The bookmark state belongs to _datFile, so it is whatever was last set on that file
            // through this or any other caller of it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                    { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else
                    { commonObject.tClearRec(); }
                return _btrStatus;
            }
            // With no bookmark, FieldOutOfRange is returned and commonObject is left untouched,
            // unlike a failed read, which clears it.
            _btrStatus = BtrStatus.FieldOutOfRange;
            return _btrStatus;
        }
        
        /// <summary>
        /// Get the first record in the physical database
        /// </summary>
        /// <returns></returns>
        public BtrStatus StepFirst(ref PcrAssmt commonObject)
        {
            // Step calls pass no key number, so the default keyNumber in
            // ExecuteBtrieveGetOperation goes unused.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Get the last record in the physical database
        /// </summary>
        /// <returns></returns>
        public BtrStatus StepLast(ref PcrAssmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Get the next record in the physical database
        /// </summary>
        /// <returns></returns>
        public BtrStatus StepNext(ref PcrAssmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Get the previous record in the physical database
        /// </summary>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref PcrAssmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Record Parsing
        /// <summary>
        /// Builds a new object from the buffer the last successful read left in _datFile.Record.
        /// </summary>
        private PcrAssmt GetRecordData()
        {
            PcrAssmt recordData = new PcrAssmt();
            recordData.tRecBuffer = _datFile.Record.ValueRaw;
            return recordData;
        }

        /// <summary>
        /// Shared path for every single-record read, so all of them fill commonObject on success
        /// and clear it on failure.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            // The buffer goes in first because the keyed reads take their match value from it.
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


            // Clearing on failure keeps a stale record from being mistaken for a result; callers
            // must check the returned status, not the object's fields.
            if (_btrStatus == BtrStatus.Success)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else 
                { commonObject.tClearRec(); }

            return _btrStatus;
        }
        #endregion

        #region Update Methods

        /// <summary>
        /// Looks the record up by key first, so the caller's object is overwritten with the stored
        /// record, or cleared if none is found. DeleteLast is called only right after a successful
        /// lookup.
        /// </summary>
        public bool Delete(PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                    { return true; }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Insert the passed record
        /// </summary>
        /// <param name="commonObject">Record to be inserted</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Insert(ref PcrAssmt commonObject)
        {
            // Insert does not look the record up first, so whether duplicate keys are rejected
            // depends on the file's key definitions.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On success the caller gets back the buffer as it stands after the insert.
            if (_btrStatus == BtrStatus.Success)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        /// <summary>
        /// Returns true only if the chosen update or insert reports Success.
        /// </summary>
        public bool InsertOrUpdate(PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            // Exists replaces or clears commonObject's record, so the caller's values are taken
            // into tempCO first and the write uses them.
            PcrAssmt tempCO = new PcrAssmt();
            tempCO.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
                { return this.Update(ref tempCO) == BtrStatus.Success; }
            else
                { return this.Insert(ref tempCO) == BtrStatus.Success; }
        }

        /// <summary>
        /// Lock the record for update, and if no dat file record exists, then insert the record and lock it for multi lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            // Locks only a newly inserted record; if the previous call left Success, Save updates
            // and takes no lock.
            return Save(commonObject, keyNumber, BtrOpCode.OpenMulti);
        }

        /// <summary>
        /// Lock the record for update, and if no dat file record exists, then insert the record and lock it for single lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(PcrAssmt commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.OpenSingle);
        }

        /// <summary>
        /// Update the passed record
        /// </summary>
        /// <param name="commonObject">Record to be updated</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref PcrAssmt commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On success the caller's object is refreshed from the buffer; on failure it keeps its
            // values and is not cleared.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the _btrStatus left by the previous call, not from a fresh
        /// lookup. A successful Get of this record should come just before it. Otherwise, for
        /// example after a failed Get, it inserts.
        /// </summary>
        private BtrStatus Save(PcrAssmt commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, OpenSingle and OpenMulti are accepted; None saves without locking.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.OpenSingle && lockType != BtrOpCode.OpenMulti)
                { throw new ArgumentOutOfRangeException("lockType"); }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
                { _btrStatus = _datFile.UpdateRecord(-1); }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // After locking, _btrStatus holds the lock's status, so Save returns that
                    // instead of the insert's. A record already in use throws
                    // RecordLockedException even though the insert has succeeded.
                    switch(lockType)
                    {
                        case BtrOpCode.OpenSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.OpenMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Lock the passed record for multi lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockMultiRecord(ref PcrAssmt commonObject, Int16 keyNumber)
        {
            // The caller's fields supply the key for the lock call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the call left in the buffer rather than being cleared.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // An in-use record raises RecordLockedException; any other failure just returns false.
            if (RecordWasLocked)
                { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Lock the passed record for single lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockSingleRecord(ref PcrAssmt commonObject, Int16 keyNumber)
        {
            // Same flow as LockMultiRecord, using the single-lock call on _datFile.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As in the multi lock, the buffer comes back even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
