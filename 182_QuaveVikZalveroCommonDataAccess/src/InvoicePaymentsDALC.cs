  /*
   * Reads and writes invoice payment records in a DAT file through the base class's _datFile
   * handle and _btrStatus field. Most operations copy the object's raw buffer tRecBuffer into
   * _datFile.Record, run one file operation and store the result in _btrStatus. After a read, the
   * record is copied back into the object on success, or the object is cleared on failure. Because
   * _btrStatus and the file position carry over between calls, order matters: Delete and
   * InsertOrUpdate call Exists first, and Save chooses between update and insert from whatever
   * status the previous call left. GetList walks one key in order and collects records until the
   * first one that does not match.
   */
  using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every public operation leaves its outcome in _btrStatus as well as in its return value, so
    /// later calls on the same instance see it.
    /// </summary>
    public class InvoicePaymentsDALC : _BaseDALC
    {
        #region CTORs
        /// <summary>
        /// Opens no file, so OpenFile must run before any read or write.
        /// </summary>
        public InvoicePaymentsDALC() { }

        /// <summary>
        /// Opens the file at once and turns any status other than Okay into an exception, so a
        /// constructed instance has an open file.
        /// </summary>
        public InvoicePaymentsDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;
                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception carrying the file name; every other
                    // failing status falls to the IOException below, which includes the status
                    // text.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion CTORs

        #region General Functions
        /// <summary>
        /// Open access to the file with all options specified.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes the caller's options, plus a fixed list of numbers, to the base overload, and
            // keeps the status in _btrStatus as well as returning it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 98, 106, 110, -1, 117, 125, 129, -1);
            return _btrStatus;
        }
        #endregion General Functions

        #region GetFunctions

        /// <summary>
        /// Returns whether or not this commonObject exists in the database.
        /// </summary>
        public bool Exists(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            // Changes commonObject: on a match its buffer holds the stored record, otherwise it is
            // cleared, so a caller that needs its own values must copy them first.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the specified commonObject from the database.
        /// </summary>
        public bool Get(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            // Any status other than Okay, including not found, gives false; the exact status stays
            // readable in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
        }

        /// <summary>
        /// The fields that make up key keyNumber in commonObject form the search value, and the
        /// object is replaced by the record found.
        /// </summary>
        public BtrStatus GetEqual(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subGetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subGetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subGetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subGetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subGetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subGetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subGetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of common objects based off of their primary key value, or based off of 1 other field
        /// if a primary key is not available.
        /// </summary>
        /// <param name="commonObject">Common Object to base the search off of.</param>
        /// <param name="keyNumber">-1 to get all records</param>
        public List<InvoicePayments> GetList(InvoicePayments commonObject, short keyNumber)
        {
            // The value -1 scans the whole file in key 0 order. Values above 3 are not rejected
            // here but in the default branch, and only once a record has been read, so an empty
            // result returns an empty list without an exception.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<InvoicePayments> list = new List<InvoicePayments>();
            bool continueLoop = true;
            
            //Start at the beginning of the file and loop
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                // The null check is needed only for a keyed search, because the -1 path never
                // reads commonObject.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                // The caller's buffer seeds the search value, so GetGreaterOrEqual positions on
                // the first record whose key is at or after it, which is the first possible match.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Stops on any status other than Okay, such as the end of the file, or when a case
            // clears continueLoop. Records arrive in key order, so the first mismatch ends the
            // scan.
            while (_btrStatus == BtrStatus.Okay && continueLoop)
            {
                // tempObject is used only to compare fields; each list entry is a separate object
                // from GetRecordData, so the disposed temporary never reaches the list.
                using (InvoicePayments tempObject = new InvoicePayments())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;
                    
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            // Comparisons ignore surrounding spaces and letter case, so a stored "
                            // inv7" matches a search for "INV7 ".
                            if (tempObject.InvoiceNumber.Trim().ToUpper() == commonObject.InvoiceNumber.Trim().ToUpper())
                            {
                                // PaymentDate and Seq filter only when the search value is not
                                // blank. A mismatch ends the whole scan rather than skipping one
                                // record, and the break leaves the switch before the Add. With
                                // only InvoiceNumber "X" filled in, every record for X is
                                // returned.
                                if (tempObject.PaymentDate.Trim().ToUpper() != commonObject.PaymentDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PaymentDate.Trim()))
                                {
                                    continueLoop = false;
                                    break;
                                }
                                if (tempObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    continueLoop = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                                continueLoop = false;
                            break;
                        case 1:
                            if (tempObject.InvoiceNumber.Trim().ToUpper() == commonObject.InvoiceNumber.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                                continueLoop = false;
                            break;
                        case 2:
                            // Keys 2 and 3 compare only their single field, PaymentDate here and
                            // EntryDate below.
                            if (tempObject.PaymentDate.Trim().ToUpper() == commonObject.PaymentDate.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                                continueLoop = false;
                            break;
                        case 3:
                            if (tempObject.EntryDate.Trim().ToUpper() == commonObject.EntryDate.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                                continueLoop = false;
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                //Go to the next record
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return list;
        }

        public BtrStatus GetNext(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subGetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref InvoicePayments commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subGetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record through the key stored with the bookmark. When no bookmark
        /// is set, the status becomes PositionError and commonObject is left untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref InvoicePayments commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.PositionError;
                return _btrStatus;
            }      
        }

        /// <summary>
        /// Step operations take no key, and ExecuteBtrieveGetOperation ignores keyNumber for them,
        /// so 0 only fills the parameter.
        /// </summary>
        public BtrStatus StepFirst(ref InvoicePayments commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subStepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref InvoicePayments commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subStepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref InvoicePayments commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subStepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref InvoicePayments commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.subStepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new object for each call from whatever _datFile.Record holds at that moment.
        /// </summary>
        private InvoicePayments GetRecordData()
        {
            InvoicePayments commonObject = new InvoicePayments();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref InvoicePayments commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that key-based reads find their search value
            // in it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed leaves _btrStatus as the previous call set it, and the
            // copy-back below acts on that status.
            switch (operation)
            {
                case BtrOpCode.subGetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.subGetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.subGetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.subGetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.subGetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.subGetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.subGetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.subGetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.subGetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.subStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.subStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.subStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.subStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // On success the object receives the record; on failure it is cleared, so a failed
            // read does not leave the previous record in the object.
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }        

        #endregion GetFunctions

        #region InsertFunctions

        /// <summary>
        /// Deletes this commonObject from the database.
        /// </summary>
        public bool Delete(InvoicePayments commonObject, short keyNumber = 0)
        {
            // DeleteLast runs only when Exists found a match on keyNumber. The caller's object is
            // still changed, because Exists rewrites or clears its buffer.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Okay)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Inserts this commonObject in the database.
        /// </summary>
        public BtrStatus Insert(ref InvoicePayments commonObject)
        {
            // On success the record buffer is copied back, so the object shows the record as it
            // stands after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        #endregion InsertFunctions

        #region UpdateFunctions

        /// <summary>
        /// Inserts/Updates this commonObject in the database.
        /// </summary>
        public bool InsertOrUpdate(InvoicePayments commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists, because Exists overwrites or clears commonObject.
            // For example, if the caller changed PaymentDate, Exists loads the stored record into
            // commonObject, and only cmnObj still holds the new date for Update to write.
            InvoicePayments cmnObj = new InvoicePayments();
            cmnObj.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref cmnObj) == BtrStatus.Okay) ? true : false;
            else
                return (Insert(ref cmnObj) == BtrStatus.Okay) ? true : false;
        }

        /// <summary>
        /// Save chooses update or insert from the status left by the previous call; the lock
        /// request is acted on only after an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(InvoicePayments commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.subLockMulti);
        }

        public BtrStatus SaveAndLockSingle(InvoicePayments commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.subLockSingle);
        }

        /// <summary>
        /// Updates this commonObject in the database.
        /// </summary>
        public BtrStatus Update(ref InvoicePayments commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // InsertOrUpdate calls this only after Exists has found the same record.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        #endregion UpdateFunctions

        #region Private Functions
        /// <summary>
        /// Does no read of its own: an Okay status from the previous operation leads to an update,
        /// and any other status leads to an insert. For example, a GetEqual that returned not found
        /// makes Save insert.
        /// </summary>
        private BtrStatus Save(InvoicePayments commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means save without locking. Any value other than that and the two
            // lock codes is rejected before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.subLockSingle && lockType != BtrOpCode.subLockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Okay)
                {
                    // Lock failures surface through the status: the lock method sets _btrStatus,
                    // which Save then returns, and a RecordLockedException from it propagates to
                    // the caller.
                    switch (lockType)
                    {
                        case BtrOpCode.subLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.subLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref InvoicePayments commonObject, short keyNumber)
        {
            // The record buffer is copied back into the object whatever the status.
            // RecordWasLocked, from the base class, turns a lock conflict into an exception;
            // otherwise the result is true only for Okay.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            
            return (_btrStatus == BtrStatus.Okay) ? true : false;
            
        }

        public bool LockSingleRecord(ref InvoicePayments commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same sequence as LockMultiRecord, with the single-record lock call.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Okay) ? true : false;
        }
        #endregion Private Functions
    }
}
