/*
 * Reads and writes DInNarr records in a keyed data file opened through the _BaseDALC base. Every
 * record call moves data the same way: the object's tRecBuffer goes into the shared
 * _datFile.Record buffer, the file operation runs, and on success the buffer is read back into the
 * object, while a failed read calls tClearRec on it. The status of the last operation is kept in
 * _btrStatus, and some methods read it instead of making their own lookup, so call order matters.
 * Save chooses between update and insert from whatever status the previous call left. Delete
 * reaches DeleteLast only after its own Exists lookup succeeds.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Public operations return either the raw BtrStatus or a bool that is true only for
    /// BtrStatus.Ok, and the status is also left in _btrStatus for later calls.
    /// </summary>
    public class DInNarrDALC : _BaseDALC
    {
        /// <summary>
        /// Key number 0 is the default for every keyed method here, and it is the only key GetList
        /// can filter on.
        /// </summary>
        private static class COMMON_DATA_ACCESS { internal const short KEY_NUMBER_0 = 0; }
        #region Public Methods

        /// <summary>
        /// Opens no file, unlike the other constructor; OpenFile can be called afterwards.
        /// </summary>
        public DInNarrDALC()
        {

        }

        /// <summary>
        /// Opens the file at once and turns any non-Ok status into an exception, so a constructed
        /// instance has an open file: FileNotFound becomes FileNotFoundException carrying the path,
        /// and any other status becomes an IOException naming the status. The argument order
        /// differs from OpenFile, where userId comes after enableTimestamp.
        /// </summary>
        public DInNarrDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.Ok)
            {
                switch (_btrStatus)
                {
                    case BtrStatus.FileNotFound:
                        throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                    default:
                        throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        /// <summary>
        /// Forwards to the base overload with -1 for its eight trailing arguments, stores the
        /// result in _btrStatus and returns it without throwing, unlike the constructor.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

        #endregion

        #region Get Methods

        /// <summary>
        /// Runs the same lookup as Get, so it also changes commonObject: on a match the stored
        /// record is written into it, otherwise tClearRec is called on it.
        /// </summary>
        public bool Exists(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// True only when GetEqual returns Ok on the given key, searching with the key values
        /// already in commonObject.
        /// </summary>
        public bool Get(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// The search values come from commonObject's buffer; ExecuteBtrieveGetOperation writes the
        /// result back.
        /// </summary>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetEqual(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreater(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLast(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLess(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1 every record is read in key 0 order from the first, and commonObject
        /// is not read, so it may be null. With keyNumber 0 the file is positioned at the first key
        /// greater than or equal to commonObject's and records are collected while the fields
        /// match. Below -1 it throws ArgumentOutOfRangeException.
        /// </summary>
        public List<DInNarr> GetList(DInNarr commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var DInNarrs = new List<DInNarr>();
            bool returnRecord = true;
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(COMMON_DATA_ACCESS.KEY_NUMBER_0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter object's buffer supplies the search key for the positioning call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-Ok status from the file, or when a filter mismatch
            // sets returnRecord to false.
            while (_btrStatus == BtrStatus.Ok && returnRecord)
            {
                // This temporary object is used only to read fields for comparison; each list
                // entry is a new object from GetRecordData.
                using (DInNarr DInNarr = new DInNarr())
                {
                    DInNarr.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            DInNarrs.Add(GetRecordData());
                            break;
                        case COMMON_DATA_ACCESS.KEY_NUMBER_0:
                            // Matching is trimmed and case-insensitive, and a blank NoteType,
                            // PersonNum or Seq in the filter matches anything. Example: filter
                            // Casenum "ab1 " with the other fields blank collects records whose
                            // Casenum is "AB1" from the positioned record onward. The first
                            // mismatch ends the list instead of being skipped, so only the
                            // unbroken run of matches starting at the positioned record is
                            // returned.
                            if (DInNarr.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
                            {
                                if (DInNarr.NoteType.Trim().ToUpper() != commonObject.NoteType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.NoteType.Trim()))
                                {
                                    returnRecord = false;
                                }
                                else if (DInNarr.PersonNum.Trim().ToUpper() != commonObject.PersonNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PersonNum.Trim()))
                                {
                                    returnRecord = false;
                                }
                                else if (DInNarr.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    returnRecord = false;
                                }
                                else
                                {
                                    DInNarrs.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                returnRecord = false;
                            }
                            break;
                        // Any other key number throws here, but only once a record has been read;
                        // if positioning finds nothing the loop never runs and an empty list is
                        // returned.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The file advances once more even after returnRecord is set to false; the loop
                // then exits on the flag.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(COMMON_DATA_ACCESS.KEY_NUMBER_0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return DInNarrs;
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetNext(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetPrevious(ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record directly with the key stored alongside the bookmark, copying
        /// it into commonObject or calling tClearRec on failure. With no bookmark set it returns
        /// Invalid and leaves commonObject untouched.
        /// </summary>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GoToBookMark(ref DInNarr commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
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
                _btrStatus = BtrStatus.Invalid;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Step operations take no key number; the keyNumber default passed to
        /// ExecuteBtrieveGetOperation is not used for them.
        /// </summary>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepFirst(ref DInNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepLast(ref DInNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepNext(ref DInNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepPrevious(ref DInNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the current shared record buffer, so each call yields a
        /// separate list entry.
        /// </summary>
        private DInNarr GetRecordData()
        {
            DInNarr DInNarr = new DInNarr();
            DInNarr.tRecBuffer = _datFile.Record.ValueRaw;
            return DInNarr;
        }

        /// <summary>
        /// Single-record read path shared by the Get, Step and navigation methods.
        /// </summary>
        private QuaveVik.Zalvero.Common.Enumerations.BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            // Loading the caller's buffer first gives the keyed operations their search values.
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
                // An op code not listed here leaves _btrStatus as the previous call set it, and
                // the copy-back below then follows that earlier status.
                default:
                    break;
            }

            // Success replaces commonObject's buffer with the record read; any other status calls
            // tClearRec, so the caller's search values are not kept after a miss.
            if (_btrStatus == BtrStatus.Ok)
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

        #region Insert Delete Update Methods

        /// <summary>
        /// The lookup by the given key runs first, and DeleteLast runs only when it succeeds; the
        /// status of DeleteLast then decides the result. A failed lookup returns false.
        /// </summary>
        public bool Delete(DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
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

        /// <summary>
        /// Unlike the get methods, a failed insert leaves commonObject as it was; on success the
        /// buffer is read back from the file record.
        /// </summary>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Insert(ref DInNarr commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            // tempObject takes the caller's buffer before Exists runs, because Exists writes the
            // found record into commonObject or calls tClearRec on it; Update or Insert then
            // writes the caller's values.
            DInNarr tempObject = new DInNarr();
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempObject) == BtrStatus.Ok;
            }
            else
            {
                return Insert(ref tempObject) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Updates or inserts according to the status left by the previous call, and takes a
        /// multi-record lock only after an insert.
        /// </summary>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockMulti(DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.TryRecordIsLockedMulti);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockSingle(DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.TryRecordIsLockedSingle);
        }

        /// <summary>
        /// UpdateRecord receives -1; on success the buffer is read back, and on failure
        /// commonObject is left unchanged.
        /// </summary>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Update(ref DInNarr commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Does no lookup of its own: an Ok _btrStatus from the previous call leads to an update,
        /// and any other status leads to an insert. Calling Get or Exists first makes that status
        /// reflect the record being saved.
        /// </summary>
        private QuaveVik.Zalvero.Common.Enumerations.BtrStatus Save(DInNarr commonObject, short keyNumber = COMMON_DATA_ACCESS.KEY_NUMBER_0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only -1 and the two lock op codes are accepted.
            if ((int)lockType != -1 &&
                (int)lockType != (int)BtrOpCode.TryRecordIsLockedSingle &&
                (int)lockType != (int)BtrOpCode.TryRecordIsLockedMulti)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // The lock methods set _btrStatus, so Save then returns the lock's status
                    // instead of the insert's, and when RecordWasLocked reports true,
                    // RecordLockedException propagates out of Save. The update path takes no lock.
                    switch (lockType)
                    {
                        case BtrOpCode.TryRecordIsLockedSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.TryRecordIsLockedMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Lock Record Methods

        /// <summary>
        /// The buffer is copied back even when the lock fails. RecordWasLocked is checked after the
        /// lock call and turns that case into a RecordLockedException; otherwise the result is true
        /// only for Ok.
        /// </summary>
        public bool LockMultiRecord(ref DInNarr commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Same steps as LockMultiRecord, calling the single-record lock instead.
        /// </summary>
        public bool LockSingleRecord(ref DInNarr commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }
        #endregion
    }
}
