using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class is used to access the Btrieve file.  It has standard Btrieve
    /// access functions defined for it.
    /// </summary>
	/// <remarks>Table: ACTPLAN, Description: This file is used to store action plans available within the system. There is an entry for
	/// ever active action plan within the system.</remarks>
    public class ActplanDALC : _BaseDALC
    {
        /// <summary>
        /// Creates the object without opening a DAT file.
        /// </summary>
        public ActplanDALC()
        {
        }

        /// <summary>
        /// This constructor will automatically open the specified file name.  Upon failure
        /// to open the specified file an exception may be thrown based upon the
        /// cause of the failure.  When the file is opened with Insert/Update/Get/Delete
        /// functions may be used to access the underlying Btrieve file.
        /// </summary>
        /// <param name="datFileName">DAT Filename to be opened by this BTI</param>
        /// <param name="userId">This is the optional PervasiveSQL defined user Id used for automated Insert operations.</param>
        /// <param name="enableTimestamp">This option tracks the underlying dat file, when it is modified it causes a global update to the providers cache.</param>
        /// <param name="accessMode">The mode in which to open the file (Normal, AccelatedMode or ReadOnlyMode.) <seealso cref="BtrFileMode"/></param>
        /// <param name="cacheTimeout">The amount of time before the cache will refresh for a particular file.</param>
        /// <param name="systemId">This is an optional parameter which indicates the system level user id which is used to modify the underlying BTR file.</param>
        /// <exception cref="System.IO.FileNotFoundException">The specified DAT filename could not be found.</exception>
        public ActplanDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Initialize the DAT file with the appropriate options.
            //
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Ensure we were able to open the DAT file.
            //
            if (_btrStatus != BtrStatus.Success)
            {
                // A missing file is reported as FileNotFoundException so callers can tell it apart
                // from other open failures.
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    // Any other failure to open carries the engine status in the message.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        /// <summary>
        /// This file is used to open a DAT file as specified by the file schema.  Can only be performed once per instance of the BTI. 
        /// When run the underlying DAT file specified by the SchemaInfo structure 
        /// within the BaseBTI is opened and the operation status is stored.
        /// </summary>
        /// <param name="datFileName">DAT Filename to be opened by this BTI</param>
        /// <param name="userId">This is the optional PervasiveSQL defined user Id used for automated Insert operations.</param>
        /// <param name="enableTimestamp">This option tracks the underlying dat file, when it is modified it causes a global update to the providers cache.</param>
        /// <param name="accessMode">The mode in which to open the file (Normal, AccelatedMode or ReadOnlyMode.) <seealso cref="BtrFileMode"/></param>
        /// <param name="cacheTimeout">The amount of time before the cache will refresh for a particular file.</param>
        /// <param name="systemId">This is an optional parameter which indicates the system level user id which is used to modify the underlying BTR file.</param>
        /// <remarks>If the <paramref name="cacheTimeout"/> is less than zero (0) then no caching of records for this particular BTI objects are performed.</remarks>
        /// <seealso cref="BtrFileMode"/>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Initialize the DAT file with the schema information of the record layout.
            //
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  38, 46, 50, -1,
                                  19, 27, 31, -1);

            // Return the operation status to the caller.
            //
            return _btrStatus;
        }

        /// <summary>
        /// Checks for the existence of the record in the current BTI object.
        /// </summary>
        /// <param name="commonObject">The Common Object to look for.</param>
        /// <param name="keyNumber">The key to use when searching for the Common Object.</param>
        /// <returns>True if the record was found, False if the record could not be found.</returns>
        public bool Exists(ref Actplan commonObject, short keyNumber = 0)
        {
            // This is the same call as Get, so on success the object is overwritten with the
            // stored record and on failure it is cleared. Callers that only want a yes or no
            // should pass a copy.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will retrieve the record equal to key of the record last modifed.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns></returns>
        public bool Get(ref Actplan commonObject, short keyNumber = 0)
        {
            // Any status other than Success gives false. A record that is not found and an I/O
            // error look the same here.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// This function will retrieve the record equal to key of the record last modifed.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref Actplan commonObject, short keyNumber = 0)
        {
            // The key value is taken from the buffer of commonObject, which is loaded into the
            // record just before the call.
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will retrieve first record in keynumber order within the currently open Common Object file.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus GetFirst(ref Actplan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will retrieve the record after the record currently referenced by the position block (as established by GetEqual for
        /// example) in keynumber order.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus GetGreater(ref Actplan commonObject, short keyNumber = 0)
        {
            // The search value comes from the key fields of commonObject, and the record equal to
            // it is excluded.
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_THAN, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will retrieve the record equal to the key value or the first record after the value in the supplied keyBuffer in keyNumber order.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus GetGreaterOrEqual(ref Actplan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL_TO, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will retrieve the last record in the supplied keyNumber order.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus GetLast(ref Actplan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will retrieve the record before the record currently referenced by the position block in keyNumber order.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus GetLess(ref Actplan commonObject, short keyNumber = 0)
        {
            // The search value comes from the key fields of commonObject, and the record equal to
            // it is excluded.
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_THAN, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will retrieve the record equal to the value indicated or the first record before in keyBuffer in keyNumber order.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus GetLessOrEqual(ref Actplan commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL_TO, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will the collection of objects that match the specified Identifying key values.  Returns all if none were
        /// specified, or all whose identifier key matched the specified object's identifier key.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search. Use -1 to list all records.</param>
        /// <returns>List of Common Objects based upon some matching criteria.</returns>
        public List<Actplan> GetList(Actplan commonObject, short keyNumber)
        {
            // Sanity check the parameters
            //
            if (keyNumber < -1)
            {
                // The value -1 means list everything. Lower values are rejected, and values above
                // 1 are rejected later inside the loop.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Initialize local variables
            //
            List<Actplan> resultList = new List<Actplan>();
            // This stays true for a full listing, so only the end of the file or an error status
            // ends that loop.
            bool isMatch = true;

            // List all of the Action Plans.
            //
            if (keyNumber == -1)
            {
                // A full listing walks key 0 from its first record. Here commonObject may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Sanity check the parameters
                //
                if (commonObject == null)
                {
                    // A filtered search needs commonObject both for its key values and for the
                    // comparisons below.
                    throw new ArgumentNullException("commonObject");
                }

                // Initialize the physical record with the specified common object to search for.
                //
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Execute the query process within the DAT file.
                //
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Iterate through the results of the BTRV call
            //
            while ((_btrStatus == BtrStatus.Success) && (isMatch == true))
            {
                // This object is only used for comparison and is disposed on every pass.
                using (Actplan actplan = new Actplan())
                {

                    // Copy the underlying DAT file values into our current object for comparison
                    //
                    actplan.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {

                        case -1:
                            resultList.Add(this.GetRecordData());
                            break;

                        case 0:
                            // PlanType must always match, and every comparison here trims both
                            // values and ignores case. The first record with a different PlanType
                            // ends the list.
                            if (actplan.PlanType.Trim().ToUpper() == commonObject.PlanType.Trim().ToUpper())
                            {
                                // A blank filter field matches any stored value. A filter field
                                // that is set and differs ends the whole scan rather than skipping
                                // the record, so only the unbroken run of matching records from
                                // the start position is returned.
                                if ((actplan.SiteOrDistrict.Trim().ToUpper() != commonObject.SiteOrDistrict.Trim().ToUpper()) &&
                                    (!string.IsNullOrEmpty(commonObject.SiteOrDistrict.Trim())))
                                {
                                    isMatch = false;
                                    // This break leaves the switch, not the loop. The loop still
                                    // calls GetNext once more before the isMatch test stops it.
                                    break;
                                }
                                if ((actplan.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper()) &&
                                    (!string.IsNullOrEmpty(commonObject.Jur.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if ((actplan.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper()) &&
                                    (!string.IsNullOrEmpty(commonObject.Reason.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }
                                resultList.Add(this.GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;

                        case 1:
                            // Key 1 filters on ModifiedDate, which must match. A blank
                            // ModifiedTime matches any time, and a differing ModifiedTime that is
                            // set ends the scan.
                            if (actplan.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if ((actplan.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) &&
                                    (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    isMatch = false;
                                    break;
                                }
                                resultList.Add(this.GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;

                        default:
                            // Key numbers above 1 only get here when the first positioning call
                            // succeeded. On an empty file or a failed lookup the method returns an
                            // empty list without throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next record must follow the same key that set the start position. A full
                // listing used key 0 for GetFirst, so it uses key 0 here as well.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // Return the complete list
            //
            return resultList;
        }

        /// <summary>
        /// This function will retrieve the next record after the record currently referenced by the position block in keyNumber order.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus GetNext(ref Actplan commonObject, short keyNumber = 0)
        {
            // This continues from the position left by the last operation on this instance. It
            // must use the same key that set that position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will retrieve the previous record before the record currently referenced by the position block in keyNumber order.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus GetPrevious(ref Actplan commonObject, short keyNumber = 0)
        {
            // This continues from the position left by the last operation on this instance. It
            // must use the same key that set that position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function will position the DAT file record pointer to the previously bookmarked record and retrieve it.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm); InvalidPositioning if the bookmark was not set.</returns>
        public BtrStatus GoToBookMark(ref Actplan commonObject)
        {
            // Ensure we are in a position to GoToBookmark.
            //
            if (_datFile.BookmarkIsSet == true)
            {
                // This re-reads the record at the stored bookmark position, using the key recorded
                // with the bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    // Requery the underlying DAT file for the bookmark.
                    //
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed re-read clears the caller's object, the same as a failed keyed
                    // read.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                // No file call is made here, and commonObject is left as it was. This differs from
                // a failed read, which clears it.
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
        }

        /// <summary>
        /// This function will gets the first record in physical sequence in the current DAT file.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus StepFirst(ref Actplan commonObject)
        {
            // Step operations read in physical order and ignore keys, so no key number is passed.
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject);
        }

        /// <summary>
        /// This function will gets the last record in physical sequence in the current DAT file.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus StepLast(ref Actplan commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject);
        }

        /// <summary>
        /// This function will gets the next record in physical sequence in the current DAT file.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus StepNext(ref Actplan commonObject)
        {
            // This follows from the physical position left by the previous operation on this
            // instance.
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);
        }

        /// <summary>
        /// This function will gets the previous record in physical sequence in the current DAT file.
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus StepPrevious(ref Actplan commonObject)
        {
            // This follows from the physical position left by the previous operation on this
            // instance.
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject);
        }

        /// <summary>
        /// Utility function to easily copy the physical file buffer into the Common Object contained within the base file object.
        /// </summary>
        /// <returns>Common Object that represents the physical file buffer.</returns>
        private Actplan GetRecordData()
        {
            Actplan insertActplan = new Actplan();
            insertActplan.tRecBuffer = _datFile.Record.ValueRaw;

            return insertActplan;
        }

        /// <summary>
        /// This function will Common function to perform a Btrieve GetOperation with the commonObject as resulting result.
        /// </summary>
        /// <param name="operation">The Btrieve operation to perform.</param>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Actplan commonObject, short keyNumber = 0)
        {
            // Initialize the _datFile record buffer with the specified commonObject's record buffer.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Perform the desired operation.
            //
            switch (operation)
            {
                // An operation code not listed here makes no call. The copy-back below then acts
                // on the status left by the previous operation.
                case BtrOpCode.GET_EQUAL:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GET_FIRST:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GET_GREATER_THAN:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GET_GREATER_OR_EQUAL_TO:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GET_LAST:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GET_LESS_THAN:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GET_LESS_OR_EQUAL_TO:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GET_NEXT:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GET_PREVIOUS:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.STEP_FIRST:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.STEP_LAST:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.STEP_NEXT:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.STEP_PREVIOUS:
                    _btrStatus = _datFile.StepPrevious();
                    break;

            }

            // Copy the results into the common object that was passed into the function.
            //
            if (_btrStatus == BtrStatus.Success)
            {
                // Only a successful read replaces the caller's buffer with the stored record.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failed read the caller's object is cleared, so it never keeps the key
                // values it was passed in with.
                commonObject.tClearRec();
            }

            // Return the result code to the caller.
            //
            return _btrStatus;
        }

        /// <summary>
        /// This function will erases a record from the underlying DAT file. Records are deleted by key lookup and getting the last operation in the BTI object again.
        /// </summary>
        /// <param name="commonObject">Object which must have been obtained previously by a function such as ActplanDALC.GetEqual.</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        public bool Delete(Actplan commonObject, short keyNumber = 0)
        {
            // See if the specified object exists in the DB.
            //
            if (this.Exists(ref commonObject, keyNumber) == true)
            {
                // DeleteLast removes the record that Exists has just read, so no other operation
                // may run on this instance between the lookup and the delete.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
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
                // A record that was not found, or a lookup error, gives false without any delete
                // being attempted.
                return false;
            }
        }

        /// <summary>
        /// This function adds a Actplan-type object to the DAT file as identified by the current BTI object.
        /// </summary>
        /// <param name="commonObject">Object to be inserted to the Actplan table.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus Insert(ref Actplan commonObject)
        {
            // Initialize the physical record with the specified common object.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // On failure the caller's object is left unchanged. This differs from the read
            // methods, which clear it.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // The stored record is copied back so the caller's object matches what was
                // written.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This function is an implementation of the Insert or Update DB operation as performed simultaneously on a particular BTI object.  The goal of this method is to first determine if a record exists within a DAT file
        /// and if it does perform an update, otherwise perform an insert.  This mimics the SQL Implementation of Insert or Update.
        /// </summary>
        /// <param name="commonObject">Common Object to be inserted or updated</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>True if the operation was successful, False if the operation failed.</returns>
        public bool InsertOrUpdate(Actplan commonObject, short keyNumber = 0)
        {
            // DO NOT CHANGE THE PASSED OBJECT VALUES.
            Actplan commonObjectCopy = new Actplan();
            commonObjectCopy.tRecBuffer = commonObject.tRecBuffer;

            // Exists loads or clears the record of the object passed to it. The later Update or
            // Insert is given commonObjectCopy, whose buffer was taken before the lookup ran.
            if (this.Exists(ref commonObject, keyNumber) == true)
            {
                // Update relies on the position set by the successful lookup in Exists just above.
                return this.Update(ref commonObjectCopy) == BtrStatus.Success;
            }
            else
            {
                // Insert is reached for any lookup that did not succeed, not only for a missing
                // key.
                return this.Insert(ref commonObjectCopy) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// This function saves (Insert or Update) the record to the database, locking the record prior to the save.
        /// Also unlocks the records before the function exits.
        /// </summary>
        /// <param name="commonObject">Common Object whose values should be saved to the underlying DB</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        /// <remarks>Uses the multi lock schema</remarks>
        public BtrStatus SaveAndLockMulti(Actplan commonObject, short keyNumber = 0)
        {
            // The multi lock is only applied when Save takes the insert path.
            return Save(commonObject, keyNumber, BtrOpCode.CLIENT_REC_LOCK_MULTI);
        }

        /// <summary>
        /// This function saves (Insert or Update) the record to the database, locking the record prior to the save.
        /// Also unlocks the records before the function exits.
        /// </summary>
        /// <param name="commonObject">Common Object whose values should be saved to the underlying DB</param>
        /// <param name="keyNumber">Key number to use when performing the Btrieve function, this key determines the indexed field to use for the search.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        /// <remarks>Uses the single lock schema.</remarks>
        public BtrStatus SaveAndLockSingle(Actplan commonObject, short keyNumber = 0)
        {
            // The single lock is only applied when Save takes the insert path.
            return Save(commonObject, keyNumber, BtrOpCode.CLIENT_REC_LOCK_SINGLE);
        }

        /// <summary>
        /// This function will update the record that was last accessed through the BTI object.
        /// </summary>
        /// <param name="commonObject">Contains the information we are updating within the DAT file.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        public BtrStatus Update(ref Actplan commonObject)
        {
            // Ensure we see the current DAT file during the operation
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // This updates the record this instance was last positioned on, so a read or lock of
            // the same record must come before it. The key values in the buffer do not select the
            // record.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                // Update the raw buffer with the latest values from the underlying physical file.
                //
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This function saves (Insert or Update) the record to the database, locking the record prior to the save.
        /// Also unlocks the records before the function exits.
        /// </summary>
        /// <param name="commonObject">Object whose values should be saved to the underlying DB</param>
        /// <param name="keyNumber">Optional parameter which specifies the key to look up the record to be saved.</param>
        /// <param name="lockType">Optional parameter which specifies the type of locking that should be utilized in the implementation of the method.</param>
        /// <returns>A result code representing the status of the operation $(BtrStatusCodes.htm).</returns>
        private BtrStatus Save(Actplan commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Sanity check the input.
            //
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.CLIENT_REC_LOCK_SINGLE) && (lockType != BtrOpCode.CLIENT_REC_LOCK_MULTI))
            {
                // Only -1, meaning no lock, and the single and multi lock codes are accepted. Any
                // other code is rejected before the record buffer is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Update the underlying DAT file with the specified common objects values.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the previous
            // operation on this instance, not on a lookup made here. Success means the file is
            // taken to be positioned on the existing record and it is updated. Any other status,
            // for example after a failed GetEqual, leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                // Update (Locking is typically done at a higher level when key numbers are passed into this method)
                //
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Insert
                //
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is only taken after a successful insert. The update path takes no
                    // lock here and relies on the caller having locked the record earlier.
                    switch (lockType)
                    {
                        case BtrOpCode.CLIENT_REC_LOCK_SINGLE:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CLIENT_REC_LOCK_MULTI:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// This function will uses the multi lock schema to lock the underlying DAT file record associated with
        /// this BTI object's current record.  When this function executes the record is locked from other processes.
        /// To release the lock call UnlockRecord().
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the lock when locking a record.  Typically keynumber 0.</param>
        /// <returns>True if this function successfully locked the resulting keyNumber/Physical file record, otherwise False.</returns>
        /// <remarks>Uses the multi lock schema.</remarks>
        /// <exception cref="RecordLockedException">The record is in use and cannot be locked for editing.</exception>
        public bool LockMultiRecord(ref Actplan commonObject, short keyNumber)
        {
            // Update the physical file record prior to performing the lock.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

		    // Perform the lock.
            //
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Update the common object after the lock.
            //
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Check for record locking errors.
            //
            if (this.RecordWasLocked == true)
            {
                // The buffer has already been copied back by this point, so the caller's object
                // holds the result of the lock call even when this exception is thrown. The
                // exception carries empty strings and a zero.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                string.Empty, 
                                                string.Empty, 
                                                0);
            }

            // Send the result of the locking operation to the caller.
            //
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// This function will uses the single lock schema to lock the underlying DAT file record associated with
        /// this BTI object's current record.  When this function executes the record is locked from other processes.
        /// To release the lock call UnlockRecord().
        /// </summary>
        /// <param name="commonObject">BTI object representing the physical file record identified by the resulting keynumber.</param>
        /// <param name="keyNumber">Key number to use when performing the lock when locking a record.  Typically keynumber 0.</param>
        /// <returns>True if this function successfully locked the resulting keyNumber/Physical file record, otherwise False.</returns>
        /// <remarks>Uses the single lock schema.</remarks>
        /// <exception cref="RecordLockedException">The record is in use and cannot be locked for editing.</exception>
        public bool LockSingleRecord(ref Actplan commonObject, short keyNumber)
        {
            // Update the physical file record prior to performing the lock.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Perform the lock.
            //
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Update the common object after the lock.
            //
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Check for record locking errors.
            //
            if (this.RecordWasLocked == true)
            {
                // The buffer has already been copied back by this point, so the caller's object
                // holds the result of the lock call even when this exception is thrown. The
                // exception carries empty strings and a zero.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                string.Empty,
                                                string.Empty,
                                                0);
            }

            // Send the result of the locking operation to the caller.
            //
            return (_btrStatus == BtrStatus.Success);
        }
    }
}
