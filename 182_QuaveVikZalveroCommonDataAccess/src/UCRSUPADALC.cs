/*
 * Reads and writes UCRSUPA records in one open DAT file through Btrieve-style keyed and step
 * operations. Each read copies the caller's record buffer into the file's shared current record,
 * runs the operation, then copies the result back or clears the caller's object if it fails. Every
 * call stores its outcome in the inherited _btrStatus field, and later calls depend on it. Save
 * chooses between update and insert from that field, and Delete and InsertOrUpdate rely on their
 * own Exists lookup being the file operation just before the write. GetList walks one key forward
 * from a start record and collects copies while the key fields still match.
 */
using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class UCRSUPADALC : _BaseDALC
    {
        /// <summary>
        /// Leaves the file unopened. OpenFile must be called before any other member, since they
        /// all use _datFile.
        /// </summary>
        public UCRSUPADALC()
        {
        }

        /// <summary>
        /// Opens the file straight away and turns any status other than Ok into an exception, so a
        /// constructed instance has an open file.
        /// </summary>
        public UCRSUPADALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // FileNotFound gets its own exception that carries the file name. Every other failure
            // becomes an IOException that quotes the status.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored as well as returned, which lets the constructor switch on the
            // field after the call.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get. A hit fills commonObject with the stored record and a miss clears it, so
        /// the argument changes either way.
        /// </summary>
        public bool Exists(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            // Only Ok gives true. Both not-found and error statuses give false, and the exact
            // status stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }
        public BtrStatus GetEqual(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            // The caller's object supplies the key values to search for and receives the record
            // that is found.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of UCRSUPA which complies with the criteria specified by 
        /// the combination of 'commonObject' and 'keyNumber' parameters.
        /// A keyNumber of -1 returns all records.
        /// 
        /// NOTE:  Two strings (SubmissionID and PropertyType) are tested for exact match  
        ///        (whitespace and capitalization are ignored).  Other properties are 
        ///        skipped over.
        /// 
        /// </summary>
        public List<UCRSUPA> GetList(UCRSUPA commonObject, Int16 keyNumber)
        {
            // Only values below -1 are rejected here. A value above 1 passes this check and throws
            // in the loop's default case only once a first record has been read. If the start read
            // fails, the method returns an empty list instead.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<UCRSUPA> retValue = new List<UCRSUPA>();

            // Records arrive in key order, so the first one whose key fields differ ends the scan;
            // no later record can match.
            bool databaseValueMatchesRequest = true;

            // For -1, commonObject is never read and may be null.
            if (keyNumber == -1)
            {
                // Don't match for All
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Loads the requested key values so that GetGreaterOrEqual lands on the first
                // record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.Ok) && (databaseValueMatchesRequest))
            {
                // dbValue exists only for the comparison below and is disposed after each pass.
                // The list receives separate objects from GetRecordData.
                using (UCRSUPA dbValue = new UCRSUPA())
                {
                    dbValue.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            retValue.Add(GetRecordData());
                            break;
                        // Compares SubmissionID only, ignoring case and surrounding whitespace.
                        // For example, stored " ab12 " matches requested "AB12" because both
                        // become "AB12".
                        case 0:
                            if (dbValue.SubmissionID.Trim().ToUpper() != commonObject.SubmissionID.Trim().ToUpper())
                            {
                                databaseValueMatchesRequest = false;
                                // This break leaves only the switch. The loop still runs the
                                // GetNext below before the cleared flag stops it.
                                break;
                            }
                            retValue.Add(GetRecordData());
                            break;
                        // SubmissionID must match. PropertyType must match only when the request's
                        // PropertyType is not blank, so a blank value returns every record for
                        // that SubmissionID.
                        case 1:
                            if (dbValue.SubmissionID.Trim().ToUpper() != commonObject.SubmissionID.Trim().ToUpper())
                            {
                                databaseValueMatchesRequest = false;
                                break;
                            }
                            else if ((dbValue.PropertyType.Trim().ToUpper() != commonObject.PropertyType.Trim().ToUpper())
                                   && (!String.IsNullOrEmpty(commonObject.PropertyType.Trim())))
                            {
                                databaseValueMatchesRequest = false;
                                break;
                            }
                            retValue.Add(GetRecordData());
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Runs after a mismatch too, so after GetList returns, _btrStatus holds the result
                // of that final extra GetNext.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retValue;
        }

        public BtrStatus GetNext(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            // Moves on from the current position along keyNumber. The caller's buffer is still
            // copied into the record before the move.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref UCRSUPA commonObject)
        {
            // With no bookmark set, the method reports NoPosition and leaves commonObject
            // untouched. Only a failed direct read clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            else
            {
                _btrStatus = BtrStatus.NoPosition;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref UCRSUPA commonObject)
        {
            // Step operations take no key. The 0 is passed only to fill the shared helper's
            // parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref UCRSUPA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref UCRSUPA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref UCRSUPA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        private UCRSUPA GetRecordData()
        {
            // Each call returns a new UCRSUPA built from the current record, so list entries are
            // separate objects.
            UCRSUPA newRecord = new UCRSUPA();
            newRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return newRecord;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer goes in first so that key-based operations search for the values
            // the caller set.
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
                // On failure the caller's object is cleared rather than left holding the search
                // key, so a miss can't look like a found record.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        public bool Delete(UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            // A missing record returns false without deleting. The lookup also has to be the
            // operation immediately before DeleteLast.
            if (!Exists(ref commonObject, keyNumber))
            {
                return false;
            }

            // A failed delete also returns false; the status stays in _btrStatus.
            _btrStatus = DeleteLast();
            if (_btrStatus != BtrStatus.Ok)
            {
                return false;
            }

            return true;
        }

        public BtrStatus Insert(ref UCRSUPA commonObject)
        {
            // On success the buffer is read back into the caller's object after the insert. On
            // failure the caller's object is left as it was.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            // Exists will refill or clear commonObject, so the write uses dbValue, which was set
            // from the caller's buffer beforehand.
            UCRSUPA dbValue = new UCRSUPA();
            dbValue.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record that the Exists lookup just reached.
                return (Update(ref dbValue) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref dbValue) == BtrStatus.Ok);
            }
        }

        public BtrStatus SaveAndLockMulti(UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            // After a new record is inserted, it is locked with the multi-record lock.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqual_LockMulti);
        }

        public BtrStatus SaveAndLockSingle(UCRSUPA commonObject, Int16 keyNumber = 0)
        {
            // After a new record is inserted, it is locked with the single-record lock.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqual_LockSingle);
        }

        public BtrStatus Update(ref UCRSUPA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes to the record reached by the preceding read, so a matching read must come
            // just before this call.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Whether Save updates or inserts depends on the _btrStatus left by the previous call. Run
        /// a GetEqual or Exists for the same key immediately before Save.
        /// </summary>
        private BtrStatus Save(UCRSUPA commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means no lock. Any opcode other than the two equal-with-lock ones is
            // rejected.
            if ((lockType != BtrOpCode.None)
               && (lockType != BtrOpCode.GetEqual_LockSingle)
               && (lockType != BtrOpCode.GetEqual_LockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Ok means the last read found the record, so it is rewritten. Any other status means
            // it is inserted instead. The update branch takes no lock.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locks are taken only after a successful insert. BtrOpCode.None takes no
                    // lock.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqual_LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqual_LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        public bool LockMultiRecord(ref UCRSUPA commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so the caller sees the record as it
            // stands after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by another user raises RecordLockedException instead of
            // returning false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }

        public bool LockSingleRecord(ref UCRSUPA commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a lock conflict throws and any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }
    }
}
