/*
 * Reads and writes FI records in a keyed record file that the base class opens. Each operation
 * copies the FI object's tRecBuffer into _datFile.Record.ValueRaw and runs one file call. On
 * success it copies that buffer back, so one object both supplies the key values and receives the
 * found or stored record. Every call also stores its result in the shared _btrStatus field, and
 * Save later reads that field to choose between update and insert. GetList walks forward from a
 * start key and collects consecutive matching records. The lock methods position on a record and
 * lock it, throwing RecordLockedException when RecordWasLocked is set.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class FIDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file itself; OpenFile is the call in this class that does, and it must run
        /// before any record operation.
        /// </summary>
        public FIDALC() {}

        /// <summary>
        /// The constructor's optional parameters come in a different order from OpenFile's (userId
        /// and enableTimestamp before accessMode), so the forwarding call reorders them.
        /// </summary>
        public FIDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                      BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound becomes FileNotFoundException and every other non-success status
            // becomes IOException, so a constructed instance always has a successfully opened
            // file.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(
            string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight fixed integers go unchanged to the base overload. Its status is kept in
            // _btrStatus as well as returned, because Save decides later from that field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                   83,
                                   91,
                                   95,
                                   -1,
                                   102,
                                   110,
                                   114,
                                   -1);

            return _btrStatus;
        }

        /// <summary>
        /// Behaves exactly like Get, including overwriting or clearing commonObject.
        /// </summary>
        public bool Exists(ref FI commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collapses GetEqual's status to a bool. Any failure, not only a missing key, returns
        /// false and clears commonObject.
        /// </summary>
        public bool Get(ref FI commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        #region GETTERS

        public BtrStatus GetEqual(ref FI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref FI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref FI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref FI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref FI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref FI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref FI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1 every record is returned and commonObject may be null. With 0, 1 or 2
        /// the scan starts at the first record whose key is greater than or equal to
        /// commonObject's, and stops at the first one that no longer matches. This relies on
        /// matching records being adjacent in key order.
        /// </summary>
        public List<FI> GetList(FI commonObject, short keyNumber)
        {
            // A keyNumber above 2 is rejected only inside the loop. If the first GetGreaterOrEqual
            // fails, for example on an empty file, an empty list comes back with no exception.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var recordList = new List<FI>();
            // Cleared by the first non-matching record; the scan ends there instead of reading the
            // rest of the file.
            bool userMatches = true; //used to break loop below to make this method FASTER
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // Loads the caller's key values into the record buffer so GetGreaterOrEqual can
                // seek from them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && userMatches)
            {
                using (FI tempCommonObject = new FI())
                {
                    // Copied only so the key fields can be compared; the list receives a separate
                    // object from GetRecordData, and this one is disposed when the block ends.
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            //GetAll
                            recordList.Add(GetRecordData());
                            break;
                        case 0:
                            //GetList (Key(0) => Field Number)
                            if (tempCommonObject.FieldNum.Trim().ToUpper() == commonObject.FieldNum.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                userMatches = false;
                            }
                            break;
                        case 1:
                            //GetList (Key(1) => InterviewedDate)
                            if (
                                tempCommonObject.InterviewedDate.Trim().ToUpper() ==
                                commonObject.InterviewedDate.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                userMatches = false;
                            }
                            break;
                        case 2:
                            //GetList (Non-Unique Key(2) => Troop)
                            if (tempCommonObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (tempCommonObject.Barracks.Trim().ToUpper() !=
                                    commonObject.Barracks.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    userMatches = false;
                                    // This break leaves the switch, not the while loop. The loop
                                    // then ends because userMatches is false.
                                    break;
                                }

                                if (tempCommonObject.InterviewedDate.Trim().ToUpper() !=
                                    commonObject.InterviewedDate.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.InterviewedDate.Trim()))
                                {
                                    userMatches = false;
                                    break;
                                }

                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                userMatches = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    }
                }

                // Advances along the same key the scan started on, so the order in which records
                // are compared matches the seek.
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

        public BtrStatus GetNext(ref FI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref FI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Repositions via the base bookmark and its saved key. When no bookmark is set, no file
        /// call is made, commonObject is left untouched, and BadPositionBlock is returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref FI commonObject)
        {
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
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
                _btrStatus = BtrStatus.BadPositionBlock;

                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step operations ignore keyNumber and move through the file without following any
        /// key.
        /// </summary>
        public BtrStatus StepFirst(ref FI commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref FI commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref FI commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref FI commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the current record buffer so each list entry holds its own copy
        /// of tRecBuffer.
        /// </summary>
        private FI GetRecordData()
        {
            FI tempCommonObject = new FI();
            tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempCommonObject;
        }

        /// <summary>
        /// Central path for all single-record reads. The caller's buffer is copied in first so
        /// keyed operations seek from its key fields. Afterwards the object receives the found
        /// record, or is cleared on any failure.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FI commonObject, short keyNumber = 0)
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
                // An opcode not listed makes no file call, so _btrStatus and the record buffer
                // keep whatever the previous call left.
                default:
                    break;
            }

            if (_btrStatus == BtrStatus.Success)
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

        #region SETTERS

        /// <summary>
        /// Exists writes the stored record into commonObject, or clears it. DeleteLast runs only
        /// after that lookup succeeds; a failed lookup returns false without calling it.
        /// </summary>
        public bool Delete(FI commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Unlike the getters, a failed insert leaves commonObject as the caller gave it instead of
        /// clearing it.
        /// </summary>
        public BtrStatus Insert(ref FI commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(FI commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites the object it is given
            // with the stored record, or clears it when none is found. The lookup uses the copy,
            // so commonObject keeps the caller's values for the write.
            FI tmpCommonObject = new FI();
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref tmpCommonObject, keyNumber))
            {
                return (Update(ref commonObject) == BtrStatus.Success);
            }
            return (Insert(ref commonObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Locks only on the insert path inside Save. When Save updates instead, no lock call is
        /// made.
        /// </summary>
        public BtrStatus SaveAndLockMulti(FI commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiLock);
        }

        public BtrStatus SaveAndLockSingle(FI commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithLock);
        }

        /// <summary>
        /// On failure commonObject keeps the caller's values, as with Insert.
        /// </summary>
        public BtrStatus Update(ref FI commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// lockType BtrOpCode.None means save without locking. Any other value besides the two
        /// lock opcodes throws.
        /// </summary>
        private BtrStatus Save(FI commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Checked before any file call, so an invalid lockType changes neither the record
            // buffer nor _btrStatus.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetEqualWithLock &&
                lockType != BtrOpCode.GetEqualWithMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice rests on the status left by whatever call ran last on this instance.
            // After a successful GetEqual this updates; after a failed lookup, or any other
            // failure, it inserts.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock methods can throw RecordLockedException after the insert has
                    // already succeeded. Their bool result is ignored, so Save returns the
                    // insert's status.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualWithLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualWithMultiLock:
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
        /// The buffer is copied back whatever the status, unlike the getters, which clear the
        /// object on failure. A locked record raises an exception; any other failure only returns
        /// false.
        /// </summary>
        public bool LockMultiRecord(ref FI commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same sequence as LockMultiRecord but calls the base single-record lock: copy in, lock,
        /// copy back, then throw if RecordWasLocked is set.
        /// </summary>
        public bool LockSingleRecord(ref FI commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
