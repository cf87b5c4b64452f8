/*
 * Reads and writes CIVCont records in a file opened through the base class, passing each object's
 * raw record buffer through the file's shared record buffer. Single-record reads go through
 * ExecuteBtrieveGetOperation, which loads the caller's buffer as the search key, runs one
 * operation, and then either copies the result back or calls tClearRec on the object. GetList
 * walks a key in order, building new objects while the leading key field matches. The status of
 * each call is kept in the base field _btrStatus, and Save chooses between update and insert from
 * that status. Delete and InsertOrUpdate therefore run a lookup before they write.
 */
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CIVContDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file itself, so OpenFile is how an instance built this way gets attached to a
        /// file before record calls.
        /// </summary>
        public CIVContDALC()
        {
        }

        /// <summary>
        /// Unlike OpenFile, this constructor turns any status other than NoError into an exception:
        /// FileNotFound becomes FileNotFoundException, and every other status becomes an
        /// IOException that carries the status. Its parameter order differs from OpenFile's, and
        /// the call below reorders the arguments to match.
        /// </summary>
        public CIVContDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, which is the value the switch tests.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus + "'");
            }
        }

        /// <summary>
        /// Returns the open status instead of throwing, so callers of this overload must check it.
        /// The result is also left in _btrStatus for the next Save decision.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed integers are passed unchanged to the base overload. Their positions in
            // this list matter.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                164, 172, 176,
                -1, 145, 153,
                157, -1);
            return _btrStatus;
        }

        //get methods
        public bool Exists(ref CIVCont commonObject, short keyNumber = 0)
        {
            // Same as Get. A hit overwrites the caller's buffer with the stored record, and a miss
            // calls tClearRec on it. Delete and InsertOrUpdate depend on this lookup having run.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reduces GetEqual to a bool, so not-found and every other error status all come back as
        /// false. The detailed status is still in _btrStatus.
        /// </summary>
        public bool Get(ref CIVCont commonObject,
            short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// The key fields already in commonObject's buffer are the search value for the chosen key.
        /// </summary>
        public BtrStatus GetEqual(ref CIVCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Each positioning read below takes the key from the object's buffer and puts the result
        /// back into the same object.
        /// </summary>
        public BtrStatus GetFirst(ref CIVCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref CIVCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref CIVCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref CIVCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref CIVCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref CIVCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1 the whole file is read in key 0 order with no filter. With 0 or 1 the
        /// walk starts at the first key greater than or equal to the object's key and filters on
        /// its fields. Values below -1 throw before any read. Values above 1 throw
        /// ArgumentException only once a record has been read, so an empty result returns an empty
        /// list.
        /// </summary>
        public List<CIVCont> GetList(CIVCont commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            var intermediateList = new List<CIVCont>();
            var shouldAdd = true;

            // The -1 path never reads commonObject, so null is accepted only there.
            if (keyNumber == -1) //equivalent to get first
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }

                //set the DAO's internal record buffer to the data buffer from the CommonObject
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Starts the walk at the first record whose key is greater than or equal to the
                // one built from commonObject's buffer.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // A read error, such as reaching the end of the file, ends the walk quietly and
            // returns what has been collected so far.
            while (_btrStatus == BtrStatus.NoError && shouldAdd)
            {
                // tempCommonObject is used only for comparisons and is disposed on each pass. The
                // list gets separate objects from GetRecordData.
                using (var tempCommonObject = new CIVCont())
                {
                    //set the CommonObject data buffer to the DAO's internal record buffer
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            intermediateList.Add(GetRecordData());
                            break;

                        // Fields are compared after Trim and ToUpper, and a blank field in
                        // commonObject matches anything. A different CaseNumber or CaseType stops
                        // the walk, while a mismatch on SSN, InfoType, ContactInfo or PhoneExt
                        // only skips that record. For example, with filter CaseNumber "A1" and SSN
                        // "123", record A1/123 is added, A1/456 is skipped and the walk continues,
                        // and A2 stops it.
                        case 0:
                            if (tempCommonObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                if (tempCommonObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    shouldAdd = false;
                                    // This break leaves only the switch. The loop ends because
                                    // shouldAdd is false.
                                    break;
                                }

                                if (tempCommonObject.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SSN.Trim()))
                                {
                                    // Leaving the switch without adding skips this record, but
                                    // GetNext still runs and the walk continues.
                                    break;
                                }

                                if (tempCommonObject.InfoType.Trim().ToUpper() !=
                                    commonObject.InfoType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.InfoType.Trim()))
                                {
                                    break;
                                }

                                if (tempCommonObject.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ContactInfo.Trim()))
                                {
                                    break;
                                }

                                if (tempCommonObject.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PhoneExt.Trim()))
                                {
                                    break;
                                }

                                intermediateList.Add(GetRecordData());
                            }
                            else
                            {
                                shouldAdd = false;
                            }
                            break;
                        case 1:
                            // Key 1 starts from SSN. The walk stops at the first SSN that
                            // differs, and a mismatch on any non-blank later field also ends it.
                            if (tempCommonObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {                                
                                // Unlike key 0, each later mismatch here ends the walk. A matching
                                // record that comes after a non-matching one with the same SSN is
                                // never reached.
                                if (tempCommonObject.InfoType.Trim().ToUpper() !=
                                    commonObject.InfoType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.InfoType.Trim()))
                                {
                                    shouldAdd = false;
                                    break;
                                }

                                if (tempCommonObject.ContactInfo.Trim().ToUpper() != commonObject.ContactInfo.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ContactInfo.Trim()))
                                {
                                    shouldAdd = false;
                                    break;
                                }

                                if (tempCommonObject.PhoneExt.Trim().ToUpper() != commonObject.PhoneExt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PhoneExt.Trim()))
                                {
                                    shouldAdd = false;
                                    break;
                                }

                                intermediateList.Add(GetRecordData());
                            }
                            else
                            {
                                shouldAdd = false;
                            }
                            break;
                        // Reached only when a record was read, because the loop body runs only
                        // after a successful positioning read.
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                               keyNumber + "]");
                    }
                }

                // The -1 walk continues on key 0, matching the GetFirst(0) that started it.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // When a mismatch stopped the walk, one more GetNext has still run, so _btrStatus
            // holds that read's status and not the status of the last added record.
            return intermediateList;
        }

        /// <summary>
        /// Moves from the current position on the given key, although the object's buffer is still
        /// loaded into the record buffer first.
        /// </summary>
        public BtrStatus GetNext(ref CIVCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref CIVCont commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses the bookmark and bookmark key held by _datFile. When no bookmark is set it returns
        /// NoBookMark and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref CIVCont commonObject)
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
            _btrStatus = BtrStatus.NoBookMark;
            return _btrStatus;
        }

        /// <summary>
        /// The Step operations take no key, so ExecuteBtrieveGetOperation runs with its default key
        /// 0, which these cases ignore.
        /// </summary>
        public BtrStatus StepFirst(ref CIVCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref CIVCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref CIVCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref CIVCont commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps whatever record the last read left in the shared record buffer. GetList calls it
        /// only after a successful read.
        /// </summary>
        private CIVCont GetRecordData()
        {
            var commonObject = new CIVCont();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Every read path shares this routine: load the caller's buffer, run one operation, then
        /// copy the result out or clear the object. An opcode without a case leaves _btrStatus at
        /// its previous value. All callers in this class pass one of the listed codes.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CIVCont commonObject, short keyNumber = 0)
        {
            //set the DAO's internal record buffer to the data buffer from the CommonObject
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

            // On failure, tClearRec is called so the caller's object does not keep the search key
            // as if it were a result.
            if (_btrStatus == BtrStatus.NoError)
            {
                //set the CommonObject data buffer to the DAO's internal record buffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        //data manipulation methods        
        public bool Delete(CIVCont commonObject, short keyNumber = 0)
        {
            // DeleteLast runs only after the lookup succeeds. A missing record returns false
            // without any delete call, with the lookup status left in _btrStatus.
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

        /// <summary>
        /// The buffer is copied back only on success. After a failed insert the object keeps the
        /// values the caller supplied.
        /// </summary>
        public BtrStatus Insert(ref CIVCont commonObject)
        {
            //set the DAO's internal record buffer to the data buffer from the CommonObject
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                //set the CommonObject data buffer to the DAO's internal record buffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// dalcRecord takes the caller's buffer before Exists replaces it or calls tClearRec on it,
        /// and dalcRecord is what gets written. For example, a new PhoneExt set by the caller
        /// survives even though Exists reloads the stored record into commonObject.
        /// </summary>
        public bool InsertOrUpdate(CIVCont commonObject,
            short keyNumber = 0)
        {
            var dalcRecord = new CIVCont();
            dalcRecord.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update does no lookup of its own, so it is called only right after Exists has
                // found the record.
                return Update(ref dalcRecord) == BtrStatus.NoError;
            }
            return Insert(ref dalcRecord) == BtrStatus.NoError;
        }

        /// <summary>
        /// Both public save methods reach Save with a lock opcode. None is never passed from this
        /// class.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CIVCont commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndMultiLock);
        }

        public BtrStatus SaveAndLockSingle(CIVCont commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndSingleLock);
        }

        /// <summary>
        /// UpdateRecord is called with -1 and with no search first. The record updated depends on
        /// earlier reads, as in InsertOrUpdate where Exists runs first.
        /// </summary>
        public BtrStatus Update(ref CIVCont commonObject)
        {
            //set the DAO's internal record buffer to the data buffer from the CommonObject
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                //set the CommonObject data buffer to the DAO's internal record buffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs no lookup. The update-or-insert choice comes from whatever _btrStatus the
        /// previous call left, so a Get or Exists should come just before it. Only a successful
        /// insert is followed by a lock, and an update is never locked here.
        /// </summary>
        private BtrStatus Save(CIVCont commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SaveAndMultiLock &&
                lockType != BtrOpCode.SaveAndSingleLock)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            //set the DAO's internal record buffer to the data buffer from the CommonObject
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // For example, if the last GetEqual returned NoError this call updates, and if it
            // returned not-found this call inserts. A successful OpenFile with no read in between
            // also counts as NoError.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SaveAndSingleLock:
                            // The lock call overwrites _btrStatus, so Save returns the lock
                            // status. A RecordLockedException from the lock propagates out of Save
                            // even though the insert succeeded.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.SaveAndMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Unlike the read helpers, this copies the record buffer back into the object whatever the
        /// outcome. It throws RecordLockedException when RecordWasLocked is set and otherwise
        /// reports success as a bool.
        /// </summary>
        public bool LockMultiRecord(ref CIVCont commonObject, short keyNumber)
        {
            //set the DAO's internal record buffer to the data buffer from the CommonObject
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            //set the CommonObject data buffer to the DAO's internal record buffer
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Follows the same flow as LockMultiRecord but calls the single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref CIVCont commonObject, short keyNumber)
        {
            //set the DAO's internal record buffer to the data buffer from the CommonObject
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            //set the CommonObject data buffer to the DAO's internal record buffer
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }        
    }
}
