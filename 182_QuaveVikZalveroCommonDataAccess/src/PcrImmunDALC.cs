using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class PcrImmunDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens no file. Callers use OpenFile afterwards.
        /// </summary>
        public PcrImmunDALC()
        {
        }

        public PcrImmunDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
            )
        {
            OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId
                );

            // Any status other than Success makes the constructor throw, so a constructed instance
            // always has its file open. A missing file gets FileNotFoundException; every other
            // status gets IOException with the status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region Public Methods

        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
            )
        {
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                35,
                43,
                47,
                -1,
                54,
                62,
                66,
                -1
                );

            // The status is also kept in _btrStatus, so later calls that read it see this open's
            // result.
            return _btrStatus;
        }


        #region Get Data Related

        /// <summary>
        /// Determines if the record exists in the database based on the current values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public bool Exists(ref PcrImmun commonObject, short keyNumber = 0)
        {
            // Through ExecuteBtrieveGetOperation, this loads the stored record into commonObject
            // on a hit and clears it on a miss. It also moves the file position, which Delete and
            // InsertOrUpdate rely on.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a specific record from the database based on the current values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        public bool Get(ref PcrImmun commonObject, short keyNumber = 0)
        {
            bool retVal = false;
            //Get the current record
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            if (_btrStatus == BtrStatus.Success)
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Retrieves a specific record from the database based on the current values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref PcrImmun commonObject, short keyNumber = 0)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return currResult;
        }

        /// <summary>
        /// Gets the first record in the database for the given key.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref PcrImmun commonObject, short keyNumber = 0)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return currResult;
        }

        /// <summary>
        /// Gets the first record in the database where the key is greater than the current values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref PcrImmun commonObject, short keyNumber = 0)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return currResult;
        }

        /// <summary>
        /// Gets the first record in the database where the key is greater or equal to the current values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref PcrImmun commonObject, short keyNumber = 0)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            return currResult;
        }

        /// <summary>
        /// Gets the last record in the database for the given key.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetLast(ref PcrImmun commonObject, short keyNumber = 0)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return currResult;
        }

        /// <summary>
        /// Gets the first record in the database where the key is less than the current values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetLess(ref PcrImmun commonObject, short keyNumber = 0)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return currResult;
        }

        /// <summary>
        /// Gets the first record in the database where the key is less than or equal to the current values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref PcrImmun commonObject, short keyNumber = 0)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            return currResult;
        }

        /// <summary>
        /// Retrieves a List&lt;PcrImmun&gt; 
        /// containing matching records.  CommonObject should be filled with
        /// the key you wish to search on.
        /// </summary>
        /// <returns>The records matching the key specified in keyNumber</returns>
        /// <param name="commonObject">PcrImmun to search for associated values of</param>
        /// <param name="keyNumber">The key number to query, or -1 for binary order.</param>
        /// <exception cref="ArgumentNullException">If commonObject is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If keyNumber is less than -1.</exception>
        /// <exception cref="ArgumentException">If keyNumber is not a supported key.</exception>
        public List<PcrImmun> GetList(PcrImmun commonObject, short keyNumber)
        {
            // -1 is allowed and means a walk over key 0. Any other negative value throws before
            // the file is touched.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<PcrImmun> retList = new List<PcrImmun>();
            bool useKeyAdd = true;  //flag to indicate if we should keep iterating


            // commonObject is not checked for null on this path, because the walk starts at the
            // first record instead of at a key.
            if (keyNumber == -1)
            {
                //We need binary order
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop also ends on any non-success status, such as reaching the end of the key.
            while (_btrStatus == BtrStatus.Success && useKeyAdd)
            {
                using (PcrImmun currRecord = new PcrImmun())
                {
                    currRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    // Only keys -1 and 0 are handled. Any other key throws here, but only after
                    // the first read succeeded; if it failed, an empty list is returned instead.
                    switch (keyNumber)
                    {
                        case -1:
                            retList.Add(GetRecordData());
                            break;
                        case 0:
                            {
                                // Trimmed, case-insensitive comparison. The walk stops at the
                                // first record of another PcrNum, so it depends on key 0 keeping
                                // one report's entries next to each other.
                                if (currRecord.PcrNum.Trim().ToUpper() == commonObject.PcrNum.Trim().ToUpper())
                                {
                                    // A blank Seq returns every entry of the report. A non-blank
                                    // Seq stops at the first record whose Seq differs, so only the
                                    // adjacent matching entries are returned.
                                    if ((currRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Seq.Trim())))
                                    {
                                        useKeyAdd = false;
                                        //no need to iterate farther
                                    }
                                    else
                                    {
                                        retList.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    //no need to iterate farther
                                    useKeyAdd = false;
                                }
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }


                // GetNext continues from the position left by the previous read. Nothing else may
                // use the file between iterations.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retList;
        }

        /// <summary>
        /// Retrieves the next record from the database based on the values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetNext(ref PcrImmun commonObject, short keyNumber = 0)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            return currResult;
        }

        /// <summary>
        /// Retrieves the previous record from the database based on the values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref PcrImmun commonObject, short keyNumber = 0)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            return currResult;
        }

        public BtrStatus GoToBookMark(ref PcrImmun commonObject)
        {
            // Without a bookmark, InvalidPositionBlock is reported and neither the file nor
            // commonObject is touched.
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
            else
            {
                _btrStatus = BtrStatus.InvalidPositionBlock;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the first record from the database in physical order.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref PcrImmun commonObject)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
            return currResult;
        }

        /// <summary>
        /// Retrieves the last record from the database in physical order.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepLast(ref PcrImmun commonObject)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
            return currResult;
        }

        /// <summary>
        /// Retrieves the next record from the database in physical order.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepNext(ref PcrImmun commonObject)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
            return currResult;
        }

        /// <summary>
        /// Retrieves the previous record from the database in physical order.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref PcrImmun commonObject)
        {
            BtrStatus currResult = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
            return currResult;
        }

        #endregion Get Data Related


        private PcrImmun GetRecordData()
        {
            PcrImmun commonObject = new PcrImmun();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// The file's record buffer is always refilled from commonObject first, because the
        /// key-based gets take their search key from it. On failure commonObject is cleared, so the
        /// caller's search values are lost.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrImmun commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                // Step operations ignore keyNumber and walk physical order.
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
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
        #endregion Misc Methods


        #region Data Insert/Update/Delete Methods

        /// <summary>
        /// Deletes the record from the database based on the current values in CommonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        public bool Delete(PcrImmun commonObject, short keyNumber = 0)
        {
            // DeleteLast acts on the record the file is positioned on. The GetEqual inside Exists
            // must come right before it, and a failed lookup returns false without deleting
            // anything.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts a new record in the database. If the record already exists, it will fail with a 5 error
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Insert(ref PcrImmun commonObject)
        {
            // The record goes to the file engine exactly as held in commonObject. A duplicate key
            // fails here and leaves commonObject as passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Only on success is commonObject refreshed from the file's record buffer.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the record if it exists, otherwise inserts it.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number to use for the "Exists" function.</param>
        /// <returns></returns>
        public bool InsertOrUpdate(PcrImmun commonObject, short keyNumber = 0)
        {            
            // The buffer is read before Exists runs, because Exists replaces commonObject's
            // contents with the stored record or clears them.
            PcrImmun tempCommonObject = new PcrImmun
            {
                tRecBuffer = commonObject.tRecBuffer
            };

            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record Exists just positioned on, so no other file call may
                // come between them.
                return Update(ref tempCommonObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref tempCommonObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Query type is Lock.
        /// Performs a multi-lock save. Updates a record in, or inserts a new record to the database based on the current values in the CommonObject object. 
        /// This function is also responsible for defining the action to take when a record is in use or locked during a multi-lock save record operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number to use for the "Exists" function.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(PcrImmun commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleLockRecord);
        }

        /// <summary>
        /// Query type is Lock.
        /// Performs a single-lock save. Inserts or updates a record in the database based on the current values in the CommonObject object. 
        /// This function is also responsible for defining the action to take when a record is in use or locked during a multi-lock save record operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Optional.  Default=0.  The keyNumber to use for the "Exists" function.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(PcrImmun commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLockRecord);
        }

        /// <summary>
        /// Updates a record in the database based on the current values in the CommonObject object. 
        /// </summary>
        /// <param name="commonObject"></param>
        public BtrStatus Update(ref PcrImmun commonObject)
        {
            // Update writes over the record the file is currently positioned on, so a successful
            // get or lock on that record has to come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            // On failure commonObject keeps the values the caller passed.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(PcrImmun commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
        {
            // Only Default, SingleLockRecord and MultipleLockRecord are accepted. Any other code
            // throws before the file buffer is touched.
            if (lockType != BtrOpCode.Default && lockType != BtrOpCode.SingleLockRecord && lockType != BtrOpCode.MultipleLockRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Locking follows only a successful insert. Default inserts without locking.
                    switch (lockType)
                    {
                        // The lock call overwrites _btrStatus, so the status returned is the
                        // lock's, not the insert's. A held lock surfaces as RecordLockedException,
                        // not as a status.
                        case BtrOpCode.MultipleLockRecord: LockMultiRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.SingleLockRecord: LockSingleRecord(ref commonObject, keyNumber); break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion Data Insert/Update/Delete Methods

        #region Data Lock Methods

        /// <summary>
        /// Multi-locks a record in the database based on the current values in CommonObject, 
        /// and sets up the position block for an update on that record.
        /// </summary>
        /// <exception cref="RecordLockedException">When the record cannot be locked.</exception>
        /// <param name="commonObject"></param>
        public bool LockMultiRecord(ref PcrImmun commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // commonObject is refreshed from the file buffer whatever the status, unlike the get
            // methods, which clear it on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere throws RecordLockedException; every other failure just
            // returns false. Callers therefore need both a catch and a check of the result.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", System.String.Empty, System.String.Empty, 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks a record in the database based on the current values in CommonObject, 
        /// and sets up the position block for an update on that record.
        /// </summary>
        /// <exception cref="RecordLockedException">When the record cannot be locked.</exception>
        /// <param name="commonObject"></param>
        public bool LockSingleRecord(ref PcrImmun commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same contract as LockMultiRecord: a held record throws and any other failure returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", System.String.Empty, System.String.Empty, 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        #endregion Data Lock Methods
    }
}
