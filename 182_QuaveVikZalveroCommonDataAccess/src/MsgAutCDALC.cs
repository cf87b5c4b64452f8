using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for MsgAutC records in one DAT file. Every file call stores its outcome in
    /// _btrStatus, and later calls such as Save read that field, so the order of calls on one
    /// instance matters.
    /// </summary>
    public class MsgAutCDALC : _BaseDALC
    {
        #region MsgAutCDALC(...)
        /// <summary>
        /// Create an instance of the QuaveVik.Zalvero.Common.DataAccess.MsgAutCDALC class.
        /// </summary>
        public MsgAutCDALC()
        {
        }
        /// <summary>
        /// Create an instance of the QuaveVik.Zalvero.Common.DataAccess.MsgAutCDALC class.  The file is opened with the specified parameters:
        ///     datFileName     = String containing a fully qualified name of the requested DAT file.
        ///     accessMode      = (Optional) Value from the BtrFileMode enumeration indicating how to open the file.
        ///     cacheTimeout    = (Optional) Value indicating the duration to cache the data within this class instance.
        ///     enableTimestamp = (Optional) Value indicating whether CREATEUSER, CREATEDATE, CREATETIME, UPDATEUSER, UPDATEDATE, and UPDATETIME fields should be automatically managed.
        ///     userId          = (Optional) Value containing the user id to use when performing updates.
        ///     systemId        = (Optional) Value containing the system id to use when performing updates.
        /// NOTE: This option doesn't work in all schemas.  This value will be ignored if not supported.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="systemId"></param>
        public
            MsgAutCDALC(string datFileName,
                        string userId = " ",
                        bool enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.Normal,
                        int cacheTimeout = -1,
                        string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any status other than Ok means the instance is unusable, so the constructor throws
            // rather than return a half-open object.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                    
                case BtrStatus.FileNotFound:
                    // FileNotFound gets its own exception type so callers can tell a missing file
                    // apart from other open failures.
                    throw new System.IO.FileNotFoundException(
                        "Could not find DAT file.", 
                        datFileName
                        );
                    
                default:
                    // The status name is put in the message so the cause can be read from logs.
                    throw new System.IO.IOException(
                        "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'"
                        );
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens the common DAT file used by this class.
        /// Returns a value from the BtrStatus enumeration that indicates the outcome of the file operation.
        ///     datFileName     = (Required) String containing a fully qualified name of the requested DAT file.
        ///     accessMode      = (Optional) Value from the BtrFileMode enumeration indicating how to open the file.
        ///     cacheTimeout    = (Optional) Value indicating the duration to cache the data within this class instance.  NOTE: This option doesn't work in all schemas.  This value will be ignored if not supported.
        ///     enableTimestamp = (Optional) Specifies whether CREATEUSER, CREATEDATE, CREATETIME, UPDATEUSER, UPDATEDATE, and UPDATETIME fields should be automatically managed.
        ///     userId          = (Optional) Contains the user id to use when performing updates.
        ///     systemId        = (Optional) Contains the system id to use when performing updates.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="userId"></param>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public
            BtrStatus
            OpenFile(string datFileName,
                     BtrFileMode accessMode = BtrFileMode.Normal,
                     int cacheTimeout = -1,
                     bool enableTimestamp = true,
                     string userId = " ",
                     string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, because the constructor's
            // switch reads the field.
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  38,
                                  46,
                                  31,
                                  -1,
                                  57,
                                  65,
                                  50,
                                  -1);
            return _btrStatus;
        }

        /// <summary>
        /// Performs a "Get" operation to determine if a record exists.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(
            ref
            MsgAutC
            commonObject,
            short keyNumber = 0)
        {
            // Exists is a full Get. A match overwrites commonObject with the stored record and a
            // miss clears it, so callers must not rely on their object staying as it was.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get Equal to return a Boolean value indicating whether the record exists.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(
            ref
            MsgAutC
            commonObject,
            short keyNumber = 0)
        {
            // True only when the returned status has value zero. Not-found and every other failure
            // both come back as false, and commonObject is cleared in both cases.
            return (GetEqual(ref commonObject, keyNumber) == 0);
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get Equal to search a record via the provided key number and return a value form the BtrStatus enumeration to indicate the outcome of the operation. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public
            BtrStatus
            GetEqual(
                ref
                MsgAutC
                commonObject,
                short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get First to get the first record in the DAT file using the provided key number and return a value form the BtrStatus enumeration to indicate the outcome of the operation. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public
            BtrStatus
            GetFirst(
                ref
                MsgAutC
                commonObject,
                short keyNumber = 0)

        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get Greater to get the next record from the DAT file using the provided key number and return a value form the BtrStatus enumeration to indicate the outcome of the operation. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public
            BtrStatus
            GetGreater(
                ref
                MsgAutC
                commonObject,
                short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get Equal or Greater to search a record via the provided key number and return a value form the BtrStatus enumeration to indicate the outcome of the operation. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public
            BtrStatus
            GetGreaterOrEqual(
                ref
                MsgAutC
                commonObject,
                short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get Last to get the last record in the DAT file using the provided key number and return a value form the BtrStatus enumeration to indicate the outcome of the operation. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public
            BtrStatus
            GetLast(
                ref
                MsgAutC
                commonObject,
                short keyNumber = 0)

        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get Less to get the previous record in the DAT file using the provided key number and return a value form the BtrStatus enumeration to indicate the outcome of the operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLess(
            ref
            MsgAutC
            commonObject,
            short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get Less or Equal to search a record via the provided key number and return a value form the BtrStatus enumeration to indicate the outcome of the operation. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public
            BtrStatus
            GetLessOrEqual(
                ref
                MsgAutC
                commonObject,
                short keyNumber = 0)

        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a "Get" and returns a list of the records in the DAT file that match the provided key number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public
            List<MsgAutC>
            GetList(
                MsgAutC commonObject,
                short keyNumber)
        {
            // -1 is a marker meaning "all records", not a key number. Anything lower is rejected
            // before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException(
                    "keyNumber"
                    );
            }
            
            var returnVal = new List<MsgAutC>();
            bool wantsRecord = true;
            
            if (keyNumber == -1)
            {
                // With -1, commonObject is never read and may be null. The walk starts at the
                // first record of key 0 and continues on key 0.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException(
                        "commonObject"
                        );
                }

                // The caller's buffer seeds GetGreaterOrEqual, so the scan starts at the first
                // record whose key is at or after those values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(
                    keyNumber
                    );
            }

            // Ends when the file runs out of records, on any non-Ok status, or when a filter case
            // clears wantsRecord. An empty file or a failed first positioning gives an empty list.
            while (_btrStatus == BtrStatus.Ok && wantsRecord)
            {
                // testObject is only used for comparisons and is disposed each pass. The records
                // added to the list come from GetRecordData.
                using (var testObject = new MsgAutC())
                {
                    testObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:	// Get all records
                            returnVal.Add(
                                GetRecordData()
                                );
                            break;

                        // This relies on key 0 keeping records with the same AutoID together. The
                        // first mismatch ends the scan, so an out-of-order match later in the key
                        // is never reached.
                        case 0:		// Records with the same AutoID and, when given, the same ContactID
                            // Both sides are trimmed and upper-cased, so " ab" and "AB " count as
                            // equal.
                            if (testObject.AutoID.Trim().ToUpper() ==
                                commonObject.AutoID.Trim().ToUpper())
                            {
                                // A blank or all-space ContactID on commonObject means any contact
                                // matches. A given ContactID that differs ends the whole scan, not
                                // just this record. For example, with AutoID "ab " and ContactID "
                                // ", every record whose AutoID reads "AB" is returned until
                                // another AutoID appears.
                                if (
                                    testObject.ContactID.Trim().ToUpper() !=
                                    commonObject.ContactID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ContactID.Trim()) 
                                    )
                                {
                                    wantsRecord = false;
                                    // This break leaves the switch only; the loop then stops
                                    // because wantsRecord is false.
                                    break;
                                }
                                returnVal.Add(
                                    GetRecordData()
                                    );
                            }
                            else
                            {
                                wantsRecord = false;
                            }
                            break;

                        // As with key 0, this stops at the first record whose AutoID differs, so
                        // it depends on key 1 ordering by AutoID.
                        case 1: 	// Records with the same AutoID
                            if (
                                testObject.AutoID.Trim().ToUpper() ==
                                commonObject.AutoID.Trim().ToUpper())
                            {
                                returnVal.Add(
                                    GetRecordData()
                                    );
                            }
                            else
                            {
                                wantsRecord = false;
                            }
                            break;
                        
                        default:
                            throw new ArgumentException(
                                "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"
                                );
                    }
                }

                // The marker -1 cannot be passed on to the file, so the all-records walk steps on
                // key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get Next to get the next record from the DAT file using the provided key number and return a value form the BtrStatus enumeration to indicate the outcome of the operation. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public
            BtrStatus
            GetNext(
                ref
                MsgAutC
                commonObject,
                short keyNumber = 0)

        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a "Get" of type BtrOpCode.Get Previous to get the previous record in the DAT file using the provided key number and return a value form the BtrStatus enumeration to indicate the outcome of the operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public
            BtrStatus
            GetPrevious(
                ref
                MsgAutC
                commonObject,
                short keyNumber = 0)

        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs the "Btrieve" function of GetDirect using the values (position and key) from the last call to SetBookMark.  
        /// </summary>
        /// <param name="commonObject"></param>
        public
            BtrStatus
            GoToBookMark(
                ref
                MsgAutC
                commonObject
                )
        {
            // The bookmark and its key are held by _datFile. Without one, the call returns
            // NoCurrencyEstablished and leaves the file position and commonObject untouched.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(
                    _datFile.Bookmark,
                    _datFile.BookmarkKey
                    );
                if (_btrStatus == BtrStatus.Ok)
                {
                    // As with the other reads, success copies the record into the caller's object
                    // and failure clears it.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.NoCurrencyEstablished;
            return _btrStatus;
        }

        /// <summary>
        /// Performs the "Btrieve" function of GetStepFirst and returns a value from the DataAccess.BtrStatus enumeration that indicates the outcome.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public
            BtrStatus
            StepFirst(
                ref
                MsgAutC
                commonObject
                )
        {
            // Step operations move in physical order and ignore any key, so no key number is
            // taken.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs the "Btrieve" function of GetStepLast and returns a value from the DataAccess.BtrStatus enumeration that indicates the outcome.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public
            BtrStatus
            StepLast(
                ref
                MsgAutC
                commonObject
                )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs the "Btrieve" function of GetStepNext and returns a value from the DataAccess.BtrStatus enumeration that indicates the outcome.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public
            BtrStatus
            StepNext(
                ref
                MsgAutC
                commonObject
                )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs the "Btrieve" function of GetStepPrevious and returns a value from the DataAccess.BtrStatus enumeration that indicates the outcome.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public
            BtrStatus
            StepPrevious(
                ref
                MsgAutC
                commonObject
                )
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Populates and returns an object of type QuaveVik.Zalvero.Common.Objects.MsgAutC with the values from the current record in the DAT file.
        /// </summary>
        /// <returns></returns>
        private MsgAutC GetRecordData()
        {
            var returnVal = new MsgAutC();
            returnVal.tRecBuffer = _datFile.Record.ValueRaw;
            return returnVal;
        }

        /// <summary>
        /// Performs a "Btrieve" "Get" operation specified by the 'operation' parameter.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private
            BtrStatus
            ExecuteBtrieveGetOperation(
                BtrOpCode operation,
                ref
                    MsgAutC
                    commonObject,
                short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that key-based searches start from its
            // values. The Step operations ignore the key and the buffer contents.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Only the listed operations are handled, and every public getter passes one of them.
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
            // On success the caller's object receives the record found. On any other status it is
            // cleared, so a failed lookup never leaves older data in it.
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
        #endregion

        #region Commit Operations
        /// <summary>
        /// Performs a "Get" operation to locate a record by the keyNumber parameter, and deletes the record if it exists in the DAT file and returns a Boolean value indicating the success of the operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Delete(MsgAutC commonObject, short keyNumber = 0)
        {
            // Exists loads the stored record into commonObject, or clears it when not found, so
            // the caller's object is changed either way. DeleteLast then removes the record that
            // Get positioned on.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Performs a "Btrieve" operation to insert a record in the DAT file and returns a value from the BtrStatus enumeration that indicates the outcome of the file operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public
            BtrStatus
            Insert(ref
                    MsgAutC
                    commonObject)
        {
            // Unlike the Get operations, a failed insert leaves the caller's object as it was.
            // Only success copies the buffer back, so the caller holds the record as the file
            // stored it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Performs a "Get" operation to locate a record by the keyNumber parameter, and updates the record if it exists, or inserts the record if it doesn't, and returns a Boolean value indicating the success of the operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(MsgAutC commonObject, short keyNumber = 0)
        {
            var testObject = new MsgAutC();
            // testObject is filled from the caller's buffer before Exists runs, because Exists
            // replaces commonObject's record with the stored one, or clears it when nothing
            // matches. The values written come from testObject, not commonObject.
            testObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record Exists just positioned on, so nothing may touch the
                // file between these two calls.
                return (Update(ref testObject) == BtrStatus.Ok);
            }
            return (Insert(ref testObject) == BtrStatus.Ok);
        }

        /// <summary>
        /// Initiates a special case scenario of the "Save" method.  Specifically, a newly inserted record is then locked with a multi-record lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(MsgAutC commonObject, short keyNumber = 0)
        {
            // The multi-record lock is taken only when Save ends up inserting. An existing record
            // is updated without a lock.
            return Save(commonObject, keyNumber, BtrOpCode.InsertRecordAndLockMulti);
        }

        /// <summary>
        /// Initiates a special case scenario of the "Save" method.  Specifically, a newly inserted record is then locked with a single-record lock.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(MsgAutC commonObject, short keyNumber = 0)
        {
            // The single-record lock is taken only when Save ends up inserting. An existing record
            // is updated without a lock.
            return Save(commonObject, keyNumber, BtrOpCode.InsertRecordAndLockSingle);
        }

        /// <summary>
        /// Performs a "Btrieve" operation to update a record in the DAT file and returns a value from the BtrStatus enumeration indicating the outcome of the file operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public
            BtrStatus
            Update(ref
                    MsgAutC
                    commonObject)
        {
            // The update applies to the file's current position, so a Get or Step that finds the
            // intended record must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back only on success. On failure commonObject keeps the
                // values it was given.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #region Extra/Private/Commit Operations
        /// <summary>
        /// Performs a "Btrieve" operation to insert or update a record specified by the keyNumber parameter, and lock the record or file until a "Commit" method is called.  Finally, returns a value from the DataAccess.BtrStatus enumeration to indicate the result.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns></returns>
        private
            BtrStatus
            Save(MsgAutC commonObject,
                 short keyNumber = 0,
                 BtrOpCode lockType = BtrOpCode.Error)
        {
            // Error is the "no lock" value. Any operation other than the two insert-and-lock codes
            // is refused before the file is touched.
            if ((lockType != BtrOpCode.Error) &&
                (lockType != BtrOpCode.InsertRecordAndLockSingle) &&
                (lockType != BtrOpCode.InsertRecordAndLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save decides between update and insert from _btrStatus as the previous call on this
            // instance left it. Ok means update the record the file is positioned on; any other
            // status means insert. A matching Get must come just before, or a stale status picks
            // the wrong branch.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Only a fresh insert is locked. The update branch never takes a lock,
                    // whatever lockType says.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertRecordAndLockSingle:
                            // The lock call overwrites _btrStatus, so Save returns the lock
                            // outcome rather than the insert outcome. If the record is in use, the
                            // insert stays done and RecordLockedException escapes.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.InsertRecordAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Performs a "Btrieve" operation to Multi-Record Lock the current position in the DAT file using the specified key number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockMultiRecord(ref MsgAutC commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded, unlike the Get
            // operations, which clear on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock refused because the record or file is in use is raised as
            // RecordLockedException rather than returned. Any other failure comes back as false.
            if (RecordWasLocked)
            {
                throw new
                    RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                            String.Empty,
                                            String.Empty,
                                            0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Performs a "Btrieve" operation to Single-Record Lock the current position in the DAT file using the specified key number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockSingleRecord(ref MsgAutC commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Same pattern as the multi-record lock: the buffer is always copied back, an in-use
            // record throws, and other failures return false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new
                    RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                            String.Empty,
                                            String.Empty,
                                            0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
        #endregion
    }
}
