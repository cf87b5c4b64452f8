/*---------------------------------------------------------------------
* FILE: PcrMedDvMEDALC.cs
*
* 
*--------------------------------------------------------------------*/

using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Reads and writes PcrMedDvME records in a record file opened through the base class, moving
    /// data between each object's tRecBuffer and the shared _datFile.Record buffer. Most
    /// single-record reads go through ExecuteBtrieveGetOperation, which copies the object's buffer
    /// in as the search key, runs one cursor operation, then copies the found record back or clears
    /// the object. Writes and locks follow the same copy-in, call, copy-back pattern. _btrStatus is
    /// shared state that nearly every method overwrites, and Save chooses between update and insert
    /// from whatever status the previous call left behind, so the call made just before Save
    /// matters.
    /// </summary>
    public class PcrMedDvMEDALC : _BaseDALC
	{
		#region Constructor
        /// <summary>
        /// Unlike the other constructor, this one does not call OpenFile, so the caller opens the
        /// file separately.
        /// </summary>
        public PcrMedDvMEDALC() : base() {}

		/// <summary>
		/// Opens the file at once and turns any non-success status into an exception, so a
		/// constructed instance always has an open file. userId and systemId default to a single
		/// space.
		/// </summary>
		public PcrMedDvMEDALC(string datFileName,
                              string userId = " ",
                              bool enableTimestamp = true,
                              BtrFileMode accessMode = BtrFileMode.Normal,
                              int cacheTimeout = -1,
                              string systemId = " "
                              )
		{
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Success continues, FileNotFound becomes FileNotFoundException carrying the path, and
            // any other status becomes IOException with the status name in its message.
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
        #endregion
        #region Create & Open methods
        /// <summary>
        /// The parameter order differs from the constructor: accessMode comes second here. The
        /// eight trailing integer arguments of the base overload are all passed as -1.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " "
                                  )
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }
        #endregion

        #region Cursor positioning methods
        /// <summary>
        /// Same as Get. Like every lookup here, it overwrites commonObject with the stored record
        /// on a hit and clears it on a miss, so the caller's key values are gone after a miss.
        /// </summary>
        public bool Exists(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// The key fields already set in commonObject's buffer are what is searched for on
        /// keyNumber.
        /// </summary>
        public BtrStatus GetEqual(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects copies of matching records. keyNumber -1 returns every record in key-0 order
        /// and ignores commonObject. keyNumber 0 starts at the first record greater than or equal
        /// to commonObject's key and keeps records while PcrNum matches. If commonObject.Seq is not
        /// blank, collection also stops at the first record whose Seq differs. Any other
        /// non-negative key throws ArgumentException once a record is found, but returns an empty
        /// list if positioning fails.
        /// </summary>
        public List<PcrMedDvME> GetList(PcrMedDvME commonObject, short keyNumber)
        {
            // Values below -1 are rejected before the file is touched.
            if (keyNumber < -1)
                throw new System.ArgumentOutOfRangeException("keyNumber");

            List<PcrMedDvME> retVals = new List<PcrMedDvME>();
            bool valid = true;

            if (keyNumber == -1)
            {
                // This branch never reads commonObject, so null is allowed for a full scan.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new System.ArgumentNullException("commonObject");
                // The caller's buffer supplies the starting key for the greater-or-equal search.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && valid)
            {
                // This temporary object is used only for comparison and is disposed each pass. The
                // list gets separate objects from GetRecordData.
                using (PcrMedDvME commonObjectToCompare = new PcrMedDvME())
                {
                    commonObjectToCompare.tRecBuffer = _datFile.Record.ValueRaw;

                    // If keyNumber equals -1, then we are going to grab every record in the file
                    switch (keyNumber)
                    {
                        case -1:
                        {
                            retVals.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Both sides are trimmed and uppercased, so "ab " matches "AB".
                            if (commonObjectToCompare.PcrNum.Trim().ToUpper() == commonObject.PcrNum.Trim().ToUpper())
                            {
                                if (commonObjectToCompare.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    valid = false;
                                    // This break only leaves the switch. GetNext below still runs
                                    // once before the while condition sees valid = false, so the
                                    // cursor ends one record past the last match.
                                    break;
                                }
                                retVals.Add(GetRecordData());
                            }
                            else
                            {
                                valid = false;
                            }
                            break;
                        }
                        default:
                        {
                            // Thrown from inside the loop, so it happens only when the first
                            // positioning succeeded.
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }

                    // The scan keeps moving along the key it started on, so records come back in
                    // that key's order.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }
            return retVals;
        }

        public BtrStatus GetNext(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PcrMedDvME commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses the bookmark and key held by _datFile. Without a bookmark, commonObject is left
        /// untouched and InvalidBookmark is both stored and returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref PcrMedDvME commonObject)
        {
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
            _btrStatus = BtrStatus.InvalidBookmark;
            return _btrStatus;
        }
        #endregion
        #region Extended cursor positioning methods
        /// <summary>
        /// Step operations take no key. ExecuteBtrieveGetOperation's default key 0 is passed to it
        /// but goes unused for these opcodes.
        /// </summary>
        public BtrStatus StepFirst(ref PcrMedDvME commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref PcrMedDvME commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref PcrMedDvME commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref PcrMedDvME commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        /// <summary>
        /// A new object per record keeps list entries from sharing one buffer.
        /// </summary>
        private PcrMedDvME GetRecordData()
        {
            PcrMedDvME recordToAdd = new PcrMedDvME();
            recordToAdd.tRecBuffer = _datFile.Record.ValueRaw;
            return recordToAdd;
        }

        /// <summary>
        /// The buffer is copied in first so that the keyed operations search on the caller's
        /// values. The result is then copied back to the same object, so the ref parameter returns
        /// through the object it came in with.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrMedDvME commonObject, short keyNumber = 0)
        {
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

            // Clearing on failure means the caller never reads a previous record's data as if it
            // had just been found.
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
        #region DML Methods
        /// <summary>
        /// Exists positions the cursor on the matching record with GetEqual, and DeleteLast then
        /// works on that position. Because this is the caller's own object, its contents are
        /// replaced by the stored record or cleared, even though the parameter is not ref.
        /// </summary>
        public bool Delete(PcrMedDvME commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                { return true; }
                else
                { return false; }
            }
            return false;
        }

        /// <summary>
        /// On success the record buffer is copied back, so values set during the insert appear in
        /// the object. On failure the object keeps the data it came in with.
        /// </summary>
        public BtrStatus Insert(ref PcrMedDvME commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The copy must be taken before Exists, because Exists overwrites or clears commonObject.
        /// The update or insert then writes the caller's original values. Update relies on Exists
        /// having just positioned the cursor on the existing record.
        /// </summary>
        public bool InsertOrUpdate(PcrMedDvME commonObject, short keyNumber = 0)
        {
            PcrMedDvME tempObject = new PcrMedDvME();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref tempObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Attempts a multi-record no-wait lock, which Save applies only after a successful insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(PcrMedDvME commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }

        /// <summary>
        /// Attempts a single-record no-wait lock, which Save applies only after a successful
        /// insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(PcrMedDvME commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Writes the buffer over the record at the current cursor position, so a successful
        /// positioning call should come first.
        /// </summary>
        public BtrStatus Update(ref PcrMedDvME commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Decides from the status left by the previous call, not from a lookup of its own. For
        /// example, after a GetEqual returning Success it updates. After a GetEqual that missed, it
        /// inserts and then applies the lock, if one was requested.
        /// </summary>
        private BtrStatus Save(PcrMedDvME commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means no lock. Only the two no-wait lock codes are accepted besides
            // it.
            if ((lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.SingleNoWaitLock) &&
                (lockType != BtrOpCode.MultiNoWaitLock)
              )
                throw new System.ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The update path takes no lock, whatever lockType asks for.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back even when the lock fails. A locked record raises
        /// RecordLockedException instead of returning false; other failures return false.
        /// </summary>
        public bool LockMultiRecord(ref PcrMedDvME commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Mirrors LockMultiRecord with a single-record lock: the buffer is copied back whatever
        /// the status, and a record already in use throws instead of returning false.
        /// </summary>
        public bool LockSingleRecord(ref PcrMedDvME commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
