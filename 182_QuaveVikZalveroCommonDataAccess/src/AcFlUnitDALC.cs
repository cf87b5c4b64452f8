/*
 * Reads and writes AcFlUnit records in a Btrieve data file by moving each record's raw buffer
 * (tRecBuffer) between the object and the file's record buffer (_datFile.Record.ValueRaw). The
 * constructor opens the file through OpenFile and turns any failed status into an exception. Keyed
 * and step reads go through ExecuteBtrieveGetOperation, which loads the caller's buffer as the
 * search key, runs the positioning call, and then either copies the found record back or clears
 * the object. Every call stores its outcome in the inherited _btrStatus. Save reads that field to
 * choose between update and insert, so its result depends on the call made just before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///     Data Access Layer Class for the AcFlUnit object found within the AcFlUnit.Dat file (btrieve file).
    /// </summary>
    public class AcFlUnitDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Unlike the overload below, this one does not call OpenFile, so the file stays unopened
        /// until the caller opens it.
        /// </summary>
        public AcFlUnitDALC()
        {
        }

        /// <summary>
        ///     Class creator/constructor.
        ///     <code lang="cs">AcFlUnitDALC myAcFlUnitDALC = new AcFlUnitDALC(stringParam, boolParam, boolParam, btrFileModeParam, intParam, stringParam);</code>
        ///     <code lang="vb">Dim myAcFlUnitDALC As New AcFlUnitDALC(stringParam, boolParam, boolParam, btrFileModeParam, intParam, stringParam)</code>
        /// </summary>
        /// <param name="datFileName">Name of the Dat File (string)</param>
        /// <param name="userId">Validation userId (string)</param>
        /// <param name="enableTimestamp">Enable/Disable Date time stamping all write operations to the data layer (boolean)</param>
        /// <param name="accessMode">Btrieve NoWait locking mode (BtrFileModeEnum)</param>
        /// <param name="cacheTimeout">-1 = Use Environment setting, >0 = Use this setting (integer)</param>
        /// <param name="systemId">Id assigned to server for 7.3 </param>
        public AcFlUnitDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, and the switch below reads it from there.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound becomes a FileNotFoundException naming the path, and any other
            // non-success status becomes an IOException carrying that status, so a constructed
            // instance has always opened its file successfully.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        /// <summary>
        ///     This function is to open the AcFlUnit file.
        ///     <code lang="cs">returningBtrieveStatusEnum = myAcFlUnitDALC.OpenFile(stringParam, btrFileModeParam, intParam, boolParam, stringParam, stringParam);</code>
        ///     <code lang="vb">returningBtrieveStatusEnum = myAcFlUnitDALC.OpenFile(stringParam, btrFileModeParam, intParam, boolParam, stringParam, stringParam)</code>
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments are passed unchanged to the base overload. The status is
            // kept in _btrStatus as well as returned, because both the constructor and Save read
            // it later.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 313, 321, 325, -1, 332, 340, 344, -1);

            return _btrStatus;
        }

        #region Accessor methods

        /// <summary>
        /// Exists is the same call as Get, a GetEqual on the given key. On a hit it overwrites the
        /// caller's object with the stored record and leaves the file on that record. On a miss it
        /// clears the object. Delete and InsertOrUpdate depend on both effects.
        /// </summary>
        public bool Exists(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        #region GetMethods

        public bool Get(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            // Any status other than Success, including not-found or a lock conflict, collapses to
            // false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1, returns every record, reading from GetFirst() with no key. With 0, it
        /// starts at the first record greater than or equal to commonObject on key 0 and collects
        /// records while CaseNumber matches (ignoring case and surrounding spaces) and, if
        /// UnitNumber is non-blank, UnitNumber matches too. Collection stops at the first mismatch,
        /// so matching records must be contiguous in key order. Example: CaseNumber "ab " with a
        /// blank UnitNumber collects consecutive records whose CaseNumber normalises to "AB".
        /// </summary>
        public List<AcFlUnit> GetList(AcFlUnit commonObject, short keyNumber)
        {
            #region input checks

            // -1 is the only negative value accepted; it selects the unkeyed full scan.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            #endregion

            var recordSet = new List<AcFlUnit>();
            // Despite its name, true means keep reading; the comparison sets it to false to end
            // the loop.
            var done = true;

            switch (keyNumber)
            {
                case -1:
                    _btrStatus = _datFile.GetFirst();
                    break;
                default:
                    // The null check applies only to keyed reads, because the -1 path never reads
                    // commonObject.
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }
                    // The caller's buffer supplies the starting key value for GetGreaterOrEqual.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }

            while (_btrStatus == BtrStatus.Success && done)
            {
                // This object is only used to compare fields and is disposed every pass. Records
                // added to the list are separate instances built by GetRecordData.
                using (var tempCommonObject = new AcFlUnit())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            // Return everything
                            recordSet.Add(GetRecordData());
                        }
                            break;
                        case 0:
                        {
                            if (tempCommonObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                // A blank UnitNumber in the search object accepts any unit under
                                // the matching case. A non-blank one ends the scan at the first
                                // record with a different unit.
                                if (tempCommonObject.UnitNumber.Trim().ToUpper() != commonObject.UnitNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.UnitNumber.Trim()))
                                {
                                    done = false;
                                }
                                else
                                {
                                    recordSet.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                done = false;
                            }
                        }
                            break;
                        default:
                            // Keys above 0 only reach this throw when the first read succeeded. If
                            // the start read fails, an empty list comes back with no exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances along the same path the scan started on. The loop ends at the first
                // non-success status, such as the end of the file, or when a mismatch sets done to
                // false.
                switch (keyNumber)
                {
                    case -1:
                        _btrStatus = _datFile.GetNext();
                        break;
                    default:
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                }
            }

            return recordSet;
        }

        public BtrStatus GetNext(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcFlUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Repositions to the bookmark held by _datFile. On success it copies that record into
        /// commonObject, and on failure it clears the object. With no bookmark set, it returns
        /// NoBookMark and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcFlUnit commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                //if bookmark valid copy buffer otherwise clear common object
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                //make a valid bookmark first
                _btrStatus = BtrStatus.NoBookMark;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key: the keyNumber default reaches ExecuteBtrieveGetOperation
        /// but the step branches never pass it on.
        /// </summary>
        public BtrStatus StepFirst(ref AcFlUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcFlUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AcFlUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcFlUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new AcFlUnit from whatever record the file currently holds, so it must run
        /// right after a successful read.
        /// </summary>
        private AcFlUnit GetRecordData()
        {
            var result = new AcFlUnit();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }

        #endregion

        /// <summary>
        /// The caller's buffer is loaded first so keyed operations have a search value. An
        /// operation code not listed in the switch leaves _btrStatus as the previous call set it,
        /// and the copy-or-clear step below still acts on that status.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcFlUnit commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.Equal:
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

            // On failure the object is cleared, so any key values the caller put in it are lost.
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

        #region Write methods

        /// <summary>
        /// Exists both finds the record and leaves the file on it, and DeleteLast then removes that
        /// record. The caller's object is overwritten or cleared along the way. Returns true only
        /// when both the lookup and the delete succeed.
        /// </summary>
        public bool Delete(AcFlUnit commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }
            return false;
        }

        public BtrStatus Insert(ref AcFlUnit commonObject)
        {
            // On failure the object keeps the buffer it came in with; on success it takes the
            // buffer as held after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(AcFlUnit commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists, because Exists overwrites commonObject with the
            // stored record or clears it on a miss. The copy keeps the caller's new values for the
            // Update or Insert that follows, and Update writes to the record Exists just found.
            var myCopy = new AcFlUnit { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref myCopy) == BtrStatus.Success;
            }
            return Insert(ref myCopy) == BtrStatus.Success;
        }

        /// <summary>
        /// Same as Save, except that a newly inserted record is then locked with a multiple-record
        /// lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcFlUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiWait);
        }

        public BtrStatus SaveAndLockSingle(AcFlUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleWait);
        }

        /// <summary>
        /// Writes the buffer to the record the file is currently on, so a successful positioning
        /// read must come first. On failure the object keeps its own buffer.
        /// </summary>
        public BtrStatus Update(ref AcFlUnit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        private BtrStatus Save(AcFlUnit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.WriteMode)
        {
            #region input checks

            // Only plain write mode and the two wait-lock modes are accepted; anything else throws
            // before the file is touched.
            switch (lockType)
            {
                case BtrOpCode.WriteMode:
                case BtrOpCode.LockSingleWait:
                case BtrOpCode.LockMultiWait:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("lockType");
            }

            #endregion

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No read happens here: the branch depends on _btrStatus left by the previous call.
            // Example: after a successful GetEqual, Save updates that record. After a GetEqual
            // that failed, it inserts a new one.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Locking only follows a successful insert, never an update, and WriteMode
                    // locks nothing. The lock call overwrites _btrStatus, so Save returns the
                    // lock's status, and a lock conflict surfaces as a RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Lock methods

        /// <summary>
        /// Loads the caller's buffer as the key and takes a multiple-record lock on key keyNumber.
        /// The buffer is copied back whatever the status. If the inherited RecordWasLocked flag is
        /// set, it throws instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref AcFlUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same sequence as LockMultiRecord, but requesting a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref AcFlUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
