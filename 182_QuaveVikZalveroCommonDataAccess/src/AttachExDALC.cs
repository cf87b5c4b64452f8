using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    /// This data access layer class object provides the primary means of referencing a
    /// Btrieve database file.
    /// </summary>
    public class AttachExDALC : _BaseDALC {
        #region Constructors
        /// <summary>
        /// The default class constructor does not automatically open a
        /// Btrieve database file and simply creates and instance of
        /// the class using default properties assigned by the _BaseDALC
        /// ancestor.
        /// </summary>
        public AttachExDALC() {
        }

        /// <summary>
        /// The optional class constructor allows a user to specify a particular
        /// Btrieve database file, and allows the user to customize the remaining
        /// default property values.
        /// </summary>
        /// <param name="datFileName">The name of the Btrieve database file to be opened.</param>
        /// <param name="userId">The user ID property for recording database access.</param>
        /// <param name="enableTimestamp">A boolean value indicating whether the Timestamp property should be populated by Btrieve.</param>
        /// <param name="accessMode">A value from the BtrFileMode enumeration indicating how the file should be opened by Btrieve.</param>
        /// <param name="cacheTimeout">An integer value specifying the number of seconds you want file cache to last</param>
        /// <param name="systemId">The system ID property for recording database access.</param>
        /// <exception cref="System.IO.FileNotFoundException">The Btrieve database file could not be located.</exception>
        /// <exception cref="System.IO.IOException">The Btrieve database file could not be opened.</exception>
        public AttachExDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            // Open the file with the user's settings
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Evaluate the operation results
            switch(_btrStatus) {
                case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.NoError : { // Opened successfully.  No action necessary.
                    break;
                        }
                // A missing file gets its own exception type, so callers can tell it apart from
                // other open failures.
                case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.FileNotFound : { // Report the exception
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                        }
                // Every other non-success status is reported with its status name in the message.
                default : { // Report the exception
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                        }
            }
        }
        #endregion

        #region DatFile Pass-through Members
        /// <summary>
        /// Opens the specified Btrieve database file with the specified access mode.
        /// </summary>
        /// <param name="datFileName">The name of the Btrieve database file to be opened.</param>
        /// <param name="accessMode">The Btrieve mode that should be used to open the file.  Default value is BtrFileMode.Normal.</param>
        /// <param name="cacheTimeout">An integer value specifying the number of seconds you want file cache to last.  Default value is -1.</param>
        /// <param name="enableTimestamp">A boolean value indicating whether the Timestamp property should be populated by Btrieve.</param>
        /// <param name="userId">The user ID property for recording database access.</param>
        /// <param name="systemId">The system ID property for recording database access.</param>
        /// <returns>A value from the BtrStatus enumeration indicating success or failure.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            // With the parameters, call base method
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 1055, 1063, 1067, -1, 1074, 1082, 1086, -1);
            // The result is also kept in _btrStatus so the constructor can switch on it after this
            // call returns.
            return _btrStatus;
        }
        #endregion

        #region DatFile Primary Operation Methods
        /// <summary>
        /// Determines whether a record exists in the currently open file for the
        /// specified CommonObject key value and key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject to test.</param>
        /// <param name="keyNumber">The key number from which to read key values from the CommonObject and test for existence in the file.  Default value is 0.</param>
        /// <returns>True if the record exists, False if the record does not exist or an error occurs.</returns>
        public bool Exists(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Locates a record for the specified CommonObject key value and key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to search and populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>True if the record is successfully located, False if the record does not exist or an error occurs.</returns>
        public bool Get(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Locates a record for the specified CommonObject key value and key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to search and populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GetEqual(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record for the logical order, based upon the specified key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values for logical order then from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GetFirst(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record with a key value greater than that specified for the specified key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values for logical order then from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GetGreater(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record with a key value greater than or equal to that
        /// specified for the specified key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values for logical order then from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record for the logical order, based upon the specified key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values for logical order then from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GetLast(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record with a key value less than that specified for the specified key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values for logical order then from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GetLess(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record with a key value less than or equal to that
        /// specified for the specified key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values for logical order then from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GetLessOrEqual(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of record data from the currently open file for the specified
        /// CommonObject key value and key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject to use as the query template.</param>
        /// <param name="keyNumber">The key number from which to read key values from the CommonObject and test for existence in the file.</param>
        /// <returns>A List of objects populated with record data.</returns>
        public List<AttachEx> GetList(AttachEx commonObject, short keyNumber) {
            // Validate input
            if(keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            // Initialize the return List
            List<AttachEx> retVal = new List<AttachEx>();
            // Initialize the list validation flag
            bool isValid = true;
            // Reposition to the beginning of the file
            if(keyNumber == -1) {
                // A key number of -1 walks key 0 from its first record and ignores commonObject,
                // so a null template is accepted only in this case.
                _btrStatus = _datFile.GetFirst(0);
            } else if(commonObject == null) {
                // The null check comes after the -1 case because only the key-based listing reads
                // the template.
                throw new ArgumentNullException("commonObject");
            } else {
                // The template buffer supplies the key values, so GetGreaterOrEqual lands on the
                // first record whose key is at or after the template's. That record is the first
                // candidate for the match checks below.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Search while repositioning succeeds and the records still match
            while(_btrStatus == BtrStatus.NoError && isValid) {
                // We use this comparison object to avoid specific clonse logic
                using (AttachEx cmpRecord = new AttachEx()) {
                    // Populate the comparison object with the current record buffer
                    cmpRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    // Use keys to determine included records
                    switch(keyNumber) {
                        // Every record reached is added without comparison. The loop ends only
                        // when GetNext stops returning NoError.
                        case -1: { // Physical Order, No Need to Evaluate
                            // Create the object to return
                            // Add the comparison object to the list
                            retVal.Add(GetRecordData());
                                break;
                            }
                        // CaseNumber must always match. CaseType and AttachmentGUID act as filters
                        // only when the template gives a non-blank value. All comparisons are
                        // trimmed and case-insensitive, so a template CaseNumber of " ab12 "
                        // matches a stored "AB12". The first record that fails any check ends the
                        // loop, and no later record is examined.
                        case 0: { // CaseNumber, CaseType, AttachmentGUID
                            // If CaseNumber values match
                            if(cmpRecord.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper()) {
                                // When CaseType has a specified value, the values must match
                                if((cmpRecord.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.CaseType.Trim())) {
                                    // Values were not a match
                                    isValid = false;
                                } else if((cmpRecord.AttachmentGUID.Trim().ToUpper() != commonObject.AttachmentGUID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.AttachmentGUID.Trim())) {
                                    // Values were not a match
                                    isValid = false;
                                } else {
                                    // Create the object to return
                                    // Add the comparison object to the list
                                    retVal.Add(GetRecordData());
                                }
                            } else {
                                // All keys must match
                                isValid = false;
                            }
                                break;
                            }
                        // Only AttachmentGUID is compared. A blank template GUID therefore matches
                        // only records whose stored GUID is also blank after trimming.
                        case 1: { // AttachmentGUID
                            // If AttachmentGUID values match
                            if(cmpRecord.AttachmentGUID.Trim().ToUpper() == commonObject.AttachmentGUID.Trim().ToUpper()) {
                                // Create the object to return
                                // Add the comparison object to the list
                                retVal.Add(GetRecordData());
                            } else {
                                // All keys must match
                                isValid = false;
                            }
                                break;
                            }
                        // ModifiedDate must always match, and ModifiedTime is checked only when
                        // the template gives a non-blank value. A mismatch ends the loop as with
                        // key 0.
                        case 2: { // ModifiedDate, ModifiedTime
                            // If ModifiedDate values match
                            if(cmpRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()) {
                                // When ModifiedTime has a specified value, the values must match
                                if((cmpRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())) {
                                    // Values were not a match
                                    isValid = false;
                                } else {
                                    // Create the object to return
                                    // Add the comparison object to the list
                                    retVal.Add(GetRecordData());
                                }
                            } else {
                                // All keys must match
                                isValid = false;
                            }
                                break;
                            }
                        default : {
                            // Key numbers above 2 pass the range check at the top. They reach this
                            // throw only once positioning has found a record; if none is found, an
                            // empty list is returned with no exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }
                // Reposition to the next record for the next loop
                if(keyNumber == -1) {
                    // The -1 listing was positioned on key 0, so it must advance on key 0 as well.
                    _btrStatus = _datFile.GetNext(0);
                } else {
                    // Advancing on the same key used for positioning keeps the walk in that key's
                    // order. Matching records are then contiguous, which is why the first mismatch
                    // can end the scan.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // The status that ended the loop, such as end of file or an error, stays in
            // _btrStatus. Callers get no other signal that the walk stopped early.
            return retVal;
        }

        /// <summary>
        /// Gets the next record for the logical order, based upon the specified key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values for logical order then from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GetNext(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the prev record for the logical order, based upon the specified key number.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values for logical order then from the CommonObject for searching and record location.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GetPrevious(ref AttachEx commonObject, short keyNumber = 0) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates and retrieves the record previously stored to the bookmark buffer.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus GoToBookMark(ref AttachEx commonObject) {
            // If the bookmark is set
            if(_datFile.BookmarkIsSet) {
                // Retrieve the bookmarked record
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if(_btrStatus == BtrStatus.NoError) {
                    // Populate the object with the record buffer
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    // A failed direct read clears the object, so no stale or template data is
                    // mistaken for the bookmarked record.
                    commonObject.tClearRec();
                }
            } else {
                // With no bookmark set, no file call is made and commonObject is left untouched.
                // Only the status reports the failure.
                _btrStatus = BtrStatus.InvalidPositioning;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in physical order, without respect for any key.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus StepFirst(ref AttachEx commonObject) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in physical order, without respect for any key.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus StepLast(ref AttachEx commonObject) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record in physical order, without respect for any key.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus StepNext(ref AttachEx commonObject) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record in physical order, without respect for any key.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to populate if successfully located.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus StepPrevious(ref AttachEx commonObject) {
            // With the parameters, call base method
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region DatFile Overload Methods
        /// <summary>
        /// Create a new CommonObject Class instance and populate it with Btrieve record values.
        /// </summary>
        /// <returns>A new CommonObject Class instance.</returns>
        private AttachEx GetRecordData() {
            // Instantiate the commonObject instance for return
            AttachEx retVal = new AttachEx();
            // Update all applicable properties
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        /// <summary>
        /// Normalize this low level Btrieve access class to return a CommonObject instance that
        /// can then be marshalled with other non-CommonObject return values by higher-level
        /// classes (such as data repository classes).
        /// </summary>
        /// <param name="operation">A value from the BtrOpCode enumeration indicating the operation to be performed.</param>
        /// <param name="commonObject">A CommonObject instance to be populated.</param>
        /// <param name="keyNumber">A Btrieve key number indicating the key to use for positioning or location.  Default is zero.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AttachEx commonObject, short keyNumber = 0) {
            // Pass the current values to the record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Check the requested operation
            switch(operation) {
                // Key-based operations take their key values from the record buffer loaded just
                // above. Step operations ignore it. An opcode not listed here leaves _btrStatus
                // from the previous call, and that older status then decides whether the buffer is
                // copied back.
                case BtrOpCode.GetEqual : {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                            break;
                        }
                case BtrOpCode.GetFirst : {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                            break;
                        }
                case BtrOpCode.GetGreater : {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                            break;
                        }
                case BtrOpCode.GetGreaterOrEqual : {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                            break;
                        }
                case BtrOpCode.GetLast : {
                    _btrStatus = _datFile.GetLast(keyNumber);
                            break;
                        }
                case BtrOpCode.GetLess : {
                    _btrStatus = _datFile.GetLess(keyNumber);
                            break;
                        }
                case BtrOpCode.GetLessOrEqual : {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                            break;
                        }
                case BtrOpCode.GetNext : {
                    _btrStatus = _datFile.GetNext(keyNumber);
                            break;
                        }
                case BtrOpCode.GetPrevious : {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                            break;
                        }
                case BtrOpCode.StepFirst : {
                    _btrStatus = _datFile.StepFirst();
                            break;
                        }
                case BtrOpCode.StepLast : {
                    _btrStatus = _datFile.StepLast();
                            break;
                        }
                case BtrOpCode.StepNext : {
                    _btrStatus = _datFile.StepNext();
                            break;
                        }
                case BtrOpCode.StepPrevious : {
                    _btrStatus = _datFile.StepPrevious();
                            break;
                        }
                }

            // If the requested operation succeeded
            if(_btrStatus == BtrStatus.NoError) {
                // Populate the object with the record buffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                // On failure the object is cleared, so the key values passed in are lost. Callers
                // that need them afterward must copy them first, as InsertOrUpdate does.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region DatFile Secondary Operation Methods
        /// <summary>
        /// Determines whether a record exists in the currently open file with the specified
        /// CommonObject key value and key number, and if it exists then it will be deleted.
        /// </summary>
        /// <param name="commonObject">The CommonObject to test.</param>
        /// <param name="keyNumber">The key number from which to read key values from the CommonObject and test for existence in the file.  Default value is 0.</param>
        /// <returns>True if the record is successfully deleted, False if the record does not exist or an failure occurs.</returns>
        public bool Delete(AttachEx commonObject, short keyNumber = 0) {
            // If the search returns true
            if(Exists(ref commonObject, keyNumber)) {
                // DeleteLast acts on the record that Exists just positioned on. No other file
                // operation may run between the search and the delete, or a different record would
                // be removed.
                _btrStatus = DeleteLast();
                if(_btrStatus == BtrStatus.NoError) {
                    return true;
                } else {
                    // The method returns false both for a missing record and for a failed delete.
                    // Only in the delete case does _btrStatus hold the delete's status; on a miss
                    // it holds the search status.
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Inserts a record into the currently open file with the specified Common Object.
        /// </summary>
        /// <param name="commonObject">The CommonObject data to insert into the currently open database.</param>
        /// <returns>A value from the BtrStatus enumeration indicating success or failure.</returns>
        public BtrStatus Insert(ref AttachEx commonObject) {
            // Pass the current values to the record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Attempt to write the new record
            _btrStatus = _datFile.InsertRecord();
            // If the requested operation succeeded
            if(_btrStatus == BtrStatus.NoError) {
                // Update all properties with current Btrieve values
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            // Unlike the get operations, a failed insert leaves commonObject unchanged, so the
            // caller can retry with the same values.
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether a record exists in the currently open file with the specified
        /// Common Object key value and key number.  If the record exists, it will be updated.
        /// otherwise, it will be inserted.
        /// </summary>
        /// <param name="commonObject">The CommonObject to test, update, and/or insert.</param>
        /// <param name="keyNumber">The key number from which to read key values from the CommonObject and test for existence in the file.  Default value is 0.</param>
        /// <returns>True if the record is successfully updated or inserted, False if the operation does not succeed.</returns>
        public bool InsertOrUpdate(AttachEx commonObject, short keyNumber = 0) {
            // The caller's buffer is copied before Exists runs. Exists overwrites commonObject
            // with the stored record on a hit and clears it on a miss, so only this copy still
            // holds the values to write.
            AttachEx cmpCommonObject = new AttachEx();
            cmpCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // If the search returns true
            if(Exists(ref commonObject, keyNumber)) {
                // Exists has just positioned on the matching record, so Update writes
                // cmpCommonObject over that record.
                return (Update(ref cmpCommonObject) == BtrStatus.NoError);
            } else {
                // The search failed, whether for a missing key or another error, so the copied
                // values are inserted as a new record.
                return (Insert(ref cmpCommonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Attempts to Save and Lock the specified CommonObject as a MultiRecord
        /// in the currently open file.
        /// </summary>
        /// <param name="commonObject">The CommonObject to Save and Lock in the currently open file.</param>
        /// <param name="keyNumber">The key number by which to search for existence of the record.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus SaveAndLockMulti(AttachEx commonObject, short keyNumber = 0) {
            // Return the results of calling the protected save method.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiSingle);
        }

        /// <summary>
        /// Attempts to Save and Lock the specified CommonObject as a SingleRecord
        /// in the currently open file.
        /// </summary>
        /// <param name="commonObject">The CommonObject to Save and Lock in the currently open file.</param>
        /// <param name="keyNumber">The key number by which to search for existence of the record.  Default value is 0.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        public BtrStatus SaveAndLockSingle(AttachEx commonObject, short keyNumber = 0) {
            // Return the results of calling the protected save method.
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleWait);
        }

        /// <summary>
        /// Updates a record into the currently open file with the specified Common Object.
        /// </summary>
        /// <param name="commonObject">The CommonObject to update in the currently open file.</param>
        /// <returns>A value from the BtrStatus enumeration indicating success or failure.</returns>
        public BtrStatus Update(ref AttachEx commonObject) {
            // Pass the current values to the record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Attempt to write the changed record
            _btrStatus = _datFile.UpdateRecord(-1);
            // If the requested operation succeeded
            if(_btrStatus == BtrStatus.NoError) {
                // Update all properties with current Btrieve values
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            // Btrieve updates the record at the current position, so a successful get or lock on
            // this file must precede this call. On failure commonObject keeps the caller's values.
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to Save and Lock the specified CommonObject as either a SingleRecord
        /// or a MultiRecord in the currently open file.
        /// </summary>
        /// <param name="commonObject">The CommonObject to Save and Lock in the currently open file.</param>
        /// <param name="keyNumber">The key number by which to search for existence of the record.  Default value is 0.</param>
        /// <param name="lockType">A value from the BtrOpCode enumeration that indicates whether a record should be updated for the LockSingle or LockMulti operation.</param>
        /// <returns>A value that represents the current status of the last performed Btrieve Operation.</returns>
        private BtrStatus Save(AttachEx commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {
            // Protect against invalid parameter value
            if((lockType != BtrOpCode.None) && (lockType != BtrOpCode.LockSingleWait) && (lockType != BtrOpCode.LockMultiSingle)) {
                // Only None and the two lock codes are accepted. Any other code would fall to the
                // default branch below and skip the lock without notice.
                throw new ArgumentOutOfRangeException("lockType");
            }
            // Pass the current values to the record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Evaluate the results of the last search
            if(_btrStatus == BtrStatus.NoError) {
                // The commonObject requires an update
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                // The commonObject requires an insert
                _btrStatus = _datFile.InsertRecord();
                // If the requested operation succeeded
                if(_btrStatus == BtrStatus.NoError) {
                    // Determine which lock type to set
                    switch(lockType) {
                        // This branch runs only after a successful insert; the update branch above
                        // takes no lock. Save does not search. Whether it updates or inserts
                        // depends on _btrStatus as left by the previous operation on this
                        // instance, so the caller's search must come immediately before Save.
                        case BtrOpCode.LockSingleWait : {
                            // Attempt to lock the record as a single
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                            }
                        case BtrOpCode.LockMultiSingle : {
                            // Attempt to lock the record as a multi
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                            }
                        // With None, the record is inserted or updated and no lock is taken.
                        default: {
                            // Do nothing
                            break;
                            }
                    }
                }

            }
            // When a lock was attempted, the lock call has replaced _btrStatus, so the status
            // returned is the lock's, not the insert's. A lock refused because the record was in
            // use throws RecordLockedException instead of returning.
            return _btrStatus;
        }
        #endregion

        #region DatFile Tertiary Operation Methods
        /// <summary>
        /// Locates and retrieves a record for the specified key value and key number.  Once the
        /// record is located, it is marked as the currently "locked" record and can be updated
        /// using the GoToBookMark member at a later time.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to search and populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values from the CommonObject for searching and record location.</param>
        /// <returns>True if the record is successfully located, False if the record does not exist or an error occurs.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Thrown when a record lock failure occurs.</exception>
        /// <remarks>
        /// Note: In a multiuser situation, other users may KEEP you from locking a record.  This member will
        /// throw a RecordLockedException if the lock request failed.
        /// </remarks>
        public bool LockMultiRecord(ref AttachEx commonObject, short keyNumber) {
            // Pass the current values to the record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock call locates the record from the key values in the buffer and locks it in a
            // way that allows several locks to be held at once.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Update the commonObject to retain the possibly cleared values
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Determine if the record lock failed
            if(RecordWasLocked) {
                // Throw a RecordLockedException exception type
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            // A lock refused because the record or file is in use throws instead of returning. Any
            // other failure, such as a missing key, returns false.
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locates and retrieves a record for the specified key value and key number.  Once the
        /// record is located, it is marked as the currently "locked" record and can be updated
        /// using the GoToBookMark member at a later time.
        /// </summary>
        /// <param name="commonObject">The CommonObject for which to search and populate if successfully located.</param>
        /// <param name="keyNumber">The key number from which to read key values from the CommonObject for searching and record location.</param>
        /// <returns>True if the record is successfully located, False if the record does not exist or an error occurs.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Thrown when a record lock failure occurs.</exception>
        /// <remarks>
        /// Note: In a multiuser situation, other users may KEEP you from locking a record.  This member will
        /// throw a RecordLockedException if the lock request failed.
        /// </remarks>
        public bool LockSingleRecord(ref AttachEx commonObject, short keyNumber) {
            // Pass the current values to the record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock call locates the record from the key values in the buffer and holds a
            // single lock, waiting if the record is busy.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Update the commonObject to retain the possibly cleared values
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Determine if the record lock failed
            if(RecordWasLocked) {
                // Throw a RecordLockedException exception type
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            // A lock refused because the record or file is in use throws instead of returning. Any
            // other failure, such as a missing key, returns false.
            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
    }
}
