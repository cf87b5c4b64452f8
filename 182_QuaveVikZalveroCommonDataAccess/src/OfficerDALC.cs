/*
 * Reads and writes Officer records in a keyed data file through the inherited _datFile, whose
 * single record buffer every operation shares. Each call copies the caller's tRecBuffer into
 * _datFile.Record.ValueRaw, runs one file operation, then copies the buffer back or clears the
 * caller's object. The status of the last operation stays in _btrStatus, and later calls read it:
 * Save chooses between update and insert from it, so its result depends on the call made just
 * before it. GetList walks one key from a start position and collects records while they match the
 * filter fields. The file must be opened, through the constructor or OpenFile, before any other
 * member runs.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class OfficerDALC : _BaseDALC
    {
        /// <summary>The key numbers of the OFFICER file as this class names them; NonKeyed is no key (-1).</summary>
        private static class BtrKey { public const short NonKeyed = -1, KeyZero = 0, KeyOne = 1, KeyTwo = 2, KeyThree = 3; }

        #region Constructors

        /// <summary>
        /// Opens nothing, so OpenFile must be called before any read or write; until then _datFile
        /// is whatever the base class leaves it.
        /// </summary>
        public OfficerDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and reports failure by exception, unlike OpenFile, which only
        /// returns a status.
        /// </summary>
        public OfficerDALC(string datFileName,
                           string userId = " ",
                           bool enableTimestamp = true,
                           BtrFileMode accessMode = default(BtrFileMode),
                           int cacheTimeout = -1,
                           string systemId = " ")
        {
            // Try the constructor's request to open the file
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The status comes from the OpenFile call just above; only NoError leaves a usable
            // object behind.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception type carrying the path, so callers can
                    // tell it apart from other open failures.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    // Every other failure status is put into the message text, so the cause can
                    // still be read from the exception.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                                    _btrStatus + "'");
            }
        }

        #endregion

        #region Open Request

        /// <summary>
        /// Open a specific ".Dat" file.
        /// </summary>
        /// <param name="datFileName">Btrieve file name (.Dat file) to open.</param>
        /// <param name="accessMode">Accelerated = required, Normal = optional.</param>
        /// <param name="cacheTimeout">Cache timeout in milliseconds.  Only used in "Accelerated" mode.</param>
        /// <param name="enableTimestamp">Enable writing of pc timestamp.</param>
        /// <param name="userId">Origin Station/User ID (0 to 15 characters).</param>
        /// <param name="systemId">System ID.  Used when writing to RTE_Transaction (3 to 10 characters).</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = default(BtrFileMode),
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {

            // The caller's arguments and eight fixed integers go unchanged to the base overload.
            // Keeping the result in _btrStatus matters, because Save reads it on the next call.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  36, 44, 
                                  48, -1,
                                  55, 63,
                                  67, -1);
            return _btrStatus;
        }

        #endregion

        #region Public Interface of Class

        /// <summary>
        /// Same as Get, so it has side effects: on success commonObject holds the stored record,
        /// and on failure it is cleared.
        /// </summary>
        public bool Exists(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            // Any status other than NoError gives false, including errors that are not a missing
            // record, so callers can't tell the cases apart here.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            // The key value is taken from the fields already set in commonObject's buffer, so fill
            // those fields before calling.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Like the other positioning reads, this copies commonObject into the buffer first and
        /// replaces or clears it afterwards.
        /// </summary>
        public BtrStatus GetFirst(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1, returns every record in key 0 order and ignores commonObject. With 0
        /// to 3, starts at the first record whose key is greater than or equal to commonObject's
        /// key fields and keeps records while the leading field matches and any non-blank filter
        /// fields match. Example: key 1 with OfficerID "K7" and other filters blank returns each
        /// record with OfficerID "K7", read along key 1.
        /// </summary>
        public List<Officer> GetList(Officer commonObject, Int16 keyNumber)
        {
            // Only values below -1 are rejected here; values above 3 reach the default case in the
            // loop, and only if the first positioning succeeds.
            if ( keyNumber < BtrKey.NonKeyed )
                throw new ArgumentOutOfRangeException("keyNumber");

            var returnValue = new List<Officer>();
            var recordMatch = true;

            // The non-keyed path never reads commonObject, so null is accepted only for keyNumber
            // -1.
            if ( keyNumber == BtrKey.NonKeyed )
                _btrStatus = _datFile.GetFirst(BtrKey.KeyZero);
            else
            {
                if ( commonObject == null )
                    throw new ArgumentNullException("commonObject");

                // The start position is the key built from commonObject's current buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            
            // The loop stops at the first failing status, such as the end of the key, or once a
            // record fails to match.
            while ( _btrStatus == BtrStatus.NoError && recordMatch )
            {
                // This temporary copy is used only for the comparisons and is disposed at the end
                // of each pass.
                using ( var record = new Officer { tRecBuffer = _datFile.Record.ValueRaw } )
                {
                    switch ( keyNumber )
                    {
                        case BtrKey.NonKeyed:
                            {
                                // GetRecordData builds a separate Officer for the list, so list
                                // entries outlive the disposed comparison copy.
                                Officer outOfList = GetRecordData();
                                returnValue.Add(outOfList);
                                break;
                            }
                        case BtrKey.KeyZero:
                            // For key 0, CaseNum must match after trimming and upper-casing.
                            // CaseType, OfficerType and OfficerTypeRankingNumber are compared only
                            // when the caller left them non-blank. Any mismatch ends the whole
                            // scan instead of skipping the record. Example: with CaseType "X",
                            // records X, Y, X under one CaseNum return only the first X.
                            if (record.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                if (record.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    recordMatch = false;
                                    // This break leaves only the switch; the while test then sees
                                    // recordMatch false and stops.
                                    break;
                                }
                                if (record.OfficerType.Trim().ToUpper() != commonObject.OfficerType.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OfficerType.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                if (record.OfficerTypeRankingNumber.Trim().ToUpper() != commonObject.OfficerTypeRankingNumber.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OfficerTypeRankingNumber.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                {
                                    // The record passed every filter. The break exits the switch
                                    // before the recordMatch = false below, so the scan goes on.
                                    Officer outOfList = GetRecordData();
                                    returnValue.Add(outOfList);
                                    break;
                                }
                            }
                            // Reached only when the leading field differs, meaning the scan has
                            // run past the matching records for this key.
                            recordMatch = false;
                            break;
                        case BtrKey.KeyOne:
                            // Key 1 leads with OfficerID and filters on OfficerType and
                            // OfficerTypeRankingNumber, with the same blank-means-any and
                            // stop-on-mismatch rules.
                            if (record.OfficerID.Trim().ToUpper() == commonObject.OfficerID.Trim().ToUpper())
                            {
                                if (record.OfficerType.Trim().ToUpper() != commonObject.OfficerType.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OfficerType.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                if (record.OfficerTypeRankingNumber.Trim().ToUpper() != commonObject.OfficerTypeRankingNumber.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OfficerTypeRankingNumber.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                {
                                    Officer outOfList = GetRecordData();
                                    returnValue.Add(outOfList);
                                    break;
                                }
                            }
                            recordMatch = false;
                            break;
                        case BtrKey.KeyTwo:
                            // Key 2 leads with CaseNum like key 0 but filters on OfficerID instead
                            // of OfficerTypeRankingNumber.
                            if (record.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                if (record.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                if (record.OfficerType.Trim().ToUpper() != commonObject.OfficerType.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OfficerType.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                if (record.OfficerID.Trim().ToUpper() != commonObject.OfficerID.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OfficerID.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                {
                                    Officer outOfList = GetRecordData();
                                    returnValue.Add(outOfList);
                                    break;
                                }
                            }
                            recordMatch = false;
                            break;
                        case BtrKey.KeyThree:
                            // Key 3 leads with OfficerID like key 1 and also filters on CaseType.
                            if (record.OfficerID.Trim().ToUpper() == commonObject.OfficerID.Trim().ToUpper())
                            {
                                if (record.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                if (record.OfficerType.Trim().ToUpper() != commonObject.OfficerType.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OfficerType.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                if (record.OfficerTypeRankingNumber.Trim().ToUpper() != commonObject.OfficerTypeRankingNumber.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OfficerTypeRankingNumber.Trim()))
                                {
                                    recordMatch = false;
                                    break;
                                }
                                {
                                    Officer outOfList = GetRecordData();
                                    returnValue.Add(outOfList);
                                    break;
                                }
                            }
                            recordMatch = false;
                            break;
                        default:
                            // Thrown from inside the loop, so a key above 3 whose first
                            // positioning fails returns an empty list instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // Advances along the key used to position; the non-keyed scan walks key 0.
                if ( keyNumber == BtrKey.NonKeyed )
                    _btrStatus = _datFile.GetNext(BtrKey.KeyZero);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            // Empty when the file has no records, the first positioning fails or the first record
            // doesn't match.
            return returnValue;
        }

        public BtrStatus GetNext(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the address and key the base class saved as its bookmark, filling or
        /// clearing commonObject like the other reads.
        /// </summary>
        public BtrStatus GoToBookMark(ref Officer commonObject)
        {
            if ( _datFile.BookmarkIsSet )
            {
                // GetDirect fetches by the saved record address instead of by key value, so
                // commonObject's key fields are not used.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if ( _btrStatus == BtrStatus.NoError )
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            // Without a bookmark, commonObject is left untouched. The failure status is still
            // stored, so a following Save will insert.
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// The Step operations take no key; the helper's default key 0 is passed but the step calls
        /// don't use it.
        /// </summary>
        public BtrStatus StepFirst(ref Officer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Officer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Officer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Officer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// Wraps whatever record is in the shared buffer right now, so call it only right after a
        /// successful read.
        /// </summary>
        private Officer GetRecordData()
        {
            var record = new Officer();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Shared by all positioning reads: load the buffer, run the chosen operation on keyNumber,
        /// then copy the result back or clear the object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            // Loading the buffer first lets key-based operations find their search value in
            // commonObject's fields.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Only the thirteen read and step codes are handled, and the public methods pass
            // nothing else.
            switch ( operation )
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
            // On failure the object is cleared, so the caller never keeps the previous record's
            // data after a miss.
            if ( _btrStatus == BtrStatus.NoError )
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }

        #endregion

        #region Write, Delete

        /// <summary>
        /// Finds the record by keyNumber through Exists, which also reloads or clears the caller's
        /// object, then deletes it.
        /// </summary>
        public bool Delete(Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            if ( Exists(ref commonObject, keyNumber) )
            {
                // DeleteLast runs right after the successful lookup, with no other file call in
                // between.
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.NoError;
            }
            return false;
        }

        /// <summary>
        /// Insert a new record.  Ignore the cache.
        /// </summary>
        /// <param name="commonObject">Data buffer to be inserted.</param>
        /// <returns>First byte of "buf" is the status code of the btrieve operation.</returns>
        public BtrStatus Insert(ref Officer commonObject)
        {
            // The caller's whole buffer is the new record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On success the buffer is copied back so the caller sees the record as written. On
            // failure the object is left as it was, unlike a failed read.
            if ( _btrStatus == BtrStatus.NoError )
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Updates when a record with the same key exists, otherwise inserts, always writing the
        /// caller's data.
        /// </summary>
        public bool InsertOrUpdate(Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            // A copy is taken first because Exists overwrites commonObject with the stored record,
            // or clears it. Writing tempData keeps the caller's values. Example: changing
            // OfficerType on an existing key updates the stored record with the new type.
            var tempData = new Officer();
            tempData.tRecBuffer = commonObject.tRecBuffer;
            if ( Exists(ref commonObject, keyNumber) )
                return (Update(ref tempData) == BtrStatus.NoError);
            return (Insert(ref tempData) == BtrStatus.NoError);
        }

        /// <summary>
        /// Save changes to the record.
        /// Supports the following lock mode : SingleLock,MultiLock
        /// <remarks>The record (and as a side effect, the file) remains in a locked state after the save.</remarks> 
        /// </summary>
        /// <param name="commonObject">Data buffer to be saved.</param>
        /// <returns>First byte of "buf" is the status code of the btrieve operation.</returns>
        public BtrStatus SaveAndLockMulti(Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            // Passes the multi-record lock code on to Save.
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock_400);
        }

        /// <summary>
        /// Save changes to the record.
        /// Supports the following lock mode : SingleLock,MultiLock
        /// <remarks>The record (and as a side effect, the file) remains in a locked state after the save.</remarks> 
        /// </summary>
        /// <param name="commonObject">Data buffer to be saved.</param>
        /// <returns>First byte of "buf" is the status code of the btrieve operation.</returns>
        public BtrStatus SaveAndLockSingle(Officer commonObject, Int16 keyNumber = BtrKey.KeyZero)
        {
            // Passes the single-record lock code on to Save.
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock_200);
        }

        /// <summary>
        /// Update the record.  Ignore the cache.
        /// </summary>
        /// <param name="commonObject">Data buffer to be updated.</param>
        /// <returns>First byte of "buf" is the status code of the btrieve operation.</returns>
        public BtrStatus Update(ref Officer commonObject)
        {
            // Writes over the record at the current position, so a successful read of that record
            // must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(BtrKey.NonKeyed);
            if ( _btrStatus == BtrStatus.NoError )
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Uses _btrStatus from the previous call on this instance: NoError means update, anything
        /// else means insert. Example: after a successful GetEqual it updates; after a failed one
        /// it inserts and then locks.
        /// </summary>
        private BtrStatus Save(Officer commonObject, Int16 keyNumber = BtrKey.KeyZero, BtrOpCode lockType = BtrOpCode.Undefined_NONE)
        {

            // Only no lock, single lock and multi lock are accepted; other codes throw before
            // anything is written.
            if ( lockType != BtrOpCode.Undefined_NONE && lockType != BtrOpCode.SingleNoWaitLock_200
                 && lockType != BtrOpCode.MultiNoWaitLock_400 )
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Are we editing an existing record?
            if ( _btrStatus == BtrStatus.NoError )
                _btrStatus = _datFile.UpdateRecord(BtrKey.NonKeyed);
            else
            {
                // We must be writing a new record.
                _btrStatus = _datFile.InsertRecord();

                // Write successful, so now lock the record, if needed.
                if ( _btrStatus == BtrStatus.NoError )
                {
                    // Locks are taken only after a successful insert. The update path and
                    // Undefined_NONE take no lock here.
                    switch ( lockType )
                    {
                        case BtrOpCode.SingleNoWaitLock_200:
                            // The lock result replaces _btrStatus, so Save returns the lock's
                            // status, and a locked record raises RecordLockedException from here.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNoWaitLock_400:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Get exclusive, multi-record access and locking based on a given key; i.e., locks more than one record.
        /// </summary>
        /// <param name="commonObject">Record data as a buffer.</param>
        /// <param name="keyNumber">Key number to use as the basis for multi-record locking.</param>
        /// <returns></returns>
        public Boolean LockMultiRecord(ref Officer commonObject, Int16 keyNumber)
        {
            // The record is copied back whatever the lock's outcome, so commonObject holds
            // whatever the lock call left in the buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record already locked elsewhere raises an exception instead of returning false.
            if ( RecordWasLocked )
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Get exclusive, single-record access and locking; i.e., locks the record at the current location.
        /// <para>This does not update the record.  This mode simply prevents other stations/clients from changing the record.
        /// After saving, this record is left locked.</para>
        /// </summary>
        /// <returns></returns>
        public Boolean LockSingleRecord(ref Officer commonObject, Int16 keyNumber)
        {
            // Same pattern as LockMultiRecord: load the buffer, lock, then copy the buffer back
            // whatever the result.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As with LockMultiRecord, a record in use elsewhere raises RecordLockedException; any
            // other failure returns false.
            if ( RecordWasLocked )
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion

    }
}
