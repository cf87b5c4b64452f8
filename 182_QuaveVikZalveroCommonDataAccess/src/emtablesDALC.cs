/*
 * Reads and writes records of one DAT file as emtables objects through the inherited _datFile
 * handle, and keeps the result of every file operation in the shared _btrStatus field. Each
 * operation copies the object's tRecBuffer into _datFile.Record before the call and copies the
 * record back, or clears the object, afterwards. The single-record Get and Step methods all route
 * through ExecuteBtrieveGetOperation, while GetList walks a key from a start position and gathers
 * matching records. Save, Delete and InsertOrUpdate depend on the file position or status left by
 * the previous call, so the order of calls on one instance matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Typed data access for emtables records; one instance owns one open file, and its position
    /// and _btrStatus carry over from call to call.
    /// </summary>
    public class emtablesDALC : _BaseDALC
    {
        #region Constructors

        #region emtablesDALC()

        public emtablesDALC()
            : base()
        {
            // Default constructor - should only be used for allocating memory.
            // After which OpenFile(...) should be called.
        }

        #endregion emtablesDALC()

        #region emtablesDALC(...)

        /// <summary>
        /// Opens the file at once and turns any failed open into an exception, so a constructed
        /// instance always has an open file.
        /// </summary>
        public emtablesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // FileNotFound gets its own exception type so callers can tell a missing file apart
            // from other open failures; every other non-success status becomes an IOException that
            // includes the status name.
            switch (_btrStatus)
            {
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                case BtrStatus.Success:
                    break;

                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion emtablesDALC(...)

        #region OpenFile(...)

        /// <summary>
        /// Returns the status as well as storing it in _btrStatus, so the default constructor path
        /// can check the result without catching exceptions.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed list of integers is passed unchanged to the base OpenFile on every open of
            // this record type.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 527, 535, 539, -1, 546, 554, 558, 565);
            return _btrStatus;
        }

        #endregion OpenFile(...)

        #endregion Constructors

        #region Public Methods & Functions

        #region Exists(...)

        /// <summary>
        /// On success the object holds the stored record and on failure it is cleared, because the
        /// lookup goes through Get and GetEqual.
        /// </summary>
        public bool Exists(ref emtables commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        #endregion Exists(...)

        #region Collection Methods

        #region GetList(...)

        /// <summary>
        /// Returns records read in key order from a start position until the first one whose key
        /// fields no longer match commonObject; keyNumber -1 lists the whole file in key 0 order
        /// and ignores commonObject.
        /// </summary>
        public List<emtables> GetList(emtables commonObject, short keyNumber)
        {
            bool doGet = true;
            List<emtables> returnObjects = new List<emtables>();

            // Only -1, 0 and 1 are handled; values below -1 are rejected here, and other values
            // are rejected inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // A full listing starts at the first record of key 0 without reading commonObject,
            // which is why the null check is only in the else branch.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's key values are loaded into the record buffer so GetGreaterOrEqual
                // can position at the first record at or after that key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // If the first positioning fails, for example on an empty file, the loop never runs
            // and an empty list is returned; an unsupported keyNumber also throws only once a
            // record has been found.
            while (_btrStatus == BtrStatus.Success && doGet)
            {
                // This temporary object only exposes the current record's fields for comparison;
                // GetRecordData makes a separate object for the list, so disposing this one does
                // not touch the returned items.
                using (emtables entity = new emtables())
                {
                    entity.tRecBuffer = _datFile.Record.ValueRaw;
                    // The break statements inside the nested ifs leave the switch, and doGet =
                    // false then ends the while loop before the next read.
                    switch (keyNumber)
                    {
                        case -1:
                            returnObjects.Add(GetRecordData());
                            break;

                        case 0:
                            // Matching on table is case-insensitive and ignores surrounding
                            // spaces; for example, a table of " ab" matches a stored "AB".
                            if (entity.table.Trim().ToUpper() == commonObject.table.Trim().ToUpper())
                            {
                                // A blank keyCode in commonObject means every keyCode within the
                                // table is listed, while a non-blank keyCode stops the scan at the
                                // first different one.
                                if (entity.keyCode.Trim().ToUpper() != commonObject.keyCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.keyCode.Trim()))
                                {
                                    doGet = false;
                                    break;
                                }
                                returnObjects.Add(GetRecordData());
                            }
                            else
                            {
                                doGet = false;
                                break;
                            }
                            break;

                        case 1:
                            // Key 1 follows the same pattern using modifiedDate, with a blank
                            // modifiedTime meaning every time on that date is listed.
                            if (entity.modifiedDate.Trim().ToUpper() == commonObject.modifiedDate.Trim().ToUpper())
                            {
                                if (entity.modifiedTime.Trim().ToUpper() != commonObject.modifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.modifiedTime.Trim()))
                                {
                                    doGet = false;
                                    break;
                                }
                                returnObjects.Add(GetRecordData());
                            }
                            else
                            {
                                doGet = false;
                                break;
                            }
                            break;

                        // Reached only for a key number above 1 after a record was found.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The read after each record must use the same key as the first read so that the
                // scan stays in that key's order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnObjects;
        }

        #endregion GetList(...)

        #endregion Collection Methods

        #region Get methods

        #region Get(...)

        /// <summary>
        /// Reduces GetEqual to a bool; the object is filled on success and cleared otherwise.
        /// </summary>
        public bool Get(ref emtables commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        #endregion Get(...)

        #region GetEqual(...)

        /// <summary>
        /// The Get* wrappers differ only in the operation code they pass, and each one fills or
        /// clears commonObject as ExecuteBtrieveGetOperation does.
        /// </summary>
        public BtrStatus GetEqual(ref emtables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        #endregion GetEqual(...)

        #region GetFirst(...)

        public BtrStatus GetFirst(ref emtables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion GetFirst(...)

        #region GetGreater(...)

        public BtrStatus GetGreater(ref emtables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        #endregion GetGreater(...)

        #region GetGreaterOrEqual(...)

        public BtrStatus GetGreaterOrEqual(ref emtables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion GetGreaterOrEqual(...)

        #region GetLast(...)

        public BtrStatus GetLast(ref emtables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion GetLast(...)

        #region GetLess(...)

        public BtrStatus GetLess(ref emtables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        #endregion GetLess(...)

        #region GetLessOrEqual(...)

        public BtrStatus GetLessOrEqual(ref emtables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion GetLessOrEqual(...)

        #region GetNext(...)

        public BtrStatus GetNext(ref emtables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion GetNext(...)

        #region GetPrevious(...)

        public BtrStatus GetPrevious(ref emtables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion GetPrevious(...)

        #region GoToBookMark(...)

        /// <summary>
        /// Returns to the record saved as the bookmark on _datFile, using the key stored with it.
        /// </summary>
        public BtrStatus GoToBookMark(ref emtables commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // On success the bookmarked record replaces the object's buffer, and on failure
                // the object is cleared.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                // When no bookmark is set, no file call is made and commonObject is left
                // unchanged.
                _btrStatus = BtrStatus.BookmarkNotSet;
            }
            return _btrStatus;
        }

        #endregion GoToBookMark(...)

        #region StepFirst(...)

        /// <summary>
        /// The Step methods take no key number because the underlying Step calls take none; the
        /// object is filled or cleared in the same way as for the Get calls.
        /// </summary>
        public BtrStatus StepFirst(ref emtables commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        #endregion StepFirst(...)

        #region StepLast(...)

        public BtrStatus StepLast(ref emtables commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        #endregion StepLast(...)

        #region StepNext(...)

        public BtrStatus StepNext(ref emtables commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        #endregion StepNext(...)

        #region StepPrevious(...)

        public BtrStatus StepPrevious(ref emtables commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion StepPrevious(...)

        #region GetRecordData()

        /// <summary>
        /// Builds a new object from the current record so each list item owns its own copy of the
        /// buffer assignment.
        /// </summary>
        private emtables GetRecordData()
        {
            emtables entity = new emtables();
            entity.tRecBuffer = _datFile.Record.ValueRaw;
            return entity;
        }

        #endregion GetRecordData()

        #region ExecuteBtrieveGetOperation(...)

        /// <summary>
        /// All single-record reads pass through here, so the fill-on-success and clear-on-failure
        /// rule is kept in one place.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref emtables commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed lookups read their search key
            // from the record buffer.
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
            // The object always ends up either holding the record that was read or cleared, so a
            // failed read leaves none of the old values behind.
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

        #endregion ExecuteBtrieveGetOperation(...)

        #endregion Get methods

        #region Delete methods

        #region Delete(...)

        /// <summary>
        /// The lookup by keyNumber positions the file on the matching record and fills
        /// commonObject; DeleteLast then acts on that position.
        /// </summary>
        public bool Delete(emtables commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // Reached only when the lookup succeeded; a failed lookup returns false without
                // trying to delete anything.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion Delete(...)

        #endregion Delete methods

        #region Insert methods

        #region Insert(...)

        /// <summary>
        /// The buffer is copied back only on success, so a failed insert leaves the caller's object
        /// as it was.
        /// </summary>
        public BtrStatus Insert(ref emtables commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Insert(...)

        #region InsertOrUpdate(...)

        /// <summary>
        /// Returns true when the record was updated if its key already exists, or inserted if it
        /// does not.
        /// </summary>
        public bool InsertOrUpdate(emtables commonObject, short keyNumber = 0)
        {
            // A copy of the caller's data is kept because Exists overwrites commonObject with the
            // stored record on success and clears it on failure.
            emtables cObj = new emtables();
            cObj.tRecBuffer = commonObject.tRecBuffer;
            // A successful Exists also positions the file on the stored record, so the following
            // Update acts on that record.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref cObj) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref cObj) == BtrStatus.Success;
            }
        }

        #endregion InsertOrUpdate(...)

        #region SaveAndLockMulti(...)

        /// <summary>
        /// Inserts and then takes a multiple-record lock, or updates without taking a lock,
        /// depending on the status left by the previous operation.
        /// </summary>
        public BtrStatus SaveAndLockMulti(emtables commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        #endregion SaveAndLockMulti(...)

        #region SaveAndLockSingle(...)

        public BtrStatus SaveAndLockSingle(emtables commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        #endregion SaveAndLockSingle(...)

        #endregion Insert methods

        #region Update methods

        #region Update(...)

        /// <summary>
        /// Writes the caller's buffer over the current record, so a Get, Step or lock call must
        /// position the file on the record first.
        /// </summary>
        public BtrStatus Update(ref emtables commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Update(...)

        #endregion Update methods

        #region Common helper methods

        #region Save(...)

        /// <summary>
        /// Chooses between update and insert from the status of the previous operation, not from a
        /// new lookup.
        /// </summary>
        private BtrStatus Save(emtables commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Invalid means no lock; any other operation code is refused before the file is
            // touched.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // A successful earlier read or lock means the file is positioned on an existing
            // record, so that record is updated; any other prior status, including a not-found
            // lookup, leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock is taken only after a successful insert, and its result replaces
                    // _btrStatus, so the returned status is that of the lock call.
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

        #endregion Save(...)

        #region LockMultiRecord(...)

        /// <summary>
        /// Locks the record found by keyNumber and copies the record back into the object whatever
        /// the outcome; a lock held elsewhere causes an exception instead of a false return.
        /// </summary>
        public bool LockMultiRecord(ref emtables commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // RecordWasLocked comes from the base class and reflects the _btrStatus that was just
            // set.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        #endregion LockMultiRecord(...)

        #region LockSingleRecord(...)

        /// <summary>
        /// Works the same way as LockMultiRecord but takes a single-record lock, and throws
        /// RecordLockedException when the record is already in use.
        /// </summary>
        public bool LockSingleRecord(ref emtables commonObject, short keyNumber)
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

        #endregion LockSingleRecord(...)

        #endregion Common helper methods

        #endregion Public Methods & Functions
    }
}
