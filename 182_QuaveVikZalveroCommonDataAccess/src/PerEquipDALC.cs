using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for PerEquip records. Every operation stores the engine status in _btrStatus,
    /// which Save reads to choose between update and insert.
    /// </summary>
    public class PerEquipDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file; OpenFile must succeed before any other member is used.
        /// </summary>
        public PerEquipDALC()
        {
        }


        public PerEquipDALC(string datFileName, string userId = " ",
            bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing file gives FileNotFoundException; every other non-success status gives
            // IOException carrying that status.
            switch ((int) _btrStatus)
            {
                case (int) BtrStatus.Success:
                    //do nothing
                    break;
                case (int) BtrStatus.NotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly,
            int cacheTimeout = -1, bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId,
                systemId, 463, 471, 475, -1, 482, 490, 494, -1);
            return _btrStatus;
        }

        /// <summary>
        ///     Sees if a commonObject exists, will search using the default key.
        /// </summary>
        public bool Exists(ref PerEquip commonObject, short keyNumber = 0)
        {
            // Same lookup as Get, so on a hit commonObject is replaced by the stored record, and
            // on a miss it is cleared. The file stays positioned on the found record for a
            // following update or delete.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets a commonObject, will search using the default key.
        /// </summary>
        public bool Get(ref PerEquip commonObject, short keyNumber = 0)
        {
            // Any status other than Success, including a not-found, counts as false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        ///     Gets a commonObject that's equal to the commonObject passed in when using the keyNumber index
        /// </summary>
        public BtrStatus GetEqual(ref PerEquip commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets first commonObject using the keyNumber index
        /// </summary>
        public BtrStatus GetFirst(ref PerEquip commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets first commonObject that's greater than the commonObject passed in when using the keyNumber index
        /// </summary>
        public BtrStatus GetGreater(ref PerEquip commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets first commonObject that's greater than or equal to the commonObject passed in when using the keyNumber index
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref PerEquip commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets last commonObject using the keyNumber index
        /// </summary>
        public BtrStatus GetLast(ref PerEquip commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets last commonObject that's less than the commonObject passed in when using the keyNumber index
        /// </summary>
        public BtrStatus GetLess(ref PerEquip commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets last commonObject that's less than or equal to the commonObject passed in when using the keyNumber index
        /// </summary>
        public BtrStatus GetLessOrEqual(ref PerEquip commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets a list of common objects using the key number index for the specified partial search.
        ///     The contents of this 'partial search' object will be the 'partial' values to search for.
        ///     If the object passed in is '' or '0', BTRV shows results as if all fields are default value. Some DALs do not support this behavior.
        /// </summary>
        /// <param name="keyNumber">
        ///     -1 is a special value for this DAL implementation.
        ///     If the key is -1, then this function will return ALL results in the data file
        /// </param>
        public List<PerEquip> GetList(PerEquip commonObject,
            short keyNumber)
        {
            // Rejected before the file is touched. Keys 0 to 5 are compared below, and -1 means
            // the whole file.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<PerEquip> retList = new List<PerEquip>();
            bool continueInLoop = true;
            // Key -1 walks the whole file in key 0 order from the first record. The search object
            // is never read on this path, so it may be null.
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
                // Positions on the first record at or after the search values. The loop then
                // collects records until the key field for keyNumber no longer matches. For
                // example, searching key 1 with IssueDate "X" returns every record whose trimmed,
                // upper-cased IssueDate equals "X", in index order.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && continueInLoop)
            {
                // Used only to compare the current record's fields with the search values. The
                // listed objects are built separately by GetRecordData.
                using (PerEquip _tempPerEquip = new PerEquip())
                {
                    _tempPerEquip.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            retList.Add(GetRecordData());
                            break;
                        case 0:
                            if (_tempPerEquip.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper())
                            {
                                continueInLoop = false;
                                // This break leaves only the switch. The loop ends at its next
                                // check, after one more GetNext has run.
                                break;
                            }

                            // A blank search Seq matches every Seq, so the list holds all records
                            // for the ID. A non-blank Seq must match exactly after trimming and
                            // upper-casing.
                            if (_tempPerEquip.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                continueInLoop = false;
                                break;
                            }

                            retList.Add(GetRecordData());
                            break;
                        case 1:
                            if (_tempPerEquip.IssueDate.Trim().ToUpper() != commonObject.IssueDate.Trim().ToUpper())
                            {
                                continueInLoop = false;
                                break;
                            }
                            retList.Add(GetRecordData());
                            break;
                        case 2:
                            if (_tempPerEquip.InspectDate.Trim().ToUpper() !=
                                commonObject.InspectDate.Trim().ToUpper())
                            {
                                continueInLoop = false;
                                break;
                            }
                            retList.Add(GetRecordData());
                            break;
                        case 3:
                            if (_tempPerEquip.ReturnDate.Trim().ToUpper() != commonObject.ReturnDate.Trim().ToUpper())
                            {
                                continueInLoop = false;
                                break;
                            }
                            retList.Add(GetRecordData());
                            break;
                        case 4:
                            if (_tempPerEquip.InventoryDate.Trim().ToUpper() !=
                                commonObject.InventoryDate.Trim().ToUpper())
                            {
                                continueInLoop = false;
                                break;
                            }
                            retList.Add(GetRecordData());
                            break;
                        case 5:
                            if (_tempPerEquip.ExpireDate.Trim().ToUpper() != commonObject.ExpireDate.Trim().ToUpper())
                            {
                                continueInLoop = false;
                                break;
                            }
                            retList.Add(GetRecordData());
                            break;
                        // A key above 5 throws only once a record has been found. If the file
                        // yields nothing from the start position, an empty list comes back without
                        // an error.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber + "]");
                    }
                }

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retList;
        }

        /// <summary>
        ///     Gets next commonObject using the keyNumber index from the last get or equal
        /// </summary>
        public BtrStatus GetNext(ref PerEquip commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets previous commonObject using the keyNumber index from the last get or equal
        /// </summary>
        public BtrStatus GetPrevious(ref PerEquip commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Go to bookmark in dat file and fills the common object with the bookmarked values.
        ///     This call uses GetDirect(...).
        /// </summary>
        public BtrStatus GoToBookMark(ref PerEquip commonObject)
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
            // With no bookmark set, the status becomes InvalidPosition and commonObject is left
            // untouched, unlike the failed-read path above, which clears it.
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref PerEquip commonObject)
        {
            // Step operations move in physical order and ignore the key, so 0 only fills the
            // parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref PerEquip commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref PerEquip commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref PerEquip commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #region Private Methods

        private PerEquip GetRecordData()
        {
            PerEquip _newPerEquip = new PerEquip();
            _newPerEquip.tRecBuffer = _datFile.Record.ValueRaw;
            return _newPerEquip;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PerEquip commonObject,
            short keyNumber = 0)
        {
            // Key-based gets take their search key from the record buffer, so the object's values
            // are loaded before the call. On success the object receives the record read; on any
            // other status it is cleared, so a failed get never leaves stale values in it.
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

        #region Insert, Update, Delete Methods

        /// <summary>
        ///     Deletes the object passed in.  This will find the record and then delete it.
        /// </summary>
        /// <param name="commonObject">The object that will be deleted</param>
        public bool Delete(PerEquip commonObject, short keyNumber = 0)
        {
            // The lookup must come first, because DeleteLast acts on the record that Exists has
            // just read. Returns false both when no record matches and when the delete fails;
            // _btrStatus tells the two apart.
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

        public BtrStatus Insert(ref PerEquip commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // Copied back only on success, so the caller sees the record as stored. On failure
                // the caller's object keeps the values it passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        public bool InsertOrUpdate(PerEquip commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record on a hit, or clears it on a miss. The copy keeps the caller's values
            // for the update or insert.
            PerEquip _tempPerEquip = new PerEquip();
            _tempPerEquip.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update replaces the record positioned by Exists. Insert runs when no record with
                // that key was found.
                return Update(ref _tempPerEquip) == BtrStatus.Success;
            }
            return Insert(ref _tempPerEquip) == BtrStatus.Success;
        }

        /// <summary>
        ///     This is a two pass save, the record will be locked on the first try, no matter if this fails
        ///     or not, the below error statuses will be returned and the THE RECORD WILL NOT BE SAVED AT ALL.
        ///     Status Code
        ///     0 - locked/saved/unlocked
        ///     5 - already exists
        ///     85 - record manager inactive (server offline)
        /// </summary>
        public BtrStatus SaveAndLockMulti(PerEquip commonObject, short keyNumber = 0)
        {
            // Save branches on the current _btrStatus, so the outcome depends on the last
            // operation run on this instance.
            return Save(commonObject, keyNumber, BtrOpCode.InsertAndMultiLockOn);
        }

        /// <summary>
        ///     This is a two pass save, the record will be locked on the first try, no matter if this fails
        ///     or not, the below error statuses will be returned and the THE RECORD WILL NOT BE SAVED AT ALL.
        ///     Status Code
        ///     0 - locked/saved/unlocked
        ///     5 - already exists
        ///     7 - lock failed this is the most common error for a record lock
        ///     85 - record manager inactive (server offline)
        /// </summary>
        public BtrStatus SaveAndLockSingle(PerEquip commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertAndLock);
        }

        public BtrStatus Update(ref PerEquip commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                // Copied back only on success; on failure the caller's object keeps its values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion

        #region Private/Protected Methods

        private BtrStatus Save(PerEquip commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.NotSet)
        {
            if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.InsertAndLock &&
                lockType != BtrOpCode.InsertAndMultiLockOn)
            {
                // Only NotSet and the two insert-and-lock codes are accepted.
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests only on the status left by whatever call
            // last ran on this instance, since no lookup happens here. A caller must leave it at
            // Success only while positioned on the record to be replaced.
            if (_btrStatus == BtrStatus.Success) //Update
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else //Insert
            {
                _btrStatus = _datFile.InsertRecord();
                // Locking follows only a successful insert. The update path never locks, and the
                // insert status is kept if locking is not asked for.
                if (_btrStatus == BtrStatus.Success && (lockType == BtrOpCode.InsertAndLock))
                {
                    LockSingleRecord(ref commonObject, keyNumber);
                }
                else
                {
                    if (_btrStatus == BtrStatus.Success && (lockType == BtrOpCode.InsertAndMultiLockOn))
                    {
                        LockMultiRecord(ref commonObject, keyNumber);
                    }
                }
            }

            return _btrStatus;
        }

        public bool LockMultiRecord(ref PerEquip commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A held lock is reported by throwing, not by returning false. The buffer has already
            // been copied back either way.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        public bool LockSingleRecord(ref PerEquip commonObject, short keyNumber)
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
    }
}
