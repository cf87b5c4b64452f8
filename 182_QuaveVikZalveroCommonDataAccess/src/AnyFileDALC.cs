/**
 * The purpose of this class is to serve as a general utility library for a DAT file who's only available schema is 
 * that of an arbitrarily long set of bytes (ie a struct in c/c++)
 * For the most part, this class should NOT be used directly, it is intended to provide all
 * available methods to any object which needs it.
 * Instead of using this class directly, you should extend it, and create public methods which mirror
 * any methods you will need to work with the data in your stand-alone object.
 * This will allow for more flexibility. Not only will it give you the opportunity to add custom validation as needed,
 * but will allow you to alter the name of any object to whatever you would prefer.
 * For examples of this done correctly, please see any of the existing DALC objects.
 */

using System;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AnyFileDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Several records are stored without the use of a table index on AS_400.
        /// The default constructor handles this scenario.  Using this
        /// constructor allows the opening of _any_ file.
        /// </summary>
        public AnyFileDALC()
            : base()
        {
        }

        /// <summary>
        /// Preferred constructor.  Use this method any time you want to open a DAT file 
        /// without any constraints.
        /// </summary>
        /// <param name="datFileName">Specify the database file to open</param>
        /// <param name="userId">UserId of the person (in AS_400 calls), Id of the system in ANSI calls</param>
        /// <param name="enableTimestamp">Flag to indicate whether files should have timestamps added.</param>
        /// <param name="accessMode">Read/Write or Read Only access</param>
        /// <param name="cacheTimeout">Specify the number of seconds of inactivity before releasing a recordset back to
        /// 'available' status. -1: do not override current cache time value.  <=0: immediately release
        /// recordset when each operation has completed.</param>
        /// <param name="systemId">Id of the system</param>
        public AnyFileDALC(string datFileName, string userId = (" "), bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
            : this()
        {
            //Initialize data access
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any open failure ends construction with an exception, so a constructed instance
            // always has its file open. Callers that need the status instead of an exception
            // should use the default constructor and then call OpenFile.
            if (_btrStatus != BtrStatus.NoError)
            {
                // A missing or unavailable database is reported as FileNotFoundException so
                // callers can tell it apart from other open failures.
                if (_btrStatus == BtrStatus.FileDatabaseNotAvailable)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    // The status name is put into the message because IOException has no field to
                    // carry it.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }

        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Assigns a DAT file to this DALC.
        /// Returns the status code from the file open operation.
        /// </summary>
        /// <param name="datFileName">Specify the database file to open</param>
        /// <param name="userId">Used only for AS_400 calls</param>
        /// <param name="accessMode">Read/Write or Read Only access</param>
        /// <param name="cacheTimeout">Specify the number of seconds of inactivity before releasing a recordset back to
        /// 'available' status. -1: do not override current cache time value.  <=0: immediately release
        /// recordset when each operation has completed.</param>
        /// <returns>Status code of last operation</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = (" "), string systemId = " ")
        {
            // The status is also kept in _btrStatus so the constructor, and any later Save, can
            // see the result of the open.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 106, 114, 118, -1, 87, 95, 99, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Do a Btrieve Get operation
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref AnyFile commonObject, short keyNumber = 0)
        {
            // Exists does a full fetch, not a count. On a hit the caller's buffer holds the stored
            // record, and on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Do a Btrieve Get operation
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(ref AnyFile commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. End-of-file, key-not-found and any other status all
            // give false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Do a btrieve GetEqual operation
        /// </summary>
        /// <param name="commonObject">the commonObject object to populate with record data</param>
        /// <param name="keyNumber">Index number to base Get operation on.</param>
        public BtrStatus GetEqual(ref AnyFile commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Do a btrieve GetFirst operation
        /// </summary>
        /// <param name="commonObject">the commonObject object to populate with record data</param>
        /// <param name="keyNumber">Index number to base Get operation on.</param>
        public BtrStatus GetFirst(ref AnyFile commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Do a btrieve GetGreater operation
        /// </summary>
        /// <param name="commonObject">the commonObject object to populate with record data</param>
        /// <param name="keyNumber">Index number to base Get operation on.  Use '0' if no index should be applied.</param>
        public BtrStatus GetGreater(ref AnyFile commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Do a btrieve GetGreaterOrEqual
        /// </summary>
        /// <param name="commonObject">the commonObject object to populate with record data</param>
        /// <param name="keyNumber">Index number to base Get operation on.  Use '0' if no index should be applied.</param>
        public BtrStatus GetGreaterOrEqual(ref AnyFile commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Do a btrieve GetLast operation
        /// </summary>
        /// <param name="commonObject">the commonObject object to populate with record data</param>
        /// <param name="keyNumber">Index number to base Get operation on.  Use '0' if no index should be applied.</param>
        public BtrStatus GetLast(ref AnyFile commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Do a btrieve GetLess operation
        /// </summary>
        /// <param name="commonObject">the commonObject object to populate with record data</param>
        /// <param name="keyNumber">Index number to base Get operation on.  Use '0' if no index should be applied.</param>
        public BtrStatus GetLess(ref AnyFile commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Do a btrieve GetLessOrEqual operation
        /// </summary>
        /// <param name="commonObject">the commonObject object to populate with record data</param>
        /// <param name="keyNumber">Index number to base Get operation on.  Use '0' if no index should be applied.</param>
        public BtrStatus GetLessOrEqual(ref AnyFile commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Do a btrieve GetNext operation
        /// </summary>
        /// <param name="commonObject">the commonObject object to populate with record data</param>
        /// <param name="keyNumber">Index number to base Get operation on.  Use '0' if no index should be applied.</param>
        public BtrStatus GetNext(ref AnyFile commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Do a btrieve GetPrevious operation
        /// </summary>
        /// <param name="commonObject">the commonObject object to populate with record data</param>
        /// <param name="keyNumber">Index number to base Get operation on.  Use '0' if no index should be applied.</param>
        public BtrStatus GetPrevious(ref AnyFile commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve a record based on a bookmark previously stored.
        /// To bookmark a record, please see the Bookmark operation.
        /// </summary>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref AnyFile commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The stored key number is passed along with the bookmark, so later keyed
                // Next/Previous calls continue on the index that was current when the bookmark was
                // set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct get clears the record, matching the other Get operations.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // With no bookmark set, the file is not touched and commonObject keeps its
                // contents. Only the returned status signals the failure.
                _btrStatus = BtrStatus.InvalidPositionBlock;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Do a btrieve StepFirst operation
        /// </summary>
        /// <param name="commonObject">The commonObject to populate with the record data.</param>
        public BtrStatus StepFirst(ref AnyFile commonObject)
        {
            // Step operations walk physical record order and take no key number, so the
            // index-based Next/Previous cannot continue from them.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Do a btrieve StepLast operation
        /// </summary>
        /// <param name="commonObject">The commonObject to populate with record data</param>
        public BtrStatus StepLast(ref AnyFile commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Do a btrieve StepNext operation
        /// </summary>
        /// <param name="commonObject">The commonObject to populate with record data</param>
        public BtrStatus StepNext(ref AnyFile commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Do a btrieve StepPrevious operation
        /// </summary>
        /// <param name="commonObject">The commonObject to populate with record data</param>
        public BtrStatus StepPrevious(ref AnyFile commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Serializes record data.
        /// </summary>
        /// <returns>A populated commonObject holding the record data.</returns>
        private AnyFile GetRecordData()
        {
            AnyFile recData = new AnyFile();
            recData.tRecBuffer = _datFile.Record.ValueRaw;

            return recData;
        }

        /// <summary>
        /// Method to handle all common logic for 'Get' type operations.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AnyFile commonObject, short keyNumber = 0)
        {
            //Set CurrentRecord data
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode not listed here leaves _btrStatus at the value from the previous call. The
            // result handling below then acts on that value.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    // GetEqual succeeds only on an exact key match on index keyNumber. Get and
                    // Exists both build on this.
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

            //Finish up
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the caller's buffer is cleared. The key values passed in are not
                // kept after a miss or an end-of-file.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Private Methods

        #region Database Actions

        /// <summary>
        /// Deletes the record matching the given key.
        /// </summary>
        /// <returns>True if the record is deleted, otherwise false</returns>
        public bool Delete(AnyFile commonObject, short keyNumber = 0)
        {
            // Exists also replaces the caller's buffer, because the object reference is shared.
            // After a miss the caller's record comes back cleared even though nothing was deleted.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast relies on the file position Exists has just set on the matching
                // record, so nothing may run between the two calls.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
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
        /// Allows inserting (only) a record into the file.
        /// </summary>
        /// <param name="commonObject">The record to insert in the file</param>
        /// <returns>Status code of the insert operation.</returns>
        public BtrStatus Insert(ref AnyFile commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // The buffer is read back so the caller holds what the file now stores. On failure
                // the caller's buffer is left as it was, unlike the Get operations, which clear
                // it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Determines if %commonObject% indicates an insert or an update, and performs the corresponding operation.
        /// </summary>
        /// <param name="commonObject">The record to save</param>
        /// <returns></returns>
        public bool InsertOrUpdate(AnyFile commonObject, short keyNumber = 0)
        {
            AnyFile _commonObject = new AnyFile(); //used to pass by ref
            _commonObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists writes into commonObject: the stored record on a hit, a cleared record on a
            // miss. That is why the buffer was taken into _commonObject first, so the data written
            // is the caller's. The Update branch relies on the position Exists just set.
            if (Exists(ref commonObject, keyNumber))
            {
                // The result of this update decides the return value. A failed update returns
                // false and does not fall back to an insert.
                return Update(ref _commonObject) == BtrStatus.NoError;
            }
            else
            {
                // The result of this insert decides the return value. A duplicate-key failure
                // returns false and does not fall back to an update.
                return Insert(ref _commonObject) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Performs either an Update operation or an Insert operation, locking an inserted record with a multiple record lock.
        /// </summary>
        /// <param name="commonObject">The record to save.</param>
        /// <param name="keyNumber">Index number</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(AnyFile commonObject, short keyNumber = 0)
        {
            // Through Save, an existing record is updated without a lock, and only a newly
            // inserted record gets the multiple record lock.
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Performs either an Update operation or an Insert operation, locking an inserted record with a single record lock.
        /// </summary>
        /// <param name="commonObject">The record to save.</param>
        /// <param name="keyNumber">Index number</param>
        public BtrStatus SaveAndLockSingle(AnyFile commonObject, short keyNumber = 0)
        {
            // Through Save, an existing record is updated without a lock, and only a newly
            // inserted record gets the single record lock.
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Allows updating (only) a record already in the file.
        /// </summary>
        public BtrStatus Update(ref AnyFile commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

           // This writes to the record at the file's current position, so a Get that positions on
           // the target record must come first.
           _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                // Same rule as Insert: on success the caller gets the stored buffer back, and on
                // failure its buffer is left untouched.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Database Actions

        #region Private Methods

        /// <summary>
        /// Method to be used by public methods 'SaveAndLockSingle' and 'SaveAndLockMulti' ONLY!
        /// Do not invoke this method from anywhere else in the code!
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType">BtrOpCode.None, BtrOpCode.LockSingle and BtrOpCode.LockMulti are acceptable values.</param>
        /// <returns></returns>
        private BtrStatus Save(AnyFile commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockSingle and LockMulti are accepted. Any other opcode throws before the
            // file is touched. None skips locking after an insert.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by whatever operation
            // ran before this call, not on a lookup made here. A preceding Get that found the
            // record leads to an update at that position; any non-NoError status, including a
            // miss, leads to an insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // The lock is requested only after a successful insert. The update path never
                // locks. When a lock runs, its status replaces the insert status in _btrStatus, so
                // the value returned reflects the lock.
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Attempt to lock the record based on the caller's request.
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
        /// Lock key property based on supplied index key number
        /// </summary>
        /// <returns></returns>
        public bool LockMultiRecord(ref AnyFile commonObject, short keyNumber)
        {
            // Move the record to View
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // When the base reports RecordWasLocked, this throws rather than returning false.
            // False comes back only for other non-NoError statuses.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Lock single key property based on supplied index key number
        /// </summary>
        /// <returns></returns>
        public bool LockSingleRecord(ref AnyFile commonObject, short keyNumber)
        {
            // Move the record to View
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Same rule as the multi lock: a record held elsewhere raises RecordLockedException,
            // and any other failure returns false.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion Private Methods
    }
}
