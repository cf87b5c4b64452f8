#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one scan data file. Every operation stores its result in _btrStatus, and some methods,
    /// such as Save, act on that stored status, so call order on one instance matters.
    /// </summary>
    public class AcScanDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="AcScanDALC" /> class.
        /// </summary>
        public AcScanDALC()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="AcScanDALC" /> class and opens the file for manipulation.
        /// </summary>
        /// <exception cref="FileNotFoundException">Thrown if unable to find the DAT file.</exception>
        /// <exception cref="IOException">Thrown if unable to open the DAT file.</exception>
        public AcScanDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing file gets its own exception type so callers can tell it apart from other
            // open failures. Those other failures report the status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion Constructors

        #region File Functions

        /// <summary>
        ///     Opens the file for manipulation.
        /// </summary>
        /// <param name="datFileName">Fully qualified file name.</param>
        /// <param name="accessMode">
        ///     The operational mode to use when accessing the file.
        ///     <para>
        ///         Valid Enumerations include 'Only' to open the file in exclusive mode, 'Read_Only' to open the file in Read Only
        ///         mode, and 'Normal' to open the file in shared mode.
        ///     </para>
        /// </param>
        /// <param name="cacheTimeout">
        ///     Sets the cache timeout in milliseconds.  This should be set to 0 for all mapped drives and
        ///     UNC paths.  This value specifies the number of milliseconds of inactivity allotted to files
        ///     before the file cache is flushed to the specified file.  This information is used by the Database.dll's
        ///     BaseDatFile class to flush file cache after a specific period of time of inactivity.  The default is NO CACHE
        ///     SUPPORT or a value of -1.
        /// </param>
        /// <param name="enableTimestamp">
        ///     Timestamp system fields if the DAT file does have attributes and associated field
        ///     names.  The TS_Created_* and TS_Updated_* fields will be updated accordingly by BaseDATFile.
        /// </param>
        /// <param name="userId">
        ///     WorkStation or Terminal ID associated to the person logged into the client application.  This is
        ///     used to populate TS_Created_Ter and TS_Updated_Ter to help users track since date/time stamps in MVPD.
        /// </param>
        /// <param name="systemId">
        ///     The workstation ID of the terminal opening the file.  For Server/Tcp systems, Windows Login
        ///     IDs are passed to the server also.
        /// </param>
        /// <returns>The Last Status of the Btrieve operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Both the status field and the return value are set, so later calls that read
            // _btrStatus see the open result.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 91, 99, 103);
            return _btrStatus;
        }

        #endregion File Functions
                
        #region GetOperations

        #region Get

        /// <summary>
        ///     Checks to determine of the given record exists based on the record given.  '=' relation, no bookmark set.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>True if Last Status == BtrStatus.Ok.  Otherwise false.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public bool Exists(ref AcScan commonObject, short keyNumber = 0)
        {
            // A successful call positions the file on the found record, which Delete and
            // InsertOrUpdate depend on.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Performs an equals '=' relation on the given Btrieve primary key data to a record.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>True if Last Status == BtrStatus.Ok.  Otherwise false.</returns>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public bool Get(ref AcScan commonObject, short keyNumber = 0)
        {
            // Any status other than Ok gives false, including real errors as well as a simple
            // miss. A false result also leaves commonObject cleared.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        ///     Performs an equals '=' relation on the given Btrieve primary key data to a record.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_GET_EQUAL.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus GetEqual(ref AcScan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Performs an effective 'first' relation on a relation.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_GET_FIRST.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus GetFirst(ref AcScan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Performs an effective greater than '&gt;' relation on a record query.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_GET_GREATER.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus GetGreater(ref AcScan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Performs an effective greater than or equal '&gt;=' relation on a record query.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_GET_GREATER_OR_EQUAL.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus GetGreaterOrEqual(ref AcScan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Performs an effective 'last' relation on a record query.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_GET_LAST.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus GetLast(ref AcScan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Performs an effective less than '&lt;' relation on a record query.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_GET_LESS.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus GetLess(ref AcScan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Performs an effective less than or equal '&lt;=' relation on a record query.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_GET_LESS_OR_EQUAL.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus GetLessOrEqual(ref AcScan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Returns a list of records for the specified search pattern.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">The particular key number to use in the Btrieve database.</param>
        /// <returns>A List&lt;AcScan&gt; Object</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if the keyNumber is less than -1.</exception>
        /// <remarks>
        /// If keyNumber is -1, then all records are returned from the file.  If commonObject is null and keyNumber is not -1
        /// then an ArgumentNullException occurs.  Reading stops at the first record that does not match the search pattern.
        /// </remarks>
        public List<AcScan> GetList(AcScan commonObject, short keyNumber)
        {
            // Only -1 through 3 are accepted. Below -1 is rejected here, and above 3 is rejected
            // inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AcScan> returnObject = new List<AcScan>();
            var validQuery = true;

            if (keyNumber == -1)
            {
                // With key -1, every record is read in the order given by the parameterless
                // GetFirst and GetNext. No filter applies, and commonObject may be null.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search starts at the first record whose key is at or after the key value
                // held in commonObject's buffer. The key fields must be set before the call.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.Ok && validQuery)
            {
                using (var parsedRecord = new AcScan())
                {
                    parsedRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    // Each key applies its own filters after the session check. A filter field on
                    // commonObject that is empty or blank after trimming matches any value.
                    // Comparisons are trimmed and case-insensitive, so "ab " matches "AB". A null
                    // field on either record causes an exception at Trim.
                    switch (keyNumber)
                    {
                        case -1:
                            returnObject.Add(GetRecordData());
                            break;
                                
                        case 0:
                            if (parsedRecord.SessionNumber.Trim().ToUpper() == commonObject.SessionNumber.Trim().ToUpper())
                            {
                                if (parsedRecord.PropertyNumber.Trim().ToUpper() != commonObject.PropertyNumber.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PropertyNumber.Trim()))
                                {
                                    // A record that fails a filter ends the whole list. Later
                                    // records that would match are not returned, so the result
                                    // holds only the leading run of matches.
                                    validQuery = false;
                                }
                                else if (parsedRecord.ScanStorageLoc.Trim().ToUpper() != commonObject.ScanStorageLoc.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ScanStorageLoc.Trim()))
                                {
                                    validQuery = false;
                                }
                                else
                                {
                                    returnObject.Add(GetRecordData());
                                }                                   
                            }
                            else
                            {
                                // Reading stops at the first record from a different session.
                                // Records of the wanted session are not collected beyond that
                                // point, even if more follow later in key order.
                                validQuery = false;
                            }
                            break;

                        case 1:
                            if (parsedRecord.SessionNumber.Trim().ToUpper() == commonObject.SessionNumber.Trim().ToUpper())
                            {
                                if (parsedRecord.DiscrepancyType.Trim().ToUpper() != commonObject.DiscrepancyType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DiscrepancyType.Trim()))
                                {
                                    validQuery = false;
                                }
                                else
                                {
                                    returnObject.Add(GetRecordData());
                                }                                   
                            }
                            else
                            {
                                validQuery = false;
                            }
                            break;

                        case 2:
                            if (parsedRecord.SessionNumber.Trim().ToUpper() == commonObject.SessionNumber.Trim().ToUpper())
                            {
                                if (parsedRecord.ScanStorageLoc.Trim().ToUpper() != commonObject.ScanStorageLoc.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ScanStorageLoc.Trim()))
                                {
                                    validQuery = false;
                                }
                                else
                                {
                                    returnObject.Add(GetRecordData());
                                }                                   
                            }
                            else
                            {
                                validQuery = false;
                            }
                            break;

                        case 3:
                            if (parsedRecord.SessionNumber.Trim().ToUpper() == commonObject.SessionNumber.Trim().ToUpper())
                            {
                                if (parsedRecord.PropertyNumber.Trim().ToUpper() != commonObject.PropertyNumber.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PropertyNumber.Trim()))
                                {
                                    validQuery = false;
                                }
                                else
                                {
                                    returnObject.Add(GetRecordData());
                                }                                   
                            }
                            else
                            {
                                validQuery = false;
                            }
                            break;

                        default:
                            // This is reached only after a record has been read. For a key number
                            // above 3 on an empty file, or one with no record at or after the
                            // search value, an empty list is returned and no exception is thrown.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString(CultureInfo.CurrentCulture) + "]");
                    }
                }
                // The next call must use the same key as the first read, or the walk would jump to
                // a different ordering.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {                    
                    _btrStatus = _datFile.GetNext(keyNumber);
                }                    
            }
            return returnObject;
        }

        /// <summary>
        ///     Gets the next record.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve index number as defined by the DAT file.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_GET_NEXT.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus GetNext(ref AcScan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the previous record.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve index number as defined by the DAT file.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_GET_PREVIOUS.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus GetPrevious(ref AcScan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last known bookmark of the file and populates commonObject.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <returns>BtrStatus - Last status of the btrieve operation executed.</returns>
        public BtrStatus GoToBookMark(ref AcScan commonObject)
        {
            // With no bookmark set, the file and commonObject are left untouched and
            // InvalidPosition is returned.
            if (_datFile.BookmarkIsSet)
            {
                // The read goes directly to the bookmarked position using the key that was active
                // when the bookmark was taken, so later Next and Previous calls follow that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        #endregion Get

        #region Step                        
        
        /// <summary>
        ///     Gets the first record.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_STEP_FIRST.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus StepFirst(ref AcScan commonObject)
        {
            // Step operations read in physical file order and take no key, so 0 is passed only to
            // fill the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        ///     Gets the last record.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_STEP_LAST.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus StepLast(ref AcScan commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        ///     Gets the next record.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_STEP_NEXT.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus StepNext(ref AcScan commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        ///     Gets the previous record.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <returns>The last status of the Btrieve operation equal to BTR_OP_STEP_PREVIOUS.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// This method populates the common object in order to be used in other get operations
        /// like GetEqual and StepNext etc.
        /// </para>
        /// </remarks>
        public BtrStatus StepPrevious(ref AcScan commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion Step

        #region Other

        /// <summary>
        ///     Obtains the record data from the datFile.
        /// </summary>
        /// <returns>A common object containing the record data from the datFile.</returns>
        private AcScan GetRecordData()
        {
            var finalObject = new AcScan();
            finalObject.tRecBuffer = _datFile.Record.ValueRaw;
            return finalObject;
        }

        /// <summary>
        /// Do not call command directly.  Use this routine to perform getter operations on the datFile object.
        /// </summary>
        /// <param name="operation">The Btrieve Operation (e.g., BTR_OP_GET_EQUAL, BTR_OP_GET_NEXT, etc.)</param>        
        /// <param name="commonObject">The common object to use for analysis.</param>
        /// <param name="keyNumber">Btrieve index number as defined by the DAT file.</param>        
        /// <returns>The last status of the Btrieve operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcScan commonObject, short keyNumber = 0)
        {                         
            // The key-based gets take their search value from the record buffer, so it is loaded
            // before the operation. The step operations ignore it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // An opcode with no case here leaves _btrStatus as the previous operation set it. The
            // copy-or-clear step below then follows that older status.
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
            
            // On success the caller receives the record now in the buffer. On any other status
            // commonObject is cleared, so it never keeps stale data from a previous read.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            
            return _btrStatus;
        }

        #endregion Other

        #endregion GetOperations

        #region Delete

        /// <summary>
        ///     Deletes the AcScan record if it exists.
        /// </summary>
        /// <param name="commonObject">Scene Scan common object.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>True if the record was deleted.  Otherwise false.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        /// <remarks>
        /// <para>
        /// Exists positions the file on the record so the call to DeleteLast deletes the correct record.  This would not
        /// be the case if something else was in between this and the calls to Exists and Get in this routine.
        /// </para>
        /// </remarks>
        public bool Delete(AcScan commonObject, short keyNumber = 0)
        {
            bool bReturnValue = false;
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the current position, which Exists has just set. On a miss,
                // nothing is deleted and false is returned.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    bReturnValue = true;
                }
            }
            return bReturnValue;
        }

        #endregion Delete

        #region Insert

        /// <summary>
        ///     Inserts a record into the Btrieve database for the AcScan DAT file.
        /// </summary>
        /// <param name="commonObject">The common object containing the data to insert into the database.</param>
        /// <returns>The last status of the Btrieve operation.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        public BtrStatus Insert(ref AcScan commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Copying back on success lets commonObject carry any field values the file layer set
            // during the insert, such as timestamp fields when timestamps are enabled. On failure
            // commonObject keeps the caller's values.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Insert

        #region InsertOrUpdate

        /// <summary>
        /// Performs a search using GetEqual and then calls Update or Insert based on whether or not the item already exists.
        /// </summary>
        /// <param name="commonObject">The common object containing the data to act on.</param>
        /// <param name="keyNumber">Btrieve index number as defined by the DAT file.</param>
        /// <returns>True on success.  Otherwise false.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        public bool InsertOrUpdate(AcScan commonObject, short keyNumber = 0)
        {
            // The caller's data is copied before Exists runs. Exists overwrites commonObject with
            // the stored record on a match, or clears it on a miss. Without the copy, the update
            // or insert would write the wrong values.
            var temp = new AcScan();
            temp.tRecBuffer = commonObject.tRecBuffer;
            
            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record Exists has just positioned on, so no other file
                // operation may run between these two calls.
                return Update(ref temp) == BtrStatus.Ok;
            }
            return Insert(ref temp) == BtrStatus.Ok;
        }

        #endregion InsertOrUpdate

        #region Save

        /// <summary>
        ///     Call this method to save a record to the Btrieve database and lock it with a multiple record lock.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>The last status of the Btrieve operation.</returns>
        public BtrStatus SaveAndLockMulti(AcScan commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
        }

        /// <summary>
        ///     Call this method to save a record to the Btrieve database and lock it with a single record lock.
        /// </summary>
        /// <param name="commonObject">The Scene Scan common object to use for comparison and return to the caller.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <returns>The last status of the Btrieve operation.</returns>
        public BtrStatus SaveAndLockSingle(AcScan commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
        }

        #endregion Save

        #region Update

        /// <summary>
        ///     Updates the current record in the AcScan Btrieve database.
        /// </summary>
        /// <param name="commonObject">The common object containing the data to update.</param>
        /// <returns>The last status of the Btrieve operation.</returns>
        /// <exception cref="dLastStatusException">Thrown if LastStatus is an error.</exception>
        public BtrStatus Update(ref AcScan commonObject)
        {
            // UpdateRecord writes the record at the current position, so a read of the same record
            // must have positioned the file first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            // Copying back on success lets commonObject carry any field values the file layer set
            // during the update. On failure commonObject keeps the caller's values.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Update

        #region Save/Lock helpers

        /// <summary>
        ///     Saves the field values (which have been read with lock=true) in the DAT file.
        /// </summary>
        /// <param name="commonObject">Common object to use for analysis.</param>
        /// <param name="keyNumber">Btrieve key number as defined in the DAT file.</param>
        /// <param name="lockType">Indicates whether to lock the inserted record with a 'single' or 'multi' record lock.</param>
        /// <returns>The last status of the Btrieve operation.</returns>
        /// <remarks>
        ///     This function can also insert a record if a record does not already exist for it.  It does this by checking the
        ///     LastStatus of the previous read.  If it is Ok, it updates the record else it inserts it.
        /// </remarks>
        private BtrStatus Save(AcScan commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // A lock type of -1 is the default and means no lock. Any other value besides the two
            // save-and-lock codes is rejected before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SaveAndLockSingle && lockType != BtrOpCode.SaveAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends on whatever operation last ran on this
            // instance, not on the record passed in. If that operation succeeded, the current
            // record is updated. Otherwise a new record is inserted. A Get, Exists or Lock call
            // should therefore come immediately before this.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is requested only after a successful insert. The update branch never
                    // locks, so the record stays however the earlier read left it.
                    switch (lockType)
                    {
                        case BtrOpCode.SaveAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.SaveAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref AcScan commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status is, so commonObject reflects the
            // buffer after the lock attempt even when it failed.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by someone else raises RecordLockedException instead of
            // returning false. False is returned only for other non-Ok statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
        
        public bool LockSingleRecord(ref AcScan commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by someone else raises RecordLockedException instead of
            // returning false. False is returned only for other non-Ok statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
        #endregion Save/Lock helpers
    }
}
