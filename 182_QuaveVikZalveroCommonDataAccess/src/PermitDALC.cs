using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class encapsulates data access for the Permit data Object within the Btrieve database file associated with this class.
    /// </summary>
    /// <remarks>
    /// This class is intended to be the sole conduit for working with the Permit data object within the associated Btrieve database file.
    /// </remarks>
    public class PermitDALC : _BaseDALC
    {

        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <remarks>
        /// A user MUST call the OpenFile function before any interactions with the database file.
        /// </remarks>
        public PermitDALC()
        {
           // Nothing to do.
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="datFileName">The full path to the database file containing the Permit information.</param>
        /// <param name="userId">Optional. Defines the userId within a transaction. Valid lengths: 0-10 bytes.</param>
        /// <param name="enableTimestamp">Optional. Flag used to switch off updating the data object's LastModified tStamp.</param>
        /// <param name="accessMode">Optional. Specifies preference for sharing of file.</param>
        /// <param name="cacheTimeout">Optional. Amount of time in seconds for the cache timeout. A value less than or equal to 0 will disable the cache.</param>
        /// <param name="systemId">Optional. Defines the systemId within a transaction. Valid lengths: 0-10 bytes.</param>
        /// <exception cref="System.IO.FileNotFoundException">A FileNotFoundException will be thrown when a database file cannot be found based on the path defined in the datFileName parameter.</exception>
        /// <exception cref="System.IO.IOException">An IOException will be thrown when an unknown error has occurred while attempting to open the database file.</exception>
        /// <remarks>
        /// A user MUST call the OpenFile function before any interactions with the database file, if an error was raised during construction.
        /// </remarks>
        public PermitDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile keeps its result in _btrStatus, which the switch below reads. After a throw
            // from this constructor, OpenFile must succeed before any other method is used.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch(_btrStatus)
                {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    // FileNotFound becomes FileNotFoundException. Every other failed status
                    // becomes an IOException that carries the status name.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
        }

        /// <summary>
        /// This function opens the associated DAT file.
        /// </summary>
        /// <param name="datFileName">The full path to the database file containing the Permit information.</param>
        /// <param name="accessMode">Optional. Specifies preference for sharing of file.</param>
        /// <param name="cacheTimeout">Optional. Amount of time in seconds for the cache timeout. A value less than or equal to 0 will disable the cache.</param>
        /// <param name="enableTimestamp">Optional. Flag used to switch off updating the data object's LastModified tStamp.</param>
        /// <param name="userId">Optional. Defines the userId within a transaction. Valid lengths: 0-10 bytes.</param>
        /// <param name="systemId">Optional. Defines the systemId within a transaction. Valid lengths: 0-10 bytes.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database for opening the file.
        /// </returns>
        /// <remarks>
        /// A user MUST call this function, or the OpenFile constructor before calling any other functions within this class.
        /// </remarks>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The trailing numbers are passed unchanged to the base overload. The result is also
            // kept in _btrStatus, which the constructor checks and Save later reads.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 670, 678, 682, -1,
                                                                        641, 649, 653, 660);

          return _btrStatus;
        }

        # region Database Procedures

        #region Equality

        /// <summary>
        /// Checks the database for the data object represented in the Permit.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated an equality field value against which to compare; When returning this value will be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// true if the Data Object exists in the database file; otherwise false.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Equal on the database file.
        /// </remarks>
        public bool Exists(ref Permit commonObject, short keyNumber = 0)
        {
            // This is the same Get Equal read as Get. On a hit commonObject is overwritten with
            // the full stored record, and on a miss it is cleared. A caller testing existence
            // therefore loses the key fields it set.
            return Get(ref commonObject, keyNumber);
        }

		/// <summary>
        /// Retrieves the first occurence of data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated an equality field value against which to compare; When returning this value will be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// true if the Data Object exists in the database file; otherwise false.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Equal on the database file.
        /// </remarks>
        public bool Get(ref Permit commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }
	
        /// <summary>
        /// Retrieves the first occurence of data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated an equality field value against which to compare; When returning this value will be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Equal on the database file.
        /// </remarks>
        public BtrStatus GetEqual(ref Permit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
		
        #endregion

        #region First
		
        /// <summary>
        /// Retrieves the first occurence of data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance to be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get First on the database file.
        /// </remarks>
        public BtrStatus GetFirst(ref Permit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
		
        #endregion

        #region Greater

        /// <summary>
        /// Retrieves the greater than occurence of data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated an equality field value against which to compare; When returning this value will be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Greater on the database file.
        /// </remarks>
        public BtrStatus GetGreater(ref Permit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the greater than or equal occurence of data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated an equality field value against which to compare; When returning this value will be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Greater or Equal on the database file.
        /// </remarks>
        public BtrStatus GetGreaterOrEqual(ref Permit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region Last

        /// <summary>
        /// Retrieves the last occurence of data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance to be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Last on the database file.
        /// </remarks>
        public BtrStatus GetLast(ref Permit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
		
        #endregion

        #region Less

        /// <summary>
        /// Retrieves the less than occurence of data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated an equality field value against which to compare; When returning this value will be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Less on the database file.
        /// </remarks>
        public BtrStatus GetLess(ref Permit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the less than or equal occurence of data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated an equality field value against which to compare; When returning this value will be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Less or Equal on the database file.
        /// </remarks>
        public BtrStatus GetLessOrEqual(ref Permit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region List

        /// <summary>
        /// Generates a list of matching Permit records from the database file and the criteria specified in the Permit parameter.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated with criteria from which to compare.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns a List of matching objects.
        /// </returns>
        /// <remarks>
        /// This function uses the record defined in the Permit parameter as the starting point for the search.
        /// The primary index will be used when a keyNumber of -1 is used to return an unsorted list.
        /// Otherwise specify the keyNumber which you wish to search on to return a sorted list of records matching the criteria defined in the Permit parameter.
        /// </remarks>
        public List<Permit> GetList(Permit commonObject, short keyNumber)
        {
            // A keyNumber of -1 selects an unfiltered scan, and lower values are rejected here.
            // Values above 7 are rejected only by the default case once a record has been read.
            // When the positioning read fails they return an empty list instead of throwing.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<Permit> retValue = new List<Permit>();

            bool includeRecord = true;

            // The full scan reads on key 0 from its first entry and never consults commonObject,
            // so commonObject may be null here.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The criteria record is the search value. Get Greater Or Equal positions on the
                // first record whose keyNumber key is at or after it, which is where a matching
                // run must begin.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails the criteria, or when a read fails,
            // for example at the end of the file. Records arrive in keyNumber order starting at
            // the criteria, so a mismatch ends the list instead of being skipped. The list is
            // empty when the first record at or after the criteria does not match.
            while (_btrStatus == BtrStatus.Success && includeRecord)
            {
                using (Permit permit = new Permit())
                {
                    // This is a scratch copy used only for the comparison below. It is disposed at
                    // the end of each iteration.
                    permit.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:   // return all records
                            retValue.Add(GetRecordData());
                            break;

                        // In this and the following cases both sides are trimmed and upper-cased
                        // before comparing, so "ab " matches "AB". A criteria field other than Jur
                        // that is blank after trimming matches any value in the record. Jur has no
                        // such wildcard: blank Jur criteria match only records whose Jur is blank.
                        case 0:  // Juris.Site
                            if (permit.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper() &&
                                 (permit.SiteNum.Trim().ToUpper() == commonObject.SiteNum.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.SiteNum.Trim())))
                                {
                                 retValue.Add(GetRecordData());
                             }
                             else
                             {
                                includeRecord = false;
                             }
                             break;

                        case 1:  // Juris.StreetName.StreetSuf.Business
                             if (permit.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper() &&
                                 (permit.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.StreetName.Trim())) &&
                                 (permit.StreetSuf.Trim().ToUpper() == commonObject.StreetSuf.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.StreetSuf.Trim())) &&
                                 (permit.Business.Trim().ToUpper() == commonObject.Business.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.Business.Trim())))
                             {
                                 retValue.Add(GetRecordData());
                             }
                             else
                             {
                                 includeRecord = false;
                             }
                             break;

                        case 2:  // Juris.Business
                             if (permit.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper() &&
                                 (permit.Business.Trim().ToUpper() == commonObject.Business.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.Business.Trim())))
                            {
                                 retValue.Add(GetRecordData());
                             }
                             else
                             {
                                 includeRecord = false;
                             }
                             break;

                        // BoxAlarm has no wildcard, so blank criteria match only records with a
                        // blank BoxAlarm.
                        case 3:  // BoxAlarm
                             if (permit.BoxAlarm.Trim().ToUpper() == commonObject.BoxAlarm.Trim().ToUpper())
                             {
                                 retValue.Add(GetRecordData());
                             }
                             else
                             {
                                 includeRecord = false;
                             }
                             break;

                        case 4:  // Juris.StreetNum.StreetName.StreetSuffix
                             if (permit.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper() &&
                                 (permit.StreetNum.Trim().ToUpper() == commonObject.StreetNum.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.StreetNum.Trim())) &&
                                 (permit.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.StreetName.Trim())) &&
                                 (permit.StreetSuf.Trim().ToUpper() == commonObject.StreetSuf.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.StreetSuf.Trim())))
                            {

                                 retValue.Add(GetRecordData());
                             }
                             else
                             {
                                 includeRecord = false;
                             }
                             break;

                        // ModifiedDate must match, while a blank ModifiedTime matches any time. A
                        // date alone therefore lists every record stamped with that date.
                        case 5:  // LastModDate.LastModTime
                             if (permit.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper() &&
                                 (permit.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                            {
                                 retValue.Add(GetRecordData());
                             }
                             else
                             {
                                 includeRecord = false;
                             }
                             break;

                        case 6:  // Juris.Community
                             if (permit.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper() &&
                                 (permit.BorR.Trim().ToUpper() == commonObject.BorR.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.BorR.Trim())))
                            {
                                 retValue.Add(GetRecordData());
                             }
                             else
                             {
                                 includeRecord = false;
                             }
                             break;

                        case 7:  // Juris.CatCode
                             if (permit.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper() &&
                                 (permit.CatCode.Trim().ToUpper() == commonObject.CatCode.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.CatCode.Trim())))
                            {
                                 retValue.Add(GetRecordData());
                             }
                             else
                             {
                                 includeRecord = false;
                             }
                             break;

                        // This is thrown only after a record has been read, so it never fires on
                        // an empty file or when positioning fails.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The scan advances on the same key used for positioning, and on key 0 for the
                // full scan. This keeps records in the key order that the stop-at-first-mismatch
                // rule relies on.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return retValue;
        }

        #endregion

        #region Next

        /// <summary>
        /// Retrieves the next data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated an equality field value against which to compare; When returning this value will be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Next on the database file.
        /// </remarks>
        public BtrStatus GetNext(ref Permit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion

        #region Previous

        /// <summary>
        /// Retrieves the previous occurence of data from the database file represented in the Permit, based on the key provided.
        /// </summary>
        /// <param name="commonObject">A client supplied instance populated an equality field value against which to compare; When returning this value will be populated with the full record from the database file.</param>
        /// <param name="keyNumber">Specifies the key on which the search will be done.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Get Previous on the database file.
        /// </remarks>
        public BtrStatus GetPrevious(ref Permit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion

        #region Bookmark

        /// <summary>
        /// This function retrieves a record using the last stored bookmark.
        /// </summary>
        /// <param name="commonObject">A client supplied instance into which to populate the full record from the database file based on the bookmark.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function functions the same as that of a Get Direct to the database file.
        /// </remarks>
        public BtrStatus GoToBookMark(ref Permit commonObject)
        {
            // Without a stored bookmark no read is done. The status becomes InvalidRecordAddress
            // and commonObject is left as passed.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read directly at the bookmark, using the key stored with it.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // As with the other reads, a failure clears the caller's instance.
                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return _btrStatus;
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Moves forward to the first record and reads it.
        /// </summary>
        /// <param name="commonObject">A client supplied instance used for data navigation.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Step First on the database file.
        /// </remarks>
        public BtrStatus StepFirst(ref Permit commonObject)
         {
             // Step operations pass no key number. commonObject is overwritten on success and
             // cleared on failure.
             return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
         }

        /// <summary>
        /// Moves forward to the last record and reads it.
        /// </summary>
        /// <param name="commonObject">A client supplied instance used for data navigation.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Step Last on the database file.
        /// </remarks>
        public BtrStatus StepLast(ref Permit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
		
        /// <summary>
        /// !!!WARNING!!! This function only works after the file and keys for the object have been opened. It is meant to to start after a GetFirst or GetEqual operation to find the first or equal element of a resultset and step thru past that to confirm if there are any more records past that one !!!WARNING!!! 
        /// </summary>
        /// <param name="commonObject">A client supplied instance for data.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Step Next on the database file.
        /// </remarks>
        public BtrStatus StepNext(ref Permit commonObject)
        {
            // No key or search value is used. The step starts from the position the previous
            // operation left, so it follows a successful read on this instance.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Moves backward to the previous record and reads it.
        /// </summary>
        /// <param name="commonObject">A client supplied instance for data.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function calls the Btrieve function Step Previous on the database file.
        /// </remarks>
        public BtrStatus StepPrevious(ref Permit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion
        #endregion

        #region Supporting Methods

        /// <summary>
        /// Retrieves the record data for the current record as a new instance of the class.
        /// </summary>
        /// <returns>
        /// Returns the new instance of the data object representing the current record.
        /// </returns>
        private Permit GetRecordData()
        {
            // This reads the record currently held in the file's buffer, so it must be called
            // before the next read replaces it.
            Permit retValue = new Permit();
            retValue.tRecBuffer = _datFile.Record.ValueRaw;

            return retValue;
        }

        /// <summary>
        /// Executes a retrieval operation against the database.
        /// </summary>
        /// <param name="operation">The database method type to execute.</param>
        /// <param name="commonObject">A client supplied instance representing the data object.</param>
        /// <param name="keyNumber">Specifies the key on which to base the operation.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Permit commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded before every operation because the Equal, Greater and
            // Less reads take their search value from it. The Step operations use no key, but the
            // buffer is loaded for them as well.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An op code with no case here performs no read. The status from the previous call is
            // then kept, and it decides the copy below.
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

            // On success the caller's instance receives the whole stored record, which replaces
            // the search values it held. On any failure it is cleared. After a failed GetEqual,
            // for example, no Jur or SiteNum is left to search with, so the key fields must be set
            // again before retrying.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }
        #endregion
        #region DML Procedures
        /// <summary>
        /// Deletes the current data object from the database file.
        /// </summary>
        /// <param name="commonObject">A client supplied instance representing the data object.</param>
        /// <param name="keyNumber">Specifies the key on which the delete will be done.</param>
        /// <returns>
        /// true if Data Object found in the database was deleted; otherwise false.
        /// </returns>
        /// <remarks>
        /// This functions deletes the record from the database by checking the database for a matching record in 
        /// the database based on the equality key provided.
        ///
        /// If found, the record found in the database is the one that was deleted.
        /// </remarks>
        public bool Delete(Permit commonObject, short keyNumber = 0)
        {
            // Get a handle on the record to be deleted.
            if (Exists(ref commonObject, keyNumber))
            {
                // Now delete it.
                _btrStatus = DeleteLast();

                // Exists has already replaced the caller's instance with the stored record, or
                // cleared it on a miss. False here means the record was found but the delete
                // failed, and the status is kept in _btrStatus.
                if (_btrStatus == BtrStatus.Success)
                    return true;
                else
                    return false;
            }
            else
            {
                // Not found in the database.
                return false;
            }
        }

        #region Insert
        /// <summary>
        /// This function inserts a new data object into the database.
        /// </summary>
        /// <param name="commonObject">A client supplied instance. The client must populate the relevant details within this record before calling.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function does a raw insert into the database without checking for existence.  It's the responsibility of the user to to determine if it already exists, and then do something about it.
        /// </remarks>
        public BtrStatus Insert(ref Permit commonObject)
        {
            // No existence check is made. A duplicate on a unique key is left for the database to
            // reject, and that status is returned as is.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so the caller then holds what was
            // written. On failure the instance is left as passed.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Save the data object to the database file.
        /// </summary>
        /// <param name="commonObject">A client supplied instance representing the data object.</param>
        /// <param name="keyNumber">Specifies the key of the equality field which will be used to check for the existence of the record.</param>
        /// <returns>
        /// true if the update or insert operation succeeded; otherwise false.
        /// </returns>
        /// <remarks>
        /// This function checks the database file for the data object first, then performs a modify if the data object 
        /// already exists in the database file; otherwise it performs an insert.
        /// </remarks>
        public bool InsertOrUpdate(Permit commonObject, short keyNumber = 0)
        {
            Permit tPermit = new Permit();

            tPermit.tRecBuffer = commonObject.tRecBuffer;       // Reason is because Exists method will fill commonObject with data.
            // Update and Insert write tPermit, which was loaded before the lookup, so the caller's
            // values are what gets saved. The Update path modifies the record on which Exists has
            // just positioned. Afterwards commonObject holds the record as Exists read it, or is
            // cleared on a miss, rather than the data written.
            if (Exists(ref commonObject, keyNumber))
                return Update(ref tPermit) == BtrStatus.Success;
            else
                return Insert(ref tPermit) == BtrStatus.Success;
        }
        #endregion
        #region Lock & Save
        /// <summary>
        /// Saves the data object to the database file.
        /// </summary>
        /// <param name="commonObject">A client supplied instance representing the Permit data object.</param>
        /// <param name="keyNumber">Specifies the key of the equality field which will be used to check for the existence of the record.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function attempts to insert the data object into the database file first, the performs an modify if the insert operation fails due to the data object existing in the database.
        /// The record is left locked in the database after insertion, such that it can be populated then updated (modified) as appropriate.
        /// This function operates in a Multi Locked method, where multiple records can be locked at a time.
        /// <para> </para>
        /// This operates such that the data object is inserted into the database, then the original instance is locked from the database to maintain common elements to update with.
        /// </remarks>
        public BtrStatus SaveAndLockMulti(Permit commonObject, short keyNumber = 0)
        {
            // Only the lock mode differs from SaveAndLockSingle. Save decides between insert and
            // update.
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }
        
        /// <summary>
        /// Saves the data object to the database file.
        /// </summary>
        /// <param name="commonObject">A client supplied instance representing the data object.</param>
        /// <param name="keyNumber">Specifies the key of the equality field which will be used to check for the existence of the record.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function attempts to insert the data object into the database file first, the performs an modify if the insert operation fails due to the data object existing in the database.
        /// The record is left locked in the database after insertion, such that it can be populated then updated (modified) as appropriate.
        /// This function operates in a Single Locked method, where only one record can be locked at a time.
        /// <para> </para>
        /// If a record already exists the old method is executed; otherwise the new method is executed.
        /// <para> </para>
        /// For an existing record, this operates such that the data object is locked from the database first to gain a full record to modify from.
        /// For a new record, this operates such that the data object is inserted into the database, then the original instance is locked from the database to maintain common elements to update with.
        /// </remarks>
        public BtrStatus SaveAndLockSingle(Permit commonObject, short keyNumber = 0)
        {
            // Only the lock mode differs from SaveAndLockMulti. Save decides between insert and
            // update.
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }
        /// <summary>
        /// Updates the data object in the database file.
        /// </summary>
        /// <param name="commonObject">A client supplied instance representing the data object.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function modifies the current record in the database file; the record is not locked.
        /// </remarks>
        public BtrStatus Update(ref Permit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This modifies the record at the current position, so a read or lock must have
            // positioned on it first. This call takes no lock.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }
        /// <summary>
        /// Saves the data object to the database file.
        /// </summary>
        /// <param name="commonObject">A client supplied instance representing the data object.</param>
        /// <param name="keyNumber">Specifies the key of the equality field which will be used to check for the existence of the record.</param>
        /// <param name="lockType">The type of lock operation to use when saving the record.</param>
        /// <returns>
        /// Returns the BtrieveAPI status return from the database.
        /// </returns>
        /// <remarks>
        /// This function performs a modify when the last operation was successful; otherwise it attempts to insert the data object into the database file.
        /// This, only performs a lock of the record if the insert operation was successful; then operates according to the lock method chosen.
        /// *** NOTE ***
        /// In this instance the commonObject is usually a basic object that only has the equality field(s) populated.
        /// This function uses that user supplied object to perform the lock on the full record, thus over-writing their
        /// object fields with the database record signified by the key given the object.
        /// LockType Option Description:
        ///
        /// LockSingleRecord(ref commonObject, lockType);
        /// This method is strict about locking only one record at a time.
        /// This operates such that the data object is locked from the database first to gain a full record to modify from.
        ///
        /// LockMultiRecord(ref commonObject, lockType);
        /// This method allows multiple records to be locked at a time.
        /// This operates such that the data object is locked from the database first to gain a full record to keep common elements for modification.
        /// *** NOTE ***
        ///
        /// When a RecordLockedException is thrown, that is your cue to try again at a later time.
        /// </remarks>
        private BtrStatus Save(Permit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only -1 (no lock), LockSingle and LockMulti are accepted. Any other op code throws
            // before anything is written.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether Save updates or inserts depends on the status left in _btrStatus by the
            // previous call on this instance. It does not do a fresh lookup. A successful Get,
            // Exists or lock just before Save makes it modify the record at that position. A miss
            // or any other failed call makes it insert. Any read made between the positioning call
            // and Save changes the outcome, so call Save right after it. Right after a successful
            // OpenFile the status is also Success, so Save takes the update path.
            if (_btrStatus == BtrStatus.Success)
                _btrStatus = _datFile.UpdateRecord(-1);
            else
            {
                _btrStatus = _datFile.InsertRecord();           // Attempt to insert the object as soon as possible.
                // A lock is taken only after a successful insert. The update path leaves the
                // record unlocked, whatever lockType is.
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock call re-reads the record on keyNumber using the values in
                    // commonObject, so the caller's fields are overwritten with the stored record.
                    // Its status replaces the insert status as the value Save returns. If another
                    // user holds the record, RecordLockedException leaves Save after the insert
                    // has already been written.
                    switch(lockType)
                    {
                    case BtrOpCode.LockSingle:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.LockMulti:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                    // With lockType -1 the record is inserted and left unlocked.
                    default:
                        break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region Lock Record
        /// <summary>
        /// Locks a record such that no other user may lock it.
        /// </summary>
        /// <param name="commonObject">A client supplied instance representing the data object.</param>
        /// <param name="keyNumber">Specifies the key on which the lock will be done.</param>
        /// <returns>
        /// true if the        Data Object found in the database was locked; otherwise false.
        /// </returns>
        /// <remarks>
        /// This function will check for a record that matches the equality field(s) value available in the data object, then locks the record such that no other user may lock it for update.
        /// This function allows multiple records to be locked at a time for a writable transaction
        /// </remarks>
        public bool LockMultiRecord(ref Permit commonObject, short keyNumber)
        {
            // The caller's fields supply the key value for the lock read on keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the outcome, so the caller's fields may be
            // replaced even when the lock failed.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises RecordLockedException instead of returning
            // false. Callers catch it and try again later.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            // False covers any other failed status. The status itself stays in _btrStatus.
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks a record such that no other user may lock it.
        /// </summary>
        /// <param name="commonObject">A client supplied instance representing the data object.</param>
        /// <param name="keyNumber">Specifies the key on which the lock will be done.</param>
        /// <returns>
        /// true if the        Data Object found in the database was locked; otherwise false.
        /// </returns>
        /// <remarks>
        /// This function will check for a record that matches the equality field(s) value available in the data object, then locks the record such that no other user may lock it for update.
        /// This is a strict function whereby only one record can be locked at a time for a writable transaction
        /// </remarks>
        public bool LockSingleRecord(ref Permit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This uses the single-record lock mode. The copy-back and exception rules are the
            // same as in LockMultiRecord.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Success;
        }
        #endregion
        #endregion
    }
}
