/*
 * Provides record access to a Btrieve data file of AcOhTruk records, using the _datFile handle and
 * _btrStatus field inherited from _BaseDALC. Most read, write and lock methods follow the same
 * sequence. They copy the caller's tRecBuffer into _datFile.Record.ValueRaw, run one file
 * operation, and on success copy the record bytes back into the caller's object. Every operation
 * stores its result in the shared _btrStatus, and later calls read that field, so the order of
 * calls on one instance matters.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each instance holds one open file and the status of its last operation, so calls made on the
    /// same instance affect each other's results through _btrStatus.
    /// </summary>
    public class AcOhTrukDALC : _BaseDALC
    {
        #region "Constructors"

        /// <summary>
        /// Opens no file, unlike the constructor below, so OpenFile has to be called before the
        /// record methods.
        /// </summary>
        public AcOhTrukDALC() : base()
        {
        }

        /// <summary>
        /// Constructor will attempt to open the DAT specified.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="systemId"></param>
        /// <exception cref="System.IO.FileNotFoundException">File not found.</exception>
        /// <exception cref="System.IO.IOException">Thrown if DAT cannot be opened.</exception>
        public AcOhTrukDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // OpenFile stores its result in _btrStatus, and the switch below turns anything other
            // than Success into an exception.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                {
                    break;
                }
                // A missing file gets its own FileNotFoundException carrying the path, while every
                // other non-success status becomes an IOException naming that status.
                case BtrStatus.FileNotFound:
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                default:
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        #endregion

        #region "Public methods"

        /// <summary>
        /// Opens the DAT file.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="userId"></param>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public BtrStatus OpenFile (string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                  bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Delegates to the base overload, passing -1 for all eight trailing arguments, and
            // keeps the result in _btrStatus as well as returning it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1,
                                  -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Gets a record using the default key sent in via an AcOhTruk object.
        /// Returns true or false depending on what Btr Status is returned from Find operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            // Performs the same GetEqual lookup as Get, so the caller's object is not only tested.
            // It is overwritten with the found record on success and cleared with tClearRec on
            // failure.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record using the default key sent in via an AcOhTruk object.
        /// Returns true or false depending on what Btr Status is returned from Find operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            // Collapses every non-success status, whether not-found or an error, into false;
            // GetEqual returns the actual status.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }


        /// <summary>
        /// This and the other key-based Get methods route through ExecuteBtrieveGetOperation with
        /// their opcode. They read key values from the caller's record buffer and leave the found
        /// record in it.
        /// </summary>
        public BtrStatus GetEqual(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// With keyNumber -1 the whole file is walked in key 0 order and commonObject is never
        /// read, so it may be null. With keyNumber 0 the walk starts at the first record at or
        /// above commonObject's key and collects records while CaseNumber matches after trimming
        /// and upper-casing. It also requires UnitNumber to match whenever commonObject's
        /// UnitNumber is not blank. Any other key of 0 or more throws ArgumentException once a
        /// record is found, but returns an empty list if the starting lookup fails.
        /// </summary>
        public List<AcOhTruk> GetList(AcOhTruk commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            else
            {
                List<AcOhTruk> returnValue = new List<AcOhTruk>();
                bool match = true;
                if (keyNumber == -1)
                {
                    // The full listing always starts at the first record of key 0.
                    _btrStatus = _datFile.GetFirst(0);
                }
                else
                {
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }
                    else
                    {
                        // The caller's buffer supplies the starting key value for the
                        // GreaterOrEqual positioning.
                        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    }
                }
                // Stops at the first unsuccessful read, such as the end of the file, or at the
                // first record that does not match. Records after a mismatch are never examined,
                // even if later ones would match.
                while (_btrStatus == BtrStatus.Success && match == true)
                {
                    // tempCommonObject only exposes the current record's fields for comparison and
                    // is disposed on each pass; the list receives separate objects built by
                    // GetRecordData.
                    using (AcOhTruk tempCommonObject = new AcOhTruk())
                    {
                        tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                        switch (keyNumber)
                        {
                            case -1:
                            {
                                // Retrieve all records.
                                AcOhTruk returnObject = GetRecordData();
                                returnValue.Add(returnObject);
                                break;
                            }
                            case 0:
                            {
                                if (((tempCommonObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())))
                                {
                                    // Example: searching CaseNumber " ab1 " with UnitNumber ""
                                    // accepts records AB1/U1 and AB1/U2. With UnitNumber "u1", the
                                    // AB1/U2 record ends the whole walk, so a later AB1/U1 record
                                    // would not be returned.
                                    if (((tempCommonObject.UnitNumber.Trim().ToUpper() != commonObject.UnitNumber.Trim().ToUpper()) && !(string.IsNullOrEmpty(commonObject.UnitNumber.Trim()))))
                                    {
                                        match = false;
                                    }
                                    else
                                    {
                                        AcOhTruk returnObject = GetRecordData();
                                        returnValue.Add(returnObject);
                                    }
                                }
                                else
                                {
                                    match = false;
                                }
                                break;
                            }
                            default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                            }
                        }
                    }
                    // Advances along the same key used to start the walk: key 0 for the full
                    // listing, otherwise keyNumber.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
                return returnValue;
            }
        }
        public BtrStatus GetNext(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref AcOhTruk commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that the bookmark was set on.
        /// NOTE:  If the bookmark has not been set, the status returned will be BTRV_BOOKMARK_NOT_SET(43).
        /// </summary>
        public BtrStatus GoToBookMark(ref AcOhTruk commonObject)
        {
            // Reads the bookmarked position directly using the key stored with the bookmark. When
            // no bookmark is set, the caller's object is left untouched and only _btrStatus
            // changes, to BookmarkNotSet.
            if (_datFile.BookmarkIsSet)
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
            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }
        /// <summary>
        /// The Step methods pass no key, so the default 0 reaches ExecuteBtrieveGetOperation, but
        /// the Step cases ignore it and move through records in the file's physical order rather
        /// than by key.
        /// </summary>
        public BtrStatus StepFirst(ref AcOhTruk commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        public BtrStatus StepLast(ref AcOhTruk commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        public BtrStatus StepNext(ref AcOhTruk commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        public BtrStatus StepPrevious(ref AcOhTruk commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        /// <summary>
        /// Builds a fresh AcOhTruk from the current record, so each list entry is its own object
        /// rather than one reused instance.
        /// </summary>
        private AcOhTruk GetRecordData()
        {
            AcOhTruk returnValue = new AcOhTruk();
            returnValue.tRecBuffer = _datFile.Record.ValueRaw;
            return returnValue;
        }
        /// <summary>
        /// Shared engine for every Get and Step method; its result is both stored in _btrStatus and
        /// returned.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOhTruk commonObject, short keyNumber = 0)
        {
            // Loaded first so that key-based operations such as GetEqual see the key values the
            // caller set in the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode with no case here leaves _btrStatus as the previous operation set it, and
            // the copy-back below then acts on that earlier status.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetFirst:
                {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreater:
                {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreaterOrEqual:
                {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetLast:
                {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                }
                case BtrOpCode.GetLess:
                {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                }
                case BtrOpCode.GetLessOrEqual:
                {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetNext:
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                }
                case BtrOpCode.GetPrevious:
                {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                }
                case BtrOpCode.StepFirst:
                {
                    _btrStatus = _datFile.StepFirst();
                    break;
                }
                case BtrOpCode.StepLast:
                {
                    _btrStatus = _datFile.StepLast();
                    break;
                }
                case BtrOpCode.StepNext:
                {
                    _btrStatus = _datFile.StepNext();
                    break;
                }
                case BtrOpCode.StepPrevious:
                {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }
            // On failure the caller's object is cleared with tClearRec, so a miss does not leave
            // data from an earlier record in it.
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

        #region "Save methods"

        /// <summary>
        /// Deletes a record.
        /// Returns true if record was deleted successfully.
        /// Returns false if the record does not exists.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Delete(AcOhTruk commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record through GetEqual, and DeleteLast
            // runs only if that lookup succeeded. When nothing matches, no delete is attempted and
            // the lookup has already cleared the caller's object.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return ((_btrStatus == BtrStatus.Success));
            }
            return false;
        }
        public BtrStatus Insert(ref AcOhTruk commonObject)
        {
            // The record is copied back only on success, so after a failed insert the caller's
            // object keeps the data it sent.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record.
        /// If the record exists - this we attempt to update the record.
        /// If the record does not exist - We attempt to insert the record.
        /// Returns false if the insert or update fails.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(AcOhTruk commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists runs, because Exists either assigns the found record
            // into commonObject or calls tClearRec on it. Update or Insert then works from the
            // values the caller passed in.
            AcOhTruk tempCommonObject = new AcOhTruk();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // If the record exists - this we attempt to update the record
            // If the record does not exist - We attempt to insert the record
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref tempCommonObject) == BtrStatus.Success);
            }
            return (this.Insert(ref tempCommonObject) == BtrStatus.Success);
        }
        /// <summary>
        /// SaveAndLockMulti and SaveAndLockSingle differ only in the lock opcode they pass to Save.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcOhTruk commonObject, short keyNumber = 0)
        {
            BtrStatus returnValue = Save(commonObject, keyNumber, BtrOpCode.LockMultiGet);
            return returnValue;
        }
        public BtrStatus SaveAndLockSingle(AcOhTruk commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleGet);
        }
        public BtrStatus Update(ref AcOhTruk commonObject)
        {
            // Follows the same sequence as Insert: the caller's buffer goes in, and the record is
            // copied back only on success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Chooses between update and insert from _btrStatus as left by whatever ran last on this
        /// instance: Success means update, anything else means insert. For example, after a
        /// GetEqual that found the record Save updates, and after a not-found GetEqual it inserts.
        /// Unlike Insert and Update, the record is never copied back into commonObject here.
        /// </summary>
        private BtrStatus Save(AcOhTruk commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            // Only NotSet and the two lock opcodes are accepted, and any other opcode is rejected
            // before the file is touched.
            if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.LockSingleGet && lockType != BtrOpCode.LockMultiGet)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                 _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock is applied only on the insert path, after a successful insert.
                    // NotSet matches no case, and a RecordLockedException thrown by the lock
                    // methods propagates out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleGet:
                        {
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }
                        case BtrOpCode.LockMultiGet:
                        {
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region "Lock methods"

        /// <summary>
        /// Lock method to facilitate Multiple record Lock from INSERT or UPDATE save operations
        /// </summary>
        public bool LockMultiRecord(ref AcOhTruk commonObject, short keyNumber)
        {
            // The record is copied back whatever the status, unlike the Get methods.
            // RecordWasLocked is then checked, and that outcome becomes a RecordLockedException
            // instead of a false return.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Lock method to facilitate Single record Lock from INSERT or UPDATE save operations
        /// </summary>
        public bool LockSingleRecord(ref AcOhTruk commonObject, short keyNumber)
        {
            // Follows the same sequence as LockMultiRecord, but requests a single-record lock on
            // the given key.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Success);
        }
        #endregion
    }
}
