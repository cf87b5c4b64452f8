using System.IO;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess {

    /// <summary>
    /// Class file for managing BTR operations on the MsgAutFD.dat file.
    /// </summary>
    public class MsgAutFDDALC : _BaseDALC
    {

        #region | Constructors |



        /// <summary>
        /// Default parameter-less constructor.
        /// </summary>
        public MsgAutFDDALC()
        {
        }

        /// <summary>
        /// Constructor which creates the DAT file object and opens the specified file.
        /// </summary>
        /// <param name="datFileName">The path to the filename.</param>
        /// <param name="userId">The user id (good for transaction logging).</param>
        /// <param name="enableTimestamp">Enables setting of the timestamp field for file operations.  Fasle will cause no timestamps to be set on the next field.  If the file has no timestamp field, this value is ignored.</param>
        /// <param name="accessMode">The BTrieveFileMode to open the file with.  This determines other file machinist's access to the file rows (read only or read/write).</param>
        /// <param name="cacheTimeout">The BTrieve cache timeout setting to use.</param>
        /// <param name="systemId">The systemId to use.</param>
        public MsgAutFDDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile stores its result in _btrStatus, which is why the status is read here
            // rather than from a return value. A constructed instance therefore always has the
            // file open: a missing file raises FileNotFoundException, and any other failure raises
            // IOException carrying the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    //opened OK
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }



        #endregion

        #region | Public Btrieve File Operation Methods |




        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="datFileName">The path to the filename.</param>
        /// <param name="enableTimestamp">Enables setting of the timestamp field for file operations.  Fasle will cause no timestamps to be set on the next field.  If the file has no timestamp field, this value is ignored.</param>
        /// <param name="cacheTimeout">The BTrieve cache timeout setting to use.</param>
        /// <param name="accessMode">The BTrieveFileMode to open the file with.  This determines other file machinist's access to the file rows (read only or read/write).</param>
        /// <param name="systemId">The systemId to use.</param>
        /// <param name="userId">The user id (good for transaction logging).</param>
        /// <returns>Returns Succes (0) if creation successful or the appropriate TBTrieveStatus if not.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
      
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                35, 43, 28, -1, 54, 62, 47, -1);
            // The status is kept in _btrStatus so later calls such as Save can act on it.
            return _btrStatus;
        }


        #region | Get Methods |

        /// <summary>
        /// Performs a Btrieve EQUAL operation and reports if a match was found.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns True if a record is returned from the operation otherwise returns False.</returns>
        public bool Exists(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Performs a Btrieve EQUAL operation and reports if a match was found.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns True if a record is returned from the operation otherwise returns False.</returns>
        public bool Get(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            // Every non-success status, not only a missing key, yields false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Performs a Btrieve GET EQUAL operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested record or an empty record if an error occurs.</returns>
        public BtrStatus GetEqual(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Performs a Btrieve GET FIRST operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested value or an empty record if an error occurs.</returns>
        public BtrStatus GetFirst(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GET GREATER operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested value or an empty record if an error occurs.</returns>
        public BtrStatus GetGreater(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Performs a Btrieve GET GREATER OR EQUAL operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested value or an empty record if an error occurs.</returns>
        public BtrStatus GetGreaterOrEqual(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GET LAST operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested value or an empty record if an error occurs.</returns>
        public BtrStatus GetLast(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Performs a Btrieve GET LESS operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested value or an empty record if an error occurs.</returns>
        public BtrStatus GetLess(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GET LESS EQUAL operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested value or an empty record if an error occurs.</returns>
        public BtrStatus GetLessOrEqual(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve GET EQUAL to return a set of records.
        /// The commonObject passed in is used to find its sequential siblings of the specified key.
        /// In this case the keyNumber represents how to match the siblings as a set.
        /// 0 -> AutoIDFD set.
        /// 1 -> AutoIDE set.
        /// -1 -> All records in Btr file.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested value or an empty record if an error occurs.</returns>
        public List<MsgAutFD> GetList(MsgAutFD commonObject, short keyNumber)
        {
            #region Preamble
            // Only values below -1 are rejected here. A keyNumber above 1 passes this check and
            // throws only when the first record is examined, so an empty file with key 5 returns
            // an empty list without an exception.
            if (keyNumber < -1) throw new System.ArgumentOutOfRangeException("keyNumber");
            List<MsgAutFD> ret = new List<MsgAutFD>();
            bool hasMatchingKey = true;
            #endregion

            #region Find First record of SET.
            // Mode -1 walks the whole file in key 0 order from its first record. commonObject is
            // not read in this mode and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) throw new System.ArgumentNullException("commonObject");
                // The caller's record seeds the key value, and GetGreaterOrEqual positions on the
                // first record at or after it. Records are then taken in key order until one falls
                // outside the set.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            #endregion

            #region Capture remaining records of the SET.
            // The loop ends on any non-success status, end of file included, or once a record
            // leaves the set.
            while ((_btrStatus == BtrStatus.Success) && (hasMatchingKey))
            {
                using (MsgAutFD tmp = new MsgAutFD())
                {
                    tmp.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            ret.Add(GetRecordData());
                            break;
                        case 0:
                            // The comparison trims and ignores case, so "ab " and "AB" count as
                            // the same AutoID.
                            if (tmp.AutoID.Trim().ToUpper() == commonObject.AutoID.Trim().ToUpper())
                            {
                                // For key 0, a blank or empty FD on commonObject takes every FD
                                // under the AutoID. A non-blank FD limits the set to that FD, and
                                // the first record with a different FD ends the scan. This break
                                // leaves only the switch; the cleared flag ends the loop.
                                if ((tmp.FD.Trim().ToUpper() != commonObject.FD.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.FD.Trim())))
                                {
                                    hasMatchingKey = false;
                                    break;
                                }
                                ret.Add(GetRecordData());
                            }
                            else
                            {
                                hasMatchingKey = false;
                            }
                            break;
                        case 1:
                            // The key 1 set is matched on AutoID alone. The first record with a
                            // different AutoID ends the scan.
                            if (tmp.AutoID.Trim().ToUpper() == commonObject.AutoID.Trim().ToUpper())
                            {
                                ret.Add(GetRecordData());
                            }
                            else
                            {
                                hasMatchingKey = false;
                            }
                            break;
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The scan must advance on the same key it was positioned with. Reading on another
                // key would jump to a different ordering and break the set boundary.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            #endregion

            // On return, the file position and _btrStatus come from the scan's last read, which
            // affects a following Save or GetNext.
            return ret;
        }


        /// <summary>
        /// Performs a Btrieve GET NEXT operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested value or an empty record if an error occurs.</returns>
        public BtrStatus GetNext(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Performs a Btrieve GET PREVIOUS operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns the requested value or an empty record if an error occurs.</returns>
        public BtrStatus GetPrevious(ref MsgAutFD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last bookmarked row (if any).  If no row has been bookmarked, BtrieveStatus InvalidPositioning (43) will be returned.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <returns>Returns a BTrieveStatus that indicates if a record was returned.</returns>
        public BtrStatus GoToBookMark(ref MsgAutFD commonObject)
        {
            // With no bookmark set, commonObject is left untouched, unlike a failed direct read,
            // which clears it.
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
            // The status is set here, so later Save calls see the failure and choose insert.
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// Performs a Btrieve STEP FIRST operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <returns>Returns the requested record or an empty record if an error occurs.</returns>
        public BtrStatus StepFirst(ref MsgAutFD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs a Btrieve STEP LAST operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <returns>Returns the requested record or an empty record if an error occurs.</returns>
        public BtrStatus StepLast(ref MsgAutFD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs a Btrieve STEP NEXT operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <returns>Returns the requested record or an empty record if an error occurs.</returns>
        public BtrStatus StepNext(ref MsgAutFD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs a Btrieve STEP PREVIOUS operation.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <returns>Returns the requested record or an empty record if an error occurs.</returns>
        public BtrStatus StepPrevious(ref MsgAutFD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Method to allow the extraction of a record data from the Btr module.
        /// </summary>
        /// <returns>A MsgAutFD record from the Btr module.</returns>
        private MsgAutFD GetRecordData()
        {
            MsgAutFD ret = new MsgAutFD();
            ret.tRecBuffer = _datFile.Record.ValueRaw;
            return ret;
        }

        /// <summary>
        /// Executes one of the 'Get*' operations on the BtrDLL object.
        /// </summary>
        /// <param name="operation">The operation type to perform.</param>
        /// <param name="commonObject">The MsgAutFD object to operate on.</param>
        /// <param name="keyNumber">The keyNumber being used for the search (0 is for the key for AutoIDFD.  1 is for the key for AutoIDE).</param>
        /// <returns>An error status (if any) as BtrStatus</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgAutFD commonObject, short keyNumber = 0)
        {
            // The Get operations read their key value from the record buffer, so the caller's
            // record must be loaded before the call. The Step operations move by physical position
            // and do not use it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }
            // On success, the object receives the record the file now holds, replacing the values
            // used for the search.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the caller's object is cleared, so a miss also wipes the search
                // values it held. Keep a copy if they are needed afterwards.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        #endregion

        #region | Delete Methods |
        /// <summary>
        /// Attempts to delete the specified record.  If the file is a Transaction type file, this operation requires the
        /// file record to be LOCKED first which must be done manually or by calling Get
        /// operations via Get(Greater|GreaterOrEqual|Less|LessOrEqual|First|Last).
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns True if successful or False if an error occurred</returns>
        public bool Delete(MsgAutFD commonObject, short keyNumber = 0)
        {
            // Exists makes the matched record current, and DeleteLast removes the current record.
            // Nothing may run on this file between the two.
            if (Exists(ref commonObject, keyNumber))
            {
                //record should be LOCKed...therefore we can call delete last
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Success;
            }
            else
            {
                // Any non-success from the lookup lands here, including a lock conflict, not only
                // a missing key. commonObject has been cleared by the failed lookup.
                return false;//not found
            }
        }
        #endregion

        #region | Insert Methods |
        /// <summary>
        /// Attempts to insert the specified record.
        /// </summary>
        /// <param name="commonObject">The data object.</param>
        /// <returns>Returns a BTrieveStatus reflecting the results of the operation.</returns>
        public BtrStatus Insert(ref MsgAutFD commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On failure the object keeps its own data; it is not cleared as a failed Get would
            // clear it.
            if (_btrStatus == BtrStatus.Success)
            {
                // After a successful insert, the object takes back the record as the file holds it
                // after the write.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        #region | InsertOrUpdate Methods |
        /// <summary>
        /// First checks to see if the record exists by keyNumber and then updates the record if found or
        /// inserts it otherwise.
        /// </summary>
        /// <param name="commonObject">The data object to write.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns true if the write succeeded otherwise returns false</returns>
        public bool InsertOrUpdate(MsgAutFD commonObject, short keyNumber = 0)
        {
            //simple object copy, since it takes a ref for the next two calls
            MsgAutFD tmpCommonObject = new MsgAutFD();
            // tmpCommonObject is the object that gets written. commonObject is used only for the
            // lookup, which rewrites or clears its buffer.
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes whichever record is current, so it depends on Exists having just
                // positioned on the match.
                return Update(ref tmpCommonObject) == BtrStatus.Success;
            }
            return Insert(ref tmpCommonObject) == BtrStatus.Success;
        }
        #endregion

        #region | SaveAndLock Methods |
        /// <summary>
        /// Updates the current record if the last operation succeeded or inserts it otherwise,
        /// then locks a newly inserted record with a multi-record lock.
        /// </summary>
        /// <param name="commonObject">The data object to write.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns a BTrieveStatus reflecting the results of the operation.</returns>
        public BtrStatus SaveAndLockMulti(MsgAutFD commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetMultiLock);
        }

        /// <summary>
        /// Updates the current record if the last operation succeeded or inserts it otherwise,
        /// then locks a newly inserted record with a single-record lock.
        /// </summary>
        /// <param name="commonObject">The data object to write.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns a BTrieveStatus reflecting the results of the operation.</returns>
        public BtrStatus SaveAndLockSingle(MsgAutFD commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetSingleLock);
        }

        /// <summary>
        /// Updates the current record with the data object.
        /// </summary>
        /// <param name="commonObject">The data object to write.</param>
        /// <returns>Returns a BTrieveStatus reflecting the results of the operation.</returns>
        public BtrStatus Update(ref MsgAutFD commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This updates the record the file is currently positioned on, not the one matching
            // commonObject's key. A Get or lock on that record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates the current record if the last operation succeeded or inserts it otherwise.
        /// The locking of an inserted record is controlled by lockType.
        /// </summary>
        /// <param name="commonObject">The data object to write.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <param name="lockType">Whether to lock the record (single or multi-row) after the operation.</param>
        /// <returns>Returns a BTrieveStatus reflecting the results of the operation.</returns>
        private BtrStatus Save(MsgAutFD commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.GetMultiUnLock)
        {
      
            // GetMultiUnLock, the default, means insert without locking. Any other code is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.GetMultiLock && lockType != BtrOpCode.GetSingleLock && lockType != BtrOpCode.GetMultiUnLock)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether this updates or inserts depends only on the status left in _btrStatus by the
            // previous operation on this instance, not on a lookup made here. A successful Get,
            // lock or GetList scan just before this call makes it update the current record. A
            // failed read makes it insert.
            if (_btrStatus == BtrStatus.Success)
            {
                //existing record found.
                _btrStatus = _datFile.UpdateRecord(-1);
                // The update path never takes a lock, even when lockType asks for one. keyNumber
                // is used only after an insert.
                return _btrStatus;
            }

            //new record to insert
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                //Inserted OK...complete the lock request.
                switch (lockType)
                {
                    case BtrOpCode.GetSingleLock:
                        // The lock result is not returned as such: _btrStatus ends as the lock
                        // status. If the record is held elsewhere, RecordLockedException is thrown
                        // after the insert has already been written.
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.GetMultiLock:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                    default:
                        break;

                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to perfrom a Btrieve getMultiLock on this record.
        /// </summary>
        /// <param name="commonObject">The current record being managed.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns True if the operation succeeded otherwise returns False.</returns>
        public bool LockMultiRecord(ref MsgAutFD commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Lock contention is reported by exception rather than by false. False is returned
            // only for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Attempts to perfrom a Btrieve getSingleLock on this record.
        /// </summary>
        /// <param name="commonObject">The current record being managed.</param>
        /// <param name="keyNumber">The Btrieve key number to use for the search.</param>
        /// <returns>Returns True if the operation succeeded otherwise returns False.</returns>
        public bool LockSingleRecord(ref MsgAutFD commonObject, short keyNumber)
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
        #endregion

        #endregion
    }
}
