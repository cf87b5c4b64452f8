/*
 * Opens a Btrieve-style DAT file and maps its raw record buffers to and from InTables objects, so
 * callers can read, list, insert, update, delete and lock records by key. Most operations copy the
 * caller's tRecBuffer into _datFile.Record.ValueRaw, run one file operation, then copy the buffer
 * back on success or clear the object on failure. Every operation stores its result in the shared
 * _btrStatus field. Save reads that field to choose between update and insert, so what it does
 * depends on the call made just before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class InTablesDALC : _BaseDALC
    {
        #region _Constructor;Destructor;Definition_
        public InTablesDALC()
        {
        }

        /// <summary>
        /// Opens the file right away and turns its status into an exception, so an instance built
        /// this way always has an open file. The default blank userId and systemId are passed on
        /// unchanged.
        /// </summary>
        public InTablesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // FileNotFound becomes FileNotFoundException. Any other status except NoError becomes
            // an IOException that names the status.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }
        #endregion

        #region _Public Members_
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments are passed straight to the base OpenFile with the
            // caller's options. The status is kept in _btrStatus so later calls can see it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 66, 74, 78, -1, 47, 55, 59, -1);
            return _btrStatus;
        }

        // EXISTS FUNCTIONS  (Same as Get - these just read better if you don't care about the data)
        public bool Exists(ref InTables commonObject, short keyNumber = 0) { return Get(ref commonObject, keyNumber); }

        // GET FUNCTIONS
        public bool Get(ref InTables commonObject, short keyNumber = 0) { return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError; }
        /// <summary>
        /// The key fields in the caller's buffer are the search value. On success the object is
        /// overwritten with the record found, and on failure it is cleared, as
        /// ExecuteBtrieveGetOperation does.
        /// </summary>
        public BtrStatus GetEqual(ref InTables commonObject, short keyNumber = 0) { return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber); }
        public BtrStatus GetFirst(ref InTables commonObject, short keyNumber = 0) { return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber); }
        public BtrStatus GetGreater(ref InTables commonObject, short keyNumber = 0) { return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber); }
        public BtrStatus GetGreaterOrEqual(ref InTables commonObject, short keyNumber = 0) { return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber); }
        public BtrStatus GetLast(ref InTables commonObject, short keyNumber = 0) { return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber); }
        public BtrStatus GetLess(ref InTables commonObject, short keyNumber = 0) { return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber); }
        public BtrStatus GetLessOrEqual(ref InTables commonObject, short keyNumber = 0) { return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber); }

        /// <summary>
        /// Collects matching records in key order and stops at the first record that does not
        /// match. It does not test every record. keyNumber -1 reads the whole file along key 0, 0
        /// filters on Table and KeyCode, and 1 filters on ModifiedDate and ModifiedTime.
        /// </summary>
        public List<InTables> GetList(InTables commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<InTables> results = new List<InTables>();
            bool includeRecord = true;

            // With -1, commonObject is never read, so it may be null. The scan starts at the first
            // record of key 0.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's key values position the file at the first record whose key is
                // greater than or equal to them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If the first read fails, the loop never runs and an empty list is returned. This
            // happens even for a keyNumber above 1, which would otherwise throw in the default
            // case.
            while (_btrStatus == BtrStatus.NoError && includeRecord)
            {
                // tempInTables is used only to compare field values and is disposed each pass. The
                // record added to the list is a separate object built by GetRecordData from the
                // same buffer.
                using (InTables tempInTables = new InTables())
                {
                    tempInTables.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                results.Add(GetRecordData());
                            }
                            break;

                        // Comparisons trim and upper-case both sides. A blank KeyCode means every
                        // record with the same Table is kept. Example: searching Table "ABC",
                        // KeyCode "X" over (ABC,X), (ABC,Y), (ABD,X) adds (ABC,X), then stops at
                        // (ABC,Y).
                        case 0:
                            if (tempInTables.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
                            {
                                if (tempInTables.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                    includeRecord = false;
                                else
                                {
                                    results.Add(GetRecordData());
                                }
                            }
                            else
                                includeRecord = false;
                            break;

                        // Works the same way as key 0: ModifiedDate must match, and a blank
                        // ModifiedTime matches any time on that date.
                        case 1:
                            if (tempInTables.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (tempInTables.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    includeRecord = false;
                                else
                                {
                                    results.Add(GetRecordData());
                                }
                            }
                            else
                                includeRecord = false;
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Moving forward along the same key used to position the file keeps the records in
                // the order the filters assume.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return results;
        }
        public BtrStatus GetNext(ref InTables commonObject, short keyNumber = 0) { return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber); }
        public BtrStatus GetPrevious(ref InTables commonObject, short keyNumber = 0) { return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber); }

        /// <summary>
        /// Reads the record at the stored bookmark position using the key saved with it. If no
        /// bookmark is set, the status is InvalidPositioning and commonObject is left unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref InTables commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }
        /// <summary>
        /// Step operations move in physical order and ignore keys, so no keyNumber is passed.
        /// </summary>
        public BtrStatus StepFirst(ref InTables commonObject) { return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject); }
        public BtrStatus StepLast(ref InTables commonObject) { return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject); }
        public BtrStatus StepNext(ref InTables commonObject) { return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject); }
        public BtrStatus StepPrevious(ref InTables commonObject) { return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject); }

        /// <summary>
        /// Builds a new InTables object from the record currently in the file buffer. GetList calls
        /// it for each record it accepts.
        /// </summary>
        private InTables GetRecordData()
        {
            InTables newRecord = new InTables();
            newRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return newRecord;
        }
        /// <summary>
        /// Shared path for all single-record reads. The caller's buffer goes into the file buffer
        /// first, because Get operations take their search key from it and Next/Previous continue
        /// from it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref InTables commonObject, short keyNumber = 0)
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

            // On failure the object is cleared so it never holds stale or partial data. Callers
            // must check the returned status before using it.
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

        // DELETE FUNCTIONS
        public bool Delete(InTables commonObject, short keyNumber = 0)
        {
            // DeleteLast is called only after a successful read by the given key. Note that Exists
            // overwrites or clears the caller's object.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            }
            return false;
        }

        // INSERT FUNCTIONS
        public BtrStatus Insert(ref InTables commonObject)
        {
            // On success the buffer is copied back, because the insert may change the record
            // buffer. On failure the caller's object is left as it was.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }
        public bool InsertOrUpdate(InTables commonObject, short keyNumber = 0)
        {
            // The caller's data is copied first, because Exists overwrites commonObject with the
            // stored record or clears it when no record is found. tempObject keeps the values to
            // be written.
            InTables tempObject = new InTables();
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            bool exists = Exists(ref commonObject, keyNumber);

            // When the record exists, Exists has just read it, and Update writes the saved values
            // over it. Otherwise the saved values are inserted as a new record.
            if (exists)
                return Update(ref tempObject) == BtrStatus.NoError;
            else
                return Insert(ref tempObject) == BtrStatus.NoError;
        }
        public BtrStatus SaveAndLockMulti(InTables commonObject, short keyNumber = 0) { return Save(commonObject, keyNumber, BtrOpCode.LockMulti); }
        public BtrStatus SaveAndLockSingle(InTables commonObject, short keyNumber = 0) { return Save(commonObject, keyNumber, BtrOpCode.LockSingle); }

        // UPDATE FUNCTIONS
        public BtrStatus Update(ref InTables commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The -1 argument is passed to UpdateRecord as written.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        // OTHER FUNCTIONS
        private BtrStatus Save(InTables commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Only Unknown (no lock), LockSingle and LockMulti are accepted. Any other value
            // throws before the file is touched.
            if (lockType != BtrOpCode.Unknown && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is taken only after a new record is inserted. The update branch locks
                    // nothing, and the lock result is not folded into the returned status.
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

        public bool LockMultiRecord(ref InTables commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds the file buffer's current content.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked comes from the base class. When it is set, an exception is thrown
            // instead of a false return value.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.NoError;
        }
        public bool LockSingleRecord(ref InTables commonObject, short keyNumber)
        {
            // Same steps as LockMultiRecord, with the single-record lock: the buffer goes in, is
            // copied back whatever the status, and a reported lock conflict throws.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
    }
}
