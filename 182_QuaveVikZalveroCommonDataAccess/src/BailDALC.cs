using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class BailDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="_BaseDALC"/> class.
        /// </summary>
        public BailDALC() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="_BaseDALC"/> class and opens the specified data file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system id.</param>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        public BailDALC(string datFileName,
                        string userId = DEFAULT_BTRIEVE_USERID,
                        bool enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.Normal,
                        int cacheTimeout = -1,
                        string systemId = DEFAULT_SYSTEM_ID)
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only FileNotFound gets its own exception type. Every other failing status becomes an
            // IOException that includes the status name.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'." + "  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructors

        #region Common CRUD Logic, retrieval and deletion

        /// <summary>
        /// Opens the file. Allows for manual opening of the file. Auto open takes place in the constructor if a datFileName is provided.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus OpenFile(string datFileName, 
                                  BtrFileMode accessMode = BtrFileMode.Normal, 
                                  int cacheTimeout = -1, 
                                  bool enableTimestamp = true, 
                                  string userId = DEFAULT_BTRIEVE_USERID,
                                  string systemId = DEFAULT_SYSTEM_ID)
        {
            //Bail has no locking key.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId , 504, 512, 516, -1, 476, 484, 497, -1);

            return _btrStatus;
        }
        #endregion Generic CRUD

        #region Get methods

        /// <summary>
        /// Returns whether the specified commonObject exists or not.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if it exist, <c>false</c> otherwise</returns>
        public bool Exists(ref Bail commonObject, short keyNumber = 0)
        {
            // This is not read-only: commonObject is overwritten with the stored record when found
            // and cleared when not.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified common object. Puts the DAT file on a valid record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if a valid record was found, <c>false</c> otherwise.</returns>
        public bool Get(ref Bail commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref Bail commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Bail commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Bail commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Bail commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Bail commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Bail commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Bail commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of objects that matches the search parameters.
        /// </summary>
        /// <param name="commonObject">The common object to use as the start for searching..</param>
        /// <param name="keyNumber">The key number to use when beginning the search. If less than -1, an exception will be raised.</param>
        /// <returns>List of BailDataClass.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
        /// <exception cref="System.ArgumentNullException">commonObject</exception>
        /// <exception cref="System.ArgumentException">An invalid keyNumber was specified.</exception>
        public List<Bail> GetList(Bail commonObject, short keyNumber)
        {
            // -1 means every record in file order; 0 and 1 are the only keys this method can
            // compare. Any other value is rejected only once a first record has been read, so an
            // empty result never throws for it.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Bail> retVal = new List<Bail>();
            bool compareEqual = true;

            #region Get first object
            //By definition, if the keyNumber is -1, we want to get all records using the DATFile.GetFirst/DATFile.GetNext methods
            if (keyNumber == -1)
            {
                // For -1 both the first read and the later reads are made without a key number, so
                // the order is the one GetFirst/GetNext give with no key.
                _btrStatus = _datFile.GetFirst();
            }
            //The user has provided a start key, use it instead of jumping to the first record on the DAT file.
            else
            {
                // commonObject may be null only when keyNumber is -1.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                //Set the DATFileData
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // This starts at the first record whose key is at or after the search value. The
                // loop then keeps records only while the key field still matches, so it stops at
                // the first record with a different key.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            #endregion Get first object

            #region Get remaining objects
            //Get the remaining objects.
            while (_btrStatus == BtrStatus.NoError && compareEqual)
            {
                // tempObject is used only to read the key fields of the current record for the
                // comparison below.
                using (Bail tempObject = new Bail())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    //Switch on the key numbers to ensure we break when the key values no longer match.
                    switch (keyNumber)
                    {
                        //Key was -1, meaning the user just wants everything returned so continue until _btrStatus no longer equals "Success"
                        case -1:
                            //IMPORTANT: DO NOT modify the object being returned. Doing so will modify the cursor to be returned in future calls.
                            retVal.Add(GetRecordData());
                            break;
                        case 0:
                            // The comparison trims and upper-cases both sides, so "ab " and "AB"
                            // count as the same AutoBailId.
                            if (tempObject.AutoBailId.Trim().ToUpper() != commonObject.AutoBailId.Trim().ToUpper())
                            {
                                // Records come back in key order, so the first mismatch ends the
                                // loop; it does not skip ahead to look for later matches.
                                compareEqual = false;
                            }
                            else
                            {
                                //IMPORTANT: DO NOT modify the object being returned. Doing so will modify the cursor to be returned in future calls.
                                retVal.Add(GetRecordData());
                            }
                            break;
                        case 1:
                            // RealBailId uses the same trimmed, case-insensitive comparison as key
                            // 0.
                            if (tempObject.RealBailId.Trim().ToUpper() != commonObject.RealBailId.Trim().ToUpper())
                            {
                                compareEqual = false;
                            }
                            else
                            {
                                //IMPORTANT: DO NOT modify the object being returned. Doing so will modify the cursor to be returned in future calls.
                                retVal.Add(GetRecordData());
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //Move to the next record
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // The next read uses the same key the search started on, so the key order
                    // stays the same as at the start.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            #endregion Get all remaining objects

            // Empty when the first read fails, for example with an empty file or no key at or
            // after the start value.
            return retVal;
        }

        public BtrStatus GetNext(ref Bail commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Bail commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref Bail commonObject)
        {
            // Without a bookmark the object is left untouched and InvalidRecordAddress is
            // returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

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

            _btrStatus = BtrStatus.InvalidRecordAddress;

            return _btrStatus;
        }

        public BtrStatus StepFirst(ref Bail commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Bail commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Bail commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Bail commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the record data loaded into _datFile.
        /// </summary>
        /// <returns>BailDataClass.</returns>
        private Bail GetRecordData()
        {
            Bail tempObject = new Bail();
            tempObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempObject;
        }

        /// <summary>
        /// Executes the btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Bail commonObject, short keyNumber = 0)
        {
            // Get operations take their key value from the record buffer, so the caller's object
            // must be loaded before the call. Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here leaves _btrStatus as the previous call set it, and the
            // result below is decided on that old status.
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

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the caller's object is cleared, so the key it held for the search is
                // lost. Keep a copy to retry or continue from it.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion Get methods

        #region Delete methods

        /// <summary>
        /// Deletes the record, does NOT put the DATFile on a valid record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>The boolean result.</returns>
        public bool Delete(Bail commonObject, short keyNumber = 0)
        {
            // Exists leaves the file positioned on the matching record, and DeleteLast acts on
            // that position. Any file operation placed between the two would change what gets
            // deleted.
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
        #endregion Delete methods

        #region Insert/Update methods

        /// <summary>
        /// Inserts the bail, puts the DATFile on a valid record.
        /// </summary>
        /// <param name="commonObject">The bail.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Insert(ref Bail commonObject)
        {
            // Insert and Update write the stored record back into the caller's object only on
            // success. On failure the object keeps its data, unlike the get methods, which clear
            // it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///  Inserts the bail Or Updates if it exists first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if the operation was successful, <c>false</c> otherwise.</returns>
        public bool InsertOrUpdate(Bail commonObject, short keyNumber = 0)
        {
            Bail clonedRec = new Bail();

            // The clone is filled from the caller's buffer before Exists runs, because Exists
            // replaces commonObject's buffer with the stored record on a match and clears it
            // otherwise. Update and Insert then get the caller's data rather than what Exists left
            // behind.
            clonedRec.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on Exists having just positioned the file on the matching record.
                return (Update(ref clonedRec) == BtrStatus.NoError);
            }

            return (Insert(ref clonedRec) == BtrStatus.NoError);
        }

        /// <summary>
        /// Save using 'Multi' locking
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockMulti(Bail commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithMultiLocking);
        }

        /// <summary>
        /// Save using 'Single' locking
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockSingle(Bail commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithSingleLocking);
        }

        /// <summary>
        /// Updates the Bail.
        /// </summary>
        /// <param name="commonObject">The Bail.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Update(ref Bail commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Processes the save.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <returns>BtrStatus.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(Bail commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.InsertOrUpdateWithNoLocking)
        {
            // Only the three InsertOrUpdate lock codes are valid; any other BtrOpCode is rejected
            // before the record buffer is touched.
            if ((lockType != BtrOpCode.InsertOrUpdateWithNoLocking) &&
                (lockType != BtrOpCode.InsertOrUpdateWithSingleLocking) &&
                (lockType != BtrOpCode.InsertOrUpdateWithMultiLocking))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update versus insert is chosen from the status left by whatever operation last ran
            // on this instance, not from a lookup made here. A NoError from an earlier get updates
            // the record the file is positioned on; any other status inserts.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only a fresh insert gets locked; the update branch takes no lock. The lock
                    // call overwrites _btrStatus, so after a successful insert the returned status
                    // is the lock's status, and a RecordLockedException from the lock passes to
                    // the caller.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateWithSingleLocking:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertOrUpdateWithMultiLocking:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;

        }
        #endregion Insert/Update methods

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if it succeeded, <c>false</c> otherwise.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException"></exception>
        public bool LockMultiRecord(ref Bail commonObject, short keyNumber)
        {
            // The lock call reads its key from the buffer, so the caller's object is loaded first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so on failure the object holds
            // whatever the lock call left in the shared record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by someone else ends in an exception, not a false return.
            // False means some other failure status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if successful, <c>false</c> otherwise.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockSingleRecord(ref Bail commonObject, short keyNumber)
        {
            // Follows the same order as LockMultiRecord: load buffer, lock, copy back, then throw
            // if the record was held elsewhere.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }


    }
}
