/*
 * Wraps one record file of eFCtrl entries and moves record buffers between eFCtrl objects and the
 * file's shared record, using the _datFile and _btrStatus state inherited from _BaseDALC. Each
 * single-record read copies the caller's buffer into the file record, runs one keyed or step
 * operation, and then either copies the result back or clears the caller's object. GetList
 * positions once and then reads forward along a key, collecting matching records until one fails
 * its filter. Because _btrStatus is shared, Save decides between update and insert from whatever
 * operation ran last, so the order of calls on one instance matters. The lock methods raise
 * RecordLockedException when the base reports the record as locked.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;


    public class eFCtrlDALC : _BaseDALC
    {
        #region Methods

        /// <summary>
        /// Creates the object without opening a file; OpenFile must be called before any read or
        /// write, since every other method works through _datFile.
        /// </summary>
        public eFCtrlDALC()
            : base()
        { }

        /// <summary>
        /// Opens the file at once and turns any status other than NoError into an exception:
        /// FileNotFoundException for FileNotFound, and IOException carrying the status name for
        /// every other failure.
        /// </summary>
        public eFCtrlDALC(string datFileName,
                                string userId = " ", 
                                bool enableTimestamp = true,
                                BtrFileMode accessMode = BtrFileMode.ReadOnly,
                                int cacheTimeout = -1,
                                string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.NoError)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Forwards to the base OpenFile overload, adding this record type's fixed numeric
        /// arguments, and stores the resulting status in _btrStatus as well as returning it.
        /// </summary>
        public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                573,
                581,
                585,
                -1,
                592,
                600,
                604,
                -1);

            return _btrStatus;
        }

        /// <summary>
        /// Identical to Get: a hit loads the stored record into commonObject, and a miss clears it.
        /// </summary>
        public bool Exists(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Collapses the GetEqual status to a bool, so callers lose the reason for a failure; the
        /// status itself is still in _btrStatus.
        /// </summary>
        public bool Get(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.DbEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetFirst(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.DbFirst, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreater(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.DbGrtr, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreaterOrEqual(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.DbGrtrOrEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetLast(ref eFCtrl commonObject, Int16 keyNumber = 0) 
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.DbLast, ref commonObject, keyNumber));   
        }

        public BtrStatus GetLess(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.DbLess, ref commonObject, keyNumber));
        }

        public BtrStatus GetLessOrEqual(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.DbLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns a new list of record copies read in key order; it returns an empty list when
        /// positioning fails.
        /// </summary>
        public List<eFCtrl> GetList(eFCtrl commonObject, Int16 keyNumber)
        {
            // Accepts -1 for an unfiltered scan, or a key number; any value below -1 is rejected
            // before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            bool isMatch = true;
            List<eFCtrl> result = new List<eFCtrl>();

            // With -1, commonObject is never read and may be null; the scan starts at the first
            // record along key 0.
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
                // The caller's buffer acts as the search seed, so GetGreaterOrEqual lands on the
                // first record whose key value is at or after the seed's.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            // Records arrive in key order, so the first record that fails its filter ends the
            // whole scan rather than being skipped; isMatch is checked only after the following
            // GetNext has already run.
            while ((_btrStatus == BtrStatus.NoError) && (isMatch == true))
            {
                // This temporary object only exposes the current record's fields for comparison
                // and is disposed each pass; what gets added to the list are separate copies from
                // GetRecordData.
                using (eFCtrl curCommonObject = new eFCtrl())
                {
                    curCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            result.Add(GetRecordData());
                            break;
                        case 0:
                            // All comparisons trim and upper-case both sides, so differences in
                            // padding and letter case are ignored.
                            if (curCommonObject.eFileID.Trim().ToUpper() == commonObject.eFileID.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // AgencyCode must match; eFileModule, GeneratedDate and GeneratedTime act
                        // as extra filters only when the seed's value is non-blank. The inner
                        // break leaves only the switch, and isMatch then stops the loop.
                        case 1:
                            if (curCommonObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if ((curCommonObject.eFileModule.Trim().ToUpper() != commonObject.eFileModule.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.eFileModule.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if ((curCommonObject.GeneratedDate.Trim().ToUpper() != commonObject.GeneratedDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.GeneratedDate.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if ((curCommonObject.GeneratedTime.Trim().ToUpper() != commonObject.GeneratedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.GeneratedTime.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }

                                result.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // eFileModule must match, with GeneratedThroughDate, GeneratedDate and
                        // GeneratedTime checked only when set in the seed.
                        case 2:
                            if (curCommonObject.eFileModule.Trim().ToUpper() == commonObject.eFileModule.Trim().ToUpper())
                            {
                                if ((curCommonObject.GeneratedThroughDate.Trim().ToUpper() != commonObject.GeneratedThroughDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.GeneratedThroughDate.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if ((curCommonObject.GeneratedDate.Trim().ToUpper() != commonObject.GeneratedDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.GeneratedDate.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if ((curCommonObject.GeneratedTime.Trim().ToUpper() != commonObject.GeneratedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.GeneratedTime.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }

                                result.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // Example: if the seed has GeneratedDate "X" and a blank time, every
                        // consecutive record dated "X" is collected; if the seed time is "T1", the
                        // scan stops at the first "X" record whose time differs, even when later
                        // "X" records have time "T1".
                        case 3:
                            if (curCommonObject.GeneratedDate.Trim().ToUpper() == commonObject.GeneratedDate.Trim().ToUpper())
                            {
                                if ((curCommonObject.GeneratedTime.Trim().ToUpper() != commonObject.GeneratedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.GeneratedTime.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }

                                result.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // IndividualCaseNum must match; GeneratedDate and GeneratedTime are
                        // optional filters.
                        case 4:
                            if (curCommonObject.IndividualCaseNum.Trim().ToUpper() == commonObject.IndividualCaseNum.Trim().ToUpper())
                            {
                                if ((curCommonObject.GeneratedDate.Trim().ToUpper() != commonObject.GeneratedDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.GeneratedDate.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if ((curCommonObject.GeneratedTime.Trim().ToUpper() != commonObject.GeneratedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.GeneratedTime.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }

                                result.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // This check is reached only if positioning succeeded; with an unsupported
                        // key whose GetGreaterOrEqual fails, an empty list is returned instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Advances along the same key used to position, or key 0 for the unfiltered scan;
                // when the loop ends, _btrStatus holds the status of this last read.
                if (keyNumber == -1){
                    _btrStatus = _datFile.GetNext(0);
                }else{
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return (result);
        }

        public BtrStatus GetNext(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.DbNext, ref commonObject, keyNumber));
        }

        public BtrStatus GetPrevious(ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.DbPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Reads the record at the stored bookmark, using the key saved with it. With no bookmark,
        /// it returns PositionError and leaves both the file and commonObject unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref eFCtrl commonObject)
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
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.PositionError;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The step methods pass key 0 only to satisfy the helper's signature; the step branches
        /// ignore it.
        /// </summary>
        public BtrStatus StepFirst(ref eFCtrl commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
        }

        public BtrStatus StepLast(ref eFCtrl commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
        }

        public BtrStatus StepNext(ref eFCtrl commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
        }

        /// <summary>
        /// Performs a Previous Step operation on the associated table, returning the result of the operation.
        /// </summary>
        /// <returns>Status indicating whether or not the operation was a success or not.</returns>
        public BtrStatus StepPrevious(ref eFCtrl commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
        }

        /// <summary>
        /// Returns a fresh, undisposed copy of whatever record _datFile currently holds; the caller
        /// owns it.
        /// </summary>
        private eFCtrl GetRecordData()
        {
            eFCtrl tmpObject = new eFCtrl();
            tmpObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tmpObject;
        }

        /// <summary>
        /// Central path for every single-record read. The caller's buffer is loaded first because
        /// keyed operations take their search values from the record. On success the found record
        /// replaces the caller's buffer; on any failure tClearRec empties it, so callers should not
        /// rely on their original values after a miss.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref eFCtrl commonObject, Int16 keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.DbEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.DbFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.DbGrtr:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.DbGrtrOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.DbLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.DbLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.DbLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.DbNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.DbPrevious:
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
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locates the record with an equal lookup on keyNumber and deletes only after that lookup
        /// succeeds. A miss returns false without deleting but still clears commonObject, because
        /// the lookup writes into the same object the caller passed.
        /// </summary>
        public bool Delete(eFCtrl commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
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
        /// Leaves commonObject untouched on failure; on success it takes back the record buffer as
        /// it stands after the insert.
        /// </summary>
        public BtrStatus Insert(ref eFCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The copy is taken before Exists because Exists overwrites commonObject with the stored
        /// record on a hit and clears it on a miss. The saved copy keeps the caller's values, and
        /// it is what gets written.
        /// </summary>
        public bool InsertOrUpdate(eFCtrl commonObject, Int16 keyNumber = 0)
        {
            eFCtrl tmpCommonObject = new eFCtrl();
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tmpCommonObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tmpCommonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Both lock variants reach Save; locking happens only on its insert path.
        /// </summary>
        public BtrStatus SaveAndLockMulti(eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return(Save(commonObject, keyNumber, BtrOpCode.IncludeLockMulti));
        }

        public BtrStatus SaveAndLockSingle(eFCtrl commonObject, Int16 keyNumber = 0)
        {
            return(Save(commonObject, keyNumber, BtrOpCode.IncludeLockSingle));
        }

        /// <summary>
        /// Writes the caller's buffer through UpdateRecord(-1); the buffer is copied back only on
        /// success.
        /// </summary>
        public BtrStatus Update(ref eFCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses the action from the status left by the previous operation: NoError leads to an
        /// update, anything else to an insert. Callers therefore normally run a Get for the same
        /// record just before saving.
        /// </summary>
        private BtrStatus Save(eFCtrl commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.IncludeLockNone)
        {
            // Only the three IncludeLock values are accepted; any other opcode throws before the
            // file is touched.
            if ((lockType != BtrOpCode.IncludeLockNone) && (lockType != BtrOpCode.IncludeLockSingle) && (lockType != BtrOpCode.IncludeLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // A new record is locked only after a successful insert; the update path never
                // locks.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock methods overwrite _btrStatus, so after an insert with a lock the
                    // returned status is the lock's status. Their bool results are discarded, and
                    // RecordLockedException propagates to the caller.
                    switch (lockType)
                    {
                        case BtrOpCode.IncludeLockSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.IncludeLockMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Unlike the read helper, this copies the record back into commonObject whether or not the
        /// lock succeeded. RecordWasLocked is checked before the status, so a lock conflict
        /// surfaces as an exception rather than as false.
        /// </summary>
        public bool LockMultiRecord(ref eFCtrl commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, using the base single-record lock: copy in, lock, always
        /// copy back, then throw on RecordWasLocked or return whether the status is NoError.
        /// </summary>
        public bool LockSingleRecord(ref eFCtrl commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
    }
}
