/*
 * Wraps a record file of Comrate records in typed operations for opening, keyed and physical
 * navigation, listing, inserting, updating, deleting and locking. Every operation loads a
 * Comrate's raw buffer (tRecBuffer) into the shared file record and calls the matching file
 * operation. It keeps the result in the inherited _btrStatus and copies the record back. Because
 * _btrStatus carries over between calls, Save and the SaveAndLock methods choose update or insert
 * from whatever the previous call returned, so a lookup is expected to run before them. Keyed and
 * step reads clear the object on failure, while inserts and updates leave it as given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class ComrateDALC : _BaseDALC
    {
        #region Constructors and Destructors

        #region Constructors and Destructors

        /// <summary>
        /// Leaves the file unopened, so OpenFile has to be called separately.
        /// </summary>
        public ComrateDALC()
        {

        }

        #endregion

        /// <summary>
        /// Opens the file immediately and returns only when the open reported Success. A missing
        /// file raises FileNotFoundException, and any other status raises an IOException that names
        /// the status.
        /// </summary>
        public ComrateDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.UnableToOpenFile:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        /// <summary>
        /// Forwards to the inherited open overload with a fixed set of extra arguments for this
        /// file, and keeps the status in _btrStatus as well as returning it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 123, 131, 116, -1);

            return _btrStatus;
        }


        #region GET Operations

        /// <summary>
        /// Runs the same lookup as Get, so it is not a read-only test: a matching record is copied
        /// into commonObject, and a miss clears it.
        /// </summary>
        public bool Exists(ref Comrate commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Comrate commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref Comrate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

        }

        public BtrStatus GetFirst(ref Comrate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

        }

        public BtrStatus GetGreater(ref Comrate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

        }

        public BtrStatus GetGreaterOrEqual(ref Comrate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

        }

        public BtrStatus GetLast(ref Comrate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

        }

        public BtrStatus GetLess(ref Comrate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

        }

        public BtrStatus GetLessOrEqual(ref Comrate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

        }

        public List<Comrate> GetList(Comrate commonObject, short keyNumber)
        {
            // A keyNumber of -1 lists the whole file in key 0 order, and 0 lists the records
            // matching commonObject. Any other value passes this check, but it throws inside the
            // loop once a record is found, and it gives an empty list if none is found.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<Comrate> retVal = new List<Comrate>();
            bool addToList = true;

            // A full listing needs no key values, so commonObject may be null on this path only.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's buffer supplies the key values, and the scan starts at the first
                // record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success)
            {
                // tmpComrate only exposes the current record's fields for comparison and is
                // disposed on each pass; list entries are separate objects built by GetRecordData.
                using (Comrate tmpComrate = new Comrate())
                {
                    tmpComrate.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            retVal.Add(GetRecordData());
                            break;
                        case 0:
                            // The comparison trims and ignores case, and a blank ServiceCategory
                            // on commonObject matches any category. Example: ID "ab " with an
                            // empty category keeps "AB" records of every category, and the scan
                            // stops at the first record whose ID differs.
                            if (tmpComrate.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper())
                                addToList = false;
                            else if (tmpComrate.ServiceCategory.Trim().ToUpper() != commonObject.ServiceCategory.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.ServiceCategory.Trim()))
                                addToList = false;
                            else
                            retVal.Add(GetRecordData());
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next record is read before the stop checks. When a mismatch ends the loop,
                // the file is left one record past the mismatching one.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);

                if (_btrStatus != BtrStatus.Success)
                    break;

                // The first record that fails the match ends the scan, and records after it are
                // not examined even if they would match.
                if (!addToList)
                    break;
            }
            // A scan that reaches the end of the file leaves a non-success status in _btrStatus
            // even though the list is complete.
            return retVal;
        }

        public BtrStatus GetNext(ref Comrate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Comrate commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Repositions to the saved bookmark using the key it was saved with. Without a bookmark
        /// nothing is read and commonObject is left unchanged, but the status becomes
        /// InvalidPositionBlock.
        /// </summary>
        public BtrStatus GoToBookMark(ref Comrate commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            
            _btrStatus = BtrStatus.InvalidPositionBlock;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move in physical record order and use no key, so the default keyNumber
        /// is passed on unused.
        /// </summary>
        public BtrStatus StepFirst(ref Comrate commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Comrate commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);

        }

        public BtrStatus StepNext(ref Comrate commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);

        }

        public BtrStatus StepPrevious(ref Comrate commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);

        }

        /// <summary>
        /// Each call makes a new Comrate from the current record, so list entries never share a
        /// buffer holder with the loop's temporary object.
        /// </summary>
        private Comrate GetRecordData()
        {
            Comrate retVal = new Comrate();
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        /// <summary>
        /// Shared path for every get and step method. The object's buffer is loaded first so keyed
        /// operations can take their key values from it. Afterwards the record is copied back on
        /// success, or the object is cleared on failure.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Comrate commonObject, short keyNumber = 0)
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

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion

        #region DEL Operations

        /// <summary>
        /// Deletes only after an equal-key lookup on keyNumber succeeds, so DeleteLast runs right
        /// after the record was found. A miss returns false and deletes nothing. The lookup also
        /// overwrites or clears commonObject's record.
        /// </summary>
        public bool Delete(Comrate commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Success;
            }
            else
                return false;
        }

        #endregion

        #region INS Operations

        /// <summary>
        /// On success the stored record is copied back, so the object reflects what the insert
        /// wrote; on failure it keeps the values it was given.
        /// </summary>
        public BtrStatus Insert(ref Comrate commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        public bool InsertOrUpdate(Comrate commonObject, short keyNumber = 0)
        {
            // The values to save are copied into command first because the Exists lookup below
            // replaces commonObject's record with the stored one, or clears it on a miss.
            Comrate command = new Comrate();
            command.tRecBuffer = commonObject.tRecBuffer;

            // Update runs directly after the lookup that found the record; otherwise the saved
            // values are inserted as a new record.
            if (Exists(ref commonObject, keyNumber))
                return Update(ref command) == BtrStatus.Success;
            return Insert(ref command) == BtrStatus.Success;
        }

        /// <summary>
        /// Update or insert is decided from the status of the previous call, and the multi-record
        /// lock is taken only after an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Comrate commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockReadWriteMulti);
        }

        public BtrStatus SaveAndLockSingle(Comrate commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockReadWriteSingle);
        }

        #endregion

        #region UPD Operations

        public BtrStatus Update(ref Comrate commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Chooses the operation from the status left by the preceding call. Success means a record
        /// is current, so it is updated and no lock is taken. Otherwise the buffer is inserted and,
        /// if that succeeds, locked with lockType. Example: after GetEqual misses,
        /// SaveAndLockSingle inserts and then locks the new record, and the lock call's status is
        /// what Save returns.
        /// </summary>
        private BtrStatus Save(Comrate commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means save without locking. Only the two read-write lock codes are
            // accepted besides it.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockReadWriteSingle && lockType != BtrOpCode.LockReadWriteMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
                _btrStatus = _datFile.UpdateRecord(-1);
            else
            {
                // keyNumber matters only here, where it selects the key the lock call positions
                // with.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockReadWriteSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockReadWriteMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status. When RecordWasLocked is set, a
        /// RecordLockedException is raised instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref Comrate commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Behaves like LockMultiRecord but requests a single-record lock, and it throws the same
        /// way when RecordWasLocked is set.
        /// </summary>
        public bool LockSingleRecord(ref Comrate commonObject, short keyNumber)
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
