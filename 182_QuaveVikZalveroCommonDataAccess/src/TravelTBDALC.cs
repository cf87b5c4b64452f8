/*
 * Reads and writes TravelTB records in a DAT file through the inherited _datFile handle, and
 * records the outcome of each call in the inherited _btrStatus field. Callers first open the file,
 * either through the parameterised constructor or by calling OpenFile, and then use positioned
 * reads, the GetList scan, writes and locks. Every positioned read copies the caller's record
 * buffer into _datFile.Record and runs one file operation. It then copies the resulting record
 * back into the caller's object, or clears that object on failure. Every call overwrites
 * _btrStatus, and Save decides between update and insert from whatever status the previous call
 * left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class TravelTBDALC : _BaseDALC
    {
        #region "Constructors"

        /// <summary>
        /// Leaves the file unopened, so OpenFile must be called before any record method.
        /// </summary>
        public TravelTBDALC()
        {
        }
        
        public TravelTBDALC(string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // Opening failures are turned into exceptions here rather than returned. A missing
            // file raises FileNotFoundException, and any other non-NoError status raises
            // IOException with that status in the message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus != BtrStatus.NoError)
            {
                switch (_btrStatus)
                {
                    case BtrStatus.FileNotFound:
                        throw (new FileNotFoundException("Could not find DAT file.", datFileName));

                    default:
                        throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                               _btrStatus.ToString() +
                                               "'"));
                }
            }
        }

        #endregion

        #region "File Handling"

        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // Forwards to the inherited overload, adding this record type's fixed integer
            // arguments, and keeps the resulting status in _btrStatus as well as returning it.
            _btrStatus = OpenFile(datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                34,
                42,
                46,
                -1,
                53,
                61,
                65,
                -1);

            return _btrStatus;
        }

        #endregion

        #region "Record Handling"

        public Boolean Exists(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            // Identical to Get, so on success commonObject is overwritten with the stored record,
            // and on failure it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        public Boolean Get(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            // All positioned reads funnel through ExecuteBtrieveGetOperation and use key 0 unless
            // told otherwise.
            return (ExecuteBtrieveGetOperation(BtrOpCode.EqualKey, ref commonObject, keyNumber) );
        }

        public BtrStatus GetFirst(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.FirstKey, ref commonObject, keyNumber) );
        }

        public BtrStatus GetGreater(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GreaterKey, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreaterOrEqual(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqualKey, ref commonObject, keyNumber));
        }

        public BtrStatus GetLast(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.LastKey, ref commonObject, keyNumber));
        }

        public BtrStatus GetLess(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.LessKey, ref commonObject, keyNumber));
        }

        public BtrStatus GetLessOrEqual(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqualKey, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Collects consecutive records that share the caller's key value on the chosen key. A
        /// keyNumber of -1 returns every record in key 0 order without filtering, and in that case
        /// commonObject may be null. Values below -1 are rejected before any read.
        /// </summary>
        public List<TravelTB> GetList(TravelTB commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var results = new List<TravelTB>();
            var moreRows = true;

            if (keyNumber == -1)
            {
                // This path ignores commonObject entirely and starts from the first record on key
                // 0.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record at or after the caller's key values; the loop then
                // walks forward until a key field stops matching.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If this first read fails, the loop never runs and an empty list is returned; a
            // keyNumber above 2 is then not reported either.
            while (_btrStatus == BtrStatus.NoError && moreRows)
            {
                // rowData exists only to compare fields and is disposed each pass. The stored
                // results are separate objects built by GetRecordData.
                using (var rowData = new TravelTB())
                {
                    rowData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());
                            break;


                        case 0: //Jur
                            // Comparisons trim and upper-case both sides, so "ab " matches "AB".
                            if (rowData.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {
                                // A blank CourtCode in commonObject lists every record for the
                                // jurisdiction. A non-blank one stops at the first record with a
                                // different court code, for example caller "X1" against a row with
                                // "Y2". Only the switch is left by the break, so that row is not
                                // added and moreRows ends the loop.
                                if (rowData.CourtCode.Trim().ToUpper() != commonObject.CourtCode.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.CourtCode.Trim()))
                                    {
                                        moreRows = false;
                                        break;
                                    }
                                }

                                results.Add(GetRecordData());
                            }
                            else
                            {
                                moreRows = false;
                            }
                            break;

                        case 1: //CourtCode
                            if (rowData.CourtCode.Trim().ToUpper() == commonObject.CourtCode.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                moreRows = false;
                            }
                            break;

                        case 2: //ModifiedDate
                            if (rowData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                moreRows = false;
                            }
                            break;

                        default:
                            // Thrown while iterating, so it only happens once the first read has
                            // succeeded.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber + "]");
                    }
                }

                // Advances on the same key the scan started with, and on key 0 for the unfiltered
                // case.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return results;
        }

        public BtrStatus GetNext(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        public BtrStatus GetPrevious(ref TravelTB commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        public BtrStatus GoToBookMark(ref TravelTB commonObject)
        {
            // Without a bookmark, commonObject is left untouched and the status becomes
            // InvalidRecordAddress.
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
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref TravelTB commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }

        public BtrStatus StepLast(ref TravelTB commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        public BtrStatus StepNext(ref TravelTB commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        public BtrStatus StepPrevious(ref TravelTB commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

        /// <summary>
        /// Builds a fresh object from the buffer just read, so each list entry holds its own record
        /// rather than sharing one object.
        /// </summary>
        private TravelTB GetRecordData()
        {
            var rowData = new TravelTB();
            rowData.tRecBuffer = _datFile.Record.ValueRaw;
            return rowData;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
            ref TravelTB commonObject,
            Int16 keyNumber = 0)
        {
            // Loading the caller's buffer first is what gives the key-based operations their
            // search values. The Step operations ignore both that buffer and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here leaves _btrStatus unchanged, and the copy-back or clear
            // below then acts on that stale status.
            switch (operation)
            {
                case BtrOpCode.EqualKey:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.FirstKey:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GreaterKey:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GreaterOrEqualKey:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.LastKey:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.LessKey:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.LessOrEqualKey:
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

            // On success, the caller sees the record that was read; on any failure, the caller's
            // record is cleared, so its search values are lost.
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

        public Boolean Delete(TravelTB commonObject, Int16 keyNumber = 0)
        {
            // DeleteLast runs only after the equal-key lookup succeeds; otherwise false is
            // returned without touching the file.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.NoError;
            }
            return false;
        }

        public BtrStatus Insert(ref TravelTB commonObject)
        {
            // Unlike the reads, a failed insert leaves the caller's buffer as it was.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public Boolean InsertOrUpdate(TravelTB commonObject, Int16 keyNumber = 0)
        {
            // The copy is taken before Exists, because that lookup overwrites or clears
            // commonObject. The write therefore uses the caller's original data, while
            // commonObject ends up holding what the lookup left behind.
            var tempData = new TravelTB {tRecBuffer = commonObject.tRecBuffer};

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempData) == BtrStatus.NoError;
            }
            return Insert(ref tempData) == BtrStatus.NoError;
        }

        public BtrStatus SaveAndLockMulti(TravelTB commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateMultiRecordLock);
        }

        public BtrStatus SaveAndLockSingle(TravelTB commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateSingleRecordLock);
        }

        public BtrStatus Update(ref TravelTB commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On success, the caller receives the buffer as it stands after the update.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(TravelTB commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Accepts only the two lock opcodes or a value whose integer is -1. Anything else
            // throws before the file is touched.
            if (((int)lockType != -1) && ((int)lockType != (int)BtrOpCode.CreateSingleRecordLock) && ((int)lockType != (int)BtrOpCode.CreateMultiRecordLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No lookup is made here: the branch is chosen by _btrStatus from the previous call on
            // this instance. After a successful read or lock it updates, and otherwise it inserts.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only a newly inserted record is locked; the update path returns without
                    // locking.
                    switch (lockType)
                    {
                        case BtrOpCode.CreateSingleRecordLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateMultiRecordLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region "Locking"

        public bool LockMultiRecord(ref TravelTB commonObject, Int16 keyNumber)
        {
            // The buffer is copied back whatever the status, so the caller sees what the lock call
            // left in the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A locked record is reported by throwing RecordLockedException rather than by
            // returning false. Any other failure returns false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.NoError);
        }
        
        public bool LockSingleRecord(ref TravelTB commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same flow as LockMultiRecord, using the single-record lock.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion
    }
}
