using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    
    /// <summary>
    /// Wraps one Btrieve file of Drink records. Most calls store their result in the shared
    /// _btrStatus, and Save reads that value, so the order of calls on one instance matters.
    /// </summary>
    public class DrinkDALC : _BaseDALC
    {
        public DrinkDALC()
        {
        }

        public DrinkDALC(string datFileName, string userId = " ",
                    bool enableTimestamp = true,
                    BtrFileMode accessMode = BtrFileMode.Normal,
                    int cacheTimeout = -1,
                    string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile leaves its result in _btrStatus. A missing file gets its own exception type
            // so callers can tell it apart from other open failures, whose status is put in the
            // message.
            switch (_btrStatus)
            {
                case BtrStatus.success:
                    break;
                case BtrStatus.fileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  " +
                                                    "LastStatus = '" + _btrStatus + "'");
            }
        }

        
        /// <summary>
        /// Open a file either with the default DAT file names or with files specified by the client app.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="userId"></param>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, 
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The result is also kept in _btrStatus, where later calls such as Save read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  293, 301, 305, -1, 312, 320, 324, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks if the record exists in the Btrieve file.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public bool Exists(ref Drink commonObject, short keyNumber = 0)
        {
            // This goes through the same get path, so on a miss the caller's object is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public bool Get(ref Drink commonObject, short keyNumber = 0)
        {
            // Any status other than success, not only a missing key, gives false here.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.success;
        }

        /// <summary>
        /// Gets the matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref Drink commonObject, short keyNumber = 0)
        {
            BtrStatus ret = BtrStatus.invalidKeyNumber;

            ret = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

            return ret;
        }

        /// <summary>
        /// Gets the first (or last based on sorting) matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref Drink commonObject, short keyNumber = 0)
        {
            BtrStatus ret = BtrStatus.invalidKeyNumber;

            ret = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

            return ret;
        }

        /// <summary>
        /// Gets the matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref Drink commonObject, short keyNumber = 0)
        {
            BtrStatus ret = BtrStatus.invalidKeyNumber;

            ret = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

            return ret;
        }

        /// <summary>
        /// Gets the matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref Drink commonObject, short keyNumber = 0)
        {
            BtrStatus ret = BtrStatus.invalidKeyNumber;

            ret = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

            return ret;
        }

        /// <summary>
        /// Gets the last (or first based on sorting) matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref Drink commonObject, short keyNumber = 0)
        {
            BtrStatus ret = BtrStatus.invalidKeyNumber;

            ret = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

            return ret;
        }

        /// <summary>
        /// Gets the matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref Drink commonObject, short keyNumber = 0)
        {
            BtrStatus ret = BtrStatus.invalidKeyNumber;

            ret = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

            return ret;
        }

        /// <summary>
        /// Gets the matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref Drink commonObject, short keyNumber = 0)
        {
            BtrStatus ret = BtrStatus.invalidKeyNumber;

            ret = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

            return ret;
        }

        /// <summary>
        /// Gets a list of matching records.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public List<Drink> GetList(Drink commonObject, short keyNumber)
        {
            // Any value from -1 up passes this check; -1 means all records.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<Drink> ret = new List<Drink>();

            bool addItem = true;

            //Get first if keyNumber = -1
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Keys 0 to 5 rely on index order. The scan starts at the first key greater than or
            // equal to the search values and stops at the first record whose field differs, so
            // only the contiguous run of matches is returned.
            while (_btrStatus == BtrStatus.success && addItem)
            {
                // dataItem only serves the comparison; a separate object is added to the list.
                using (Drink dataItem = new Drink())
                {
                    dataItem.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // Everything
                            ret.Add(GetRecordData());
                            break;

                        case 0: //DrinkGUID
                            // Both sides are trimmed and uppercased, so " abc " matches "ABC".
                            if (dataItem.DrinkGUID.Trim().ToUpper() == commonObject.DrinkGUID.Trim().ToUpper())
                            {
                                ret.Add(GetRecordData());
                            }
                            else
                                addItem = false;
                            break;
                        case 1: //CaseNumber
                            if (dataItem.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                ret.Add(GetRecordData());
                            }
                            else
                                addItem = false;
                            break;
                        case 2: //Location
                            // Jur must match. Each street field left blank in commonObject is
                            // ignored. A non-blank one that differs ends the whole scan, not just
                            // this record.
                            if (dataItem.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {
                                if (dataItem.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                                {
                                    addItem = false;
                                    // This break leaves the switch only; addItem being false then
                                    // stops the while loop.
                                    break;
                                }
                                if (dataItem.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }
                                if (dataItem.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPreDir.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }
                                if (dataItem.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPostDir.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }

                                ret.Add(GetRecordData());
                            }
                            else
                                addItem = false;
                            break;
                        case 3: //LocationCode
                            if (dataItem.SiteNumber.Trim().ToUpper() == commonObject.SiteNumber.Trim().ToUpper())
                            {
                                ret.Add(GetRecordData());
                            }
                            else
                                addItem = false;
                            break;
                        case 4: //LocationName
                            if (dataItem.LocationName.Trim().ToUpper() == commonObject.LocationName.Trim().ToUpper())
                            {
                                ret.Add(GetRecordData());
                            }
                            else
                                addItem = false;
                            break;
                        case 5: //AlcoholInvolvedYN
                            if (dataItem.AlcoholInvolvedYN.Trim().ToUpper() == commonObject.AlcoholInvolvedYN.Trim().ToUpper())
                            {
                                ret.Add(GetRecordData());
                            }
                            else
                                addItem = false;
                            break;
                        default:
                            // An unknown key number only throws once a record has been read. If
                            // the first positioning call fails, the list comes back empty instead.
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // With -1 the walk goes on without a key, matching the keyless GetFirst that
                // started it.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // The scan continues along the same index that positioned it, so the records
                    // arrive in the order of the key being compared.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the next matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref Drink commonObject, short keyNumber = 0)
        {
            BtrStatus ret = BtrStatus.invalidKeyNumber;

            ret = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

            return ret;
        }

        /// <summary>
        /// Gets the previous matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref Drink commonObject, short keyNumber = 0)
        {
            BtrStatus ret = BtrStatus.invalidKeyNumber;

            ret = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

            return ret;
        }

        /// <summary>
        /// Moves the Btrieve record position to the last retrieved file position.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref Drink commonObject)
        {
            // Without a bookmark the status becomes invalidPositioning and commonObject is left
            // untouched.
            if ((_datFile).BookmarkIsSet)
            {
                // The key number saved with the bookmark is passed back, so the file is positioned
                // on the same index as when the bookmark was set.
                _btrStatus = _datFile.GetDirect((_datFile).Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the caller's object, the same as a failed get.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.invalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// Steps to the first record in physical order.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref Drink commonObject)
        {
            // keyNumber is fixed at 0 because step operations follow physical order, not an index.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Steps to the last record in physical order.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref Drink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Steps to the next record in physical order.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref Drink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Steps to the previous record in physical order.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref Drink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Populates a new Drink common object based on the Btrieve record.
        /// </summary>
        /// <returns>Drink object filled from the current record buffer.</returns>
        private Drink GetRecordData()
        {
            Drink drinkItem = new Drink();
            drinkItem.tRecBuffer = _datFile.Record.ValueRaw;
            return drinkItem;
        }

        /// <summary>
        /// Executes the specified Btrieve operation.
        /// </summary>
        /// <param name="operation">Btrieve operation to execute.</param>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Drink commonObject, short keyNumber = 0)
        {
            // Get-by-key operations take their search values from this buffer, so it is loaded
            // before every call. The step operations ignore keyNumber and move in physical order.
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

            //Check the btrieve status.
            if (_btrStatus == BtrStatus.success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the object is cleared rather than left holding the search values, so
                // a miss cannot be read as a hit.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deletes the matching record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public bool Delete(Drink commonObject, short keyNumber = 0)
        {
            // Exists both checks for the record and positions the file on it, so DeleteLast acts
            // on the match. The caller's object is changed either way: it gets the stored record
            // on a hit and is cleared on a miss.
            if (Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.success)
                {
                    return true;
                }
                return false;

            }
            return false;
        }

        /// <summary>
        /// Inserts a new record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <returns></returns>
        public BtrStatus Insert(ref Drink commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.success)
            {
                // On success the caller's object is refreshed from the buffer as the file holds it
                // after the insert.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Inserts the record if it does not already exist or updates any existing records.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <param name="keyNumber">Index to search by.</param>
        /// <returns></returns>
        public bool InsertOrUpdate(Drink commonObject, short keyNumber = 0)
        {
            Drink commonObject2 = new Drink();
            // The copy is taken before Exists because Exists loads the found record into
            // commonObject, or clears it on a miss. The copy keeps the caller's values for the
            // Update or Insert that follows.
            commonObject2.tRecBuffer = commonObject.tRecBuffer;

            // Exists leaves the file positioned on the matching record, which Update needs since
            // it rewrites the current record.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref commonObject2) == BtrStatus.success;
            }
            else
            {
                return Insert(ref commonObject2) == BtrStatus.success;
            }
        }

        /// <summary>
        /// Save the given record using Btrieve record locking to support multi-user.
        /// </summary>
        /// <param name="commonObject">Drink to save.</param>
        /// <returns>Returns the insert / update status.</returns>
        public BtrStatus SaveAndLockMulti(Drink commonObject, short keyNumber = 0)
        {
            // The lock is taken only when Save inserts; an update through this call is not locked.
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Save the given record using Btrieve record locking to support single-user.
        /// </summary>
        /// <param name="commonObject">Drink to save.</param>
        /// <returns>Returns the insert / update status.</returns>
        public BtrStatus SaveAndLockSingle(Drink commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates the record.
        /// </summary>
        /// <param name="commonObject">Data transport called used to populate the database search parameters.</param>
        /// <returns></returns>
        public BtrStatus Update(ref Drink commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This rewrites the record the file is currently positioned on, so a get or lock must
            // come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (this._btrStatus == BtrStatus.success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return this._btrStatus;
        }

        /// <summary>
        /// Save the given record using Btrieve record locking.
        /// </summary>
        /// <param name="commonObject">Drink to save.</param>
        /// <param name="lockType">Multi Vs. Single user record lock type.</param>
        /// <returns>Returns the insert / update status.</returns>
        private BtrStatus Save(Drink commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            #region Validate Lock Type
            // Only None, LockSingle and LockMulti are accepted; with None the record is saved
            // without locking.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.LockSingle &&
                lockType != BtrOpCode.LockMulti)
                throw new System.ArgumentOutOfRangeException("lockType");
            #endregion

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //NOTE: This function is similiar to InsertOrUpdate(), but it insert data based on BtrieveAction, unlike InsertOrUpdate() which first check if record exists before executing operation
            if (this._btrStatus == BtrStatus.success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);  //Update the record
            }
            else
            {
                this._btrStatus = _datFile.InsertRecord();   //Insert the record

                if (this._btrStatus == BtrStatus.success)
                {
                    // After a successful insert, the lock call overwrites _btrStatus, so Save then
                    // returns the lock's status rather than the insert's. A record held elsewhere
                    // surfaces here as RecordLockedException. Updates are never followed by a
                    // lock.
                    switch (lockType)
                    {
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Uses Btrieve record level locking for "multi-user" databases.  All other workstations may "read" but not lock the record.
        /// </summary>
        /// <returns>Bool.  If the record was successfully locked.</returns>
        public bool LockMultiRecord(ref Drink commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock commonObject
            // holds whatever the lock call left in the buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held elsewhere is reported by exception; any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                "", "", 0);
            }

            return _btrStatus == BtrStatus.success;
        }

        /// <summary>
        /// Uses Btrieve record level locking for "single-user" databases.  No other workstation may access the file.
        /// </summary>
        /// <returns>Bool.  If the record was successfully locked.</returns>
        public bool LockSingleRecord(ref Drink commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As with the multi lock, the buffer is copied back even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                "", "", 0);
            }

            return _btrStatus == BtrStatus.success;
        }

    }
}
