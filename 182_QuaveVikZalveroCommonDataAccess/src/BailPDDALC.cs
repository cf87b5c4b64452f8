using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for BailPD records in a Btrieve data file. Every call stores its result in
    /// _btrStatus, which later calls such as Save read.
    /// </summary>
    public class BailPDDALC : _BaseDALC
    {
        public BailPDDALC()
        {
        }

        /// <summary>
        /// Create Instance using DAT Info Object
        /// </summary>
        public BailPDDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, which the switch below reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                // A missing file raises FileNotFoundException. Every other non-zero status raises
                // IOException carrying that status.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Use this method to Open the Btrieve DAT file.
        /// Options include Normal, ReadOnly, Accelerated, Exclusive, VariableLoad, VerifyOnly, Auditing
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 512, 520, 524, -1, 493, 501, 505, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Use this method to test for the existence of a record with the passed in values and key
        /// </summary>
        public bool Exists(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a GetEqual operation on the DAT file.
        /// </summary>
        public bool Get(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Execute a GetEquals operation on the DAT file.
        /// </summary>
        public BtrStatus GetEqual(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a GetFirst operation on the DAT file.
        /// </summary>
        public BtrStatus GetFirst(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a GetGreater operation on the DAT file.
        /// </summary>
        public BtrStatus GetGreater(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a GetGreaterOrEqual operation on the DAT file.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a GetLast operation on the DAT file.
        /// </summary>
        public BtrStatus GetLast(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a GetLess operation on the DAT file.
        /// </summary>
        public BtrStatus GetLess(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a GetLessOrEqual operation on the DAT file.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a query operation on the DAT file and return a generic list of 
        /// records found.  This query is case-insensitive.
        /// </summary>
        public List<BailPD> GetList(BailPD commonObject, short keyNumber)
        {
            // Only -1 (all records) and 0 (arrest number) are handled below.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<BailPD> foundRecords = new List<BailPD>();
            bool equivalent = true;
            // -1 lists every record in key 0 order, and commonObject may be null only in this
            // case.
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
                // The search starts at the first key 0 entry at or after the caller's arrest
                // number. The loop stops at the first arrest number that differs, trimmed and
                // case-insensitive.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
        
            while (_btrStatus == BtrStatus.NoError && equivalent)
            {
                using (BailPD tempCommonObject = new BailPD())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            foundRecords.Add(GetRecordData());
                         break;
                        case 0:
                            // ArrestNum Key
                            if (tempCommonObject.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
                            {
                                // An empty or blank court code matches any court. A court code
                                // mismatch ends the whole scan rather than skipping one record, so
                                // later records with the same arrest number are not returned.
                                if (tempCommonObject.CourtCode.Trim().ToUpper() != commonObject.CourtCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CourtCode.Trim()))
                                {
                                    equivalent = false;
                                }
                                else
                                {
                                    foundRecords.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                equivalent = false;
                            }
                         break;
                        default:
                         // Key numbers above 0 pass the range check but throw here once a record
                         // is read. If no record is found at the start, they return an empty list
                         // without throwing.
                         throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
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
            return foundRecords;
        }

        /// <summary>
        /// Execute a GetNext operation on the DAT file.
        /// </summary>
        public BtrStatus GetNext(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a GetPrevious operation on the DAT file.
        /// </summary>
        public BtrStatus GetPrevious(ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Execute a GetDirect operation on the DAT file by use of a BookMark.
        /// </summary>
        public BtrStatus GoToBookMark(ref BailPD commonObject /* in/out */)
        {
            // When no bookmark is set, the object is left untouched and BookMarkNotSet is
            // returned.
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
                _btrStatus = BtrStatus.BookMarkNotSet;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Execute a StepFirst operation on the DAT file.
        /// </summary>
        public BtrStatus StepFirst(ref BailPD commonObject /* in/out */)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Execute a StepLast operation on the DAT file.
        /// </summary>
        public BtrStatus StepLast(ref BailPD commonObject /* in/out */)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Execute a StepNext operation on the DAT file.
        /// </summary>
        public BtrStatus StepNext(ref BailPD commonObject /* in/out */)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Execute a StepPrevious operation on the DAT file
        /// </summary>
        public BtrStatus StepPrevious(ref BailPD commonObject /* in/out */)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        private BailPD GetRecordData()
        {
            BailPD commonObject = new BailPD();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BailPD commonObject /* in/out */, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed gets take their search values
            // from the record buffer. Step operations ignore it and the key number.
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
            // On failure the caller's object is cleared, so it never holds data from an earlier
            // read.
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
        /// Use this function to delete a record from the DAT file.
        /// Pass the object requesting the delete.
        /// There is no currency concept with this method and you must `Get` before
        /// trying to delete unless you are setting the values manually.
        /// </summary>
        public bool Delete(BailPD commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast removes that
            // positioned record. The caller's object is filled with the found record, or cleared.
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
        /// Use this function to insert a new BailPD object into the DAT file.
        /// </summary>
        public BtrStatus Insert(ref BailPD commonObject /* in/out */)
        {
            // On success the buffer is copied back, so the caller's object matches the buffer as
            // it stands after the insert. On failure the object keeps its own values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Use this function to update or insert the given record.
        /// A GetEquals is done first and then the specified action is taken
        /// based on the results.
        /// </summary>
        public bool InsertOrUpdate(BailPD commonObject /* in */, short keyNumber = 0)
        {
            BailPD localCommonObject = new BailPD();
            // The buffer is copied before Exists because Exists overwrites the caller's object
            // with the found record, or clears it when none is found. The copy keeps the caller's
            // values for the write, and the caller's own object ends up holding the stored or
            // cleared record.
            localCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes over the record that the GetEqual inside Exists just positioned
                // on.
                return (Update(ref localCommonObject) == BtrStatus.NoError);
            }
            return (Insert(ref localCommonObject) == BtrStatus.NoError);
        }

        /// <summary>
        /// Save a new record and lock all other records defined by passed in index.
        /// i.e. keyNumber = 0 to lock on ArrestNum.  
        /// This represents a Record LOCK on 1 or more records.
        /// They will be unlocked when another get or end/begin transaction is called.
        /// </summary>
        public BtrStatus SaveAndLockMulti(BailPD commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Save a new record and lock all other records defined by passed in index.
        /// i.e. keyNumber = 0 to lock on ArrestNum
        /// This represents a Record LOCK on 1 or more records.
        /// They will be unlocked when another get or end/begin transaction is called
        /// </summary>
        public BtrStatus SaveAndLockSingle(BailPD commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }
        
        public BtrStatus Update(ref BailPD commonObject /* in/out */)
        {
            // UpdateRecord acts on the record last positioned by a get, so a Get must come first
            // for the intended record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        private BtrStatus Save(BailPD commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockSingle and LockMulti are accepted as lock types.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The status left by the call just before Save picks the action: NoError updates the
            // record that call positioned on, and any other status inserts. Callers should do a
            // Get right before Save so this status describes the same record.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Locks are requested only after a successful insert. The update path takes none,
                // and a lock failure does not change the status returned.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                             break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Pass a currency and an index to tell the common_object to lock itself.
        /// use UNIQUE (-1) as the index parameter's value to obtain a file-level lock
        /// </summary>
        public bool LockMultiRecord(ref BailPD commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back even when the lock fails, so the caller's object always
            // reflects the data file's record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file already in use raises RecordLockedException instead of returning
            // false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Pass a currency and an index to tell the common_object to lock itself.
        /// use UNIQUE (-1) as the index parameter's value to obtain a file-level lock.
        /// </summary>
        public bool LockSingleRecord(ref BailPD commonObject, short keyNumber)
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
    }
}
