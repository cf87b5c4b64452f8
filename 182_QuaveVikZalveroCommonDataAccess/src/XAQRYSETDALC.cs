using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using RecordLockedException = QuaveVik.Zalvero.Common.DataAccess.RecordLockedException;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Typed access to XAQRYSET records in a DAT file. Each operation stores its result in
    /// _btrStatus. Save, Update and Delete depend on the status and current record left by the call
    /// before them, so calls on one instance must not interleave.
    /// </summary>
    public class XAQRYSETDALC : _BaseDALC
    {
         
        #region -- Constructors/Destructors --

        /// <summary>
        /// This constructor does not call OpenFile, so OpenFile must run before any other
        /// operation.
        /// </summary>
        public XAQRYSETDALC()
        {}

        public XAQRYSETDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor lists userId and enableTimestamp before accessMode, while OpenFile
            // lists accessMode first. The arguments are reordered here to match OpenFile.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A constructed instance always has its file open, because every status other than
            // NoError throws. FileNotFound becomes FileNotFoundException, and anything else
            // becomes IOException with the status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }
        #endregion

        //*****************************************************
        #region -- Open/Close Operations --

        /// <summary>
        /// Opens the DAT file specified.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open.</param>
        /// <param name="accessMode">Access mode that should be used when opening the DAT file.</param>
        /// <param name="cacheTimeout">The cachetimeout use If positive integer is used in caching the file.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id timestamp.</param>
        /// <returns>Status of the operation.  Should be checked to make sure no error has occurred.</returns>
        /// 
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, and Save later reads it to
            // decide between update and insert.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 41, 49, 53, -1, 60, 68, 72, -1);
            return _btrStatus;
        }
        #endregion

        //*****************************************************
        #region -- Get Operations --

        /// <summary>
        /// Performs a Get Equal operation to locate the specified common object.
        /// </summary>
        /// <param name="commonObject">Common object to locate in the file.</param>
        /// <param name="keyNumber">Key number that should be used to locate the common object.</param>
        /// <returns>True if a record matching the parameters was located, otherwise false.</returns>
        public bool Exists(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets this instance.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool Get(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            // Any status other than NoError yields false, not only a missing record.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets the equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public List<XAQRYSET> GetList(XAQRYSET commonObject, short keyNumber)
        {
            // Key -1 lists every record and accepts a null commonObject. Keys other than -1, 0 and
            // 1 are rejected only once a record has been read. On an empty file, or when no record
            // is at or after the search value, they return an empty list instead of throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<XAQRYSET> results = new List<XAQRYSET>();
            bool useCurrentRecord = true;

            // All-records mode starts with GetFirst on key 0 and steps with GetNext on key 0.
            if (keyNumber == -1)
            {
                //Get the first record, using unique key
                _btrStatus = _datFile.GetFirst(0); //Retrieve all records
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                //Populate the key value into the buffer
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Get the first record in the file that matches the key[x] value. (value >= key[x])
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan starts at the first record at or after the search value and stops at the
            // first record that fails the filter. It therefore finds only matches that sit
            // together in key order.
            while (_btrStatus == BtrStatus.NoError && useCurrentRecord)
            {
                using (XAQRYSET currentCommonObject = new XAQRYSET())
                {
                    // Save the value into our temporary record structure
                    currentCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    //Determine which set of values we should validate on
                    switch (keyNumber)
                    {
                        case -1:
                            // We want all records
                            results.Add(GetRecordData());
                            break;
                        case 0:
                        {
                            // Both sides are trimmed and upper-cased before comparing, so " ab "
                            // matches "AB". MsgSvrID must always match, and a blank MsgSvrID
                            // matches only a blank one.
                            if (currentCommonObject.MsgSvrID.Trim().ToUpper() == commonObject.MsgSvrID.Trim().ToUpper())
                            {
                                if (currentCommonObject.XAAgencyID.Trim().ToUpper() != commonObject.XAAgencyID.Trim().ToUpper())
                                {
                                    // A blank agency filter matches any agency. Only a non-blank
                                    // agency that differs ends the scan.
                                    if (!String.IsNullOrEmpty(commonObject.XAAgencyID.Trim()))
                                    {
                                        useCurrentRecord = false;
                                        // This break leaves only the switch, not the while loop.
                                        // One more GetNext still runs, and then the loop stops
                                        // because useCurrentRecord is false. The other breaks
                                        // inside this loop behave the same way.
                                        break;
                                    }
                                }
                                if (currentCommonObject.XASettingType.Trim().ToUpper() != commonObject.XASettingType.Trim().ToUpper())
                                {
                                    // A blank setting type filter matches any setting type.
                                    if (!String.IsNullOrEmpty(commonObject.XASettingType.Trim()))
                                    {
                                        useCurrentRecord = false;
                                        break;
                                    }
                                }
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                useCurrentRecord = false;
                            }
                            break;
                        }
                        case 1:
                        {
                            // ModifiedDate must match. A blank ModifiedTime filter matches any
                            // time on that date.
                            if (currentCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (currentCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
                                {
                                    if (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        useCurrentRecord = false;
                                        break;
                                    }
                                }
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                useCurrentRecord = false;
                            }
                            break;
                        }
                        default:
                            //Invalid key value specified
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Move to the NEXT record located
                if (keyNumber == -1)
                {
                    // We want all records, get next using the best key, DO NOT manually assign a key
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // This is a key specific check, use the key supplied
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return results;
        }

        /// <summary>
        /// Gets the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref XAQRYSET commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes GetDirect operation to retrieve a previously located position in the database file.
        /// </summary>
        /// <param name="commonObject">Common object to load the record data into.</param>
        /// <returns>Status of the operation.  Use <c>BtrStatus == BtrStatus.NoError</c> to determine if a record was located.</returns>
        public BtrStatus GoToBookMark(ref XAQRYSET commonObject)
        {
            // Without a bookmark this returns InvalidNavigation and leaves commonObject unchanged.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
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
                _btrStatus = BtrStatus.InvalidNavigation;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Gets the step first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref XAQRYSET commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the step last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref XAQRYSET commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the step next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref XAQRYSET commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the step previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref XAQRYSET commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        //*****************************************************
        private XAQRYSET GetRecordData()
        {
            XAQRYSET currentCommonObject = new XAQRYSET();
            currentCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return currentCommonObject;
        }
        /// <summary>
        /// Shared body of the Get and Step wrappers. On entry commonObject supplies the search key;
        /// on exit it holds the located record.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref XAQRYSET commonObject, short keyNumber = 0)
        {
            // Populate the buffer with our search buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The Step operations take no key, so keyNumber is ignored for them.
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
            // Check the success of the operations and populate the common object
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the caller's object is cleared, so neither the search values nor an
                // earlier record can pass for a found record.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        #endregion

        //*****************************************************
        #region -- Delete Operations --

        /// <summary>
        /// Attempts to locate the common object and delete the record from the data file.
        /// </summary>
        /// <param name="commonObject">Common object to find and delete.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if the record was deleted, otherwise false.</returns>
        public bool Delete(XAQRYSET commonObject, short keyNumber = 0)
        {
            // Exists and DeleteLast must run back to back. Another operation on this instance in
            // between would change the current record.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs only after Exists has made the matching record current. A miss
                // returns false without calling it, and in that case Exists has already cleared
                // commonObject.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        #endregion

        //*****************************************************
        #region -- Insert Operations --

        /// <summary>
        /// Inserts the specified common object into the data file.
        /// </summary>
        /// <param name="commonObject">Common object to insert.</param>
        /// <returns>Status of the insert operation.  Use BtrStatus == BtrStatus.NoError to determine if the insert was successful.</returns>
        public BtrStatus Insert(ref XAQRYSET commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // A failed insert leaves commonObject as passed rather than clearing it.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        //*****************************************************
        #region -- InsertOrUpdate Operations --

        /// <summary>
        /// Inserts the or update.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool InsertOrUpdate(XAQRYSET commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record on a hit and calls tClearRec
            // on it on a miss. The values to write are therefore copied into tempCommonObject
            // first.
            XAQRYSET tempCommonObject = new XAQRYSET();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // A hit also makes the found record current, and that is the record Update rewrites.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update receives the caller's values through tempCommonObject while the file is
                // positioned on the record Exists found.
                return Update(ref tempCommonObject) == BtrStatus.NoError;
            }
            else
            {
                // On a miss the copy is inserted as a new record, and commonObject has already
                // been cleared by the failed lookup.
                return Insert(ref tempCommonObject) == BtrStatus.NoError;
            }
        }
        #endregion

        //*****************************************************
        #region -- Save Operations --

        public BtrStatus SaveAndLockMulti(XAQRYSET commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertRecordMultiClientLock);
        }

        public BtrStatus SaveAndLockSingle(XAQRYSET commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertRecordSingleClientLock);
        }
        #endregion

        //*****************************************************
        #region -- Update Operations --

        /// <summary>
        /// Updates the specified common object.
        /// </summary>
        /// <param name="commonObject">Common object representing the data to update.</param>
        /// <returns>Status of the operation.  Use BtrStatus == BtrStatus.NoError to determine if the Update was successful.</returns>
        public BtrStatus Update(ref XAQRYSET commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // UpdateRecord acts on the current record, which is the one left by the last
            // successful get on this instance, so locate the record before calling. On failure
            // commonObject keeps the values passed in.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        //*****************************************************
        #region -- Implementation --

        private BtrStatus Save(XAQRYSET commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means save without locking. Any opcode other than that and the two
            // insert-lock codes is rejected before the record buffer is touched.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.InsertRecordMultiClientLock &&
                lockType != BtrOpCode.InsertRecordSingleClientLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert comes from the status left by the previous
            // operation on this instance; no lookup happens here. Callers locate the record first,
            // for example with GetEqual. If that lookup missed, or the last call failed for any
            // reason, the record is inserted instead.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                //Attempt to insert
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking happens only after a successful insert; the update path never locks.
                    // The lock call replaces _btrStatus, so Save returns the lock's status rather
                    // than the insert's. A record already locked elsewhere surfaces as
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertRecordSingleClientLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertRecordMultiClientLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion


        /// <summary>
        /// Locks the multi absolute.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool LockMultiRecord(ref XAQRYSET commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held elsewhere is reported by exception rather than by a false return; any
            // other failure returns false. commonObject is overwritten from the record buffer
            // whether or not the lock succeeded.
            if (RecordWasLocked)
            {
                //Throw an exception
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);            
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Locks the single absolute.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool LockSingleRecord(ref XAQRYSET commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As in LockMultiRecord, commonObject is refreshed from the buffer regardless of
            // status, and only RecordWasLocked throws.
            if (RecordWasLocked)
            {
                //Throw an exception
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);            
            }
            return _btrStatus == BtrStatus.NoError;
        }



        #endregion
    }
}
