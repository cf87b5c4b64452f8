/*
 * Reads and writes N5_3 records in a DAT file through the base class's _datFile, passing each
 * record between the object's tRecBuffer and _datFile.Record.ValueRaw. Each operation first loads
 * the object's buffer into the file record, so key lookups use the object's own key fields. It
 * then copies the result back, or clears the object when a read fails. Every call stores its
 * result in the shared _btrStatus. Delete, InsertOrUpdate, Update and Save depend on that state
 * and on the file position left by the call before.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class N5_3DALC : _BaseDALC
    {
        #region Standard DAO Methods
        public N5_3DALC() : base() { }

        /// <summary>
        /// Opens the file as soon as the object is built, so a constructed instance always has an
        /// open file. BtrStatus.FileNotFound becomes FileNotFoundException; any other status except
        /// Ok becomes IOException, with the status in the message.
        /// </summary>
        public N5_3DALC(string datFileName,
                        string userId = " ",
                        bool enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.Normal,
                        int cacheTimeout = -1,
                        string systemId = " ") : base()
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException(@"Could not find DAT file.", datFileName);
                default:
                    throw new IOException(@"Unable to open file '" + datFileName + @"'.  LastStatus = '" + _btrStatus.ToString() + @"'");
            }
        }
        #endregion

        #region OpenFile
        /// <summary>
        /// Forwards the caller's options to the base OpenFile along with eight fixed integers that
        /// are the same on every call. It keeps the status in _btrStatus so that later calls can
        /// see it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " "
                                  )
        {
            _btrStatus = base.OpenFile(datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                222,
                230,
                234,
                -1,
                241,
                249,
                253,
                -1
                );

            return _btrStatus;
        }
        #endregion

        #region Exists / Get...
        /// <summary>
        /// Same as Get. On a hit, commonObject's buffer is replaced with the stored record; on a
        /// miss it is cleared. The file is left positioned on the found record, which Delete and
        /// InsertOrUpdate rely on.
        /// </summary>
        public Boolean Exists(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public Boolean Get(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            // Only BtrStatus.Ok counts as found, so a missing key and an I/O error both return
            // false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        public BtrStatus GetEqual(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects records into a list. With keyNumber -1, commonObject is never read and may be
        /// null: every record is returned in key 0 order. With keyNumber 0, the scan starts at the
        /// first key greater than or equal to commonObject's key. It continues while DeptState
        /// matches and each non-blank filter field (DeptFDID, IncidentNum, Exposure) also matches.
        /// Any other key above -1 throws, but only once a first read succeeds; if that read fails,
        /// an empty list comes back.
        /// </summary>
        public List<N5_3> GetList(N5_3 commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException(@"keyNumber");
            }

            List<N5_3> rv = new List<N5_3>();
            Boolean criteriaCheckPassed = true;

            // For a full scan the starting position is the first record on key 0, no matter what
            // commonObject holds.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException(@"commonObject");
                }

                // The search key comes from the caller's buffer. For example, DeptState "TX" with
                // blank sub-fields starts at the first "TX" key or the next key after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && criteriaCheckPassed)
            {
                // The temporary object is used only to compare fields; each record added to the
                // list is a separate instance built by GetRecordData.
                using (N5_3 tempCommonObject = new N5_3())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            {
                                rv.Add(GetRecordData());

                                break;
                            }
                        case 0:
                            {
                                // Fields are compared trimmed and in upper case, so "tx " matches
                                // "TX". A blank filter field in commonObject matches anything.
                                if (tempCommonObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                                {
                                    //Up to 3 possible sub-keys used, but 1 always used.  Others are used if passed in commonObject is not empty/null/whitespace.
                                    if (tempCommonObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()
                                        &&
                                        !string.IsNullOrEmpty(commonObject.DeptFDID.Trim())
                                        )
                                    {
                                        criteriaCheckPassed = false;
                                        // The break leaves the switch, not the loop. The cleared
                                        // flag ends the while loop, so the first record that fails
                                        // a filter stops the scan instead of being skipped.
                                        break;
                                    }
                                    if (tempCommonObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()
                                        &&
                                        !string.IsNullOrEmpty(commonObject.IncidentNum.Trim())
                                        )
                                    {
                                        criteriaCheckPassed = false;
                                        break;
                                    }
                                    if (tempCommonObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper()
                                        &&
                                        !string.IsNullOrEmpty(commonObject.Exposure.Trim())
                                        )
                                    {
                                        criteriaCheckPassed = false;
                                        break;
                                    }

                                    //If we get here, all criteria was good.  Add the record.
                                    rv.Add(GetRecordData());
                                }
                                else
                                {
                                    //State mismatch, stop processing
                                    criteriaCheckPassed = false;
                                }

                                break;
                            }
                        default:
                            {
                                throw new ArgumentException(@"Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + @"]");
                            }
                    }
                }

                // This advance also runs after a filter fails, so the last read leaves the
                // position and _btrStatus on the record after the last one checked. A full scan
                // moves along key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return rv;
        }

        public BtrStatus GetNext(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref N5_3 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark and bookmark key kept on _datFile. Without a bookmark,
        /// it returns NoCurrentPosition and leaves commonObject unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref N5_3 commonObject)
        {
            //The DAL object must realize the get op
            if (this._datFile.BookmarkIsSet)
            {
                _btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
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
                _btrStatus = BtrStatus.NoCurrentPosition;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The Step methods move through the file with no key, so the keyNumber default in
        /// ExecuteBtrieveGetOperation has no effect on them.
        /// </summary>
        public BtrStatus StepFirst(ref N5_3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref N5_3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref N5_3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref N5_3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new N5_3 from the record that is current in the file; GetList calls it once for
        /// each accepted record.
        /// </summary>
        private N5_3 GetRecordData()
        {
            N5_3 tempCommonObject = new N5_3();
            tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempCommonObject;
        }

        /// <summary>
        /// Shared path for all keyed and step reads. The object's buffer is loaded first because
        /// the keyed operations take their search values from the file record. On success the found
        /// record is copied back; otherwise tClearRec empties the object, so a failed read never
        /// leaves old data that looks valid.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_3 commonObject, Int16 keyNumber = 0)
        {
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
        #endregion

        #region Delete
        /// <summary>
        /// Exists both finds the record and positions the file on it; DeleteLast then removes that
        /// current record. As a side effect, the object passed in gets the stored record or is
        /// cleared. It returns false both when the key is not found and when the delete fails.
        /// </summary>
        public Boolean Delete(N5_3 commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Insert / Update / InsertOrUpdate
        /// <summary>
        /// The buffer is copied back from the file record only when the insert succeeds; on failure
        /// the object keeps what the caller gave.
        /// </summary>
        public BtrStatus Insert(ref N5_3 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// tempCommonObject gets the caller's buffer before the lookup, because Exists overwrites
        /// commonObject with the stored record or clears it. The update then writes the caller's
        /// values at the position Exists just set.
        /// </summary>
        public Boolean InsertOrUpdate(N5_3 commonObject, Int16 keyNumber = 0)
        {
            N5_3 tempCommonObject = new N5_3();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempCommonObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tempCommonObject) == BtrStatus.Ok);
            }
        }


        public BtrStatus SaveAndLockMulti(N5_3 commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(N5_3 commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }


        /// <summary>
        /// Rewrites the record the file is currently positioned on, so a successful Get, Exists or
        /// Step call must come first.
        /// </summary>
        public BtrStatus Update(ref N5_3 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the _btrStatus left by the previous call, not
        /// from a new lookup. For example, after a GetEqual that returned Ok, this updates; after a
        /// failed GetEqual, it inserts. Only a newly inserted record is locked; an update takes no
        /// lock. The default lockType, Invalid, means no lock.
        /// </summary>
        private BtrStatus Save(N5_3 commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            //Possible types are None, LockMultiRecord, LockSingleRecord. ...invalid(-1) filters out anything but those 3.
            if (lockType != BtrOpCode.Invalid
                &&
                lockType != BtrOpCode.LockSingleRecord
                &&
                lockType != BtrOpCode.LockMultiRecord
                )
            {
                throw new ArgumentOutOfRangeException(@"lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The file record was just loaded from commonObject, so the update writes the caller's
            // values over the current record.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockMultiRecord:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Lock Operations
        /// <summary>
        /// The buffer is copied back before the lock check, so commonObject holds whatever the file
        /// record held even when RecordLockedException is thrown. A lock refused because the record
        /// is in use (RecordWasLocked) throws; any other failure returns false.
        /// </summary>
        public Boolean LockMultiRecord(ref N5_3 commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.", @"", @"", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Works like LockMultiRecord but requests a single-record lock, with the same copy-back
        /// order and the same exception when the record is in use.
        /// </summary>
        public Boolean LockSingleRecord(ref N5_3 commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.", @"", @"", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }
        #endregion
    }
}
