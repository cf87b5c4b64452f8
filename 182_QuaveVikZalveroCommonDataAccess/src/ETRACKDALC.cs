using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class ETRACKDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ETRACKDALC"/> class.
        /// </summary>
        public ETRACKDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ETRACKDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout value expressed in milliseconds.  A value of -1 to use the DEFAULT cache Timeout.</param>
        /// <param name="systemId"> systemId used with the commandIssuedBy.</param>
        public ETRACKDALC(string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // The defaults pass a single space, not an empty string, for the user and system ids.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only a missing file gets its own exception type; every other non-Okay status becomes
            // an IOException that includes the status.
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the data file.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout value expressed in milliseconds.  A value of -1 to use the DEFAULT cache Timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId"> The iasUserId of the workstation or interface.</param>
        /// <param name="systemId"> SystemId used with the commandIssuedBy.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The status is kept in _btrStatus so the constructor can inspect it after this call
            // returns. Callers of this method receive it as the return value instead of an
            // exception.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId,  systemId, 47, 55, 59, -1, 66, 74, 78, -1);


            return _btrStatus;
        }

        /// <summary>
        /// Gets the record equal to the specified key.
        /// </summary>
        /// <param name="commonObject">Returned record.</param>
        /// <param name="keyNumber">Key to use to retrieve record.</param>
        /// <returns><c>true</c> if matching record found, <c>false</c> otherwise.</returns>
        public Boolean Exists(ref ETRACK commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. On a hit commonObject is replaced by the stored
            // record, on a miss it is cleared, and in both cases the file position and _btrStatus
            // change.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref ETRACK commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
        }

        public BtrStatus GetEqual(ref ETRACK commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref ETRACK commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref ETRACK commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref ETRACK commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref ETRACK commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref ETRACK commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref ETRACK commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list.  All key searches are performed on the same widths as the keys defined for the file.
        /// Reading stops at the first record whose leading key field does not match.
        /// A blank value in the second field of a key is not used to compare and is considered a match.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.  Use -1 to specify all.  Use values 0-2 to specify listed keys:
        /// Key 0 = KEYAgencyCitationNum.
        /// Key 1 = KEYCreatedDate.
        /// Key 2 = KEYExportedDate.
        /// KEY -1 = Not Indexed Key to get entire file.
        /// </param>
        /// <returns>List&lt;ETRACK&gt;.</returns>
        public List<ETRACK> GetList(ETRACK commonObject, Int16 keyNumber)
        {
            // Keys 0 to 2 each sort on a leading field followed by a second field. The list is
            // built by walking one key forward from the search value.
            const int ALL = -1;
            const int KEYAgencyCitationNum = 0;
            const int KEYCreatedDate = 1;
            const int KEYExportedDate = 2;

            // Any value below -1 throws at once. A value above 2 throws only inside the loop, so
            // if the first read fails the call returns an empty list instead of throwing.
            if (keyNumber < ALL)
            {
                throw (new ArgumentOutOfRangeException("keyNumber"));
            }

            List<ETRACK> retList = new List<ETRACK>();
            Boolean useRecord = true;

            // Get first record matching key criteria
            switch (keyNumber)
            {
                // The all-records pass walks key 0 from its first entry and never reads
                // commonObject, so commonObject may be null here.
                case ALL:
                    _btrStatus = _datFile.GetFirst(0);
                    break;
                default:
                    {
                        if (commonObject == null)
                        {
                            throw (new ArgumentNullException("commonObject"));
                        }

                        // The search record supplies the key value, so GetGreaterOrEqual starts at
                        // the first entry not below it. The exact match is not required.
                        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
            }

            // The loop ends on the first non-Okay status, such as end of file, or when a record
            // falls outside the search range. Because records arrive in key order, the first
            // non-matching record means no later record can match.
            while (_btrStatus == BtrStatus.Okay && useRecord)
            {
                using (ETRACK tmpObject = new ETRACK())
                {
                    tmpObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case ALL:
                            // Unlike the keyed cases, every record reached here is added without
                            // any comparison.
                            retList.Add(GetRecordData());
                            break;
                        case KEYAgencyCitationNum:
                            // Both sides are trimmed and upper-cased, so "ab1 " and "AB1" match. A
                            // different agency ends the scan.
                            if (tmpObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                // A blank CitationNum in the search record matches any citation,
                                // so the whole agency is returned. A non-blank one must match
                                // exactly, and the first differing citation ends the scan.
                                if ((tmpObject.CitationNum.Trim().ToUpper() != commonObject.CitationNum.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.CitationNum.Trim())))
                                {
                                    useRecord = false;
                                }
                                else
                                {
                                    retList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                useRecord = false;
                            }
                            break;
                        case KEYCreatedDate:
                            // Same rule as key 0: CreatedDate must match, and a blank CreatedTime
                            // takes every time on that date.
                            if (tmpObject.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
                            {
                                if ((tmpObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.CreatedTime.Trim())))
                                {
                                    useRecord = false;
                                }
                                else
                                {
                                    retList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                useRecord = false;
                            }
                            break;
                        case KEYExportedDate:
                            // Same rule again: ExportedDate must match, and a blank ExportedTime
                            // takes every time on that date.
                            if (tmpObject.ExportedDate.Trim().ToUpper() == commonObject.ExportedDate.Trim().ToUpper())
                            {
                                if ((tmpObject.ExportedTime.Trim().ToUpper() != commonObject.ExportedTime.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.ExportedTime.Trim())))
                                {
                                    useRecord = false;
                                }
                                else
                                {
                                    retList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                useRecord = false;
                            }
                            break;
                        default:
                            {
                                // This throws only after a record has been read with the
                                // unsupported key number.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                            }
                    }
                }

                // Get next record
                if (keyNumber == ALL)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retList;
        }

        /// <summary>
        /// Gets the next record from the primary key, and returns the position to that record.
        /// </summary>
        /// <param name="commonObject">Returned record.</param>
        /// <param name="keyNumber">Key to use to move to next record.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetNext(ref ETRACK commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record from the primary key, and returns the position to that record
        /// </summary>
        /// <param name="commonObject">Returned record.</param>
        /// <param name="keyNumber">Key to use to move to previous record.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetPrevious(ref ETRACK commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Go to a previously set bookmark.
        /// </summary>
        /// <param name="commonObject">Returned record.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GoToBookMark(ref ETRACK commonObject)
        {
            // Without a bookmark the call returns NoPositionBlock and leaves commonObject
            // untouched. A failed jump clears commonObject.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.NoPositionBlock;
            return _btrStatus;
        }


        /// <summary>
        /// Fetches a record in primary key order for the associated instance of this data access layer.
        /// </summary>
        /// <param name="commonObject">ETRACK common object to store the fetched record.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepFirst(ref ETRACK commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Fetches a record in primary key order for the associated instance of this dal.
        /// </summary>
        /// <param name="commonObject">ETRACK common object to store the fetched record.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepLast(ref ETRACK commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Fetches a record in primary key order for the associated instance of this dal.
        /// </summary>
        /// <param name="commonObject">ETRACK common object to store the fetched record.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepNext(ref ETRACK commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Fetches a record in primary key order for the associated instance of this dal.
        /// </summary>
        /// <param name="commonObject">ETRACK common object to store the fetched record.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepPrevious(ref ETRACK commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns>ETRACK.</returns>
        private ETRACK GetRecordData()
        {
            ETRACK tmpObject = new ETRACK();
            tmpObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tmpObject;
        }

        /// <summary>
        /// Executes the Btrieve get operation moving the cursor to the specified position.
        /// </summary>
        /// <param name="operation">The operation to execute.</param>
        /// <param name="commonObject">ETRACK common object to store the fetched record.</param>
        /// <param name="keyNumber">Key number to use for index operations.</param>
        /// <returns>The status code returned by the operation</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ETRACK commonObject, short keyNumber = 0)
        {
            // Loading the caller's record first supplies the key value for the Get operations. The
            // Step operations ignore it and the key number.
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

            // On failure the object is cleared, so a caller never keeps stale data from an earlier
            // read. Every public Get and Step method, and Exists, behaves this way.
            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        // Uses key 0 by default to delete the current record
        /// <summary>
        /// Deletes the specified record, looking up a record from the database to make sure it exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if the delete is successful, <c>false</c> otherwise.</returns>
        public Boolean Delete(ETRACK commonObject, short keyNumber = 0)
        {
            // The lookup must come first: it positions the file on the record that DeleteLast then
            // removes. Both a missing record and a failed delete return false; _btrStatus tells
            // them apart.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Okay)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts the specified record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Insert(ref ETRACK commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
            {
                // Copying back only on success leaves the caller's object as it was if the insert
                // fails.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or update the specified record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if the insert or save is successful, <c>false</c> otherwise.</returns>
        public Boolean InsertOrUpdate(ETRACK commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists writes the found record into
            // commonObject on a hit and clears it on a miss. Update and Insert then work from the
            // values the caller passed in.
            ETRACK tmpCommonObject = new ETRACK { tRecBuffer = commonObject.tRecBuffer };

            // The lookup also positions the file on the matching record, which the following
            // Update relies on.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tmpCommonObject) == BtrStatus.Okay);
            }
            else
            {
                return (Insert(ref tmpCommonObject) == BtrStatus.Okay);
            }
        }

        /// <summary>
        /// Saves the specified record obtaining a multi-user record lock in the process.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockMulti(ETRACK commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Saves the specified record obtaining a single-user record lock in the process.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockSingle(ETRACK commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Updates the specified record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Update(ref ETRACK commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Okay)
            {
                // Copying back only on success leaves the caller's object as it was if the update
                // fails.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves the specified record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.  The keyNumber is used primarily to finish any record lock granted if this operation was called in conjunction with calling GetEqual which results in a GetNextEqual being called to lock a record.</param>
        /// <param name="lockType">Type of the lock.  This lock is used in the event a insert operation is called resulting in an obtainment of an exclusive lock.</param>
        /// <returns>BtrStatus.</returns>
        private BtrStatus Save(ETRACK commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Unknown means save without locking; only the two lock opcodes are accepted besides
            // it.
            if ((lockType != BtrOpCode.Unknown) &&
                (lockType != BtrOpCode.LockSingleRecord) &&
                (lockType != BtrOpCode.LockMultiRecord))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // is this a PreUpdate?
            if (_btrStatus == BtrStatus.Okay)
            {
                // Update or insert is chosen from the status left by the previous call on this
                // instance, not from the record passed in. A successful lookup or lock just before
                // Save means update; any other prior status, including a failed lookup, means
                // insert. Any operation run between the lookup and Save changes which branch runs.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // The requested lock is taken only after a successful insert; the update branch
                // never locks. The lock methods overwrite _btrStatus, so on this path Save returns
                // the lock status rather than the insert status, and a RecordLockedException from
                // them propagates out of Save.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Okay)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if the lock was successful, <c>false</c> otherwise.</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockMultiRecord(ref ETRACK commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects what the
            // lock call left in the record. A record held by another user throws instead of
            // returning false; other failures return false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>System.Boolean.</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockSingleRecord(ref ETRACK commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The same rules apply as for the multi-record lock: the buffer is always copied back,
            // a record held elsewhere throws, and other failures return false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Okay;
        }
    }
}
