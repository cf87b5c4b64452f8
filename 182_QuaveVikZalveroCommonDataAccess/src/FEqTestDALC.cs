using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///     Wrapper around the equipment test data file (Non-mapped version)  
    /// </summary>
    public class FEqTestDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens nothing. OpenFile must be called, and its result checked, before any other member
        /// is used.
        /// </summary>
        public FEqTestDALC()
        {
            // Noop.
        }

        /// <summary>
        ///     Allows you to specify all the parameters needed during construction.
        /// </summary>
        /// <param name="datFileName">Specifies the name of the database file</param>
        /// <param name="userId">
        ///     Specifies the User ID to track with the new style data files.  String will be truncated
        ///     to 3-characters.
        /// </param>
        /// <param name="enableTimestamp">
        ///     Specifies whether to enable the timestamping code (so File Save operations can be audited).
        ///     Value is ignored if the specified database is the older-style BTrieve data file.
        /// </param>
        /// <param name="accessMode">
        ///     Specifies file I/O mode to use when interfacing with the database.  Value is ignored if the
        ///     specified database is a MSSQL Server based.
        /// </param>
        /// <param name="cacheTimeout">
        ///     Specifies the timeout (in seconds) before forcingly cleaning the BTRIEVE cache.  Value is ignored
        ///     if the specified database is a MSSQL Server based.
        /// </param>
        /// <param name="systemId">
        ///     Specifies which customer system is being updated for BI Audits.  Value will be truncated to
        ///     3-characters.
        /// </param>
        public FEqTestDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal_ReadWrite,
            int cacheTimeout = -1, string systemId = " ")
        {
            #region Open the Generic File

            // Connect to the database file
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its result in _btrStatus, which is read here. A missing file raises
            // FileNotFoundException carrying the path. Every other non-success status raises
            // IOException with the status in the message, so a constructed instance has its file
            // open.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // Everything is groovy
                    break;
                case BtrStatus.FileNotFound:
                    // Special handling for File Not Found
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }

            #endregion
        }

        #endregion

        #region Open File Operations

        /// <summary>
        ///     This method allows you to connect to the specified DAT file.
        /// </summary>
        /// <param name="datFileName">Specifies the name of the .DAT file to connect to</param>
        /// <param name="accessMode">Specifies file I/O mode to use when interfacing with the database</param>
        /// <param name="cacheTimeout">Specifies the timeout (in seconds) before forcingly cleaning the BTRIEVE cache</param>
        /// <param name="enableTimestamp">Specifies whether to enable the timestamping code (so File Save operations can be audited)</param>
        /// <param name="userId">
        ///     Specifies the User ID to track with the new style data files.  String will be truncated
        ///     to 3-characters.
        /// </param>
        /// <param name="systemId">
        ///     Specifies which customer system is being updated for BI Audits.  Value will be truncated to
        ///     3-characters.
        /// </param>
        /// <returns>a BtrStatus enumeration specifying the results of the open call</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal_ReadWrite, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes the fixed values for this file unchanged to the base overload. The result is
            // stored in _btrStatus as well as returned because the constructor reads the field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                -1,
                -1,
                -1,
                -1,
                244,
                252,
                256,
                -1);

            return _btrStatus;
        }

        #endregion

        #region BTrieve GET Engine Operations

        #region Exists

        /// <summary>
        ///     Determines if the specified common object exists in the database.
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record, e.g. all the key
        ///     fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifies the key path to use when searching.  A zero (0) should be used for database sorting purposes (
        ///     a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>True for record exists, False for no record</returns>
        // ReSharper disable once InconsistentNaming
        public bool Exists(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            // Runs a GetEqual, so besides answering it replaces commonObject's record with the
            // stored one on a hit and clears it on a miss. It also leaves the file positioned for
            // Update, Delete or a lock.
            var result = Get(ref commonObject, keyNumber);
            return result;
        }

        /// <summary>
        ///     Alias for GetEqual
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record, e.g. all the key
        ///     fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifies the key path to use when searching.  A zero (0) should be used for database sorting purposes (
        ///     a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>True for success, False otherwise</returns>
        public bool Get(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            // Every non-success status, errors included, becomes false; the exact status stays in
            // _btrStatus.
            var innerBtrStatus = GetEqual(ref commonObject, keyNumber);
            var successfulBtrieveOperation = ((innerBtrStatus == BtrStatus.Success));
            return successfulBtrieveOperation;
        }

        #endregion

        #region GetEqual

        /// <summary>
        ///     Determines if a record with a specific key value exists in the database
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique
        ///     record, e.g. all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        public BtrStatus GetEqual(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            var returnBtrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

            return returnBtrStatus;
        }

        #endregion

        #region GetFirst

        /// <summary>
        ///     Gets the first record in the database
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting purposes
        ///     (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        public BtrStatus GetFirst(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            var returnBtrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

            return returnBtrStatus;
        }

        #endregion

        #region GetGreater
        /// <summary>
        ///     Gets the a record in the database that is greater than the specified record
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus GetGreater(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            var returnBtrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

            return returnBtrStatus;
        }

        #endregion

        #endregion

        #region GetGreaterOrEqual
        /// <summary>
        ///     Gets the a record in the database that is greater than or equal to the specified record
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus GetGreaterOrEqual(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            var returnBtrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

            return returnBtrStatus;
        }

        #endregion

        #endregion

        #region GetLast
        /// <summary>
        ///     Gets the LAST record in the database
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus GetLast(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            var returnBtrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

            return returnBtrStatus;
        }

        #endregion

        #endregion

        #region GetLess
        /// <summary>
        ///     Gets the a record in the database that is less than the specified record
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus GetLess(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            var returnBtrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

            return returnBtrStatus;
        }

        #endregion

        #endregion

        #region GetLessOrEqual
        /// <summary>
        ///     Gets the a record in the database that is less than or equal to the specified record
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus GetLessOrEqual(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            var returnBtrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

            return returnBtrStatus;
        }

        #endregion

        #endregion

        #region GetList

        /// <summary>
        ///     Allows you to specify a key-range search, and will return all elements that fall within the specified range of
        ///     values.
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique
        ///     record, otherwise value can (should) be null when specifying KeyNumber == -1.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used
        ///     for database sorting purposes (a.k.a. Btrieve key number is 0-based).
        ///     Specifying the value -1 will return all records in the database.
        /// </param>
        #region Boilerplate

        public List<FEqTest> GetList(FEqTest commonObject, Int16 keyNumber)
        {
            #region Validate User Input

            // -1 lists every record and ignores commonObject. Values above 1 pass this check. They
            // throw ArgumentException inside the loop once a record has been read, and give an
            // empty list if the first read fails.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            #endregion

            var resultList = new List<FEqTest>();
            var areCriteriaMet = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                #region Validate User Input

                if (commonObject == null) throw new ArgumentNullException("commonObject");

                #endregion

                // The key fields of commonObject seed the buffer, so GetGreaterOrEqual lands on
                // the first record at or above them, which is the lower end of the range.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && areCriteriaMet)
            {
                // compareToObject only exposes the current record's fields for the comparison; the
                // object added to the list comes from GetRecordData.
                using (var compareToObject = new FEqTest())
                {
                    compareToObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // The scan stops at the first record that fails the test instead of skipping
                    // it, so only a run of records that are contiguous in key order is returned. A
                    // break inside a case leaves the switch, not the loop; the loop ends when
                    // areCriteriaMet is next checked.
                    switch (keyNumber)
                    {
                        case -1:
                            resultList.Add(GetRecordData());
                            break;

                        // Segments are compared after Trim and ToUpper, so case and surrounding
                        // blanks are ignored. EquipCat must always match, while a blank DepartID
                        // or SeqNum in commonObject matches anything. Example: EquipCat "PUMP"
                        // with DepartID and SeqNum blank lists every PUMP record in key order.
                        // With DepartID blank but SeqNum given, the list ends at the first PUMP
                        // record whose SeqNum differs, even if later PUMP records would match.
                        case 0:
                            ///////////////////////////////  KEY 0  EquipCat / DepartID / SeqNum ////////////////////////////////
                            // 1st Segment is string type - case insensitive search
                            if (compareToObject.EquipCat.Trim().ToUpper() == commonObject.EquipCat.Trim().ToUpper())
                            {
                                // 2nd Segment is string type - case insensitive search
                                //  Only To 0 length of commonobject 
                                if (compareToObject.DepartID.Trim().ToUpper() != commonObject.DepartID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.DepartID.Trim()))
                                {
                                    areCriteriaMet = false;
                                    break;
                                }

                                // 3rd Segment is string type - case insensitive search
                                //  Only To 0 length of commonobject 
                                if (compareToObject.SeqNum.Trim().ToUpper() != commonObject.SeqNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SeqNum.Trim()))
                                {
                                    areCriteriaMet = false;
                                    break;
                                }

                                // Everything matched - store the returned data
                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                areCriteriaMet = false;
                            }
                            break;

                        // Same rule on key 1: TestDate must match, and a blank TestTime in
                        // commonObject lists every record with that TestDate.
                        case 1:
                            //////////////////////////////// KEY 1  TestDateTime ////////////////////////////////
                            
                            // 1st Segment is string type - case insensitive search
                            if (compareToObject.TestDate.Trim().ToUpper() == commonObject.TestDate.Trim().ToUpper())
                            {
                                // 2nd Segment is string type - case insensitive search
                                //  Only To 0 length of commonobject 
                                if (compareToObject.TestTime.Trim().ToUpper() != commonObject.TestTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.TestTime.Trim()))
                                {
                                    areCriteriaMet = false;
                                    break;
                                }

                                // Everything matched - store the returned data
                                resultList.Add(GetRecordData());

                            }
                            else
                            {
                                areCriteriaMet = false;
                            }
                            break;
                        default:
                            // Only keys 0 and 1 have range rules.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                #region Get Next Iteration

                // This read also runs after a mismatch has set areCriteriaMet to false. On return
                // the file therefore sits one record past the first non-matching one, and
                // _btrStatus holds that read's status, not the status of the last listed record.
                // In all-records mode the walk advances along key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                #endregion
            }
            return resultList;
        }

        #endregion

        #endregion

        #region GetNext
        /// <summary>
        ///     Gets the next sequence in the database (based on access path)
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus GetNext(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            // Continues from the position left by the previous Get on this instance. keyNumber
            // should be the key that set that position, since Btrieve reports an error when a next
            // or previous request uses a different key.
            var returnBtrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

            return returnBtrStatus;
        }

        #endregion

        #endregion

        #region GetPrevious
        /// <summary>
        ///     Gets the previous sequence record in the database (based on access path)
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus GetPrevious(ref FEqTest commonObject, Int16 keyNumber = 0)
        {
            // Same positioning rule as GetNext, moving backwards along the key.
            var returnBtrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

            return returnBtrStatus;
        }

        #endregion

        #endregion

        #region GoToBookMark
        /// <summary>
        ///     Allows you to retrieve the record associated with the Database Bookmark (if set)
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object where the BookMark is stored.  You should not need to perform
        ///     a ClearAll() operation prior to calling as the GoToBookMark will populate all key fields as needed.
        /// </param>
        /// <returns>
        ///     Any Btrieve-related error codes if the bookmark could not be found, otherwise 0 (zero) is a valid
        ///     return value
        /// </returns>
        public BtrStatus GoToBookMark(ref FEqTest commonObject)
        {
            // With no bookmark set, PositionError is returned and neither the file nor
            // commonObject is touched. If the bookmarked record cannot be read, commonObject is
            // cleared.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }

            _btrStatus = BtrStatus.PositionError;
            return _btrStatus;
        }

        #endregion

        #region Step First
        /// <summary>
        ///     Gets the first record in the database
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus StepFirst(ref FEqTest commonObject)
        {
            // Step operations follow physical order and use no key, so the sequence matches no
            // index.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        #endregion

        #endregion

        #region Step Last
        /// <summary>
        ///     Gets the LAST record in the database
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus StepLast(ref FEqTest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        #endregion

        #endregion

        #region Step Next

        /// <summary>
        ///     Gets the next record in the database (based on physical order)
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus StepNext(ref FEqTest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        #endregion

        #endregion

        #region Step Previous

        /// <summary>
        ///     Gets the previous sequence record in the database (based on physical order)
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record,
        ///     e.g. all the key fields and their associated values.
        /// </param>
        /// <returns>Any Btrieve-related error codes, otherwise 0 (zero) is a valid return value</returns>
        #region Boilerplate

        public BtrStatus StepPrevious(ref FEqTest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #endregion

        #endregion

        #region Private BTrieve GET Engine Operations

        // ReSharper disable once InconsistentNaming
        private FEqTest GetRecordData()
        {
            // Builds a new FEqTest from the record the file is currently on.
            var recordData = new FEqTest();
            recordData.tRecBuffer = _datFile.Record.ValueRaw;
            return recordData;
        }

        // ReSharper disable once InconsistentNaming
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FEqTest commonObject, Int16 keyNumber = 0)

        {
            // The buffer is loaded first because the Get operations take their key value from the
            // record buffer; the Step operations ignore both it and keyNumber. Only the twelve
            // listed opcodes are handled, and every caller in this class passes one of them.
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

            // On any non-success status, a miss included, commonObject is cleared. A failed lookup
            // therefore erases the key values the caller set, so keep a separate copy if they are
            // needed again.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion

        #region BTrieve INSERT, UPDATE, AND DELETE Engine Operations
        #region Delete
        /// <summary>
        ///     Deletes the specified common object from the database.
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields needed for locating a unique record, e.g.
        ///     all the key fields and their associated values.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifies the key path to use when searching.  A zero (0) should be used for database sorting purposes
        ///     (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>a bool-value of true for success, otherwise false</returns>
        // ReSharper disable once InconsistentNaming
        public bool Delete(FEqTest commonObject, Int16 keyNumber = 0)
        {
            // Exists runs the GetEqual that positions the file on the record to delete, so keep no
            // other file call between it and DeleteLast. A miss or any lookup error returns false
            // without deleting, and _btrStatus holds the reason. As a side effect, commonObject is
            // overwritten with the stored record on a hit and cleared on a miss.
            var actionDeleted = ((Exists(ref commonObject, keyNumber)));
            if (!actionDeleted)
                return false;

            _btrStatus = DeleteLast();

            var successfulBtrieveOperation = ((_btrStatus == BtrStatus.Success));
            return successfulBtrieveOperation;
        }
        #endregion

        #region Insert
        // ReSharper restore InconsistentNaming
        /// <summary>
        ///     This method allows you to insert the container object (and embedded record) into the database
        /// </summary>
        /// <param name="commonObject">
        ///     specifies the container object and embedded record data we are going to insert into
        ///     the database
        /// </param>
        /// <returns>a BtrStatus enumeration value specifying the results of the operation</returns>
        public BtrStatus Insert(ref FEqTest commonObject)
        {
            // On failure commonObject keeps its values; on success it is refreshed from the buffer
            // after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }
        #endregion

        #region InsertOrUpdate
        /// <summary>
        ///     This method allows you to insert or update the specified common object (and embedded record) into the database
        ///     based on
        ///     whether a match on the key field is found or not.
        /// </summary>
        /// <param name="commonObject">
        ///     specifies the container object and embedded record data we are going to insert into the database
        ///     or update.
        /// </param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting purposes
        ///     (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>a bool-value of true for success, otherwise false</returns>
        public bool InsertOrUpdate(FEqTest commonObject, Int16 keyNumber = 0)
        {
            // Create a copy for our search
            var searchObject = new FEqTest {tRecBuffer = commonObject.tRecBuffer};

            // The write goes through searchObject, built before the lookup, because Exists
            // replaces commonObject's record with the stored one on a match and clears it on a
            // miss. Writing commonObject instead would drop the caller's values or write an empty
            // record. Update relies on the position this lookup leaves.
            return Exists(ref commonObject, keyNumber) ? Update(ref searchObject) == BtrStatus.Success : Insert(ref searchObject) == BtrStatus.Success;
        }

        #endregion

        #region SaveAndLockMulti
        /// <summary>
        ///     This method allows you to save and have Btrieve automatically lock the current record in a multi-user fashion
        /// </summary>
        /// <param name="commonObject">specifies the data object we are going to attempt to save and then lock</param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>
        ///     BtrStatus enum of 0 for successful save and lock, otherwise if lastBtrStatus.btrieveLockErrorValue is True,
        ///     then you know there was a locking issue and the record was locked.  Any other value indicates a save error of
        ///     some sort.
        /// </returns>
        public BtrStatus SaveAndLockMulti(FEqTest commonObject, Int16 keyNumber = 0)
        {
            // Save does not look the record up, so run GetEqual or Exists on this key immediately
            // before calling this. The update-or-insert choice follows that status, and the lock
            // is taken only when the record is inserted.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        #endregion

        #region SaveAndLockSingle
        /// <summary>
        ///     This method allows you to save and have Btrieve automatically lock the current record in a single user fashion
        /// </summary>
        /// <param name="commonObject">specifies the data object we are going to attempt to save and then lock</param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>
        ///     BtrStatus enum of 0 for successful save and lock, otherwise if lastBtrStatus.btrieveLockErrorValue is True,
        ///     then you know there was a locking issue and the record was locked.  Any other value indicates a save error of
        ///     some sort.
        /// </returns>
        public BtrStatus SaveAndLockSingle(FEqTest commonObject, Int16 keyNumber = 0)
        {
            // Same precondition as SaveAndLockMulti; the single lock is taken only after an
            // insert.
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }
        #endregion

        #region Update
        /// <summary>
        ///     This method takes the current field data within the common object container, and wraps main and second level record
        ///     structure
        ///     and stores the new values into the specified common object container
        /// </summary>
        /// <param name="commonObject">
        ///     Specifies a common data object containing all the fields we will be updating in the database.
        /// </param>
        /// <returns>A BtrStatus enumeration specifying the results of the update operation</returns>
        public BtrStatus Update(ref FEqTest commonObject)
        {
            // Btrieve updates the record at the current position, so a Get, Exists or lock on this
            // record must come first on this instance. On failure commonObject keeps its values;
            // on success it is refreshed from the record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update using last request requirements.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        #endregion
        #region Save
        /// <summary>
        ///     This method allows you to locate a record and request a lock type (no locking, locked in multiple-mode, or
        ///     locked in single mode)
        /// </summary>
        /// <param name="commonObject">specifies the data object we are going to attempt to save and then lock</param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <param name="lockType">
        ///     Specifies the type of record locking to use when saving/updating/inserting a record, no
        ///     locking is done if this parameter is omitted
        /// </param>
        /// <returns>
        ///     BtrStatus enum of 0 for successful save and lock, otherwise if lastBtrStatus.btrieveLockErrorValue is True,
        ///     then you know there was a locking issue and the record was locked.  Any other value indicates a save error of
        ///     some sort.
        /// </returns>
        private BtrStatus Save(FEqTest commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            #region Validate User Input

            // Invalid means save without locking; any other opcode is rejected before the file is
            // touched.
            if ((lockType != BtrOpCode.Invalid) &&
                (lockType != BtrOpCode.MultiLock) &&
                (lockType != BtrOpCode.SingleLock)) throw new ArgumentOutOfRangeException("lockType");

            #endregion

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save does no lookup of its own. Whether it updates or inserts depends on _btrStatus
            // from the last operation on this instance. After a successful GetEqual or Exists, the
            // positioned record is updated. After a miss, or any other failure, a new record is
            // inserted. Run that lookup on the same key right before saving.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // No key match - try and add a new record.
                _btrStatus = _datFile.InsertRecord();

                // A lock is requested only after a successful insert; the update branch takes
                // none. When a lock runs, its status replaces the insert status in _btrStatus, so
                // the caller gets the lock result. A lock conflict surfaces as
                // RecordLockedException rather than as a status.
                if (_btrStatus == BtrStatus.Success)
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
            }

            return _btrStatus;
        }

        #endregion

        #region LockMultiRecord
        /// <summary>
        ///     This method allows you to lock the current database record in multi-user mode
        /// </summary>
        /// <param name="commonObject">specifies the data object we are going to attempt to save and then lock</param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>True for success, or False for unable to lock.</returns>
        public bool LockMultiRecord(ref FEqTest commonObject, Int16 keyNumber)
        {
            // The buffer is written back whatever the status, unlike the Get operations, which
            // clear the object on failure. A lock conflict throws RecordLockedException after the
            // write-back. A false return means some other non-success status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            var isSuccessful = (_btrStatus == BtrStatus.Success);
            return isSuccessful;
        }

        #endregion

        #region LockSingleRecord
        /// <summary>
        ///     This method allows you to lock the current database record in single-user mode
        /// </summary>
        /// <param name="commonObject">specifies the data object we are going to attempt to save and then lock</param>
        /// <param name="keyNumber">
        ///     Specifices which key to use when searching.  A zero (0) should be used for database sorting
        ///     purposes (a.k.a. Btrieve key number is 0-based).
        /// </param>
        /// <returns>True for success, or False for unable to lock.</returns>
        public bool LockSingleRecord(ref FEqTest commonObject, Int16 keyNumber)
        {
            // Same rules as LockMultiRecord, with a single-record lock: the buffer is written back
            // first, and a conflict throws instead of returning false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            var isSuccessful = (_btrStatus == BtrStatus.Success);
            return isSuccessful;
        }
        #endregion

        #endregion
    }
}
