/*
 * Reads and writes CrProp records in a record file through the base class's _datFile handle. Each
 * operation copies the CrProp's tRecBuffer into _datFile.Record.ValueRaw, runs one file operation,
 * and on success copies the buffer back into the object. The shared _btrStatus field keeps the
 * status of the last operation, and later calls read it, so the order of calls matters. Save
 * decides between update and insert from whatever status the previous call left, and Delete and
 * InsertOrUpdate position the file with Exists before they write. The single-record reads go
 * through ExecuteBtrieveGetOperation, while GetList walks a range of records and builds a list of
 * copies.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CrPropDALC : _BaseDALC
    {
        #region "constructor(s)"
        #endregion

        #region "private variables"
        #endregion

        #region "properties"
        #endregion

        #region "methods"
        #region "instantiate"
        public CrPropDALC() { }
        /// <summary>
        /// Opens the file and turns any failed status into an exception. FileNotFound becomes a
        /// FileNotFoundException, and every other status except NoError becomes an IOException that
        /// names the status, so a constructed instance always has an open file.
        /// </summary>
        public CrPropDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
        {
            // The argument order differs from this constructor's parameter list, because OpenFile
            // takes accessMode and cacheTimeout before enableTimestamp.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight trailing integer constants are passed unchanged to the base overload. The
            // status is stored in _btrStatus so that the constructor's switch can read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 141, 149, 153, -1, 160, 168, 172, -1);

            return _btrStatus;
        }


        #endregion

        #region "public methods"
        /// <summary>
        /// Same as Get. Like every keyed read, it overwrites commonObject with the found record or
        /// clears it. It also leaves the file positioned on the found record, which Delete and
        /// InsertOrUpdate rely on.
        /// </summary>
        public bool Exists(ref CrProp commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref CrProp commonObject, short keyNumber = 0)
        {
            // True only when the returned status equals zero. Any other status, including a
            // missing record, gives false.
            return (GetEqual(ref commonObject, keyNumber) == 0);
        }

        public BtrStatus GetEqual(ref CrProp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref CrProp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref CrProp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref CrProp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref CrProp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref CrProp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref CrProp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns consecutive records starting from a key position. With keyNumber -1 it reads the
        /// whole file from GetFirst and ignores commonObject, so null is allowed. With keys 0 and 1
        /// it starts at GetGreaterOrEqual on commonObject's key values and reads on while the field
        /// filters below hold. Values below -1 are rejected here. Values above 1 reach the file
        /// call and throw ArgumentException only if a record is found.
        /// </summary>
        public List<CrProp> GetList(CrProp commonObject, short keyNumber)
        {
            if (keyNumber < -1) { throw new System.ArgumentOutOfRangeException("keyNumber"); }

            List<CrProp> returnList = new List<CrProp>();
            bool continueReading = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) { throw new System.ArgumentNullException("commonObject"); }

                // Loads the search values into the buffer, because the keyed call takes only a key
                // number and must find its values there.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while ((_btrStatus == BtrStatus.NoError) && (continueReading))
            {
                // dataRecord is used only for the field comparisons. The returned entries are
                // separate copies made by GetRecordData.
                using (var dataRecord = new CrProp())
                {
                    dataRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(this.GetRecordData()); break;

                        case 0:
                            // Comparisons are trimmed and case-insensitive. The first record whose
                            // CaseNum differs ends the scan. For example, if the search CaseNum is
                            // "a1 ", a record holding "A1" still matches.
                            if (dataRecord.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                if (dataRecord.StateFormItemNumber.Trim().ToUpper() != commonObject.StateFormItemNumber.Trim().ToUpper())
                                {
                                    // A blank StateFormItemNumber in the search object acts as a
                                    // wildcard, so every record under the case number is taken. A
                                    // non-blank one stops at the first record whose item number
                                    // differs.
                                    if (!string.IsNullOrEmpty(commonObject.StateFormItemNumber.Trim()))
                                    {
                                        continueReading = false;
                                        // This break leaves only the switch. The loop still runs
                                        // the GetNext below once before continueReading ends it,
                                        // so the file cursor moves one record past the last one
                                        // checked.
                                        break;
                                    }
                                }

                                returnList.Add(this.GetRecordData());
                            }
                            else { continueReading = false; }
                            break;

                        case 1:
                            if (dataRecord.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                // For key 1, CrashPropertyGUID is checked first and then
                                // CrashPropertyType. A blank search value in either field matches
                                // anything, and a set value stops the scan at its first mismatch.
                                if (dataRecord.CrashPropertyGUID.Trim().ToUpper() != commonObject.CrashPropertyGUID.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.CrashPropertyGUID.Trim()))
                                    {
                                        continueReading = false;
                                        break;
                                    }
                                }

                                if (dataRecord.CrashPropertyType.Trim().ToUpper() != commonObject.CrashPropertyType.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.CrashPropertyType.Trim()))
                                    {
                                        continueReading = false;
                                        break;
                                    }
                                }

                                returnList.Add(this.GetRecordData());
                            }
                            else { continueReading = false; }
                            break;

                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The whole-file walk that starts with a keyless GetFirst continues with a keyless
                // GetNext. Keyed scans continue on the same key.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The list is empty when the first read fails, for example when no record is at or
            // after the search key.
            return returnList;
        }

        public BtrStatus GetNext(ref CrProp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref CrProp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record stored under the bookmark using the bookmark's key. If no bookmark is
        /// set, it reports InvalidRecordAddress without touching the file or commonObject.
        /// </summary>
        public BtrStatus GoToBookMark(ref CrProp commonObject)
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
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The Step operations take no key. The default keyNumber of 0 passed on by
        /// ExecuteBtrieveGetOperation is not used by them.
        /// </summary>
        public BtrStatus StepFirst(ref CrProp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref CrProp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref CrProp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref CrProp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion
        #region "private methods"
        /// <summary>
        /// Copies the current record buffer into a new object, so each entry in the GetList result
        /// is independent of the file buffer.
        /// </summary>
        private CrProp GetRecordData()
        {
            var dataRecordObject = new CrProp();
            dataRecordObject.tRecBuffer = _datFile.Record.ValueRaw;

            return dataRecordObject;
        }

        /// <summary>
        /// Runs one positioning or read operation. On success, commonObject receives the record
        /// read; on failure, tClearRec empties it, so callers can't mistake the old contents for a
        /// found record. An op code not handled by the switch leaves _btrStatus as the previous
        /// call set it, and the result is judged on that value.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrProp commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Last:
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
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion
        #region "I/O"
        /// <summary>
        /// Exists finds the record and makes it current, and the base DeleteLast then removes it.
        /// The caller's object is changed by Exists, because its buffer is set on the same
        /// instance, so after a miss it comes back cleared.
        /// </summary>
        public bool Delete(CrProp commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError) { return true; }
                else { return false; }
            }
            else { return false; }
        }

        public BtrStatus Insert(ref CrProp commonObject)
        {
            // If the insert fails, commonObject keeps its contents and is not cleared, unlike
            // after a failed read.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(CrProp commonObject, short keyNumber = 0)
        {
            // The caller's values are copied first because Exists overwrites commonObject with the
            // stored record, or clears it. The copy is what gets written. Update relies on the
            // record position Exists leaves.
            var tmpCommonObj = new CrProp();
            tmpCommonObj.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                if (this.Update(ref tmpCommonObj) == BtrStatus.NoError) { return true; }
                else { return false; }
            }
            else
            {
                if (this.Insert(ref tmpCommonObj) == BtrStatus.NoError) { return true; }
                else { return false; }
            }
        }

        public BtrStatus SaveAndLockMulti(CrProp commonObject, short keyNumber = 0)
        {
            // Passes Update_Multi so that Save takes the multi-record lock after an insert.
            return this.Save(commonObject, keyNumber, BtrOpCode.Update_Multi);
        }

        public BtrStatus SaveAndLockSingle(CrProp commonObject, short keyNumber = 0)
        {
            // Passes Update so that Save takes the single-record lock after an insert.
            return this.Save(commonObject, keyNumber, BtrOpCode.Update);
        }

        /// <summary>
        /// Writes to the record the file is currently positioned on, so a successful read of that
        /// record must come first.
        /// </summary>
        public BtrStatus Update(ref CrProp commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #region "custom I/O methods"
        /// <summary>
        /// Chooses update or insert from the _btrStatus left by the previous call, not from a new
        /// lookup. For example, after GetEqual returns NoError it updates that record; after a
        /// failed GetEqual it inserts. A lock is taken only on the insert path, and invalidOpCode
        /// means save without any lock.
        /// </summary>
        private BtrStatus Save(CrProp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.invalidOpCode)
        {
            // Only invalidOpCode, Update and Update_Multi are accepted, since these are the only
            // cases the lock switch handles.
            if ((lockType != BtrOpCode.invalidOpCode) && (lockType != BtrOpCode.Update) && (lockType != BtrOpCode.Update_Multi))
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Update:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Update_Multi:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Unlike the reads, this copies the buffer back whatever the status. If the base class's
        /// RecordWasLocked is set, it throws RecordLockedException instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref CrProp commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Behaves like LockMultiRecord but takes a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref CrProp commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
        #endregion
        #endregion
    }  // of class CrPropDALC
}
