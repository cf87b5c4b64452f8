using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    ///	<summary>
    /// Represents a fctrl file.
    ///	</summary>
    public class fctrlDALC : _BaseDALC
    {
        private const short KEY_ZERO = 0;
        #region constructors

        /// <summary>
        /// Unlike the other constructor, this one does not call OpenFile.
        /// </summary>
        public fctrlDALC()
            : base()
        { }

        public fctrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                          int cacheTimeout = -1, string systemId = " ")
        {
            // A failed open becomes an exception here, so an instance built this way always starts
            // with a file opened with StatusOK.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus != BtrStatus.StatusOK)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    // A missing file gets its own exception type, so callers can treat it apart
                    // from other open failures.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }

                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region File Handling Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                   int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so later calls such as Save
            // see the result of the open.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion

        #region Btrieve Database Methods

        
        #region Get (BtrOpCode.Get... "A6.  Get Operations".... 5, 12, 13, 8, 9, 10, 11, 6, 7)

        
        /// <summary>
        ///	     Check existence of a record by key.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        public bool Exists(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            // Like Get, this overwrites commonObject: with the stored record on a match, or a
            // cleared buffer otherwise.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///	     Simple test if an equal key is found.  Populates commonObject with the record found.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     True is the request completed successfully (an equal key is found), false otherwise.
        /// </returns>
        public bool Get(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            // Only an exact match counts. Every other status, including a missing key or an I/O
            // failure, gives false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOK);
        }


        /// <summary>
        /// "Operation 5: Get Equal" locates the first exact match within a key.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GetEqual(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// "Operation 12: Get First" locates the first record in a key sequence.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GetFirst(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        /// <summary>
        /// "Operation 8: Get Greater Than" locates the first record whose key value is greater than the specified one.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GetGreater(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        /// <summary>
        /// "Operation 9: Get Greater Than or Equal To" locates the first record whose key value is greater than or equal to the specified one.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// "Operation 13: Get Last" locates the last record in key order.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GetLast(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        /// <summary>
        /// "Operation 10: Get Less Than" locates the closest record whose key value is less than the specified one.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GetLess(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        /// <summary>
        /// "Operation 11: Get Less Than or Equal To" locates the closest record whose key value is less than or equal to the specified one.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Returns a list of all records in file using GetFirst and GetNext statements
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the parameters that will restrict the record set.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when filtering the record set.
        /// </param>
        /// <returns>
        ///     The list of matching records.
        /// </returns>
        public List<fctrl> GetList(fctrl commonObject, short keyNumber)
        {
            // Keys above 4 get past this check but fail only in the default case below. That case
            // is reached only if a record was found, so an empty result comes back without an
            // exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<fctrl> records = new List<fctrl>();
            bool recordMatches = true;

            // Key -1 means no filter: every record is read in key-zero order, and commonObject may
            // be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(KEY_ZERO);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // For a filtered list, commonObject's buffer supplies the key value to start from,
                // so it must already hold the filter fields.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order from the starting key, so the first record that fails
            // the filter ends the scan, except a street suffix mismatch under key 2, which is skipped.
            while ((_btrStatus == BtrStatus.StatusOK) && (recordMatches))
            {
                using (fctrl tempcommonObject = new fctrl())
                {
                    tempcommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Fields are compared trimmed and upper-cased, so case and padding never
                    // count. A blank secondary field in commonObject (ExposureNum, StreetName,
                    // StreetSuf, AlarmDate) matches any value. For example, Jurisdiction "A1" with
                    // a blank StreetName returns every record in A1.
                    switch (keyNumber)
                    {
                        // has no filters
                        case -1:
                            records.Add(GetRecordData());
                            break;

                        // filters IncidentNum and ExposureNum
                        case 0:
                            if (tempcommonObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                // This break leaves only the switch. The loop stops because
                                // recordMatches is now false.
                                if ((tempcommonObject.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.ExposureNum.Trim()))
                                { recordMatches = false; break; }
                                records.Add(GetRecordData());
                            }
                            else
                            { recordMatches = false; }
                            break;

                        // filters AlarmDate
                        case 1:
                            if (tempcommonObject.AlarmDate.Trim().ToUpper() == commonObject.AlarmDate.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            { recordMatches = false; }
                            break;

                        // filters Jurisdiction, StreetName, StreetSuff
                        case 2:
                            if (tempcommonObject.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                            {
                                if ((tempcommonObject.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.StreetName.Trim()))
                                { recordMatches = false; break; }
                                if ((tempcommonObject.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                                { break; }
                                records.Add(GetRecordData());
                            }
                            else
                            { recordMatches = false; }
                            break;

                        // filters NFIRSModifyDate
                        case 3:
                            if (tempcommonObject.NFIRSModifyDate.Trim().ToUpper() == commonObject.NFIRSModifyDate.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            { recordMatches = false; }
                            break;

                        // filters RespJur, AlarmDate
                        case 4:
                            if (tempcommonObject.RespJur.Trim().ToUpper() == commonObject.RespJur.Trim().ToUpper())
                            {
                                if ((tempcommonObject.AlarmDate.Trim().ToUpper() != commonObject.AlarmDate.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.AlarmDate.Trim()))
                                { recordMatches = false; break; }
                                records.Add(GetRecordData());
                            }
                            else
                            { recordMatches = false; }
                            break;

                        default:
                            // Thrown on the first record read, so no partial list is returned.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get next record
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(KEY_ZERO);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return records;
        }


        /// <summary>
        /// "Operation 6: Get Next" locates the next record in the key sequence.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GetNext(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        /// <summary>
        /// "Operation 7: Get Previous" locates the preceding record in the key sequence.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GetPrevious(ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// "A7.  Bookmark Operations", opcode = 22.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus GoToBookMark(ref fctrl commonObject)
        {
            // Without a bookmark, InvalidPositioning is reported and commonObject is left
            // untouched.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back on the key stored with the bookmark, not the key used
                // for the current read.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.StatusOK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
            }

            return _btrStatus;
        }

        #region Step Operations

        /// <summary>
        /// "Operation 33: Step First" locates the first physical record in a logical file.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus StepFirst(ref fctrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>
        /// "Operation 34: Step Last" locates the last physical record in the logical file.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus StepLast(ref fctrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        /// <summary>
        /// "Operation 24: Step Next" locates the next physical record in a logical file.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus StepNext(ref fctrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>
        /// "Operation 35: Step Previous" locates the previous physical record in a logical file.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to retrieve.
        /// </param>
        /// <returns>
        ///     The BtrStatus code returned by the operation.
        /// </returns>
        public BtrStatus StepPrevious(ref fctrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region Workhorse Methods

        /// <summary>
        ///     Instantiates a new fctrl object with data from the current record.
        /// </summary>
        private fctrl GetRecordData()
        {
            fctrl recordData = new fctrl();
            {
                recordData.tRecBuffer = _datFile.Record.ValueRaw;
                return recordData;
            }
        }


        /// <summary>
        /// Executes the specified BtrOpCode if the request is one of the proper ones.
        /// </summary>
        /// <param name="operation">
        ///     The BtrOpCode to execute.
        /// </param>
        /// <param name="commonObject">
        ///     The common object passed for the operation.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use if this is a valid request.
        /// </param>
        /// <returns>
        ///     The BtrStatus resulting from the operation.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            // The caller's buffer is loaded first because it carries the key value for Equal,
            // Greater, Less and the related lookups. Step and First/Last operations move by
            // position or key order and do not depend on it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode not listed here runs nothing, so the status from the previous call is what
            // gets returned.
            switch (operation)
            {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                // Step operations follow physical order and take no key, so keyNumber is not used
                // for them.
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }

            // On failure the object is cleared, so a caller never reads data left over from an
            // earlier record.
            if (_btrStatus == BtrStatus.StatusOK)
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

        #endregion

        #region Insert, Update, Save, Lock, and Unlock

        /// <summary>
        ///     Deletes the record specified in commonObject, if it exists.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to delete.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record to verify.
        /// </param>
        public bool Delete(fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            // Exists positions the file on the matching record, and DeleteLast depends on that
            // position. The caller's object is also overwritten with the stored record, or cleared
            // when nothing matches.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.StatusOK)
                {
                    return true;
                }
            }
            // Returns false both when no record matches the key and when the delete itself fails.
            // Check the status left by the last operation to tell them apart.
            return false;
        }


        /// <summary>
        ///     Insert a new record.  Also populates commonObject with the new values after insert.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to insert.  Populated with the stored record, if successful.
        /// </param>
        public BtrStatus Insert(ref fctrl commonObject)
        {
            // The stored record is copied back only on success. On failure the caller's object
            // keeps the values it sent.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.StatusOK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        ///     Either updates or inserts the record depending on whether the record exists.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to insert/update.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when retrieving the record to verify.
        /// </param>
        /// <returns>
        ///     True if update/insert was successful, false otherwise.
        /// </returns>
        public bool InsertOrUpdate(fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            // Take the copy before Exists runs. Exists writes into commonObject itself: the stored
            // record on a hit, a cleared buffer on a miss. The values to save must be kept apart
            // from that.
            fctrl tempcommonObject = new fctrl();
            tempcommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record that Exists has just positioned on, using the
                // caller's original values.
                return ((Update(ref tempcommonObject)) == BtrStatus.StatusOK);
            }
            else
            {
                // Insert runs on the copy, so the caller's object keeps the cleared buffer left by
                // the failed lookup.
                return ((Insert(ref tempcommonObject)) == BtrStatus.StatusOK);
            }
        }


        /// <summary>
        ///     Saves the data in commonObject via either insert or update.
        /// If inserted, locks the record with a multi-record lock (via LockMultiRecord).
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to save.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when locking the data.
        /// </param>
        public BtrStatus SaveAndLockMulti(fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            // Only an insert takes the lock; an existing record that is updated is not locked
            // here.
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectMulti);
        }


        /// <summary>
        ///     Saves the data in commonObject via either insert or update.
        /// If inserted, locks the record with a single-record lock (via LockSingleRecord).
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to save.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when locking the data.
        /// </param>
        public BtrStatus SaveAndLockSingle(fctrl commonObject, short keyNumber = KEY_ZERO)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirect);
        }


        /// <summary>
        ///     Updates the record specified in commonObject.  Does not check for/do any locking.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to update.  Populated with the stored record, if successful.
        /// </param>
        public BtrStatus Update(ref fctrl commonObject)
        {
            // Updates the record at the current position, so a lookup on this instance must come
            // first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.StatusOK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #region Workhorse Methods

        /// <summary>
        ///     Either updates or inserts the record depending on whether the last operation succeeded.  If inserted, optionally locks the record.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to insert/update.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use when locking the record.
        /// </param>
        /// <param name="lockType">
        ///     Indicates if a record should be locked on insert and, if so, what lock type to use.
        /// </param>
        private BtrStatus Save(fctrl commonObject, short keyNumber = KEY_ZERO, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Check lockType parameter for bad data
            if ((lockType != BtrOpCode.Invalid) && (lockType != BtrOpCode.GetDirect) && (lockType != BtrOpCode.GetDirectMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The caller's buffer becomes the data buffer for both branches. On the update path it
            // replaces the record at the position the earlier lookup set.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save branches on the status left by whatever call ran just before it, not on a
            // lookup of its own. A Get or Exists on the same record must come first: StatusOK
            // there means update, anything else means insert.
            if (_btrStatus == BtrStatus.StatusOK)
            {   // record exists so update it
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {   // record does not exist so insert it
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.StatusOK)
                {
                    // A lock is taken only after a fresh insert, never on the update path.
                    // GetDirect and GetDirectMulti serve here only as markers for single or multi
                    // locking, and Invalid means insert without a lock.
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirect: LockSingleRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.GetDirectMulti: LockMultiRecord(ref commonObject, keyNumber); break;
                        default: break;
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// Multi lock/unlock.  Locks the record specified in commonObject.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to lock.  Populated with data read during the lock.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use to locate the record specified in commonObject for locking.
        /// </param>
        public bool LockMultiRecord(ref fctrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back before the lock result is checked, so the caller sees what
            // was read even when an exception follows.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When another user holds the record or file, this throws RecordLockedException
            // instead of returning false. A false return covers only the other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.StatusOK);
        }


        /// <summary>
        /// Single lock/unlock.  Locks the record specified in commonObject.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the record to lock.  Populated with data read during the lock.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use to locate the record specified in commonObject for locking.
        /// </param>
        public bool LockSingleRecord(ref fctrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back before the lock result is checked, so the caller sees what
            // was read even when an exception follows.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When another user holds the record or file, this throws RecordLockedException
            // instead of returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.StatusOK);
        }

        #endregion

        #endregion

        #endregion
    }
}
