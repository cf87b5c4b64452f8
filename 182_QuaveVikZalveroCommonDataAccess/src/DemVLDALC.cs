namespace QuaveVik.Zalvero.Common.DataAccess
{
    //-----------------------------------------------------------------------
    //
    //                           DEMVLDALC Module
    //
    //-----------------------------------------------------------------------
    //
    // File Format         - BTRIEVE
    // File Ext            - DAT
    // CRT Affected        - No
    // ELT File            - DEMVL.elt
    // FCT File            - DEMVL.fct
    // MAP File            - DEMVL.map
    // SEC File            - DEMVL.sec
    // STK File            - DEMVL.stk
    // Auto Rollback       - False
    // Auto Lock           - False
    // Lock Timeout in MS  - True
    // Delete Option       - False
    // Number of Keys     - 2
    // Compact Page Allocation - False
    // Preimage Archiving Enabled - True
    // SQL Table Name     - 
    // Number of Segment in File - 16
    //
    // Fields:
    //
    // Field                Offset  Length  Type
    //------------------------------------------------------
    // uDemVlId                    0       8  Short Unsigned Integer
    // cAgencyCode                 8       6  Null Terminated String
    // cCreatedDate               14      12  Null Terminated String
    // cCreatedTime               26       7  Null Terminated String
    // cCreatedUser               33      10  Null Terminated String
    // cModifiedDate              43      12  Null Terminated String
    // cModifiedTime              55       7  Null Terminated String
    // cModifiedUser              62      10  Null Terminated String
    // cField                     72      41  Null Terminated String
    // cSubKey                   113      41  Null Terminated String
    // cValue                    154      81  Null Terminated String
    // cToken                    235      61  Null Terminated String
    // cUserDefined              296      81  Null Terminated String
    // cDescription              377     201  Null Terminated String
    // bIsActive                 578       1  Unsigned Boolean True/False
    //------------------------------------------------------
    // Total Length     : 579
    //
    // Keys:
    //
    // Key  Field (No-Case)        Offset  Length NoCase Duplicate
    // 0    cAgencyCode              8        6  Yes    Yes        
    //          cField                      72      41  Yes        
    //          cSubKey                    113      41  Yes        
    //          cValue                     154      81  Yes        
    // 1    cModifiedDate           43       12  Yes    Yes        
    //          cModifiedTime               55       7  Yes        



    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Data access for DemVL records in a Btrieve file with two keys. Key 0 covers agency code,
    /// field, subkey and value, and key 1 covers modified date and time; both are case-insensitive
    /// with duplicates allowed. Every operation stores its result in _btrStatus, and Save reads
    /// that field, so the order of calls on one instance matters.
    /// </summary>
    public class DemVLDALC : _BaseDALC
    {
        private enum UniqueKey : short { All = -1, AgencyCode, ModifiedDateTime }

        #region " Constructors "

        /// <summary>
        /// Default Constructor for the DAL. Used to allow for UnitTest creation and XMLSerializer
        /// </summary>
        public DemVLDALC()
            : base()
        { }

        /// <summary>
        /// Constructor for the DAL. Automatically Opens the Datafile.
        /// </summary>
        /// <param name="datFileName">Full filename of the DAT file to use</param>
        /// <param name="userId">User's Id</param>
        /// <param name="enableTimestamp">Enables Optional Timestamp and UserId fields on Object.</param>
        /// <param name="accessMode">The mode in which to open the file.</param>
        /// <param name="cacheTimeout">Amount of time in milliseconds in which to remain cached. Defaults to -1 (infinity)</param> 
        /// <param name="systemId">The System ID used to differentiate the origin when logging</param>
        public DemVLDALC(string datFileName, string userId = " "
                            , bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal
                            , int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            //Setup the Datafile...
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            //Throw exceptions on fail-to-open
            switch (_btrStatus)
            {
                // Any status other than NoError throws, so an instance built through this
                // constructor has an open file. FileNotFound gets its own exception type.
                case BtrStatus.NoError:
                    //Do nothing..    
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region " DatFile Management Methods "

        /// <summary>
        /// Opens an existing file based on the Name passed in.
        /// </summary>
        /// <param name="datFileName">Name (FullPath) for a DatFile to open.</param>
        /// <param name="accessMode">(Optional) Describes what mode to use for file access.</param>
        /// <param name="cacheTimeout">Amount of time in milliseconds in which to remain cached. Defaults to -1 (infinity)</param> 
        /// <param name="enableTimestamp">True if timestamps at the application level are to be performed.</param>
        /// <param name="userId">User name provided by the application for access tracking purposes.</param>
        /// <param name="systemId">The System ID used to differentiate the origin when logging transactions</param>
        /// <returns>BtrStatus Code representing the Success/Failure/Warning of the operation</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal
                                    , int cacheTimeout = -1 // Wait inifinity
                                    , bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            //Call our parent internal logic... 
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
                                        , 61
                                        , 69
                                        , 73
                                        , -1 //Some merged fields are not entered manually and must have default lengths.
                                        , 80
                                        , 88
                                        , 92
                                        , -1 //Some merged fields are not entered manually and must have default lengths.
                                        );

            return _btrStatus;
        }

        #endregion

        #region " Data Access Methods "

        /// <summary>
        /// Determines whether the specified record exists.
        /// </summary>
        /// <param name="commonObject">The object to look for.</param>
        /// <returns>
        ///   <c>true</c> if found; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            // This performs a GetEqual, so it is not a pure test. commonObject is replaced by the
            // stored record when found and cleared when not, and the file position moves.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves row from database with a btrGetEqual call.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <returns>A new CommonObject</returns>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        public bool Get(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            // Any status other than NoError reads as false, not just not-found.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Retrieves the row and data from the Database where the KeyNumber External ID matches the Common Object External ID exactly.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GetEqual(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first row and data from the Database.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GetFirst(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the row and data from the Database where the KeyNumber External ID is greater than the Common Object External ID.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GetGreater(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the row and data from the Database where the KeyNumber External ID is creater than or equal to the Common Object External ID.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GetGreaterOrEqual(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last row and data from the Database.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GetLast(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the row and data from the Database where the KeyNumber External ID is less than the Common Object External ID.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GetLess(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the row and data from the Database where the KeyNumber External ID is less than or equal to the Common Object External ID.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GetLessOrEqual(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves all rows from the Database that match the criteria in the commonObject.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the rows.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up or -1 to retrieve all.</param>
        /// <returns>A list of common objects that match the supplied criteria. Count of 0 means no matches found. All key matches are case insensitive.</returns>
        public List<DemVL> GetList(DemVL commonObject, short keyNumber)
        {
            //Check the keyNumber
            if (keyNumber < (short) UniqueKey.All)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<DemVL> _commonObjects = new List<DemVL>();
            // Turns false at the first non-matching record and stops the scan.
            bool _matches = true;

            //Setup what to begin on...
            if (keyNumber == (short)UniqueKey.All) 
            { 
                //Retrieve all DemVL objects.... 
                //Move to first record.. adjust _btrStatus. Success == no error codes.
                _btrStatus = _datFile.GetFirst((short)UniqueKey.AgencyCode);
            }
            else
            {
                //Check the commonObject
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                        
                //Retrieve key matches... 
                //Move to first record.. adjust _btrStatus. failure == not found.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer; //Set it for reading;
                // Positions on the first record whose key is greater than or equal to the values
                // loaded from commonObject on the line above. Matching then runs forward in key
                // order until a record fails the check.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError && _matches)
            {
                //Check for Not Matches...
                using (DemVL _commonObjectTemp = new DemVL())
                {
                    //Initialized the Raw Data from the DAT buffer for this record...
                    _commonObjectTemp.tRecBuffer = _datFile.Record.ValueRaw; //Set it for reading;

                    // A keyNumber below All was rejected above; values above the known keys reach
                    // default.
                    switch (keyNumber)
                    {
                        case (short)UniqueKey.All: //No need to check for matches. generate and return.
                            _commonObjects.Add(this.GetRecordData());
                            break;
                        case (short)UniqueKey.AgencyCode:
                            // Trim and upper-case mirror the no-case key, so "ab " and "AB"
                            // compare equal. The agency code is always compared, even when it is
                            // blank in the criteria.
                            if (_commonObjectTemp.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                // A blank criterion is skipped, so an empty Field, SubKey or Value
                                // matches any stored value. A non-blank one that differs ends the
                                // whole scan rather than skipping the record. Key 0 orders records
                                // by agency, field, subkey, then value.
                                if ((_commonObjectTemp.Field.Trim().ToUpper() != commonObject.Field.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.Field.Trim())))
                                {
                                    _matches = false;
                                    // This break leaves the switch only. The loop ends because
                                    // _matches is false, but GetNext below still runs once more
                                    // before the loop condition is tested.
                                    break;
                                }
                                if ((_commonObjectTemp.SubKey.Trim().ToUpper() != commonObject.SubKey.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.SubKey.Trim())))
                                {
                                    _matches = false;
                                    break;
                                }
                                if ((_commonObjectTemp.Value.Trim().ToUpper() != commonObject.Value.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.Value.Trim())))
                                {
                                    _matches = false;
                                    break;
                                }

                                //Set up the object finally
                                _commonObjects.Add(this.GetRecordData());
                            }
                            else
                                _matches = false;
                            break;
                        case (short)UniqueKey.ModifiedDateTime:
                            // The modified date is always compared, so a blank date in the
                            // criteria matches only records with a blank date. Only the time may
                            // be left blank as a wildcard.
                            if (_commonObjectTemp.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if ((_commonObjectTemp.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    _matches = false;
                                    break;
                                }

                                //Set up the common object finally.
                                _commonObjects.Add(this.GetRecordData());
                            }
                            else
                                _matches = false;
                            break;
                        // Only reached once positioning succeeded. For an unknown key number with
                        // no record at or after the search value, the method returns an empty list
                        // instead of throwing.
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Move to next...
                if (keyNumber == (short)UniqueKey.All)
                {
                    //Retrieve all DemVL objects....
                    //Adjust _btrStatus. Success == no error codes.
                    _btrStatus = _datFile.GetNext((short)UniqueKey.AgencyCode);
                }
                else
                {
                    //Retrieve key matches...
                    //Move to next record.. adjust _btrStatus. failure == not found.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // Empty when the first positioning fails or the first record read does not match.
            return _commonObjects;
        }

        /// <summary>
        /// Retrieves the next row and data from the Database.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GetNext(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the prev row and data from the Database.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <param name="keyNumber">Unique key to be used for direct column look-up.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GetPrevious(ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves a row and its data from the Database.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus GoToBookMark(ref DemVL commonObject)
        {
            // Without a bookmark, neither the file nor commonObject is touched, and
            // InvalidRecordAddress is returned.
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
                _btrStatus = BtrStatus.InvalidRecordAddress;

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first step row and data from the Database.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus StepFirst(ref DemVL commonObject)
        {
            // Step operations read in stored order and ignore the key. The key number is passed
            // only to fill the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, (short)UniqueKey.AgencyCode);
        }

        /// <summary>
        /// Retrieves the last step row and data from the Database.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus StepLast(ref DemVL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, (short)UniqueKey.AgencyCode);
        }

        /// <summary>
        /// Retrieves the next step row and data from the Database.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus StepNext(ref DemVL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, (short)UniqueKey.AgencyCode);
        }

        /// <summary>
        /// Retrieves the previous step row and data from the Database.
        /// </summary>
        /// <param name="commonObject">The CommonObject to create and return from the row.</param>
        /// <returns>BTRIEVE status code.</returns>
        public BtrStatus StepPrevious(ref DemVL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, (short)UniqueKey.AgencyCode);
        }
        #endregion

        #region " Private Database Support Methods "

        /// <summary>
        /// Transfers the Btrieve Datafiles direct data into a new strong typed object for USE
        /// </summary>
        /// <returns>Still a Variant Type</returns>
        private DemVL GetRecordData()
        {
            DemVL _commonObject = new DemVL();
            //Initialized the Raw Data from the DAT buffer for this record...
            _commonObject.tRecBuffer = _datFile.Record.ValueRaw; //Set it for reading;

            //Return a new CommonObject from the current datafile data.
            return _commonObject;
        }

        /// <summary>
        /// Loads commonObject into the record buffer first because the key-based gets take their
        /// search values from it. On NoError the object receives the record read; on any other
        /// status it is cleared, so a failed call leaves no stale data in it. commonObject must not
        /// be null. An opcode not listed below leaves _btrStatus as the previous operation set it,
        /// and that status is returned.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            //DATA ACCESS
            _datFile.Record.ValueRaw = commonObject.tRecBuffer; //Set it for reading;
            
            //Execute the Operation....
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

            //Check for Successful...
            if (_btrStatus == BtrStatus.NoError)
            {
                //Initialize the CommonObject to values from the Btrieve operation
                commonObject.tRecBuffer = _datFile.Record.ValueRaw; //Set it for reading;
            }
            else
            {
                //Clear the CommonObject to do not values
                commonObject.tClearRec();
            }

            return _btrStatus;

        }


        #endregion

        #region " Data Manipulation Methods "

        /// <summary>
        /// Deletes a Row that matches the supplied data.
        /// </summary>
        /// <param name="commonObject">The common object containing values to delete.</param>
        /// <param name="keyNumber">Unique key to match for row location.</param>
        /// <returns>true for success; false otherwise.</returns>
        public bool Delete(DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            //Check for is there first?
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Last record is the located record when all matches
                _btrStatus = this.DeleteLast();
                // Only the one record Exists positioned on is removed. Both keys allow duplicates,
                // so other records with the same key values stay.
                if (_btrStatus == BtrStatus.NoError)
                    return true; //Delete Succeeded
                else
                    return false; //Delete Failure
            }
            else
                return false; //Delete Failure - Not Found.
        }

        /// <summary>
        /// Inserts the commonObject passed into a new row in the file.
        /// </summary>
        /// <param name="commonObject">The common object containing values to be placed in the new row.</param>
        /// <returns>STATUS CODE of the result.</returns>
        public BtrStatus Insert(ref DemVL commonObject)
        {
            //Initialize some stuff
            _datFile.Record.ValueRaw = commonObject.tRecBuffer; //Set it for reading;

            //Call Private Insert function. This is for over-loading
            _btrStatus = _datFile.InsertRecord();

            //Check for failure...
            if (_btrStatus == BtrStatus.NoError)
            {
                // On success the object is refreshed from the stored buffer; on failure it keeps
                // what the caller supplied.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw; //Same for writing
            }
            return _btrStatus;
        }


        /// <summary>
        /// Saves the object passed in. If it exists, the row is updated, inserted if not.
        /// </summary>
        /// <param name="commonObject">The object to save to a new or existing row.</param>
        /// <param name="keyNumber">Unique key to be used for location.</param>
        /// <returns>true for success.</returns>
        public bool InsertOrUpdate(DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            //Stores a copy...
            DemVL _commonObject = new DemVL();

            // The copy is taken before Exists because Exists replaces or clears the caller's
            // buffer. The copy keeps the values the caller asked to save.
            _commonObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists runs a GetEqual that overwrites commonObject with the found row or clears it
            // on failure. It also leaves the file positioned on the found row, and the Update call
            // relies on that position.
            if (this.Exists(ref commonObject, keyNumber))
                return (this.Update(ref _commonObject) == BtrStatus.NoError);
            else
                return (this.Insert(ref _commonObject) == BtrStatus.NoError);
        }

        /// <summary>
        /// Saves the object and, after an insert, places a multiple record lock on it.
        /// </summary>
        /// <param name="commonObject">The object to save to a new or existing row.</param>
        /// <param name="keyNumber">Unique key to be used for locating.</param>
        /// <returns>BtrStatus result of operation.</returns>
        public BtrStatus SaveAndLockMulti(DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            // The lock is applied only when the save inserts a new row; an update is written
            // without one.
            return Save(commonObject, keyNumber, BtrOpCode.MultiCapLockWait);
        }

        /// <summary>
        /// Saves the object and, after an insert, places a single record lock on it.
        /// </summary>
        /// <param name="commonObject">The object to save to a new or existing row.</param>
        /// <param name="keyNumber">Unique key to be used for locating.</param>
        /// <returns>BtrStatus result of operation.</returns>
        public BtrStatus SaveAndLockSingle(DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleCapLockWait);
        }

        /// <summary>
        /// Performs an update based on the ImicDataInterface CommonObject data passed in. The object
        ///   location is updated to reflect current location on successful update.
        /// </summary>
        /// <param name="commonObject">The CommonObject with data for the new row. Used to locate current row in database.</param>
        /// <returns>STATUS CODE from the operation.</returns>
        public BtrStatus Update(ref DemVL commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes over the record the file is currently positioned on, so a Get on this
            // instance must come first. The object is copied back only on success; on failure it
            // keeps the caller's values.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw; // DATA ACCESS
            }
            return _btrStatus;
        }


        /// <summary>
        /// Decides between update and insert from the status left by the previous operation on this
        /// instance, not from a fresh lookup. Callers must position on the row with a Get or Exists
        /// just before calling; any earlier failure status, such as not found, leads to an insert.
        /// Locking is only attempted after an insert, and a lock conflict throws after the new row
        /// is already written.
        /// </summary>
        private BtrStatus Save(DemVL commonObject, short keyNumber = (short)UniqueKey.AgencyCode
                                                 , BtrOpCode lockType = BtrOpCode.None)
        {
            //Check parameters
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.SingleCapLockWait) && (lockType != BtrOpCode.MultiCapLockWait))
                throw new ArgumentOutOfRangeException("lockType");

            //Always start of with an Insert/Update..
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Is we already see a row?
            if (_btrStatus == BtrStatus.NoError)
            {   //Can we update?
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {   //No record found..
                _btrStatus = _datFile.InsertRecord(); // DATA ACCESS

                //Check for locking requirements after initial insert.
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only the insert path locks; an update through this method never takes a
                    // lock. After a lock, _btrStatus and the returned value hold the lock status
                    // rather than the insert status.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleCapLockWait: //Possible single locking....
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiCapLockWait: //Possible multi locking...
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Copies the buffer back before checking the lock, so commonObject holds whatever the lock
        /// call returned even when this method then throws. A lock conflict reported by the base
        /// throws RecordLockedException; other failures return false.
        /// </summary>
        public bool LockMultiRecord(ref DemVL commonObject, short keyNumber)
        {
            //Locte the Object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //Command interface to lock object.
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Same order and outcomes as LockMultiRecord, with a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref DemVL commonObject, short keyNumber)
        {
            //Locte the Object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //Command interface to lock object.
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion

    }
}
