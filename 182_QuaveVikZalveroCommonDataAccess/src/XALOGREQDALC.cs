/*
 * Wraps one Btrieve data file of XALOGREQ records and moves each record between the file's shared
 * record buffer and the object's tRecBuffer. Single-record reads go through
 * ExecuteBtrieveGetOperation, which loads the caller's buffer as the search key, runs the keyed or
 * step operation, and then copies the found record back or clears the object. The last status is
 * kept in the inherited _btrStatus field. Several methods depend on that field and on the file
 * position left by the previous call: Delete and InsertOrUpdate read with GetEqual before deleting
 * or updating, and Save picks update or insert from whatever status the prior operation left.
 * GetList scans forward from a key and collects the leading run of records whose key fields match
 * the search object, with blank trailing fields acting as wildcards.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    
    /// <summary>
    /// Methods return a BtrStatus or a bool derived from one, and also keep the latest outcome in
    /// the inherited _btrStatus field.
    /// </summary>
    public class XALOGREQDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public XALOGREQDALC()
        {
        }


        /// <summary>
        ///     Constructor for XALOGREQDALC.
        /// </summary>
        /// <param name="datFileName">The full path to the Btrieve data file (.dat) to which this object should be bound.</param>
        /// <param name="userId">The identifier of the MDC user accessing the resource. This will automatically be padded or truncated
        ///     to the correct length.</param>
        /// <param name="enableTimestamp">Indicates whether to automatically generate timestamp when records are inserted/updated.</param>
        /// <param name="systemId">
        ///     The system identifier of the MDC system running on which this method is executed. This
        ///     will automatically be padded or truncated to the correct length.
        /// </param>
        /// <param name="cacheTimeout">The number of minutes that a cached resource should be stored. Use -1 for permanent caching.
        ///     Use 0 to disable caching completely.</param>
        /// <param name="accessMode">Open in ReadOnly or ReadWrite mode.</param>
        public XALOGREQDALC(string datFileName, string userId = " ",
            bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile records its outcome in _btrStatus, so the switch below reads that field
            // rather than a return value; only a NoError status lets construction finish.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                // A bad path gets the more specific FileNotFoundException with the path attached;
                // every other failing status becomes an IOException whose message carries the
                // status name.
                case BtrStatus.InvalidFilename:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                    
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                   _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region General Methods

        /// <summary>
        /// Passes the fixed values 191, 199 and six -1 arguments to the base OpenFile overload
        /// along with the caller's settings. The status is both stored and returned, so code built
        /// with the parameterless constructor can open a file later and check the result.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",  string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                             191,
                             199,
                             -1,
                             -1,
                             -1,
                             -1,
                             -1,
                             -1);


            return _btrStatus;
        }

        /// <summary>
        /// Same as Get. On a hit, the object's buffer is replaced by the stored record and the file
        /// is positioned on it; on a miss, the object is cleared. Callers that need their original
        /// values must keep them elsewhere first, as InsertOrUpdate does.
        /// </summary>
        public bool Exists(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collapses the status to a bool, so any failing status, not only a missing key, reads as
        /// false.
        /// </summary>
        public bool Get(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Each keyed get hands the object's buffer to ExecuteBtrieveGetOperation as the search
        /// key. It gets back the found record in the same object, or a cleared object on failure.
        /// </summary>
        public BtrStatus GetEqual(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the leading run of records that match commonObject on keyNumber's fields, or all
        /// records when keyNumber is -1. An empty list comes back when the first read fails. In
        /// that case a keyNumber above 5 raises no exception, because the switch is never reached.
        /// </summary>
        public List<XALOGREQ> GetList(XALOGREQ commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed and means a full scan. commonObject may be
            // null only in that mode, since the null check sits in the keyed branch.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException(nameof(keyNumber));
            }

            List<XALOGREQ> retVal = new List<XALOGREQ>();
            // Set false by the first record that fails a comparison. The loop then reads one more
            // record and stops at the top of the next pass.
            bool tIsMatch = true;

            if (keyNumber == -1)
            {
                // A full scan walks key 0 from its first entry, so records come back in key 0
                // order.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException(nameof(commonObject));
                }

                // The search values become the key buffer. GetGreaterOrEqual then places the
                // cursor on the first record whose key is at or after them, so matching records
                // follow one another from there.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError)
            {
                if(!tIsMatch)
                {
                    break;
                }

                // tItem only holds the current record for the field comparisons. The records added
                // to the result are separate objects built by GetRecordData.
                using(XALOGREQ tItem = new XALOGREQ())
                {
                    tItem.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            {
                                XALOGREQ tRecordData = GetRecordData();
                                retVal.Add(tRecordData);
                            }
                            break;



                        // The first key field must match after trimming and upper-casing; each
                        // later field is compared only when the search value is not blank. For
                        // example, RequestingORI 'abc' with XACorrID and XACorrSeq blank keeps
                        // every record whose RequestingORI is 'ABC', and the first record with a
                        // different ORI ends the scan.
                        case 0:                               /* RequestingORI+XACorrID+XACorrSeq */

                            if (tItem.RequestingORI.Trim().ToUpper() != commonObject.RequestingORI.Trim().ToUpper())
                            {
                                tIsMatch = false;
                                break;
                            }
                            else
                            {
                                if (tItem.XACorrID.Trim().ToUpper() != commonObject.XACorrID.Trim().ToUpper() &&
                                            !string.IsNullOrEmpty(commonObject.XACorrID.Trim()))
                                {
                                    // A mismatch on a later field also ends the whole scan rather
                                    // than skipping this record, because tIsMatch is what stops
                                    // the loop.
                                    tIsMatch = false;
                                }
                                else
                                {
                                    if (tItem.XACorrSeq.Trim().ToUpper() != commonObject.XACorrSeq.Trim().ToUpper() &&
                                            !string.IsNullOrEmpty(commonObject.XACorrSeq.Trim()))
                                    {
                                        tIsMatch = false;
                                    }
                                    else
                                    {
                                        {
                                            XALOGREQ tRecordData = GetRecordData();
                                            retVal.Add(tRecordData);
                                        }
                                    }
                                }
                            }
                            break;

                        // Same pattern, with OfficerID and then XAMsgType as the optional fields
                        // after the required RequestingORI.
                        case 1:                      /* RequestingORI+OfficerID+XAMsgType */

                            if (tItem.RequestingORI.Trim().ToUpper() != commonObject.RequestingORI.Trim().ToUpper())
                            {
                                tIsMatch = false;
                                break;
                            }
                            else
                            {
                                if (tItem.OfficerID.Trim().ToUpper() != commonObject.OfficerID.Trim().ToUpper() && 
                                        !string.IsNullOrEmpty(commonObject.OfficerID.Trim()))
                                {
                                    tIsMatch = false;
                                }
                                else
                                {
                                    if (tItem.XAMsgType.Trim().ToUpper() != commonObject.XAMsgType.Trim().ToUpper() && 
                                            !string.IsNullOrEmpty(commonObject.XAMsgType.Trim()))
                                    {
                                        tIsMatch = false;
                                    }
                                    else
                                    {
                                        {
                                            XALOGREQ tRecordData = GetRecordData();
                                            retVal.Add(tRecordData);
                                        }
                                    }
                                }
                            }
                            break;

                        // CaseNum must match; a blank CaseType in the search object matches any
                        // stored type.
                        case 2:                 /* CaseNum+CaseType */

                            if (tItem.CaseNum.Trim().ToUpper() != commonObject.CaseNum.Trim().ToUpper())
                            {
                                tIsMatch = false;
                                break;
                            }
                            else
                            {
                                if (tItem.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && 
                                            !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    tIsMatch = false;
                                }
                                else
                                {
                                    {
                                        XALOGREQ tRecordData = GetRecordData();
                                        retVal.Add(tRecordData);
                                    }
                                }
                            }
                            break;

                        // Single-field key with no blank wildcard: the SSN must match after
                        // trimming and upper-casing, so a blank search SSN only matches blank
                        // stored SSNs.
                        case 3:                     /* SSN */

                            if (tItem.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper())
                            {
                                tIsMatch = false;
                                break;
                            }
                            else
                            {
                                {
                                    XALOGREQ tRecordData = GetRecordData();
                                    retVal.Add(tRecordData);
                                }
                            }
                            break;

                        // LastName is required; FirstName and then DOB narrow the result only when
                        // they are given.
                        case 4:                 /* LN+FN+DOB */

                            if (tItem.LastName.Trim().ToUpper() != commonObject.LastName.Trim().ToUpper())
                            {
                                tIsMatch = false;
                                break;
                            }
                            else
                            {
                                if (tItem.FirstName.Trim().ToUpper() != commonObject.FirstName.Trim().ToUpper() && 
                                            !string.IsNullOrEmpty(commonObject.FirstName.Trim()))
                                {
                                    tIsMatch = false;
                                }
                                else
                                {
                                    if (tItem.DOB.Trim().ToUpper() != commonObject.DOB.Trim().ToUpper() && 
                                            !string.IsNullOrEmpty(commonObject.DOB.Trim()))
                                    {
                                        tIsMatch = false;
                                    }
                                    else
                                    {
                                        {
                                            XALOGREQ tRecordData = GetRecordData();
                                            retVal.Add(tRecordData);
                                        }
                                    }
                                }
                            }
                            break;

                        // CreatedDate is required, while CreatedTime and CreatedSec are optional.
                        // For example, a search with only CreatedDate set collects every record
                        // under that date until a different date is read.
                        case 5:                  /* CreatedDate+CreatedTime+CreatedSec */

                            if (tItem.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper())
                            {
                                tIsMatch = false;
                                break;
                            }
                            else
                            {
                                if (tItem.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && 
                                            !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    tIsMatch = false;
                                }
                                else
                                {
                                    if (tItem.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() && 
                                                !string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
                                    {
                                        tIsMatch = false;
                                    }
                                    else
                                    {
                                        {
                                            XALOGREQ tRecordData = GetRecordData();
                                            retVal.Add(tRecordData);
                                        }
                                    }
                                }
                            }
                            break;

                        default:
                            // Keys above 5 are rejected here, which happens only after the first
                            // record was read successfully.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances along the same key used to position the scan (key 0 in full-scan mode),
                // so the loop sees records in key order until a read fails, such as at the end of
                // the file.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return retVal;
        }

        public BtrStatus GetNext(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref XALOGREQ commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Re-reads the bookmarked record using the key stored with it. Without a bookmark it
        /// returns InvalidOperationPosition and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref XALOGREQ commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidOperationPosition;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The step reads take no key number; ExecuteBtrieveGetOperation is called with its default
        /// key, which the step branches do not use.
        /// </summary>
        public BtrStatus StepFirst(ref XALOGREQ commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvStepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref XALOGREQ commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvStepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref XALOGREQ commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvStepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref XALOGREQ commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrvStepPrevious, ref commonObject);
        }
        #endregion



        #region Get Helpers

        /// <summary>
        /// Reads and loads the current physical record into a common object and returns it.
        /// </summary>
        /// <returns>The record data.</returns>
        private XALOGREQ GetRecordData()
        {
            // Builds a new object from the file's current record buffer, so each list entry has
            // its own object rather than sharing tItem.
            XALOGREQ commonObject = new XALOGREQ();
            {

                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;

                return commonObject;
            }
        }

        /// <summary>
        /// Fetch a record from the database based on the type of get operation.
        /// </summary>
        /// <param name="operation">The type of Btrieve operation to perform that will fetch a record.</param>
        /// <param name="commonObject">The common object that will hold the key values to fetch the record.</param>
        /// <param name="keyNumber">The key to fetch the database record. For step <see cref="BtrOpCode" /> operations
        ///     this value is discarded.</param>
        /// <returns>The resulting status of the get operation.</returns>
        BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref XALOGREQ commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first makes its key fields the search value for the
            // keyed gets.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation code outside these cases runs nothing and leaves _btrStatus at the
            // value from the previous call, which then decides the copy-back below.
            switch (operation)
            {
                case BtrOpCode.BtrvGetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.BtrvGetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.BtrvGetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.BtrvGetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.BtrvGetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.BtrvGetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.BtrvGetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.BtrvGetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.BtrvGetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.BtrvStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.BtrvStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.BtrvStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.BtrvStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On success the found record overwrites the caller's buffer. On a failed read the
            // object is cleared, so the search values do not look like a fetched record.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// Exists reads the record with GetEqual first, and DeleteLast is called only after that
        /// read succeeds. A false result covers both a missing record and a failing delete.
        /// </summary>
        public bool Delete(XALOGREQ commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                return ((_btrStatus == BtrStatus.NoError) ? true : false);
            }
            else
                return false;
        }



        /// <summary>
        /// Writes the object's buffer as a new record. On success the file's record buffer after
        /// the insert is copied back; on failure the object keeps what the caller gave.
        /// </summary>
        public BtrStatus Insert(ref XALOGREQ commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Returns true only when the chosen update or insert reports NoError.
        /// </summary>
        public bool InsertOrUpdate(XALOGREQ commonObject, short keyNumber = 0)
        {
            //This local copy of the passed in object will hold the matching record that exists in the DAT file.
            XALOGREQ tLocalRecord = new XALOGREQ();

            //Copy the buffer of the passed in commonObject to our local copy.
            tLocalRecord.tRecBuffer = commonObject.tRecBuffer;

            // tLocalRecord receives the caller's buffer before Exists runs, because Exists
            // rewrites commonObject with the stored record or clears it. Update then writes the
            // caller's values over the record GetEqual just positioned on, and on a miss Insert
            // adds them.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tLocalRecord) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tLocalRecord) == BtrStatus.NoError);
            }
        }


        #endregion

        #region Locking Methods

        /// <summary>
        /// Saves and then takes a multiple-record no-wait lock, but only when the save inserted a
        /// record; see Save.
        /// </summary>
        public BtrStatus SaveAndLockMulti(XALOGREQ commonObject, short keyNumber = 0)
        {
            return ((Save(commonObject, keyNumber, BtrOpCode.BtrvMultiNoWaitLock)));
        }

        public BtrStatus SaveAndLockSingle(XALOGREQ commonObject, short keyNumber = 0)
        {
            return ((Save(commonObject, keyNumber, BtrOpCode.BtrvSingleNoWaitLock)));
        }

        /// <summary>
        /// Rewrites the record made current by an earlier read on this file, so a successful get of
        /// the same record must come first. The buffer is copied back only on success.
        /// </summary>
        public BtrStatus Update(ref XALOGREQ commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// keyNumber is used only for the lock; the save itself ignores it.
        /// </summary>
        private BtrStatus Save(XALOGREQ commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.BtrvNone)
        {
            // Only no lock, single no-wait and multi no-wait are accepted.
            if (lockType != BtrOpCode.BtrvNone && lockType != BtrOpCode.BtrvSingleNoWaitLock &&
                lockType != BtrOpCode.BtrvMultiNoWaitLock)
                throw new ArgumentOutOfRangeException(nameof(lockType));

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
    
            // No read is done here; the choice rests on the status left by whichever operation ran
            // last on this object. A preceding successful get leads to an update of that record,
            // while a failed or absent one leads to an insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);    
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking follows only a successful insert; the update path returns without
                    // locking. A lock that sets RecordWasLocked throws out of Save; otherwise
                    // _btrStatus holds the lock's status, which Save returns.
                    switch (lockType)
                    {
                        case BtrOpCode.BtrvSingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.BtrvMultiNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return (_btrStatus);
        }

        /// <summary>
        /// Puts the object's buffer in the file record as the key and requests a multi-record lock
        /// on keyNumber. It then copies the buffer back whatever the status.
        /// </summary>
        public bool LockMultiRecord(ref XALOGREQ commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is an inherited check; when it is set, an exception replaces the
            // bool result.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Same steps as LockMultiRecord, but asks for a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref XALOGREQ commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
    }
}
