using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// IbrErSeqDALC.
    /// </summary>
    public class IbrErSeqDALC : _BaseDALC
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public IbrErSeqDALC() : base()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="datFileName">Name of the file we want to open.</param>
        /// <param name="userId">Id of the user opening the file.</param>
        /// <param name="enableTimestamp">Update timestamp field on subsequent updates for this file.</param>
        /// <param name="accessMode">Determine if we want to open the file in READONLY mode.</param>
        /// <param name="cacheTimeout">Enable caching for this file.</param>
        /// <param name="systemId">Provide a unique system id.</param>
        public IbrErSeqDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") : this()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // FileNotFound gets its own exception type so callers can tell a missing file from
            // other open failures, which carry the status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'",
                        datFileName, _btrStatus.ToString()));
            }
        }

        /// <summary>
        /// Opens a Btrieve file for use.
        /// </summary>
        /// <param name="datFileName">Name of the file we want to open.</param>
        /// <param name="accessMode">Determine if we want to open the file in READONLY mode.</param>
        /// <param name="cacheTimeout">Enable caching for this file.</param>
        /// <param name="enableTimestamp">Update timestamp field on subsequent updates for this file.</param>
        /// <param name="userId">Id of the user opening the file.</param>
        /// <param name="systemId">Provide a unique system id.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
        )
        {
            // Fills the remaining arguments of the base overload with -1 and records the status
            // for the constructor's check.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determine if record exists.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>True if record exists.</returns>
        public new bool Exists(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            // Besides testing, this positions the file on the record and overwrites commonObject
            // with it, or clears commonObject on a miss.
            return Get(ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Get a record.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>True if record was returned, false otherwise.</returns>
        public new bool Get(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            // Any non-success status gives false, so an I/O error looks the same as a missing
            // record.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Gets the one with the exact match.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GetEqual(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record that matches the search criteria
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GetFirst(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetGreater
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GetGreater(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetGreaterOrEqual
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GetGreaterOrEqual(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetLast.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GetLast(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetLess.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GetLess(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetLessOrEqual.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GetLessOrEqual(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list of matching records.
        /// </summary>
        /// <param name="commonObject">The IbrErSeq common object.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>Returned list of matching results.</returns>
        public List<IbrErSeq> GetList(IbrErSeq commonObject, short keyNumber)
        {
            // Further down only -1 and 0 are accepted; anything below -1 is rejected here before
            // the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<IbrErSeq> objs = new List<IbrErSeq>();
            bool valid = true;
            // Key -1 walks every record in key 0 order with no filtering, and commonObject may
            // then be null.
            if (-1 == keyNumber)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Key 0 uses commonObject both as the search key and as the source of the filter
                // values.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
		
            while (BtrStatus.Success == _btrStatus && valid)
            {
                using (IbrErSeq obj = new IbrErSeq())
                {
                    // This object serves only for the comparisons; the returned item is built
                    // separately by GetRecordData from the same buffer.
                    obj.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            objs.Add(GetRecordData());
                            break;
                        case 0:
                            // The key 0 scan ends at the first record whose ErrorID differs, so
                            // only records that follow contiguously from the GetGreaterOrEqual
                            // position are collected. Both sides are trimmed and uppercased, so "
                            // e1 " matches "E1".
                            if (obj.ErrorID.Trim().ToUpper() == commonObject.ErrorID.Trim().ToUpper())
                            {
                                // A blank filter field matches anything. A non-blank filter that
                                // disagrees ends the whole scan rather than skipping this record.
                                // With SegmentLvl "A", the list stops at the first "B" record even
                                // if later "A" records share the ErrorID.
                                if ((obj.SegmentLvl.Trim().ToUpper() != commonObject.SegmentLvl.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SegmentLvl.Trim()))
                                {
                                    valid = false;
                                    // This break leaves only the switch; the while loop ends
                                    // because valid is now false.
                                    break;
                                }
                                else if ((obj.SegmentSeq.Trim().ToUpper() != commonObject.SegmentSeq.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SegmentSeq.Trim()))
                                {
                                    valid = false;
                                    break;
                                }
                                else if ((obj.SegmentField.Trim().ToUpper() != commonObject.SegmentField.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SegmentField.Trim()))
                                {
                                    valid = false;
                                    break;
                                }
                                else if ((obj.ErrorCode.Trim().ToUpper() != commonObject.ErrorCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ErrorCode.Trim()))
                                {
                                    valid = false;
                                    break;
                                }
                                else
                                {
                                    objs.Add(GetRecordData());
                                    break;
                                }
                            }
                            else
                            {
                                valid = false;
                                break;
                            }
                        // Key numbers above 0 reach this only after a first successful read. On an
                        // empty file or a miss they return an empty list instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                if (-1 == keyNumber)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Advancing on the same key keeps the walk in the order the first read
                    // positioned it in.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return objs;
        }

		/// <summary>
        /// GetNext.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GetNext(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetPrevious.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GetPrevious(ref IbrErSeq commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GoToBookMark refvar ResultObject.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus GoToBookMark(ref IbrErSeq commonObject)
        {
            // Without a bookmark, InvalidPosition is returned and commonObject is left untouched,
            // unlike a failed GetDirect, which clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        /// StepFirst.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus StepFirst(ref IbrErSeq commonObject)
        {
            // Step operations take no key number and move by stored position rather than key
            // order.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// StepLast
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus StepLast(ref IbrErSeq commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// StepNext.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus StepNext(ref IbrErSeq commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// StepPrevious.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus StepPrevious(ref IbrErSeq commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns>IbrErSeq.</returns>
        private IbrErSeq GetRecordData()
        {
            IbrErSeq rObj = new IbrErSeq();
            rObj.tRecBuffer = _datFile.Record.ValueRaw;
            return rObj;
        }

        /// <summary>
        /// Executes the btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrErSeq commonObject, short keyNumber = 0)
        {
            // The buffer is loaded first because keyed reads take their search value from it. An
            // operation not listed below leaves _btrStatus as the previous call set it.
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

            // On failure the object is cleared so it never holds data from an earlier read.
            // Callers must check the returned status, not the object's contents.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Delete a record.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>True if record found and deleted, false otherwise.</returns>
        public new bool Delete(IbrErSeq commonObject, short keyNumber = 0)
        {
            // Exists reads the record by key and leaves the file positioned on it, and DeleteLast
            // removes that positioned record. On a miss commonObject is cleared and nothing is
            // deleted.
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
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus Insert(ref IbrErSeq commonObject)
        {
            // The caller's buffer is written as a new record. On any failure commonObject is left
            // unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // Copied back on success so the caller holds the record as stored.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// InsertOrUpdate.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>True if inserted or updated, false otherwise.</returns>
        public new bool InsertOrUpdate(IbrErSeq commonObject, short keyNumber = 0)
        {
            IbrErSeq tempCfsObject = new IbrErSeq();
            // The caller's values are taken before Exists runs, because the lookup replaces
            // commonObject's buffer with the stored record on a hit and clears it on a miss.
            // Update then writes these values over the record Exists positioned on.
            tempCfsObject.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempCfsObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref tempCfsObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Save and lock the record in multi record mode.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>Btr Status Type.</returns>
        public new BtrStatus SaveAndLockMulti(IbrErSeq commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Save and lock the record in single record mode.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>Btr Status Type.</returns>
        public new BtrStatus SaveAndLockSingle(IbrErSeq commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Update a record.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <returns>BtrStatus.</returns>
        public new BtrStatus Update(ref IbrErSeq commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record at the current position, so a successful read or insert
            // on this instance must come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <param name="lockType">Type of lock.</param>
        /// <returns>BtrStatus.</returns>
        /// <exception cref="ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(IbrErSeq commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockSingle and LockMulti are valid; None saves without locking.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle &&
                lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from the status left by whatever operation last ran on
            // this instance, not from a lookup made here. After a successful read the positioned
            // record is overwritten, and after anything else a new record is inserted.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Only the insert path takes a lock. The lock reads by keyNumber using the
                    // buffer just inserted, and a lock conflict surfaces as RecordLockedException
                    // from the lock method.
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

        /// <summary>
        /// Locks the record using Multi record locking
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>True if record is locked, false otherwise</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public new bool LockMultiRecord(ref IbrErSeq commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject holds what the lock
            // read left even when it failed.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported by exception, never by a false return. False means some
            // other non-success status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks the record using single record locking
        /// </summary>
        /// <param name="commonObject">The common object holding the information.</param>
        /// <param name="keyNumber">Key to search by.</param>
        /// <returns>True if record is locked, false otherwise</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public new bool LockSingleRecord(ref IbrErSeq commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }
    }
}
