using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class PcrMedAdDALC : _BaseDALC
    {
        #region Constructors & Destructors
        /// <summary>
        /// Opens no file, so OpenFile must be called before any lookup or write.
        /// </summary>
        public PcrMedAdDALC() { }

        /// <summary>
        /// A constructed instance always has its file open: any open status other than DatOk
        /// throws. FileNotFoundException is raised for a missing file, and IOException carrying the
        /// status for anything else.
        /// </summary>
        public PcrMedAdDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.DatOk:
                    {
                        break;
                    }
                case BtrStatus.DatFileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
                    }
            }
        }

        #endregion Constructors & Destructors

        #region Public Methods
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                158,
                166,
                170,
                -1,
                177,
                185,
                189,
                -1
            );

            // The status is also kept in _btrStatus, which Save later reads to choose between
            // update and insert.
            return _btrStatus;
        }

        /// <summary>
        /// Method to check effeciently if the record exists in the database.
        /// </summary>
        /// <param name="commonObject">The common object containing the values to use in searching the database</param>
        /// <param name="keyNumber">
        /// The key to search.
        /// </param>
        /// <returns>true, if the record exists, otherwise false.</returns>
        /// <remarks>Btrieve lookup is [GetEqual], the key that should be set is [0], i.e. the Database index.</remarks>
        public bool Exists(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            // A miss clears commonObject, so a caller keeping search values should pass a copy.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method executes the [GetEqual(5)] operation.
        /// This is the 'default' get operation.
        /// </summary>
        /// <returns>True, if the call is successful, false otherwise.</returns>
        public bool Get(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.DatOk);
        }

        /// <summary>
        /// This method executes the [GetEqual(5)] operation.
        /// This is the 'default' get operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GetEqual(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method executes the [GetFirst(12)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GetFirst(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method executes the [GetGreater(8)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GetGreater(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method executes the [GetGreaterOrEqual(9)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method executes the [GetLast(13)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GetLast(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method executes the [GetLess(10)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GetLess(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method executes the [GetLessOrEqual(11)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method retrieves a list of Common-Objects. Set keynumber to [-1] and pass a new Common-Object to get all records.
        /// Any other set of values will query the database for matching records.
        /// Use an empty Common-Object to 'set position' of the database to 'edges'. If you do not include a common object it will throw an 'Argument Null' Exception.
        /// </summary>
        /// <param name="commonObject">The common object containing the values to use to obtain the list of similar records.</param>
        /// <returns>Returns a list of Common-Objects meeting the criteria specified by the calling parameters.</returns>
        public List<PcrMedAd> GetList(PcrMedAd commonObject, short keyNumber)
        {
            // Only -1, 0 and 1 are supported. Values below -1 are rejected up front; values above
            // 1 throw inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var tempCommonObjects = new List<PcrMedAd>();
            var continueOperation = true;

            // -1 lists every record in key 0 order. commonObject may be null here, and no
            // filtering is done.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Checked only here, since the -1 listing never reads the search object.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search values come from the caller's buffer. GetGreaterOrEqual lands on the
                // first record at or after them in the chosen key's order.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If the first positioning fails, for example on an empty file or no key at or after
            // the search values, the loop never runs and an empty list is returned. That happens
            // even for an unsupported keyNumber, which only throws once a record is found.
            while (_btrStatus == BtrStatus.DatOk && continueOperation)
            {
                using (var tRec = new PcrMedAd { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                tempCommonObjects.Add(this.GetRecordData());
                                break;
                            }
                        case 0:
                            {
                                // Matches are trimmed and case-insensitive. The scan stops at the
                                // first record with a different pcrNum, because the key order
                                // keeps records of one report together.
                                if (tRec.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper())
                                {
                                    // An empty seq lists every entry of the report. A non-empty
                                    // seq stops at the first record whose seq differs. For
                                    // example, pcrNum "A1" with seq "" returns all "A1" entries,
                                    // while seq "2" returns only the run of "A1"/"2" records
                                    // starting at the position found.
                                    if (tRec.seq.Trim().ToUpper() != commonObject.seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.seq.Trim()))
                                    {
                                        continueOperation = false;
                                        break;
                                    }

                                    tempCommonObjects.Add(this.GetRecordData());
                                }
                                else
                                {
                                    continueOperation = false;
                                }
                                break;
                            }
                        case 1:
                            {
                                if (tRec.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper())
                                {
                                    // Date and time act like seq on key 0. Each is ignored when
                                    // blank, and when set it ends the scan at the first record
                                    // that differs from it.
                                    if (tRec.givenDate.Trim().ToUpper() != commonObject.givenDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.givenDate.Trim()))
                                    {
                                        continueOperation = false;
                                        break;
                                    }

                                    if (tRec.givenTime.Trim().ToUpper() != commonObject.givenTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.givenTime.Trim()))
                                    {
                                        continueOperation = false;
                                        break;
                                    }

                                    tempCommonObjects.Add(this.GetRecordData());
                                }
                                else
                                {
                                    continueOperation = false;
                                }
                                break;
                            }
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                            }
                    }
                }

                // GetNext must use the same key that positioned the file, or the walk would leave
                // the matching run. That key is 0 for the -1 listing.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return tempCommonObjects;
        }

        /// <summary>
        /// This method executes the [GetNext(6)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GetNext(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method executes the [GetPrevious(7)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GetPrevious(ref PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This moves the file pointer to a previously bookmarked record.
        /// </summary>
        /// <param name="commonObject">The object in which to store the data pointed to by the bookmark.</param>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus GoToBookMark(ref PcrMedAd commonObject)
        {
            // With no bookmark set, the status becomes DatInvalidBookmarkState and commonObject is
            // left untouched.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.DatOk)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, as the keyed gets do.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.DatInvalidBookmarkState;
            return _btrStatus;
        }

        /// <summary>
        /// This method executes the [StepFirst(33)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus StepFirst(ref PcrMedAd commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// This method executes the [StepLast(34)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus StepLast(ref PcrMedAd commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// This method executes the [StepNext(24)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus StepNext(ref PcrMedAd commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// This method executes the [StepPrevious(35)] operation.
        /// </summary>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus StepPrevious(ref PcrMedAd commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion Public Methods

        private PcrMedAd GetRecordData()
        {
            PcrMedAd tempCommonObject = new PcrMedAd() { tRecBuffer = _datFile.Record.ValueRaw };
            return tempCommonObject;
        }

        /// <summary>
        /// This method is a wrapper that is called by each of the public get-methods.
        /// It accepts the BtrOpCode value of the operation that is to be executed, sets the common
        /// object's buffer to the value that is to be queried for and then executes the operation.
        /// If the operation succeedes it copies the values that are pulled from the file to the
        /// common object.
        /// </summary>
        /// <param name="operation">A BtrOpCode defining the operation to perform.</param>
        /// <param name="commonObject">The common object into which the returned data is stored.</param>
        /// <param name="keyNumber">The key number to use in executing the search.</param>
        /// <returns>The BtrStatus code of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrMedAd commonObject, short keyNumber = 0)
        {
            // The get operations read their key values from the record buffer, so the caller's
            // values are loaded before the call. The step operations ignore the key and walk
            // physical order.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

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
                case BtrOpCode.GetLessThan:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessThanOrEqual:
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

            // On failure the object is cleared, so the caller's search values are lost. Callers
            // that need them again must keep a copy.
            if (_btrStatus == BtrStatus.DatOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #region Delete, Insert, Update

        public bool Delete(PcrMedAd commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record and overwrites commonObject's
            // buffer with it, or clears it on a miss. On a miss nothing is deleted and false is
            // returned.
            if(this.Exists(ref commonObject, keyNumber))
            {
                // Must run straight after the lookup so it acts on the record just located.
                _btrStatus = this.DeleteLast();
                
                if(_btrStatus == BtrStatus.DatOk)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Method to insert the common-object's values into the database.
        /// </summary>
        /// <param name="commonObject">
        /// The common-object containing the values for insert.
        /// </param>
        /// <returns>btrOpCode corresponding to the operation result.</returns>
        /// <remarks>
        /// This method assumes that the common-object contains ALL of the required values for the insert.
        /// This will insert the object at the position of the last operation.
        /// </remarks>
        /// <remarks>Btrieve insert is [Insert(1)]</remarks>
        public BtrStatus Insert(ref PcrMedAd commonObject)
        {
            // Writes the caller's full buffer as given. On success the stored buffer is copied
            // back so the object matches what was written; on failure the object is left
            // unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.DatOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Method to insert or update a record based on whether the record exists already in the database.
        /// </summary>
        /// <param name="commonObject">Common object to be used in the insert or the update operation.</param>
        /// <param name="keyNumber">
        /// Key Number to be used to locate the record
        /// </param>
        /// <returns>
        /// True if the operation completes successfully, false if any error occurs.
        /// </returns>
        /// <remarks>
        /// InsertOrUpdate does NOT search case-insensitive values.
        /// </remarks>
        public bool InsertOrUpdate(PcrMedAd commonObject, short keyNumber = 0)
        {
            var tempCommonObject = new PcrMedAd();

            // The caller's values are copied out first because Exists writes the stored record
            // into commonObject, or clears it on a miss. The insert or update must use the
            // original values.
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                // This update acts on the record the file was positioned on by the lookup just
                // above, so nothing may touch the file between the two calls.
                return this.Update(ref tempCommonObject) == BtrStatus.DatOk;
            }
            return this.Insert(ref tempCommonObject) == BtrStatus.DatOk;
        }

        /// <summary>
        /// Method to save the record. If a record does not exist, a new record is inserted, and then locked.
        /// If the record was found and updated it is not locked.
        /// </summary>
        /// <param name="commonObject">The values to use in for the save operation.</param>
        /// <param name="keyNumber">The key number to use, to find the record.</param>
        /// <returns>btrOpCode corresponding to the operation result.</returns>
        public BtrStatus SaveAndLockMulti(PcrMedAd commonObject, short keyNumber = 0)
        {
            // Same as SaveAndLockSingle except for the lock kind. The lock is taken only after a
            // new record is inserted.
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMulti);
        }

        /// <summary>
        /// Method to save the record. If a record does not exist, a new record is inserted, and then locked.
        /// If the record was found and updated it is not locked.
        /// </summary>
        /// <param name="commonObject">The values to use in for the save operation.</param>
        /// <param name="keyNumber">The key number to use, to find the record.</param>
        /// <returns>btrOpCode corresponding to the operation result.</returns>
        public BtrStatus SaveAndLockSingle(PcrMedAd commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
        }

        /// <summary>
        /// Method to update the record.
        /// </summary>
        /// <param name="commonObject">The values to use for the update.</param>
        /// <returns>BtrStatus code of the operation.</returns>
        public BtrStatus Update(ref PcrMedAd commonObject)
        {
            // Updates the record the file is currently positioned on. A preceding get or lock must
            // have located it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.DatOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Delete, Insert, Update

        #region Lock based methods

        /// <summary>
        /// Method to save the record. If a record does not exist, a new record is inserted, and then locked.
        /// If the record was found and updated it is not locked.
        /// </summary>
        /// <param name="commonObject">The values to use in for the save operation.</param>
        /// <param name="keyNumber">The key number to use, to find the record.</param>
        /// <returns>btrOpCode corresponding to the operation result.</returns>
        private BtrStatus Save(PcrMedAd commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means save without locking. Only the single and multi lock codes are
            // accepted besides it, and an update never locks.
            if (lockType != BtrOpCode.None
                && lockType != BtrOpCode.GetEqualAndLockSingle
                && lockType != BtrOpCode.GetEqualAndLockMulti
                )
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends only on the status left by the previous call
            // on this instance, with no lookup here. To update, a caller must first position on
            // the record with a successful get. Any other earlier status, including a failed get,
            // leads to an insert.
            if (_btrStatus == BtrStatus.DatOk)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.DatOk)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualAndLockSingle:
                            {
                                // The lock call overwrites _btrStatus, so the status returned is
                                // the lock's result, not the insert's. If locking throws
                                // RecordLockedException, the inserted record stays in the file.
                                this.LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.GetEqualAndLockMulti:
                            {
                                this.LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        #region LockBasedMethods

        /// <summary>
        /// This method executes the a [GetEqual(5)] operation with a Multi-Lock.
        /// It will attempt to lock the record based on the values set in the common-object
        /// and the locking key provided.
        /// </summary>
        /// <param name="commonObject">The common object to use in performing the operation.</param>
        /// <param name="keyNumber">
        /// The key number to use in executing the search.
        /// </param>
        /// <returns>True, if the operation succeeds, false otherwise.</returns>
        /// <exception cref="RecordLockedException"/>
        public bool LockMultiRecord(ref PcrMedAd commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file's buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false.
            // Callers must catch it to tell "in use" from "not found".
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.DatOk;
        }

        /// <summary>
        /// This method executes the a [GetEqual(5)] operation with a Single-Lock.
        /// </summary>
        /// <returns>True, if the call is successful, false otherwise.</returns>
        /// <exception cref="RecordLockedException"/>
        public bool LockSingleRecord(ref PcrMedAd commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi lock: a record held elsewhere throws, and other failures
            // return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.DatOk;
        }
        #endregion

        #endregion Lock based methods
    }
}
