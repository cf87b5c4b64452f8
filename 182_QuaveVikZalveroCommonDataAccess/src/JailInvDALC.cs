/*
 * Wraps a Btrieve-style DAT file of JailInv records on top of the shared _BaseDALC, so callers
 * read and write records through JailInv objects instead of raw buffers. Every operation moves
 * data the same way. The caller's tRecBuffer is copied into the file's current record and a file
 * operation runs; on success the record's bytes are copied back into the object, and a failed read
 * clears it. The last status is kept in the shared _btrStatus field, and Save later reads it to
 * choose between update and insert, so the order of calls on one instance matters. GetList builds
 * lists by seeking on a key and reading forward while the key fields keep matching.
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
    /// Each instance carries one file position and one last status, and the get, write and lock
    /// methods all change both, so interleaving calls on one instance mixes them.
    /// </summary>
    public class JailInvDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Does no opening of its own; the other overload, or a direct OpenFile call, is what
        /// passes a file name to the base class.
        /// </summary>
        public JailInvDALC()
        {
        }

        /// <summary>
        ///     This method is the default constructor all data access layer consumers.  This constructor
        ///     should be the only visible constructor on all derived data access layer classes.
        /// </summary>
        /// <param name="datFileName">
        ///     The name of the DAT file that this easy or set to use as it's data source.  It does not need to be
        ///     a fully qualified name but it must be a valid DAT file name.  e.g. "notexist" - not a valid file name
        ///     "notexist.db4" - not a valid file name    "notexist.dat" - valid file name
        /// </param>
        /// <param name="userId">
        ///     This parameter is stamped into all records created or updated with this easy or data layer
        ///     instance provided [enableTimestamp] was set to true.
        /// </param>
        /// <param name="enableTimestamp">
        ///     If true, all records created or modified from this instance of the easy or data layer will
        ///     be time stamped with the time of the creation or modification using utc time (seconds since jan 1, 1970)
        /// </param>
        /// <param name="accessMode">The mode to open the DAT file in.</param>
        /// <param name="cacheTimeout">
        ///     The number of milliseconds after the last write operation after which time the system
        ///     should return DB4 buffer changes to the file. - 0 = disable pooling. - 1 = return changes immediately. > 1 =
        ///     return changes after xx milliseconds from the last record write
        /// </param>
        /// <param name="systemId">
        ///     A 4-character Windows ID entered by your client application could use as an additional field for checking
        ///     resource contention. Turning on this feature will have an impact on application performance as it requires
        ///     an additional server round trip and a dedicated line one more server record line. Btrieve compares this Windows ID to the IDs of
        ///     the connected users and if all the other ID are the same as this ID, Btrieve considers the specified resource to be available.
        ///     For non-Windows clients, this should be set to the idValue.
        /// </param>
        public JailInvDALC(string datFileName, string userId = " ",
                           bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                           int cacheTimeout = -1, string systemId = " ")
        {
            // Opening happens here, so a constructed instance has either opened its file or the
            // constructor has thrown.
            BtrStatus openStat = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (openStat)
            {
                case BtrStatus.Success:
                    {
                        break;
                    }
                // FileNotFound gets its own exception type carrying the file name; any other
                // non-success status becomes an IOException whose text includes _btrStatus, which
                // OpenFile has just set to the same value as openStat.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region File open / Close

        /// <summary>
        /// Public, so an instance built with the parameterless constructor can be opened later; it
        /// reports failure through the returned status rather than by throwing.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The eight integer arguments are fixed for this class and passed unchanged to the
            // base OpenFile; the result is also stored in _btrStatus so later calls can inspect
            // it.
            _btrStatus = base.OpenFile(datFileName,
                                       accessMode,
                                       cacheTimeout,
                                       enableTimestamp,
                                       userId,
                                       systemId,
                                       63,
                                       71,
                                       75,
                                       -1,
                                       82,
                                       90,
                                       94,
                                       -1);
            return _btrStatus;
        }

        #endregion File open / Close

        #region Exists, Get, GetEqual, GetFirst, GetGreater, GetGreaterOrEqual, GetLast, GetLess, GetLessOrEqual, GetList, GetNext, GetPrevious, GoToBookMark, StepFirst, StepLast, StepNext, StepPrevious

        /// <summary>
        /// Same as Get: it positions the file on the match and overwrites or clears commonObject,
        /// so it is not a read-only check.
        /// </summary>
        public bool Exists(ref JailInv commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reduces GetEqual's status to a bool; any non-Success status, including not found, gives
        /// false.
        /// </summary>
        public bool Get(ref JailInv commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// The key value comes from commonObject's buffer for the key numbered keyNumber; on
        /// success the whole found record replaces that buffer.
        /// </summary>
        public BtrStatus GetEqual(ref JailInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref JailInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref JailInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref JailInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref JailInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref JailInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref JailInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1 it walks every record by key 0 from the first. With 0 to 4 it seeks
        /// the first record at or after commonObject's key value and keeps reading while the key
        /// fields match. Reading stops at the first record that does not match, so later records
        /// are not returned even if they would match.
        /// </summary>
        public List<JailInv> GetList(JailInv commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed; values above 4 pass this check and only throw
            // inside the loop, after a successful seek.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var returnList = new List<JailInv>();

            bool addResult = true;

            // For -1, commonObject is never read and may be null.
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
                // The caller's buffer supplies the seek key; GetGreaterOrEqual lands on the first
                // record whose key is equal or higher.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer; //Set the seek record
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // An empty file, or a seek past the last key, skips the loop and returns an empty
            // list.
            while (_btrStatus == BtrStatus.Success && addResult)
            {
                addResult = true;
                using (var seekObject = new JailInv())
                {
                    // The current record is copied into a scratch object only to compare fields;
                    // the list items come from GetRecordData, each a fresh object.
                    seekObject.tRecBuffer = _datFile.Record.ValueRaw;							// Get query object from the file
                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        case 0:     //InvoiceNumber
                            // Both sides are trimmed and upper-cased before comparing, so " abc"
                            // and "ABC " match.
                            if (seekObject.InvoiceNumber.Trim().ToUpper() == commonObject.InvoiceNumber.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                addResult = false;
                            }
                            break;
                        case 1:     //DateBilled
                            if (seekObject.DateBilled.Trim().ToUpper() == commonObject.DateBilled.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                addResult = false;
                            }
                            break;
                        // Status must match, and a blank Customer in the criteria matches any
                        // customer. Example: Status "OPEN" with Customer "" returns every OPEN
                        // record in key order, while Customer "C1" stops at the first OPEN record
                        // whose customer differs.
                        case 2:     //Status and Customer
                            if (seekObject.Status.Trim().ToUpper() == commonObject.Status.Trim().ToUpper())
                            {
                                if (seekObject.Customer.Trim().ToUpper() != commonObject.Customer.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.Customer.Trim()))
                                {
                                    addResult = false;
                                }
                                else
                                {
                                    returnList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                addResult = false;
                            }
                            break;
                        // Mirror of key 2 with the roles swapped: Customer must match and a blank
                        // Status acts as a wildcard.
                        case 3:     //Customer and Status
                            if (seekObject.Customer.Trim().ToUpper() == commonObject.Customer.Trim().ToUpper())
                            {
                                if (seekObject.Status.Trim().ToUpper() != commonObject.Status.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.Status.Trim()))
                                {
                                    addResult = false;
                                }
                                else
                                {
                                    returnList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                addResult = false;
                            }
                            break;
                        // Troop must match; Barracks and DateBilled filter only when non-blank,
                        // and a mismatch in either ends the list rather than skipping that record.
                        case 4:			// Troop / Barracks / DateBilled
                            if (seekObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (seekObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    addResult = false;
                                }
                                else if (seekObject.DateBilled.Trim().ToUpper() != commonObject.DateBilled.Trim().ToUpper() &&
                                             !string.IsNullOrEmpty(commonObject.DateBilled.Trim()))
                                {
                                    addResult = false;
                                }
                                else
                                {
                                    returnList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                addResult = false;
                            }
                            break;
                        // Reached only after a successful seek, so an unknown key on an empty file
                        // returns an empty list instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next read follows the key used for the seek; -1 continues along key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        public BtrStatus GetNext(ref JailInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref JailInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses the bookmark held by _datFile, which is set elsewhere, and GetDirect fetches that
        /// position on its stored key. Without a bookmark, commonObject is left untouched and
        /// CantGoToBookmark is returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref JailInv commonObject)
        {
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
            _btrStatus = BtrStatus.CantGoToBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations run without a key, so these methods take no keyNumber.
        /// </summary>
        public BtrStatus StepFirst(ref JailInv commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref JailInv commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref JailInv commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref JailInv commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Each call makes a new JailInv from the file's current record, so list entries never
        /// share one object.
        /// </summary>
        private JailInv GetRecordData()
        {
            var returnObject = new JailInv();
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;
            return returnObject;
        }

        /// <summary>
        /// Shared path for every keyed and step read. It loads the caller's buffer as the key
        /// source, runs the chosen operation, then copies the found record back on success or
        /// clears the object on failure. An operation missing from the switch leaves _btrStatus at
        /// its previous value, and the copy or clear then follows that older status.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref JailInv commonObject, short keyNumber = 0)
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

        #endregion Exists, Get, GetEqual, GetFirst, GetGreater, GetGreaterOrEqual, GetLast, GetLess, GetLessOrEqual, GetList, GetNext, GetPrevious, GoToBookMark, StepFirst, StepLast, StepNext, StepPrevious

        #region Delete, Insert, InsertOrUpdate, Save, SaveAndLockMulti, SaveAndLockSingle, Update

        /// <summary>
        /// Looks the record up by keyNumber first, and DeleteLast runs only after that lookup
        /// succeeded, so it acts right after the match was found. Lookup failure and delete failure
        /// both give false; _btrStatus tells them apart.
        /// </summary>
        public bool Delete(JailInv commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// On success the buffer is refreshed from the file record, so the caller sees what the
        /// file layer holds after the insert; on failure the object keeps what was given.
        /// </summary>
        public BtrStatus Insert(ref JailInv commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(JailInv commonObject, short keyNumber = 0)
        {
            // The caller's data is copied first because Exists overwrites commonObject with the
            // stored record, or clears it when none is found; the scratch copy is what gets
            // written.
            var scratchObject = new JailInv();
            scratchObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update works on the position that the successful lookup just set.
                return Update(ref scratchObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref scratchObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Both lock variants go through Save, which takes the lock only when it inserts.
        /// </summary>
        public BtrStatus SaveAndLockMulti(JailInv commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithMultipleLock);
        }

        public BtrStatus SaveAndLockSingle(JailInv commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithSingleLock);
        }

        /// <summary>
        /// Writes onto the record the file is currently positioned on, as after a successful get;
        /// the -1 argument is passed as-is.
        /// </summary>
        public BtrStatus Update(ref JailInv commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses by the status left from the previous call on this instance: Success means
        /// update, anything else means insert. Example: after GetEqual returns Success, Save
        /// updates that record; after a not-found GetEqual it inserts. On the insert path it then
        /// takes the requested lock, and _btrStatus, and so the return value, becomes the lock's
        /// status.
        /// </summary>
        private BtrStatus Save(JailInv commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Only no lock, single lock or multiple lock are accepted.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.InsertOrUpdateWithSingleLock && lockType != BtrOpCode.InsertOrUpdateWithMultipleLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The update branch takes no lock, even when lockType asks for one.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateWithSingleLock:
                            // The lock's bool result is ignored here, but a RecordLockedException
                            // from the lock still propagates.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.InsertOrUpdateWithMultipleLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Loads the buffer as the key source, locks by keyNumber, and copies the record back
        /// whether or not the lock succeeded. When the base RecordWasLocked flag is set after the
        /// call, a RecordLockedException is thrown instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref JailInv commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same sequence as LockMultiRecord, using the file's single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref JailInv commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.Success;
        }

        #endregion Delete, Insert, InsertOrUpdate, Save, SaveAndLockMulti, SaveAndLockSingle, Update
    }
}
