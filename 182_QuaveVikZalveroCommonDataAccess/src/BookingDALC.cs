using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Layer Controller class for managing Booking table.
    /// </summary>
    public class BookingDALC : _BaseDALC
    {
        #region Initialization methods

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public BookingDALC()
        {
        }

        /// <summary>
        /// Constructor that opens DAT file using specified credentials.
        /// </summary>
        /// <param name="datFileName">Full path and file name of DAT file.</param>
        /// <param name="userId">The user id for logging purposes (10 characters).</param>
        /// <param name="enableTimestamp">When true then record updates and inserts are timestamped.</param>
        /// <param name="accessMode">The file access mode.  Default:  Normal.</param>
        /// <param name="cacheTimeout">The amount of time to cache the file.  Use -1 for default.</param>
        /// <param name="systemId">The system or session id for editing and multi-station (10 characters once padded).</param>
        public BookingDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A file that cannot be opened raises an exception, so a constructed instance always
            // has an open file. A missing file raises FileNotFoundException; any other non-zero
            // status raises IOException carrying the status name.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Open the specified DAT file.
        /// </summary>
        /// <param name="datFileName">Full path and file name of DAT file.</param>
        /// <param name="userId">The user id for logging purposes (10 characters).</param>
        /// <param name="enableTimestamp">When true then record updates and inserts are timestamped.</param>
        /// <param name="accessMode">The file access mode.  Default:  Normal.</param>
        /// <param name="cacheTimeout">The amount of time to cache the file.  Use -1 for default.</param>
        /// <param name="systemId">The system or session id for editing and multi-station (10 characters once padded).</param>
        /// <returns>Value indicated the success (BtrStatus.NoError) or failure (anything else besides BtrStatus.NoError) of the operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the constructor and
            // later calls read it from there.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                371,
                379,
                383,
                -1,
                390,
                398,
                402,
                -1);

            return _btrStatus;
        }
        #endregion


        #region Get... methods go here

        /// <summary>
        /// Get the record equal to the specified commonObject using the specified index (default 0).
        /// </summary>
        /// <param name="commonObject">The record data to search for.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        /// <returns>True when a record was found, otherwise false.</returns>
        public bool Exists(ref Booking commonObject, short keyNumber = 0)
        {
            // On a miss commonObject is cleared, because the lookup passes it by reference.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the record (unlocked) that has a key/index equal to that specified on or after the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        /// <returns>True when a record was found, otherwise false.</returns>
        public bool Get(ref Booking commonObject, short keyNumber = 0)
        {
            // The status is discarded here but remains readable in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }


        /// <summary>
        /// Get the record (unlocked) that has a key/index equal to that specified on or after the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus GetEqual(ref Booking commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the first record (unlocked) based on the index for the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus GetFirst(ref Booking commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the record (unlocked) that has a key/index greater than that specified in the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus GetGreater(ref Booking commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the record (unlocked) that has a key/index greater or equal to that specified on or after the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus GetGreaterOrEqual(ref Booking commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the last record (unlocked) based on the index for the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus GetLast(ref Booking commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Get the record (unlocked) that has a key/index less than that specified in the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus GetLess(ref Booking commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the record (unlocked) that has a key/index less than or equal to that specified on or after the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus GetLessOrEqual(ref Booking commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get all records, or all records with the arrestNum of the specified commonObject.
        /// </summary>
        /// <param name="commonObject">A Booking object that links an arrestNum to all bookings.</param>
        /// <param name="keyNumber">
        /// Provide "-1" for no filter or "0" for ArrestNum filter.
        /// </param>
        /// <returns>List of Booking objects that were matched to the commonObject based on arrestNum</returns>
        public List<Booking> GetList(Booking commonObject, short keyNumber)
        {
            // Keys above 0 pass this check and are rejected only inside the loop, after a record
            // has been read. When the positioning call finds nothing they return an empty list.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException(nameof(keyNumber));
            }


            var resultList = new List<Booking>();
            bool recordsFound = true;

            // With no filter the scan starts at GetFirst with no key number and advances with
            // GetNext(), so both calls follow the same default ordering.
            if (keyNumber == -1)
            {
                // Move to first
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Do the Get
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The caller's buffer supplies the search key, so commonObject must be filled with
                // at least the arrest number before the call.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-zero status, including end of file, or on the first
            // non-matching arrest number. It never raises an error for running off the end.
            while (_btrStatus == BtrStatus.NoError && recordsFound == true)
            {
                using (var target = new Booking())
                {
                    // The current buffer is read into target only for the arrest-number
                    // comparison; the list entries come from GetRecordData.
                    target.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // No filter
                            resultList.Add(GetRecordData());
                            break;
                        case 0: // Use ArrestNum
                            // Key 0 is read in ascending order from the first key at or after the
                            // requested arrest number, so matches are contiguous and the loop
                            // stops at the first mismatch. The comparison trims and upper-cases
                            // both sides, so " ab12 " matches "AB12".
                            if (target.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
                            {
                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                recordsFound = false;
                            }
                            break;
                        default:
                            throw new ArgumentException(string.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber));
                    }
                }

                // The advance must use the same key as the positioning call, or the arrest-number
                // grouping no longer holds.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);

            }

            return resultList;
        }


        /// <summary>
        /// Get the next record (unlocked) based on the index for the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus GetNext(ref Booking commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the previous record (unlocked) based on the index for the specified commonObject.
        /// Default to key/index 0 (zero).
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus GetPrevious(ref Booking commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Populate the commonObject with the record at the current bookmark.
        /// The bookmark is set by the last success GetEqual, Get, GetFirst, GetGreater, GetGreaterOrEqual, GetLast,
        /// GetLess, GetLessOrEqual, GetNext, GetPrevious, InsertRecord, LockMultiRecord, LockSingleRecord, StepFirst,
        /// StepLast, StepNext, StepPrevious, or UpdateRecord command.
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        public BtrStatus GoToBookMark(ref Booking commonObject)
        {
            // Without a bookmark this returns InvalidKeyPos and leaves commonObject as it was. A
            // failed direct read clears it instead.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back through the key that was active when the bookmark was
                // set, so later next or previous calls continue in that key's order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
            {
                _btrStatus = BtrStatus.InvalidKeyPos;
            }

            return _btrStatus;
        }


        /// <summary>
        /// Get the first record (unlocked) based on the physical order of the DAT file for the specified commonObject.
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        public BtrStatus StepFirst(ref Booking commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>
        /// Get the last record (unlocked) based on the physical order of the DAT file for the specified commonObject.
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        public BtrStatus StepLast(ref Booking commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        /// <summary>
        /// Get the next record (unlocked) based on the physical order of the DAT file for the specified commonObject.
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        public BtrStatus StepNext(ref Booking commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>
        /// Get the previous record (unlocked) based on the physical order of the DAT file for the specified commonObject.
        /// </summary>
        /// <param name="commonObject">The commonObject with newly populated data.</param>
        public BtrStatus StepPrevious(ref Booking commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        /// Create a new instance of the class from the data in the current record buffer of data file.
        /// </summary>
        private Booking GetRecordData()
        {
            var target = new Booking();
            target.tRecBuffer = _datFile.Record.ValueRaw;
            return target;
        }


        /// <summary>
        /// Using the specified operation mode, perform a get for the specified data.
        /// </summary>
        /// <param name="operation">One of the possible operations for a Get.</param>
        /// <param name="commonObject">The common object to populate.</param>
        /// <param name="keyNumber">Zero-based index number representing the sorted key to apply or 0 when no index applies.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Booking commonObject, short keyNumber = 0)
        {
            // The buffer is loaded before every operation because the key-based gets read their
            // search value from it. The step operations ignore both the buffer and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An op code missing from this switch leaves _btrStatus as it was after the previous
            // call. Every caller here passes one that is listed.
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

            // On any failure the object is cleared, so after a miss the caller's search values are
            // gone and must be set again before retrying.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }
        #endregion


        #region Modify methods go here

        /// <summary>
        /// Delete the specified record from the database.
        /// </summary>
        /// <param name="commonObject">Object used to find the matching row in the database to delete.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        /// <returns>True when row was deleted, otherwise false.</returns>
        public bool Delete(Booking commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the position left by the Exists call above, so nothing may
                // touch the file between the two. When no record matches, nothing is deleted and
                // the method returns false.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Insert the specified record as a new record in the database.
        /// </summary>
        /// <param name="commonObject">Object used to insert the database record.</param>
        /// <returns>Value indicating the status of the operation.</returns>
        public BtrStatus Insert(ref Booking commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // The object is refreshed only on success, so it matches the file's buffer after the
            // write. On failure it keeps the values that were sent.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// When the record exists, do an Update.  Otherwise, do an Insert.
        /// </summary>
        /// <param name="commonObject">Object used to indicate the record to update or to insert.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public bool InsertOrUpdate(Booking commonObject, short keyNumber = 0)
        {
            // The caller's buffer is taken into holder for Exists, because Exists overwrites the
            // object it is given with the stored record on a match and clears it on a miss. Update
            // and Insert are given commonObject, so the caller's values are written, not the stored ones.
            var holder = new Booking();
            holder.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref holder, keyNumber))
            {
                return ((Update(ref commonObject)) == BtrStatus.NoError);
            }
            else
            {
                return ((Insert(ref commonObject)) == BtrStatus.NoError);
            }
        }


        /// <summary>
        /// When the record exists, do an Update.  Otherwise, do an Insert and lock the multi record.
        /// </summary>
        /// <param name="commonObject">Object used to indicate the record to update or to insert.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus SaveAndLockMulti(Booking commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleGetLock);
        }


        /// <summary>
        /// When the record exists, do an Update.  Otherwise, do an Insert and lock the single record.
        /// </summary>
        /// <param name="commonObject">Object used to indicate the record to update or to insert.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        public BtrStatus SaveAndLockSingle(Booking commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleGetLock);
        }


        /// <summary>
        /// Update the specified record as an existing record in the database.
        /// </summary>
        /// <param name="commonObject">Object used to update the database record.</param>
        /// <returns>Value indicating the status of the operation.</returns>
        public BtrStatus Update(ref Booking commonObject)
        {
            // UpdateRecord works on the record at the current position, so a get or lock on that
            // record should come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            // The object is refreshed only on success, so it matches the file's buffer after the
            // write. On failure it keeps the values that were sent.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// When the record exists, do an Update.  Otherwise, do an Insert and lock the single/multi record based on the lockType parameter specified.
        /// </summary>
        /// <param name="commonObject">Object used to indicate the record to update or to insert.</param>
        /// <param name="keyNumber">The zero-based key/index of the data file to use.</param>
        /// <param name="lockType">Indicates whether to lock a single or multi record.  Set to BtrOpCode.Unknown to not lock records.</param>
        private BtrStatus Save(Booking commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Only no lock, single lock or multiple lock are accepted. Any other op code is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.Unknown && lockType != BtrOpCode.SingleGetLock && lockType != BtrOpCode.MultipleGetLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is decided by the status left in _btrStatus by the previous
            // operation on this instance, not by a fresh lookup. A successful Get or Exists on the
            // same record should run just before Save, or an existing record is inserted again.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // Only a new insert is locked; an update returns without locking. The lock call
                // overwrites _btrStatus, so the value returned is the lock's status, and a record
                // held elsewhere raises RecordLockedException.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleGetLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleGetLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// Lock the current row in the database.
        /// </summary>
        /// <param name="commonObject">The common object to set to the record in the DAT file after locking it.</param>
        /// <param name="keyNumber">Value indicating which index to use to lock the record.</param>
        /// <returns>True when row is locked while in scope of DB connection, otherwise false.</returns>
        public bool LockMultiRecord(ref Booking commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds whatever the file's buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises an exception rather than returning false. False
            // is returned only for other non-zero statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.NoError);
            }
        }


        /// <summary>
        /// Lock the current row in the database.
        /// </summary>
        /// <param name="commonObject">The common object to set to the record in the DAT file after locking it.</param>
        /// <param name="keyNumber">Value indicating which index to use to lock the record.</param>
        /// <returns>True when row is locked while in scope of DB connection, otherwise false.</returns>
        public bool LockSingleRecord(ref Booking commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds whatever the file's buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises an exception rather than returning false. False
            // is returned only for other non-zero statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.NoError);
            }
        }
        #endregion
    }
}
