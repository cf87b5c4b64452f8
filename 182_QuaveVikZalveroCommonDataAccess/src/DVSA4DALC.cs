namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Zalvero.Common.Enumerations;
    using Zalvero.Common.Objects;

    /// <summary>
    /// This DALC class is to be used as the Data Access Layer Component to access the associated
    /// Btrieve DAT file.
    /// </summary>
    public class DVSA4DALC : _BaseDALC
    {
        private enum KeyNumbersEnum : short { DemeanorId, RecordIdUserDefined, RecordIdUserDefinedAndSsn, RecordIdUserDefinedAndSsnAndDemeanorCode }
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DVSA4DALC()
        {
        }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        /// <param name="datFileName">Full path to the Btrieve file.</param>
        /// <param name="userId">Employee ID of the requesting user.</param>
        /// <param name="enableTimestamp">Specifies whether or not the timestamp is to be updated.</param>
        /// <param name="accessMode">Access mode used for the open file.</param>
        /// <param name="cacheTimeout">Cache timeout used for the open file.</param>
        /// <param name="systemId">The computer, handheld, etc. software is running on.</param>
        public DVSA4DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile leaves its result in _btrStatus. Any status other than success becomes an
            // exception, so a constructor that returns has opened the file.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    {
                        break;
                    }
                    
                case BtrStatus.FileNotFound:
                    {
                        // A missing file is reported as its own exception type so callers can tell
                        // it apart from other open failures, which carry the status in the
                        // message.
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        string exception = "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'";
                        throw new IOException(exception);
                    }
            }
        }

        /// <summary>
        /// Opens the database file using the record offsets of this file.
        /// </summary>
        /// <param name="datFileName">Name of the database file.</param>
        /// <param name="accessMode">Access mode used for the open file.</param>
        /// <param name="cacheTimeout">Cache timeout used for the open file.</param>
        /// <param name="enableTimestamp">Specifies whether or not the timestamp is to be updated.</param>
        /// <param name="userId">Employee ID of the requesting user</param>
        /// <param name="systemId">The computer, handheld, etc. software is running on.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            this._btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                   70, 78, 82,
                                   -1, 89, 97, 101,
                                   -1);

            return this._btrStatus;
        }

        /// <summary>
        /// Same as Get. On return commonObject holds the found record or has been cleared.
        /// </summary>
        public bool Exists(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the Record that is equal to the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The QuaveVik.Zalvero.Common.Objects.DVSA4 object passed by reference; it receives the found
        /// record or is cleared when no record is found.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        /// <returns>True if the record exists or false if it doesn't.</returns>
        public bool Get(ref DVSA4 commonObject, short keyNumber = 0)
        {
            // Every non-success status counts as not found, not only a missing key.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Equals operator where you pass in a serialized object.
        /// </summary>
        /// <param name="commonObject">Serialized data object.</param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public BtrStatus GetEqual(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record.
        /// </summary>
        /// <param name="commonObject">
        /// Serialized data object.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public BtrStatus GetFirst(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the first record that is greater than the passed in commonObject for the keyNumber.
        /// </summary>
        /// <param name="commonObject">
        /// Records that are greater than this value will be found.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public BtrStatus GetGreater(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the first record that is greater than or equal to the value passed in.
        /// </summary>
        /// <param name="commonObject">
        /// Records that are greater or equal to this value will be found.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public BtrStatus GetGreaterOrEqual(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last.
        /// </summary>
        /// <param name="commonObject">
        /// The common object.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public BtrStatus GetLast(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the first record that is less than the passed in commonObject for the keyNumber.
        /// </summary>
        /// <param name="commonObject">
        /// Records that are less than this value will be found.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public BtrStatus GetLess(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the first record that is less than or equal to the value passed in.
        /// </summary>
        /// <param name="commonObject">
        /// Records that are less than or equal to this value will be found.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public BtrStatus GetLessOrEqual(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<DVSA4> GetList(DVSA4 commonObject, short keyNumber)
        {
            // -1 selects all records, so only values below it are out of range here. Higher key
            // numbers the switch does not handle are rejected further down.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<DVSA4> returnList    = new List<DVSA4>();
            bool        includeRecord = true;

            // Key -1 returns every record unfiltered, and commonObject is never read, so it may be
            // null. Any other key needs commonObject as the search value.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search value is read from the record buffer, so the object's raw buffer is
                // loaded before positioning.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order, starting at the first key at or above the search value.
            // The first record that fails the filter ends the scan instead of being skipped. For
            // example, a search for DVSANumber "A1" stops at the first "A2" record.
            while (_btrStatus == BtrStatus.Success && includeRecord)
            {
                using (DVSA4 localDvsa = new DVSA4())
                {
                    // localDvsa serves only to compare fields of the current record; the list
                    // receives separate objects.
                    localDvsa.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        // Handles the all case.
                        case -1:
                            {
                                returnList.Add(GetRecordData());
                                break;
                            }

                        // Handles the Demeanor ID key searches.
                        case (short)KeyNumbersEnum.DemeanorId:
                            {

                                // The match ignores case and surrounding blanks, so a stored "ab1
                                // " equals a searched "AB1".
                                if (localDvsa.DVSADemeanorID.Trim().ToUpper() == commonObject.DVSADemeanorID.Trim().ToUpper())
                                {
                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    includeRecord = false;
                                }
                                break;
                            }

                        // Handles the Alpha/Numeric Unique Record Identifier search.
                        case (short)KeyNumbersEnum.RecordIdUserDefined:
                            {
                                if (localDvsa.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                                {
                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    includeRecord = false;
                                }
                                break;
                            }

                        // Handles the Alpha/Numeric Unique Record Identifier and SSN search.
                        case (short)KeyNumbersEnum.RecordIdUserDefinedAndSsn:
                            {
                                if (localDvsa.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                                {
                                    // A blank SSN in the search object matches any SSN. A
                                    // non-blank one must be equal after trimming, ignoring case. A
                                    // mismatch ends the whole list, not just this record.
                                    if (localDvsa.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SSN.Trim()))
                                    {
                                        includeRecord = false;
                                    }
                                    else
                                    {
                                        returnList.Add(GetRecordData());
                                    }

                                }
                                else
                                {
                                    includeRecord = false;
                                }
                                break;
                            }

                        // Handles the Alpha/Numeric Unique Record Identifier, SSN and Demeanor Code search.
                        case (short)KeyNumbersEnum.RecordIdUserDefinedAndSsnAndDemeanorCode:
                            {

                                if (localDvsa.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                                {
                                    // The SSN is checked before the demeanor code. Each of these
                                    // two fields matches anything when it is blank in the search
                                    // object, and a mismatch on either one ends the list.
                                    if (localDvsa.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SSN.Trim()))
                                    {
                                        includeRecord = false;
                                    }
                                    else if (localDvsa.DemeanorCode.Trim().ToUpper() != commonObject.DemeanorCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DemeanorCode.Trim()))
                                    {
                                        includeRecord = false;
                                    }
                                    else
                                    {
                                        returnList.Add(GetRecordData());
                                    }

                                }
                                else
                                {
                                    includeRecord = false;
                                }
                                break;
                            }
                        // An unknown key number is only rejected once positioning has found a
                        // record. When no record lies at or above the search value, the result is
                        // an empty list instead of an exception.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                } // end using.
                
                // Retrieve next record.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Finds the next record after each call.
        /// </summary>
        /// <param name="commonObject">
        /// Use for all calls after calling the Equal or first times.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public BtrStatus GetNext(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the previous record after each call.
        /// </summary>
        /// <param name="commonObject">
        /// Use for all calls after calling the Equal or first times.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public BtrStatus GetPrevious(ref DVSA4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves the bookmarked record.
        /// </summary>
        /// <param name="commonObject">
        /// Holds the found record in a serialized state.
        /// </param>
        /// <returns>Returns the status of the operation.</returns>
        public BtrStatus GoToBookMark(ref DVSA4 commonObject)
        {
            // Without a bookmark the object is left untouched, and InvalidPositioning is returned
            // without touching the file.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark key is passed along with the position, so the read is made on the
                // key path the bookmark was taken on.
                this._btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, matching the other get operations.
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }
            else
            {
                // The status is also stored in _btrStatus so it reads the same as a failed file
                // operation.
                this._btrStatus = BtrStatus.InvalidPositioning;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Gets the first based upon the last getXXX call.
        /// </summary>
        /// <param name="commonObject">
        /// The common object.
        /// </param>
        public BtrStatus StepFirst(ref DVSA4 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last based upon the last getXXX call.
        /// </summary>
        /// <param name="commonObject">
        /// The common object.
        /// </param>
        public BtrStatus StepLast(ref DVSA4 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Finds the next record after each call based upon what the last getXXX call was.
        /// </summary>
        /// <param name="commonObject">
        /// Serialized data object that we want the next record for.
        /// </param>
        public BtrStatus StepNext(ref DVSA4 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record based upon the last getXXX call.
        /// </summary>
        /// <param name="commonObject">
        /// The common object.
        /// </param>
        public BtrStatus StepPrevious(ref DVSA4 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private DVSA4 GetRecordData()
        {
            DVSA4 locDvsa = new DVSA4();
            locDvsa.tRecBuffer = _datFile.Record.ValueRaw;
            return locDvsa;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA4 commonObject, short keyNumber = 0)
        {
            // The key value for positioning comes from the record buffer, so the caller's buffer
            // is loaded before every operation. The step operations do not use it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.Equal:
                    {
                        this._btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }

                case BtrOpCode.First:
                    {
                        this._btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }

                case BtrOpCode.GetGreater:
                    {
                        this._btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }

                case BtrOpCode.GetGreaterOrEqual:
                    {
                        this._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }

                case BtrOpCode.Last:
                    {
                        this._btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }

                case BtrOpCode.GetLess:
                    {
                        this._btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }

                case BtrOpCode.GetLessOrEqual:
                    {
                        this._btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }

                case BtrOpCode.GetNext:
                    {
                        this._btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }

                case BtrOpCode.GetPrevious:
                    {
                        this._btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }

                // Step operations take no key number; keyNumber is ignored for them.
                case BtrOpCode.StepFirst:
                    {
                        this._btrStatus = _datFile.StepFirst();
                        break;
                    }

                case BtrOpCode.StepLast:
                    {
                        this._btrStatus = _datFile.StepLast();
                        break;
                    }

                case BtrOpCode.StepNext:
                    {
                        this._btrStatus = _datFile.StepNext();
                        break;
                    }

                case BtrOpCode.StepPrevious:
                    {
                        this._btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // Only on success do we want to serialize the result back to the serialized object.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the caller's object is cleared, so after a miss it holds neither the
                // search value nor an earlier record.
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Deletes a row of data as found by passing in the Common DVSA4 Data Object
        /// </summary>
        /// <param name="commonObject">
        /// Common QuaveVik.Zalvero.Common.Objects.DVSA4 Data Object
        /// </param>
        /// <param name="keyNumber">
        /// Key Number to use to find the record we wish to delete.
        /// </param>
        public bool Delete(DVSA4 commonObject, short keyNumber = 0)
        {
            // Can you even find it?
            if (Exists(ref commonObject, keyNumber))
            {
                // Delete the last requested it.
                this._btrStatus = DeleteLast();

                if (this._btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                // False covers both a record that was not found and a failed delete; _btrStatus
                // tells them apart. The caller's object is refilled or cleared by Exists either
                // way, because its buffer is set in place.
                return false;
            }

            // Can't find it...it won't exist :)
            return false;
        }

        /// <summary>
        /// The insert.
        /// </summary>
        /// <param name="commonObject">
        /// The QuaveVik.Zalvero.Common.Objects.DVSA4 object to base Inserting upon.
        /// </param>
        public BtrStatus Insert(ref DVSA4 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Success)
            {
                // The buffer is copied back only on success, so the caller sees the record as
                // stored. On failure the object keeps the values it was given.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// The insert or update.
        /// </summary>
        /// <param name="commonObject">
        /// The common object.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        public bool InsertOrUpdate(DVSA4 commonObject, short keyNumber = 0)
        {
            DVSA4 locCommon = new DVSA4();
            locCommon.tRecBuffer = commonObject.tRecBuffer;

            // Exists overwrites commonObject with the stored record when one is found and clears
            // it when not. The caller's values are therefore copied into locCommon beforehand, and
            // locCommon is what gets written.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record Exists has just positioned on, so no other operation
                // on this file may run between the two calls.
                return (Update(ref locCommon) == BtrStatus.Success);
            }

            return (Insert(ref locCommon) == BtrStatus.Success);
        }

        /// <summary>
        /// Tries to Lock the record in Multipoint mode (instead of single) and then save to the
        /// database DAT file.
        /// </summary>
        /// <param name="commonObject">
        /// Serialized QuaveVik.Zalvero.Common.Objects.DVSA4 object.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        /// <returns>
        /// Returns a
        /// QuaveVik.Zalvero.Common.Enumerations.BtrStatus
        ///  value with the result for the record specified.
        /// </returns>
        public BtrStatus SaveAndLockMulti(DVSA4 commonObject, short keyNumber = 0)
        {
            // keyNumber is used only for the lock taken after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.MultiPointLock);
        }

        /// <summary>
        /// Tries to Lock the record in single mode and then save to the database DAT
        /// file.
        /// </summary>
        /// <param name="commonObject">
        /// Serialized QuaveVik.Zalvero.Common.Objects.DVSA4 object.
        /// </param>
        /// <param name="keyNumber">
        /// Btrieve key number to use when searching for the requested value.
        /// </param>
        /// <returns>
        /// Returns a
        /// QuaveVik.Zalvero.Common.Enumerations.BtrStatus
        ///  value with the result for the record.
        /// </returns>
        public BtrStatus SaveAndLockSingle(DVSA4 commonObject, short keyNumber = 0)
        {
            // keyNumber is used only for the lock taken after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }
        
        /// <summary>
        /// Updates the current record with the passed in Object.
        /// </summary>
        /// <param name="commonObject">
        /// Contains the DVSA4 object.
        /// </param>        
        public BtrStatus Update(ref DVSA4 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record at the current position is updated, so a get or insert on this file must
            // come just before this call.
            this._btrStatus = _datFile.UpdateRecord();
            if (this._btrStatus == BtrStatus.Success)
            {
                // As with Insert, the object is refreshed only on success and otherwise keeps the
                // caller's values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        #region Private Methods

        private BtrStatus Save(DVSA4 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, SingleLock and MultiPointLock are accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiPointLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //First we find the Common DVSA that matches the Common DVSA struct that was passed in
            //to this method, so we can push it back to the database
            if (this._btrStatus == BtrStatus.Success) // Update existing DVSA
            {
                this._btrStatus = _datFile.UpdateRecord();
            }
            else // Insert new DVSA
            {
                this._btrStatus = _datFile.InsertRecord();

                // Locks are taken only after a successful insert. The update branch returns
                // without locking, and None inserts without a lock.
                if (this._btrStatus == BtrStatus.Success) // Insert success
                {
                    // Lock the required record.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            {
                                // A lock failure replaces the insert's status in _btrStatus. A
                                // RecordLockedException thrown here leaves the newly inserted
                                // record in the file.
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }

                        case BtrOpCode.MultiPointLock:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            } // end if/else

            return this._btrStatus;
        }
        #endregion
     
        #region Additional Locking Methods

        /// <summary>
        /// Enables you to lock a record in multipoint mode. Returns true if lock successful or throws
        /// an exception of RecordLockedException if the record is already locked.
        /// </summary>
        public bool LockMultiRecord(ref DVSA4 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the lock status, so the object reflects the
            // buffer after the call even when locking failed.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false;
            // false is left for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Enables you to lock a single record and in so doing grant yourself exclusive access to the object. Returns true
        /// if lock successful or throws an exception of RecordLockedException if the record is already locked.
        /// </summary>
        public bool LockSingleRecord(ref DVSA4 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // The buffer is copied back whatever the lock status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false;
            // false is left for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion // Additional Locking Methods.

    }
}
