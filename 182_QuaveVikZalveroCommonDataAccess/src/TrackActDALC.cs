using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Class for database access on the TrackAct.DAT file
    /// </summary>
    public class TrackActDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Constructor of a TrackActDALC instance with no parameters. Defaults can be changed manually.
        /// </summary>
        public TrackActDALC()
        {
        }

        /// <summary>
        /// Constructor of a TrackActDALC instance with parameters to open automatically
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to be opened. </param>
        /// <param name="userId">User identifier.</param>
        /// <param name="enableTimestamp">Allow the timestamp to be utilized.</param>
        /// <param name="accessMode">Represents the Btrieve Access mode for the file.</param>
        /// <param name="cacheTimeout">In milliseconds; The number of milliseconds before the cached memory is considered out of date and will be synchronized.  Set to less than 0 to disable caching.</param>
        /// <param name="systemId">Server identifier of the executing process.</param>
        /// <exception cref="System.IO.FileNotFoundException">[Could not find DAT file.]</exception>
        /// <exception cref="System.IO.IOException">[Unable to open file '{0}'.  LastStatus = '{1}']</exception>
        public TrackActDALC(string datFileName, string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound becomes FileNotFoundException, and any other non-success status becomes
            // IOException carrying the status name. Construction therefore only completes when the
            // open returned Success.
            switch (this._btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Methods: OpenFile

        /// <summary>
        /// Connects to the DAT file with a BTrieve connection.
        /// </summary>
        /// <param name="datFileName">The DAT filename to open.</param>
        /// <param name="accessMode">The access mode which the file should be opened.  (Normal, ReadOnly, etc...)</param>
        /// <param name="cacheTimeout">In milliseconds; The number of milliseconds before the cached memory is considered out of date and will be synchronized.  Set to less than 0 to disable caching.</param>
        /// <param name="enableTimestamp">Allow the timestamp to be utilized.</param>
        /// <param name="userId">An ADD, CHG, DEL, POR, and PUR user ID.</param>
        /// <param name="systemId">The identifier of the calling system.</param>
        /// <returns>The resulting BtrStatus of the connection.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is also kept in _btrStatus, which later calls such as Save read to choose
            // between update and insert.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                    47,
                    55,
                    59,
                    -1,
                    66,
                    74,
                    78,
                    -1);

            return _btrStatus;
        }

        #endregion

        #region Methods: Exists

        /// <summary>
        /// Determines if the common object exists in the DAT file based on the specified key number.
        /// </summary>
        /// <param name="commonObject">An instance of TrackAct.</param>
        /// <param name="keyNumber">Key match on which to attempt the search.</param>
        /// <returns>[true] The common object exists in the DAT file based on the specified key number; otherwise [false].</returns>
        public bool Exists(ref TrackAct commonObject, short keyNumber = 0)
        {
            // Same as Get, including its side effects on commonObject.
            return Get(ref commonObject, keyNumber);
        }
        #endregion

        #region Methods: Get

        /// <summary>
        /// Returns true only for Success; not found and every other status give false. The passed
        /// object is overwritten with the found record, or cleared on a miss, so its search values
        /// do not survive a miss.
        /// </summary>
        public bool Get(ref TrackAct commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref TrackAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEq, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref TrackAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref TrackAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref TrackAct commonObject,
                                           short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGrEq, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref TrackAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref TrackAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref TrackAct commonObject,
                                        short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLsEq, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Lists records whose leading key field equals the one in commonObject and whose other key
        /// fields either match or are blank in commonObject. keyNumber -1 lists every record in key
        /// 0 order and ignores commonObject, which may then be null. Values below -1 throw
        /// ArgumentOutOfRangeException. Values above 2 throw ArgumentException, but only once
        /// positioning has found a record. If positioning fails, the list is empty.
        /// </summary>
        public List<TrackAct> GetList(TrackAct commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<TrackAct> list = new List<TrackAct>();
            // Starts true so the loop runs as soon as positioning succeeds.
            bool doesMatch = true;

            //--- NOTE: [if (keyNumber == -1)] must always be first logically ---
            if (keyNumber == -1)
            {
                // -1 is not a file key, so the full listing walks key 0 explicitly; the GetNext
                // call below must use the same key.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Only keyed listings read commonObject, so the null check belongs to this branch
                // alone.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                //--- Set the Record structure to the incoming commonObject structure ---
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                //--- Attempt to position in the DAT file ---
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //--- Continue to get records from the DAT file while the BtrStatus is successful and the items match ---
            while (_btrStatus == BtrStatus.Success && doesMatch)
            {
                //--- Get the record data from the Record structure and validate what keys actually match ---
                using (TrackAct matchingCommonObject = new TrackAct())
                {
                    // This object is used only for comparison and is disposed at the end of each
                    // pass; the listed entry comes from GetRecordData.
                    matchingCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;

                        case 0: // key=0    ActivityDate + TrackingCode + ID + ActivityType
                            // Fields are trimmed and upper-cased before comparison, so padding and
                            // case differences still match; for example "ab  " equals "AB". The
                            // leading key field must always match, and a blank leading field
                            // matches only records whose field is blank too.
                            if (matchingCommonObject.ActivityDate.Trim().ToUpper() == commonObject.ActivityDate.Trim().ToUpper())
                            {
                                // A blank field in commonObject matches any value. Any mismatch
                                // ends the whole scan rather than skipping the record, because the
                                // loop stops once doesMatch is false.
                                if (matchingCommonObject.TrackingCode.Trim().ToUpper() != commonObject.TrackingCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.TrackingCode.Trim()))
                                {
                                    doesMatch = false;
                                }
                                else if (matchingCommonObject.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {
                                    doesMatch = false;
                                }
                                else if (matchingCommonObject.ActivityType.Trim().ToUpper() != commonObject.ActivityType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ActivityType.Trim()))
                                {
                                    doesMatch = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                // Records come back in key order from the positioned start, so the
                                // first record with a different leading field ends the range.
                                doesMatch = false;
                            }
                            break;

                        case 1: // key=1    TrackingCode + ActivityDate + ID + ActivityType
                            // After the leading field, the checks run in the order ID,
                            // ActivityDate, ActivityType, which differs from the key order. All of
                            // them must pass for the record to be added.
                            if (matchingCommonObject.TrackingCode.Trim().ToUpper() == commonObject.TrackingCode.Trim().ToUpper())
                            {
                                if (matchingCommonObject.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {
                                    doesMatch = false;
                                }
                                else if (matchingCommonObject.ActivityDate.Trim().ToUpper() != commonObject.ActivityDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ActivityDate.Trim()))
                                {
                                    doesMatch = false;
                                }
                                else if (matchingCommonObject.ActivityType.Trim().ToUpper() != commonObject.ActivityType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ActivityType.Trim()))
                                {
                                    doesMatch = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                doesMatch = false;
                            }
                            break;

                        case 2: // key=2    ActivityDate + ID + ActivityType + TrackingCode
                            // Same rules as key 0, with the checks after ActivityDate running in
                            // the order ID, ActivityType, TrackingCode.
                            if (matchingCommonObject.ActivityDate.Trim().ToUpper() == commonObject.ActivityDate.Trim().ToUpper())
                            {
                                if (matchingCommonObject.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {
                                    doesMatch = false;
                                }
                                else if (matchingCommonObject.ActivityType.Trim().ToUpper() != commonObject.ActivityType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ActivityType.Trim()))
                                {
                                    doesMatch = false;
                                }
                                else if (matchingCommonObject.TrackingCode.Trim().ToUpper() != commonObject.TrackingCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.TrackingCode.Trim()))
                                {
                                    doesMatch = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                doesMatch = false;
                            }
                            break;

                        default:
                            // Reached only when positioning found a record, so an unsupported key
                            // with nothing to read returns an empty list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //--- Attempt to iterate the pointer to the next item in the collection ---
                if (keyNumber == -1)
                {
                    // Must stay on key 0 to continue the walk started by GetFirst(0).
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        public BtrStatus GetNext(ref TrackAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref TrackAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With no bookmark set, returns InvalidPositioning and leaves commonObject unchanged.
        /// Otherwise it fills the object on success and clears it on failure, like the get
        /// operations.
        /// </summary>
        public BtrStatus GoToBookMark(ref TrackAct commonObject)
        {
            if (this._datFile.BookmarkIsSet)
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

            this._btrStatus = BtrStatus.InvalidPositioning;

            return this._btrStatus;
        }

        public BtrStatus StepFirst(ref TrackAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref TrackAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref TrackAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref TrackAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private TrackAct GetRecordData()
        {
            TrackAct data = new TrackAct();
            data.tRecBuffer = _datFile.Record.ValueRaw;
            return data;
        }

        /// <summary>
        /// Loads the caller's buffer first so that keyed operations such as GetEq take their key
        /// values from it. On success the object receives the record read; on any failure it is
        /// cleared. The Step operations ignore keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
                                                     ref TrackAct commonObject,
                                                     short keyNumber = 0)
        {
            //--- Set the Record structure to the incoming commonObject structure ---
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //--- Get the record data by executing the specified operation ---
            switch (operation)
            {
                case BtrOpCode.GetEq:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGrEq:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLsEq:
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

            //--- Build up the object based on the specified operation ---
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

        #region Methods: Delete

        public bool Delete(TrackAct commonObject, short keyNumber = 0)
        {
            // DeleteLast removes the record read by this Exists call. Any read in between would
            // move the position and delete a different record.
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

        #endregion

        #region Methods: Insert

        public BtrStatus Insert(ref TrackAct commonObject)
        {
            //--- Set the Record structure to the incoming commonObject structure ---
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // On failure commonObject keeps the buffer it was passed; on success it receives the
            // buffer as it stands after the insert.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Methods: InsertOrUpdate

        public bool InsertOrUpdate(TrackAct commonObject, short keyNumber = 0)
        {
            TrackAct tempCommonObject = new TrackAct();
            // The buffer is read here, before Exists runs. Exists loads the stored record into
            // commonObject on a hit and clears it on a miss, so the values written are the ones
            // taken here.
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record Exists just positioned on, so no other read may come
                // between them.
                return (Update(ref tempCommonObject) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref tempCommonObject) == BtrStatus.Success);
            }
        }

        #endregion

        #region Methods: Save

        /// <summary>
        /// The record is locked only when Save inserts it; if the previous operation succeeded, it
        /// is updated without a lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(TrackAct commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertMulti);
        }

        public BtrStatus SaveAndLockSingle(TrackAct commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertSingle);
        }

        #endregion

        #region Methods: Update

        public BtrStatus Update(ref TrackAct commonObject)
        {
            //--- Set the Record structure to the incoming commonObject structure ---
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Updates the record the file is currently positioned on, so a successful read of that
            // record must come first on this instance.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Methods: Save

        /// <summary>
        /// Whether this updates or inserts depends on the status left in _btrStatus by the previous
        /// operation on this instance. After a successful read it updates the record that read
        /// positioned on. Otherwise it inserts a new record.
        /// </summary>
        private BtrStatus Save(TrackAct commonObject, short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, InsertSingle and InsertMulti are accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.InsertSingle && lockType != BtrOpCode.InsertMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            //--- Set the Record structure to the incoming commonObject structure ---
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //--- Update all of the data first ---
            if (this._btrStatus == BtrStatus.Success)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                if (this._btrStatus == BtrStatus.Success)
                {
                    // Only a fresh insert is locked; the update path never locks. The lock methods
                    // overwrite _btrStatus, so the status returned is then the lock's, not the
                    // insert's. A lock conflict raises RecordLockedException after the record has
                    // already been inserted.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.InsertMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        default:
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Locks the record for editing purposes.
        /// </summary>
        /// <param name="commonObject">Object containing the specified record.</param>
        /// <param name="keyNumber">Key match on which to attempt the lock.</param>
        /// <returns>True if the record was locked successfully, false otherwise.</returns>
        public bool LockMultiRecord(ref TrackAct commonObject, short keyNumber)
        {
            //--- Set the Record structure to the incoming commonObject structure ---
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The buffer is copied back whatever the outcome. A lock conflict reported by
            // RecordWasLocked raises RecordLockedException rather than returning false; any other
            // failure returns false.
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the record for editing purposes.
        /// </summary>
        /// <param name="commonObject">Object containing the specified record.</param>
        /// <param name="keyNumber">Key match on which to attempt the lock.</param>
        /// <returns>True if the record was locked successfully, false otherwise.</returns>
        public bool LockSingleRecord(ref TrackAct commonObject, short keyNumber)
        {
            //--- Set the Record structure to the incoming commonObject structure ---
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Same rules as LockMultiRecord: the buffer is always copied back, and a conflict
            // throws instead of returning false.
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Success);
        }

        #endregion
    }
}
