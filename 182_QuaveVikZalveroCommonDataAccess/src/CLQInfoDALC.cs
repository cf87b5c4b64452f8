using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Creates a new instance of 'CLQInfoDALC' and provides access to the Btrieve Data File.
    /// </summary>
    public class CLQInfoDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the 'CLQInfoDALC' class {Common.DataAccess.CLQInfoDALC}
        /// </summary>
        public CLQInfoDALC()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the 'CLQInfoDALC' class {Common.DataAccess.CLQInfoDALC} and opens the DAT file.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file to be opened.</param>
        /// <param name="userId">The id of the user accesing the file.</param>
        /// <param name="enableTimestamp">When true indicates that the timestamp system update feature is enabled; otherwise, false.</param>
        /// <param name="accessMode">Indicates to Btrieve the mode (read-only or read-write) in which the file should be opened.</param>
        /// <param name="cacheTimeout">The maximum amount of time in minutes that an instance of this class will remain in cache.</param>
        /// <param name="systemId">The id of the system accesing the file.</param>
        public CLQInfoDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.ReadWrite,
            int cacheTimeout = -1,
            string systemId = " ")
            : base()
        {
            // Open the DAT file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Ok makes the constructor throw, so a caller never receives an
            // instance whose file failed to open. A missing file gets its own exception type;
            // every other failure reports the status text.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    // Do nothing...
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }

        /// <summary>
        /// Open the Data File.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file to be opened.</param>
        /// <param name="accessMode">Indicates to Btrieve the mode (read-only or read-write) in which the file should be opened.</param>
        /// <param name="cacheTimeout">The maximum amount of time in minutes that an instance of this class will remain in cache.</param>
        /// <param name="enableTimestamp">When true indicates that the timestamp system update feature is enabled; otherwise, false.</param>
        /// <param name="userId">The id of the user accesing the file.</param>
        /// <param name="systemId">The id of the system accesing the file.</param>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.ReadWrite,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The status is stored as well as returned, so the constructor and a later Save both
            // see the outcome of this open.
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 187, 195, 199, -1, 206, 214, 218, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Check the db for a determining if a specific record exists.
        /// </summary>
        /// <param name="commonObject">An instance of the 'CLQInfo' class {Common.Objects.CLQInfo} to search for within the Data File.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public bool Exists(ref CLQInfo commonObject, short keyNumber = 0)
        {
            // Exists takes the object by ref. On a hit the caller's object receives the stored
            // record's fields, and on a miss they are cleared.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Perform a Btrieve 'GetEqual' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public bool Get(ref CLQInfo commonObject, short keyNumber = 0)
        {
            // Every status other than Ok yields false, not only a missing record. Read _btrStatus
            // to tell a miss from an error.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }
        
        /// <summary>
        /// Perform a Btrieve 'GetEqual' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus GetEqual(ref CLQInfo commonObject, short keyNumber = 0)
        {
            // The search value comes from the fields of commonObject that make up the chosen key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_GET_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Perform a Btrieve 'GetFirst' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus GetFirst(ref CLQInfo commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_GET_FIRST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Perform a Btrieve 'GetGreater' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus GetGreater(ref CLQInfo commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_GET_GREATER, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Perform a Btrieve 'GetGreaterOrEqual' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus GetGreaterOrEqual(ref CLQInfo commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_GET_GTE, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Perform a Btrieve 'GetLast' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus GetLast(ref CLQInfo commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_GET_LAST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Perform a Btrieve 'GetLess' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus GetLess(ref CLQInfo commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_GET_LESS, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Perform a Btrieve 'GetLessOrEqual' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus GetLessOrEqual(ref CLQInfo commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_GET_LTE, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a List of 'CLQInfo' objects that match the criteria passed in.
        /// </summary>
        /// <param name="commonObject">An instance of the 'CLQInfo' class {Common.Objects.CLQInfo} containing the properties that the list will be filtered by.</param>
        /// <param name="keyNumber">The key number identifying the unique index to be used to create the list.</param>
        public List<CLQInfo> GetList(CLQInfo commonObject, short keyNumber)
        {
            // -1 is reserved for listing every record, and any lower value is rejected before the
            // file is touched.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<CLQInfo> returnList = new List<CLQInfo>();
            // This flag is cleared by the first record that fails the criteria. That ends the
            // whole scan instead of skipping the one record.
            bool addToList = true;

            // The full listing walks key 0 from its first entry. The list comes out in key 0
            // order, and commonObject is neither checked nor read on this path.
            if (keyNumber == -1)
            {
                // List all records.
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                // Validate parameter(s)...
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // Load the 'commonObject' into the 'RecordBuffer'.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Locate the first record that could fit our search criteria.
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first failed read, which includes reaching the end of the file,
            // or at the first record that does not match. Records that share the leading key value
            // sit next to each other in key order, so the first mismatch marks the end of the
            // group. On return, _btrStatus holds whatever status ended the loop, so Ok means the
            // scan stopped on a mismatch.
            while (this._btrStatus == BtrStatus.Ok && addToList)
            {
                using (CLQInfo testObject = new CLQInfo())
                {
                    // Load the RecordBuffer into the record to be tested.
                    testObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    // An unsupported key number throws only once a record has been read. When the
                    // first read already fails, the list comes back empty instead.
                    switch (keyNumber)
                    {
                        case -1: // List all of the records...
                            returnList.Add(this.GetRecordData());
                            break;

                        case 0: // Match Criterion
                            // Both sides are trimmed and upper-cased, so a criterion of " abc"
                            // matches a stored "ABC". Each further field acts as a filter only
                            // when the criterion holds a non-blank value, and a blank value
                            // accepts anything.
                            if (testObject.CLQSessionID.Trim().ToUpper() == commonObject.CLQSessionID.Trim().ToUpper())
                            {
                                // Breaking here leaves only the switch. Clearing addToList is what
                                // stops the while loop, so one mismatch on a secondary field ends
                                // the list, and later records that would have matched are not
                                // returned. For example, key 1 with CallNumber "100" and a blank
                                // ReceivedDate returns every record for call 100. With
                                // ReceivedDate set, the list stops at the first record for call
                                // 100 whose date differs.
                                if (testObject.ReceivedDate.Trim().ToUpper() != commonObject.ReceivedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedDate.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedTime.Trim().ToUpper() != commonObject.ReceivedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedTime.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedSecond.Trim().ToUpper() != commonObject.ReceivedSecond.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedSecond.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;

                        case 1: // Match Criterion
                            // Same rules as key 0, but records are grouped by CallNumber instead
                            // of by session.
                            if (testObject.CallNumber.Trim().ToUpper() == commonObject.CallNumber.Trim().ToUpper())
                            {
                                if (testObject.ReceivedDate.Trim().ToUpper() != commonObject.ReceivedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedDate.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedTime.Trim().ToUpper() != commonObject.ReceivedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedTime.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedSecond.Trim().ToUpper() != commonObject.ReceivedSecond.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedSecond.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;

                        case 2: // Match Criterion
                            // Key 2 groups by session and filters only on Latitude and Longitude;
                            // no time fields are checked.
                            if (testObject.CLQSessionID.Trim().ToUpper() == commonObject.CLQSessionID.Trim().ToUpper())
                            {
                                if (testObject.Latitude.Trim().ToUpper() != commonObject.Latitude.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Latitude.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.Longitude.Trim().ToUpper() != commonObject.Longitude.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Longitude.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;

                        case 3: // Match Criterion
                            // Key 3 checks PhoneNumber ahead of the received date, time and
                            // second.
                            if (testObject.CallNumber.Trim().ToUpper() == commonObject.CallNumber.Trim().ToUpper())
                            {
                                if (testObject.PhoneNumber.Trim().ToUpper() != commonObject.PhoneNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PhoneNumber.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedDate.Trim().ToUpper() != commonObject.ReceivedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedDate.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedTime.Trim().ToUpper() != commonObject.ReceivedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedTime.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedSecond.Trim().ToUpper() != commonObject.ReceivedSecond.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedSecond.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;

                        case 4: // Match Criterion
                            // Key 4 checks CallParty ahead of the received date, time and second.
                            if (testObject.CallNumber.Trim().ToUpper() == commonObject.CallNumber.Trim().ToUpper())
                            {
                                if (testObject.CallParty.Trim().ToUpper() != commonObject.CallParty.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallParty.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedDate.Trim().ToUpper() != commonObject.ReceivedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedDate.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedTime.Trim().ToUpper() != commonObject.ReceivedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedTime.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedSecond.Trim().ToUpper() != commonObject.ReceivedSecond.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedSecond.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;

                        case 5: // Match Criterion
                            // Key 5 checks position, date and time, but not ReceivedSecond.
                            if (testObject.CLQSessionID.Trim().ToUpper() == commonObject.CLQSessionID.Trim().ToUpper())
                            {
                                if (testObject.Latitude.Trim().ToUpper() != commonObject.Latitude.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Latitude.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.Longitude.Trim().ToUpper() != commonObject.Longitude.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Longitude.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedDate.Trim().ToUpper() != commonObject.ReceivedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedDate.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                if (testObject.ReceivedTime.Trim().ToUpper() != commonObject.ReceivedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceivedTime.Trim()))
                                {
                                    addToList = false;
                                    break;
                                }

                                returnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The scan moves along the same key that positioned it, so the record order and
                // the grouping test stay consistent.
                if (keyNumber == -1) // List all records...
                {
                    // Get the next record.
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    // Get the next record that should match our search criteria.
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Perform a Btrieve 'GetNext' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus GetNext(ref CLQInfo commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_GET_NEXT, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Perform a Btrieve 'GetPrevious' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus GetPrevious(ref CLQInfo commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_GET_PREVIOUS, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Perform a Btrieve 'GetDirect' operation using the bookmark that was set in another operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        public BtrStatus GoToBookMark(ref CLQInfo commonObject)
        {
            // Without a bookmark nothing is read and the caller's object is left unchanged.
            // InvalidRecordAddress is returned to signal that case.
            if (this._datFile.BookmarkIsSet)
            {
                // The key saved with the bookmark is passed together with the address.
                this._btrStatus = this._datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed read clears the record, so the caller never keeps data from an
                    // earlier read.
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }


            // No 'BOOKMARK' was set...
            this._btrStatus = BtrStatus.InvalidRecordAddress;

            return this._btrStatus;
        }
        
        /// <summary>
        /// Perform a Btrieve 'StepFirst' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        public BtrStatus StepFirst(ref CLQInfo commonObject)
        {
            // Step operations move in physical order and take no key. The 0 only fills the
            // parameter.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_STEP_FIRST, ref commonObject, 0);
        }


        /// <summary>
        /// Perform a Btrieve 'StepLast' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        public BtrStatus StepLast(ref CLQInfo commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_STEP_LAST, ref commonObject, 0);
        }

        /// <summary>
        /// Perform a Btrieve 'StepNext' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        public BtrStatus StepNext(ref CLQInfo commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_STEP_NEXT, ref commonObject, 0);
        }

        /// <summary>
        /// Perform a Btrieve 'StepPrevious' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will recieve the data returned by the Get operation.</param>
        public BtrStatus StepPrevious(ref CLQInfo commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.B_OP_STEP_PREVIOUS, ref commonObject, 0);
        }

        /// <summary>
        /// Returns a 'CLQInfo' object from the current data file record buffer.
        /// </summary>
        private CLQInfo GetRecordData()
        {
            CLQInfo newTestObject = new CLQInfo();
            // Each list entry is built from the file's current record buffer at the moment it
            // is read.
            newTestObject.tRecBuffer = this._datFile.Record.ValueRaw;

            return newTestObject;
        }

        /// <summary>
        /// Handles all record retrieval operations within the 'GET_...' methods.
        /// </summary>
        /// <param name="operation">The Btrieve operation code to be performed.</param>
        /// <param name="commonObject">An instance of the 'CLQInfo' class {Common.Objects.CLQInfo} where the data retrieved will be stored.</param>
        /// <param name="keyNumber">The key number/search index to use in the Btrieve operation.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CLQInfo commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because Equal, Greater and Less searches take
            // their key value from it. First, Last and Step moves do not depend on it.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.B_OP_GET_EQUAL:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.B_OP_GET_FIRST:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.B_OP_GET_GREATER:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.B_OP_GET_GTE:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.B_OP_GET_LAST:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.B_OP_GET_LESS:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.B_OP_GET_LTE:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.B_OP_GET_NEXT:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.B_OP_GET_PREVIOUS:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.B_OP_STEP_FIRST:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.B_OP_STEP_LAST:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.B_OP_STEP_NEXT:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.B_OP_STEP_PREVIOUS:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }

            // Only a successful read is copied back. On failure the caller's object is cleared, so
            // a non-Ok result never leaves old field values behind.
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }
        
        /// <summary>
        /// If the {searchCriteria} exists then delete it.
        /// </summary>
        /// <param name="commonObject">An instance of the 'CLQInfo' class {Common.Objects.CLQInfo} identifying the record that should be deleted.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public bool Delete(CLQInfo commonObject, short keyNumber = 0)
        {
            // The lookup both checks that the record exists and positions the file on it, and the
            // delete that follows relies on that position. The lookup also writes the stored
            // record into commonObject, or clears it on a miss.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // The record exists, so it can be deleted...
                this._btrStatus = this.DeleteLast();

                if (this._btrStatus == BtrStatus.Ok)
                    return true;
                return false;
            }

            return false;
        }
        
        /// <summary>
        /// Perform a Btrieve 'InsertOperation' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will be inserted in the datbase.</param>
        public BtrStatus Insert(ref CLQInfo commonObject)
        {
            // On success the caller's object receives the buffer as it stands after the insert. On
            // failure it keeps the data it was passed with.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = _datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            return this._btrStatus;
        }

        /// <summary>
        /// INSERT the {commonObject} OR UPDATE the {commonObject}
        /// </summary>
        /// <param name="commonObject">An instance of the 'CLQInfo' class {Common.Objects.CLQInfo} containing the information to be inserted or updated with.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public bool InsertOrUpdate(CLQInfo commonObject, short keyNumber = 0)
        {
            // The clone must be taken before Exists runs. Exists replaces commonObject's fields
            // with the stored record, or clears them on a miss, so only the clone still holds the
            // values to save.
            CLQInfo clone = new CLQInfo();

            // Create a clone of the {commonObject} so that (when a record is inserted) its csn will not be updated.
            clone.tRecBuffer = commonObject.tRecBuffer;

            // The update relies on the file position that Exists has just set on the matching
            // record.
            if (this.Exists(ref commonObject, keyNumber))
                return (this.Update(ref clone) == BtrStatus.Ok);
            else
                return (this.Insert(ref clone) == BtrStatus.Ok);
        }
        
        /// <summary>
        /// Insert or Update the {commonObject} with multi-record locking enabled.
        /// </summary>
        /// <param name="commonObject">An instance of the 'CLQInfo' class {Common.Objects.CLQInfo} containing the information to be inserted or updated with.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus SaveAndLockMulti(CLQInfo commonObject, short keyNumber = 0)
        {
            // With locking, a new record is locked right after it is inserted. An existing record
            // is updated without taking a lock here.
            return this.Save(commonObject, keyNumber, BtrOpCode.B_OP_INSERT_AND_LOCK_MULTI);
        }

        /// <summary>
        /// Insert or Update the {commonObject} with single-record locking enabled.
        /// </summary>
        /// <param name="commonObject">An instance of the 'CLQInfo' class {Common.Objects.CLQInfo} containing the information to be inserted or updated with.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        public BtrStatus SaveAndLockSingle(CLQInfo commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.B_OP_INSERT_AND_LOCK_SINGLE);
        }

        /// <summary>
        /// Perform a Btrieve 'UpdateOperation' operation.
        /// </summary>
        /// <param name="commonObject">The CLQInfo object that will be used to update the datbase.</param>
        public BtrStatus Update(ref CLQInfo commonObject)
        {
            // The update acts on the record the file is currently positioned on, so a Get for that
            // record must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.UpdateRecord();

            if (this._btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            return this._btrStatus;
        }

        /// <summary>
        /// Insert or update the {commonObject}
        /// </summary>
        /// <param name="commonObject">An instance of the 'CLQInfo' class {Common.Objects.CLQInfo} containing the information to be inserted or updated with.</param>
        /// <param name="keyNumber">The key number identifying the unique index used to search for a match.</param>
        /// <param name="lockType">B_OP_INSERT_AND_LOCK_MULTI, B_OP_INSERT_AND_LOCK_SINGLE</param>
        private BtrStatus Save(CLQInfo commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // -1 means save without locking. Any code other than the two lock codes is rejected.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.B_OP_INSERT_AND_LOCK_SINGLE && lockType != BtrOpCode.B_OP_INSERT_AND_LOCK_MULTI)
                throw new ArgumentOutOfRangeException("lockType");

            // Load the {commonObject} into the database...
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No lookup is made here. The choice between update and insert rests on the status
            // left by the previous operation on this file, so callers must read the record with a
            // Get just before saving. Any failed earlier read, not only a missing record, sends
            // the save down the insert path.
            if (this._btrStatus == BtrStatus.Ok)
            {
                // Try to update the record...
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                // The record did not already exist, so it can now be inserted...
                this._btrStatus = this._datFile.InsertRecord();
                
                if (this._btrStatus == BtrStatus.Ok)
                {
                    // The lock call overwrites _btrStatus, so the status returned is the lock's,
                    // not the insert's. A lock conflict throws RecordLockedException after the
                    // record has already been inserted.
                    switch (lockType)
                    {
                        case BtrOpCode.B_OP_INSERT_AND_LOCK_SINGLE:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.B_OP_INSERT_AND_LOCK_MULTI:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            // Do nothing...
                            break;
                    }
                }
            }

            return this._btrStatus;
        }
        
        /// <summary>
        /// Locks a multi-record for insert/update.
        /// </summary>
        /// <param name="commonObject">The dataset to be locked.</param>
        /// <param name="keyNumber">The identifying index to use when acquiring the lock.</param>
        public bool LockMultiRecord(ref CLQInfo commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, and before the lock check. The
            // caller's object therefore reflects the file's buffer even when the exception below
            // is thrown.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record or file held elsewhere is reported by exception rather than by the return
            // value, so false means some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks a single record for insert/update.
        /// </summary>
        /// <param name="commonObject">The dataset to be locked.</param>
        /// <param name="keyNumber">The identifying index to use when acquiring the lock.</param>
        public bool LockSingleRecord(ref CLQInfo commonObject, short keyNumber)
        {
            // As with the multi-record lock, the buffer is copied back whatever the status, and
            // before the lock check.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held elsewhere throws instead of returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Ok);
        }
    }
}
