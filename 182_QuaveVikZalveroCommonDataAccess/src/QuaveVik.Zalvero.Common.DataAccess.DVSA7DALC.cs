/*
 * Reads and writes DVSA7 records in a keyed data file by moving each record's raw buffer between
 * the caller's object (tRecBuffer) and the file's current record (_datFile.Record.ValueRaw) around
 * every file call. Most reads go through ExecuteBtrieveGetOperation, which loads the caller's
 * buffer as the search key, runs the chosen operation, then copies the found record back or clears
 * the object. The status of the last call is kept in _btrStatus, and later calls depend on it.
 * Delete and InsertOrUpdate rely on the position Exists leaves, and Save picks update or insert
 * from whatever status the previous call left. GetList walks one key path, collecting records
 * until the compared key field changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{

	/// <summary>
	/// Declares no fields of its own; all state is the base class's _datFile and _btrStatus, so
	/// every call changes what the next one sees.
	/// </summary>
	public class DVSA7DALC : _BaseDALC
	{

        #region Constructors and Destructors

        /// <summary>
        /// Opens no file, so OpenFile has to be called before any record method is used.
        /// </summary>
        public DVSA7DALC()
        {
        }


        public DVSA7DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Turns the open status into exceptions. FileNotFound becomes FileNotFoundException,
            // and any other non-success status becomes IOException carrying the status text, so a
            // constructed instance always has an open file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }


        #endregion

        #region Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed integers are passed through unchanged to the base overload. The result is
            // stored in _btrStatus as well as returned, so Save right after opening sees it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 83, 91, 95, -1, 102, 110, 114, -1);
            return _btrStatus;
        }


        /// <summary>
        /// Same as Get. On a hit it overwrites commonObject with the stored record, on a miss it
        /// clears it, and it leaves the file positioned on the match for Delete and InsertOrUpdate.
        /// </summary>
        public bool Exists(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }


        public bool Get(ref DVSA7 commonObject, short keyNumber = 0)
        {
            // Every status other than Success gives false, so "not found" and file errors look the
            // same to the caller.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }


        public BtrStatus GetEqual(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetFirst(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreater(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreaterOrEqual(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetLast(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        public BtrStatus GetLess(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        public BtrStatus GetLessOrEqual(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// keyNumber -1 scans the whole file in key 0 order, and commonObject may then be null.
        /// Otherwise commonObject's buffer is the start key, and records are collected only while
        /// the compared field equals the caller's, trimmed and case-insensitive. For example, key 1
        /// with DVSANumber "ab " collects "AB" records and stops at the first "AC".
        /// </summary>
        public List<DVSA7> GetList(DVSA7 commonObject, short keyNumber)
        {
            // Only values below -1 are rejected here. Keys above 3 throw only inside the loop, so
            // when no record is found at or after the start key, an empty list is returned without
            // error.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<DVSA7> commonList = new List<DVSA7>();
            bool ok = true;
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.Success && ok == true)
            {
                // This object only decodes the current buffer for the comparison and is disposed
                // each pass. GetRecordData builds the separate copy that goes into the list.
                using (DVSA7 tempCommonObject = new DVSA7())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
						{
							commonList.Add(GetRecordData());
						}	
                  
                        break;
                        case 0:
                        if (tempCommonObject.DVSAProtectiveOrderID.Trim().ToUpper() == commonObject.DVSAProtectiveOrderID.Trim().ToUpper())
                        {
                            commonList.Add(GetRecordData());
                        }
                        else
                            ok = false;
                        break;
                        
                        case 1:
                        if (tempCommonObject.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                        {
                            commonList.Add(GetRecordData());
                        }
                        else
                            ok = false;
                        break;
                        
                        case 2:
                        if (tempCommonObject.ProtectionOrderNumber.Trim().ToUpper() == commonObject.ProtectionOrderNumber.Trim().ToUpper())
                        {
                            commonList.Add(GetRecordData());
                        }
                        else
                            ok = false;
                        break;
                        
                        // Matches on DVSANumber, and also on ProtectionOrderNumber when the
                        // caller's value is not blank, so a blank order number acts as a wildcard.
                        // A mismatch on either field ends the whole scan, not just this record.
                        case 3:
                        if (tempCommonObject.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                        {
                            if (tempCommonObject.ProtectionOrderNumber.Trim().ToUpper() != commonObject.ProtectionOrderNumber.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.ProtectionOrderNumber.Trim()))
                            {
                                ok = false;
                                // This break leaves only the switch; ok being false is what stops
                                // the while loop.
                                break;
                            }
                            commonList.Add(GetRecordData());
                        }
                        else
                            ok = false;
                        break;
                        
                        default:
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    } //switch
                } // DVSA7 tempCommonObject

                // Advances along the same key used for positioning, with -1 mapped to key 0 as at
                // the start.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }
            return commonList;
        }


        public BtrStatus GetNext(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        public BtrStatus GetPrevious(ref DVSA7 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Reads the record at the saved bookmark and copies it in, or clears the object on
        /// failure. With no bookmark set it reports DatFileNotOpen and leaves commonObject
        /// unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref DVSA7 commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
                _btrStatus = BtrStatus.DatFileNotOpen;

            return _btrStatus;
        }


        /// <summary>
        /// Step operations take no key; ExecuteBtrieveGetOperation's keyNumber defaults to 0 and is
        /// ignored by these branches.
        /// </summary>
        public BtrStatus StepFirst(ref DVSA7 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        public BtrStatus StepLast(ref DVSA7 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        public BtrStatus StepNext(ref DVSA7 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        public BtrStatus StepPrevious(ref DVSA7 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        /// Builds a fresh object from the current file record, so list entries never share an
        /// instance.
        /// </summary>
        private DVSA7 GetRecordData()
        {
            DVSA7 commonObject = new DVSA7();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }


        /// <summary>
        /// The caller's buffer is written to the file record first because it is the search key for
        /// the Get operations. On failure tClearRec wipes the object, so after a miss it cannot be
        /// reused as the key. An opcode not listed leaves _btrStatus from the previous call, and
        /// the copy-or-clear step then acts on that old status.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA7 commonObject, short keyNumber = 0)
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
                default:
                    break;
            }

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }


        /// <summary>
        /// Exists overwrites or clears the caller's object and positions the file on the match, and
        /// DeleteLast relies on that position. False is returned both when no record matches and
        /// when the delete itself fails.
        /// </summary>
        public bool Delete(DVSA7 commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                    return true;
                return false;
            }
            return false;
        }


        /// <summary>
        /// On failure the object keeps its own data, unlike the get operations, which clear it. On
        /// success the buffer is read back from the file record.
        /// </summary>
        public BtrStatus Insert(ref DVSA7 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }


        /// <summary>
        /// The buffer is copied first because Exists replaces commonObject with the stored record
        /// or clears it. The copy keeps the caller's new values for the Update or Insert that
        /// follows. The caller's object ends up holding the old stored record or an empty one.
        /// </summary>
        public bool InsertOrUpdate(DVSA7 commonObject, short keyNumber = 0)
        {
            DVSA7 tempCommonObject = new DVSA7();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref tempCommonObject) == BtrStatus.Success);
            
            return (Insert(ref tempCommonObject) == BtrStatus.Success);
        }


        public BtrStatus SaveAndLockMulti(DVSA7 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLockRecord);
        }


        public BtrStatus SaveAndLockSingle(DVSA7 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLockRecord);
        }


        /// <summary>
        /// Writes to the record the file is currently positioned on, so a successful get or lock
        /// has to come first.
        /// </summary>
        public BtrStatus Update(ref DVSA7 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }


        /// <summary>
        /// Does no lookup of its own; it decides from the status left by the previous call. After a
        /// successful GetEqual it updates that record; after a miss it inserts. Locking happens
        /// only after a successful insert, never after an update. In that case the lock call resets
        /// _btrStatus, so the lock's status is what gets returned.
        /// </summary>
        private BtrStatus Save(DVSA7 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, SingleLockRecord and MultiLockRecord are valid; any other opcode throws
            // before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLockRecord && lockType != BtrOpCode.MultiLockRecord)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
                _btrStatus = _datFile.UpdateRecord(-1);
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        
                        case BtrOpCode.MultiLockRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    } // switch
                }
            }
            return _btrStatus;
        }


        /// <summary>
        /// The buffer is copied back even when the lock fails, so the object reflects whatever the
        /// file record holds after the call.
        /// </summary>
        public bool LockMultiRecord(ref DVSA7 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false.
            // False then means only some other non-success status.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Success;
        }


        /// <summary>
        /// Same flow as LockMultiRecord but requests a single-record lock. RecordWasLocked again
        /// throws rather than returning false.
        /// </summary>
        public bool LockSingleRecord(ref DVSA7 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Success;
        }

        #endregion
	} //class
} //namespace
