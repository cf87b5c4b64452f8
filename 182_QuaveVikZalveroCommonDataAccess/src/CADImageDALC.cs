using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Class to perform database read, write, and delete operations for the corresponding dat file.
    /// </summary>
    public class CADImageDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CADImageDALC()
            : base()
        {
        }

        /// <summary>
        /// Class constructor including automatic file opening.
        /// </summary>
        /// <param name="datFileName">Name of DAT file to open.</param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode">Btrieve file access mode to use for opening DAT file.</param>
        /// <param name="cacheTimeout">Set length of time DAT file access should timeout to ensure automatic file closing when a user or process has disconnected.</param>
        /// <param name="systemId"></param>
        /// <exception cref="FileNotFoundException">DAT file not found.</exception>
        /// <exception cref="IOException">DAT file found, but Btrieve was unable to open it for unknown reasons.</exception>
        /// <seealso cref="OpenFile"/>
        public CADImageDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its result in _btrStatus, which this switch reads. Only Ok lets
            // construction finish. FileNotFound becomes FileNotFoundException, and every other
            // status becomes IOException carrying the status name.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    // Success
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion //Constructors

        #region DAT File Open

        /// <summary>
        /// This method opens a DAT file. It does not open the DDF files.
        /// </summary>
        /// <param name="datFileName">Name of DAT file to open.</param>
        /// <param name="accessMode">File access mode.</param>
        /// <param name="cacheTimeout">Length of time to automatically close DAT file if no access begins.</param>
        /// <param name="enableTimestamp">Specifies whether or not to enable timepstamp entry in the audit log.</param>
        /// <param name="userId">Default user ID to bging using for the remainder of the opened DAT file's life.</param>
        /// <param name="systemId">Default system ID to begin using for the remainder of the opened DAT file's life.</param>
        /// <returns>The status of the Btrieve Open command.</returns>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            const Int32 AuditKeyRecordSize = 220;
            const Int32 AuditKeyKeyLength = 228;
            const Int32 AuditKeyExtKeyLength = 232;
            const Int32 AccessPrivilegeKeyLength = -1;
            const Int32 AccessPrivilegeRecordSize = 239;
            const Int32 AccessPrivilegeKeyKeyLength = 247;
            const Int32 ActiveUserKeyKeyLength = 251;
            const Int32 ActiveUserKeyLength = -1;

            // The fixed values above are passed through unchanged to the base open. The result is
            // kept in _btrStatus as well as returned, because the constructor reads that field
            // rather than the return value.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, AuditKeyRecordSize, AuditKeyKeyLength, AuditKeyExtKeyLength, AccessPrivilegeKeyLength, AccessPrivilegeRecordSize, AccessPrivilegeKeyKeyLength, ActiveUserKeyKeyLength, ActiveUserKeyLength);
            return _btrStatus;
        }

        #endregion //DAT File Open

        #region DAT File Read

        /// <summary>
        /// Determines if the record passed in exists in the dat file based off the specified key
        /// </summary>
        /// <param name="commonObject">Object containing Btrieve key to search for.</param>
        /// <param name="keyNumber">The key we're doing a search on.</param>
        /// <returns>Boolean based off of whether or not the record exists.</returns>
        public Boolean Exists(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            // This is the same Get Equal as Get, so it has the same side effects. On a hit,
            // commonObject is overwritten with the stored record; on a miss, it is cleared. Either
            // way the file position moves, which Delete and InsertOrUpdate rely on.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Run a Get Equal on the Btrieve database file with the key passed in.
        /// </summary>
        /// <param name="commonObject">CADImage object from which the encapsulated Btrieve key parts will be extracted and passed into the as key buffer parameter for the Btrieve database file operation.</param>
        /// <param name="keyNumber">Index number of key identifying the field to get.</param>
        /// <returns>Flag set to TRUE if record found; set to FALSE if record not found.</returns>
        public Boolean Get(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            // Every non-Ok status gives false, whether the record is missing or the engine failed.
            // Callers who need to tell those apart should use GetEqual and read the status.
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Issue a Get Equal command for a record.
        /// </summary>
        /// <param name="commonObject">CADImage object from which the encapsulated Btrieve key parts will be extracted and passed into the as key buffer parameter for the Btrieve database file operation.</param>
        /// <param name="keyNumber">Index number of key identifying the field to get.</param>
        /// <returns>Value indicating the success or error of the Btrieve database Get Equal record read command.</returns>
        public BtrStatus GetEqual(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Issue a Get First command for a record.
        /// </summary>
        /// <param name="commonObject">CADImage object from which the encapsulated Btrieve key parts will be extracted and passed into the as key buffer parameter for the Btrieve database file operation.</param>
        /// <param name="keyNumber">Index number of key identifying the field to get.</param>
        /// <returns>Value indicating the success or error of the Btrieve database Get First record read command.</returns>
        public BtrStatus GetFirst(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Issue a Get Greater command for a record.
        /// </summary>
        /// <param name="commonObject">CADImage object from which the encapsulated Btrieve key parts will be extracted and passed into the as key buffer parameter for the Btrieve database file operation.</param>
        /// <param name="keyNumber">Index number of key identifying the field to get.</param>
        /// <returns>Value indicating the success or error of the Btrieve database Get Greater record read command.</returns>
        public BtrStatus GetGreater(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Issue a Get Greater Than or Equal command for a record.
        /// </summary>
        /// <param name="commonObject">CADImage object from which the encapsulated Btrieve key parts will be extracted and passed into the as key buffer parameter for the Btrieve database file operation.</param>
        /// <param name="keyNumber">Index number of key identifying the field to get.</param>
        /// <returns>Value indicating the success or error of the Btrieve database Get Greater Than or Equal record read command.</returns>
        public BtrStatus GetGreaterOrEqual(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Issue a Get Last command for a record.
        /// </summary>
        /// <param name="commonObject">CADImage object from which the encapsulated Btrieve key parts will be extracted and passed into the as key buffer parameter for the Btrieve database file operation.</param>
        /// <param name="keyNumber">Index number of key identifying the field to get.</param>
        /// <returns>Value indicating the success or error of the Btrieve database Get Last record read command.</returns>
        public BtrStatus GetLast(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Issue a Get Lesser command for a record.
        /// </summary>
        /// <param name="commonObject">CADImage object from which the encapsulated Btrieve key parts will be extracted and passed into the as key buffer parameter for the Btrieve database file operation.</param>
        /// <param name="keyNumber">Index number of key identifying the field to get.</param>
        /// <returns>Value indicating the success or error of the Btrieve database Get Lesser record read command.</returns>
        public BtrStatus GetLess(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Issue a Get Lesser than or Equal command for a record.
        /// </summary>
        /// <param name="commonObject">CADImage object from which the encapsulated Btrieve key parts will be extracted and passed into the as key buffer parameter for the Btrieve database file operation.</param>
        /// <param name="keyNumber">Index number of key identifying the field to get.</param>
        /// <returns>Value indicating the success or error of the Btrieve database Get Lesser than or equal record read command.</returns>
        public BtrStatus GetLessOrEqual(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// This function retireves a subset of data based on the criteria specified via the keyNumber. A reference to a list of
        /// the requested common objects is returned allowing the subset to be enumerated.
        /// </summary>
        /// <remarks>
        /// <para>Do not forget that the accompanying commonObject is used so be sure to have the proper attributes
        /// filled out to ensure that the proper data are present in the list. For example, do you want to return only
        /// a date within a specific range or return only those dated on or after a particular date.</para>
        /// </remarks>
        /// <param name="commonObject">The common object to be used for finding the relevant data.</param>
        /// <param name="keyNumber">Index number of key identifying the field type to search for and subset the data with.</param>
        /// <returns>A reference to a list of common objects that represent the query's result.</returns>
        public List<CADImage> GetList(CADImage commonObject, Int16 keyNumber)
        {
            // -1 is a valid value that means the whole file in key 0 order. Values below it are
            // rejected here. Values above 4 are rejected only by the default case below, once a
            // record has been read. So an empty file returns an empty list for any key number
            // instead of throwing.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<CADImage> commonObjectList = new List<CADImage>();
            Boolean continueSearch = true;

            // With -1, commonObject is never read, so it may be null. For every other key it must
            // be supplied, because both the starting key and the filters come from it.
            if (keyNumber == -1)
            {
                // Iterate through all records in the DAT file.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's whole record buffer becomes the key buffer, so the walk starts at
                // the first record whose key is at or after the caller's key values. Fields
                // outside the key play no part in positioning; they act only as filters below.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-Ok read, for example at end of file, or when a case
            // clears continueSearch. A break inside a case leaves only the switch, so clearing
            // continueSearch is what stops the loop.
            while (_btrStatus == BtrStatus.Ok && continueSearch)
            {
                using (CADImage compareObject = new CADImage())
                {
                    // A throwaway object over the current record is used only to read its fields
                    // for comparison. It is disposed at the end of each pass.
                    compareObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // Iterate through all records in the DAT file.
                            commonObjectList.Add(GetRecordData());

                            break;

                        // Records are compared with the caller's values after Trim and ToUpper.
                        // Differences in padding and letter case therefore do not end the walk.
                        case 0:
                            // Start searching on primary key. (CLQSessionID and Received dateTime)
                            if (compareObject.CLQSessionID.Trim().ToUpper() == commonObject.CLQSessionID.Trim().ToUpper())
                            {
                                // A blank received date on the query means any date. A non-blank
                                // one that differs ends the whole search rather than skipping this
                                // record, so matches after the first differing record are not
                                // returned. The time and second checks below follow the same rule.
                                if ((compareObject.ReceivedDate.Trim().ToUpper() != commonObject.ReceivedDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedDate.Trim())))
                                {
                                    // The break below leaves only the switch. The cleared flag
                                    // stops the while loop before the next read.
                                    continueSearch = false;
                                    break;
                                }

                                if ((compareObject.ReceivedTime.Trim().ToUpper() != commonObject.ReceivedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedTime.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                // We want this but might not get it as a default value when saved in the table.
                                if ((compareObject.ReceivedSecond.Trim().ToUpper() != commonObject.ReceivedSecond.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedSecond.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                // Add temporary CommonObject to the list.
                                commonObjectList.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                // Cannot continue search because the key changed in the middle.
                                continueSearch = false;
                                break;
                            }

                        // Key 1 walks by call number and applies the same optional date, time and
                        // second filters as key 0. The first record with a different call number
                        // ends the list.
                        case 1:
                            // Main search on call number.
                            if (compareObject.CallNumber.Trim().ToUpper() == commonObject.CallNumber.Trim().ToUpper())
                            {
                                if ((compareObject.ReceivedDate.Trim().ToUpper() != commonObject.ReceivedDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedDate.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                if ((compareObject.ReceivedTime.Trim().ToUpper() != commonObject.ReceivedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedTime.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                // We want this but might not get it as a default value when saved in the table.
                                if ((compareObject.ReceivedSecond.Trim().ToUpper() != commonObject.ReceivedSecond.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedSecond.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                // Add temporary CommonObject to the list.
                                commonObjectList.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                // Cannot continue search because the key changed in the middle.
                                continueSearch = false;
                                break;
                            }

                        // Key 2 also walks by call number, but first filters on phone number. A
                        // non-blank phone number that differs ends the search in the same way as
                        // the date filters.
                        case 2:
                            // Main search on call number.
                            if (compareObject.CallNumber.Trim().ToUpper() == commonObject.CallNumber.Trim().ToUpper())
                            {

                                // Phone number is checked before the received fields. So, for a
                                // given record, a phone mismatch stops the walk even when the date
                                // would also differ.
                                if ((compareObject.PhoneNumber.Trim().ToUpper() != commonObject.PhoneNumber.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.PhoneNumber.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                if ((compareObject.ReceivedDate.Trim().ToUpper() != commonObject.ReceivedDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedDate.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                if ((compareObject.ReceivedTime.Trim().ToUpper() != commonObject.ReceivedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedTime.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                // We want this but might not get it as a default value when saved in the table.
                                if ((compareObject.ReceivedSecond.Trim().ToUpper() != commonObject.ReceivedSecond.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedSecond.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                // Add temporary CommonObject to the list.
                                commonObjectList.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                // Cannot continue search because the key changed in the middle.
                                continueSearch = false;
                                break;
                            }


                        // Key 3 is key 2 with CallParty in place of phone number. The same
                        // stop-on-first-mismatch rule applies to each non-blank query field.
                        case 3:
                            // Main search on call number.
                            if (compareObject.CallNumber.Trim().ToUpper() == commonObject.CallNumber.Trim().ToUpper())
                            {
                                if ((compareObject.CallParty.Trim().ToUpper() != commonObject.CallParty.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.CallParty.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                if ((compareObject.ReceivedDate.Trim().ToUpper() != commonObject.ReceivedDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedDate.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                if ((compareObject.ReceivedTime.Trim().ToUpper() != commonObject.ReceivedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedTime.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                // We want this but might not get it as a default value when saved in the table.
                                if ((compareObject.ReceivedSecond.Trim().ToUpper() != commonObject.ReceivedSecond.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ReceivedSecond.Trim())))
                                {
                                    continueSearch = false;
                                    break;
                                }

                                // Add temporary CommonObject to the list.
                                commonObjectList.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                // Cannot continue search because the key changed in the middle.
                                continueSearch = false;
                                break;
                            }

                        // Key 4 matches on file name alone. Received date, time and second on the
                        // query are ignored for this key.
                        case 4:
                            // Main search on file name.
                            if (compareObject.FileName.Trim().ToUpper() == commonObject.FileName.Trim().ToUpper())
                            {
                                // Add temporary CommonObject to the list.
                                commonObjectList.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                // Cannot continue search because the key changed in the middle.
                                continueSearch = false;
                                break;
                            }

                        // Reached only for key numbers above 4, and only when the first
                        // positioning read succeeded. The list built so far is discarded with the
                        // exception.
                        default:

                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");

                    } // switch

                } // using

                // Read through the data set.
                if (keyNumber == -1)
                {
                    // Iterate through all records in the DAT file.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Get Next on the same key continues in that key's order from the record just
                    // examined. That is why the list is ordered by the chosen key.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            } // while

            return commonObjectList;
        }

        /// <summary>
        /// get next on the btrieve file with the key passed in.
        /// </summary>
        /// <param name="commonObject">Common object of requested data</param>
        /// <param name="keyNumber">Key Number</param>
        /// <returns>BtrError of Success/Failure</returns>
        public BtrStatus GetNext(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            // This goes through ExecuteBtrieveGetOperation, so commonObject is refilled on
            // success, cleared on failure, and _btrStatus is updated. The same holds for
            // GetPrevious and the Step methods.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// get previous on the btrieve file with the key passed in.
        /// </summary>
        /// <param name="commonObject">Common object of requested data</param>
        /// <param name="keyNumber">Key Number</param>
        /// <returns>BtrError of Success/Failure</returns>
        public BtrStatus GetPrevious(ref CADImage commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method retrieves the record saved as the file's bookmark. The file's bookmark and associated key values have been previously set via the assignment method.
        /// </summary>
        /// <param name="commonObject">The object to populate with found data.</param>
        /// <returns>The status result of the Btrieve operation.</returns>
        public BtrStatus GoToBookMark(ref CADImage commonObject)
        {
            // Without a bookmark, no Btrieve call is made. commonObject is left untouched, and the
            // status is set to InvalidPosition here.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back by its saved position together with the key that was
                // current when the bookmark was taken. Later Get Next and Get Previous calls
                // therefore follow that key.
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
            else
            {
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Step First.
        /// </summary>
        /// <param name="commonObject">The common object into which the retrieved record is to be packed.</param>
        /// <returns>Btrieve error code indicating the outcome of the operation.</returns>
        public BtrStatus StepFirst(ref CADImage commonObject)
        {
            // Step operations move in physical order and take no key. keyNumber keeps its default
            // and is not used for them.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Step Last.
        /// </summary>
        /// <param name="commonObject">The common object into which the retrieved record is to be packed.</param>
        /// <returns>Btrieve error code indicating the outcome of the operation.</returns>
        public BtrStatus StepLast(ref CADImage commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Step Next.
        /// </summary>
        /// <param name="commonObject">The common object into which the retrieved record is to be packed.</param>
        /// <returns>Btrieve error code indicating the outcome of the operation.</returns>
        public BtrStatus StepNext(ref CADImage commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Step Previous.
        /// </summary>
        /// <param name="commonObject">The common object into which the retrieved record is to be packed.</param>
        /// <returns>Btrieve error code indicating the outcome of the operation.</returns>
        public BtrStatus StepPrevious(ref CADImage commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// This private function extracts the buffer value from the BaseDATFile instance and then uses it to populate a new instance of the corresponding common object, which is then returned.
        /// </summary>
        /// <returns>Details of the data in the buffer stored in a corresponding common object.</returns>
        private CADImage GetRecordData()
        {
            CADImage commonObject = new CADImage();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Run a Get operation on the Btrieve database file with the key passed in.
        /// </summary>
        /// <param name="operation">Btrieve operation code specifying exactly key of how to retrieve the record.</param>
        /// <param name="commonObject">The CADImage object from which the encapsulated Btrieve key parts will be extracted and passed into the as key buffer parameter for the Btrieve database file operation.</param>
        /// <param name="keyNumber">The index number of key identifying the field being searched for.</param>
        /// <returns>Value indicating the success or error of the Btrieve database Get record read command.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CADImage commonObject, Int16 keyNumber = 0)
        {
            // The object's buffer is loaded first because Get Equal and the other keyed reads take
            // their search values from it. Step operations overwrite it without reading it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Each operation code maps one to one onto the matching file call. Only the keyed ones
            // pass keyNumber.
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

            // On any failure the object is cleared, not left holding the search key. A caller that
            // wants the key again after a miss must set it again.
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

        #endregion //DAT File Read

        #region DAT File Write
        /// <summary>
        /// delete the specified record
        /// </summary>
        /// <param name="commonObject">Object containing Btrieve key to search for.</param>
        /// <param name="keyNumber">Index number of key identifying the field type to delete on.</param>
        /// <returns>boolean based off of whether or not the delete succeeded</returns>
        public Boolean Delete(CADImage commonObject, Int16 keyNumber = 0)
        {
            // Exists must run immediately before the delete. Its Get Equal leaves the file
            // positioned on the matching record, and that record is the one DeleteLast removes. A
            // missing record gives false without any delete attempt.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Insert a new record in the database table. You may optionally return the key for the inserted record.
        /// </summary>
        /// <param name="commonObject">Common object containing specific database fields and key values.</param>
        /// <returns>The status of the Btrieve Insert operation.</returns>
        public BtrStatus Insert(ref CADImage commonObject)
        {
            // The record goes in exactly as the object holds it. Key uniqueness and any duplicate
            // rejection come from the file's own key definitions and show up only in the returned
            // status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // After a successful insert, the object is refreshed from the record buffer so the
                // caller sees the record as stored. On failure the object keeps the values it was
                // passed, unlike the read methods, which clear it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// First checks for the records existance within the table and if the record exists update it, else create a new one
        /// </summary>
        /// <param name="commonObject">Object containing Btrieve key to search for.</param>
        /// <param name="keyNumber">The key we're doing a search on.</param>
        /// <returns>Boolean based off of whether or not the operation was successful</returns>
        public Boolean InsertOrUpdate(CADImage commonObject, Int16 keyNumber = 0)
        {
            // Create a copy for operations below.
            CADImage tempCommonObject = new CADImage();
            // The copy is needed because Exists overwrites commonObject. On a hit it now holds the
            // stored record, and on a miss it is cleared. The copy keeps the caller's new values
            // for the write, and the caller's object ends up changed by Exists either way.
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // When Exists succeeds, its Get Equal has positioned the file on the existing record.
            // The update below depends on that position, so no other read may come between them.
            if (Exists(ref commonObject, keyNumber))
            {
                // Record exists, specified key is pointing to existing and original record.
                return Update(ref tempCommonObject) == BtrStatus.Ok;
            }
            else
            {
                // Record does not currently exist.
                return Insert(ref tempCommonObject) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Save the changes to a record in the dat file and apply a multiRecord lock
        /// </summary>
        /// <param name="commonObject">Common object containing specific database fields and key values.</param>
        /// <param name="keyNumber">The key number we will be searching on</param>
        /// <returns>BtrStatus of the record save operation</returns>
        public BtrStatus SaveAndLockMulti(CADImage commonObject, Int16 keyNumber = 0)
        {
            // As in Save, the lock is taken only when Save inserts. Saving over an existing record
            // returns without locking it.
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Save the changes to a record in the dat file and apply a singleRecord lock
        /// </summary>
        /// <param name="commonObject">Common object containing specific database fields and key values.</param>
        /// <param name="keyNumber">The key number we will be searching on</param>
        /// <returns>BtrStatus of the record save operation</returns>
        public BtrStatus SaveAndLockSingle(CADImage commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates a  record in the database table. You may optionally return the key for the inserted record.
        /// </summary>
        /// <param name="commonObject">Common object containing specific database fields and key values.</param>
        /// <returns>The status of the Btrieve Update operation.</returns>
        public BtrStatus Update(ref CADImage commonObject)
        {
            // Update writes to the record the file is currently positioned on. The caller must
            // have read that record, through a Get or Step on this instance, just before. The
            // buffer must also keep any key values the file forbids changing.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Save some data in the DAT File
        /// </summary>
        /// <param name="commonObject">Common object containing specific database fields and key values.</param>
        /// <param name="keyNumber">Index number of key identifying the field to search on.</param>
        /// <param name="lockType">states how/if to lock the record after the save</param>
        /// <returns>The btrStatus of the record save operation</returns>
        private BtrStatus Save(CADImage commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.LockNone)
        {
            // Only the three lock codes are accepted; any other operation code is rejected before
            // the file is touched.
            if ((lockType != BtrOpCode.LockNone) && (lockType != BtrOpCode.LockSingle) && (lockType != BtrOpCode.LockMulti))
                throw new ArgumentOutOfRangeException("lockType");

            // Whether this updates or inserts depends on the status left by the previous operation
            // on this instance, not on a lookup done here. An Ok status means the file is
            // positioned on a record, so that record is updated. Any other status, such as a
            // failed Get Equal, leads to an insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Check if the last operation succeeded
            if (_btrStatus == BtrStatus.Ok)
            {
                // Save(ed) Update the record
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Add the record
                _btrStatus = _datFile.InsertRecord();
                // The lock is applied only to a newly inserted record, using keyNumber to find it
                // again from the buffer just written. The lock call overwrites _btrStatus, so
                // after an insert the returned status is the lock's result, not the insert's.
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            //Lock the record using as SINGLE record lock
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            //Lock the record using as MULTI record lock
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Lock the datafile a specific record that matches the commonObject data. (MULTI record lock)
        /// </summary>
        /// <param name="commonObject">Common object containing specific database fields and key values.</param>
        /// <param name="keyNumber">Index number of key identifying the field to lock on.</param>
        /// <returns>Success or failure based off of whether or not the file lock was able to be applied</returns>
        /// <exception cref="RecordLockedException">An attempt to open or otherwise gain a method-specific lock could not be done, so SaveRecords method raises exception.</exception>
        public Boolean LockMultiRecord(ref CADImage commonObject, Int16 keyNumber)
        {
            // The buffer is copied back to the object whatever the status, so after a failed lock
            // the object holds whatever the file buffer contains.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by someone else raises RecordLockedException instead of
            // returning false. A false return therefore means some other failure.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            
            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Lock the datafile a specific record that matches the CommonObject data. (SINGLE record lock)
        /// </summary>
        /// <param name="commonObject">Common object containing specific database fields and key values.</param>
        /// <param name="keyNumber">Index number of key identifying the field to lock on.</param>
        /// <returns>Success or failure based off of whether or not the file lock was able to be applied</returns>
        /// <exception cref="RecordLockedException">An attempt to open or otherwise gain a method-specific lock could not be done, so SaveRecords method raises exception.</exception>
        public Boolean LockSingleRecord(ref CADImage commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multiple-record lock: contention throws, and any other non-Ok
            // status returns false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion //DAT File Write
    }
}
