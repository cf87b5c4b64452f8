namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// The <c>CurinfoDALC</c> class is a data access layer class used for accessing curinfo.dat using Btrieve.
    /// </summary>
    public class CurinfoDALC : _BaseDALC
	{
        // The file's key numbers, in key order, under the names 146's Melvato delegate reads them by.
        public enum Indexes : short { ID_KEY = 0, NAME_KEY_1 = 2, UNIT_KEY = 6 }
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <c>CurinfoDALC</c> class.
        /// </summary>
        public CurinfoDALC() { }

        /// <summary>
        /// Initializes a new instance of the <c>CurinfoDALC</c> class.
        /// </summary>
        /// <param name="datFileName">DAT file name.</param>
        /// <param name="userId">[optional] Supplied user id in the event that auditing (timestamping) is enabled in CAD.</param>
        /// <param name="enableTimestamp">[optional] When true, tells the record to be written or updated with a timestamp (auditing).</param>
        /// <param name="accessMode">[optional] Flag used to describe what type of access to perform against the btrieve file (normal, accelerated, read-only).</param>
        /// <param name="cacheTimeout">[optional] Flag used to determine how long to cache record information.</param>
        /// <param name="systemId">Host CAD/MDC system that the timestamp is tagged with.</param>
        public CurinfoDALC(string datFileName, string userId = " ",
            bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, string systemId = " ")
        {
            // The switch below reads the status this call leaves in _btrStatus. A constructed
            // instance therefore always has its file open, and every other method relies on that
            // instead of opening the file itself.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch(_btrStatus)
            {
                case BtrStatus.FileNotFound:
                    // The file name goes into the exception so callers can report which path was
                    // missing.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                case BtrStatus.Success:
                    // ok.
                    break;

                default:
                    // Every status other than Success and FileNotFound ends here, with the status
                    // name in the message for diagnosis.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructor

        #region File Functions
        /// <summary>
        /// Opens the Btrieve file for later use.
        /// </summary>
        /// <remarks>Do NOT use this method as a means to automatically ensure the file is open when using Get functions etc.,
        /// the file should always be opened in the constructor which will throw an exception if the file is not found, or
        /// will open the file for the object for all future uses.</remarks>
        /// <param name="datFileName">DAT file name.</param>
        /// <param name="accessMode">[optional] Primarily used to specify whether or not the file should be opened in something other than the standard mode.  Specifically used to open up the file in accelerated mode, read-only (for snapshot files) etc.</param>
        /// <param name="cacheTimeout">[optional] Number of seconds to hold an object in the cache for subsequent read attempts.</param>
        /// <param name="enableTimestamp">[optional] Flag used to specify whether or not save (update/insert) attempts should be timestamped.</param>
        /// <param name="userId">[optional] Required when attempting to save an object where the <c>enableTimestamp</c> flag is set to true as a TimestampRequiredException will be thrown.</param>
        /// <param name="systemId">Host CAD/MDC system that the timestamp is tagged with.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, bool enableTimestamp = true, 
            string userId = " ", string systemId = " ")
        {
            // Call the base constructor to open the file.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                206, 214, 220,
                -1, 227, 235,
                239, -1);

            // The status is also kept in _btrStatus, which the constructor checks and which Save
            // later uses to pick between update and insert.
            return _btrStatus;
        }
        #endregion Functions
        #region Get Functions
        /// <summary>
        /// Ask Btrieve to see if the driver exists based on passed in object.
        /// </summary>
        /// <param name="commonObject">curinfo object.  The PK(s) are are expected to be populated.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>bool</returns>
        public bool Exists(ref Curinfo commonObject, short keyNumber = 0)
        {
            // Request the record from Btrieve.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Ask Btrieve to find a given record.
        /// </summary>
        /// <param name="commonObject">curinfo object.  The PK(s) are are expected to be populated.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>bool</returns>
        public new bool Get(ref Curinfo commonObject, short keyNumber = 0)
        {
            // Request the record from Btrieve.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Asks Btrieve to find a record based on a partial PK search.
        /// </summary>
        /// <param name="commonObject">curinfo object.  The PK(s) are are expected to be populated.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GetEqual(ref Curinfo commonObject, short keyNumber = 0)
        {
            // All the positioned Get methods share ExecuteBtrieveGetOperation. On success the
            // object holds the found record, and on any failure tClearRec is called on it, so a
            // failed call never leaves stale data in the caller's object.
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the first record which matches a given criteria.
        /// </summary>
        /// <remarks>This function does not require the PK to be populated within the search object.</remarks>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GetFirst(ref Curinfo commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the first record which comes after a given criteria.
        /// </summary>
        /// <param name="commonObject">curinfo object.  The PK(s) are are expected to be populated.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GetGreater(ref Curinfo commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the record which matches or comes after a given criteria.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GetGreaterOrEqual(ref Curinfo commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the last record which matches a given criteria.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GetLast(ref Curinfo commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the first record which comes before a given criteria.
        /// </summary>
        /// <param name="commonObject">curinfo object.  The PK(s) are are expected to be populated.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GetLess(ref Curinfo commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the first record which comes before a given criteria.
        /// </summary>
        /// <param name="commonObject">curinfo object.  The PK(s) are are expected to be populated.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GetLessOrEqual(ref Curinfo commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return a list of curinfo objects matching a given criteria.
        /// </summary>
        /// <param name="commonObject">The object to match against.</param>
        /// <param name="keyNumber">The key to use.  Given a value of '-1', all records are returned.</param>
        /// <returns>List of <c>Curinfo</c> objects.</returns>
        public List<Curinfo> GetList(Curinfo commonObject, short keyNumber)
        {
            // Ensure the key is at least -1, no sense going further down this path if an incorrect keyNumber was passed in.
            if (keyNumber < -1) {
                // -1 means all records. Any other negative key is rejected before the file
                // position is touched.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // If the first positioning call fails, for example on an empty file or when no key is
            // greater or equal, the loop never runs and this empty list is returned.
            List<Curinfo> returnList = new List<Curinfo>();

            // Doo the magic do, this flag is required to ensure once we detect a record that is not equal to our object that we end our loop.
            bool detectEquality = true;

            // The all-records path walks key 0 from its first entry, so the list comes back in key
            // 0 order. It never reads commonObject, which may be null here.
            if (keyNumber == -1) { // all
                // A keyNumber of '-1' denotes that all records are to be requested, so start by getting the first record.
                _btrStatus = _datFile.GetFirst(0);
            } else {
                // Ensure we were supplied with an object.
                if (commonObject == null) {
                    // Only the keyed search needs a search object, because its buffer supplies the
                    // starting key value.
                    throw new ArgumentNullException("commonObject");
                }

                // Load the search object.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                
                // We were supplied with an object to match against, so start by performing a 'greater than or equal to' search.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Once a record no longer matches, the loop can end.
            while (_btrStatus == BtrStatus.Success && detectEquality) {
                // This object is used only to compare key fields. The record added to the list is
                // built separately by GetRecordData.
                using (Curinfo tempObject = new Curinfo())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Each case compares the fields that the scan treats as that key's value. If a
                    // key's segments change in the file, the matching case has to change with it,
                    // or the scan stops too early or too late.
                    switch (keyNumber) {
                        // No comparison is made, so every record reached by stepping key 0 is
                        // added.
                        case -1:
                            // All was prescribed, we should expect to contain every record that exists within the dat file index.
                            returnList.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Both sides are trimmed and upper-cased, so trailing padding and
                            // letter case never end the run.
                            if (tempObject.CODETYPE.Trim().ToUpper() == commonObject.CODETYPE.Trim().ToUpper())
                            {
                                // A blank KeyCode on the search object acts as a wildcard. When it
                                // is filled in, the first record with a different KeyCode ends the
                                // scan rather than being skipped.
                                if ((tempObject.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.KeyCode.Trim())))
                                {
                                    detectEquality = false;
                                    // This break leaves only the switch. The GetNext below still
                                    // runs once before the while test sees detectEquality and
                                    // stops.
                                    break;
                                } 
                                
                                // Shift follows the same rule: blank matches anything, and a
                                // filled-in value ends the scan at the first mismatch.
                                if ((tempObject.Shift.Trim().ToUpper() != commonObject.Shift.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Shift.Trim())))
                                {
                                    detectEquality = false;
                                    break;
                                }

                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                // The scan started at the first key greater or equal to the search
                                // value. The first record with a different CODETYPE is therefore
                                // past every match, and no later record is examined.
                                detectEquality = false;
                            }
                            break;
                        case 1:
                            // Key 1 matches on Troop, and optionally on Barracks when the search
                            // object has a non-blank value.
                            if (tempObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper()) 
                            {
                                // As with key 0, a Barracks mismatch ends the whole scan rather
                                // than skipping one record.
                                if ((tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && (!string.IsNullOrEmpty(commonObject.Barracks.Trim()))))
                                {
                                   detectEquality = false;
                                   break;
                                }

                                returnList.Add(this.GetRecordData());

                            }  else {
                                detectEquality = false;
                            }
                            break;
                        case 2:
                            // Keys 2 to 6 each compare a single field. The scan returns the
                            // contiguous run of records equal to the search value, starting at the
                            // GetGreaterOrEqual position.
                            if (tempObject.Officer1.Trim().ToUpper() == commonObject.Officer1.Trim().ToUpper()) 
                            {
                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                detectEquality = false;
                            }
                            break;
                        case 3:
                            if (tempObject.Officer2.Trim().ToUpper() == commonObject.Officer2.Trim().ToUpper())
                            {
                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                detectEquality = false;
                            }
                            break;
                        case 4:
                            if (tempObject.CurrentUnitStatus.Trim().ToUpper() == commonObject.CurrentUnitStatus.Trim().ToUpper()) 
                            {
                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                detectEquality = false;
                            }
                            break;
                        case 5:
                            if (tempObject.ONCALLNUM.Trim().ToUpper() == commonObject.ONCALLNUM.Trim().ToUpper()) 
                            {
                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                detectEquality = false;
                            }
                            break;
                        case 6:
                            if (tempObject.Unit.Trim().ToUpper() == commonObject.Unit.Trim().ToUpper()) 
                            {
                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                detectEquality = false;
                            }
                            break;
                        default:
                            // This case is reached only after a record was read. If positioning on
                            // an unsupported key fails first, GetList returns an empty list
                            // instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Request the next record in the table.
                if (keyNumber == -1) {
                    // All was prescribed, so walk the first key.
                    _btrStatus = _datFile.GetNext(0);
                } else {
                    // Looking for something in particular.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The loop also ends on any non-success status from GetNext, such as the end of the
            // file. Records already collected are kept.
            return returnList;
        }

        /// <summary>
        /// Asks Btrieve to return the next record.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GetNext(ref Curinfo commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNextUsingKey, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the previous record.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GetPrevious(ref Curinfo commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousUsingKey, ref commonObject, keyNumber);
            return _btrStatus;
        }
        #endregion Get Functions
        #region BookMark Functions

        /// <summary>
        /// Retrieves the record which was previously bookmarked.
        /// </summary>
        /// <remarks>It's important to note that the bookmark can be configured to be set at the factory or it can be allowed to be set in the Get functions.</remarks>
        /// <param name="commonObject">curinfo object.</param>
        /// <returns>BtrStatus</returns>
        public new BtrStatus GoToBookMark(ref Curinfo commonObject)
        {
            // Without a bookmark, the file is not read and commonObject is left as it was. Only
            // the status reports the failure.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark is read back with the key stored alongside it, so the current key
                // path matches the one in use when it was set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    // Same rule as the other reads: a failed lookup calls tClearRec on the object.
                    commonObject.tClearRec();
                }

            } else {
                _btrStatus = BtrStatus.BookmarkNotEstablished;
            }

            return _btrStatus;
        }
        #endregion BookMark Functions
        #region GetStep Functions
        /// <summary>
        /// Asks Btrieve to return the first record which matches a given criteria using the original open handle.
        /// </summary>
        /// <param name="commonObject">curinfo object.  The PK(s) are are expected to be populated.</param>
        /// <returns>BtrStatus</returns>
        /// <remarks>Remarks: This function returns the first record using the current index and file position established by a previous Btrieve operation, not the first in the entire physical file. If no previous Btrieve operation has established file and index position, then this operation is identical to Btrieve operation 12 (Get First), establishing a position and returning the first record.</remarks>
        public new BtrStatus StepFirst(ref Curinfo commonObject)
        {
            // The step operations take no key. ExecuteBtrieveGetOperation ignores keyNumber for
            // them.
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the last record which matches a given criteria using the original open handle.
        /// </summary>
        /// <param name="commonObject">curinfo object.  The PK(s) are are expected to be populated.</param>
        /// <returns>BtrStatus</returns>
        /// <remarks>This function returns the last record using the current index and file position established by a previous Btrieve operation, not the last in the entire physical file. If no previous Btrieve operation has established file and index position, then this operation is identical to Btrieve operation 13 (Get Last), establishing a position and returning the last record.</remarks>
        public new BtrStatus StepLast(ref Curinfo commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the next record using the original open handle.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <returns>BtrStatus</returns>
        /// <remarks>This function returns the next record using the current index and file position established by a previous Btrieve operation, not the next in the entire physical file. If no previous Btrieve operation has established file and index position, then this operation is identical to Btrieve operation 6 (Get Next), establishing a position and returning the first record.</remarks>
        public new BtrStatus StepNext(ref Curinfo commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
            return _btrStatus;
        }

        /// <summary>
        /// Asks Btrieve to return the previous record using the original open handle.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <returns>BtrStatus</returns>
        /// <remarks>This function returns the previous record using the current index and file position established by a previous Btrieve operation, not the previous record in the entire physical file. If no previous Btrieve operation has established file and index position, then this operation is identical to Btrieve operation 7 (Get Previous), establishing a position and returning the last record.</remarks>
        public new BtrStatus StepPrevious(ref Curinfo commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
            return _btrStatus;
        }
        #endregion GetStep Functions
        #region Other Get Methods
        /// <summary>
        /// Required to take the current data from the active row and return it from the private procedures found within this file.
        /// </summary>
        /// <returns>Curinfo</returns>
        private Curinfo GetRecordData()
        {
            // This reads the buffer of the record the file is positioned on. It has to be called
            // before the next Get or GetNext moves that position.
            Curinfo thisObject = new Curinfo();
            // Copy the current record data.
            thisObject.tRecBuffer = _datFile.Record.ValueRaw;

            return thisObject;
        }

        /// <summary>
        /// Attempts to get a single row from the currently opened Btrieve file, returning the resultant object.
        /// </summary>
        /// <param name="operation">Requested operation.</param>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Curinfo commonObject, short keyNumber = 0)
        {
            // Prep the object.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Find the record.
            switch (operation)
            {
                // The keyed operations take their search value from the buffer loaded just above.
                // That is why the buffer is copied in before the switch, even for operations that
                // only move the position.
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
                case BtrOpCode.GetNextUsingKey:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPreviousUsingKey:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                // Step operations move by physical position and use no key.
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

            // Handle based on return value.
            if (_btrStatus == BtrStatus.Success)
            {
                // Copy the retrieved record data.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                // There was a problem retrieving data from the dat file, ensure we're not holding on to objects which can't be found in the database.
                commonObject.tClearRec();
            }

            // Relay the status back to the user.
            return _btrStatus;
        }
        #endregion Other Get Methods
        #region Delete Functions
        /// <summary>
        /// Deletes a curinfo object provding that it exists.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>bool</returns>
        public bool Delete(Curinfo commonObject, short keyNumber = 0)
        {
            // Ensure the object exists to carry out a delete.
            if (Exists(ref commonObject, keyNumber))
            {
                // This runs directly after Exists, so the current position is the record Exists
                // just found. Exists has also replaced commonObject's buffer with the stored
                // record, or cleared it on a miss.
                _btrStatus = DeleteLast();

                // Attempt to perform a delete.
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                } else {
                    return false;
                }
            } else {
                // Returns false both when the record does not exist and when the delete fails.
                // Callers cannot tell the two cases apart without reading the last status.
                return false;
            }
        }
        #endregion Delete Functions
        #region Insert Functions
        /// <summary>
        /// Executes an insert on a supplied curinfo object.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Insert(ref Curinfo commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The insert is given the caller's buffer as it stands.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // The buffer is copied back only on success. On failure, commonObject keeps the
                // values the caller sent.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion Insert Functions
        #region Insert Or Update Functions
        /// <summary>
        /// Executes an insert or update on a supplied curinfo object.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>bool</returns>
        public bool InsertOrUpdate(Curinfo commonObject, short keyNumber = 0)
        {
            // Clone the object prior to database adjustments.
            Curinfo newObject = new Curinfo();
            // The buffer is taken before Exists, because Exists replaces commonObject's buffer on
            // a hit and calls tClearRec on a miss. The update or insert must write the caller's
            // values, not what Exists left behind.
            newObject.tRecBuffer = commonObject.tRecBuffer;

            // Ask our friendly neighborhood btrieve if the object already exists.
            if (Exists(ref commonObject, keyNumber))
            {
                // Do an update.
                return (Update(ref newObject) == BtrStatus.Success);
            } else {
                // Do an insert.
                return (Insert(ref newObject) == BtrStatus.Success);
            }
        }
        #endregion Insert Or Update Functions
        #region Save Functions
        /// <summary>
        /// Executes a save operation with the supplied object and obtains a lock when carried out.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(Curinfo commonObject, short keyNumber = 0)
        {
            // Save takes the lock only on its insert path, so an update through this method leaves
            // the record unlocked.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiple);
        }

        /// <summary>
        /// Executes a save operation with the supplied object and obtains a lock when carried out.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(Curinfo commonObject, short keyNumber = 0)
        {
            // Same as SaveAndLockMulti, but with a single-record lock after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.Locked);
        }
        #endregion Save Functions
        #region Update Functions
        /// <summary>
        /// Executes an update on a supplied curinfo object.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref Curinfo commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update works on the current file position. It must follow a successful read or lock
            // of the same record on this instance, with no other positioning call in between.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                // As with Insert, the buffer is copied back only on success.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion Update Functions
        #region Miscellaneous Functions

        /// <summary>
        /// Executes a save operation with the supplied object and the associated lock type provided.
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">[optional] Key to use to search for records.</param>
        /// <param name="lockType">[optional] Lock mode to perform.  Available operations are None, Single Record and Multi Record.</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus Save(Curinfo commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Ensure the given lockType is correct.  This functionality borders on saving in the calling code which is a no-no.
            switch (lockType)
            {
                // None passes validation and leads to a plain update or insert with no lock.
                case BtrOpCode.None:
                case BtrOpCode.Locked:
                case BtrOpCode.LockMultiple:
                    break;
                default:
                    // Only the three lock modes are accepted. Any other operation code is rejected
                    // before the file is touched.
                    throw new ArgumentOutOfRangeException("lockType");
            }

            // Load the object.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Attempt to update the record first.
            if (_btrStatus == BtrStatus.Success)
            {
                // A valid BtrStatus.Success would be performed when an object was previously retrieved, so issue an update in this case.
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                // There was no retrieval detected, so insert a record instead.
                _btrStatus = _datFile.InsertRecord();

                // Verify the insert was successful.
                if (_btrStatus == BtrStatus.Success)
                {
                    // Depending upon the requested lock mode, handle appropriately.
                    switch (lockType)
                    {
                        // The lock status overwrites _btrStatus, so the value returned by Save is
                        // the lock result, not the insert result. The lock method's own bool
                        // return is not used.
                        case BtrOpCode.Locked:
                            // A single lock was requested, carry out a single lock operation.
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        // If the record is held elsewhere, the lock method throws
                        // RecordLockedException even though the insert has already been written.
                        case BtrOpCode.LockMultiple:
                            // A multi lock was requested, carry out a multi-lock operation.
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            // The update-or-insert choice above depends on whatever status the previous call on
            // this instance left behind. Any earlier successful operation, not only a read of this
            // record, sends Save down the update path.
            return _btrStatus;
        }
        #endregion Functions

        #region Record Locking

        /// <summary>
        /// Locks a multi-record in order that the provided object can be modified. 
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">Key to use to search for records.</param>
        /// <returns>bool</returns>
        public bool LockMultiRecord(ref Curinfo commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is loaded first so the lock is taken on the record whose key it holds.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock commonObject
            // holds whatever the file's buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked reports that the record or file is held, this throws instead of
            // returning false. The caller's object has already been overwritten.
            if (RecordWasLocked) {
                // The record was locked exception.
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }

            // Returns false for any other non-success status, without throwing.
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks a single-record in order that the provided object can be modified. 
        /// </summary>
        /// <param name="commonObject">curinfo object.</param>
        /// <param name="keyNumber">Key to use to search for records.</param>
        /// <returns>bool</returns>
        public bool LockSingleRecord(ref Curinfo commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is loaded first so the lock is taken on the record whose key it holds.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As in LockMultiRecord, the buffer is copied back before the status is checked.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held elsewhere raises RecordLockedException. Every other failure
            // returns false.
            if (RecordWasLocked)
            {
                // The record was locked exception.
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion Record Locking
    }
}
