/*
 * Wraps a single data file and reads and writes N5_2 records through it, passing each record as
 * its raw buffer (tRecBuffer) to and from the file's shared Record. Each public operation stores
 * its outcome in the inherited _btrStatus, so later calls, Save in particular, depend on what ran
 * before them. Positioned reads all go through one dispatcher that loads the caller's buffer as
 * the key, runs the operation, then copies the result back or clears the record. GetList scans
 * forward from a start point and collects records while they match the criteria. The insert,
 * update, save and lock methods push the caller's buffer into the file before acting.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    public class N5_2DALC : _BaseDALC
    {

        #region Constructor(s)

        public N5_2DALC()
            : base()
        {
            // Constructor
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// object is always positioned on an open file. The parameter order here differs from
        /// OpenFile's, so arguments are reordered when they are passed on.
        /// </summary>
        public N5_2DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only Success continues. A missing file gives a FileNotFoundException carrying the
            // file name, and any other status gives an IOException that includes the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a new N5_2 from the record at the file's current position, without reading the
        /// file again.
        /// </summary>
        private N5_2 GetRecordData()
        {
            N5_2 commonObject = new N5_2();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Loads the caller's buffer into Record before the call, so the keyed Get operations
        /// search with the key values it holds. After the call, the caller's object receives the
        /// found record, or is cleared on any non-success status. The Step operations ignore
        /// keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_2 commonObject, short keyNumber = 0)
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

            // On failure the caller's object is cleared rather than left holding the search key.
            // Callers must check the returned status before trusting the object's contents.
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

        #region File Operations

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes the base fixed numeric arguments in addition to the caller's options. They
            // are needed for this record type and are not configurable here.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 256, 264, 268, -1, 275, 283, 287, -1);

            return _btrStatus;
        }

        #endregion

        #region Retrieval Operations

        /// <summary>
        /// Same as Get. As a side effect, on success the file is left on the matched record and the
        /// object is filled from it, and on failure the object is cleared.
        /// </summary>
        public bool Exists(ref N5_2 commonObject, short keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }

        public bool Get(ref N5_2 commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref N5_2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref N5_2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref N5_2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref N5_2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref N5_2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref N5_2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref N5_2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the records from a start point for as long as they match. keyNumber -1 reads
        /// every record in key 0 order from the first one and ignores commonObject. keyNumber 0
        /// starts at the first record greater than or equal to commonObject's key and filters on
        /// it. Values below -1 throw at once.
        /// </summary>
        public List<N5_2> GetList(N5_2 commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<N5_2> resultSet = new List<N5_2>();
            bool process = true;

            // With -1 the scan starts from the first record, so commonObject may be null. Every
            // other key needs it as both the search key and the filter.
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
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.Success) && process)
            {
                // The item holds the current record only so its fields can be compared. Matches
                // are added through GetRecordData, which builds a separate object from the same
                // record.
                using (N5_2 item = new N5_2())
                {
                    item.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // No filtering: every record reached before the file reports a non-success
                        // status is added.
                        case -1:
                            resultSet.Add(GetRecordData());
                            break;
                        // DeptState must match after trimming and ignoring case. DeptFDID,
                        // IncidentNum and Exposure must also match, but only when the criterion
                        // value for that field is not blank. For example, with a blank Exposure
                        // criterion, records that agree on the other fields are added whatever
                        // their Exposure is.
                        case 0:
                            if (item.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                if (
                                    (item.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.DeptFDID.Trim())
                                   )
                                {
                                    // The first mismatch ends the whole scan; records after it are
                                    // never examined. The break only leaves the switch, so the
                                    // GetNext below still runs once before the loop ends.
                                    process = false;
                                    break;
                                }
                                if (
                                    (item.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.IncidentNum.Trim())
                                   )
                                {
                                    process = false;
                                    break;
                                }
                                if (
                                    (item.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.Exposure.Trim())
                                   )
                                {
                                    process = false;
                                    break;
                                }
                                resultSet.Add(GetRecordData());
                            }
                            else
                            {
                                process = false;
                                break;
                            }
                            break;
                        // Any other key reaches this only after a record was found, and then it
                        // throws. If no record is found at the start, the method returns an empty
                        // list.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Steps along the same key the scan started on, using key 0 for the full scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return resultSet;
        }

        public BtrStatus GetNext(ref N5_2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref N5_2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the stored bookmark by position, using the key saved with it. When
        /// no bookmark is set, it returns NotPositioned and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref N5_2 commonObject)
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
            else
            {
                _btrStatus = BtrStatus.NotPositioned;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step methods move through the file in physical order rather than by key, so they
        /// take no key number.
        /// </summary>
        public BtrStatus StepFirst(ref N5_2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref N5_2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref N5_2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref N5_2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region Persistence Operations

        /// <summary>
        /// Looks the record up by the given key first, so the delete acts on the record the file is
        /// then positioned on. A failed lookup returns false without deleting anything.
        /// </summary>
        public bool Delete(N5_2 commonObject, short keyNumber = 0)
        {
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
        /// Copies the buffer back only on success. On failure the caller keeps what it passed in.
        /// </summary>
        public BtrStatus Insert(ref N5_2 commonObject)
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
        /// The clone is filled from the caller's buffer before Exists runs, because Exists
        /// overwrites commonObject with the stored record or clears it. The clone, not
        /// commonObject, is what gets updated or inserted. On return, commonObject holds the lookup
        /// result rather than the caller's data.
        /// </summary>
        public bool InsertOrUpdate(N5_2 commonObject, short keyNumber = 0)
        {
            N5_2 cloneObject = new N5_2();
            cloneObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref cloneObject) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref cloneObject) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Both SaveAndLock methods differ only in which lock Save takes after inserting a new
        /// record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(N5_2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertAndLockMulti);
        }

        public BtrStatus SaveAndLockSingle(N5_2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertAndLockSingle);
        }

        /// <summary>
        /// Writes the buffer over the record the file is currently positioned on, so a successful
        /// read or lock of that record must come first.
        /// </summary>
        public BtrStatus Update(ref N5_2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Only None and the two InsertAndLock codes are accepted. Whether to update or insert is
        /// decided by the status left by the previous operation, not by a lookup here. After
        /// Success it updates the current record; after any other status it inserts, and then, only
        /// if the insert worked, it locks the record with keyNumber. The lock's result is not
        /// returned; the method returns the status the lock left.
        /// </summary>
        private BtrStatus Save(N5_2 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (
                (lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.InsertAndLockSingle) &&
                (lockType != BtrOpCode.InsertAndLockMulti)
               )
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A None lockType matches neither case, so it inserts without locking.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Record Locking

        /// <summary>
        /// Copies the buffer back whatever the status, so on failure the caller's object reflects
        /// whatever Record then holds. Throws RecordLockedException when RecordWasLocked reports
        /// the record or file was in use, instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref N5_2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Same as LockMultiRecord, but asks the file for a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref N5_2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion

    }
}
