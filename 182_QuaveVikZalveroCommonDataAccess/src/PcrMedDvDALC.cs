/*
 * Reads and writes PcrMedDv records in a keyed record file through the base class's `_datFile`.
 * Each operation loads the caller's record buffer into the file's shared record and runs one
 * positioned operation. On success it copies the resulting record back into the object; on a
 * failed read it clears the object. The result is kept in `_btrStatus`, which later calls also
 * read. Save picks update or insert from the status left by the previous call. Delete and
 * InsertOrUpdate rely on the file position that Exists leaves behind.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// One instance holds one open file and a single current position, so every read, write and
    /// lock shares that position and `_btrStatus`.
    /// </summary>
    public class PcrMedDvDALC : _BaseDALC
    {
        public PcrMedDvDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception. A FileNotFound status
        /// raises FileNotFoundException; any other status except NoError raises IOException with
        /// the status in its message.
        /// </summary>
        public PcrMedDvDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile has just stored its result in `_btrStatus`, so the checks below see the
            // status of this open.
            BtrStatus btrStatus = _btrStatus;
            if (btrStatus != BtrStatus.NoError)
            {
                if (btrStatus != BtrStatus.FileNotFound)
                {
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
                throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored as well as returned, because the constructor and Save read
            // `_btrStatus` afterwards.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 0x77, 0x7f, 0x83, -1, 0x8a, 0x92, 150, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Behaves exactly like Get, including its side effects. On a match the file is positioned
        /// on that record and its data overwrites commonObject. On a miss commonObject is cleared.
        /// </summary>
        public bool Exists(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            // Collapses the status to a bool: true only for NoError, so not-found and every other
            // error both give false.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// The key values to search for come from commonObject's buffer, and keyNumber picks the
        /// index used. The seek and ordered-read methods below differ only in the operation code
        /// they pass to ExecuteBtrieveGetOperation.
        /// </summary>
        public BtrStatus GetEqual(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirstInKeyPath, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLastInKeyPath, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// A keyNumber of -1 lists every record in key 0 order, starting at the first record, and
        /// ignores commonObject. Otherwise the walk starts at the first record at or above
        /// commonObject's key and continues while pcrNum matches. When commonObject.seq is not
        /// blank, seq must match too. For example, pcrNum "A1" with seq "" collects every following
        /// record whose pcrNum is "A1". With seq "2", the walk also ends at the first record whose
        /// seq is not "2". Values below -1 are rejected.
        /// </summary>
        public List<PcrMedDv> GetList(PcrMedDv commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<PcrMedDv> list = new List<PcrMedDv>();
            bool keepGoing = true;
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }else{
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The seek reads its key values from the record buffer, so the caller's buffer
                // must be loaded first.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.NoError && keepGoing)
            {
                // This object is only used for comparing and is disposed each pass. The entries
                // added to the list are separate objects built by GetRecordData.
                using (PcrMedDv pcrMedDVGet = new PcrMedDv())
                {
                    pcrMedDVGet.tRecBuffer = _datFile.Record.ValueRaw;
                    if (keyNumber != -1)
                    {
                        if (keyNumber != 0)
                        {
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                        // Both sides are trimmed and upper-cased, so " a1" and "A1" count as
                        // equal. The first mismatch ends the walk instead of skipping that record.
                        if (pcrMedDVGet.pcrNum.Trim().ToUpper() != commonObject.pcrNum.Trim().ToUpper())
                        {
                            keepGoing = false;
                        }
                        else if ((pcrMedDVGet.seq.Trim().ToUpper() != commonObject.seq.Trim().ToUpper())&&!String.IsNullOrEmpty(commonObject.seq.Trim()))
                        {
                            keepGoing = false;
                        }
                        else
                        {
                            PcrMedDv pcrMedDV = this.GetRecordData();
                            {
                                list.Add(pcrMedDV);
                            }
                        }
                    }else{
                        PcrMedDv pcrMedDV = this.GetRecordData();
                        {
                            list.Add(pcrMedDV);
                        }
                    }
                }
                // The whole-file walk always advances on key 0; the filtered walk advances on the
                // key it started with. The loop ends at the first status other than NoError, such
                // as the end of the file.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                    continue;
                }
                _btrStatus = _datFile.GetNext(keyNumber);
            }
            return list;
        }

        public BtrStatus GetNext(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the stored bookmark by direct access, using the bookmark's own key. If no
        /// bookmark is set, it returns InvalidPositioning and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref PcrMedDv commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// The step operations ignore keys, so 0 is passed only to fill the parameter.
        /// </summary>
        public BtrStatus StepFirst(ref PcrMedDv commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref PcrMedDv commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref PcrMedDv commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref PcrMedDv commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a fresh object from the file's current record, so each list entry gets its own
        /// PcrMedDv.
        /// </summary>
        private PcrMedDv GetRecordData()
        {
            PcrMedDv pcrMedDV = new PcrMedDv();
            {
                pcrMedDV.tRecBuffer = _datFile.Record.ValueRaw;
                return pcrMedDV;
            }
        }

        /// <summary>
        /// This is the shared path for every single-record read. It loads the caller's buffer, runs
        /// the chosen operation and then either copies the found record back or clears
        /// commonObject. Clearing on failure keeps the caller from mistaking an old record for a
        /// result.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrMedDv commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetGreaterThan:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetFirstInKeyPath:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetLastInKeyPath:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLessThan:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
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
        #region Update/Save/Insert/Delete

        /// <summary>
        /// Exists first positions the file on the matching record, and the base-class delete then
        /// acts on that position. The found record is also read into the caller's object. The
        /// method returns false both when no record matches and when the delete itself fails.
        /// </summary>
        public bool Delete(PcrMedDv commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = base.DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The buffer is copied back only on success, so any values the file sets during the insert
        /// appear in the object. On failure the object keeps what the caller put in.
        /// </summary>
        public BtrStatus Insert(ref PcrMedDv commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The caller's buffer is taken into a separate object before Exists runs, because Exists
        /// overwrites or clears commonObject. The Update or Insert that follows then uses the
        /// caller's values. Update writes at the position Exists has just set.
        /// </summary>
        public bool InsertOrUpdate(PcrMedDv commonObject, short keyNumber = 0)
        {
            PcrMedDv pcrMedDV = new PcrMedDv();
            pcrMedDV.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref pcrMedDV) == BtrStatus.NoError);
            }
            return (this.Insert(ref pcrMedDV) == BtrStatus.NoError);
        }

        /// <summary>
        /// Same as Save, but after a successful insert it also places a multiple-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        /// <summary>
        /// Same as Save, but after a successful insert it also places a single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(PcrMedDv commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        public BtrStatus Update(ref PcrMedDv commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The write goes to the record the file is currently positioned on, so an earlier
            // successful read must have set that position.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The choice between update and insert depends on `_btrStatus` from the previous call, not
        /// on this object. After a successful read this is an update; after any failure it is an
        /// insert. A lock is placed only after a successful insert. Any lockType other than None,
        /// SingleNoWaitLock or MultipleNoWaitLock is rejected before the file is touched.
        /// </summary>
        private BtrStatus Save(PcrMedDv commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.SingleNoWaitLock) && (lockType != BtrOpCode.MultipleNoWaitLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }else{
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking reuses commonObject's key values with keyNumber, so it reads the
                    // just-inserted record again under a lock.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultipleNoWaitLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// The file's record is copied back into commonObject even when locking fails. If the base
        /// class reports that the record was already locked, RecordLockedException is thrown.
        /// Otherwise the method returns true only for NoError.
        /// </summary>
        public bool LockMultiRecord(ref PcrMedDv commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Works the same way as LockMultiRecord but requests a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref PcrMedDv commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion
    }
}
