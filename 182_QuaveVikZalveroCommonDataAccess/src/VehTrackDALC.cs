using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class provides Data Access methods to retrieve and store <see cref="VehTrack" /> objects.
    /// </summary>
    public class VehTrackDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file itself, unlike the other constructor.
        /// </summary>
        public VehTrackDALC()
        {
        }

        public VehTrackDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                         int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only Ok returns normally; a missing file throws FileNotFoundException and any other
            // open status throws IOException naming the status, so an instance built by this
            // constructor has opened its file.
            switch (_btrStatus)            
            {
                case BtrStatus.Ok:                
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the .dat file specified and returns the Pervasive SQL Status Code.
        /// </summary>
        /// <param name="datFileName">The .dat file name to open.</param>
        /// <param name="accessMode">The file access mode. See <see cref="BtrFileMode"/>.</param>
        /// <param name="cacheTimeout">The Pervasive SQL cache timeout, in milliseconds.</param>
        /// <param name="enableTimestamp">Determines whether to timestamp a locked record</param>
        /// <param name="userId">An optional record locking User ID.</param>
        /// <param name="systemId">An optional record locking System ID.</param>
        /// <returns>The Pervasive SQL file open status</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ",
            string systemId = " ")
        {
            // The returned status is also kept in _btrStatus, which later operations on this
            // instance overwrite.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                124, 132, 136, -1, 143, 151, 155, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the record represented by the specified <see cref="VehTrack" /> object exists.
        /// </summary>
        /// <param name="commonObject">A reference to the common object to check for existence.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>true if it exists, otherwise false.</returns>
        public bool Exists(ref VehTrack commonObject, short keyNumber = 0)
        {
            // Not a pure check: the GetEqual repositions the file and replaces commonObject's
            // contents with the found record, or clears them when no record matches.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the <see cref="VehTrack" /> file that exactly matches the data in the
        /// <see cref="VehTrack" /> object.
        /// </summary>
        /// <param name="commonObject">A reference to a <see cref="VehTrack" /> object containing the key value to search for.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns><see langword="true" /> if an exact match was found, otherwise <see langword="false" />.</returns>
        public bool Get(ref VehTrack commonObject, short keyNumber = 0) 
        {
            // Any status other than Ok, including a missing record, gives false; the exact status
            // remains in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets the record equal to the keyValue specified for the specified key number.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object containing the key value to search for.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GetEqual(ref VehTrack commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the table with the specified key number.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object to populate.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GetFirst(ref VehTrack commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record greater than the keyvalue specified in the supplied <see cref="BaseCommonObject" />.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object containing the key value to search for.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GetGreater(ref VehTrack commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record greater than or equal to the keyvalue specified in the supplied <see cref="BaseCommonObject" />.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object containing the key value to search for.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GetGreaterOrEqual(ref VehTrack commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the table with the specified key number.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object to populate.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GetLast(ref VehTrack commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record less than the keyvalue specified in the supplied <see cref="BaseCommonObject" />.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object containing the key value to search for.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GetLess(ref VehTrack commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record less than or equal to the keyvalue specified in the supplied <see cref="BaseCommonObject" />.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object containing the key value to search for.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GetLessOrEqual(ref VehTrack commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of <see cref="VehTrack" /> elements based on the values found in the
        /// supplied <see cref="VehTrack" /> and the indexed field as provided in the key number.
        /// </summary>
        /// <param name="commonObject">Contains at least the ID field.</param>
        /// <param name="keyNumber">The indexed key field to check.</param>
        /// <returns>A list of resulting records that match the search parameter.</returns>
        public List<VehTrack> GetList(VehTrack commonObject, short keyNumber)
        {
            // -1 lists the whole file in key 0 order and needs no search object; 0 lists by ID and
            // Seq. Key numbers above 0 pass this check and are rejected at the switch, which is
            // reached only when the first read returns Ok; otherwise an empty list comes back.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<VehTrack> list = new List<VehTrack>();
            // Stays true while records still match; cleared to end the scan without reading
            // further.
            bool stopCheck = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search object's buffer supplies the key value, so reading starts at the
                // first record whose key is equal to or greater than it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends on the first non-Ok status, such as running past the last record, or when a
            // record outside the requested ID or Seq is reached.
            while (_btrStatus == BtrStatus.Ok && stopCheck)
            {
                using (VehTrack retVal = new VehTrack())
                {
                    // This copy exists only for the ID and Seq comparison; the listed entries are
                    // built separately from the current record.
                    retVal.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            list.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // IDs are compared trimmed and upper-cased, so "ab1 " matches "AB1".
                            // The scan ends at the first record with a different ID, so only the
                            // run of records starting at the search position is returned.
                            if (retVal.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                // A blank Seq on the search object matches every sequence for the
                                // ID. With a Seq such as "02", records are collected until the
                                // first one whose Seq differs, so from 02, 02, 03 only the two 02
                                // records are returned.
                                if (retVal.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    stopCheck = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                stopCheck = false;
                            }

                            break;
                        }
                        default:
                        {
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }
                }

                // Advancing must use the same key the scan was positioned on; -1 was started on
                // key 0 and so continues on key 0.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return list;
        }

        /// <summary>
        /// Gets the next record based on the value of the specified <see cref="VehTrack"  /> and in the order
        /// they appear in the keyNumber index.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object containing the key value to search for.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GetNext(ref VehTrack commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record immediately preceding the specified <see cref="VehTrack" /> in the order the record appears in the index specified by the key number.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object containing the key value to search for.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GetPrevious(ref VehTrack commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record referred to by the current BookMark.
        /// </summary>
        /// <param name="commonObject">A reference to a <see cref="VehTrack"/> to hold the resultant record.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus GoToBookMark(ref VehTrack commonObject)
        {
            // Without a bookmark the status becomes InvalidPosition and neither the file position
            // nor commonObject is touched.
            if (_datFile.BookmarkIsSet)
            {
                // Reads back by the position saved in the bookmark, using the key recorded with
                // it.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the file.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object to populate.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus StepFirst(ref VehTrack commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in the file.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object to populate.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus StepLast(ref VehTrack commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record in the file.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object to populate.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus StepNext(ref VehTrack commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record in the file.
        /// </summary>
        /// <param name="commonObject">A reference to the Common Object to populate.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus StepPrevious(ref VehTrack commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Creates a detached VehTrack object populated with the values from the 
        /// current record.
        /// </summary>
        /// <returns>A VehTrack object populated with the data from the current record.</returns>
        private VehTrack GetRecordData()
        {
            VehTrack retVal = new VehTrack();
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        /// <summary>
        /// Executes the specified get <see cref="BtrOpCode" /> operation on the table
        /// using the <see cref="BaseCommonObject.tRecBuffer" /> as the locator.
        /// </summary>
        /// <param name="operation">The <see cref="BtrOpCode" /> operation to execute.</param>
        /// <param name="commonObject">A reference to the Common Object to use for the saerch</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VehTrack commonObject, short keyNumber = 0)
        {
            // Every operation loads the object's buffer first, so the Equal, Greater and Less
            // searches take their key value from it.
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

            // On success the object receives the record read; on any other status it is cleared,
            // so the search key it held is gone after a failed lookup.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        /// <summary>
        /// Deletes the record represented by the Common Object provided to the backing store.
        /// </summary>
        /// <param name="commonObject">The <see cref="VehTrack" /> containing the primary key information to delete.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public bool Delete(VehTrack commonObject, short keyNumber = 0)
        {
            // Exists runs a GetEqual, which replaces commonObject's buffer with the stored record
            // on a match and clears it otherwise. False is returned both when nothing matches and
            // when the delete fails; _btrStatus shows which.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Inserts the common object into the backing store.
        /// </summary>
        /// <param name="commonObject"> The <see cref="VehTrack" /> object to insert.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus Insert(ref VehTrack commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // Unlike the get operations, a failed insert leaves the object's buffer untouched.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether to insert or update the provided <see cref="VehTrack" />.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>True, if the insert/update was successful.</returns>
        public bool InsertOrUpdate(VehTrack commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record on a match and clears it on a
            // miss, so the caller's values are copied here first and the copy is what gets
            // written.
            VehTrack objOriginal = new VehTrack();
            objOriginal.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref objOriginal) == BtrStatus.Ok);
            return (Insert(ref objOriginal) == BtrStatus.Ok);
        }

        /// <summary>
        /// Saves the common object. The common object will be locked using MultiLock. The row being modified
        /// will be locked, but the table itself will remain available. This is the preferred locking type.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus SaveAndLockMulti(VehTrack commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Saves the common object. The common object will be locked using SingleLock. The entire table
        /// will be locked so that no other records can be inserted, updated or locked.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus SaveAndLockSingle(VehTrack commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// Saves the provided <see cref="VehTrack" />, but does not lock the table or provided record.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        public BtrStatus Update(ref VehTrack commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            // As with Insert, the buffer is refreshed only on success and left as supplied on
            // failure.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Save the common object. The common object will be inserted if it doesn't exist or updated if it does.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <param name="lockType">Type of the lock to use when saving.</param>
        /// <returns>The Pervasive SQL file operation status.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(VehTrack commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, SingleLock and MultiLock are accepted; any other code throws before the
            // file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update versus insert is decided by the status left by the previous operation on this
            // instance; no lookup is made in this method.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is taken only after a successful insert; the update path and
                    // BtrOpCode.None take no lock. The lock call overwrites _btrStatus, so the
                    // returned status is the lock's, and a lock conflict throws
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }
                        case BtrOpCode.MultiLock:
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
        /// Lock the record represented by the common object. This will set the lock so no one
        /// else can modify the record represeneted by the common object. The lock type
        /// is multi lock, which locks the record but keeps the table available. This is the 
        /// preferred locking type.
        /// </summary>
        /// <param name="commonObject">The common object to lock.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>True if the lock was retrieved successfully.</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockMultiRecord(ref VehTrack commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the record
            // buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws instead of returning false; false means some other non-Ok
            // status.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Lock the record represented by the common object. This will set the lock so no one
        ///  else can modify the record represeneted by the common object. The lock type
        ///  is single lock, which locks the table so no one can insert, update or delete
        ///  until the lock is removed.
        /// </summary>
        /// <param name="commonObject">The common object to lock.</param>
        /// <param name="keyNumber">The zero-based index of the key to use.</param>
        /// <returns>True if the lock was retrieved successfully.</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockSingleRecord(ref VehTrack commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Same rules as LockMultiRecord: the buffer is copied back on every status, and a
            // conflict throws rather than returning false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }
    }
}
