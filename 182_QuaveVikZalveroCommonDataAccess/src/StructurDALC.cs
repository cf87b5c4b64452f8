using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

using System;
using System.IO;
using System.Collections.Generic;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class StructurDALC : _BaseDALC
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public StructurDALC() : base()
        {
            // Opens no file; OpenFile must succeed before any get, list or write method is called.
            ;
        }

        /// <summary>
        /// Constructor that creates an instance of StructurDALC, 
        /// opens the DAT file for reading, given the full path to the 
        /// DAT file, user Id and flag to automatically update the timestamp when records are updated.
        /// </summary>
        /// <param name="datFileName">Full path to the DAT file.</param>
        public StructurDALC(string datFileName, string userId = " ", bool enableTimestamp = true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal,
            int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName: datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);
            // A missing file becomes FileNotFoundException and any other non-Ok status an
            // IOException naming it. An instance built this way therefore has the file open.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    {
                        break;
                    }

                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }

                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }

            }
        }

        /// <summary>
        /// Opens the file in the appropriate access mode.
        /// Automatically updates the timestamp.
        /// </summary>
        /// <param name="datFileName">Full path to the DAT file.</param>
        /// <param name="accessMode">Access mode for the file-single, Accelerated, Read Only, etc.</param>
        /// <param name="cacheTimeout">Cache timeout of the file in minutes - mainly used for optimization with accelerated access mode</param>
        /// <param name="enableTimestamp">If true, sets the timestamp column to now on all updates; otherwise does not update the timestamp column</param>
        /// <param name="userId">User id - used for auditing purposes; will be stored in the PervasiveSQL FileSpec</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so a Save right after a
            // successful open sees Ok and takes the update path. The record has no stamp fields,
            // so every stamp position is passed as -1.
            _btrStatus = OpenFile(datFileName: datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId, createdDatePosition: -1, createdTimePosition: -1, createdIdPosition: -1, createdInSystemPosition: -1, modifiedDatePosition: -1, modifiedTimePosition: -1, modifiedIdPosition: -1, modifiedInSystemPosition: -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines if the key exists in this file
        /// </summary>
        /// <param name="commonObject">The populated object containing the key to find</param>
        /// <param name="keyNumber">Key number to find for. 0 is default.</param>
        /// <returns>True if the key exists</returns>
        public bool Exists(ref Structur commonObject, short keyNumber = 0)
        {
            // Same call as Get. On a hit the stored record is loaded into commonObject and becomes
            // the current position; on a miss commonObject is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the exact record and loads the response in to the passed in object.
        /// </summary>
        /// <param name="commonObject">The object populated with the search key values.</param>
        /// <param name="keyNumber">The key to get from. Defaults to 0.</param>
        /// <returns>True if the exact match was found.</returns>
        public bool Get(ref Structur commonObject, short keyNumber = 0)
        {
            // Only an exact match is true. Every other status, including errors, reads as false,
            // and the status stays in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok;
        }

        /// <summary>
        /// Gets the record matching the selected key path and key value.
        /// </summary>
        /// <param name="commonObject">The object.</param>
        /// <param name="keyNumber">The key number  (search target). Default is 0.</param>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetEqual(ref Structur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the first record in the table
        /// </summary>
        /// <param name="keyNumber">The keyNumber to retrieve from. Default is 0.</param>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Btrieve return code.</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref Structur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetFirst, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the first record greater than the specified key value.
        /// </summary>
        /// <param name="commonObject">Populated object with the value to search for.</param>
        /// <param name="keyNumber">The key number to search on.</param>
        /// <returns>Btrieve return code</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreater(ref Structur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreater, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the record with the key value specified equal to or greater than the
        /// passed in commonObject's key value.
        /// </summary>
        /// <param name="commonObject">Populated object with the value to search for.</param>
        /// <param name="keyNumber">The key number to search on.</param>
        /// <returns>Btrieve return code</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref Structur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreaterOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the last record in the file.
        /// </summary>
        /// <param name="keyNumber">The keyNumber defined for the search.  Defaults to 0.</param>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Btrieve return code.</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLast(ref Structur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGetLast, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the first record less than the specified key value.
        /// </summary>
        /// <param name="commonObject">Populated object with the value to search for.</param>
        /// <param name="keyNumber">The key number to search on.</param>
        /// <returns>Btrieve return code</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLess(ref Structur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLess, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the last record with the key value specified equal to or less than the
        /// passed in commonObject's key value.
        /// </summary>
        /// <param name="commonObject">Populated object with the value to search for.</param>
        /// <param name="keyNumber">The key number to search on.</param>
        /// <returns>Btrieve return code</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref Structur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLessOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The keyNumber defined for the search.  Defaults to 0.</param>
        public List<Structur> GetList(Structur commonObject, short keyNumber)
        {
            // Only -1 (every record) and 0 (the records of one incident) are handled. Values below
            // -1 fail here, before the file is read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Structur> structurList = new List<Structur>();
            bool okToAdd = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Only the key 0 path reads the filter object, so null is allowed for -1 alone.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The scan starts at the first record whose key value is at or after the filter's.
                // It then walks forward while the incident number still matches.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-Ok status, so end of file and a read error both
            // return the records gathered so far. That last status stays in _btrStatus.
            while (_btrStatus == BtrStatus.Ok && okToAdd)
            {
                using (Structur structur = new Structur())
                {
                    // This copy is used only to compare key fields; the record added to the list
                    // comes from GetRecordData.
                    structur.tRecBuffer = this._datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        Structur nextStructur = GetRecordData();
                        structurList.Add(nextStructur);
                    }
                    else if (keyNumber == 0)
                    {
                        // Unique key - check if Key fields match
                        if (structur.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                        {
                            // Both sides are trimmed and compared without case, so "A1 " matches
                            // "a1". A blank exposure number in the filter returns every exposure
                            // of the incident. A non-blank one ends the scan at the first record
                            // with another exposure, so only the matching run at the start
                            // position is returned.
                            if (structur.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ExposureNum.Trim()))
                            {
                                okToAdd = false;
                            }
                            else
                            {
                                Structur nextStructur = GetRecordData();
                                structurList.Add(nextStructur);
                            }
                        }
                        else
                        {
                            // The first record of another incident ends the scan; nothing after it
                            // is examined.
                            okToAdd = false;
                        }
                    }
                    else
                    {
                        // Key numbers above 0 are rejected only once a first record has been read.
                        // If the positioning call fails, an empty list is returned with no
                        // exception.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Key -1 moves with the no-argument GetNext, matching the no-argument GetFirst
                // that began the scan. Other keys continue along the key used to position.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return structurList;
        }

        /// <summary>
        /// Gets the next record after the keyed position has been set - keyed positions can be set through any of the get functions.
        /// </summary>
        /// <param name="keyNumber">The keyNumber to retrieve from. Default is 0.</param>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Btrieve return code.</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetNext(ref Structur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetNext, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the previous record after the keyed position has been set - keyed position can be set through any of the get functions.
        /// </summary>
        /// <param name="keyNumber">The keyNumber to retrieve from. Default is 0.</param>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Btrieve return code.</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetPrevious(ref Structur commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetPrevious, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the record to which a sequential bookmark was set.
        /// </summary>
        /// <param name="commonObject">The populated Structur object.</param>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GoToBookMark(ref Structur commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The bookmarked record is read directly, using the bookmark and the key it was
                // set with. A failed read clears the object just as a failed get does.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                // With no bookmark the file is not read and the object is left untouched, unlike a
                // failed get, which clears it.
                _btrStatus = BtrStatus.BookmarkNotSet;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Gets the first record using a sequential access method.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepFirst(ref Structur commonObject)
        {
            // Step operations move in physical order and take no key; 0 only fills the parameter.
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepFirst, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Gets the last record using a sequential access method.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepLast(ref Structur commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepLast, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Gets the next record using a sequential access method
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepNext(ref Structur commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepNext, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Gets the previous record using a sequential access method
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepPrevious(ref Structur commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepPrevious, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Extracts just the data record from the object. Ignores the padding.
        /// </summary>
        private QuaveVik.Zalvero.Common.Objects.Structur GetRecordData()
        {
            Structur newObject = new Structur();
            newObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return newObject;
        }

        /// <summary>
        /// Uses the specified keyNumber parameter to retrieve the desired record from the database.
        /// </summary>
        /// <param name="operation">The operation to use to find the item.</param>
        /// <param name="commonObject">Common object containing the keyed value details.</param>
        /// <param name="keyNumber">The keyNumber to retrieve from. Default is 0.</param>
        /// <returns>Btrieve return code.</returns>
        private QuaveVik.Zalvero.Common.Enumerations.BtrStatus ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode operation, ref Structur commonObject, short keyNumber = 0)
        {
            // The caller's buffer is copied in first so its key fields are the search value for
            // the Get operations. The Step operations do not use them.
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
                case BtrOpCode.GetGetLast:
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

            // On success the found record is copied back to the caller. On any other status the
            // object is cleared, so it never keeps values from an earlier record.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }


        /// <summary>
        /// Deletes the specified record. Must be obtained using a get operation.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if OK</returns>
        public bool Delete(Structur commonObject, short keyNumber = 0)
        {
            // Exists must come first because DeleteLast acts on the record the last get positioned
            // on. The caller's object is loaded with the stored record, or cleared when nothing
            // matches.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                    return true;

                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the specified Structur object into the file
        /// </summary>
        /// <param name="commonObject">The Strucur object to insert into the file.</param>
        /// <returns>Returns the associated btrieve error code (if any )</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Insert(ref Structur commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // On success the buffer is copied back so the caller sees the record as the file holds
            // it after the write. On failure the object keeps the values it was given.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This function will check to see if the Structur record exists within this file.
        /// If it exists, it will perform an update; if it does not, it will perform an insert for the item.
        /// </summary>
        /// <param name="commonObject">Common Object containing info to update/insert.</param>
        /// <param name="keyNumber">The key number to use to find the item.</param>
        /// <returns>True if successful</returns>
        public bool InsertOrUpdate(Structur commonObject, short keyNumber = 0)
        {
            // The values to write are taken into tempStructur before Exists runs. Exists loads the
            // stored record into commonObject on a hit and clears it on a miss.
            Structur tempStructur = new Structur();
            tempStructur.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the found record, which is the one Update writes
            // over. Either way the caller's object ends up holding the stored record or cleared.
            if (Exists(ref commonObject, keyNumber))
                return Update(ref tempStructur) == BtrStatus.Ok;
            return Insert(ref tempStructur) == BtrStatus.Ok;
        }

        /// <summary>
        /// Saves the specified Common Object to the file.
        /// Obtains a multi lock on the record when it is inserted.
        /// </summary>
        /// <param name="commonObject">The Common Object containing the values to save.</param>
        /// <param name="keyNumber">The key number to use to find the Common Object</param>
        /// <returns>The Btrieve return code</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockMulti(Structur commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateMulti);
        }

        /// <summary>
        /// Saves the specified Common Object to the file.
        /// Obtains a single lock on the record when it is inserted.
        /// </summary>
        /// <param name="commonObject">The Common Object containing the values to save.</param>
        /// <param name="keyNumber">The key number to use to find the Common Object</param>
        /// <returns>The Btrieve return code</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockSingle(Structur commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateSingle);
        }

        /// <summary>
        /// Performs an update of the item specified in the common object.
        /// </summary>
        /// <param name="commonObject">Populated common object with variable length strings trimmed.</param>
        /// <returns>Btrieve return code.</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Update(ref Structur commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record replaced is the one the file is positioned on, so a get for it must come
            // first.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // As with Insert, the stored record is copied back only on success; on failure the
                // object is left as passed.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the specified Common Object to the file; updates the current record if the last operation succeeded,
        /// otherwise inserts the record and locks it as requested.
        /// </summary>
        /// <param name="commonObject">The Common Object containing the values to save.</param>
        /// <param name="keyNumber">The key number to use to find the Common Object</param>
        /// <param name="lockType">Defines what type of lock to use, if any.</param>
        /// <returns>The Btrieve return code</returns>
        private QuaveVik.Zalvero.Common.Enumerations.BtrStatus Save(Structur commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            switch (lockType)
            {
                // Invalid means save without locking. Any other opcode is rejected before the file
                // is touched.
                case BtrOpCode.Invalid:
                case BtrOpCode.InsertOrUpdateSingle:
                case BtrOpCode.InsertOrUpdateMulti:
                    {
                        // These are okay - do nothing
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException("lockType");
                    }
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by this instance's last call, not
            // from a lookup of its own. A get for the same key should come just before Save: after
            // a hit, the positioned record is updated; after a miss, a new one is inserted. Any
            // call in between, including a successful OpenFile, changes the choice.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locks are taken only on the insert path. An update leaves the record's lock
                    // state as it was, and lockType Invalid locks nothing.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateSingle:
                            // The lock call's bool result is dropped, but the call overwrites
                            // _btrStatus. Save then returns the lock status, not the insert
                            // status. If the record is held elsewhere, RecordLockedException is
                            // thrown after the insert has already been written.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertOrUpdateMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Executes a multi lock on the current record.
        /// </summary>
        public bool LockMultiRecord(ref Structur commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock result, so the object is never cleared
            // here.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held elsewhere throws RecordLockedException instead of returning false.
            // False is returned only for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Executes a single lock on the current record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public bool LockSingleRecord(ref Structur commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Same rule as the multi lock: a held record throws, other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
    }
}
