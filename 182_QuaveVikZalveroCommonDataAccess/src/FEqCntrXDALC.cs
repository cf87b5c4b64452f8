using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Database Access class for FEqCntr.DAT file.
    /// </summary>
    public class FEqCntrXDALC : _BaseDALC
    {
        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="FEqCntrXDALC"/> class.
        /// </summary>
        public FEqCntrXDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FEqCntrXDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="userId">The operator ID.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">Access mode to open the file in.</param>
        /// <param name="cacheTimeout">Cache timeout to use when accessing the DAT file.</param>
        /// <param name="systemId">The system id for the calling application.</param>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        public FEqCntrXDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile stores its result in _btrStatus, so this switch sees the open status. Only
            // FileNotFound gets its own exception type. Every other status becomes an IOException
            // naming the status.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    // all is well.
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    var emsg = "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'";
                    throw new System.IO.IOException(emsg);
            }
        }

        #endregion Constructor(s)

        #region File Operations

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="systemId">The system identifier.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus OpenFile(string datFileName,  BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 21, 29, 33, -1, 40, 48, 52, -1);
            return _btrStatus;
        }

        #endregion File Operations

        #region Get Records

        /// <summary>
        /// Gets the specified common object and determines whether a record exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>bool.</returns>
        public bool Exists(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            // This is the same call as Get. It also overwrites commonObject with the found record,
            // or clears it when none is found.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified common object and determines whether it was found.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>bool.</returns>
        public bool Get(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            // Any status other than NoError counts as not found, errors included.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets the equal record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>The BTRIEVE STATUS (For a list of error codes please see BtrStatus.cs in QuaveVik.Zalvero.Common.Enumerations</returns>
        public BtrStatus GetEqual(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the file.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetFirst(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a greater record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>The BTRIEVE STATUS (For a list of error codes please see BtrStatus.cs in QuaveVik.Zalvero.Common.Enumerations</returns>
        public BtrStatus GetGreater(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater or equal record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>The BTRIEVE STATUS (For a list of error codes please see BtrStatus.cs in QuaveVik.Zalvero.Common.Enumerations</returns>
        public BtrStatus GetGreaterOrEqual(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the file.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetLast(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a less record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>The BTRIEVE STATUS (For a list of error codes please see BtrStatus.cs in QuaveVik.Zalvero.Common.Enumerations</returns>
        public BtrStatus GetLess(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less or equal record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>The BTRIEVE STATUS (For a list of error codes please see BtrStatus.cs in QuaveVik.Zalvero.Common.Enumerations</returns>
        public BtrStatus GetLessOrEqual(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>List&lt;FEqCntrX&gt;.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
        /// <exception cref="System.ArgumentNullException">commonObject</exception>
        /// <exception cref="System.ArgumentException"></exception>
        public List<FEqCntrX> GetList(FEqCntrX commonObject, short keyNumber)
        {
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            var iList = new List<FEqCntrX>();
            bool keyActive = true;


            // Key -1 means the whole file in key 0 order from the first record, so commonObject
            // may be null in that case only.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);

            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                // commonObject's buffer supplies the starting key values. Reading begins at the
                // first record whose key is equal or greater.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            

            // The loop also ends on any non-NoError status, end of file included, and that status
            // stays in _btrStatus for later calls.
            while (_btrStatus == BtrStatus.NoError && keyActive)
            {
                using (var itemCopy = new FEqCntrX())
                {
                    // itemCopy is used only to compare key fields. The list entry is built
                    // separately from the current record.
                    itemCopy.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            iList.Add(GetRecordData());
                            break;

                        case 0:
                            // Key 0 matches are trimmed and case-insensitive. The first record in
                            // a different category ends the scan.
                            if (itemCopy.EquipCategory.Trim().ToUpper() == commonObject.EquipCategory.Trim().ToUpper())
                            {
                                // An empty EquipID lists every record in the category. A non-empty
                                // one stops at the first record with a different ID. For example,
                                // category "ext " with EquipID "" collects all "EXT" records.
                                if (itemCopy.EquipID.Trim().ToUpper() == commonObject.EquipID.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.EquipID.Trim()))
                                {
                                    iList.Add(GetRecordData());
                                }
                                else
                                {
                                    keyActive = false;
                                }
                            }
                            else
                            {
                                keyActive = false;
                            }
                            break;

                        case 1:
                            // Key 1 collects only records whose ExpireDate equals the given one
                            // after trimming and upper-casing, and stops at the first that
                            // differs.
                            if (itemCopy.ExpireDate.Trim().ToUpper() == commonObject.ExpireDate.Trim().ToUpper())
                            {
                                iList.Add(GetRecordData());
                            }
                            else
                            {
                                keyActive = false;
                            }
                            break;

                        // Keys above 1 are rejected only once a record has been read. If the
                        // starting search finds nothing, an empty list is returned with no
                        // exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Key -1 walks on key 0 to match the GetFirst(0) that began the scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return iList;
        }

        /// <summary>
        /// Gets the next record in the file.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetNext(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record in the file.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetPrevious(ref FEqCntrX commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the common object referenced by the BookMark information
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GoToBookMark(ref FEqCntrX commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the caller's object, as the keyed gets do.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            // With no bookmark set, no read is made, KeyViolation is reported and commonObject is
            // left unchanged.
            _btrStatus = BtrStatus.KeyViolation;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the file without using an index.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepFirst(ref FEqCntrX commonObject)
        {
            // Step operations take no key and ignore key order.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in the file without using an index.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepLast(ref FEqCntrX commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record in the file without using an index.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepNext(ref FEqCntrX commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record in the file without using an index.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepPrevious(ref FEqCntrX commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        
        private FEqCntrX GetRecordData()
        {
            var commonObject = new FEqCntrX();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FEqCntrX commonObject, short keyNumber = 0)
        {
            // The record buffer is the only search input, so the key fields of commonObject must
            // be filled before a keyed get.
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
                // An opcode not listed issues no call. The copy or clear below then follows
                // whatever _btrStatus the previous operation left.
                default:
                    break;
            }
            
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the caller's object is cleared, including the key values it
                // searched with.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion Get Records

        #region Save Methods

        /// <summary>
        /// Deletes the equivalent object from the .DAT fime
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use for the deletion.</param>
        /// <returns><c>true</c> if successfully deleted, <c>false</c> otherwise.</returns>
        public bool Delete(FEqCntrX commonObject, short keyNumber = 0)
        {
            // Exists searches with the caller's key fields and then refills the caller's object
            // from the stored record, or clears it on a miss. The delete only runs after that
            // search succeeds.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Inserts this instance.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Insert(ref FEqCntrX commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // Copying back after success gives the caller the buffer as it stands after the
                // insert.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Checks the existence of the record and then Inserts or Updates it.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if successfully saved, <c>false</c> otherwise</returns>
        public bool InsertOrUpdate(FEqCntrX commonObject, short keyNumber = 0)
        {
            var tempItem = new FEqCntrX();
            // The values to save are read from commonObject before Exists runs. Exists refills
            // commonObject from the stored record on a hit and clears it on a miss.
            tempItem.tRecBuffer = commonObject.tRecBuffer;

            // Exists leaves the matched record as the current one, which Update then writes over.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempItem) == BtrStatus.NoError);
            }
            
            return (Insert(ref tempItem) == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks the record(s) for editing and saves the instance in the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockMulti(FEqCntrX commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Locks the record for editing and saves the instance in the database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockSingle(FEqCntrX commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Update(ref FEqCntrX commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                // On failure the caller's buffer is left as passed in, unlike the get operations,
                // which clear it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        private BtrStatus Save(FEqCntrX commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Invalid is the default and means "save without locking". A lock is only ever taken
            // after an insert, never after an update.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on whatever status the previous operation
            // on this instance left in _btrStatus, not on a fresh lookup. A successful read, lock
            // or update beforehand leads to an update of the current record. Any failure,
            // including a GetList that ran to the end of the file, leads to an insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    //Lock the record after insertion to not hang on locked record
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            // The lock call overwrites _btrStatus, so after an insert Save returns
                            // the lock's status rather than the insert's. A failed lock can
                            // therefore report an error even though the record was stored.
                            // RecordLockedException can also escape from here.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion Save Methods

        #region Locking Methods

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if successfully locked, <c>false</c> otherwise.</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockMultiRecord(ref FEqCntrX commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the record
            // buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // When RecordWasLocked reports true the caller gets RecordLockedException instead of
            // false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if successfully locked, <c>false</c> otherwise</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockSingleRecord(ref FEqCntrX commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back before the status is checked, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
        #endregion Locking Methods

    }
}
