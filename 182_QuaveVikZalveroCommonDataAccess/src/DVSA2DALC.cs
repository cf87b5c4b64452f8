using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///     DVSA2 codes.
    /// </summary>
    public class DVSA2DALC : _BaseDALC
    {
        #region Constructor & Destructor

        /// <summary>
        ///     Default constructor.
        /// </summary>
        public DVSA2DALC()
        {
        }

        /// <summary>
        ///     Create new object and then immediately attempt to open the file.
        /// </summary>
        public DVSA2DALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Check results and throw errors if needed.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }

                // Every other non-NoError status ends construction, with the status text in the
                // message. A constructed instance therefore always has an open file.
                default:
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
                }
            }
        }

        #endregion

        #region Open File

        /// <summary>
        ///     Open the file.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            // The fixed trailing arguments go unchanged to the base overload. The result is also
            // kept in _btrStatus, because Save later reads that field to choose between update and
            // insert.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                59, 67, 71, -1, 78, 86, 90, -1);

            return _btrStatus;
        }

        #endregion

        #region Get methods

        /// <summary>
        ///     Get a record based on specified key values.  Default is to search using key0 which has no additional criteria.
        ///     This is a key EQUAL search so those fields populated in the object must be exact match!
        /// </summary>
        public bool Exists(ref DVSA2 commonObject, short keyNumber = 0)
        {
            // Exists is not read-only. It overwrites commonObject with the stored record on a hit
            // and clears it on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get a record based on specified key values.  Default is to search using key0 which has no additional criteria.
        ///     This is a key EQUAL search so those fields populated in the object must be exact match!
        /// </summary>
        public bool Get(ref DVSA2 commonObject, short keyNumber = 0)
        {
            // Any non-NoError status gives false, so a read error looks the same as "not found".
            // Check _btrStatus through GetEqual when the difference matters.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        ///     Get a record based on specified key values.  Default is to search using key0 which has no additional criteria.
        ///     This is a key EQUAL search so those fields populated in the object must be exact match!
        /// </summary>
        public BtrStatus GetEqual(ref DVSA2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get the first record in the dat file based on the key specified.
        /// </summary>
        public BtrStatus GetFirst(ref DVSA2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get a record based on specified key values.  Default is to search using key0 which has no additional criteria.
        ///     This is a key GREATER THAN search so those fields populated in the object must also fall after the search
        ///     parameters.
        /// </summary>
        public BtrStatus GetGreater(ref DVSA2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get a record based on specified key values.  Default is to search using key0 which has no additional criteria.
        ///     This is a key GREATER THAN OR EQUAL TO search so those fields populated in the object must also fall after or
        ///     equal to the search parameters.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref DVSA2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get the last record in the dat file based on the key specified.
        /// </summary>
        public BtrStatus GetLast(ref DVSA2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get a record based on specified key values.  Default is to search using key0 which has no additional criteria.
        ///     This is a key LESS THAN search so those fields populated in the object must also fall before the search
        ///     parameters.
        /// </summary>
        public BtrStatus GetLess(ref DVSA2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get a record based on specified key values.  Default is to search using key0 which has no additional criteria.
        ///     This is a key LESS THAN OR EQUAL TO search so those fields populated in the object must also fall before or equal
        ///     to the search parameters.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref DVSA2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get all records using specified field of object to determine which ones in the dat file match that specified.
        ///     If keyNumber is set to -1 then this function is doing a full table scan -- otherwise it will search on values
        ///     populated in the record object.
        /// </summary>
        public List<DVSA2> GetList(DVSA2 commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed and means a full scan. Key numbers above 2 are
            // rejected inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var recordFound = new List<DVSA2>();
            var okToAdd = true;
            // keyNumber -1 walks the whole file in key 0 order and ignores commonObject, so null
            // is allowed there. Every other key starts at the first entry greater than or equal to
            // the key values in commonObject.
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

                // The search starts from the key values in commonObject, so the fields of the
                // chosen key must be filled in.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Entries on a key are read in key order, so matches are contiguous. The scan stops at
            // the first entry whose key field no longer matches. An empty list comes back when the
            // first read fails.
            while (_btrStatus == BtrStatus.NoError && okToAdd)
            {
                using (var record = new DVSA2())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            recordFound.Add(GetRecordData());
                        }
                            break;

                        case 0:
                        {
                            // Matching trims both sides and ignores case. For example, " ab" and
                            // "AB " are equal here.
                            if (record.DVSAAssaultTypeID.Trim().ToUpper() ==
                                commonObject.DVSAAssaultTypeID.Trim().ToUpper())
                            {
                                recordFound.Add(GetRecordData());
                            }
                            else
                            {
                                okToAdd = false;
                            }
                        }
                            break;

                        case 1:
                        {
                            if (record.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                recordFound.Add(GetRecordData());
                            }
                            else
                            {
                                okToAdd = false;
                            }
                        }
                            break;

                        case 2:
                        {
                            if (record.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                // A blank AssaultType in commonObject matches any type. A
                                // non-blank one that differs ends the whole scan, not just this
                                // entry.
                                if (record.AssaultType.Trim().ToUpper() != commonObject.AssaultType.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.AssaultType.Trim()))
                                {
                                    okToAdd = false;
                                    // This break only leaves the switch. okToAdd being false is
                                    // what ends the loop after the next read.
                                    break;
                                }
                                recordFound.Add(GetRecordData());
                            }
                            else
                            {
                                okToAdd = false;
                            }
                        }
                            break;

                        // An unsupported key number throws only after a first record was read. If
                        // that read fails, an empty list is returned instead.
                        default:
                        {
                            throw new ArgumentException(
                                "Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }
                }

                // The full scan must keep stepping on key 0, the same key GetFirst used, or the
                // order would change mid-walk.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recordFound;
        }


        /// <summary>
        ///     Get a record based on the specified position.
        /// </summary>
        public BtrStatus GetNext(ref DVSA2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get a record based on the specified position.
        /// </summary>
        public BtrStatus GetPrevious(ref DVSA2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get a record using the last bookmark information set.
        /// </summary>
        public BtrStatus GoToBookMark(ref DVSA2 commonObject)
        {
            // Without a bookmark the status becomes InvalidRecordAddress and commonObject is left
            // untouched. A failed read clears it instead.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the key saved with the bookmark, so later GetNext and GetPrevious
                // calls follow that key.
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
        ///     Get the first record in the dataset.
        /// </summary>
        public BtrStatus StepFirst(ref DVSA2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        ///     Get the last record in the dataset.
        /// </summary>
        public BtrStatus StepLast(ref DVSA2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        ///     Get the next record in the dataset.
        /// </summary>
        public BtrStatus StepNext(ref DVSA2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        ///     Get the previous record in the dataset.
        /// </summary>
        public BtrStatus StepPrevious(ref DVSA2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        ///     Get the current record data of an object.
        /// </summary>
        private DVSA2 GetRecordData()
        {
            var commonObject = new DVSA2();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }


        /// <summary>
        ///     Execute an operation and map all field/property values appropriately.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA2 commonObject,
            short keyNumber = 0)
        {
            // The caller's buffer is copied in first so that GetEqual, GetGreater and the other
            // keyed reads take their key values from it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                }

                case BtrOpCode.GetFirst:
                {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                }

                case BtrOpCode.GetGreater:
                {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                }

                case BtrOpCode.GetGreaterOrEqual:
                {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }

                case BtrOpCode.GetLast:
                {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                }

                case BtrOpCode.GetLess:
                {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                }

                case BtrOpCode.GetLessOrEqual:
                {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                }

                case BtrOpCode.GetNext:
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                }

                case BtrOpCode.GetPrevious:
                {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                }

                case BtrOpCode.StepFirst:
                {
                    _btrStatus = _datFile.StepFirst();
                    break;
                }

                case BtrOpCode.StepLast:
                {
                    _btrStatus = _datFile.StepLast();
                    break;
                }

                case BtrOpCode.StepNext:
                {
                    _btrStatus = _datFile.StepNext();
                    break;
                }

                case BtrOpCode.StepPrevious:
                {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }

            // On any failure the caller's object is cleared. Its search values are gone after a
            // miss, so callers must refill them before retrying.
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

        #region Insert/Update methods

        /// <summary>
        ///     Delete the current record.
        /// </summary>
        public bool Delete(DVSA2 commonObject, short keyNumber = 0)
        {
            // Check to see if record exists first.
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
        ///     Add a new record.
        /// </summary>
        public BtrStatus Insert(ref DVSA2 commonObject)
        {
            // Copy all properties to internal dat file Record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update DB.
            _btrStatus = _datFile.InsertRecord();

            // Get all values from the DAT File record and populate those
            // appropriate properties in the objects.  Might return something
            // different than what was added if using timestamp and user auditing fields.
            if (_btrStatus == BtrStatus.NoError)
            {
                // The buffer is refreshed only on success. After a failed insert, commonObject
                // still holds the values the caller supplied.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Insert the record, or update it when a record already exists.
        /// </summary>
        public bool InsertOrUpdate(DVSA2 commonObject, short keyNumber = 0)
        {
            // The caller's values are copied before Exists runs, because Exists replaces them with
            // the stored record or clears them. rec keeps what should be written.
            var rec = new DVSA2();

            rec.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the Exists read having just positioned the file on the matching
                // record.
                return Update(ref rec) == BtrStatus.NoError;
            }

            return Insert(ref rec) == BtrStatus.NoError;
        }


        /// <summary>
        ///     Create a single lock via an update or insert against a record.   Record will be unlocked when record manager
        ///     disposed of.
        /// </summary>
        public BtrStatus SaveAndLockMulti(DVSA2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Lock_MultiRecord);
        }

        /// <summary>
        ///     Create a single lock via an update or insert against a record.   Record will be unlocked when record manager
        ///     disposed of.
        /// </summary>
        public BtrStatus SaveAndLockSingle(DVSA2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Lock_SingleRecord);
        }

        /// <summary>
        ///     Update the current record based on the values left in the common record buffer.
        /// </summary>
        public BtrStatus Update(ref DVSA2 commonObject)
        {
            // Copy all properties to internal dat file Record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update DB.
            _btrStatus = _datFile.UpdateRecord(-1);

            // Get all values from the DAT File record and populate those
            // appropriate properties in the objects.  Might return something
            // different than what was added if using timestamp and user auditing fields.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Save the record based on the type of lock required.  Object will not be subsequently unlocked when record manager
        ///     disposed of.
        /// </summary>
        private BtrStatus Save(DVSA2 commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None is the "no lock" sentinel. Only it and the two lock opcodes are
            // accepted, so other opcodes cannot slip into the switch below.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.Lock_SingleRecord) &&
                (lockType != BtrOpCode.Lock_MultiRecord))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If not new record, update.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // otherwise, insert
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Lock_SingleRecord:
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }

                        case BtrOpCode.Lock_MultiRecord:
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

        #region Record Locking

        /// <summary>
        ///     Lock the current record for multi-instance access.
        /// </summary>
        public bool LockMultiRecord(ref DVSA2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, so commonObject shows the locked
            // record on success.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false.
            // false is left for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                    String.Empty, String.Empty, 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        ///     Lock the specified record for single instance access.
        /// </summary>
        public bool LockSingleRecord(ref DVSA2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                    String.Empty, String.Empty, 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion
    }
}
