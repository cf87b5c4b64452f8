using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AlarmboxDALC : _BaseDALC
    {
        /// <summary>
        /// Constructor for all Data Accesss Layer Classes
        /// </summary>
        public AlarmboxDALC()
            : base()
        { }

        /// <summary>
        /// Opens the file at once and throws if it cannot. The parameterless constructor opens
        /// nothing, so OpenFile must be called before any other member.
        /// </summary>
        public AlarmboxDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
            )
        {
            // Any status other than Ok ends construction with an exception. A missing file gives
            // FileNotFoundException with the file name, and every other status gives IOException
            // with the status in the message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(
                        "Unable to open file '" + datFileName + "'.  LastStatus = '"
                        + _btrStatus.ToString() + "'"
                        );
            }
        }

        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
            )
        {
            // The result is also kept in _btrStatus, which Save later reads to choose between
            // update and insert.
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                171,
                179,
                183,
                -1,
                190,
                198,
                202,
                -1
                );

            return _btrStatus;
        }

        public bool Exists(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            // Same as Get. commonObject is overwritten with the found record or cleared on a miss,
            // and that object is the caller's own instance.
            return (Get(ref commonObject, keyNumber));
        }

        public bool Get(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Gets a record in the database for the keyNumber and specific field(s)
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key and return object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Status of the get operation</returns>
        public BtrStatus GetEqual(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a record in the database for the GetFirst
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key and return object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Status of the get operation</returns>
        public BtrStatus GetFirst(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specific alarmbox record based on GetGreater
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key and return object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Status of the get operation</returns>
        public BtrStatus GetGreater(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the alarmbox record based on GetGreaterOrEqual
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key and return object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Status of the get operation</returns>
        public BtrStatus GetGreaterOrEqual(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the alarmbox record based on GetLast 
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key and return object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Status of the get operation</returns>
        public BtrStatus GetLast(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specific alarmbox record based on GetLess
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key and return object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Status of the get operation</returns>
        public BtrStatus GetLess(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specific alarmbox record based on GetLessOrEqual
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key and return object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Status of the get operation</returns>
        public BtrStatus GetLessOrEqual(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets all alarmboxes by keyNumber.  Null commonObject can be passed for -1 keyNumber.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<Alarmbox> GetList(Alarmbox commonObject, short keyNumber)
        {
            // Key numbers below -1 are rejected up front. -1 lists the whole file and 0 lists by
            // box number, but any other key is rejected only inside the loop, so a key with no
            // record at or past the search value returns an empty list instead of throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Alarmbox> alarmboxList = new List<Alarmbox>();

            bool recordFoundForKeyValue = true;

            // With -1, commonObject is never read, so null is allowed; every other key needs it as
            // the search value.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Starts at the first record whose key is at or past the caller's key fields, so a
                // box number with no record still finds a neighbour, which the loop then turns
                // away.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The scan stops on the first non-Ok status, such as end of file, or on the first
            // record whose box number differs. Matches must therefore sit together in key 0 order.
            while (_btrStatus == BtrStatus.Ok && recordFoundForKeyValue)
            {
                using (Alarmbox tempAlarmbox = new Alarmbox())
                {
                    tempAlarmbox.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            alarmboxList.Add(GetRecordData());
                            break;
                        case 0:
                            // Box numbers are compared trimmed and in upper case, so " ab1 "
                            // matches "AB1" even if the key itself is compared differently.
                            if (tempAlarmbox.BoxNum.Trim().ToUpper() == commonObject.BoxNum.Trim().ToUpper())
                            {
                                alarmboxList.Add(GetRecordData());
                            }
                            else
                            {
                                recordFoundForKeyValue = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The next call has the same form as the one that started the scan: GetNext()
                // without a key after GetFirst(), and GetNext(keyNumber) after a keyed search.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return alarmboxList;
        }

        /// <summary>
        /// Gets the alarmbox record based on GetNext
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key and return object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Status of the get operation</returns>
        public BtrStatus GetNext(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specific alarmbox record based on GetPrevious
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key and return object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Status of the get operation</returns>
        public BtrStatus GetPrevious(
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GoToBookMark
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(
            ref Alarmbox commonObject
            )
        {
            // If no bookmark is set, the status becomes BookmarkNotFound and commonObject is left
            // untouched. Only a GetDirect attempt fills or clears it.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the record saved in the bookmark by its stored key. On success the
                // caller's object gets that record, otherwise it is cleared.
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

            _btrStatus = BtrStatus.BookmarkNotFound;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first alarmbox record based on StepFirst
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - return object</param>
        /// <returns>Status of the step operation</returns>
        public BtrStatus StepFirst(
            ref Alarmbox commonObject
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last alarmbox record based on StepLast
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - return object</param>
        /// <returns>Status of the step operation</returns>
        public BtrStatus StepLast(
            ref Alarmbox commonObject
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next alarmbox record based on StepNext
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - return object</param>
        /// <returns>Status of the step operation</returns>
        public BtrStatus StepNext(
            ref Alarmbox commonObject
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous alarmbox record based on StepPrevious
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - return object</param>
        /// <returns>Status of the step operation</returns>
        public BtrStatus StepPrevious(
            ref Alarmbox commonObject
            )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private Alarmbox GetRecordData()
        {
            Alarmbox tempAlarmbox = new Alarmbox();
            tempAlarmbox.tRecBuffer = _datFile.Record.ValueRaw;
            return tempAlarmbox;
        }

        private BtrStatus ExecuteBtrieveGetOperation(
            BtrOpCode operation,
            ref Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            // The caller's buffer is loaded first so its key fields act as the search value for
            // the keyed operations. The Step operations ignore it and the keyNumber.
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
            // On success the caller's object holds the record found. On any other status it is
            // cleared, so key values set before a miss are lost.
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

        /// <summary>
        /// Deletes a record in the database for the keyNumber and recordId
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - contains key to delete</param>
        /// <param name="keyNumber"></param>
        /// <returns>True for delete success</returns>
        public bool Delete(
            Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            bool ok = false;
            // Returns false both when no record matches the key and when the delete fails.
            // _btrStatus tells the two apart only in the second case.
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete follows the successful Exists directly, so the record just read is
                // the one removed.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    ok = true;
                }
            }
            return ok;
        }

        /// <summary>
        /// Insert a new Alarmbox record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Insert(
            ref Alarmbox commonObject
            )
        {
            // The caller's object is copied back only on Ok. After a failed insert it keeps the
            // values it was passed.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record in the database for the keyNumber
        /// </summary>
        /// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Alarmbox - to insert or update</param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(
            Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            // The caller's values are read into tempAlarmbox before Exists, because Exists
            // replaces the caller's record on a hit and clears it on a miss.
            Alarmbox tempAlarmbox = new Alarmbox();
            tempAlarmbox.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Runs right after the successful Exists, so the record just read is the one
                // updated.
                return (Update(ref tempAlarmbox) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tempAlarmbox) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Inserts or Updates the Alarmbox instance.  Locks the record/file after insert for additional update.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(
            Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(
            Alarmbox commonObject,
            short keyNumber = 0
            )
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(
            ref Alarmbox commonObject
            )
        {
            // The caller's object is copied back only on Ok, as in Insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(
            Alarmbox commonObject,
            short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.None
            )
        {
            // Only None, LockSingle and LockMulti are valid. Anything else throws before the
            // record buffer is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle
                && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Insert or update depends on the status left by the previous operation on this
            // instance, such as OpenFile or a get. Read the record first, or an earlier Ok status
            // leads to an update of whatever record is current.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // A lock is taken only after a successful insert. The update path never locks, and
                // lockType None skips locking.
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            // If the lock call finds the record in use it throws
                            // RecordLockedException, even though the insert has already succeeded.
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
        /// Locks the Alarmbox instance record for multi record (multi client update)
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockMultiRecord(
            ref Alarmbox commonObject,
            short keyNumber
            )
        {
            // The buffer is copied back whatever the status, so the caller's object holds what the
            // lock call left in the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user throws RecordLockedException. Any other failure
            // returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.", "", "", 0
                    );
            }
            return (_btrStatus == BtrStatus.Ok);
        }

        public bool LockSingleRecord(
            ref Alarmbox commonObject,
            short keyNumber
            )
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Reports a held record and any other failure the same way as LockMultiRecord.
            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.", "", "", 0
                    );
            }
            return (_btrStatus == BtrStatus.Ok);
        }
    }
}
