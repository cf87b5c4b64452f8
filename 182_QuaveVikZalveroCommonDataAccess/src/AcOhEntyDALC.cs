/*
 * Gives typed read, write and lock access to AcOhEnty records in a Btrieve-style DAT file, through
 * the _datFile handle and _btrStatus field it inherits from _BaseDALC. Each single-record read
 * copies the object's record buffer into _datFile.Record as the search key and runs the file
 * operation. It then copies the fetched record back into the object on success, or clears the
 * object on failure. Writes use the same buffer hand-off, and the result of most calls is kept in
 * _btrStatus, which Save reads later to choose between update and insert. A file is opened either
 * by the named-file constructor or by OpenFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AcOhEntyDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens no file; a caller using this constructor opens one with OpenFile before reading or
        /// writing.
        /// </summary>
        public AcOhEntyDALC() { }
        /// <summary>
        /// Opens the DAT file at once and turns any failed open into an exception, so a constructed
        /// instance always has the file open; userId and systemId default to a single space.
        /// </summary>
        public AcOhEntyDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.Ok)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    // The not-found status gets its own exception type so callers can tell a
                    // missing file apart from other open failures.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException(String.Concat("Unable to open file '", datFileName, "'.  LastStatus = '", _btrStatus.ToString(), "'"));
                }
            }
        }
        #endregion

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the base overload, filling its eight trailing int parameters with -1,
            // and keeps the result in _btrStatus for later calls.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get: the object passed in is overwritten with the stored record when found, or
        /// cleared when not.
        /// </summary>
        public bool Exists(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// The key fields already set in commonObject form the search key; keyNumber chooses which
        /// index is used.
        /// </summary>
        public BtrStatus GetEqual(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1 it returns every record in key-0 order. With keyNumber 0 it seeks to
        /// the first record at or after commonObject's key and collects records while CaseNumber
        /// matches. It also matches EntityNumber when that filter field is non-blank. Values are
        /// compared after trimming and upper-casing, and the scan stops at the first mismatch, so
        /// matches must sit next to each other in key order.
        /// </summary>
        public List<AcOhEnty> GetList(AcOhEnty commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var outList = new List<AcOhEnty>();
            var keepGoing = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The filter object is only needed for keyed scans; a full scan with -1 never
                // reads it.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && keepGoing)
            {
                // rData is a disposable scratch copy used only for comparing fields; each record
                // added to the list is a fresh object from GetRecordData.
                using (var rData = new AcOhEnty())
                {
                    rData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            outList.Add(GetRecordData());
                            break;
                        case 0:
                            if (rData.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                // Example: filter CaseNumber " c7" with blank EntityNumber
                                // collects every record whose CaseNumber trims and upper-cases to
                                // "C7"; with EntityNumber "e2" it stops at the first record whose
                                // entity differs.
                                if ((rData.EntityNumber.Trim().ToUpper() != commonObject.EntityNumber.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.EntityNumber.Trim())))
                                {
                                    keepGoing = false;
                                }
                                else
                                {
                                    outList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        // Any keyNumber above 0 throws here, but only after the seek found a
                        // record; if the seek finds nothing the loop never runs and an empty list
                        // is returned.
                        default:
                            throw new ArgumentException(String.Concat("Invalid keyNumber parameter specified.  Key[", keyNumber.ToString(), "]"));
                    }
                }

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return outList;
        }

        public BtrStatus GetNext(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcOhEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the stored bookmark through the bookmark's key; without a bookmark
        /// it sets InvalidPositioning and leaves the object untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcOhEnty commonObject)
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
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step methods move in the file's physical order rather than by an index, so they take
        /// no key number.
        /// </summary>
        public BtrStatus StepFirst(ref AcOhEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcOhEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AcOhEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcOhEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps the record currently in the file buffer in a new AcOhEnty, so each list entry has
        /// its own object.
        /// </summary>
        private AcOhEnty GetRecordData()
        {
            var context = new AcOhEnty();
            context.tRecBuffer = _datFile.Record.ValueRaw;
            return context;
        }

        /// <summary>
        /// Shared body of all the keyed and step reads. The object's buffer is loaded as the key
        /// first, the operation runs, and the object then receives the fetched record or is
        /// cleared, so it never keeps stale search values after a miss.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOhEnty commonObject, short keyNumber = 0)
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

        /// <summary>
        /// Deletes only after the equal-key lookup succeeds; on a miss nothing is deleted and false
        /// is returned. The lookup also overwrites or clears the object passed in.
        /// </summary>
        public bool Delete(AcOhEnty commonObject, short keyNumber = 0)
        {

            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok) { return true; }
                else { return false; }
            }
            else { return false; }

        }

        public BtrStatus Insert(ref AcOhEnty commonObject)
        {
            // The object's buffer is written as the new record, and the buffer read back after a
            // successful insert replaces the object's contents.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        public bool InsertOrUpdate(AcOhEnty commonObject, short keyNumber = 0)
        {
            // A copy of the caller's data is taken first because Exists overwrites commonObject
            // with the stored record, or clears it on a miss. Without the copy, the update would
            // write back the old record and the insert would write an empty one.
            AcOhEnty t = new AcOhEnty();
            t.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref t) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref t) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Updates or inserts through Save; a multi-record lock is taken only when the save ends in
        /// an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcOhEnty commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.AcquireRecordAfterIntendToChangeMulti);
        }

        public BtrStatus SaveAndLockSingle(AcOhEnty commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.AcquireRecordAfterIntendToChangeSingle);
        }

        public BtrStatus Update(ref AcOhEnty commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        /// <summary>
        /// The choice between update and insert depends on _btrStatus left by the previous call on
        /// this instance. A caller therefore reads the record first: an Ok read leads to an update
        /// of the current record, and any other status leads to an insert.
        /// </summary>
        private BtrStatus Save(AcOhEnty commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means save without locking. Any other value outside the two lock
            // codes is rejected.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.AcquireRecordAfterIntendToChangeSingle) && (lockType != BtrOpCode.AcquireRecordAfterIntendToChangeMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Example: after GetEqual returns Ok, SaveAndLockSingle updates the record and takes
            // no lock. After GetEqual returns a not-found status, it inserts and then locks the
            // new record.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // With lockType None no case matches, so the inserted record stays unlocked.
                    switch (lockType)
                    {
                        case BtrOpCode.AcquireRecordAfterIntendToChangeSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.AcquireRecordAfterIntendToChangeMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Loads the object's key, asks the file to lock the matching record, and copies the buffer
        /// back into the object whether or not the lock succeeded.
        /// </summary>
        public bool LockMultiRecord(ref AcOhEnty commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock refused because another user holds the record or file becomes a
            // RecordLockedException; any other failure returns false instead.
            if (RecordWasLocked) {throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);}

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but the file's single-record lock call is used.
        /// </summary>
        public bool LockSingleRecord(ref AcOhEnty commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) {throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);}

            return _btrStatus == BtrStatus.Ok;
        }
    }
}
