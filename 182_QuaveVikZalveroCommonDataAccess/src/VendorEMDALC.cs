using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Implements the Data Access Layer for the VendorEM table.
    /// </summary>
    public class VendorEMDALC : _BaseDALC
    {
        //***********************************************************************************************
        #region Constructors


        /// <summary>
        /// Default constructor - Used when the file is already open.
        /// </summary>
        public VendorEMDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VendorEMDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system id.</param>
        public VendorEMDALC(string datFileName,
                            string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1,
                            string systemId = " ")
        {
            // The file is opened here, so every other member can assume _datFile is open. The
            // parameterless constructor leaves that to the caller through OpenFile.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    return;
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Any other non-Ok status is reported together with the status value.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion Constructors


        //***********************************************************************************************
        #region Main Functions

        /// <summary>
        /// Opens file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so the constructor can inspect
            // it after this call.
            _btrStatus = base.OpenFile(datFileName,
                                       accessMode,
                                       cacheTimeout,
                                       enableTimestamp,
                                       userId,
                                       systemId,
                                       179,
                                       187,
                                       191,
                                       -1,
                                       198,
                                       206,
                                       210,
                                       -1);
            return _btrStatus;
        }

        /// <summary>
        /// Does an Equal GET on the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if record was found, False otherwise.</returns>
        public bool Exists(ref VendorEM commonObject, short keyNumber = 0)
        {
            // Exists fills the object with the found record, or clears it on a miss, the same as
            // Get.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Does an Equal GET on the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if record was found, False otherwise.</returns>
        public bool Get(ref VendorEM commonObject, short keyNumber = 0)
        {
            // Only Ok counts as found. The exact status, such as key not found or end of file,
            // stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Executes a GetEqual operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetEqual(ref VendorEM commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetFirst operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetFirst(ref VendorEM commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetGreater operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreater(ref VendorEM commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetGreaterOrEqual operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref VendorEM commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetLast operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLast(ref VendorEM commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetLess operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLess(ref VendorEM commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetLessOrEqual operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLessOrEqual(ref VendorEM commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of VendorEM from the table based on the key number supplied.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>List&lt;VendorEM&gt;</returns>
        public List<VendorEM> GetList(VendorEM commonObject, short keyNumber)
        {
            // -1 is the only negative key allowed. It means list every record.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List<VendorEM>();
            var matchFound = true;
            //Using Multi Segment Key
            if (keyNumber == -1)
            {
                // Key -1 walks the whole file in key 0 order from the first record, and
                // commonObject is never read, so it may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer supplies the starting key for GetGreaterOrEqual, so every
                // key field of that key should be filled in.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop also ends on the first non-Ok status, such as end of file. The specific
            // status is left in _btrStatus.
            while ((_btrStatus == BtrStatus.Ok) && (matchFound))
            {
                // recordBuffer is used only to compare fields. The record added to the list comes
                // from the file's current record buffer.
                using (var recordBuffer = new VendorEM())
                {
                    recordBuffer.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            list.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Each key case uses the same rule. The first field must match,
                            // ignoring surrounding spaces and case, so "ab " matches "AB". The
                            // second field filters only when the caller gave a non-blank value.
                            if (recordBuffer.VendorID.Trim().ToUpper() == commonObject.VendorID.Trim().ToUpper())
                            {
                                // A mismatch on the second field ends the whole scan rather than
                                // skipping this record. With VendorEmSeq "02", the scan adds each
                                // record whose sequence is "02" and stops at the first one that
                                // differs.
                                if ((recordBuffer.VendorEmSeq.Trim().ToUpper() != commonObject.VendorEmSeq.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.VendorEmSeq.Trim())))
                                {
                                    matchFound = false;
                                    // This break leaves only the switch. The while loop ends
                                    // because matchFound is now false.
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                // The first record whose first field differs ends the scan.
                                // Records later in key order are never examined.
                                matchFound = false;
                            }
                            break;
                        }
                        case 1:
                        {
                            if (recordBuffer.VendorID.Trim().ToUpper() == commonObject.VendorID.Trim().ToUpper())
                            {
                                if ((recordBuffer.ActiveYN.Trim().ToUpper() != commonObject.ActiveYN.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ActiveYN.Trim())))
                                {
                                    matchFound = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                matchFound = false;
                            }
                            break;
                        }
                        case 2:
                        {
                            if (recordBuffer.ActiveYN.Trim().ToUpper() == commonObject.ActiveYN.Trim().ToUpper())
                            {
                                if ((recordBuffer.LastName.Trim().ToUpper() != commonObject.LastName.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.LastName.Trim())))
                                {
                                    matchFound = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                matchFound = false;
                            }
                            break;
                        }
                        case 3:
                        {
                            if (recordBuffer.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if ((recordBuffer.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    matchFound = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                matchFound = false;
                            }
                            break;
                        }
                        default:
                            // For a key above 3 this is reached only when the positioning read
                            // succeeded. If that read fails, an empty list is returned with no
                            // exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
               }
                }
                // Key -1 has no index of its own and advances along key 0, matching the
                // GetFirst(0) that started the scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        /// <summary>
        /// Executes a GetNext operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetNext(ref VendorEM commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetPrevious operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetPrevious(ref VendorEM commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetDirect operation on the database to get a record with the previously saved bookmark.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GoToBookMark(ref VendorEM commonObject)
        {
            // The bookmark is kept by the open file. The record is fetched by its saved position
            // and the key saved with it.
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
            // With no bookmark set, nothing is read and the object is left as it was, not cleared.
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Executes a StepFirst operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepFirst(ref VendorEM commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Executes a StepLast operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepLast(ref VendorEM commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Executes a StepNext operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepNext(ref VendorEM commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Executes a StepPrevious operation on the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepPrevious(ref VendorEM commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion Main Functions


        //***********************************************************************************************
        #region Helper Functions

        private VendorEM GetRecordData()
        {
            var commObj = new VendorEM();
            commObj.tRecBuffer = _datFile.Record.ValueRaw;
            return commObj;
        }
        #endregion Helper Functions


        //***********************************************************************************************
        #region Shared Functions

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VendorEM commonObject, short keyNumber = 0)
        {
            // The search key is taken from this record buffer, so it is loaded before any Get
            // operation. Step operations move in physical order and ignore both the buffer key and
            // keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An op code not listed here leaves _btrStatus as it was, and that earlier status then
            // decides the result. The public callers pass only listed codes.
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
                case BtrOpCode.GetGreaterThanOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessThanOrEqual:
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
            // On failure the object is cleared, so it never keeps data from an earlier record.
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
        /// Deletes the specified common object from the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if record was deleted, False otherwise.</returns>
        public bool Delete(VendorEM commonObject, short keyNumber = 0)
        {
            // Exists positions on the matching record, and DeleteLast removes the record just
            // read, so these two calls must stay together. The caller's object is overwritten with
            // the found record, or cleared when none is found.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts the specified common object to the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Insert(ref VendorEM commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // The object gets the buffer as it stands after the insert. On failure the object
                // is left unchanged.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts the specified common object to the database or updates if the record already exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use to check for the existance of the record.</param>
        /// <returns>True if record was inserted/updated, False otherwise.</returns>
        public bool InsertOrUpdate(VendorEM commonObject, short keyNumber = 0)
        {
            // Exists overwrites the buffer of the object it is given, and clears it when no record
            // is found. The caller's values are copied here first so the insert or update writes
            // them rather than the lookup result. The caller's own object still ends up holding
            // the found record, or cleared.
            var recordBuffer = new VendorEM();
            recordBuffer.tRecBuffer = commonObject.tRecBuffer;
            bool exists = Exists(ref commonObject, keyNumber);
            if (exists)
            {
                // The successful Exists has just positioned on the matching record, so the update
                // replaces that record.
                return (Update(ref recordBuffer) == BtrStatus.Ok);
            }
            return (Insert(ref recordBuffer) == BtrStatus.Ok);
        }

        /// <summary>
        /// Saves the specified common object and locks it for Multiuser.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(VendorEM commonObject, short keyNumber = 0)
        {
            // The record is locked only when Save inserts it, and an update does not lock it.
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectWait_01);
        }

        /// <summary>
        /// Saves the specified common object and locks it for Single User.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(VendorEM commonObject, short keyNumber = 0)
        {
            // The record is locked only when Save inserts it, and an update does not lock it.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWait);
        }

        /// <summary>
        /// Updates the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref VendorEM commonObject)
        {
            // UpdateRecord writes over the current record, so a successful read of the target
            // record must come just before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord( -1 );
            if (_btrStatus == BtrStatus.Ok)
            {
                // On failure the object is left unchanged. The full status stays in _btrStatus.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// keyNumber is used only for the lock taken after an insert.
        /// </summary>
        private BtrStatus Save(VendorEM commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only the two wait op codes, or a code whose integer value is -1, are accepted.
            if ((int)lockType != -1 && lockType != BtrOpCode.GetEqualWait && lockType != BtrOpCode.GetDirectWait_01)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this call updates or inserts depends on the status left by the last
            // operation run on this instance, not on a fresh lookup. A successful read just before
            // Save makes it an update of that record; anything else makes it an insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord( -1 );
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is taken only after a fresh insert, never after an update. The lock
                    // call overwrites _btrStatus, so the returned status is the lock's result. It
                    // may throw RecordLockedException even though the insert already succeeded.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetDirectWait_01:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks a record for editing for Multiple user.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if lock was successful, False otherwise</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockMultiRecord(ref VendorEM commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock outcome.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user raises RecordLockedException instead of returning
            // false. False means some other non-Ok status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }
        /// <summary>
        /// Locks a record for editing for a single user.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if lock was successful, False otherwise</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockSingleRecord(ref VendorEM commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user raises RecordLockedException instead of returning
            // false. False means some other non-Ok status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion Shared Functions
    }
}
