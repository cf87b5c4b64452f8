using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This is the data access layer (DAL) component for the Image.dat file.
    /// </summary>
    public class ImageExtDALC : _BaseDALC
    {
        /// <summary>
        /// This constructor opens no file, so OpenFile must be called before any other member is
        /// used.
        /// </summary>
        public ImageExtDALC()
        {
        }

        public ImageExtDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile also stores the result in _btrStatus, which the switch below reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                // A missing file gets its own exception type, so callers can handle it apart from
                // other open failures. Those are reported with the Btrieve status in the message.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the Btrieve based file on disk using the specified access type.
        /// </summary>
        /// <param name="datFileName">The name and full path to the Btrieve based file.</param>
        /// <param name="accessMode">The mode with which to open the file.</param>
        /// <param name="cacheTimeout">The cache timeout (in minutes) given to Btrieve.  Can be -1 to use Btrieve default.</param>
        /// <param name="enableTimestamp">True to allow the database updates DateTime data via time stamping.</param>
        /// <param name="userId">The UserId to be used when updating the DateTime information via time stamping.</param>
        /// <param name="systemId">The systemId to be used when updating the DateTime information via time stamping.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Offsets for ImageExt
            const int TimestampOffset = 43;
            // TimestampOffset 43 and DateOffset 51 lie 8 bytes apart, and Date 51 and Time 55 lie
            // 4 bytes apart.
            const int DateOffset = 51;
            const int TimeOffset = 55;
            // SequenceNumberOffset and SystemIdOffset are -1, the same value used for the Btrieve
            // default cache timeout. The base OpenFile receives these values unchanged.
            const int SequenceNumberOffset = -1;
            // UserIdOffset 62 and ModifiedDateOffset 70 lie 8 bytes apart, and ModifiedDate 70 and
            // ModifiedTime 74 lie 4 bytes apart.
            const int UserIdOffset = 62;
            const int ModifiedDateOffset = 70;
            const int ModifiedTimeOffset = 74;
            const int SystemIdOffset = -1;

            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, TimestampOffset, DateOffset, TimeOffset, SequenceNumberOffset, UserIdOffset, ModifiedDateOffset, ModifiedTimeOffset, SystemIdOffset);
            return _btrStatus;
        }

        /// <summary>
        /// Determines if record exists in the Image.dat file.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is to search for.</param>
        /// <param name="keyNumber">The key to search on.</param>
        /// <returns>boolean</returns>
        public bool Exists(ref ImageExt commonObject, short keyNumber = 0)
        {
            // This behaves the same as Get. It moves the file position and overwrites or clears
            // the object passed in.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record by specified key.
        /// Used for retrieving a record by key.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is to fetch.</param>
        /// <param name="keyNumber">The Btrieve key number to fetch on.</param>
        /// <returns>bool</returns>
        public bool Get(ref ImageExt commonObject, short keyNumber = 0)
        {
            // Only Success counts as found. Every other status, such as key not found or a locked
            // record, gives false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets the record via specified key, and key value with a BtrOpCode.GetEqual operation.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is to fetch.</param>
        /// <param name="keyNumber">The key to fetch on.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GetEqual(ref ImageExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record via specified key, and key value with a BtrOpCode.GetFirst operation.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <param name="keyNumber">The key that is ordered by.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GetFirst(ref ImageExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record via specified key, and key value with a BtrOpCode.GetGreater operation.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <param name="keyNumber">The key to that is ordered by.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GetGreater(ref ImageExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record via specified key, and key value with a BtrOpCode.GetGreaterOrEqual operation.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <param name="keyNumber">The key to that is ordered by.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref ImageExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record via specified key, and key value with a BtrOpCode.GetLast operation.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <param name="keyNumber">The key that is ordered by.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GetLast(ref ImageExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record via specified key, and key value with a BtrOpCode.GetLess operation.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <param name="keyNumber">The key to that is ordered by.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GetLess(ref ImageExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record via specified key, and key value with a BtrOpCode.GetLessOrEqual operation.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <param name="keyNumber">The key to that is ordered by.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GetLessOrEqual(ref ImageExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records that match the values specified by commonObject and the keyNumber.
        /// </summary>
        /// <param name="commonObject">A ImageExt object that contains the user defined query paramaters.</param>
        /// <param name="keyNumber">The keyNumber to the object data to search on.</param>
        /// <returns>List(of ImageExt)</returns>
        /// <remarks>
        /// For standard use, you can specify the following below.
        /// (Key -1) - Lists all records regardless of commonObject values and sorts by key 0.
        /// </remarks>
        public List<ImageExt> GetList(ImageExt commonObject, short keyNumber)
        {
            // Key -1 means every record in key 0 order, so commonObject may be null only in that
            // case; any key below -1 is rejected here.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<ImageExt> @return = new List<ImageExt>();
            bool isMatch = true;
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
                // Btrieve reads the key value for the search from the record buffer, so the
                // caller's query record is loaded first. GetGreaterOrEqual lands on the first
                // record whose key is not below the query, even if no record matches it exactly.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order, so matches on the leading key field sit next to each
            // other. The scan ends at the first record that fails the test, or when the engine
            // reports anything but Success, such as reaching the end of the file.
            while (_btrStatus.Equals(BtrStatus.Success) & isMatch)
            {
                using (ImageExt tmp = new ImageExt())
                {
                    // tmp is only used for comparing fields. The record added to the list is built
                    // separately from the same buffer.
                    tmp.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        // Key -1 applies no filter and keeps every record it reaches.
                        case -1:
                            @return.Add(GetRecordData());
                            break;
                        // Number must match, ignoring case and surrounding blanks. ORI and
                        // FileName are only tested when the query gives them, so a blank ORI or
                        // FileName matches any value.
                        case 0:
                            // Number, ORI, FileName 
                            if (tmp.Number.Trim().ToUpper().Equals(commonObject.Number.Trim().ToUpper()))
                            {
                                if (!tmp.ORI.Trim().ToUpper().Equals(commonObject.ORI.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ORI.Trim()))
                                {
                                    isMatch = false;
                                    // This break leaves only the switch. With isMatch now false,
                                    // the while loop ends after the next fetch, so no later record
                                    // is looked at once one optional field differs.
                                    break;
                                }

                                if (!tmp.FileName.Trim().ToUpper().Equals(commonObject.FileName.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.FileName.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                @return.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // ModifiedDate must match. ModifiedTime is only tested when the query
                        // gives a non-blank value.
                        case 1:
                            // ModifiedDate, ModifiedTime 
                            if (tmp.ModifiedDate.Trim().ToUpper().Equals(commonObject.ModifiedDate.Trim().ToUpper()))
                            {
                                if (!tmp.ModifiedTime.Trim().ToUpper().Equals(commonObject.ModifiedTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                @return.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // Only FileName is compared, and a blank FileName in the query is compared
                        // like any other value.
                        case 2:
                            // FileName 
                            if (tmp.FileName.Trim().ToUpper().Equals(commonObject.FileName.Trim().ToUpper()))
                            {
                                @return.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // GetNext has to follow the same key that set the position. Key -1 positioned on
                // key 0, so it walks key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return @return;
        }

        /// <summary>
        /// Gets the next record via specified key, where next is the "greater than" value specified by commonObject.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <param name="keyNumber">The key to that is ordered by.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GetNext(ref ImageExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record via specified key, where previous is the "less than" value specified by commonObject.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <param name="keyNumber">The key to that is ordered by.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GetPrevious(ref ImageExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record at the unique identifier for which a bookmark was set.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus GoToBookMark(ref ImageExt commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark stores both a position and the key it was taken on. Fetching with
                // that key restores the key path for later GetNext or GetPrevious calls.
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
                // With no bookmark set, the result is PositionFailure and the caller's object is
                // left as it was.
                _btrStatus = BtrStatus.PositionFailure;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Gets the first record in physical order.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus StepFirst(ref ImageExt commonObject)
        {
            // Step operations run in physical order and ignore keys. The loaded buffer takes no
            // part in finding the record.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in physical order.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus StepLast(ref ImageExt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record in physical order.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus StepNext(ref ImageExt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record in physical order.
        /// </summary>
        /// <param name="commonObject">Reference to a ImageExt object, the record that is populated with the fetch.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus StepPrevious(ref ImageExt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region Class Helpers

        private ImageExt GetRecordData()
        {
            ImageExt tmp = new ImageExt();
            tmp.tRecBuffer = _datFile.Record.ValueRaw;
            return tmp;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ImageExt commonObject, short keyNumber = 0)
        {
            // Every Get and Step call loads the caller's buffer first, because the keyed
            // operations take their search value from it.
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
                default:
                    // An operation not listed here runs nothing. The object is then filled or
                    // cleared based on the status left by the previous call.
                    break;
            }

            // On Success the caller's object gets the fetched record. On any failure it is
            // cleared, so a miss wipes the values the caller passed in, including the key that was
            // searched for.
            if (_btrStatus.Equals(BtrStatus.Success))
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Class Helpers

        #region Update/Delete Methods

        /// <summary>
        /// Deletes the current record.
        /// (NOTE) Btrieve deletes current record that was last fetched.  This method will fetch the record prior to deleting.
        /// </summary>
        /// <param name="commonObject">A ImageExt object that represents the record to delete.</param>
        /// <param name="keyNumber">The keyNumber to the object data to search on.</param>
        /// <returns>bool</returns>
        public bool Delete(ImageExt commonObject, short keyNumber = 0)
        {
            // This fetch makes the matching record current, because DeleteLast removes whichever
            // record was fetched last. The object passed in is filled with the stored record or
            // cleared as a side effect.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the record into the Btrieve file.
        /// </summary>
        /// <param name="commonObject">A Object that represents the record to be inserted into the Btrieve file.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus Insert(ref ImageExt commonObject)
        {
            // The engine may change the buffer on insert, so it is copied back on Success. The
            // caller then holds the record as the file stores it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts the current record into the database, or updates the record if primary key already exists.
        /// </summary>
        /// <param name="commonObject">A ImageExt object that represents the record to be saved in the database.</param>
        /// <param name="keyNumber">The keyNumber to the object data to search on.</param>
        /// <returns>bool</returns>
        public bool InsertOrUpdate(ImageExt commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record on a hit and clears it on a
            // miss. The caller's data is copied into tmp first so that the write uses the new
            // values, not what Exists left behind.
            ImageExt tmp = new ImageExt();
            tmp.tRecBuffer = commonObject.tRecBuffer;

            // Exists also makes the found record current in Btrieve, and Update applies to that
            // current record.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tmp) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref tmp) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Inserts or updates the data specified in and locks the record in multiple record lock mode.
        /// </summary>
        /// <param name="commonObject">A ImageExt object that represents the record to be saved in the database.</param>
        /// <param name="keyNumber">The keyNumber to the object data to search on.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(ImageExt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertMultiLock);
        }

        /// <summary>
        /// Saves and locks a single record.
        /// </summary>
        /// <param name="commonObject">A ImageExt object that represents the record to be saved in the database.</param>
        /// <param name="keyNumber">The keyNumber to the object data to search on.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(ImageExt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertSingleLock);
        }

        /// <summary>
        /// Updates the record in the Btrieve file.
        /// </summary>
        /// <param name="commonObject">A Object that represents the record to be updated into the Btrieve file.</param>
        /// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
        public BtrStatus Update(ref ImageExt commonObject)
        {
            // Btrieve updates the record that was fetched last, so the caller must have fetched
            // this record just before. Otherwise the update hits a different record or fails.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // On Success the buffer is copied back so the caller holds the record as the
                // engine left it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Update/Delete Methods

        #region Helpers - Save and Lock

        /// <summary>
        /// Lock type -1 means save without locking. Only the two insert lock codes are accepted
        /// besides -1.
        /// </summary>
        private BtrStatus Save(ImageExt commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.InsertSingleLock && lockType != BtrOpCode.InsertMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on the status of the last operation on
            // this instance, not on a lookup made here. If the caller's last fetch of this record
            // succeeded, the current record is updated; any other last status leads to an insert.
            // No lock is taken on the update path.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // The record is locked only after a successful insert. The lock result replaces
                // the insert status and ends up as the return value, unless a lock conflict throws
                // first.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.InsertSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion Helpers - Save and Lock

        #region Helpers - General

        /// <summary>
        /// Locks a commonObject in multiple record lock mode.
        /// </summary>
        /// <param name="commonObject">object to use as the lock target.</param>
        /// <param name="keyNumber">Key number to be used for lock.</param>
        /// <returns>bool</returns>
        public bool LockMultiRecord(ref ImageExt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The lock call fetches the record, so the caller's object receives the locked
            // record's current contents even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws RecordLockedException instead of returning false. A false
            // return therefore means some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks a commonObject in single record lock mode.
        /// </summary>
        /// <param name="commonObject">object to use as the lock target.</param>
        /// <param name="keyNumber">Key number to be used for lock.</param>
        /// <returns>bool</returns>
        public bool LockSingleRecord(ref ImageExt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The lock call fetches the record, so the caller's object receives the locked
            // record's current contents even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws RecordLockedException instead of returning false. A false
            // return therefore means some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion Helpers - General
    }
}
