using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Logic Controller - Implementation class for the Btrieve table CIVTEMPL.DAT
    /// </summary>
    public class CivtemplDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CivtemplDALC"/> class.
        /// </summary>
        public CivtemplDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CivtemplDALC"/> class.
        /// Automatically Calls the open method for the DAT file passed in.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open.</param>
        /// <param name="userId">The user ID to record in the time stamp (if enableTimestamp is False, this value is ignored).</param>
        /// <param name="enableTimestamp">Indicates whether timestamping should be enabled for this file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">Seconds to allow the dat to cache information.</param>
        /// <param name="systemId">Identifies the system as being legacy eTrac (" ") or Centurion eTrac 2008 culture ("+").</param>
        /// <exception cref="FileNotFoundException">If DAT file does not exist.</exception>
        /// <exception cref="IOException">If DAT file is unable to be opened.</exception>
        public CivtemplDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // _btrStatus holds the result of OpenFile. Any status other than Ok or FileNotFound
            // becomes an IOException that carries the status.
            switch (_btrStatus)
            {
                case BtrStatus.FileNotFound:
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);

                case BtrStatus.Ok:
                    break;
                default:
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens the file using the specified file name.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">Indicates whether timestamping should be enabled for this file.</param>
        /// <param name="userId">The user ID to record in the time stamp (if enableTimestamp is False, this value is ignored).</param>
        /// <param name="systemId">Identifies the system as being legacy eTrac (" ") or Centurion eTrac 2008 culture ("+").</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, 
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true, 
                                  string userId = " ", 
                                  string systemId = " ")
        {
            // The result is stored in _btrStatus as well as returned, because the constructor
            // checks that field after calling this method.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 24, 32, 36, -1, 5, 13, 17, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the a Civtempl exists in the Database....Wrapper for Get method.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// True if the record exists.
        /// </returns>
        public bool Exists(ref Civtempl commonObject, short keyNumber = 0)
        {
            // On a miss commonObject is cleared. On a hit it is replaced by the stored record, and
            // the file is left positioned on that record.
            return Get(ref commonObject, keyNumber) ? true : false;
        }

        /// <summary>
        /// Gets an equal to...this uses a binary search.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// True if the record was found...False if not.
        /// </returns>
        public bool Get(ref Civtempl commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets an equal to...this uses a binary search.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus GetEqual(ref Civtempl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the specified order.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus GetFirst(ref Civtempl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Greater Than
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus GetGreater(ref Civtempl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Greater Than or Equal To...'Get First Record Greater than or Equal to the Search Key Value'.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref Civtempl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the specified order.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus GetLast(ref Civtempl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Less Than...i.e. Get a Record LESS THAN current record
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus GetLess(ref Civtempl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a Less Or Equal..i.e. Get a Record LESS OR EQUAL to current record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref Civtempl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.  Specify -1 for Stepping</param>
        /// <returns>
        /// List of Civtempl instances.
        /// </returns>
        public List<Civtempl> GetList(Civtempl commonObject, short keyNumber)
        {
            // -1 is the only negative key accepted, and it selects a full listing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var returnValue = new List<Civtempl>();
            var includeRecord = true;

            // Key -1 walks the whole file in key 0 order and never reads commonObject, so
            // commonObject may be null on this path.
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

                // The caller's record supplies the search key for the starting GetGreaterOrEqual.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && includeRecord)
            {
                using (var checkObj = new Civtempl())
                {
                    // checkObj is used only for the comparisons and is disposed on every pass. The
                    // list receives a separate object from GetRecordData.
                    checkObj.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            returnValue.Add(GetRecordData());
                            break;
                        case 0:
                            // The scan stops at the first record whose TempType differs, so it
                            // relies on all records of one TempType lying together in key 0 order.
                            // Both sides are trimmed and upper-cased, so "ab " matches "AB".
                            if (checkObj.TempType.Trim().ToUpper() == commonObject.TempType.Trim().ToUpper())
                            {
                                // A blank TemplateNum lists every record of the TempType. A
                                // non-blank one lists only the run of records with that
                                // TemplateNum and stops at the first one that differs. For
                                // example, TempType "AB" with TemplateNum "" returns all "AB"
                                // records, and with "7" returns only those whose TemplateNum is
                                // "7".
                                if (checkObj.TemplateNum.Trim().ToUpper() != commonObject.TemplateNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.TemplateNum.Trim()))
                                {
                                    includeRecord = false;
                                }
                                else
                                {
                                    returnValue.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                includeRecord = false;
                            }
                            break;
                        default:
                            // Only keys -1 and 0 are listed. Any other key reaches this throw only
                            // once the starting search has found a record. When that search finds
                            // nothing, an empty list is returned instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next record is read along the same key that positioned the scan, and -1
                // again maps to key 0.
                _btrStatus = keyNumber == -1
                   ? _datFile.GetNext(0)
                   : _datFile.GetNext(keyNumber);
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the next record from the last result.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus GetNext(ref Civtempl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record from the last result.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus GetPrevious(ref Civtempl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GET DIRECT using the bookmark pointer
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus GoToBookMark(ref Civtempl commonObject)
        {
            // Without a bookmark the status becomes InvalidPositioning and commonObject is left
            // untouched. A failed GetDirect, by contrast, clears it.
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
            }
            else
            { // No bookmark has been set
                _btrStatus = BtrStatus.InvalidPositioning;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Gets the first record from the "Step" location.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus StepFirst(ref Civtempl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record from the "Step" location.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus StepLast(ref Civtempl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record from the "Step" location.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus StepNext(ref Civtempl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record from the last "Step" location.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        public BtrStatus StepPrevious(ref Civtempl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns>
        /// The data from the DAT File.
        /// </returns>
        private Civtempl GetRecordData()
        {
            var civtempl = new Civtempl();
            civtempl.tRecBuffer = _datFile.Record.ValueRaw;
            return civtempl;
        }

        /// <summary>
        /// Executes the Btrieve operation..Only data retrieval methods are included in this method.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// BtrStatus Code of the result.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Civtempl commonObject, short keyNumber = 0)
        {
            // The caller's record is loaded first because it supplies the key values the search
            // operations match against. The Step operations take no key number, so keyNumber has
            // no effect on them.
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

            // On any status other than Ok the caller's object is cleared. A search key is
            // therefore lost after a miss and must be set again before retrying.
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

        #endregion

        #region Update/Insert Methods

        /// <summary>
        /// Deletes the specified Common Object if it exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// True if the object was deleted...false if not.
        /// Check the BtrieveDatabaseStatus Code in this instance if this method fails.
        /// </returns>
        public bool Delete(Civtempl commonObject, short keyNumber = 0)
        {
            // Exists must stay directly before DeleteLast, with no other file call between them,
            // because the lookup leaves the file positioned on the record to delete. As with every
            // Get, commonObject is cleared when no match is found.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Ok;
            }

            return false;
        }

        /// <summary>
        /// Inserts the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        /// The BtrieveDatabaseStatus Code.
        /// </returns>
        public BtrStatus Insert(ref Civtempl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // The record is copied back only on success, so the caller holds the record as the
                // file layer stored it. On failure the caller's object keeps the values it was
                // given.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if the save was successful...False if not</returns>
        public bool InsertOrUpdate(Civtempl commonObject, short keyNumber = 0)
        {
            // This copy has to be taken before Exists, which replaces commonObject's record with
            // the stored one on a hit and clears it on a miss. The caller's object therefore ends
            // up holding the old record or an empty one, while tempObj keeps the values to save.
            var tempObj = new Civtempl { tRecBuffer = commonObject.tRecBuffer };

            // Update relies on this lookup being the last file operation, because the lookup
            // leaves the file positioned on the record to replace.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update
                return Update(ref tempObj) == BtrStatus.Ok;
            }
            
            // Insert
            return Insert(ref tempObj) == BtrStatus.Ok;
        }

        /// <summary>
        /// Saves the common object and locks the record (allows for READ with LOCK MULTI).
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrieveDatabaseStatus Code</returns>
        public BtrStatus SaveAndLockMulti(Civtempl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Saves the common object and locks the record (allows for READ with LOCK SINGLE).
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>BtrieveDatabaseStatus Code</returns>
        public BtrStatus SaveAndLockSingle(Civtempl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        /// The BtrieveDatabaseStatus Code.
        /// </returns>
        public BtrStatus Update(ref Civtempl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // As with a Btrieve update, this acts on the record the file is currently positioned
            // on, so a successful get of that record should come just before it.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                // As with Insert, the caller's object is refreshed only when the update succeeds.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <param name="lockType">Type Of Lock to Apply to Record.  Only valid if we are inserting the record (Update Record with Lock is not supported at this time)</param>
        private BtrStatus Save(Civtempl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Save)
        {
            // Only Save, LockSingle and LockMulti are accepted. Any other opcode throws before the
            // record buffer is touched.
            if (lockType != BtrOpCode.Save && 
                lockType != BtrOpCode.LockSingle && 
                lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert depends on the status left by the last call
            // made on this instance, not on a lookup made here. Run Get or Exists with the same
            // key first: Ok updates the record that call positioned on, and any other status
            // inserts.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locks are taken only after a successful insert, and the update path ignores
                    // lockType. The lock call overwrites _btrStatus, so the value returned is the
                    // lock's status. A RecordLockedException thrown here still leaves the new
                    // record inserted.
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

        #endregion

        #region Locking Methods

        /// <summary>
        /// Gets a multi record lock (allows multiple reads with lock...only one user can Lock for update)
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if the record was locked...false if not</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">If record is locked an exception is thrown.</exception>
        public bool LockMultiRecord(ref Civtempl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status. The get methods differ here, since
            // they clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A locked record is reported only through this exception, and the false return covers
            // every other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                    "",
                    "",
                    0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets st single record lock (Only 1 user allowed)
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if the record was locked...false if not</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">If record is locked an exception is thrown.</exception>
        public bool LockSingleRecord(ref Civtempl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This follows the same buffer and exception rules as LockMultiRecord; only the lock
            // type differs.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                    "",
                    "",
                    0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        #endregion
    }
}
