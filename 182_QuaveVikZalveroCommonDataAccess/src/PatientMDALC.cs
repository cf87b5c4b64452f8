#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for PatientM records in one DAT file. Every record call stores its result in
    /// _btrStatus, and Save reads that value left by an earlier call.
    /// </summary>
    public class PatientMDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// This opens no file, so OpenFile must be called before any record method.
        /// </summary>
        public PatientMDALC()
        {
        }

        /// <summary>
        /// Construct a PatientMDALC class opening the specified Data file
        /// </summary>
        /// <param name="datFileName">Data file to open</param>
        /// <param name="userId">DAT file user id</param>
        /// <param name="enableTimestamp">Use the timestamping functionality of the Database class</param>
        /// <param name="accessMode">BtrFileMode access mode</param>
        /// <param name="cacheTimeout">Length of time a DAT file is kept from being garbage collected so that it doesn't get reopened too often</param>
        /// <param name="systemId">Unique identifier for the current machine/computer that is accessing the database (i.e. "MDT2", "DISPATCHER2")</param>
        /// <exception cref="FileNotFoundException"></exception>
        /// <exception cref="IOException"></exception>
        public PatientMDALC(string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing file and every other failing status are kept apart so callers can catch
            // FileNotFoundException alone. For other failures, the status name goes into the
            // IOException text.
            if (_btrStatus != BtrStatus.Ok)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
                }
            }
        }

        #endregion
        #region Datafile Methods

        /// <summary>
        /// Opens the specified data file <see cref="PatientMDALC">PatientMDALC DAT file</see>
        /// </summary>
        /// <param name="datFileName">Data file to open</param>
        /// <param name="accessMode">BtrFileMode access mode</param>
        /// <param name="cacheTimeout">Length of time a DAT file is kept from being garbage collected so that it doesn't get reopened too often</param>
        /// <param name="enableTimestamp">Use the timestamping functionality of the Database class</param>
        /// <param name="userId">DAT file user id</param>
        /// <param name="systemId">Unique identifier for the current machine/computer that is accessing the database (i.e. "MDT2", "DISPATCHER2")</param>
        /// <returns>Status of the file system call</returns>
        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                78,
                86,
                90,
                -1,
                97,
                105,
                109,
                -1
                );
            return _btrStatus;
        }

        #endregion
        #region Btrieve Commands Methods

        /// <summary>
        /// Performs a BtrieveGetEqual() retrieveing the first matching record 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>True if records were found, otherwise false</returns>
        public Boolean Exists(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            // This is the same lookup as Get. A hit replaces commonObject's buffer with the stored
            // record, and a miss clears it.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a BtrieveGetEqual() retrieveing the first matching record 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>True if records were found, otherwise false</returns>
        public Boolean Get(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Performs a BtrieveGetEqual() 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetEqual(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a BtrieveGetFirst() 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetFirst(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a BtrieveGetGreater() 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreater(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a BtrieveGetGreaterOrEqual() 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a BtrieveGetLast() 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLast(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a BtrieveGetLess() 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLess(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a BtrieveGetLessOrEqual() 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLessOrEqual(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a series of BtrieveGetEqual(), BtrieveGetNext() until all data for the specified keyNumber is retrieved 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>List of matching records</returns>
        public List<PatientM> GetList(PatientM commonObject, Int16 keyNumber)
        {
            // A keyNumber of -1 lists the whole file in key 0 order and ignores commonObject,
            // which may then be null. Keys 0 and 1 list records matching commonObject's patient
            // number.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var list = new List<PatientM>();
            var record = true;
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The walk starts at the first key at or after commonObject's buffer, and the loop
                // keeps only the run of matches that follows.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && record)
            {
                using (var rec = new PatientM {tRecBuffer = _datFile.Record.ValueRaw})
                {
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;

                        case 0:
                            // The match is trimmed and case-insensitive, so " a1 " matches "A1".
                            // An empty or blank seq acts as a wildcard, leaving only the patient
                            // number to match.
                            if (rec.PatientNum.Trim().ToUpper() == commonObject.PatientNum.Trim().ToUpper() &&
                                (rec.seq.Trim().ToUpper() == commonObject.seq.Trim().ToUpper() || "".Equals(commonObject.seq.Trim())))

                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                // The walk stops at the first mismatch, so matching records that
                                // come after a non-matching one are not returned.
                                record = false;
                            }
                            break;

                        case 1:
                            // The same rule applies as for key 0, but on name: a blank name
                            // matches any name for the patient number.
                            if (rec.PatientNum.Trim().ToUpper() == commonObject.PatientNum.Trim().ToUpper() &&
                                (rec.name.Trim().ToUpper() == commonObject.name.Trim().ToUpper() ||
                                 "".Equals(commonObject.name.Trim())))

                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                record = false;
                            }
                            break;

                        default:
                            // This is reached only once the first fetch succeeds. When that fetch
                            // fails, a keyNumber of 2 or more returns an empty list instead of
                            // throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    }
                }
                // Key 0 walks the file when keyNumber is -1, matching the GetFirst above.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The file is left positioned past the listed records, and _btrStatus holds the status
            // that ended the walk.
            return list;
        }

        /// <summary>
        /// Performs a BtrieveGetNext()
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetNext(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a BtrieveGetPrevious() 
        /// <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetPrevious(ref PatientM commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get set bookmarked record
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GoToBookMark(ref PatientM commonObject)
        {
            // Without a bookmark, commonObject is left untouched and BookmarkNotSet is returned.
            // With one, the record is read back by the stored position and key.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // This clears the object on failure, the same as the Get methods do.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Perform a BtrieveStepFirst()
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <returns>Btrieve status</returns>
        public BtrStatus StepFirst(ref PatientM commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Perform a BtrieveStepLast()
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <returns>Btrieve status</returns>
        public BtrStatus StepLast(ref PatientM commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs a BtrieveStepNext()
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <returns>Btrieve status</returns>
        public BtrStatus StepNext(ref PatientM commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs a BtrieveStepPrevious()
        /// </summary>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <returns>Btrieve status</returns>
        public BtrStatus StepPrevious(ref PatientM commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion
        #region Helper Methods

        /// <summary>
        /// Get retrieved record data, handling the loading of the buffer into the 
        /// output structure
        /// </summary>
        /// <returns>current reocrd data</returns>        
        private PatientM GetRecordData()
        {
            var clsStreets = new PatientM();
            clsStreets.tRecBuffer = _datFile.Record.ValueRaw;
            return clsStreets;
        }
        
        /// <summary>
        /// Helper method to execute typical BtrieveGetX commands for getting rows from a Btrieve data file
        /// </summary>
        /// <param name="operation">Operation to perform</param>
        /// <param name="commonObject">Object to retrieve data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus Value</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PatientM commonObject, Int16 keyNumber = 0)
        {
            // The Get operations take their key values from the record buffer, so commonObject
            // must carry them before the call. Step operations are not given keyNumber.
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
            
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the object is cleared rather than left holding the key values, so a
                // search key is never mistaken for a found record.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion
        #region Save Methods

        #region Delete Methods

        /// <summary>
        /// Perform a BtrieveDelete() on the specified <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to delete data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>true if successful</returns>
        public bool Delete(PatientM commonObject, Int16 keyNumber = 0)
        {
            // Exists is the GetEqual that positions the file before DeleteLast. As a side effect,
            // commonObject is overwritten with the stored record or cleared. A miss returns false
            // without any delete call.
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

        #endregion
        #region Insert Methods

        /// <summary>
        /// Perform a BtrieveInsert() on the specified <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to insert data for</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Insert(ref PatientM commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On failure commonObject keeps its data, unlike the Get methods, which clear it.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion
        #region InsertOrUpdate Methods

        /// <summary>
        /// Perform a BtrieveGetEqual() followed by a Insert() or Update()
        /// on the specified <see cref="PatientM">PatientM object</see><para />
        /// </summary>
        /// <param name="commonObject">Object to save data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>true if successful</returns>
        public bool InsertOrUpdate(PatientM commonObject, Int16 keyNumber = 0)
        {
            bool isSuccessful;
            // This is built before Exists, because Exists overwrites commonObject's buffer with
            // the stored record on a hit and clears it on a miss. The data written is what the
            // caller passed in.
            var inOutObject = new PatientM { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists left the file positioned on the matching record, which this update
                // rewrites.
                isSuccessful = (Update(ref inOutObject) == BtrStatus.Ok);
            }
            else
            {
                isSuccessful = (Insert(ref inOutObject) == BtrStatus.Ok);
            }
            // After the call, commonObject holds the stored record as it was before the write, or
            // a cleared record.
            return (isSuccessful);
        }

        #endregion
        #region Save Methods

        /// <summary>
        /// Perform a BtrieveGetEqual() followed by a Insert() or Update()
        /// on the specified <see cref="PatientM">PatientM object</see>
        /// with a multi-record lock option.<para />
        /// This method is primarily used to update a sequenced
        /// DAT file with a possibility of duplicates sequences
        /// </summary>
        /// <param name="commonObject">Object to save data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(PatientM commonObject, Int16 keyNumber = 0)
        {
            // The multi-record lock is taken only when Save inserts. An update through this method
            // leaves the record unlocked.
            return (Save(commonObject, keyNumber, BtrOpCode.MultiRecordLockBias));
        }

        /// <summary>
        /// Perform a BtrieveGetEqual() followed by a Insert() or Update()
        /// on the specified <see cref="PatientM">PatientM object</see>
        /// with a single-record lock option.<para />
        /// This method is primarily used to update a random
        /// DAT file with no duplications
        /// </summary>
        /// <param name="commonObject">Object to save data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(PatientM commonObject, Int16 keyNumber = 0)
        {
            // The single-record lock is taken only when Save inserts. An update through this
            // method leaves the record unlocked.
            return (Save(commonObject, keyNumber, BtrOpCode.SingleRecordLockBias));
        }

        #endregion
        #region Update Methods

        /// <summary>
        /// Perform a BtrieveUpdate() on the specified <see cref="PatientM">PatientM object</see>
        /// </summary>
        /// <param name="commonObject">Object to update data for</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref PatientM commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            // Like Insert, a failed update leaves commonObject as the caller passed it.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            
            return _btrStatus;
        }

        private BtrStatus Save(PatientM commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown) {
            // This is checked before the buffer is touched, so a bad lockType leaves the file and
            // the object as they were. Unknown means save with no lock.
            if (lockType != BtrOpCode.Unknown && 
                lockType != BtrOpCode.SingleRecordLockBias && 
                lockType != BtrOpCode.MultiRecordLockBias)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            // The update-or-insert branch below reads _btrStatus as the previous call on this
            // instance left it. For example, it is Ok after a successful GetEqual. Save makes no
            // lookup of its own.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Work an an auto update vs insert basis, because there might be 
            // an editing situation where this is required.
            // Allowing for both types of updates 
            //      inserts with locking or normal
            //      updates with locking or normal

            if (_btrStatus == BtrStatus.Ok)
            {
                // The update branch takes no lock, even when lockType asks for one.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Only a successful insert is followed by a lock. The lock call overwrites
                // _btrStatus, so the value returned is the lock's status rather than the insert's.
                // A record held elsewhere surfaces as RecordLockedException out of Save.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    if (lockType == BtrOpCode.SingleRecordLockBias)
                    {
                        LockSingleRecord(ref commonObject, keyNumber);
                    }
                    if (lockType == BtrOpCode.MultiRecordLockBias)
                    {
                        LockMultiRecord(ref commonObject, keyNumber);
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Perform a BtrieveGetEqual() with lock bias and a Btrieve Locking function 
        /// on the specified <see cref="PatientM">PatientM object</see>
        /// with a multi-record lock option.
        /// </summary>
        /// <param name="commonObject">Object to save data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>true if successful</returns>
        public bool LockMultiRecord(ref PatientM commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the buffer
            // after the lock attempt even when the attempt failed.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file in use ends in RecordLockedException rather than false. False means
            // some other non-Ok status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Perform a BtrieveGetEqual() with lock bias and a Btrieve Locking function 
        /// on the specified <see cref="PatientM">PatientM object</see>
        /// with a single-record lock option.
        /// </summary>
        /// <param name="commonObject">Object to save data for</param>
        /// <param name="keyNumber">Index key to use</param>
        /// <returns>true if successful</returns>
        public bool LockSingleRecord(ref PatientM commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // This follows the same rule as LockMultiRecord: in use throws, and any other failure
            // returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }

        #endregion

        #endregion
    }
}
