using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides various methods of accessing common object data from the BTRV file.
    /// <para>DAT File: TrackDef.DAT</para>
    /// <para>Record Length = 364</para>
    /// <para>Page Size = 4096</para>
    /// <para>Index Count = 1</para>
    /// <para>ALLOC = 100000 /I=50 /RC=2000 /V</para>
    /// <para>INSERT INTO FILES (LOCATION, FILENAME, VOLUME, ALLOCATION, RECORDLENGTH, INDEXCOUNT, DEFINITION, CREATECOMMAND, NAME, VALIDATIONLEVEL, DELETEIFINVALIDLEVEL)</para>
    /// <para>VALUES ('IMCDATA', 'TrackDef.DAT', '', 100000, 364, 1, '2/DATFiles/E0D4974B-7A73-4CA2-BB67-AD19F984316D.014.67F6A710.xml', 'ALLOC = 100000 /I=50 /RC=2000 /V','TrackDef', 0, 0);</para>
    /// </summary>	
    public partial class TrackDefDALC : _BaseDALC
    {
        #region COnstructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TrackDefDALC() : base()
        {
        }

        /// <summary>
        /// Constructor.  Attempts to open the specified data file and throws an exception on any file related error.
        /// </summary>
        /// <param name="datFileName">
        /// Name of the DAT file being opened.
        /// </param>
        /// <param name="userId">
        /// ID of the user accessing the file.
        /// </param>
        /// <param name="cacheTimeout">
        ///  [Btrieve v5.1x Only] The amount of time (in milliseconds) to hold a cache of the file data in memory before updating the source data file.  Only applicable when bAccessMode = NORMAL_FILE.
        /// </param>
        /// <param name="accessMode">
        /// BtrieveFileModes.NORMAL_FILE = Standard method of opening a file taking advantage of client-side caching of data to boost performance.<br/>
        ///	BtrieveFileModes.DIRECT_ACCESS_FILE = Opens the file in direct access mode.  Used in special instances - client-side caching of data will not occur.<br/>
        /// BtrieveFileModes.SHARED_FILE = Opens the file in standard/normal file mode with data caching.  However, when the file is opened in a shared mode, any modifications made will immediately update the source file and have no effect on currently opened client-side file caches created by other apps or instances of apps that have the file opened.
        /// </param>
        /// <param name="enableTimestamp">
        /// When true, timestamp information is updated appropriately upon insert, update and save operations to any file where a timestamped ExtensionField has been created.
        /// </param>
        /// <exception cref="System.IO.FileNotFoundException">If the specified DAT file does NOT exist (Btrieve errors: 2, 12).</exception>
        /// <exception cref="System.IO.IOException">(Btrieve errors: 3 [Non-Btrieve V7], 4, 7, 8, 9, 11, 17, 18, 24, 34, 35, 36, 37, 177, 179, 8000, 9000-9999, 12000-65535).  Application cannot continue.</exception>
        public TrackDefDALC(string datFileName, string userId = " ", bool enableTimestamp = true, Common.Enumerations.BtrFileMode accessMode = Common.Enumerations.BtrFileMode.NORMAL_FILE, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case Common.Enumerations.BtrStatus.OK:
                    break;
                case Common.Enumerations.BtrStatus.FILE_NOT_FOUND:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region Public Methods

        #region BtrieveFileUtilities
        /// <summary>
        /// Opens the specified data file and throws an exception on any file related error.
        /// </summary>
        /// <param name="datFileName">
        /// Name of the DAT file being opened.
        /// </param>
        /// <param name="userId">
        /// ID of the user accessing the file.
        /// </param>
        /// <param name="cacheTimeout">
        ///  [Btrieve v5.1x Only] The amount of time (in milliseconds) to hold a cache of the file data in memory before updating the source data file.  Only applicable when bAccessMode = NORMAL_FILE.
        /// </param>
        /// <param name="accessMode">
        /// BtrieveFileModes.NORMAL_FILE = Standard method of opening a file taking advantage of client-side caching of data to boost performance.<br/>
        ///	BtrieveFileModes.DIRECT_ACCESS_FILE = Opens the file in direct access mode.  Used in special instances - client-side caching of data will not occur.<br/>
        /// BtrieveFileModes.SHARED_FILE = Opens the file in standard/normal file mode with data caching.  However, when the file is opened in a shared mode, any modifications made will immediately update the source file and have no effect on currently opened client-side file caches created by other apps or instances of apps that have the file opened.
        /// </param>
        /// <param name="enableTimestamp">
        /// When true, timestamp information is updated appropriately upon insert, update and save operations to any file where a timestamped ExtensionField has been created.
        /// </param>
        public Common.Enumerations.BtrStatus OpenFile(string datFileName, Common.Enumerations.BtrFileMode accessMode = Common.Enumerations.BtrFileMode.NORMAL_FILE, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 372, 380, 384, -1, 391, 399, 403, -1);
            return _btrStatus;
        }

        #endregion

        #region BtrieveGetOperations
        /// <summary>
        /// Gets (reads) a data from the DAT file using an EQUAL (=) key match.  The optional parameter specifies which key should be used for lookups and positiing in the DAT file.  No key specified means that KEY 0 is used.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// <para/>Shares similar values with Get() and GetEqual()
        /// <para/>This operation will fail with Btrieve Error 5 (Invalid Key Segment) if the specified key value cannot be located in the DAT file records.
        /// </remarks>
        public bool Exists(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets (reads) a data from the DAT file using an EQUAL (=) key match.  The optional parameter specifies which key should be used for lookups and positiing in the DAT file.  No key specified means that KEY 0 is used.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// <para/>Duplicates the functionality of GetEqual()
        /// <para/>This operation will fail with Btrieve Error 5 (Invalid Key Segment) if the specified key value cannot be located in the DAT file records.
        /// </remarks>
        public bool Get(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == Common.Enumerations.BtrStatus.OK);
        }

        /// <summary>
        /// Gets (reads) a data from the DAT file using an EQUAL (=) key match.  The optional parameter specifies which key should be used for lookups and positiing in the DAT file.  No key specified means that KEY 0 is used.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// <para/>Shares similar values with Exists() and Get()
        /// <para/>This operation will fail with Btrieve Error 5 (Invalid Key Segment) if the specified key value cannot be located in the DAT file records.
        /// </remarks>
        public Common.Enumerations.BtrStatus GetEqual(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets (reads) data from  the DAT file located at the beginning of the DAT file based upon the key reference supplied by keyNumber.  No key specified means that KEY 0 is used.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.  Returns the following: Btrieve_Constants.NoErrorCheckStatus if the operation was completed successfully; or Btrieve_Constants.EndOfFileBtrieveErrorCode if the file is empty.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets (reads) the next data from the DAT file and data key value that is a greater value than what is currently positioned in the data file.  The optional parameter specifies which key should be used for lookups and positiing in the DAT file.  No key specified means that KEY 0 is used.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// <para/>Users are responsible for obtaining further data by invoking Btrieve_DataAccessObject.GetNext() method until the GetNext() method does not receive a result of NoError_Constants.NoErrorCheckStatus.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreater(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets (reads) the next data from the DAT file and data key value that is a greater than or equal to value as compared to what is currently positioned in the data file.  The optional parameter specifies which key should be used for lookups and positiing in the DAT file.  No key specified means that KEY 0 is used.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// <para/>Users are responsible for obtaining further data by invoking Btrieve_DataAccessObject.GetNext() method until the GetNext() method does not receive a result of NoError_Constants.NoErrorCheckStatus.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets (reads) data from  the DAT file located at the end of the DAT file based upon the key reference supplied by keyNumber.  No key specified means that KEY 0 is used.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets (reads) the next data from the DAT file and data key value that is a less value than what is currently positioned in the data file.  The optional parameter specifies which key should be used for lookups and positiing in the DAT file.  No key specified means that KEY 0 is used.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// <para/>Users are responsible for obtaining further data by invoking Btrieve_DataAccessObject.GetPrevious() method until the GetPrevious() method does not receive a result of NoError_Constants.NoErrorCheckStatus.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLess(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets (reads) the next data from the DAT file and data key value that is a greater than or equal to value as compared to what is currently positioned in the data file.  The optional parameter specifies which key should be used for lookups and positiing in the DAT file.  No key specified means that KEY 0 is used.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// <para/>Users are responsible for obtaining further data by invoking Btrieve_DataAccessObject.GetPrevious() method until the GetPrevious() method does not receive a result of NoError_Constants.NoErrorCheckStatus.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<Common.Objects.TrackDef> GetList(Common.Objects.TrackDef commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<Common.Objects.TrackDef> items = new List<Common.Objects.TrackDef>();
            bool iterationCondition = true;

            if (keyNumber == -1)
            {
                //Get all records in the file
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == Common.Enumerations.BtrStatus.OK && iterationCondition)
            {
                using (Common.Objects.TrackDef clonedClass = new Common.Objects.TrackDef())
                {
                    clonedClass.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            //Since no key was specified: simply return the entire file.  We're done here.
                            items.Add(this.GetRecordData());
                            break;
                        case 0:
                            if (clonedClass.TrackingCode.Trim().ToUpper() == commonObject.TrackingCode.Trim().ToUpper())
                            {
                                items.Add(this.GetRecordData());
                            }
                            else
                            {
                                //Encountered a record that does not "match" what was asked for.  We're done here.
                                iterationCondition = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return items;
        }

        /// <summary>
        /// Gets (reads) data from  the DAT file located at next next position, either before or after where the file is currenlty positioned as defined by the keyNumber parameter to define the "direction" the file should be read.  No key specified means that KEY 0 is used.  The method should not be used as a replacement for GetNext() when attempting to iterate through a DAT file or apply a very limited selection operation on the DAT file data.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets (reads) data from  the DAT file located at next next position, either before or after where the file is currenlty positioned as defined by the keyNumber parameter to define the "direction" the file should be read.  No key specified means that KEY 0 is used.  The method should not be used as a replacement for GetNext() when attempting to iterate through a DAT file or apply a very limited selection operation on the DAT file data.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetPrevious(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses the bookmark value to position in the DAT file and sends current data in the file to the parameter object.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GoToBookMark(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == Common.Enumerations.BtrStatus.OK)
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
                _btrStatus = Common.Enumerations.BtrStatus.INVALID_POSITIONING;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Seeks the first record in the file using a physical (step) route; will update the specified commonObject reference with the result.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepFirst(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Seeks the last record in the file using a physical (step) route; will update the specified commonObject reference with the result.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepLast(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Seeks the next record in the file using a physical (step) route; will update the specified commonObject reference with the result.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepNext(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Seeks the previous record in the file using a physical (step) route; will update the specified commonObject reference with the result..
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepPrevious(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject)
        {
            return ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Copies the current DAT file data into a common structure object.
        /// </summary>
        /// <returns>A instance of a class that represents the current data in the dat file.</returns>
        private Common.Objects.TrackDef GetRecordData()
        {
            Common.Objects.TrackDef commonObject = new Common.Objects.TrackDef();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Calls the appropriate Btrieve "get" function as needed to perform a Btrieve operation on the DAT file using various parameters values.
        /// </summary>
        /// <param name="operation">
        /// Type of Btrieve operation to execute.
        /// </param>
        /// <param name="commonObject">
        /// Common data object where retrieved DAT file data will be copied INTO upon successfull execution of the Btrieve operation.
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        private Common.Enumerations.BtrStatus ExecuteBtrieveGetOperation(Common.Enumerations.BtrOpCode operation, ref Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case Common.Enumerations.BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case Common.Enumerations.BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case Common.Enumerations.BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case Common.Enumerations.BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case Common.Enumerations.BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case Common.Enumerations.BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case Common.Enumerations.BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case Common.Enumerations.BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case Common.Enumerations.BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case Common.Enumerations.BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case Common.Enumerations.BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case Common.Enumerations.BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case Common.Enumerations.BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
                default:
                    break;
            }

            if (_btrStatus == Common.Enumerations.BtrStatus.OK)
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

        #region BtrieveInsertUpdateDelete
        /// <summary>
        /// Executes a Btrieve delete operation that attempts to delete the last record obtained.  This method will only succeed if the DAT file locating operations were performed in the ACQUIRE transaction mode.
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// </summary>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public bool Delete(QuaveVik.Zalvero.Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == Common.Enumerations.BtrStatus.OK)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Executes a Btrieve insert operation that attempts to insert a record into the open DAT file using the values from the specified data object(s).
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where the DAT file data should be copied FROM as a value to insert into the file upon execution of the Btrieve operation.  
        /// <para/>After a successful insert operation, the parameter object is updated with its new data values and key field values (as needed).
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public Common.Enumerations.BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == Common.Enumerations.BtrStatus.OK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Locates the record based upon the unique Key0 fields in the specified commonObject and then attempts to UPDATE the DAT file if a record is found using a LOCK operation on the data; or INSERT a record into the DAT file if a record cannot be found using Key0.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where the DAT file data should be copied FROM as a value to insert or update a record into the open DAT file upon execution of the Btrieve operation.  
        /// <para/>After a successful insert or update operation, this parameter object is updated with its new data values and key field values (as needed).
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public bool InsertOrUpdate(Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            Common.Objects.TrackDef recordCheck = new QuaveVik.Zalvero.Common.Objects.TrackDef();
            recordCheck.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref recordCheck, keyNumber))
                return (this.Update(ref commonObject) == Common.Enumerations.BtrStatus.OK);
            return (this.Insert(ref commonObject) == Common.Enumerations.BtrStatus.OK);
        }

        /// <summary>
        /// Attempts to SAVE the specified commonObject object to the DAT file.  The save operation will either trigger an insert or update operation to physically save the data object to the DAT file based upon data being detected in the data file.<para/>If this save operation is successful, an attempt to lock the specified record will be made.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where the DAT file data should be copied FROM as a value to insert or update a record into the open DAT file upon execution of the Btrieve operation.  
        /// <para/>After a successful insert or update operation, this parameter object is updated with its new data values and key field values (as needed).
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public Common.Enumerations.BtrStatus SaveAndLockMulti(Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, Common.Enumerations.BtrOpCode.GetForUpdateMultiple);
        }

        /// <summary>
        /// Attempts to SAVE the specified commonObject object to the DAT file.  The save operation will either trigger an insert or update operation to physically save the data object to the DAT file based upon data being detected in the data file.<para/>If this save operation is successful, an attempt to lock the specified record will be made.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where the DAT file data should be copied FROM as a value to insert or update a record into the open DAT file upon execution of the Btrieve operation.  
        /// <para/>After a successful insert or update operation, this parameter object is updated with its new data values and key field values (as needed).
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public Common.Enumerations.BtrStatus SaveAndLockSingle(Common.Objects.TrackDef commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, Common.Enumerations.BtrOpCode.GetForUpdateExclusive);
        }

        /// <summary>
        /// Executes a Btrieve update operation that attempts to update a record in the open DAT file using the values from the specified data object(s).
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where the DAT file data should be copied FROM as a value to update a record into the open DAT file upon execution of the Btrieve operation.  After a successful update operation, the parameter object is updated with its new data values and key field values (as needed).
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public Common.Enumerations.BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.TrackDef commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == Common.Enumerations.BtrStatus.OK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to SAVE the specified commonObject object to the DAT file.  The save operation will either trigger an insert or update operation to physically save the data object to the DAT file based upon data being detected in the data file.  After a successful save or update operation, the specified BtrieveObject is updated with its new data values and key field values (as needed).<para/>If this saves operation is successful, an attempt to lock the specified record will be made.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where the DAT file data should be copied FROM as a value to insert or update a record into the open DAT file upon execution of the Btrieve operation.  
        /// <para/>After a successful insert or update operation, this parameter object is updated with its new data values and key field values (as needed).
        /// </param>
        /// <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <param name="lockType">
        /// Determines if the locking operation performed should lock only the single returned record OR all records with matching key values.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        Common.Enumerations.BtrStatus Save(Common.Objects.TrackDef commonObject, short keyNumber = 0, Common.Enumerations.BtrOpCode lockType = (Common.Enumerations.BtrOpCode)(-1))
        {
            #region Parameter Validation
            //Look out for any operation that is not valid for this particular method.

            if (lockType != (Common.Enumerations.BtrOpCode)(-1)
                && lockType != Common.Enumerations.BtrOpCode.GetForUpdateExclusive
                && lockType != Common.Enumerations.BtrOpCode.GetForUpdateMultiple
                )
                throw (new System.ArgumentOutOfRangeException("lockType"));
            #endregion
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == Common.Enumerations.BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == Common.Enumerations.BtrStatus.OK)
                {
                    switch (lockType)
                    {
                        case Common.Enumerations.BtrOpCode.GetForUpdateExclusive:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case Common.Enumerations.BtrOpCode.GetForUpdateMultiple:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region BtrieveLocking
        /// <summary>
        /// Acquires an exclusive lock on the record AND any related records in the DAT file based upon the current key/index position that is in effect in the Datafile.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where the DAT file data to lock will be positioned FROM.
        /// <para/>After a successful lock operation, this parameter object is updated with its new data values and key field values (as needed).
        /// </param>
        ///  <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public bool LockMultiRecord(ref Common.Objects.TrackDef commonObject, short keyNumber)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
#if (DEBUG)
                //Raise this to the developer that for whatever reason, the record was NOT locked for editing even after a positional operation was done on it.
                Debug.WriteLine("Method: [btrObject].LockMultiRecord() has detected the record was already locked!");
#endif
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
                return (_btrStatus == Common.Enumerations.BtrStatus.OK);
        }

        /// <summary>
        /// Acquires an exclusive lock on the record in use in the DAT file based upon the current key/index position that is in effect in the Datafile.
        /// </summary>
        /// <param name="commonObject">
        /// Common data object where the DAT file data to lock will be positioned FROM.
        /// <para/>After a successful lock operation, this parameter object is updated with its new data values and key field values (as needed).
        /// </param>
        ///  <param name="keyNumber">
        /// NOTE: Btrieve 5.1x Only! Key to use when positiing in the DAT file.
        /// </param>
        /// <returns>
        /// Btrieve Status Code.
        /// </returns>
        /// <remarks>
        /// The _lastStatus variable is updated with the Btrieve Status Code value contained in the return value.
        /// </remarks>
        public bool LockSingleRecord(ref Common.Objects.TrackDef commonObject, short keyNumber)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
#if (DEBUG)
                //Raise this to the developer that for whatever reason, the record was NOT locked for editing even after a positional operation was done on it.
                Debug.WriteLine("Method: [btrObject].LockSingleRecord() has detected the record was already locked!");
#endif
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
                return (_btrStatus == Common.Enumerations.BtrStatus.OK);
        }
        #endregion
        #endregion
    }
}
