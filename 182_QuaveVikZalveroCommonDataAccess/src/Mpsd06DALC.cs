/*
 * Reads, walks, lists, inserts, updates, deletes and locks Mpsd06 records in one open data file
 * (_datFile, inherited) by passing the record's raw buffer back and forth. Most operations copy
 * the caller's tRecBuffer into _datFile.Record.ValueRaw, run one file operation that uses that
 * buffer as key or data, keep the result in the shared _btrStatus field, and on success copy the
 * buffer back into the caller's object. Because _btrStatus and the file position carry over
 * between calls, call order matters: Save chooses update or insert from the status the previous
 * call left, and Update writes at the position an earlier read set. GetList gathers a run of
 * records that match a partial key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access component for Mpsd06 records.
    /// </summary>
    public class Mpsd06DALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// The cannonical Mpsd06DALC object ctor() method.
        /// </summary>
        public Mpsd06DALC()
        {
        }

        /// <summary>
        /// This is a convenience Mpsd06DALC object ctor() method, which allows an instantiator to open any file in
        /// one easy step instead of two.
        /// </summary>
        public Mpsd06DALC(string datFileName,
                                   string userId = " ",
                                   bool enableTimestamp = true,
                                   BtrFileMode accessMode = BtrFileMode.Normal,
                                   int cacheTimeout = -1,
                                   string systemId = " ")
        {
            // The file is opened at once and the status left in _btrStatus is turned into
            // exceptions, so if this constructor returns, the open reported Success.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound becomes a FileNotFoundException that carries the path; any other status
            // that is not Success becomes an IOException whose message holds the status name.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Straight from the vb6 version      

        /// <summary>
        /// Opens a DAT File
        /// </summary>
        /// <param name="datFileName">File Path and Name</param>
        /// <param name="accessMode">Open Mode</param>
        /// <param name="cacheTimeout">Cache Timeout</param>
        /// <param name="enableTimestamp">Set Timestamp</param>
        /// <param name="userId">Userid</param>
        /// <param name="systemId">SystemID</param>
        /// <returns>Last BtrStatus</returns>
        public BtrStatus OpenFile(string datFileName,
                                     BtrFileMode accessMode = BtrFileMode.Normal,
                                     int cacheTimeout = -1,
                                          bool enableTimestamp = true,
                                         string userId = " ",
                                        string systemId = " ")
        {
            // Delegates to the inherited overload and fills its eight trailing parameters with -1.
            // The status is also kept in _btrStatus, where later calls such as Save read it.
            _btrStatus = OpenFile(datFileName,
                                     accessMode,
                                     cacheTimeout,
                                     enableTimestamp,
                                     userId,
                                     systemId,
                                     -1,
                                     -1,
                                     -1,
                                     -1,
                                     -1,
                                     -1,
                                     -1,
                                     -1);

            return _btrStatus;
        }

        /// <summary>
        /// Determines if a file exists based on the key criteria provided.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            // This is a real read, not just a check. Through Get, the caller's object gets the
            // found record's buffer, or is cleared when nothing matches, and the file position
            // moves to that record.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the First Record based on the key in which the criteria is in.
        /// </summary>
        /// <param name="commonObject">The Record Selection Criteria</param>
        /// <param name="keyNumber">The Key to use</param>
        /// <returns></returns>
        public bool Get(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            // Only Success gives true. Any other status, whether not found, locked or an I/O
            // error, gives false with no way to tell them apart.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded as the search value for the chosen key before the
            // lookup. On a miss the object comes back cleared, not unchanged.
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Like the other Get* and Step* wrappers, this only picks the op code.
        /// ExecuteBtrieveGetOperation loads the buffer, runs the operation and copies back or
        /// clears.
        /// </summary>
        public BtrStatus GetFirst(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1, every record is returned in key 0 order with no filter, and
        /// commonObject is never read, so it may be null. With 0 or 1, the file is positioned at
        /// the first record at or after the criteria on that key, then read forward. Records are
        /// added while the leading field matches and every other non-blank criteria field matches;
        /// the first mismatch stops the scan rather than skipping. Example, key 1 with ForYear "A"
        /// and a blank ForMonth: every following record whose ForYear trims and upper-cases to "A"
        /// is added, up to the first one with another ForYear.
        /// </summary>
        public List<Mpsd06> GetList(Mpsd06 commonObject, short keyNumber)
        {
            //	BR #10364
            //	Attempting to read from the key following the key intended for
            //	use caused the key value to partially overlap the first key.
            //	Adding validation to reject any key not in range.

            if (keyNumber < -1)
            {
                // Values above 1 pass this check. They throw ArgumentException only inside the
                // loop, once a record has been read, so if the first read fails an empty list
                // comes back without an exception.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Stays empty when the first positioning read fails.
            var _commonObjects = new List<Mpsd06>();

            // Cleared by the first record that does not match. GetNext still runs once more after
            // that, and then the while condition ends the loop.
            var validKey = true;

            //	BR #10364
            //	Added special logic to handle zero length keys.

            if (keyNumber == -1)
            {
                // This branch never reads commonObject, which is why the null check sits only in
                // the other branch.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The criteria buffer becomes the search value, so GetGreaterOrEqual lands on the
                // first record at or after it on keyNumber.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && validKey)
            {
                // The temporary object holds the current record only for comparison and is
                // disposed each pass. Records added to the list are separate objects built by
                // GetRecordData.
                using (var tempCommonObject = new Mpsd06())
                {
                    //	Check key for match before appending to list.

                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        //	BR #10364
                        case -1:
                            _commonObjects.Add(GetRecordData());
                            break;

                        case 0:

                            // Comparisons trim and ignore case. For the leading Troop field, a
                            // blank criteria value matches only records whose Troop is also blank,
                            // because there is no IsNullOrEmpty escape here.
                            if (tempCommonObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                // Each following field filters only when its criteria value is
                                // non-blank; a blank value acts as a wildcard. The break leaves
                                // the switch, so the record is not added and validKey ends the
                                // scan.
                                if (tempCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }
                                if (tempCommonObject.ForYear.Trim().ToUpper() != commonObject.ForYear.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.ForYear.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }
                                if (tempCommonObject.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }
                                if (tempCommonObject.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.Reason.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }
                                if (tempCommonObject.HourOfDay.Trim().ToUpper() != commonObject.HourOfDay.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.HourOfDay.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }
                                if (tempCommonObject.ForDayOfWeek.Trim().ToUpper() != commonObject.ForDayOfWeek.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.ForDayOfWeek.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }
                                if (tempCommonObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }
                                if (tempCommonObject.Service.Trim().ToUpper() != commonObject.Service.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.Service.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }
                                if (tempCommonObject.Zone.Trim().ToUpper() != commonObject.Zone.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Zone.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }

                                if (tempCommonObject.Source.Trim().ToUpper() != commonObject.Source.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.Source.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }

                                // Reached only when all ten secondary checks have passed.
                                _commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                // The first record with a different Troop ends the whole scan;
                                // records after it are never looked at.
                                validKey = false;
                            }
                            break;

                        case 1:
                            // Key 1 leads with ForYear, and ForMonth is the only extra filter. A
                            // blank ForMonth lets every month through.
                            if (tempCommonObject.ForYear.Trim().ToUpper() == commonObject.ForYear.Trim().ToUpper())
                            {
                                if (tempCommonObject.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                                {
                                    validKey = false;
                                    break;
                                }

                                _commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                validKey = false;
                            }
                            break;

                        default:
                            // Reached only after a successful read, so an unsupported key number
                            // may go undetected when no record is found.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                         keyNumber.ToString() + "]");
                    }
                }

                // Mode -1 steps along key 0 to match its GetFirst(0) start. Other keys step along
                // the same key used for positioning, so the sequence follows that key's order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return _commonObjects;
        }

        public BtrStatus GetNext(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Mpsd06 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref Mpsd06 commonObject)
        {
            // The bookmark and its key live on _datFile; nothing in this class sets them. On
            // success the caller gets the record, and on failure the object is cleared.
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
            else
            {
                // With no bookmark set, InvalidRecordAddress is returned and neither the file nor
                // commonObject is touched.
                _btrStatus = BtrStatus.InvalidRecordAddress;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref Mpsd06 commonObject)
        {
            // Step operations take no key number; they walk the file without using any index, so
            // they need no key criteria.
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject);
        }

        public BtrStatus StepLast(ref Mpsd06 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject);
        }

        public BtrStatus StepNext(ref Mpsd06 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Mpsd06 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each call builds a new Mpsd06 from the file's current buffer, so every list entry is its
        /// own object and not the shared temporary one.
        /// </summary>
        private Mpsd06 GetRecordData()
        {
            var clone = new Mpsd06();
            clone.tRecBuffer = _datFile.Record.ValueRaw;

            return clone;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
                            ref Mpsd06 commonObject,
                            short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the get operations read their key value
            // from _datFile.Record. STEP operations ignore it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Each caller in this class passes one of the thirteen op codes listed here.
            switch (operation)
            {
                case BtrOpCode.GET_EQUAL:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GET_FIRST:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GET_GREATER:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GET_GREATER_OR_EQUAL:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GET_LAST:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GET_LESS:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GET_LESS_OR_EQUAL:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GET_NEXT:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GET_PREVIOUS:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.STEP_FIRST:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.STEP_LAST:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.STEP_NEXT:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.STEP_PREVIOUS:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On failure the caller's object is cleared, so a stale earlier record never looks
            // like a hit.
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

        #endregion

        #region Methods

        /// <summary>
        /// Deletes a file based on the key criteria
        /// </summary>
        /// <param name="commonObject">The Record Criteria</param>
        /// <param name="keyNumber">The Key Criteria</param>
        /// <returns></returns>
        public bool Delete(Mpsd06 commonObject, short keyNumber = 0)
        {
            // Exists reads the record by key, which leaves the file positioned on it and also
            // replaces or clears commonObject's buffer in the caller's instance. DeleteLast, which
            // is inherited, runs right after that read. Any failure, including no match, gives
            // false.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts a file based on 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Insert(ref Mpsd06 commonObject)
        {
            // The caller's buffer is written as a new record. It is copied back only on success,
            // so on failure the caller keeps its own data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

		/// <summary>
		/// Inserts or updates a record.
		/// </summary>
		/// <param name="commonObject">Reference to a BO object containing the data to be written.</param>
		/// <param name="keyNumber">The key number to use when determining whether or not to update or insert.</param>
		/// <returns></returns>
		public bool InsertOrUpdate(Mpsd06 commonObject, short keyNumber = 0)
        {
			// Must clone object so we don't lose the reference when the data is changed.
			Mpsd06 bufferObject = new Mpsd06();
			// Exists overwrites or clears commonObject's buffer, so the write uses this saved copy
			// of the caller's data. The caller's own object may come back holding the record that
			// was on file, or cleared.
			bufferObject.tRecBuffer = commonObject.tRecBuffer;

			// If record exists, do an update, otherwise do an insert.
			if (Exists(ref commonObject, keyNumber))
            {
                // The update relies on the file position that Exists set just before, which is the
                // existing record with the same key.
                return (Update(ref bufferObject) == BtrStatus.Success);
            }
            else { return Insert(ref bufferObject) == BtrStatus.Success; }           
        }

        /// <summary>
        /// Saves the record in the passed in object using a multi record lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(Mpsd06 commonObject,
                              short keyNumber = 0)
        {
            // Goes through Save, which decides between update and insert by the status of the last
            // call made on this instance.
            return Save(commonObject, keyNumber, BtrOpCode.GET_LOCKED_MULTI);
        }

        /// <summary>
        /// Saves the record in the passed in object using a single record lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(Mpsd06 commonObject,
                              short keyNumber = 0)
        {
            // Same as SaveAndLockMulti, except that a newly inserted record gets a single-record
            // lock.
            return Save(commonObject, keyNumber, BtrOpCode.GET_LOCKED_SINGLE);
        }

        /// <summary>
        /// This method updates the physical record in which the currency position is set at (bookmarked).
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Update(ref Mpsd06 commonObject)
        {
            // UpdateRecord(-1) writes over the record at the current file position, so a
            // successful get or lock must come before this call. The buffer is copied back only on
            // success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Encapsulates routines to Update or Insert records.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns></returns>
        private BtrStatus Save(Mpsd06 commonObject, short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.ERROR_OPERCODE)
        {
            // Only the three listed values are accepted. ERROR_OPERCODE, the default, means no
            // lock is taken after an insert.
            if (lockType != BtrOpCode.ERROR_OPERCODE &&
                lockType != BtrOpCode.GET_LOCKED_SINGLE &&
                lockType != BtrOpCode.GET_LOCKED_MULTI)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The record buffer is loaded before the status check, so whichever branch runs writes
            // the caller's data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The branch depends on _btrStatus from whatever call came before on this instance,
            // not on a lookup here. If a GetEqual for this record succeeded, the record is updated
            // in place; if it failed, a new record is inserted.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is taken only after a successful insert; the update path takes none.
                    // The lock call overwrites _btrStatus, so the value returned reports the lock,
                    // and a held lock raises RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.GET_LOCKED_SINGLE:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GET_LOCKED_MULTI:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Posts a Multi Record Lock of the current record in the passed underlying buffer.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        public bool LockMultiRecord(ref Mpsd06 commonObject, short keyNumber)
        {
            // Unlike the get operations, the buffer is copied back whatever the status, and a
            // failure does not clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is inherited and checked after the lock call. A record held
            // elsewhere raises an exception instead of returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Posts a Single Record Lock of the current record in the passed underlying buffer.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        public bool LockSingleRecord(ref Mpsd06 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Same order as LockMultiRecord: load the buffer, lock, copy the buffer back, then
            // throw if the record is held elsewhere.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion

    }

}
