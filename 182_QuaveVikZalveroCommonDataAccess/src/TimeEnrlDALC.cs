/*
 * Provides reads, writes and record locks for TimeEnrl records held in a Btrieve-style DAT file,
 * built on the _datFile handle and status plumbing of _BaseDALC. Each operation copies the
 * object's tRecBuffer into _datFile.Record, runs the file call, and copies the buffer back on
 * success or clears the object on failure. Every call stores its result in the shared _btrStatus,
 * and Save branches on that field, so what ran before it decides whether it updates or inserts.
 * GetList walks the file from a start position and builds a filtered list of fresh objects.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region -- Using Directives --

    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    #endregion

    
    public class TimeEnrlDALC : _BaseDALC
    {
        #region -- Constructors --

        public TimeEnrlDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file straight away and turns a failed open into an exception, so a constructed
        /// instance always has an open file; FileNotFound becomes FileNotFoundException and any
        /// other non-Ok status becomes IOException carrying that status.
        /// </summary>
        public TimeEnrlDALC(string datFileName, string userId = " ",
                            bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                            string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region -- Open --

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                  bool enableTimestamp = true, string userId = " ",
                                  string systemId = " ")
        {
            // Forwards to the base overload with a fixed set of numeric arguments for this record
            // type and keeps the result in _btrStatus, so later status checks see the open result.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 47, 55, 59, -1, 20, 28, 32, -1);
            return _btrStatus;
        }
        #endregion

        #region -- DALC Methods --

        /// <summary>
        /// Same call as Get: besides answering true or false, it positions the file on the found
        /// record and overwrites commonObject with it, or clears commonObject when nothing matches.
        /// </summary>
        public bool Exists(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }

        public bool Get(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            // The search value comes from the key fields already set in commonObject's buffer.
            _btrStatus = GetEqual(ref commonObject, keyNumber);
            return (_btrStatus == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetFirst(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetGreater(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLess(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLessOrEqual(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns records in key order from a start position; -1 reads every record from the first
        /// one by key 0, 0 reads a filtered run by key 0, and values below -1 throw before any file
        /// access.
        /// </summary>
        public List<TimeEnrl> GetList(TimeEnrl commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var returnValues = new List<TimeEnrl>();
            var okToReturn = true;

            // get, filter, correct status
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                // The null check only applies when keyNumber is not -1, because the -1 path never
                // reads commonObject.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // Loads the search key from commonObject so GetGreaterOrEqual starts at the first
                // record whose key is at or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // An empty file or a failed first read skips the loop and returns an empty list.
            while (_btrStatus == BtrStatus.Ok && okToReturn)
            {
                // dataObject is only a scratch copy for comparing fields and is disposed each
                // pass; the list receives separate objects from GetRecordData.
                using (var dataObject = new TimeEnrl())
                {
                    dataObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        returnValues.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // Comparisons trim and uppercase both sides. For example, a filter with ID
                        // "a12 " and a blank AwardCode collects every record whose ID reads "A12",
                        // whatever its AwardCode. The first record that fails ends the loop, so
                        // later records are never examined.
                        if (dataObject.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper())
                            okToReturn = false;
                        else if (dataObject.AwardCode.Trim().ToUpper() != commonObject.AwardCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.AwardCode.Trim()))
                            okToReturn = false;
                        else
                        {
                            // Reads for any key number above 0 throw here once a record has been
                            // read.
                            returnValues.Add(GetRecordData());
                        }
                    }
                    else
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                }

                // Advances on the same key the run started with; -1 began on key 0, so it
                // continues on key 0.
                _btrStatus = keyNumber == -1 ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
            }

            return returnValues;
        }

        public BtrStatus GetNext(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetPrevious(ref TimeEnrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the record saved in the file's bookmark, read with the key stored alongside
        /// it.
        /// </summary>
        public BtrStatus GoToBookMark(ref TimeEnrl commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }

            // With no bookmark set, commonObject is left untouched and InvalidPositionBlock is
            // reported.
            _btrStatus = BtrStatus.InvalidPositionBlock;
            return _btrStatus;
        }

        /// <summary>
        /// The Step operations take no key number; the keyNumber parameter of
        /// ExecuteBtrieveGetOperation keeps its default and is not used for them.
        /// </summary>
        public BtrStatus StepFirst(ref TimeEnrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref TimeEnrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        
        public BtrStatus StepNext(ref TimeEnrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref TimeEnrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the file's current record buffer so each list entry holds its
        /// own object.
        /// </summary>
        private TimeEnrl GetRecordData()
        {
            var result = new TimeEnrl();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }

        /// <summary>
        /// Execute a Btrieve-specific 'Get' operation.
        /// </summary>
        /// <param name="operation">Specifies the type of 'Get' operation to perform.</param>
        /// <param name="commonObject">A reference to the current object as defined by the Common Object.</param>
        /// <param name="keyNumber">A short integer describing the selected index/key for set.</param>
        /// <returns><see cref="BtrStatus"/> indicating the status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref TimeEnrl commonObject, short keyNumber = 0)
        {
            // Key-based operations such as Equal and GreaterOrEqual read their search value from
            // this buffer, so it must be loaded before the switch.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.LessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Previous:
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

            // On failure the object is cleared rather than left with the caller's key, so a stale
            // value cannot look like a found record.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }
        #endregion

        #region -- Non DALC Methods --

        /// <summary>
        /// Exists makes the matching record the current one, and DeleteLast then removes that
        /// current record. As a side effect, the caller's object is overwritten with the stored
        /// record or cleared on a miss.
        /// </summary>
        public bool Delete(TimeEnrl commonObject, short keyNumber = 0)
        {
            if (!Exists(ref commonObject, keyNumber))
                return false;

            _btrStatus = DeleteLast();
            return (_btrStatus == BtrStatus.Ok);
        }

        public BtrStatus Insert(ref TimeEnrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On success the buffer is copied back so the caller sees the record as the file now
            // holds it.
            _btrStatus = _datFile.InsertRecord();
            
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        public bool InsertOrUpdate(TimeEnrl commonObject, short keyNumber = 0)
        {
            TimeEnrl returnValue;

            // Takes the caller's buffer before Exists runs, because Exists replaces or clears
            // commonObject's record; without this the insert path would write the cleared record.
            returnValue = new TimeEnrl {tRecBuffer = commonObject.tRecBuffer};

            // done this way as we don't get the record meat back (return value intentionally left as is)
            if (Exists(ref commonObject, keyNumber))
                return Update(ref returnValue) == BtrStatus.Ok;

            return Insert(ref returnValue) == BtrStatus.Ok;
        }

        /// <summary>
        /// These wrappers inherit Save's dependence on _btrStatus, so the previous call on this
        /// instance decides between update and insert-plus-lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(TimeEnrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(TimeEnrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(ref TimeEnrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Updates the record the file is currently positioned on, so a successful Get, Exists
            // or positioning read must come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Save the record to the database.
        /// </summary>
        /// <param name="commonObject">A reference to the current object.</param>
        /// <param name="keyNumber">A short integer describing the selected index/key for set.</param>
        /// <param name="lockType">One of the Btrieve-specific operation codes.</param>
        private BtrStatus Save(TimeEnrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two lock codes are accepted; any other op code throws before the
            // file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An Ok status from the previous call is taken to mean a record is current and gets
            // updated; any other status leads to an insert. For example, after a Get that failed,
            // Save inserts the record.
            if (_btrStatus == BtrStatus.Ok)
                _btrStatus = _datFile.UpdateRecord(-1);
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locking only follows a successful insert; the update path returns without
                    // taking a lock.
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
        #endregion
        #region Locks
        public bool LockMultiRecord(ref TimeEnrl commonObject, short keyNumber)
        {
            // The buffer supplies the key for the locking read, and the buffer is copied back
            // whatever the status, so commonObject holds whatever the lock call left in the
            // record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere surfaces as RecordLockedException rather than a false return;
            // other failures return false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }

        public bool LockSingleRecord(ref TimeEnrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The single-record variant follows the same sequence as LockMultiRecord: load the
            // key, lock, copy the buffer back, then check for a lock held elsewhere.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);

        }
        #endregion

    }
}
