using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// One instance wraps one open file. Every call shares its record buffer, its file position and
    /// _btrStatus, so the result of one call can change what the next call does.
    /// </summary>
    public class PayAttCDDALC : _BaseDALC
    {
        /// <summary>   The class constructor. </summary>
        public PayAttCDDALC() { }

        /// <summary>   The class constructor. </summary>
        /// 
        /// <param name="datFileName">      The dat file name. </param>
        /// <param name="userId">           (Optional) Identifier for the user. </param>
        /// <param name="enableTimestamp">  (Optional) Whether timestamps are enabled. </param>
        /// <param name="accessMode">       (Optional) The access mode. </param>
        /// <param name="cacheTimeout">     (Optional) The cache timeout. </param>
        /// <param name="systemId">         (Optional) Identifier for the system. </param>
        public PayAttCDDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Any open status other than NoError throws, so a constructed instance always has the
            // file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The status is put into the message because only FileNotFound has its own
                    // exception type.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }



        /// <summary>   Opens the given file. </summary>
        /// 
        /// <param name="datFileName">      The dat file name. </param>
        /// <param name="accessMode">       (Optional) The access mode. </param>
        /// <param name="cacheTimeout">     (Optional) The cache timeout. </param>
        /// <param name="userId">           (Optional) Identifier for the user. </param>
        /// <param name="systemId">         (Optional) Identifier for the system. </param>
        /// 
        /// <returns>   The file. </returns>

        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                15, 23, 27, -1, 34, 42, 46, -1);
            return _btrStatus;
        }

        /// <summary>   Gets an equal. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   True if record existed or was found, false otherwise. </returns>
        public bool Exists(ref PayAttCD commonObject, short keyNumber = 0)
        {
            // Same as Get: on a miss the caller's object is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>   Gets an equal. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   True if record was found, false otherwise. </returns>

        public bool Get(ref PayAttCD commonObject, short keyNumber = 0)
        {
            // Any failure status, not only a missing record, gives false. The caller's object is
            // then cleared.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>   Gets an equal. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   The equal. </returns>
        public BtrStatus GetEqual(ref PayAttCD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>   Gets the first. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   The first. </returns>

        public BtrStatus GetFirst(ref PayAttCD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>   Gets the greater. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   The greater. </returns>
        public BtrStatus GetGreater(ref PayAttCD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>   Gets the greater or equal. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   The greater or equal. </returns>

        public BtrStatus GetGreaterOrEqual(ref PayAttCD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>   Gets the last. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   The last. </returns>
        public BtrStatus GetLast(ref PayAttCD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>   Gets a less. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   The less. </returns>
        public BtrStatus GetLess(ref PayAttCD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>   Gets the less or equal. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   The less or equal. </returns>
        public BtrStatus GetLessOrEqual(ref PayAttCD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>   Gets the list. </summary>
        /// 
        /// <exception cref="ArgumentOutOfRangeException">  Thrown when a value is out of range. </exception>
        /// <exception cref="ArgumentNullException">        Thrown when one or more required arguments are
        /// null. </exception>
        /// <exception cref="ArgumentException">            Thrown when one or more arguments have
        /// unsupported or illegal values. </exception>
        /// 
        /// <param name="commonObject"> The common object. </param>
        /// <param name="keyNumber">    Number of keys. </param>
        /// 
        /// <returns>   The list. </returns>
        public List<PayAttCD> GetList(PayAttCD commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber"); //Illegal specified key number
            var list = new List<PayAttCD>();
            var exit = true;
            // Key -1 lists every record in key 0 order with no filtering, and commonObject may be
            // null. Any other key needs commonObject and starts at the first record whose key is
            // greater than or equal to its values.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                // The caller's key values are loaded into the record buffer so that
                // GetGreaterOrEqual has a key to position from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any status other than NoError ends the loop, so a read error returns the records
            // gathered so far rather than throwing.
            while (_btrStatus == BtrStatus.NoError)
            {
                // recData exists only to test the filter; list entries are built separately from
                // the file buffer.
                using (var recData = new PayAttCD())
                {
                    recData.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            // Text is compared after Trim and ToUpper, so case and surrounding
                            // blanks are ignored. AttendCode is always compared, which means a
                            // blank AttendCode only matches blank codes. PayCode and ID narrow the
                            // match only when they are non-blank in commonObject.
                            if (recData.AttendCode.Trim().ToUpper() != commonObject.AttendCode.Trim().ToUpper())
                                exit = false;
                            else if (recData.PayCode.Trim().ToUpper() != commonObject.PayCode.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.PayCode.Trim()))
                                exit = false;
                            else if (recData.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.ID.Trim()))
                                exit = false;
                            else
                                list.Add(GetRecordData());
                            break;
                        case 1:
                            // Key 1 filters on AttendCode alone.
                            if (recData.AttendCode.Trim().ToUpper() != commonObject.AttendCode.Trim().ToUpper())
                                exit = false;
                            else
                                list.Add(GetRecordData());
                            break;
                        case 2:
                            // Key 2 filters on AttendCode and, when it is non-blank, on ID.
                            if (recData.AttendCode.Trim().ToUpper() != commonObject.AttendCode.Trim().ToUpper())
                                exit = false;
                            else if (recData.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.ID.Trim()))
                                exit = false;
                            else
                                list.Add(GetRecordData());
                            break;
                        // Key numbers above 2 are only rejected once a record has been read. If
                        // the starting lookup finds nothing, the empty list is returned without an
                        // exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"); //Unsupported specified key number
                    }
                }
                // GetNext runs before the exit test, so a mismatch still moves the file position
                // one record further before the loop ends.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
                // The scan stops at the first record that fails the filter. Only the unbroken run
                // of matches from the starting position is returned, and a matching record that
                // sorts after a non-matching one is never reached.
                if (_btrStatus != BtrStatus.NoError || !exit)
                    break;
            }
            return list;
        }

        /// <summary>   Gets the next. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   The next. </returns>

        public BtrStatus GetNext(ref PayAttCD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>   Gets the previous. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   The previous. </returns>
        public BtrStatus GetPrevious(ref PayAttCD commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>   Go to book mark. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>

        public BtrStatus GoToBookMark(ref PayAttCD commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark stores its own key number, so later GetNext and GetPrevious calls
                // follow that key. With no bookmark set, NoRecordFound is returned and the
                // caller's object is left unchanged.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
                _btrStatus = BtrStatus.NoRecordFound;
            return _btrStatus;
        }

        /// <summary>   Step first. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>

        public BtrStatus StepFirst(ref PayAttCD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>   Step last. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>

        public BtrStatus StepLast(ref PayAttCD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>   Step next. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>

        public BtrStatus StepNext(ref PayAttCD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>   Step previous. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>

        public BtrStatus StepPrevious(ref PayAttCD commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>   Gets record data. </summary>
        /// 
        /// <returns>   The record data. </returns>
        private PayAttCD GetRecordData()
        {
            var newItem = new PayAttCD();
            newItem.tRecBuffer = _datFile.Record.ValueRaw;
            return newItem;
        }

        /// <summary>   Executes the btrieve get operation. </summary>
        /// 
        /// <param name="operation">    The operation. </param>
        /// <param name="commonObject"> [out] The common object. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>
        /// 
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PayAttCD commonObject, short keyNumber = 0)
        {
            // Keyed reads take their key values from the record buffer, so the caller's object is
            // copied in first. The Step operations ignore keyNumber.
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
            // On failure the caller's object is cleared rather than left holding its old contents,
            // so a failed read never looks like a hit.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }

        /// <summary>   Deletes the given commonObject. </summary>
        /// 
        /// <param name="commonObject"> The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   True if it succeeds, false if it fails. </returns>

        public bool Delete(PayAttCD commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast removes the record last read, here the one Exists found, so nothing
                // may use the file between these two calls. On a hit, the caller's object is
                // overwritten with the stored record; on a miss it is cleared.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>   Inserts. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>
        public BtrStatus Insert(ref PayAttCD commonObject)
        {
            // On failure the caller's object is left as it was; on success it takes the buffer as
            // stored.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>   Inserts the update. </summary>
        /// 
        /// <param name="commonObject"> The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   True if it succeeds, false if it fails. </returns>

        public bool InsertOrUpdate(PayAttCD commonObject, short keyNumber = 0)
        {
            // The copy must be taken before Exists, because Exists overwrites the caller's buffer
            // with the stored record or clears it on a miss. The copy keeps the values to be
            // written. The caller's object ends up holding the stored or cleared data, not what
            // was written.
            var tempObject = new PayAttCD { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
                return Update(ref tempObject) == BtrStatus.NoError;

            return Insert(ref tempObject) == BtrStatus.NoError;
        }

        /// <summary>   Saves and lock multi. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>

        public BtrStatus SaveAndLockMulti(PayAttCD commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrieveMultiLock);
        }

        /// <summary>   Saves and lock single. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>

        public BtrStatus SaveAndLockSingle(PayAttCD commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrieveLock);
        }

        /// <summary>   Updates the given commonObject. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>

        public new BtrStatus Update(ref PayAttCD commonObject)
        {
            // UpdateRecord writes over the record currently positioned, so this must follow a
            // successful get of that record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }
        /// <summary>   Saves. </summary>
        /// 
        /// <param name="commonObject"> [out] The common object. </param>
        /// <param name="keyNumber">    (Optional) Number of keys. </param>
        /// <param name="lockType">     (Optional) Type of the lock. </param>
        /// 
        /// <returns>   A BtrStatus. </returns>
        private BtrStatus Save(PayAttCD commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.None)
        {
            // Only the default of -1 (no lock), BtrieveLock and BtrieveMultiLock are accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.BtrieveLock 
                    && lockType != BtrOpCode.BtrieveMultiLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this saves by update or by insert depends only on the status left by the
            // previous call on this instance, not on a lookup. After a successful get it updates
            // the positioned record. After a failed get, or any other error, it inserts.
            if (_btrStatus == BtrStatus.NoError)
                _btrStatus = _datFile.UpdateRecord(-1);
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // The lock is taken only after an insert, never after an update. The lock call
                // overwrites _btrStatus, so Save then returns the lock's status rather than the
                // insert's. It may also throw RecordLockedException.
                if (_btrStatus == BtrStatus.NoError)
                    switch (lockType)
                    {
                        case BtrOpCode.BtrieveLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.BtrieveMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
            }
            return _btrStatus;
        }

        /// <summary>   Locks the multi record. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    Number of keys. </param>
        /// 
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool LockMultiRecord(ref PayAttCD commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status. A lock conflict is raised as
            // RecordLockedException before any bool is returned, so false means some other
            // failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>   Locks the single record. </summary>
        /// 
        /// <param name="commonObject"> [in,out] The common object. </param>
        /// <param name="keyNumber">    Number of keys. </param>
        /// 
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool LockSingleRecord(ref PayAttCD commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // The lock conflict is reported by exception here, just as in LockMultiRecord; false
            // is returned only for other statuses.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.NoError;
        }
    }
}
