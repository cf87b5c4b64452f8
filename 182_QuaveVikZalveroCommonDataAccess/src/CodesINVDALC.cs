/*
 * Wraps one record file of CodesINV records, with calls that open it, read records by key or by
 * physical position, collect filtered lists, insert, update, delete and lock. Nearly every call
 * moves data through the shared record buffer in _datFile.Record: the caller's tRecBuffer is
 * copied in, the file operation runs, and on success the resulting buffer is copied back into the
 * caller's object. Each call stores its outcome in the inherited _btrStatus, and Save depends on
 * that stored value from the previous call. A file must be opened, through the second constructor
 * or OpenFile, before any other call.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Public methods that take a CodesINV by ref overwrite or clear that object, so callers
    /// holding field values they still need should copy the buffer first, as InsertOrUpdate does.
    /// </summary>
    public class CodesINVDALC : _BaseDALC
    {
        #region Constructors (2)

        /// <summary>
        /// Opens nothing; OpenFile must be called before any record operation.
        /// </summary>
        public CodesINVDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception instead of a status.
        /// </summary>
        public CodesINVDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound gets its own exception type carrying the path; any other non-NoError
            // status becomes an IOException that includes the status name.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region FuncPublic (19)

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the inherited overload with a fixed set of integer arguments and keeps
            // the returned status in _btrStatus for later calls.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 76, 84, 88, -1, 57, 65, 69, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Same lookup as Get, so on a miss the passed object is cleared, and on a hit it is
        /// replaced by the stored record.
        /// </summary>
        public bool Exists(ref CodesINV commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref CodesINV commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, including errors other than not found, gives false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref CodesINV commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref CodesINV commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref CodesINV commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref CodesINV commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref CodesINV commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref CodesINV commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref CodesINV commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetNext(ref CodesINV commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref CodesINV commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref CodesINV commonObject)
        {
            // With no bookmark set the file is not touched, commonObject is left as it was, and
            // InvalidRecordAddress is returned.
            if (this._datFile.BookmarkIsSet)
            {
                // Reads directly at the saved bookmark using the key stored with it, then fills or
                // clears commonObject in the same way as ExecuteBtrieveGetOperation.
                _btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            // bookmark has not been set
            _btrStatus = BtrStatus.InvalidRecordAddress;

            return _btrStatus;
        }

        /// <summary>
        /// The Step calls pass no key number; the default 0 reaches ExecuteBtrieveGetOperation but
        /// those cases ignore it.
        /// </summary>
        public BtrStatus StepFirst(ref CodesINV commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref CodesINV commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref CodesINV commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref CodesINV commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion FuncPublic

        #region FuncPrivate (1)

        /// <summary>
        /// Builds a fresh object from whatever record the file buffer holds now, so each list entry
        /// is separate from the loop's temporary object.
        /// </summary>
        private CodesINV GetRecordData()
        {
            CodesINV commonObject = new CodesINV();
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return commonObject;
        }

        #endregion FuncPrivate

        #region GetOperations (23)

        /// <summary>
        /// keyNumber -1 returns every record, read with key 0 from the first entry; 0 and 1 start
        /// at the first entry greater than or equal to commonObject's key values and stop at the
        /// first record that fails the filter. Values below -1 throw at once, and numbers above 1
        /// throw only if that first read succeeds.
        /// </summary>
        public List<CodesINV> GetList(CodesINV commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<CodesINV> records = new List<CodesINV>();

            bool success = true;
            if (keyNumber == -1)
            {
                // commonObject is not read on this path, so it may be null.
                _btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter object's buffer supplies the starting key values for the
                // greater-or-equal search.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError && success == true)
            {
                // This temporary object only holds the current record for the comparisons and is
                // disposed each pass; stored entries come from GetRecordData.
                using (CodesINV currentCommonObject = new CodesINV())
                {
                    currentCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            records.Add(GetRecordData());
                            break;

                        // The scan ends at the first record whose agency code differs, or whose
                        // table or key code differs from a non-blank filter value; a key code
                        // under a blank table only skips the record. Comparisons ignore case and
                        // surrounding spaces.
                        case 0:
                            if (currentCommonObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if (currentCommonObject.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Table.Trim()))
                                {
                                    success = false;
                                    // Inside the switch, break leaves only the switch; the loop
                                    // ends because success is now false.
                                    break;
                                }

                                if (currentCommonObject.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    // Example with filter AgencyCode "A1", Table blank, KeyCode
                                    // "X": a record from "A1" whose key code is "Y" sets success
                                    // to true, so it is skipped and the scan goes on. With Table
                                    // "T" the same record sets success to false and the scan ends.
                                    success = string.IsNullOrEmpty(commonObject.Table.Trim());
                                    break;
                                }

                                records.Add(GetRecordData());
                                break;
                            }
                            // Reached only when the agency code differs, which ends the scan
                            // whatever the other filter fields hold.
                            success = false;
                            break;
                        case 1:
                            // On key 1, the modified date must match exactly and a non-blank
                            // modified time must also match; the first record that differs ends
                            // the scan, and nothing is skipped.
                            if (currentCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (currentCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    success = false;
                                    break;
                                }

                                records.Add(GetRecordData());
                                break;
                            }

                            success = false;

                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next read uses the same key that started the scan, key 0 for the -1 case, so
                // records come back in that key's order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // An empty list comes back when the first read fails or the first record already fails
            // the filter.
            return records;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CodesINV commonObject, short keyNumber = 0)
        {
            // The caller's buffer goes in first so that the key-based operations search with the
            // caller's field values.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode with no case here makes no file call and leaves _btrStatus as the previous
            // operation set it.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    _btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    _btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = this._datFile.StepPrevious();
                    break;
            }

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure, including end of file, the caller's object is cleared, so its
                // search values are lost.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion GetOperations

        #region ModOperations (9)

        public bool Delete(CodesINV commonObject, short keyNumber = 0)
        {
            // The lookup both checks for the record and positions on it; DeleteLast then runs only
            // after a successful lookup.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        public BtrStatus Insert(ref CodesINV commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the caller's object keeps its own buffer, unlike the get operations,
            // which clear it.
            _btrStatus = this._datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(CodesINV commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists, because Exists clears commonObject on a miss or
            // replaces it with the stored record on a hit; Update or Insert then writes the
            // caller's original data.
            CodesINV tempLGeoFileX = new CodesINV();
            tempLGeoFileX.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempLGeoFileX) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempLGeoFileX) == BtrStatus.NoError);
            }
        }

        public BtrStatus SaveAndLockMulti(CodesINV commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiNowaitLock);
        }

        public BtrStatus SaveAndLockSingle(CodesINV commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNowaitLock);
        }

        public BtrStatus Update(ref CodesINV commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The caller's buffer is written back only when the update returns NoError.
            _btrStatus = this._datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the _btrStatus left by whatever operation ran
        /// last on this instance, not from a lookup made here: NoError updates, and any other
        /// status inserts.
        /// </summary>
        private BtrStatus Save(CodesINV commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None)
            {
                // Only None and the two no-wait lock opcodes are accepted; anything else throws
                // before the file is touched.
                if (lockType != BtrOpCode.SingleNowaitLock && lockType != BtrOpCode.MultiNowaitLock)
                    throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                // A lock is taken only after a successful insert; the update path takes none, and
                // the lock methods can still throw RecordLockedException after the record is
                // already inserted.
                _btrStatus = this._datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNowaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNowaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion ModOperations

        #region SpecialOps (2)

        public bool LockMultiRecord(ref CodesINV commonObject, short keyNumber)
        {
            // The buffer is copied back into commonObject whether or not the lock succeeded.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is checked before the status, so a record held elsewhere raises
            // RecordLockedException and does not return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        public bool LockSingleRecord(ref CodesINV commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Works like LockMultiRecord but calls the single-record lock, with the same buffer
            // copy-back and the same exception when the record is in use.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion SpecialOps
    }
}
