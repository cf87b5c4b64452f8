/*
 * Reads and writes N5_1c_T records in a keyed data file by moving each record between the object's
 * tRecBuffer and the file's record buffer. Each single-record read loads the caller's buffer as
 * the search value and runs one positioning operation. On success it copies the found record back
 * into the object; on failure it clears the object. The file handle _datFile and the last status
 * _btrStatus are shared by every method, so the file must be opened first, and some calls depend
 * on the position or status left by the call before. GetList scans forward from a starting key and
 * stops at the first record whose fields do not match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data-access class for N5_1c_T records; _datFile, _btrStatus, RecordWasLocked and DeleteLast
    /// are inherited from _BaseDALC.
    /// </summary>
    public class N5_1c_TDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens no file here; callers use OpenFile before reading or writing.
        /// </summary>
        public N5_1c_TDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any non-success status into an exception, so a
        /// constructed object either has an open file or is never returned.
        /// </summary>
        public N5_1c_TDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // The arguments are reordered because OpenFile takes accessMode and cacheTimeout
            // before enableTimestamp and userId.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.stSuccess:
                    break;

                // stFileNotFound becomes a FileNotFoundException; every other failure status
                // becomes an IOException that carries the status text.
                case BtrStatus.stFileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region Public Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed integers after systemId are passed unchanged to the base OpenFile with the
            // caller's options. The status is stored in _btrStatus as well as returned, which is
            // what the constructor's switch reads.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
                                       , 55
                                       , 63
                                       , 67
                                       , -1
                                       , 74
                                       , 82
                                       , 86
                                       , -1);
            return _btrStatus;
        }



        #region Wrappers for misc. common DAFuncs


        /// <summary>
        /// Convenience method - Does an equals query on the key specified by the passed in keyNumber.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True or False</returns>
        public bool Exists(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            // Runs the same query as Get. On success commonObject is overwritten with the stored
            // record; on failure it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            // Any status other than stSuccess becomes false, whether the record is absent or the
            // read failed for another reason.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.stSuccess;
        }


        public BtrStatus GetEqual(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btGetEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetFirst(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btGetFirst, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreater(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btGetGreater, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreaterOrEqual(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btGetGreaterOrEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetLast(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btGetLast, ref commonObject, keyNumber);
        }


        public BtrStatus GetLess(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btGetLess, ref commonObject, keyNumber);
        }


        public BtrStatus GetLessOrEqual(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btGetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// With keyNumber -1, every record from the keyless GetFirst/GetNext is returned unfiltered
        /// and commonObject is ignored. With 0 or 1, the scan starts at the first record greater
        /// than or equal to commonObject on that key and collects records while their fields match.
        /// </summary>
        public List<N5_1c_T> GetList(N5_1c_T commonObject, short keyNumber)
        {
            // Values below -1 are rejected here. Values above 1 are rejected inside the loop, and
            // only once a first record has been read, so a failed positioning returns an empty
            // list instead of throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<N5_1c_T> ResultList = new List<N5_1c_T>();
            // Becomes false at the first non-matching record and ends the loop; later records are
            // not examined even if they would match.
            bool PassedFilters = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // A null object is only an error when a key search needs a starting value.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.stSuccess && PassedFilters)
            {
                // Record is a scratch object used only for the field comparisons; the list gets
                // new objects from GetRecordData.
                using (N5_1c_T Record = new N5_1c_T())
                {
                    Record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            ResultList.Add(GetRecordData());
                            break;

                        // Example: commonObject with DeptState "NY" and blank other fields
                        // collects every record from the start position until the first one whose
                        // state is not NY.
                        case 0:
                            // DeptState must always match. Both sides are trimmed and upper-cased,
                            // so " ny " equals "NY".
                            if (Record.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper())
                            {
                                // This break leaves only the switch; the while condition tests
                                // PassedFilters and ends the scan.
                                PassedFilters = false;
                                break;
                            }
                            // The remaining key-0 fields act as wildcards when they are blank in
                            // commonObject; a DeptFDID of "  " accepts any stored DeptFDID.
                            if (Record.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                            {
                                PassedFilters = false;
                                break;
                            }
                            if (Record.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                            {
                                PassedFilters = false;
                                break;
                            }
                            if (Record.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
                            {
                                PassedFilters = false;
                                break;
                            }
                            if (Record.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqDate.Trim()))
                            {
                                PassedFilters = false;
                                break;
                            }
                            if (Record.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqTime.Trim()))
                            {
                                PassedFilters = false;
                                break;
                            }
                            ResultList.Add(GetRecordData());
                            break;
                        case 1:
                            // For key 1, ModifiedDate must always match, and ModifiedTime is a
                            // wildcard when blank.
                            if (Record.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                PassedFilters = false;
                                break;
                            }
                            if (Record.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                            {
                                PassedFilters = false;
                                break;
                            }
                            ResultList.Add(GetRecordData());
                            break;
                        default:
                            // Unknown keys reach this point only after a successful first read.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Advances on the same key that started the scan, or keyless for -1, so records
                // arrive in that key's order and the first mismatch can end the scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return ResultList;
        }


        /// <summary>
        /// Moves relative to the position left by the previous read on this file.
        /// </summary>
        public BtrStatus GetNext(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btGetNext, ref commonObject, keyNumber);
        }


        public BtrStatus GetPrevious(ref N5_1c_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btGetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// This method uses the record's bookmark to retrieve a specific record.  It's usually matched
        /// with a prior GetGreaterOrEqual(commonObject, keyNumber) or GetFirst/GetLast/etc. call that
        /// set the bookmark.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>stSuccess, stInvalidPositionBlock when no bookmark is set, or the status of the read</returns>
        public BtrStatus GoToBookMark(ref N5_1c_T commonObject)
        {
            // The bookmark and its key are held by _datFile. When none is set, the file is not
            // touched, commonObject is left unchanged and stInvalidPositionBlock is returned.
            if (_datFile.BookmarkIsSet)
            {
                // Unlike the other reads, commonObject's buffer is not loaded first, because the
                // position comes from the bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.stSuccess)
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
                _btrStatus = BtrStatus.stInvalidPositionBlock;
                return _btrStatus;
            }
        }


        /// <summary>
        /// The step operations take no key; the keyNumber default of 0 is passed but unused for
        /// these opcodes.
        /// </summary>
        public BtrStatus StepFirst(ref N5_1c_T commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btStepFirst, ref commonObject);
        }


        public BtrStatus StepLast(ref N5_1c_T commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btStepLast, ref commonObject);
        }


        public BtrStatus StepNext(ref N5_1c_T commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btStepNext, ref commonObject);
        }


        public BtrStatus StepPrevious(ref N5_1c_T commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btStepPrevious, ref commonObject);
        }


        #endregion Wrappers for misc. common DAFuncs

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Builds a new N5_1c_T from the current record buffer, so each GetList entry is a separate
        /// object.
        /// </summary>
        private N5_1c_T GetRecordData()
        {
            N5_1c_T Data = new N5_1c_T();
            Data.tRecBuffer = _datFile.Record.ValueRaw;
            return Data;
        }

        #endregion Private Methods

        #region BtrieveOperation Wrappers

        #region Get record operations


        /// <summary>
        /// The shared read path for the public Get and Step wrappers. Each of them passes one of
        /// the opcodes listed in the switch.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_1c_T commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first gives the key searches their search value.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.btGetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.btGetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.btGetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.btGetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.btGetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.btGetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.btGetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.btGetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.btGetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.btStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.btStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.btStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.btStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On success the found record replaces commonObject's buffer.
            if (_btrStatus == BtrStatus.stSuccess)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the object is cleared, so it never keeps data from before the failed
                // read.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }


        #endregion Get record operations

        #endregion BtrieveOperation Wrappers

        #region Misc database methods


        /// <summary>
        /// The lookup must succeed before DeleteLast is called. A missing record returns false
        /// without a delete attempt, and commonObject is overwritten or cleared by that lookup.
        /// </summary>
        public bool Delete(N5_1c_T commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.stSuccess)
                {
                    return true;
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Inserts the object's buffer. On success the buffer is read back into the object; on
        /// failure the object is left as it was.
        /// </summary>
        public BtrStatus Insert(ref N5_1c_T commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.stSuccess)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        /// <summary>
        /// NewObject is given the caller's buffer before Exists runs, because Exists overwrites
        /// commonObject with the stored record or clears it. The update or insert then uses
        /// NewObject.
        /// </summary>
        public bool InsertOrUpdate(N5_1c_T commonObject, short keyNumber = 0)
        {
            N5_1c_T NewObject = new N5_1c_T();
            NewObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs straight after the successful Exists read on the same file.
                return Update(ref NewObject) == BtrStatus.stSuccess;
            }
            return Insert(ref NewObject) == BtrStatus.stSuccess;
        }


        /// <summary>
        /// Both SaveAndLock methods go through Save, which applies the lock only after an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(N5_1c_T commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.btLockMulti);
        }


        public BtrStatus SaveAndLockSingle(N5_1c_T commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.btLockSingle);
        }


        /// <summary>
        /// Writes the object's buffer with UpdateRecord and copies the buffer back only on success.
        /// </summary>
        public BtrStatus Update(ref N5_1c_T commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.stSuccess)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the _btrStatus left by the previous call, not
        /// from a lookup done here: after a successful read it updates, otherwise it inserts.
        /// keyNumber is used only by the lock step.
        /// </summary>
        private BtrStatus Save(N5_1c_T commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Any lockType other than the two lock opcodes is rejected unless its integer value is
            // -1.
            if ((int)lockType != (-1) && lockType != BtrOpCode.btLockSingle && lockType != BtrOpCode.btLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.stSuccess)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // The lock runs only after a successful insert. The lock call overwrites
                // _btrStatus, so Save then returns the lock's status instead of the insert's.
                if (_btrStatus == BtrStatus.stSuccess)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.btLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.btLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }


        #endregion Misc database methods

        #region Record locking methods


        /// <summary>
        /// Copies the file's buffer back into commonObject whatever the outcome. It throws
        /// RecordLockedException when RecordWasLocked reports the record in use; otherwise it
        /// returns whether the lock succeeded.
        /// </summary>
        public bool LockMultiRecord(ref N5_1c_T commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.stSuccess);
        }


        /// <summary>
        /// Same sequence as LockMultiRecord, but with a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref N5_1c_T commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.stSuccess);
        }


        #endregion Record locking methods
    }
}
