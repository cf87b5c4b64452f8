#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///   Performs all of the Nms2c file interaction.
    /// </summary>
    public class Nms2cDALC : _BaseDALC
    {
        #region constructors

        /// <summary>
        ///   Initializes a new instance of the Nms2cDALC.
        /// </summary>
        public Nms2cDALC()
        {
        }

        /// <summary>
        ///   Initializes a new instance of the Nms2cDALC.
        /// </summary>
        /// <param name="datFileName"> Name of the file to open</param>
        /// <param name="userId"> User accessing the DAT file (optional).</param>
        /// <param name="enableTimestamp"> Whether to update timestamps and userids (optional).</param>
        /// <param name="accessMode"> Access mode (optional).</param>
        /// <param name="cacheTimeout"> Cache timeout (optional).</param>
        /// <param name="systemId"> System Id (optional).</param>
        public Nms2cDALC(string datFileName,
                                string userId = " ",
                                bool enableTimestamp = true,
                                BtrFileMode accessMode = BtrFileMode.Normal,
                                int cacheTimeout = -1,
                                string systemId = " ")
        {
            // OpenFile stores its status in _btrStatus, and the switch below reads it from there.
            // Save also treats that status as the result of the last operation.
            OpenFile(datFileName,
                    accessMode,
                    cacheTimeout,
                    enableTimestamp,
                    userId,
                    systemId);
            // This constructor either leaves an open file or throws. A missing file gets
            // FileNotFoundException, and any other failure gets IOException naming the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.",
                                                    datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region btrieve methods

        /// <summary>
        ///   Opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName"> Name of DAT file to open.</param>
        /// <param name="accessMode"> Access mode (optional).</param>
        /// <param name="cacheTimeout"> Cache timeout (optional).</param>
        /// <param name="enableTimestamp"> Whether to update timestamps and userids (optional).</param>
        /// <param name="userId"> User accessing the DAT file (optional).</param>
        /// <param name="systemId"> System Id (optional).</param>
        /// <returns> Btrieve status code.</returns>
        public BtrStatus OpenFile(string datFileName,
                                BtrFileMode accessMode = BtrFileMode.Normal,
                                int cacheTimeout = -1,
                                bool enableTimestamp = true,
                                string userId = " ",
                                string systemId = " ")
        {
            // The status is kept as well as returned, because the constructor and Save both read
            // _btrStatus.
            _btrStatus = OpenFile(datFileName,
                                accessMode,
                                cacheTimeout,
                                enableTimestamp,
                                userId,
                                systemId,
                                520,
                                528,
                                532,
                                -1,
                                501,
                                509,
                                513,
                                -1);
            return _btrStatus;
        }

        /// <summary>
        ///   Performs a GetEqual (key = x) operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <returns>  'true' when the requested object exists; 'false' otherwise.</returns>
        public bool Exists(ref Nms2c commonObject, short keyNumber = 0)
        {
            // Identical to Get, including its side effects: the file is positioned on the found
            // record, and commonObject is overwritten on success or cleared on failure.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Performs a GetEqual (key = x) operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <returns>  'true' when the requested object exists; 'false' otherwise.</returns>
        public bool Get(ref Nms2c commonObject, short keyNumber = 0)
        {
            // Only Success counts as found. Any error status, not just "not found", gives false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        ///   Performs a GetEqual (key = x) operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <returns>  Result of Btrieve GetEqual operation.</returns>
        public BtrStatus GetEqual(ref Nms2c commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Performs a GetFirst operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <returns>  Result of Btrieve GetFirst operation.</returns>
        public BtrStatus GetFirst(ref Nms2c commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Performs a GetGreater (key > x) operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <returns>  Result of Btrieve GetGreater operation.</returns>
        public BtrStatus GetGreater(ref Nms2c commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Performs a GetGreaterOrEqual (key &gt;= x) operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <returns>  Result of Btrieve GetGreaterOrEqual operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Nms2c commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Performs a GetLast operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <returns>  Result of Btrieve GetLast operation.</returns>
        public BtrStatus GetLast(ref Nms2c commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Performs a GetLess (key less than x) operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <returns>  Result of Btrieve GetLess operation.</returns>
        public BtrStatus GetLess(ref Nms2c commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Performs a GetLessOrEqual (key less than or equal to x) operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation.</param>
        /// <returns>  Result of Btrieve GetLessOrEqual operation.</returns>
        public BtrStatus GetLessOrEqual(ref Nms2c commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Gets all Nms2c object(s) matching the criteria specified in the supplied search object. Search performed on
        ///   keyNumber specified.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation.</param>
        /// <returns>  List of search results.</returns>
        public List<Nms2c> GetList(Nms2c commonObject, short keyNumber)
        {
            // Key numbers below -1 are rejected here. Key numbers above 0 are only rejected by the
            // switch below, and only once a record has been read. If the first read fails, an
            // empty list comes back with no exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List<Nms2c>();

            bool searchIsOnlyOnSsn = true;

            // -1 means "every record". It walks the whole file in key 0 order and never reads
            // commonObject, so commonObject may be null in this mode only.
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

                // GetGreaterOrEqual reads its search value from the record buffer, so the caller's
                // record must be loaded first. The search starts at the first key at or above that
                // value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-success status, which is how running past the last
            // record stops it, or when a record no longer matches the SSN.
            while (_btrStatus == BtrStatus.Success && searchIsOnlyOnSsn)
            {
                using (var nms2cObject = new Nms2c())
                {
                    nms2cObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Reading through the shared record buffer moves the file position. The
                    // GetNext below continues from whatever record was read last.
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                Nms2c nms2c = GetRecordData();
                                list.Add(nms2c);
                            }
                            break;
                        case 0:
                        {
                            // Trimmed and upper-cased on both sides, so padding and letter case do
                            // not affect the match. Records come back in key order, so every
                            // record with the same SSN follows the first one. The first record
                            // that differs ends the search.
                            if (nms2cObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                Nms2c nms2c = GetRecordData();
                                list.Add(nms2c);
                            }
                            else
                            {
                                // SSN doesn't match criteria. No need to continue searching.
                                searchIsOnlyOnSsn = false;
                            }

                            break;
                        }
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Mode -1 uses key 0 for the walk, matching the GetFirst(0) that started it.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        /// <summary>
        ///   Performs a GetNext (Key-specific) operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation.</param>
        /// <returns>  Result of Btrieve GetNext operation.</returns>
        public BtrStatus GetNext(ref Nms2c commonObject, short keyNumber = 0)
        {
            // GetNext continues from the position set by the last operation on this file, not from
            // the contents of commonObject. A get, step, insert or update must come first.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextSpecificKey, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Performs a GetPrevious (Key-specific) operation against the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation.</param>
        /// <returns>  Result of Btrieve GetPrevious operation.</returns>
        public BtrStatus GetPrevious(ref Nms2c commonObject, short keyNumber = 0)
        {
            // Like GetNext, this moves from the current file position left by the last operation.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousSpecificKey, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Retrieves the Nms2c record at the bookmarked position.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <returns>  Result of Btrieve GetDirect operation.</returns>
        public BtrStatus GoToBookMark(ref Nms2c commonObject)
        {
            // With no bookmark set, the file and commonObject are left untouched and
            // BookmarkNotSet is returned. Unlike a failed get, the object is not cleared.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back using the key that was current when the bookmark was
                // taken. Later GetNext/GetPrevious calls then follow that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark,
                                                _datFile.BookmarkKey);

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
        ///   Copies all of the data from the specified Nms2c file into a BO/CO/DTO object.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <returns>  Result of Btrieve StepFirst operation.</returns>
        public BtrStatus StepFirst(ref Nms2c commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        ///   Copies all of the data from the specified Nms2c file into a BO/CO/DTO object.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <returns>  Result of Btrieve StepLast operation.</returns>
        public BtrStatus StepLast(ref Nms2c commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        ///   Copies all of the data from the specified Nms2c file into a BO/CO/DTO object.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <returns>  Result of Btrieve StepNext operation.</returns>
        public BtrStatus StepNext(ref Nms2c commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        ///   Copies all of the data from the specified Nms2c file into a BO/CO/DTO object.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <returns>  Result of Btrieve StepPrevious operation.</returns>
        public BtrStatus StepPrevious(ref Nms2c commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region helper methods

        /// <summary>
        ///   Creates an Nms2c object from the current data file record.
        /// </summary>
        /// <returns>  Nms2c object representation of the current data file record.</returns>
        private Nms2c GetRecordData()
        {
            var commonObject = new Nms2c();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        ///   Executes the Btrieve get operation using the supplied parameters and sets the commonObject.tRecBuffer to the returned
        ///   data.
        /// </summary>
        /// <param name="operation"> Get operation to perform.</param>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <returns>  Btrieve status code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Nms2c commonObject, short keyNumber = 0)
        {
            // The buffer is loaded before every operation because the Get* operations take their
            // key value from it. The Step* operations ignore keyNumber and move by physical
            // position.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Every operation this class passes in has a case. Any other value would leave
            // _btrStatus as the previous call set it.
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
                case BtrOpCode.GetNextSpecificKey:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPreviousSpecificKey:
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

            // On failure the caller's object goes through tClearRec, so data from an earlier read
            // cannot be taken for this result.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        /// <summary>
        ///   Deletes the last record returned by Getxxx call from the Nms2c file.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the GetEqual operation. Default: 0</param>
        /// <returns>  'true' when your SQL -style Delete command matches a record (or records); 'false' otherwise.</returns>
        public bool Delete(Nms2c commonObject, short keyNumber = 0)
        {
            // Exists runs GetEqual, which leaves the file positioned on the matching record.
            // DeleteLast removes that positioned record, so nothing may run between the two calls.
            // Exists also overwrites or clears commonObject's buffer.
            if (Exists(ref commonObject, keyNumber))
            {
                // Both failure paths return false. _btrStatus holds the delete status when the
                // record was found, and the GetEqual status when it was not.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true; // SQL Delete: Matching record was deleted.
                }

                return false; // SQL Delete: Unable to delete record.
            }

            return false; // SQL Delete: Statement's search conditions were not met.
        }

        /// <summary>
        ///   Inserts the supplied Nms2c object into the Nms2c dat file. Method will update the date/time stamps and will insert
        ///   the next available id.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <returns>  Result of Btrieve Insert operation.</returns>
        public BtrStatus Insert(ref Nms2c commonObject)
        {
            // The buffer is read back on success so the caller sees the record as stored,
            // including any fields the insert changed. On failure commonObject is left as it was.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        ///   Inserts or updates the supplied Nms2c object into/in the Nms2c dat file. Method does not refetch new key value, and
        ///   therefore is not overly useful when updating key fields.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the GetEqual operation. Default: 0</param>
        /// <returns>
        ///   <para>
        ///     'true' when update or insert was successful;
        ///   </para>
        ///   <para>
        ///     'false' otherwise.
        ///   </para>
        /// </returns>
        public bool InsertOrUpdate(Nms2c commonObject, short keyNumber = 0)
        {
            // tempCommonObject takes the caller's buffer before Exists runs. Exists replaces
            // commonObject's buffer with the stored record on success and clears it on failure.
            // Update and Insert therefore work from tempCommonObject.
            var tempCommonObject = new Nms2c();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // A successful Exists also positions the file on the matching record, and Update needs
            // that position.
            if (Exists(ref commonObject, keyNumber))
            {
                // Neither branch passes the stored result back to the caller's commonObject.
                return Update(ref tempCommonObject) == BtrStatus.Success;
            }

            return Insert(ref tempCommonObject) == BtrStatus.Success;
        }

        /// <summary>
        ///   Updates the supplied Nms2c object into/in the Nms2c DAT file with lockType of "MultiRecord"
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the GetEqual operation. Default: 0</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockMulti(Nms2c commonObject, short keyNumber = 0)
        {
            return Save(commonObject,
                    keyNumber,
                    BtrOpCode.Insert_LockMulti);
        }

        /// <summary>
        ///   Updates the supplied Nms2c object into/in the Nms2c DAT file with lockType of "SingleRecord"
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the GetEqual operation. Default: 0</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockSingle(Nms2c commonObject, short keyNumber = 0)
        {
            return Save(commonObject,
                            keyNumber,
                            BtrOpCode.Insert_LockSingle);
        }

        /// <summary>
        ///   Updates the supplied Nms2c object into/in the Nms2c DAT file. Method will update the date/time stamps and use the current
        ///   key value to retrieve the Nms2c record to be updated.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <returns>  Result of Btrieve UpdateRecord(-1) operation.</returns>
        public BtrStatus Update(ref Nms2c commonObject)
        {
            // UpdateRecord rewrites the record the file is currently positioned on. A get on this
            // same instance must have found the record first, or the update has no target.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///   Updates the supplied Nms2c object into/in the Nms2c DAT file. Method will update the date/time stamps and use the current
        ///   key value to retrieve the Nms2c record to be updated.
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the get operation. Default: 0</param>
        /// <param name="lockType"> What kind of record locking to use (but only Insert/Update operations)</param>
        /// <returns>  Result of Btrieve UpdateRecord(-1) or InsertRecord operation.</returns>
        private BtrStatus Save(Nms2c commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Only "no lock", single-record lock and multi-record lock are accepted. Any other op
            // code is an argument error.
            if (lockType != BtrOpCode.Undefined
                && lockType != BtrOpCode.Insert_LockSingle
                && lockType != BtrOpCode.Insert_LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Insert or update is decided only by the status of the previous operation on this
            // instance, not by looking up the record. Callers are expected to run a get for the
            // record immediately before saving. Success means the file is positioned on it and the
            // record is updated in place; any other status means it is inserted.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Locks are only taken on the insert path. The update path returns the
                // UpdateRecord status and takes no lock.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Undefined falls through with no lock. The lock methods replace _btrStatus,
                    // so the returned status is the lock result, not the insert result.
                    switch (lockType)
                    {
                        case BtrOpCode.Insert_LockSingle:
                        {
                               // This may throw RecordLockedException after the insert has already
                               // succeeded. The new record stays in the file.
                               LockSingleRecord(ref commonObject, keyNumber);
                               break;
                        }
                        case BtrOpCode.Insert_LockMulti:
                        {
                               LockMultiRecord(ref commonObject, keyNumber);
                               break;
                        }
                    }
                }
                }

                return _btrStatus;
            }

        /// <summary>
        ///   Locks the record for editing
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the LockMulti operation. Default: 0</param>
        /// <returns>  'true' when operation is successful; 'false' otherwise.</returns>
        /// <exception cref="RecordLockedException">Raised when attempting to lock a record that is locked (by some other process).</exception>
        public bool LockMultiRecord(ref Nms2c commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock is taken by reading the record through keyNumber with the value from the
            // buffer, so the buffer must hold the record's key.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the outcome, so on failure commonObject holds
            // whatever the lock attempt left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by someone else is reported by exception rather than by the false
            // return. False covers every other failure.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        ///   Locks the record for editing
        /// </summary>
        /// <param name="commonObject"> BO/CO/DTO object.</param>
        /// <param name="keyNumber"> Key number to use for the LockSingle operation. Default: 0</param>
        /// <returns>  'true' when operation is successful; 'false' otherwise.</returns>
        /// <exception cref="RecordLockedException">Raised when attempting to lock a record that is locked (by some other process).</exception>
        public bool LockSingleRecord(ref Nms2c commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same rules as LockMultiRecord: key taken from the buffer, buffer copied back on any
            // outcome, exception when the record is already held.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, contention throws, and other failures return false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Success;
        }
    }
}
