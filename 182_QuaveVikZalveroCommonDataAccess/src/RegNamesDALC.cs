using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every read or write goes through the file opened by this instance, and each call stores its
    /// result in _btrStatus. Save depends on that stored status from the previous call.
    /// </summary>
    public class RegNamesDALC:_BaseDALC
    {
        #region --- Constructors ---
        public RegNamesDALC()
            : base()
        {
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one opens the file at once and throws if the
        /// open does not return OK.
        /// </summary>
        public RegNamesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.CreateOrOpen, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // OpenFile() returns the btrStatus but since _btrStatus is set in the base class, there is no need to access the return value.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // If there was a failure then throw an Exception to warn the developer that there was a problem opening the requested file.
            if (_btrStatus != BtrStatus.OK)
            {
                // A missing file gets its own exception type, so callers can catch it apart from
                // other open failures.
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file \'" + datFileName + "\'.  LastStatus = \'" + _btrStatus.ToString() + "\'");
                }
            }
        }
        #endregion

        #region --- Open Method ---
        #region ............... OpenFile ...............
        /// <summary>
        /// The result is also stored in _btrStatus, which is what the constructor checks.
        /// </summary>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.CreateOrOpen,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
            )
        {
            // Pass along the parameters to the base class.
            _btrStatus = base.OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId
                );
            return _btrStatus;
        }
        #endregion
        #endregion

        #region --- Exists Methods ---
        /// <summary>
        /// This is a keyed read, not a pure test. On success commonObject is overwritten with the
        /// stored record, and on failure it is cleared. The file is left positioned for a later
        /// Update or DeleteLast.
        /// </summary>
        public bool Exists(ref RegNames commonObject, short keyNumber = 0)
        {
            // Pass on the request using the default, Get method.
            return this.Get(ref commonObject, keyNumber);
        }
        #endregion

        #region --- Get Methods ---
        #region ............... Get ...............
        /// <summary>
        /// Any status other than OK, including not found, comes back as false. Use GetEqual when
        /// the exact status matters.
        /// </summary>
        public bool Get(ref RegNames commonObject, short keyNumber = 0)
        {
            // Get equal.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }
        #endregion

        #region ............... GetEqual ...............
        public BtrStatus GetEqual(ref RegNames commonObject, short keyNumber = 0)
        {
            // Invoke common Get code.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }
        #endregion

        #region ............... GetFirst ..............
        public BtrStatus GetFirst(ref RegNames commonObject, short keyNumber = 0)
        {
            // Invoke common Get code.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
        }
        #endregion

        #region ............... GetGreater ...............
        public BtrStatus GetGreater(ref RegNames commonObject, short keyNumber = 0)
        {
            // Invoke common Get code.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber);
        }
        #endregion

        #region ............... GetGreaterOrEqual ...............
        public BtrStatus GetGreaterOrEqual(ref RegNames commonObject, short keyNumber = 0)
        {
            // Invoke common Get code.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region ............... GetLast ..............
        public BtrStatus GetLast(ref RegNames commonObject, short keyNumber = 0)
        {
            // Invoke common Get code.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
        }
        #endregion

        #region ............... GetLess ...............
        public BtrStatus GetLess(ref RegNames commonObject, short keyNumber = 0)
        {
            // Invoke common Get code.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber);
        }
        #endregion

        #region ............... GetLessOrEqual ...............
        public BtrStatus GetLessOrEqual(ref RegNames commonObject, short keyNumber = 0)
        {
            // Invoke common Get code.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region ............... GetList ...............
        /// <summary>
        /// Gets a list of objects by positioning on the index identified by the specified KeyNumber and calling GetNext until a record no longer 
        /// matches the search values or GetNext returns an error.  A KeyNumber of -1 returns all of the records and allows a null commonObject.
        /// </summary>
        public List<RegNames> GetList(RegNames commonObject, short keyNumber)
        {
            // Make sure the keyNumber is greater than or equal to 0 unless it is -1.
            if (keyNumber < -1)
            {
                // Only -1 and the keys handled below are meant to be used. A negative value other
                // than -1 is rejected here, before any read.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Create the list.
            List<RegNames> commonList = new List<RegNames>();

            // Assume that the search will result in a match, the search will set to false if not.
            Boolean searchResults = true;

            #region --- Build the list ---
            // The key number corresponds to a unique or multiple component index and needs to be manually stepped through.
            if (keyNumber == -1)
            {
                //  Step through all of the records in the logical sequence from the first for a sequential index.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The commonObject is a key value to use for searching purposes.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Get based on the index specified against test values set in the searchObject.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search values are taken from the key fields of commonObject's buffer. The
                // walk starts at the first entry at or above them.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Get a list of all of the records for this logical endpoint using valid status codes.
            while ((_btrStatus == BtrStatus.OK) && searchResults)
            {
                // Create a new object and set it based on the buffer of the file that was opened.
                using (RegNames fileCommonObject = new RegNames())
                {
                    // The copy is used only to compare fields against the search values.
                    fileCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    // Keys above 1 are rejected only after a record has been read. If the first
                    // read fails, an empty list comes back without an exception.
                    switch (keyNumber)
                    {
                        // With -1 every record is collected in key 0 order, from GetFirst(0) to
                        // the last GetNext(0).
                        case -1:
                            // Add the data as a new object to the generic list of objects.
                            commonList.Add(this.GetRecordData());
                            break;

                        // Matching records sit side by side in the index, so the first mismatch
                        // ends the walk. Trailing spaces and case are ignored, so "abc " matches
                        // "ABC".
                        case 0:
                            // Apply this specific case filter:  the following object's fields must match, ignoring case.
                            if (fileCommonObject.RegName.Trim().ToUpper() == commonObject.RegName.Trim().ToUpper())
                            {
                                // This could be a match.  Add the data as a new object to the generic list of objects.
                                commonList.Add(this.GetRecordData());
                            }
                            else
                            {
                                //  get out of for loop -- there's nothing more to do - could return to caller if object needed.
                                searchResults = false;
                            }
                            break;

                        // A blank ModifiedTime matches every time on the given date. A non-blank
                        // one stops the walk at the first record with the same date but a
                        // different time.
                        case 1:
                            // Apply this specific case filter:  the date must match, and the time too when one is given.
                            if (fileCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // Only matches adjacent in key 1 order are collected. A record
                                // with the searched time that comes after a different time on the
                                // same date is not reached.
                                if ((fileCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    //  get out of for loop -- there's nothing more to do - could return to caller if object needed.
                                    searchResults = false;
                                }
                                else
                                {
                                    //  This could be a match.  Add the data as a new object to the generic list of objects.
                                    commonList.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                // A different date means the key 1 range for the searched date has
                                // been passed.
                                searchResults = false;
                                //  get out of for loop -- there's nothing more to do - could return to caller if object needed.
                            }
                            break;

                        // This sits inside the loop, so it fires on the first record read for an
                        // unsupported key.
                        default:
                            // An invalid key number was identified this is not supported when the list is being built.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Advance the position within the DAT file.
                if (keyNumber == -1)
                {
                    //  Step through all of the records in the logical sequence from the first for a sequential index.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    //  Step through the records in the logical sequence of the specified index.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            #endregion
            // The loop always does one more GetNext after the last match. _btrStatus therefore
            // reflects that read, not the last record added.
            return commonList;
        }

        #endregion

        #region ............... GetNext ...............
        public BtrStatus GetNext(ref RegNames commonObject, short keyNumber = 0)
        {
            // Invoke common Get code.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, keyNumber);
        }
        #endregion

        #region ............... GetPrevious ...............
        public BtrStatus GetPrevious(ref RegNames commonObject, short keyNumber = 0)
        {
            // Invoke common Get code.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Previous, ref commonObject, keyNumber);
        }
        #endregion

        #region ............... GoToBookMark ...............
        /// <summary>
        /// Reads by the stored bookmark and its key. commonObject is left untouched when no
        /// bookmark is set.
        /// </summary>
        public BtrStatus GoToBookMark(ref RegNames commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // On success the bookmarked record becomes the current position in the file.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                // No read is made. The status is set here so callers see the same kind of result
                // as a failed read.
                _btrStatus = BtrStatus.BookmarkNotSetOrMissing;
                return _btrStatus;
            }
        }
        #endregion

        #region ............... StepFirst ..............
        /// <summary>
        /// The Step reads go in physical order and take no key number.
        /// </summary>
        public BtrStatus StepFirst(ref RegNames commonObject)
        {
            // Invoke common Get code with the default key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        #endregion

        #region ............... StepLast .............
        public BtrStatus StepLast(ref RegNames commonObject)
        {
            // Invoke common Get code with the default key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        #endregion

        #region ............... StepNext .............
        public BtrStatus StepNext(ref RegNames commonObject)
        {
            // Invoke common Get code with the default key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        #endregion

        #region ............... StepPrevious .............
        public BtrStatus StepPrevious(ref RegNames commonObject)
        {
            // Invoke common Get code with the default key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion
        #endregion

        #region  --- Private Methods (Common Fetch Code)---
        #region ...............GetRecordData...............
        /// <summary>
        /// Builds a new object from the record most recently read into the file buffer.
        /// </summary>
        private RegNames GetRecordData()
        {
            RegNames tempObject = new RegNames();
            {
                tempObject.tRecBuffer = _datFile.Record.ValueRaw;
                return tempObject;
            }
        }
        #endregion

        #region ...............ExecuteBtrieveGetOperation...............
        /// <summary>
        /// commonObject must not be null, since its buffer is read before the switch.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RegNames commonObject, short keyNumber = 0)
        {
            #region ... Get ...
            // The keyed reads (Equal, Greater and the like) take their search value from this
            // buffer, so it has to be loaded before the call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.LessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.Previous:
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

            // On failure the object is cleared, so a caller loses its search values after a miss.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            #endregion

            // Return the status.
            return _btrStatus;
        }
        #endregion
        #endregion

        #region --- Edit Methods ---
        #region ............... Insert/Update Methods ...............
        /// <summary>
        /// The record is found with a keyed read first, and DeleteLast then acts on that position.
        /// commonObject is overwritten or cleared by that read.
        /// </summary>
        public bool Delete(RegNames commonObject, short keyNumber = 0)
        {
            // Make sure the record exists as a valid item.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // This relies on the position set by Exists. No other file call may run between
                // the two.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }
                else
                {
                    // If the delete fails, then nothing should have been removed so it isn't necessary to attempt to unlock it.
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// On success the caller's buffer is refreshed from the file buffer.
        /// </summary>
        public BtrStatus Insert(ref RegNames commonObject)
        {
            // Update the position within the DAT file.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Pass on the insert request without attempting to lock anything since it will be read in a separate call.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            // Return the status of the last invoked method.
            return _btrStatus;
        }

        /// <summary>
        /// Exists overwrites or clears commonObject, so the values to write are saved in tempObject
        /// first.
        /// </summary>
        public bool InsertOrUpdate(RegNames commonObject, short keyNumber = 0)
        {
            // Cache the original object since the Get call will reset the variables.
            RegNames tempObject = new RegNames();
            // commonObject is still altered for the caller by the Exists call below.
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            // If the record should be inserted or updated.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Perform the update.
                return this.Update(ref tempObject) == BtrStatus.OK;
            }
            else
            {
                // Perform the insert.
                return this.Insert(ref tempObject) == BtrStatus.OK;
            }
        }


        public BtrStatus SaveAndLockMulti(RegNames commonObject, short keyNumber = 0)
        {
            // Call the SaveAndLock using Multi mode.
            return this.Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }


        public BtrStatus SaveAndLockSingle(RegNames commonObject, short keyNumber = 0)
        {
            // Call the SaveAndLock using Single mode.
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// The record to update is the one last read. A successful read is needed right before this
        /// call.
        /// </summary>
        public BtrStatus Update(ref RegNames commonObject)
        {
            // Update the position within the DAT file.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Pass on the update request without attempting to lock anything since it will be read in a separate call.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            // Return the status of the last invoked method.
            return _btrStatus;
        }

        #region ............... Save ...............
        /// <summary>
        /// A lockType of -1 means save without locking. Any value other than -1, SingleLock or
        /// MultiLock is rejected.
        /// </summary>
        private BtrStatus Save(RegNames commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Make sure the lock type is valid.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.SingleLock) && (lockType != BtrOpCode.MultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            // Update the position within the DAT file.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If the last status is not OK, then the record was not found and an attempt to insert it is made instead.
            if (_btrStatus == BtrStatus.OK)
            {
                // Pass on the request, explicitly telling it to update the record based on the currently selected index.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Insert the record but only attempt to lock it if it is successful.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    // After a successful insert the lock call replaces _btrStatus, so the returned
                    // status is that of the lock. The lock can also throw RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            // Return the status of the last invoked method.
            return _btrStatus;
        }
        #endregion
        #endregion

        #region ............... Lock Methods ...............
        /// <summary>
        /// The buffer is copied back even when the lock fails. A record held elsewhere raises
        /// RecordLockedException instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref RegNames commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked comes from the base class and is based on the status just stored.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Return whether of not the lock was successful.
            return (_btrStatus == BtrStatus.OK);
        }


        /// <summary>
        /// Behaves like LockMultiRecord, but uses a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref RegNames commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Return whether of not the lock was successful.
            return (_btrStatus == BtrStatus.OK);
        }
        #endregion
        #endregion
    }
}
