using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Defines a class for a data table with basic routines for querying and updating the database.
    /// </summary>
    public class AcOKWelreren2DALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// The default constructor.
        /// </summary>
        public AcOKWelreren2DALC()
            : base()
        { }

        /// <summary>
        /// A constructor the takes the path to the DAT file to open along with an optional file access mode
        /// </summary>
        /// <param name="datFileName">The name and path to the DAT file to open.</param>
        /// <param name="userId">The user id to use when openning the file.</param>
        /// <param name="enableTimestamp">A flag indicating if timesstamp record changes in this table should be enabled.</param>
        /// <param name="accessMode">The BtrFileMode for the file.</param>
        /// <param name="cacheTimeout">The cache timeout in seconds to use with this file. -1 indicates no caching.</param>
        /// <param name="systemId">The system id to save with any transactions.</param>
        public AcOKWelreren2DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.NonExclusive, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // OpenFile stores its result in _btrStatus. The constructor reads it from there
            // instead of from the return value.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.StatusOk:
                    break;
                // Only a missing file gets its own exception type. Every other non-OK status
                // becomes an IOException that names the status. A constructed instance therefore
                // always has its file open.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }

        }

        #endregion

        #region Open
        /// <summary>
        /// Opens the DAT file with the given options.
        /// </summary>
        /// <param name="datFileName">The name and path to the DAT file to open.</param>
        /// <param name="accessMode">The BtrFileMode for the file.</param>
        /// <param name="cacheTimeout">The cache timeout in seconds to use with this file. -1 indicates no caching.</param>
        /// <param name="enableTimestamp">A flag indicating if timesstamp record changes in this table should be enabled.</param>
        /// <param name="userId">The user id to use when openning the file.</param>
        /// <param name="systemId">The system id to save with any transactions.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.NonExclusive, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned. Save reads that field, so a
            // successful open counts as an OK previous status.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 205, 213, 217, -1, 224, 232, 236, -1);
            return _btrStatus;
        }

        #endregion  // Open

        #region Read
        /// <summary>
        /// Checks if a record exists with the given key.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values..</param>
        /// <param name="keyNumber">The 0 based index  of the key to use for the query.</param>
        /// <returns>True if a record is found; otherwise false.</returns>
        public bool Exists(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. It performs a full GetEqual, so on a hit commonObject
            // receives the whole stored record, and on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that is equal to commonObject using the key in commonObject indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>True if a record is found; otherwise false.</returns>
        public bool Get(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOk;
        }

        /// <summary>
        /// Gets the record that is equal to commonObject using the key in commonObject indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GetEqual(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the Unity object collection using the key indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An instance of a DAL entity object.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GetFirst(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that is just greater than commonObject using the key in commonObject indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GetGreater(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that is greater than or equal to commonObject using the key in commonObject indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GetGreaterOrEqual(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the Unity object collection using the key indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An instance of a DAL entity object.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GetLast(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that is just less than commonObject using the key in commonObject indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GetLess(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that is just less than or equal to commonObject using the key in commonObject indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GetLessOrEqual(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a collection of records in the table restricted by the key values in commonObject.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query or -1 to use for retrieving all records.</param>
        /// <returns>A list of the matching records.</returns>
        public List<AcOKWelreren2> GetList(AcOKWelreren2 commonObject, short keyNumber)
        {
            // -1 walks every record in physical order with no filtering. 0 collects the records of
            // one incident. A key number of 1 or higher passes this check and positions the file,
            // but then throws inside the loop. If no record is found at or after the seek point,
            // it instead returns an empty list.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            else
            {
                List<AcOKWelreren2> tempList = new List<AcOKWelreren2>();
                bool found = true;

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetFirst();
                }
                else
                {
                    // commonObject is needed only for keyed queries. With -1 it may be null.
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }

                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    // The seek starts at the first key 0 entry at or after the key in
                    // commonObject's buffer. With a blank UnitNum, that is the first record of the
                    // incident.
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }

                // The loop ends at the first non-OK status, such as end of file, or as soon as a
                // record falls outside the requested incident.
                while (_btrStatus == BtrStatus.StatusOk && found)
                {
                    using (AcOKWelreren2 rec = new AcOKWelreren2())
                    {
                        // rec holds the current record only for the comparisons below. The list
                        // receives a separate object from GetRecordData.
                        rec.tRecBuffer = _datFile.Record.ValueRaw;

                        switch (keyNumber)
                        {
                            case -1:
                                tempList.Add(GetRecordData());

                                break;
                            case 0:
                                // Both sides are trimmed and upper-cased, so "ab12 " and "AB12"
                                // count as the same incident. Scanning stops at the first record
                                // with a different AccidentNum. This relies on key 0 keeping each
                                // incident's records next to each other.
                                if (rec.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                                {
                                    // A blank UnitNum in commonObject means every unit of the
                                    // incident is returned. A non-blank one ends the scan at the
                                    // first record for a different unit, rather than skipping that
                                    // record.
                                    if (rec.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.UnitNum.Trim()))
                                    {
                                        found = false;
                                    }
                                    else
                                    {
                                        tempList.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    found = false;
                                }

                                break;
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }

                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext();
                    }
                    else
                    {
                        // Key 0 keeps the walk in key order. The -1 path above keeps stepping
                        // without a key.
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }

                return tempList;
            }
        }

        /// <summary>
        /// Gets the next record using the key in commonObject indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GetNext(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record using the key in commonObject indicated by keyNumber.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GetPrevious(ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the last saved bookmark into commonObject.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">The usual data object used to hold records from the DAT file.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus GoToBookMark(ref AcOKWelreren2 commonObject)
        {
            // Without a bookmark, commonObject is left untouched and InvalidPositioning is
            // returned.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the key number saved with the bookmark, so the key path in effect
                // then is restored as well.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.StatusOk)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears commonObject, just as a failed keyed read does.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Steps to the first record in the logical database.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus StepFirst(ref AcOKWelreren2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Steps to the last record in the logical database.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus StepLast(ref AcOKWelreren2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Steps to the next record in the logical database.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus StepNext(ref AcOKWelreren2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps to the previous record in the logical database.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <returns>A BtrStatus result code indicating the success of the query.</returns>
        public BtrStatus StepPrevious(ref AcOKWelreren2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the record buffer the last file operation left.
        /// </summary>
        private AcOKWelreren2 GetRecordData()
        {
            AcOKWelreren2 rec = new AcOKWelreren2();
            rec.tRecBuffer = _datFile.Record.ValueRaw;

            return rec;
        }

        #endregion  // Read

        #region Private Read Helper

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            // The caller's buffer supplies the key for the positioning operations. The Step
            // operations ignore it, and they also ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here leaves _btrStatus as the previous call set it. The
            // copy-back below still runs.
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

            // On failure commonObject is cleared, so a caller never holds a buffer left over from
            // an earlier record.
            if (_btrStatus == BtrStatus.StatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion  // Private Read Helper

        #region Delete

        /// <summary>
        /// Checks if a record exists that matches commonObject then deletes it if found.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">An AcOKWelreren2 object containing key values.</param>
        /// <param name="keyNumber">The 0 based index  of the key to use for the query.</param>
        /// <returns>True if a record is found and delete; otherwise false.</returns>
        public bool Delete(AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            // Exists must run first. It performs the GetEqual on the given key that DeleteLast
            // then acts on. A lookup miss and a failed delete both return false.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.StatusOk)
                {
                    return true;
                }

                return false;
            }

            return false;
        }
        #endregion  // Delete

        #region Write / Update

        /// <summary>
        /// Attempts to insert the record in the database.  No locking is performed.
        /// </summary>
        /// <param name="commonObject">The record object.</param>
        /// <returns>A BtrStatus result code indicating the success of the operation.</returns>
        public BtrStatus Insert(ref AcOKWelreren2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The record is written from the caller's buffer. On failure commonObject is left as
            // the caller passed it.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.StatusOk)
            {
                // On success commonObject is replaced with the buffer as the file layer left it
                // after the insert.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the record in the database as appropriate for the the record data.
        /// </summary>
        /// <param name="commonObject">A record object to insert/update.</param>
        /// <param name="keyNumber">The index key of the key to use for the update.</param>
        /// <returns>True if the record was successfuly inserted or updated.</returns>
        public bool InsertOrUpdate(AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            // The record data is copied into a separate object before Exists runs. Exists
            // overwrites commonObject with the stored record on a hit, or clears it on a miss. The
            // write therefore uses the caller's original values.
            AcOKWelreren2 status = new AcOKWelreren2();
            status.tRecBuffer = commonObject.tRecBuffer;

            // The Update that follows depends on the position this successful lookup leaves in the
            // file.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref status) == BtrStatus.StatusOk;
            }
            else
            {
                return Insert(ref status) == BtrStatus.StatusOk;
            }
        }

        /// <summary>
        /// Attempts to update the requested record with multi record locking.
        /// If the update fails because the record does not exist it attempts to insert the record.
        /// </summary>
        /// <param name="commonObject">The record object.</param>
        /// <param name="keyNumber">The index key of the key to use for the update.</param>
        /// <returns>A BtrStatus result code indicating the success of the operation.</returns>
        public BtrStatus SaveAndLockMulti(AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Attempts to update the requested record with single record locking.
        /// If the update fails because the record does not exist it attempts to insert the record.
        /// </summary>
        /// <param name="commonObject">The record object.</param>
        /// <param name="keyNumber">The index key of the key to use for the update.</param>
        /// <returns>A BtrStatus result code indicating the success of the operation.</returns>
        public BtrStatus SaveAndLockSingle(AcOKWelreren2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Attempts to update the record in the database with no locking.
        /// </summary>
        /// <param name="commonObject">The record object.</param>
        /// <returns>A BtrStatus result code indicating the success of the operation.</returns>
        public BtrStatus Update(ref AcOKWelreren2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No lookup is done here. The update acts on whichever record the file is currently
            // positioned on, so a GetEqual or lock for the same record has to come first.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.StatusOk)
            {
                // On success the caller's object is refreshed from the file buffer. On failure it
                // keeps the caller's data.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The choice between update and insert rests on _btrStatus as the previous call on this
        /// instance left it, not on a new lookup. The caller is expected to have just locked or
        /// read the record; any non-OK status, such as a failed lock or a read miss, leads to an
        /// insert instead. Right after a successful OpenFile the status is also StatusOk, so a Save
        /// there takes the update path.
        /// </summary>
        private BtrStatus Save(AcOKWelreren2 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // A lockType of -1 means insert without locking afterwards. The public wrappers only
            // pass LockSingle or LockMulti, so -1 is reachable only from inside this class.
            if ((int)lockType != -1 && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.StatusOk)   // Record Exists and has been locked
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // Only a newly inserted record is locked here. On the update path the lock taken
                // before the call is left as it is.
                if (_btrStatus == BtrStatus.StatusOk)
                {
                    // The lock call overwrites _btrStatus, so Save returns the lock result rather
                    // than the insert result. It can also throw RecordLockedException after the
                    // insert has already been written.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion   // Write / Update

        #region Lock
        /// <summary>
        /// Locks into commonObject the record using the key indicated by keyNumber.
        /// The record will be locked for multi-user access.
        /// If the record is already single locked, a RecordLockedException is thrown.
        /// </summary>
        /// <param name="commonObject">A DAL entity object with key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>True if the record was locked; otherwise false.</returns>
        public bool LockMultiRecord(ref AcOKWelreren2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back even when the lock fails. After a failure, commonObject
            // holds whatever the file's record buffer contains, not the caller's key values.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record already held by another lock raises an exception. Other failures, such as a
            // missing record, only return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.StatusOk);
        }

        /// <summary>
        /// Locks into commonObject the record using the key indicated by keyNumber.
        /// The record will be locked for exclusive access.
        /// If the record is already single or multi locked, a RecordLockedException is thrown.
        /// </summary>
        /// <param name="commonObject">A DAL entity object with key values.</param>
        /// <param name="keyNumber">The 0 based index of the key to use for the query.</param>
        /// <returns>True if the record was locked; otherwise false.</returns>
        public bool LockSingleRecord(ref AcOKWelreren2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock result is stored in _btrStatus, which a later Save reads to choose between
            // update and insert.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.StatusOk);
        }
        #endregion
    }
}
