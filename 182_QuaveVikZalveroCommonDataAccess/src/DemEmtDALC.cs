using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class DemEmtDALC : _BaseDALC
    {
        public DemEmtDALC()
        { }

        public DemEmtDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its status in _btrStatus, which the switch below reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any status other than NoError throws, so a constructed instance always has its file
            // open.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    // No-Op.
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The numeric arguments are passed unchanged to the base overload.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 92, 100, 104, -1, 111, 119, 123, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Querries if the key value exists, if it does it returns it.
        /// <param name="commonObject">
        /// Reference to a common object that contains a value for the key being searched on.
        /// On return if found the common object will contain the record data from the key's index value.
        /// </param>
        /// <param name="keyNumber">
        /// -1: Get All Data.
        /// 0: officerID.
        /// 1: modifiedDate.
        /// </param>
        /// <returns>bool: returns whether it exists or not.</returns>
        /// </summary>
        public bool Exists(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }

        public bool Get(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of Objects based upon some search criteria.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">
        /// -1: Get All Data.
        /// 0: officerID.
        /// 1: modifiedDate.
        /// </param>
        /// <returns>
        /// List of DemEmt objects.
        /// Empty object if no matches were found.
        /// </returns>
        public List<DemEmt> GetList(DemEmt commonObject, Int16 keyNumber)
        {
            // Keys above 1 pass this check. They return an empty list if positioning finds
            // nothing, and otherwise reach the default case and throw ArgumentException.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var returnValue = new List<DemEmt>();
            var keepGoing = true;
            // For -1 the whole file is read in key 0 order, and commonObject is never read, so it
            // may be null here.
            if (keyNumber == -1)
            {
                _btrStatus = base._datFile.GetFirst(0);
            }
            else
            {
                #region Validate and populate the commonObject for a GetGreaterOrEqual operation

                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search value is taken from the record buffer, so commonObject's buffer must
                // carry the officerID or modifiedDate to start from.
                base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
                #endregion Validate and populate the commonObject for a GetGreaterOrEqual operation
            }
            // Records sharing a key value sit next to each other in key order. So the walk can
            // stop at the first record that no longer matches, instead of scanning to the end of
            // the file.
            while (_btrStatus == BtrStatus.NoError && keepGoing)
            {
                using (var tempCommonObject = new DemEmt())
                {
                    tempCommonObject.tRecBuffer = base._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            // Get All RecordsData.
                            returnValue.Add(GetRecordData());
                            break;
                        case 0:
                            // Values are trimmed and upper-cased before comparing, so padding and
                            // letter case do not end the run.
                            if (tempCommonObject.officerID.Trim().ToUpper() == commonObject.officerID.Trim().ToUpper())
                            {
                                returnValue.Add(GetRecordData());
                            }
                            else
                            { keepGoing = false; }
                            break;
                        case 1:
                            if (tempCommonObject.modifiedDate.Trim().ToUpper() == commonObject.modifiedDate.Trim().ToUpper())
                            {
                                // A blank modifiedTime in commonObject collects every record on
                                // that date. A non-blank one stops the walk at the first record
                                // whose time differs.
                                if (tempCommonObject.modifiedTime.Trim().ToUpper() != commonObject.modifiedTime.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.modifiedTime.Trim()))
                                { keepGoing = false; }
                                else
                                {
                                    returnValue.Add(GetRecordData());
                                }
                            }
                            else
                            { keepGoing = false; }
                            break;
                        // Reached only for keyNumber values above 1 once a record has been found.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // NOTE: GetNext() can reset the file/page position to an unexpected value. EG. A call to BookmarkGoToRecord() might not be valid anymore.
                if (keyNumber == -1)
                {
                    _btrStatus = base._datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = base._datFile.GetNext(keyNumber);
                }
            }
            return returnValue;
        }

        public BtrStatus GetNext(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>The bookmark BtrStatus code. A common object with an empty string for a recBuffer if the status wasn't NoError.</returns>
        public BtrStatus GoToBookMark(ref DemEmt commonObject)
        {
            // With no bookmark set, the status is BookmarkNotSet and commonObject is left
            // unchanged.
            if (base._datFile.BookmarkIsSet)
            {
                _btrStatus = base._datFile.GetDirect(base._datFile.Bookmark, base._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                { commonObject.tRecBuffer = base._datFile.Record.ValueRaw; }
                else
                { commonObject.tClearRec(); }
            }
            else
            { _btrStatus = BtrStatus.BookmarkNotSet; }
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref DemEmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref DemEmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref DemEmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref DemEmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Get the record data that was last read.
        /// </summary>
        /// <returns>A new common object with the record data.</returns>
        private DemEmt GetRecordData()
        {
            var commonObject = new DemEmt();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Performs a getXXXXX operation on a Btrieve file and parses the results.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Indicates which key to use for retreival. This is 0 based not 1 based.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemEmt commonObject, Int16 keyNumber = 0)
        {
            // Keyed reads take their search value from the record buffer, so it is loaded before
            // the call. Step operations ignore keyNumber.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = base._datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    _btrStatus = base._datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    _btrStatus = base._datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = base._datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    _btrStatus = base._datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = base._datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    _btrStatus = base._datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:
                    _btrStatus = base._datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.StepFirst:
                    _btrStatus = base._datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:
                    _btrStatus = base._datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    _btrStatus = base._datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    _btrStatus = base._datFile.StepPrevious();
                    break;
            }
            // On failure the object's record is cleared rather than left holding the search value.
            // Callers must check the status before using the data.
            if (_btrStatus == BtrStatus.NoError)
            { commonObject.tRecBuffer = base._datFile.Record.ValueRaw; }
            else
            { commonObject.tClearRec(); }
            return _btrStatus;
        }

        /// <summary>
        /// This method should only be used if you are sure the BTrieve file is set up correctly to perform such actions.
        /// Use the wrapper methods unless you know what you are doing.
        /// </summary>
        /// <param name="commonObject">Reference to the object with which to base the deletion.</param>
        /// <param name="keyNumber">
        /// -1: Get All Data.
        /// 0: officerID.
        /// 1: modifiedDate.
        /// </param>
        /// <returns></returns>
        public bool Delete(DemEmt commonObject, Int16 keyNumber = 0)
        {
            // Exists must run first. It reads the matching record and makes it current before
            // DeleteLast runs. Nothing is deleted when no record matches.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                { return true; }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts a DemEmt object into the DAT file.
        /// </summary>
        /// <param name="commonObject">The DemEmt object to be inserted.</param>
        /// <returns>The BtrStatus code.</returns>
        public BtrStatus Insert(ref DemEmt commonObject)
        {
            // On failure the object keeps its own data, and only the status reports the error.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = base._datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            { commonObject.tRecBuffer = base._datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        /// <summary>
        /// This method should only be used if you are sure the BTrieve file is set up correctly to perform such actions.
        /// Use the wrapper methods unless you know what you are doing.
        /// </summary>
        /// <param name="commonObject">Reference to the object with which to base the insertion or update.</param>
        /// <param name="keyNumber">
        /// -1: Get All Data.
        /// 0: officerID.
        /// 1: modifiedDate.
        /// </param>
        /// <returns></returns>
        public bool InsertOrUpdate(DemEmt commonObject, Int16 keyNumber = 0)
        {
            // The buffer is copied before Exists, because Exists overwrites commonObject: with the
            // stored record when found, or cleared when not. Update and Insert therefore write the
            // caller's data, not what was read. The caller's object is still left changed.
            var loopObject = new DemEmt { tRecBuffer = commonObject.tRecBuffer };

            // Exists also makes the matching record current, which the update relies on.
            if (this.Exists(ref commonObject, keyNumber))
            { return (this.Update(ref loopObject) == BtrStatus.NoError); }
            else
            { return (this.Insert(ref loopObject) == BtrStatus.NoError); }
        }

        /// <summary>
        /// This method should only be used if you are sure the DAT file is set up correctly to perform such actions.
        /// Use the wrapper methods unless you know what you are doing.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>The BtrStatus code.</returns>
        public BtrStatus SaveAndLockMulti(DemEmt commonObject, Int16 keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.SaveAndClearMultiRecordLock));
        }

        /// <summary>
        /// This method should only be used if you are sure the DAT file is set up correctly to perform such actions.
        /// Use the wrapper methods unless you know what you are doing.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>The BtrStatus code.</returns>
        public BtrStatus SaveAndLockSingle(DemEmt commonObject, Int16 keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.SaveAndClearLock));
        }

        /// <summary>
        /// Updates the current record with the object's data.
        /// </summary>
        /// <param name="commonObject">The DemEmt object.</param>
        /// <returns>The BtrStatus code.</returns>
        public BtrStatus Update(ref DemEmt commonObject)
        {
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the current record, so a read that positions on it must come
            // first.
            _btrStatus = base._datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            { commonObject.tRecBuffer = base._datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        /// <summary>
        /// This method should only be used if you are sure the DAT file is set up correctly to perform such actions.
        /// Use the wrapper methods unless you know what you are doing.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType">Specifies the type of locking operation to do, either nothing or a multi/single record lock.</param>
        /// <returns>The BtrStatus code.</returns>
        /// <exception cref="ArgumentOutOfRangeException">The lockType is not valid.</exception>
        private BtrStatus Save(DemEmt commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.DoNothing)
        {
            // Only these three lock types are accepted. DoNothing saves without taking a lock.
            if (lockType != BtrOpCode.DoNothing &&
                lockType != BtrOpCode.SaveAndClearLock &&
                lockType != BtrOpCode.SaveAndClearMultiRecordLock)
            { throw new ArgumentOutOfRangeException("lockType"); }
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save picks update or insert from the status left by the previous operation. NoError
            // means the last read positioned on an existing record, which UpdateRecord then
            // overwrites, so a Get of the target record must run just before. Any other status,
            // such as KeyNotFound, leads to an insert. Right after a successful open the status is
            // also NoError.
            if (_btrStatus == BtrStatus.NoError)
            { _btrStatus = base._datFile.UpdateRecord(-1); }
            else
            {
                _btrStatus = base._datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock is taken only after a successful insert, never after an update. Its
                    // bool result is not checked. If it throws RecordLockedException, the inserted
                    // record stays in the file.
                    switch (lockType)
                    {
                        case BtrOpCode.SaveAndClearLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.SaveAndClearMultiRecordLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// This method will lock a record for editing with a multiple record lock. this also relocates the record you specified to this record
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">
        /// -1: Get All Data.
        /// 0: officerID.
        /// 1: modifiedDate.
        /// </param>
        /// <returns></returns>
        public bool LockMultiRecord(ref DemEmt commonObject, Int16 keyNumber)
        {
            // The caller's buffer selects the record to lock through keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on return commonObject holds
            // whatever the data file left in its record, even when locking failed.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user raises RecordLockedException instead of returning
            // false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    "", "", 0);
            }
            else
            { return (_btrStatus == BtrStatus.NoError); }
        }

        /// <summary>
        /// This method will lock a single record for editing. this also relocates the record you specified to this record
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">
        /// -1: Get All Data.
        /// 0: officerID.
        /// 1: modifiedDate.
        /// </param>
        /// <returns></returns>
        public bool LockSingleRecord(ref DemEmt commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    "", "", 0);
            }
            else
            { return (_btrStatus == BtrStatus.NoError); }
        }
    }
}
