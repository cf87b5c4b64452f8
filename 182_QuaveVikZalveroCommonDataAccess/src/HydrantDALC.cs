using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
        /// <summary>
        /// Provides Data Access to the Hydrant.DAT files.
        /// </summary>
        public class HydrantDALC : _BaseDALC
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="HydrantDALC"/> class.
            /// </summary>
            public HydrantDALC()
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="HydrantDALC"/> class.
            /// </summary>
            /// <param name="datFileName">Name of the DAT file.</param>
            /// <param name="userId">The user id.</param>
            /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
            /// <param name="accessMode">The access mode.</param>
            /// <param name="cacheTimeout">The cache timeout.</param>
            /// <param name="systemId">The system id.</param>
            public HydrantDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                    BtrFileMode accessMode = BtrFileMode.Normal,
                    int cacheTimeout = -1, string systemId = " ")
            {
                OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

                // A constructed instance always has its file open with status Ok. A missing file
                // and any other failure are told apart by exception type, and the IOException
                // message carries the status name.
                switch (_btrStatus)
                {
                    case BtrStatus.Ok:
                        break;
                    case BtrStatus.FileNotFound:
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    default:
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }

            #endregion
            

            #region Method Implementations

            /// <summary>
            /// Calls the BaseDatFile.OpenFile method.
            /// </summary>
            /// <returns></returns>
            public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
            {
                // The numeric arguments pass unchanged to the base overload. The result is kept in
                // _btrStatus so both the caller and later calls on this instance see it.
                _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 336, 344, 348, 333, 311, 319, 323, 330);
                return _btrStatus;
            }
      
            /// <summary>
            /// Checks if the local instance of <see cref="Hydrant"/> exists in the DB.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public bool Exists(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                // Exists behaves exactly like Get: it overwrites commonObject with the stored
                // record on a hit and clears it on a miss.
                return Get(ref commonObject, keyNumber);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetEqual.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public bool Get(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                // Any status other than Ok, including not found, reads as false; the exact status
                // stays in _btrStatus.
                return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
            }
            
            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetEqual.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus GetEqual(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetFirst.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus GetFirst(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetGreater.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus GetGreater(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetGreaterOrEqual.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus GetGreaterOrEqual(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetLast.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus GetLast(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetLess.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus GetLess(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetLessOrEqual.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus GetLessOrEqual(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            }

            /// <summary>
            /// Returns a list of <see cref="Hydrant"/> based on the supplied query and key number.
            /// </summary>
            /// <param name="commonObject">Common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns><see cref="List{Hydrant}"/>.</returns>
            /// <exception cref="System.ArgumentNullException">commonObject</exception>
            /// <exception cref="System.ArgumentOutOfRangeException">keyNumber;</exception>
            public List<Hydrant> GetList(Hydrant commonObject, Int16 keyNumber)
            {
                // Only values below -1 are rejected here. Values above 5 pass and throw
                // ArgumentException from the switch, but only once a first record has been read.
                // If positioning fails, an empty list is returned without an exception.
                if (keyNumber < -1)
                {
                    throw new ArgumentOutOfRangeException("keyNumber");
                }

                var hydrants = new List<Hydrant>();
                var match = true;

                // A keyNumber of -1 means all records: an unfiltered walk in key 0 order, for
                // which commonObject may be null.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetFirst(0);
                }
                else
                {
                    // The null check applies only to the keyed path, because only that path reads
                    // commonObject.
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }

                    // The caller's buffer supplies the search value. GetGreaterOrEqual lands on
                    // the first record at or after it, which need not match; in that case the
                    // first comparison fails and the list comes back empty.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }

              // Records are read in the order of the chosen key, so all records sharing the
              // searched value sit together. The loop stops at the first record that differs
              // instead of scanning the rest of the file.
              while (_btrStatus == BtrStatus.Ok && match)
                {
                    using (var currentHydrant = new Hydrant { tRecBuffer = _datFile.Record.ValueRaw })
                    {
                        switch (keyNumber)
                        {
                            case -1:
                                hydrants.Add(GetRecordData());

                                break;
                            case 0:
                                // Both sides are trimmed and upper-cased, so "H12 " and "h12"
                                // count as the same hydrant number. The same rule holds for every
                                // key below.
                                if (currentHydrant.HydrantNum.Trim().ToUpper() == commonObject.HydrantNum.Trim().ToUpper())
                                {
                                    hydrants.Add(GetRecordData());
                                }
                                else
                                {
                                    match = false;
                                }

                                break;
                            case 1:
                                if (currentHydrant.LastInspectedDate.Trim().ToUpper() == commonObject.LastInspectedDate.Trim().ToUpper())
                                {
                                    hydrants.Add(GetRecordData());
                                }
                                else
                                {
                                    match = false;
                                }

                                break;
                            case 2:
                                if (currentHydrant.DateToInspect.Trim().ToUpper() == commonObject.DateToInspect.Trim().ToUpper())
                                {
                                    hydrants.Add(GetRecordData());
                                }
                                else
                                {
                                    match = false;
                                }

                                break;
                            case 3:
                                if (currentHydrant.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                                {
                                    // A blank StreetName in the query matches every street within
                                    // the jurisdiction. A non-blank one ends the walk at the first
                                    // record whose street differs. Example: jurisdiction "A" with
                                    // street "" returns every record for "A"; with street "MAIN"
                                    // it returns records only up to the first one on another
                                    // street.
                                    if (currentHydrant.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() &&
                                        !String.IsNullOrEmpty(commonObject.StreetName.Trim()))
                                    {
                                        match = false;
                                    }
                                    else
                                    {
                                        hydrants.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    match = false;
                                }

                                break;
                            case 4:
                                if (currentHydrant.District.Trim().ToUpper() == commonObject.District.Trim().ToUpper())
                                {
                                    hydrants.Add(GetRecordData());
                                }
                                else
                                {
                                    match = false;
                                }

                                break;
                            case 5:
                                if (currentHydrant.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    // Same rule as key 3. A blank ModifiedTime matches every time
                                    // on the given ModifiedDate; a non-blank one ends the walk at
                                    // the first record with another time.
                                    if (currentHydrant.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                        !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        match = false;
                                    }
                                    else
                                    {
                                        hydrants.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    match = false;
                                }

                                break;
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }

                        // Key -1 advances on key 0 to keep the order set by GetFirst(0). This read
                        // also runs after a mismatch, so afterwards _btrStatus describes the
                        // record past the last match, or the end of the file.
                        if (keyNumber == -1)
                        {
                            _btrStatus = _datFile.GetNext(0);
                        }
                        else
                        {
                            _btrStatus = _datFile.GetNext(keyNumber);
                        }
                    }
                }

                return hydrants;
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetNext.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus GetNext(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by GetPrevious.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus GetPrevious(ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> at the bookmarked position.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns></returns>
            public BtrStatus GoToBookMark(ref Hydrant commonObject)
            {
                // Without a bookmark, commonObject is left untouched and InvalidPosition is
                // returned.
                if (_datFile.BookmarkIsSet)
                {
                    _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by StepFirst.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns></returns>
            public BtrStatus StepFirst(ref Hydrant commonObject)
            {
                // Step operations take no key number, so 0 is passed only to fill the parameter.
                return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by StepLast.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns></returns>
            public BtrStatus StepLast(ref Hydrant commonObject)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by StepNext.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns></returns>
            public BtrStatus StepNext(ref Hydrant commonObject)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
            }

            /// <summary>
            /// Gets <see cref="Hydrant"/> by StepPrevious.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns></returns>
            public BtrStatus StepPrevious(ref Hydrant commonObject)
            {
                return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
            }

            /// <summary>
            /// Ships the data.
            /// </summary>
            /// <returns></returns>
            private Hydrant GetRecordData()
            {
                var commonObject = new Hydrant { tRecBuffer = _datFile.Record.ValueRaw };
                return commonObject;
            }

            /// <summary>
            /// Sends the <see cref="BtrOpCode"/>, clears the local instance buffer on an error, and sets the local instance
            /// buffer when Everythings OK.
            /// </summary>
            /// <param name="operation">The operation.</param>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns><see cref="BtrStatus"/>.</returns>
            private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Hydrant commonObject, Int16 keyNumber = 0)
            {
                // The caller's buffer is loaded first so the keyed operations have a value to seek
                // from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // An opcode not listed here leaves _btrStatus as the previous call set it, and the
                // buffer handling below then acts on that older status.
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

                // A failed read clears commonObject, which loses the search values the caller set.
                // Keep a copy if the lookup may be retried with the same values.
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

            /// <summary>
            /// Deletes an <see cref="Hydrant"/> if it exists.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns>A <see cref="bool"/> value indicating success or failure.</returns>
            public bool Delete(Hydrant commonObject, Int16 keyNumber = 0)
            {
                // Exists both tests and positions. The delete runs only after the lookup
                // succeeded, and on a miss commonObject comes back cleared.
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
            /// Sends the <see cref="BtrOpCode"/>, and sets the local instance buffer when Everythings OK.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns>The status of the insert statement.</returns>
            public BtrStatus Insert(ref Hydrant commonObject)
            {
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.InsertRecord();
                // On failure commonObject keeps the values the caller set, unlike the read
                // methods, which clear it.
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }

                return _btrStatus;
            }

            /// <summary>
            /// Inserts or Updates a <see cref="Hydrant"/> if it exists.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns>A <see cref="bool"/> value indicating success or failure.</returns>
            public bool InsertOrUpdate(Hydrant commonObject, Int16 keyNumber = 0)
            {
                // The copy is taken before Exists runs. Exists replaces commonObject's buffer with
                // the stored record on a hit and clears it on a miss, so only the copy still holds
                // the caller's new values for the update or insert.
                var localRecord = new Hydrant();
                localRecord.tRecBuffer = commonObject.tRecBuffer;

                if (Exists(ref commonObject, keyNumber))
                {
                    // The update applies to the record Exists has just found, so no other call on
                    // this instance may come between the two.
                    return Update(ref localRecord) == BtrStatus.Ok;
                }
                return Insert(ref localRecord) == BtrStatus.Ok;
            }

            /// <summary>
            /// Saves and locks multiple dat file
            /// </summary>
            /// <param name="commonObject">the Hydrant</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus SaveAndLockMulti(Hydrant commonObject, Int16 keyNumber = 0)
            {
                // The multi-record lock is taken only when Save ends up inserting, never on the
                // update path.
                return Save(commonObject, keyNumber, BtrOpCode.GetLockMultiRecord);
            }
            
            /// <summary>
            /// Saves and locks a single record
            /// </summary>
            /// <param name="commonObject">the Hydrant</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            public BtrStatus SaveAndLockSingle(Hydrant commonObject, Int16 keyNumber = 0)
            {
                return Save(commonObject, keyNumber, BtrOpCode.GetLockSingleRecord);
            }

            /// <summary>
            /// Sends the <see cref="BtrOpCode"/>, and sets the local instance buffer when Everythings OK.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns>The status of the update statement.</returns>
            public BtrStatus Update(ref Hydrant commonObject)
            {
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.UpdateRecord(-1);
                // As with Insert, commonObject is left as the caller set it when the update fails.
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }

                return _btrStatus;
            }

            /// <summary>
            /// Sends the <see cref="BtrOpCode"/>, and sets the local instance buffer when Everythings OK.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <param name="lockType">Type of the lock.</param>
            /// <returns>
            /// The status of the update statement.
            /// </returns>
            /// <exception cref="System.ArgumentOutOfRangeException">lockType;null</exception>
            private BtrStatus Save(Hydrant commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
            {
                // Only no lock, a single-record lock or a multi-record lock are accepted; any
                // other opcode is rejected before the file is touched.
                if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetLockSingleRecord &&  lockType != BtrOpCode.GetLockMultiRecord)
                {
                    throw new ArgumentOutOfRangeException("lockType");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The choice between update and insert depends on the status left by the previous
                // call on this instance, not on a lookup made here. If that call ended Ok, the
                // record at the current position is updated; otherwise commonObject is inserted as
                // a new record.
                if (_btrStatus == BtrStatus.Ok)
                {
                    _btrStatus = _datFile.UpdateRecord(-1);
                }
                else
                {
                    _btrStatus = _datFile.InsertRecord();
                    if (_btrStatus == BtrStatus.Ok)
                    {
                        // Locking follows only a successful insert. The update branch never locks,
                        // whatever lockType was asked for.
                        switch (lockType)
                        {
                            case BtrOpCode.GetLockSingleRecord:
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            case BtrOpCode.GetLockMultiRecord:
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                        }
                    }
                }

                return _btrStatus;
            }

            /// <summary>
            /// Locks the multi record.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
            public bool LockMultiRecord(ref Hydrant commonObject, Int16 keyNumber)
            {
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.LockMultiRecord(keyNumber);
                // The driver's buffer is copied back before the lock check, so commonObject is
                // refreshed even when RecordLockedException is thrown.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                // A lock conflict surfaces as an exception; any other failure surfaces as false.
                if (RecordWasLocked)
                {
                    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                }
                return _btrStatus == BtrStatus.Ok;
            }

            /// <summary>
            /// Locks the single record.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <param name="keyNumber">The key number.</param>
            /// <returns></returns>
            /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
            public bool LockSingleRecord(ref Hydrant commonObject, Int16 keyNumber)
            {
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.LockSingleRecord(keyNumber);
                // Same order as LockMultiRecord: the buffer is copied back first, then a lock
                // conflict throws and any other failure returns false.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                if (RecordWasLocked)
                {
                    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                }
                return _btrStatus == BtrStatus.Ok;
            }
          
            #endregion

        }
}
