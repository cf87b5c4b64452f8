/*
 * Reads and writes RacePass records in a Btrieve-style data file. Every keyed or step read copies
 * the caller's record buffer into the file record and runs one file operation. On success it
 * copies the record back into the object, and on failure it clears the object. The status of the
 * last operation is kept in the shared _btrStatus field and returned; Save decides between update
 * and insert from whatever status the previous call left there. GetList walks a key range into a
 * list. The lock methods throw RecordLockedException when RecordWasLocked is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class RacePassDALC : _BaseDALC
    {
        /// <summary>
        /// Holds the single-space default for userId and systemId and the empty strings passed to
        /// RecordLockedException.
        /// </summary>
        private static class StringLiterals { internal const string Space = " ", Empty = ""; }
        /// <summary>
        /// Opens nothing, so OpenFile has to be called before any read or write.
        /// </summary>
        public RacePassDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than NoError into an exception, so a
        /// constructed instance always starts with a successfully opened file.
        /// </summary>
        public RacePassDALC(string datFileName, string userId = StringLiterals.Space, bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = StringLiterals.Space)
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound becomes FileNotFoundException; every other failing status becomes
            // IOException with the status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Passes fixed positions of the created and modified date, time and id fields to the base
        /// OpenFile; these must match the RacePass record layout.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = StringLiterals.Space, string systemId = StringLiterals.Space)
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  createdDatePosition: 29,
                                  createdTimePosition: 37,
                                  createdIdPosition: 41,
                                  createdInSystemPosition: -1,
                                  modifiedDatePosition: 48,
                                  modifiedTimePosition: 56,
                                  modifiedIdPosition: 60
                                 );

            // Storing the status as well as returning it matters because Save reads _btrStatus
            // later.
            return _btrStatus;
        }


        /// <summary>
        /// Same as Get, including the side effect: commonObject is filled with the found record or
        /// cleared, and the file is positioned on that record.
        /// </summary>
        public bool Exists(ref RacePass commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref RacePass commonObject, short keyNumber = 0)
        {
            // Any other status, such as not found or an I/O error, yields false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref RacePass commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref RacePass commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref RacePass commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref RacePass commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref RacePass commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref RacePass commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref RacePass commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// keyNumber -1 returns every record starting from the first record on key 0, and
        /// commonObject is not read. keyNumber 0 returns the run of records matching commonObject's
        /// CaseNum and Seq. Any other key fails with ArgumentException once a record is found, and
        /// returns an empty list otherwise.
        /// </summary>
        public List<RacePass> GetList(RacePass commonObject, short keyNumber)
        {
            // Values below -1 are rejected before any file access.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var recordList = new List<RacePass>();
            bool tContinue = true;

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

                // The search key comes from commonObject's buffer, so the scan starts at the first
                // record whose key is greater than or equal to it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError && tContinue)
            {
                // Used only to compare the current record; the object added to the list is built
                // separately by GetRecordData.
                using (var tCommonObject = new RacePass())
                {
                    tCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        //All records
                        case -1:
                            {
                                recordList.Add(GetRecordData());
                                break;
                            }

                            //Records starting with CaseNum and Seq.  Continues while they match; an empty Seq matches any.
                        case 0:
                            // Comparison ignores case and surrounding spaces, so "ab " matches
                            // "AB". The first mismatch ends the scan, which relies on records
                            // arriving in key order.
                            if (
                                tCommonObject.CaseNum.ToUpper().Trim() == commonObject.CaseNum.ToUpper().Trim()
                                )
                            {
                                // A Seq that is empty or only spaces matches every Seq, e.g.
                                // CaseNum "A1" with Seq "" returns every A1 record; otherwise the
                                // first differing Seq stops the scan.
                                if (tCommonObject.Seq.ToUpper().Trim() == commonObject.Seq.ToUpper().Trim() || String.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    recordList.Add(GetRecordData());
                                }
                                else
                                {
                                    tContinue = false;
                                }
                            }
                            else
                            {
                                tContinue = false;
                            }
                            break;

                            //Invalid Key number specified
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The parameterless GetNext continues the scan begun by GetFirst(0). The loop ends
                // on the first status other than NoError, such as the end of the file, and that
                // status stays in _btrStatus.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recordList;
        }

        public BtrStatus GetNext(ref RacePass commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref RacePass commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the saved bookmark using the key saved with it. Without a bookmark
        /// it reports InvalidPositionBlock and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref RacePass commonObject)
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
                _btrStatus = BtrStatus.InvalidPositionBlock;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number.
        /// </summary>
        public BtrStatus StepFirst(ref RacePass commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref RacePass commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref RacePass commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref RacePass commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        /// Builds a new RacePass from the current file record for each list entry.
        /// </summary>
        private RacePass GetRecordData()
        {
            var commonObject = new RacePass();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }


        /// <summary>
        /// The buffer is loaded first because the keyed operations take their key values from the
        /// record buffer.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RacePass commonObject, short keyNumber = 0)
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

            // A failed read clears the object, so a GetEqual that misses also wipes the key the
            // caller searched with.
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
        /// Exists positions the file on the matching record, and DeleteLast then removes that
        /// record. Returns false when no match is found or when the delete fails.
        /// </summary>
        public bool Delete(RacePass commonObject, short keyNumber = 0)
        {
            var tBoolResult = false;

            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    tBoolResult = true;
                }
            }

            return tBoolResult;
        }

        /// <summary>
        /// On success the buffer is copied back, so values set by the file layer reach the caller;
        /// on failure the object keeps its data.
        /// </summary>
        public BtrStatus Insert(ref RacePass commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The copy is taken before Exists because Exists overwrites or clears commonObject; the
        /// copy keeps the caller's values for the write. Update relies on the position Exists set.
        /// </summary>
        public bool InsertOrUpdate(RacePass commonObject, short keyNumber = 0)
        {
            bool returnValue;

            var tCommonObject = new RacePass();
            tCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                returnValue = Update(ref tCommonObject) == BtrStatus.NoError;
            }
            else
            {
                returnValue = Insert(ref tCommonObject) == BtrStatus.NoError;
            }

            return returnValue;
        }

        /// <summary>
        /// Locking in Save happens only when it inserts a new record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(RacePass commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrieveLockMulti);
        }

        public BtrStatus SaveAndLockSingle(RacePass commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrieveLockSingle);
        }


        public BtrStatus Update(ref RacePass commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// Performs no read of its own. If the previous operation left NoError it updates the
        /// current record, otherwise it inserts. For example, after an Exists that returned false,
        /// the status is not NoError, so Save inserts and then locks.
        /// </summary>
        private BtrStatus Save(RacePass commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only a value whose integer is -1 or one of the two lock codes passes.
            if ((int)lockType != -1 && (int)lockType != (int)BtrOpCode.BtrieveLockSingle && (int)lockType != (int)BtrOpCode.BtrieveLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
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
                    // After a successful insert the lock call overwrites _btrStatus, so the
                    // returned status is the lock result.
                    switch (lockType)
                    {
                        case BtrOpCode.BtrieveLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.BtrieveLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record matching keyNumber and copies the buffer back whatever the status.
        /// Throws when RecordWasLocked, otherwise returns true only on NoError.
        /// </summary>
        public bool LockMultiRecord(ref RacePass commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", StringLiterals.Empty, StringLiterals.Empty, 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, using a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref RacePass commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", StringLiterals.Empty, StringLiterals.Empty, 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }
    }
}
