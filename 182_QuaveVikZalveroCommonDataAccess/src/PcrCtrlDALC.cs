/*
 * Reads and writes PcrCtrl records in a keyed DAT file held by the base class as _datFile, passing
 * each record as a raw buffer (tRecBuffer) to and from _datFile.Record.ValueRaw. Each
 * single-record read copies the caller's buffer in as the search key, runs one positioning
 * operation, then copies the found record back or clears the object. GetList starts at a position
 * and keeps collecting rows while one key field still matches. Writes use the same buffer handoff.
 * Every call stores its outcome in the shared _btrStatus, and Save reads that field to choose
 * between update and insert, so call order matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///   PcrCtrl DALC.
    /// </summary>
    public class PcrCtrlDALC:_BaseDALC
    {
        /// <summary>
        /// The -1 sentinel is cast to BtrOpCode and means "no lock" in Save. Save accepts it along
        /// with the single and multi lock codes and rejects any other value.
        /// </summary>
        private static class DefaultFieldValues { internal const int BtrCallPtrLockNone = -1; }
        #region Unique Constructor
        /// <summary>
        /// Opens no file. Call OpenFile before any record method, because every record method works
        /// through _datFile.
        /// </summary>
        public PcrCtrlDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed status into an exception, so a constructed
        /// instance always has an open file. userId and systemId default to a single space, not to
        /// an empty string.
        /// </summary>
        public PcrCtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound becomes FileNotFoundException. Any other non-success status becomes
            // IOException, with the status text in the message.
            switch (_btrStatus)
            {
                case BtrStatus.OperationSucceded:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        ///<summary>
        ///This method opens the DAT file.
        ///</summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The trailing integer arguments are fixed for this record type and go unchanged to
            // the base overload. The result is also kept in _btrStatus, so the constructor and
            // later calls can read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 2116, 2124, 2128, -1, 2135, 2143, 2147, -1);
            return _btrStatus;
        }

        #region Retrieval Methods (Get's, being aware of the 'sometimes required' key parameter)
        /// <summary>
        /// Same call as Get, so it has the same side effect: on a hit commonObject is overwritten
        /// with the stored record and becomes the current position, and on a miss it is cleared.
        /// Delete and InsertOrUpdate rely on that positioning.
        /// </summary>
        public bool Exists(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Only OperationSucceded gives true. "Not found" and real errors both give false; read
        /// _btrStatus or call GetEqual to tell them apart.
        /// </summary>
        public bool Get(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.OperationSucceded);
        }

        /// <summary>
        /// The key fields for keyNumber must already be set in commonObject, because its buffer is
        /// the search value.
        /// </summary>
        public BtrStatus GetEqual(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Like every Get wrapper here, the caller's buffer is still loaded first even though
        /// GetFirst needs no key value, and the object is replaced or cleared by the result.
        /// </summary>
        public BtrStatus GetFirst(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 walks the whole file in key 0 order from the first record. Keys 0 to 18
        /// start at the first record whose key is greater than or equal to commonObject's key, then
        /// collect rows while that key field matches after Trim and ToUpper. Values below -1 throw
        /// ArgumentOutOfRangeException before any file access. commonObject may be null only for
        /// -1.
        /// </summary>
        public List<PcrCtrl> GetList(PcrCtrl commonObject, short keyNumber)
        {
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
            List<PcrCtrl> rowList = new List<PcrCtrl>();
            bool keyMatch = true;

            if (keyNumber == -1)
            {
                // The -1 branch never reads commonObject, which is why the null check sits only in
                // the else branch.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // The search value must be in the record buffer before GetGreaterOrEqual.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops at the first non-success status, such as the end of the file, or at
            // the first mismatch. Records arrive in key order, so once a row fails to match, no
            // later row can match.
            while (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.OperationSucceded && keyMatch)
            {
                // currentRow is used only to read the current buffer's fields for comparison. The
                // rows added to the list are separate objects built by GetRecordData, and
                // currentRow is disposed at the end of each pass.
                using (PcrCtrl currentRow = new PcrCtrl())
                {
  currentRow.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            rowList.Add(GetRecordData());
                            break;
                        case 0:
                            // The comparison ignores case and outer spaces: a stored " ab12"
                            // matches a search value "AB12 ".
                            if (currentRow.PcrNum.Trim().ToUpper() == commonObject.PcrNum.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 1:
                            if (currentRow.ReportID.Trim().ToUpper() == commonObject.ReportID.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 2:
                            if (currentRow.TypeOfServiceRequested.Trim().ToUpper() == commonObject.TypeOfServiceRequested.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 3:
                            if (currentRow.DispatchedDate.Trim().ToUpper() == commonObject.DispatchedDate.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 4:
                            // Key 4 is checked as two fields. PatientNum must match. ReportDate
                            // must also match, unless the search ReportDate is blank after
                            // trimming. Example: with PatientNum "P1" and ReportDate "", every P1
                            // row is collected. With ReportDate "X", the scan stops at the first
                            // P1 row whose date differs.
                            if (currentRow.PatientNum.Trim().ToUpper() == commonObject.PatientNum.Trim().ToUpper())
                            {
                                if (currentRow.ReportDate.Trim().ToUpper() == commonObject.ReportDate.Trim().ToUpper() || (String.IsNullOrEmpty(commonObject.ReportDate.Trim())))
                                {
                                    rowList.Add(GetRecordData());
                                }
                                else
                                {
                                    keyMatch = false;
                                }
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 5:
                            if (currentRow.ReportDate.Trim().ToUpper() == commonObject.ReportDate.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 6:
                            if (currentRow.StateLocalReferenceNumber.Trim().ToUpper() == commonObject.StateLocalReferenceNumber.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 7:
                            if (currentRow.SendingRecordNum.Trim().ToUpper() == commonObject.SendingRecordNum.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 8:
                            if (currentRow.DestinationRecordNum.Trim().ToUpper() == commonObject.DestinationRecordNum.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 9:
                            if (currentRow.PatientIDBandTagNum.Trim().ToUpper() == commonObject.PatientIDBandTagNum.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 10:
                            if (currentRow.UnitID.Trim().ToUpper() == commonObject.UnitID.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 11:
                            if (currentRow.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 12:
                            if (currentRow.FireIncidentNum.Trim().ToUpper() == commonObject.FireIncidentNum.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 13:
                            if (currentRow.TraumaRegistryNum.Trim().ToUpper() == commonObject.TraumaRegistryNum.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 14:
                            if (currentRow.CrashReportNum.Trim().ToUpper() == commonObject.CrashReportNum.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 15:
                            if (currentRow.SceneStreetName.Trim().ToUpper() == commonObject.SceneStreetName.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 16:
                            if (currentRow.PatientLast.Trim().ToUpper() == commonObject.PatientLast.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 17:
                            if (currentRow.PatientSSN.Trim().ToUpper() == commonObject.PatientSSN.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;
                        case 18:
                            if (currentRow.PatientDriverLicenseNum.Trim().ToUpper() == commonObject.PatientDriverLicenseNum.Trim().ToUpper())
                            {
                                rowList.Add(GetRecordData());
                            }
                            else
                            {
                                keyMatch = false;
                            }
                            break;

                        // This throws only after the first positioning succeeds. If positioning
                        // fails for an unsupported key, the loop never runs and an empty list is
                        // returned.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified." + "  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The scan advances along the key it started on, so rows keep coming in that key's
                // order. Key 0 is used for -1 because GetFirst used key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // _btrStatus now holds the status of the last GetNext, including the one read after a
            // mismatch. A later Save will see that status.
            return rowList;
        }

        /// <summary>
        /// Moves from the current position on the given key. Because the caller's buffer is loaded
        /// first, pass the object returned by the previous read.
        /// </summary>
        public BtrStatus GetNext(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PcrCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        #endregion

        #region Retrieval Methods (Get's, where Key isn't a reqd param)
        /// <summary>
        /// Positions directly on the bookmarked record, using the key stored with it. With no
        /// bookmark set, returns InvalidRecordAddress and leaves commonObject unchanged; a failed
        /// jump clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref PcrCtrl commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OperationSucceded)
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
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number, so the default of 0 passed to
        /// ExecuteBtrieveGetOperation is not used on these paths.
        /// </summary>
        public BtrStatus StepFirst(ref PcrCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref PcrCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref PcrCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref PcrCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Returns a new PcrCtrl on every call, so each list entry is its own object, filled from
        /// the record buffer of the current position.
        /// </summary>
        PcrCtrl GetRecordData()
        {
            PcrCtrl newRecord = new PcrCtrl();
            newRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return newRecord;
        }

        /// <summary>
        /// Every keyed or step read follows the same three steps: load the caller's buffer, run the
        /// chosen operation, then copy the result back or clear the object. Keeping this in one
        /// place keeps the public wrappers consistent.
        /// </summary>
        BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrCtrl commonObject, short keyNumber = 0)
        {
            // Positioning operations such as GetEqual read their search key from this buffer, so
            // it must be set before the switch.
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
                    break;
            }

            // Clearing on failure stops a caller from mistaking the old search values for a found
            // record.
            if (_btrStatus == BtrStatus.OperationSucceded)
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

        #region Data Manipulation Methods (Delete/Insert/Update)
        /// <summary>
        /// Exists positions on the matching record and overwrites the caller's object with it, or
        /// clears the object on a miss. DeleteLast then removes the current record. Returns false
        /// for both a miss and a failed delete; _btrStatus tells which.
        /// </summary>
        public bool Delete(PcrCtrl commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OperationSucceded)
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
        /// After a successful insert, whatever the file leaves in the record buffer is copied back.
        /// On failure the object keeps the values it was given.
        /// </summary>
        public BtrStatus Insert(ref PcrCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OperationSucceded)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Exists overwrites commonObject with the stored record or clears it, so the caller's
        /// values are copied into duplicateObject first and that copy is what gets written.
        /// Example: an object with key "A" and new field values that already exists on disk is
        /// positioned by Exists, and the copy then updates that row. If key "A" is not found, the
        /// copy is inserted.
        /// </summary>
        public bool InsertOrUpdate(PcrCtrl commonObject, short keyNumber = 0)
        {
            PcrCtrl duplicateObject = new PcrCtrl();
            duplicateObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record Exists just positioned on, so no other file call may
                // come between the two.
                return (Update(ref duplicateObject) == BtrStatus.OperationSucceded);
            }
        
            return (Insert(ref duplicateObject) == BtrStatus.OperationSucceded);
        }

        /// <summary>
        /// Locks use the multi-record code, and only on the insert path of Save.
        /// </summary>
        public BtrStatus SaveAndLockMulti(PcrCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrCallPtrLockMultiKeyNumber);
        }

        public BtrStatus SaveAndLockSingle(PcrCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrCallPtrLockSingleKeyNumber);
        }

        /// <summary>
        /// Writes to the current position, so a successful read of the same record must come first.
        /// The -1 argument goes through unchanged.
        /// </summary>
        public BtrStatus Update(ref PcrCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.OperationSucceded)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses the action from the status the previous call left in _btrStatus, not from a
        /// lookup. If that status was success, the current record is updated and no lock is taken.
        /// Otherwise the record is inserted and then locked. Run a Get for this record just before
        /// Save so the status reflects whether the record exists.
        /// </summary>
        BtrStatus Save(PcrCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = (BtrOpCode)DefaultFieldValues.BtrCallPtrLockNone)
        {
            // Allows only the no-lock sentinel and the two lock codes. Any other value throws
            // before any file access.
            if ((lockType != (BtrOpCode)DefaultFieldValues.BtrCallPtrLockNone) && (lockType != BtrOpCode.BtrCallPtrLockSingleKeyNumber) && (lockType != BtrOpCode.BtrCallPtrLockMultiKeyNumber)) { throw new ArgumentOutOfRangeException("lockType"); }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.OperationSucceded)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OperationSucceded)
                {
                    // A lock call replaces _btrStatus, so after a successful insert the result is
                    // the lock's status, or a RecordLockedException thrown from the lock method.
                    switch (lockType)
                    {
                        case BtrOpCode.BtrCallPtrLockSingleKeyNumber:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.BtrCallPtrLockMultiKeyNumber:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status. A record or file held by someone else
        /// throws RecordLockedException, while other failures only return false.
        /// </summary>
        public bool LockMultiRecord(ref PcrCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }

            return (_btrStatus == BtrStatus.OperationSucceded);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but uses the file's single-record lock; RecordWasLocked
        /// turns contention into an exception.
        /// </summary>
        public bool LockSingleRecord(ref PcrCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }

            return (_btrStatus == BtrStatus.OperationSucceded);
        }
        #endregion
    }
}
