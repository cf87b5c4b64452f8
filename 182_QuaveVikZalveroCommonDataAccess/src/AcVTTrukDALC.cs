using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// A Btrieve-only wrapper that allows the management/manipulation of Btrieve V5 AcVTTruk .DAT files.
    /// </summary>
    public class AcVTTrukDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Default Constructor for the AcVTTrukDALC object.
        /// </summary>
        public AcVTTrukDALC()
        {
            // No code is required here.
        }

        /// <summary>
        /// Constructor for the AcVTTrukDALC object that opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName">Name and/or path of the DAT file to open.</param>
        /// <param name="userId">UserID to use when locking/unlocking individual records.</param>
        /// <param name="enableTimestamp">Utilize the timestamp containted within the DAT file upon open (TRUE), or use current server time (FALSE).</param>
        /// <param name="accessMode">Primary access mode to use when opening the specified DAT file.</param>
        /// <param name="cacheTimeout">Timeout (in seconds, -1 = default of 10 seconds) to build a file cache after risking a possible 12 (FILE NOT FOUND) error.</param>
        /// <param name="systemId">SystemID to use when locking/unlocking individual records.</param>
        public AcVTTrukDALC(string datFileName,
                            string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1,
                            string systemId = " "
                            )
        {
            // Open the file using the specified default settings.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Throw an exception if the open was not successful
            switch (_btrStatus)
            {
                // Successfull Open
                case BtrStatus.Success:
                    // Only a successful open leaves the object usable. The constructor never
                    // returns with a failed open.
                    break;

                // File not found.
                case BtrStatus.FileIsNotFound:
                    // Thrown only for FileIsNotFound, so callers can catch a missing file apart
                    // from other open failures.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                // Any other loading problem
                default:
                    // Every other status ends up here, with the status name in the message for
                    // diagnosis.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region File Operations

        /// <summary>
        /// Opens the specified DAT file according to the specified access mode.
        /// </summary>
        /// <param name="datFileName">The specific DAT file to be opened.</param>
        /// <param name="accessMode">Access mode to be used when opening the specified DAT file.</param>
        /// <param name="cacheTimeout">Timeout (in seconds, -1 = default of 10 seconds) to build a file cache after risking a possible 12 (FILE NOT FOUND) error.</param>
        /// <param name="enableTimestamp">Utilize the timestamp containted within the DAT file upon open (TRUE), or use current server time (FALSE).</param>
        /// <param name="userId">UserID to use when locking/unlocking individual records.</param>
        /// <param name="systemId">SystemID to use when locking/unlocking individual records.</param>
        /// <returns>Returns the Result of the Btrieve Open operation.</returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " "
                                 )
        {
            //
            // Open the file using the specified default settings.
            //
            _btrStatus = base.OpenFile(datFileName,                                          // DAT file name
                                       accessMode,                                           // Access Mode
                                       cacheTimeout,                                         // Timeout to Create Cache
                                       enableTimestamp,                                      // Enable Timestamps
                                       userId,                                               // User ID
                                       systemId,                                             // System ID
                                       392,
                                       400,
                                       404,
                                       -1,
                                       411,
                                       419,
                                       423,
                                       -1
                                      );

            // Return the Btrieve Error Code
            return _btrStatus;
        }

        #endregion

        #region Btrieve Data Access Code

        //
        // An important concept to these routines is:  If a record could not be located (Error: 4/KeyValueNotFound),
        // then ensure that the commonObject data (now refering to the file's last record) is cleared.  This is 
        // necessary to ensure that the calling routine does not mistakenly attempt to update its version of the record 
        // and overwrite the last record in the file.
        //
        /// <summary>
        /// Indicates whether a given row (record) exists in the database only by comparing the 
        /// primary keyfield(s) as defined for record.  This will result in a case-sensitive match.
        /// </summary>
        /// <param name="commonObject">A reference to the C# object being checked for existence.</param>
        /// <param name="keyNumber">The key to be used for the read operation.  A value of zero (0) indicates an Equals match using the primary key.</param>
        /// <returns>Returns a Boolean that indicates whether the requested object exists.</returns>
        public bool Exists(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // This call is not read-only. On success it replaces commonObject's buffer with the
            // stored record and moves the file position there. On failure it clears commonObject.
            // Delete and InsertOrUpdate rely on this position.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the data for a record matching the values of the object's primary key field(s) and populates
        /// the object's properties with the retrieved data.  This will result in a case-sensitive match.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>Returns a Boolean that gives state whether the operation was successful.</returns>
        public bool Get(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // Any non-success status gives false, not only a missing key. In every false case
            // commonObject has already been cleared.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Retrieves the data for a record matching the values of the object's primary key field(s) and populates
        /// the object's properties with the retrieved data.  This will result in a case-sensitive match.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus GetEqual(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // The key fields in commonObject's buffer drive the match. On success the buffer is
            // overwritten with the stored record, so any fields the caller set outside the key are
            // lost.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject,  keyNumber);
        }

        /// <summary>
        /// Retrieves the data for the oldest record within the table/file for populating the object's properties with the retrieved data.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus GetFirst(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // Key values in commonObject are not used to choose the record, but its buffer is
            // still overwritten on success or cleared on failure.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject,  keyNumber);
        }

        /// <summary>
        /// Retrieves the data for a record matching the values of the object's primary key field(s) and populates
        /// the object's properties with the retrieved data.  This will result in the first row encountered that is
        /// greater than (but not equal to) the specified value.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus GetGreater(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // When no record lies above the given key value, commonObject is cleared and the
            // non-success status is returned.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject,  keyNumber);
        }

        /// <summary>
        /// Retrieves the data for a record matching the values of the object's primary key field(s) and populates
        /// the object's properties with the retrieved data.  This will result in the first row encountered that is
        /// greater than or equal to the specified value.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus GetGreaterOrEqual(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // When no record lies at or above the given key value, commonObject is cleared and the
            // non-success status is returned.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject,  keyNumber);
        }

        /// <summary>
        /// Retrieves the data for the most recent record within the table/file for populating the object's properties with the retrieved data.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus GetLast(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // Key values in commonObject are not used to choose the record, but its buffer is
            // still overwritten on success or cleared on failure.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the data for a record matching the values of the object's primary key field(s) and populates
        /// the object's properties with the retrieved data.  This will result in the first row encountered that is
        /// less than (but not equal to) the specified value.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus GetLess(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // When no record lies below the given key value, commonObject is cleared and the
            // non-success status is returned.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject,  keyNumber);
        }

        /// <summary>
        /// Retrieves the data for a record matching the values of the object's primary key field(s) and populates
        /// the object's properties with the retrieved data.  This will result in the first row encountered that is
        /// less than or equal to the specified value.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus GetLessOrEqual(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // When no record lies at or below the given key value, commonObject is cleared and the
            // non-success status is returned.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject,  keyNumber);
        }

        /// <summary>
        /// Retrieve the next row from the table based upon the most recent set of relevant properties populated
        /// from the C# object whose properties have been populated.  The included record is treated as a starting point
        /// for determining the appropriate data to retrieved.  This function repeats until reaching end-of-file or the
        /// first row that no longer matches.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The index/key to use when performing the Get List operation.</param>
        /// <returns>A list containing zero (0) to many instances of the class C# object representing table rows.</returns>
        public List<AcVTTruk> GetList(AcVTTruk commonObject, short keyNumber)
        {

            // We cannot have a number less than -1   (-1 == Reset... A Negative Key Number)
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            // Create the return list and initalize all the objects
            var list = new List<AcVTTruk>();
            // Cleared by the key 0 filter to end the walk. The record that cleared it is not
            // added.
            var addRecord = true;

            // See if we should reset the cursor
            if (keyNumber == -1)
            {
                // Go To first record
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Ensure we have an object
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // Set the read record to be equal to the object record
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Seek greater or equal key in order to find first
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops on the first failed read, including end-of-file, or once a record
            // fails the key 0 filter. After a non-matching record the cursor still advances once
            // more before the loop exits, so it ends one past that record.
            while (_btrStatus == BtrStatus.Success && addRecord)
            {
                // Initalize a local object for find data
                using (AcVTTruk localObject = new AcVTTruk())
                {
                    // Populate the record.
                    localObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Check filter based on key
                    switch (keyNumber)
                    {
                        // Key -1 walks the whole file in key 0 order from the first record, with
                        // no filter. commonObject is not used and may be null.
                        case -1:
                            // Return it
                            // Return it
                            list.Add(GetRecordData());
                            break;

                        // Records are compared after Trim and ToUpper, so " ab1" and "AB1 " match
                        // here even though the seek itself may be case-sensitive. The walk stops
                        // at the first mismatch instead of skipping it, so it returns only the run
                        // of records that key 0 places together from the seek point.
                        case 0:
                            // Check to see if it is the one we do not need anymore
                            if (!(localObject.AccidentNum.Trim().ToUpper().Equals(commonObject.AccidentNum.Trim().ToUpper())))
                            {
                                addRecord = false;
                            }
                            else if (!(localObject.UnitNum.Trim().ToUpper().Equals(commonObject.UnitNum.Trim().ToUpper())) && !(String.IsNullOrEmpty(commonObject.UnitNum.Trim())))
                            {
                                addRecord = false;
                            }
                            else
                            {
                                // Only records that passed both key 0 checks reach the list.
                                // Return it
                                list.Add(GetRecordData());
                            }
                            break;

                        default:
                            // Only keys -1 and 0 have a filter. Any other key throws, but only
                            // after the seek has found a record. If the seek fails, the method
                            // returns an empty list without throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    } // switch(keyNumber)

                } // using(AcVTTruk localObject...

                // Get next
                if (keyNumber == -1)
                {
                    // Go to next record
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Go to next record on the key
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            } // while (btrStatus == BtrStatus.Success)...

            // Empty when the first seek or GetFirst fails, for example on an empty file or when no
            // key is at or above the given value.
            return list;

        }

        /// <summary>
        /// Retrieve the next row from the table based upon the most recent set of relevant properties populated
        /// from the C# object whose properties have been populated.  The included record is treated as a starting point
        /// for determining the appropriate data to retrieved.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>A BtrStatus indicating success or reason for failure.</returns>
        public BtrStatus GetNext(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // Moves from the position left by the last read on this instance along the same key.
            // Mixing keys or running another call between reads changes where it continues.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject,  keyNumber);
        }

        /// <summary>
        /// Retrieve the prior row from the table based upon a single parameter key object
        /// from the C# object whose properties have been populated.  The included record is treated as a starting point
        /// for determining the appropriate data to populate.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>A BtrStatus indicating success or reason for failure.</returns>
        public BtrStatus GetPrevious(ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // Moves back from the position left by the last read on this instance along the same
            // key. Before the first record, commonObject is cleared.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the bookmarked row from the table using the direct physical positioning.
        /// Bookmarks are localized to each instance of a file object.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus GoToBookMark(ref AcVTTruk commonObject)
        {
            // Works only after a bookmark has been set on this same _datFile instance. Bookmarks
            // are not shared between DALC objects.
            if (_datFile.BookmarkIsSet)
            {
                // Get the record and check the status
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // Check the status
                if (_btrStatus == BtrStatus.Success)
                {
                    // Copy the information
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } 
                else
                {
                    // Cleared so that a later Update cannot write this object's stale data over
                    // whatever record the failed direct read left current.
                    commonObject.tClearRec();
                }

                // Return the Status
                return _btrStatus;
            } // if (_datFile.BookmarkIsSet)...

            // With no bookmark set, nothing is read. The cursor and commonObject are left as they
            // were, unlike a failed read, which clears commonObject.
            _btrStatus = BtrStatus.DirectAccessOnKeyedFile;
            return _btrStatus;

        } // public BtrStatus GoToBookMark(ref AcVTTruk commonObject)...

        /// <summary>
        /// Retrieve the first row from the table in physical order to populate
        /// the object's properties with the retrieved data.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus StepFirst(ref AcVTTruk commonObject)
        {
            // Physical order ignores every key, so the 0 passed here is not used by the Step call.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieve the last row from the table to populate
        /// the number of properties that have been populated with a valid corresponding column text value.
        /// The included record is treated as a starting point for determining the appropriate data to populated.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus StepLast(ref AcVTTruk commonObject)
        {
            // Physical order ignores every key, so the 0 passed here is not used by the Step call.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieve the next row from the table to populate
        /// the number of properties that have been populated with a valid corresponding column text value.
        /// The included record is treated as a starting point for determining the appropriate data to populated.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus StepNext(ref AcVTTruk commonObject)
        {
            // Continues physically from the last record read on this instance. The key-based Get
            // calls and the Step calls each move that same position.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieve the previous row from the table to populate
        /// the number of properties that have been populated with a valid corresponding column text value.
        /// The included record is treated as a starting point for determining the appropriate data to populated.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus StepPrevious(ref AcVTTruk commonObject)
        {
            // Continues physically backward from the last record read on this instance. Past the
            // start, commonObject is cleared.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves all the object's properties with either an empty string or valid values
        /// derived from the the corresponding DAT column's data.
        /// </summary>
        /// <returns>Returns an AcVTTruk object that contains the retrieved data.</returns>
        private AcVTTruk GetRecordData()
        {
            // Reads whatever _datFile fetched last, so it must be called right after a successful
            // read and before the next one moves the cursor.
            AcVTTruk returnObject = new AcVTTruk();
            // Set the return object's record buffer to what has been retrieved
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Return the data
            return returnObject;

        }

        /// <summary>
        /// Executes the specified Get[...] operation and retrieves all the object's properties with either 
        /// an empty string or valid values derived from the the corresponding DAT column's data.
        /// </summary>
        /// <param name="operation">The specific type of BtrieveGet [...] operation to perform.</param>
        /// <param name="commonObject">The object instance we will need to retrieve data within the table/file.  Relevant properties <b>MUST</b> already be populated.</param>
        /// <param name="keyNumber">The non-primary key to use when performing the requested operation.  Primary key is specified when not explicitly set.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcVTTruk commonObject, short keyNumber = 0)
        {
            // Copy the Information
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Execute the rquested operation
            switch (operation)
            {
                // Every public caller passes one of the codes below. The switch has no default, so
                // any other code would leave _btrStatus from the previous call and fill or clear
                // commonObject based on that old status.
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

            // Check the status
            if (_btrStatus == BtrStatus.Success)
            {
                // Set the return object's record buffer to what has been retrieved
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Any non-success status clears the object, not only KeyValueNotFound. This
                // includes end-of-file on GetNext/StepNext, so callers must test the returned
                // status before using commonObject.
                commonObject.tClearRec();
            }

            // Return the BtrieveCall Status
            return _btrStatus;
        }

        #region Delete/Save/LockRecord operations

        /// <summary>
        /// Deletes the row from the database based on the properties in the object instance.
        /// </summary>
        /// <param name="commonObject">The C# instance object containing properties whose values to delete.</param>
        /// <param name="keyNumber">The index/key to use when performing the delete operation.</param>
        /// <returns>True if the row was found and deleted, else false.</returns>
        public bool Delete(AcVTTruk commonObject, short keyNumber = 0)
        {
            // See if we can find one
            if (Exists(ref commonObject, keyNumber))
            {
                // Now Delete It (we are zero record based here)
                _btrStatus = DeleteLast();

                // Check status
                if (_btrStatus == BtrStatus.Success)
                    return true;
                else
                    return false;
            }
            else
            {
                // Record doesn't exist
                return false;
            }
        }

        /// <summary>
        /// Inserts a new row into the table/file.
        /// </summary>
        /// <param name="commonObject">The object instance we will need to insert as new data within the table/file.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus Insert(ref AcVTTruk commonObject)
        {
            // Copy the Information
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Execute the requested operation
            _btrStatus = _datFile.InsertRecord();

            // Check the insert status
            if (_btrStatus == BtrStatus.Success)
            {
                // Update the properties from the record just added
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } // if (_btrStatus == BtrStatus.Success)...

            // Return the Status of the insert
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or Updates the row in the database with the new data.
        /// </summary>
        /// <param name="commonObject">The C# Object that contains the information to insert/update into the database.</param>
        /// <param name="keyNumber">The index/key to use when performing the insert/update.</param>
        /// <returns>True if the insert/update was successful, else false.</returns>
        public bool InsertOrUpdate(AcVTTruk commonObject, short keyNumber = 0)
        {
            // Newly created local object to handle singlereference operations
            var localObject = new AcVTTruk { tRecBuffer = commonObject.tRecBuffer };

            // See if it is in the database
            if (Exists(ref commonObject, keyNumber))
            {
                // It does so Update
                return (Update(ref localObject) == BtrStatus.Success);
            }
            else
            {
                // It doesn't so Insert
                return (Insert(ref localObject) == BtrStatus.Success);
            }

        }

        /// <summary>
        /// Saves the changes to the current record and locks it in a multilock for editing.
        /// </summary>
        /// <param name="commonObject">The C# instance object containing properties whose values to save and lock.</param>
        /// <param name="keyNumber">The index/key to use when performing the insert/update and lock operation.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus SaveAndLockMulti(AcVTTruk commonObject, short keyNumber = 0)
        {
            // Whether this inserts or updates depends on the status of the last operation on this
            // instance, and the multi lock is taken only on the insert path.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Saves the changes to the current record and locks it in a single lock for editing.
        /// </summary>
        /// <param name="commonObject">The C# instance object containing properties whose values to save and lock.</param>
        /// <param name="keyNumber">The index/key to use when performing the insert/update and lock operation.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus SaveAndLockSingle(AcVTTruk commonObject, short keyNumber = 0)
        {
            // Whether this inserts or updates depends on the status of the last operation on this
            // instance, and the single lock is taken only on the insert path.
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// Updates a row in the table with the information passed by the C# wrapper object.
        /// Insert is also the method for "adding" a new row into a table unless that table has a autoincrement key.
        /// </summary>
        /// <param name="commonObject">The C# object instance whose values will drive the data source UPDATE operation being executed.</param>
        /// <returns>Returns a BtrStatus that gives state of how the operation ran.</returns>
        public BtrStatus Update(ref AcVTTruk commonObject)
        {
            // Copy the Information
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update the row
            _btrStatus = _datFile.UpdateRecord(-1);

            // Check status and get modified row
            if (_btrStatus == BtrStatus.Success)
            {
                // Update the properties from the record just updated
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } // if (_btrStatus == BtrStatus.Success)...

            // Return the status of the update
            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status left by the previous file operation on this
        /// instance, not by looking up commonObject. After a successful read the current record is
        /// updated; after any other status a new record is inserted. A lock is requested only after
        /// a successful insert, and then the returned status is the lock's status rather than the
        /// insert's.
        /// </summary>
        private BtrStatus Save(AcVTTruk commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            // Ensure the lock value is appropriate
            if (lockType != BtrOpCode.NotSet)
            {
                // NotSet means save without locking. Any other code that is not a lock type is
                // rejected before the record buffer is touched.
                if (lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
                    throw new ArgumentOutOfRangeException("lockType");
            }

            // Copy the Information
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // See if we have a record
            if (_btrStatus == BtrStatus.Success)
            {
                // Yes so update
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // No so insert
                _btrStatus = _datFile.InsertRecord();

                // Check the status and lock type
                if (_btrStatus == BtrStatus.Success)
                {
                    // Check the type
                    switch (lockType)
                    {
                        // The bool result is discarded. The lock's outcome reaches the caller
                        // through _btrStatus, or as a RecordLockedException.
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        // The bool result is discarded. The lock's outcome reaches the caller
                        // through _btrStatus, or as a RecordLockedException.
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }

                } // if (_btrStatus == BtrStatus.Success)...

            } // else if (_btrStatus == ...

            // Return the status
            return _btrStatus;

        }

        /// <summary>
        /// Locks the specified record using a multi lock type
        /// </summary>
        /// <param name="commonObject">Common Object of Btrieve data to lock</param>
        /// <param name="keyNumber">Key segment for the primary key to use in locking</param>
        /// <returns>True if lock successful, else false.</returns>
        public bool LockMultiRecord(ref AcVTTruk commonObject, short keyNumber)
        {
            // Copy record buffer of C# object into Btrieve record buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Obtain a lock on the record
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Return to the C# object any changes to the record buffer made by Btrieve
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // If the record was previously locked, raise an exception with additional information for the record.
            if (RecordWasLocked)
            {
                // The buffer has already been copied back, so commonObject holds what Btrieve
                // returned even when this throws. A failure that RecordWasLocked does not flag
                // returns false instead.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Return success/failure of operation
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the specified record using a single lock type.
        /// </summary>
        /// <param name="commonObject">Common Object of Btrieve data to lock</param>
        /// <param name="keyNumber">Key segment for the primary key to use in locking</param>
        /// <returns>True if lock successful, else false.</returns>
        public bool LockSingleRecord(ref AcVTTruk commonObject, short keyNumber)
        {
            // Copy record buffer of C# object into Btrieve record buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Obtain a lock on the record
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Return to the C# object any changes to the record buffer made by Btrieve
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // If the record was previously locked, raise an exception with additional information for the record.
            if (RecordWasLocked)
            {
                // The buffer has already been copied back, so commonObject holds what Btrieve
                // returned even when this throws. A failure that RecordWasLocked does not flag
                // returns false instead.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.","","",0);
            }

            // Return success/failure of operation
            return (_btrStatus == BtrStatus.Success);
        }

        #endregion

        #endregion

    } // class AcVTTrukDALC...
    
} // namespace QuaveVik.Zalvero.Common.DataAccess...
