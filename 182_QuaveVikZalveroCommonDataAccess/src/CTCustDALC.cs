using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{

    /// <summary>
    /// This class is used as an abstraction to the underlying DAT file (CTCust).
    /// It has all the database-specific info encapsulated within it and then exposes
    /// methods that are presented in a database-independent manner.  This allows
    /// the underlying type of database to change without requiring a different set
    /// of database-independent methods to work with it.  This design provides an
    /// excellent abstraction layer that separates the business logic from the
    /// specifics of how the database commands are executed.  Most if not all database
    /// commands are located within this class.
    /// </summary>
    public class CTCustDALC : _BaseDALC
    {


        /// <summary>
        /// This is the instantiation method for this class.
        /// </summary>
        public CTCustDALC()
        {

        }



        /// <summary>
        /// Opens the file at construction and throws if the open fails, so a constructed instance
        /// always has an open file. The parameterless constructor opens nothing.
        /// </summary>
        public CTCustDALC(string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
        )
            : this()
        {

            // Open the file with the passed-in parameters:
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The open status decides whether the object is usable. A missing file is reported
            // separately from every other failure, and the status is kept in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");

            }

        }



        /// <summary>
        /// The eight trailing -1 arguments are passed straight to the base open. The status is
        /// stored as well as returned, so the constructor can check it.
        /// </summary>
        public BtrStatus OpenFile
        (
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
        )
        {

            // ************************************************************************************
            //                          Btrieve File Open Operation
            // ************************************************************************************

            // Open the Btrieve file.  If the file is already opened, BTRVEHOOK will ignore
            // the 2nd attempt.
            // It will use the same data pointer from the 1st Open in addition to using the
            // parameters from the 1st Open command.  All Record operations will be forced
            // to a single fileHandle for each FILE to force just one table to alert all to
            // any tranaction commits or rollbacks regardless of # of pointers to the fileHandle.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);


            // The same value remains in _btrStatus, and Save later reads it as the status of the
            // last operation.
            return _btrStatus;

        }


        /// <summary>
        /// This function assumes there is a Unique Key with Segment 1 valued and looks for its existance on the DAT file.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>True/False Value</returns>
        public bool Exists(ref CTCust commonObject, short keyNumber = 0)
        {

            // First perform a direct GetEqual on the key to determine if it's in the database:
            return Get(ref commonObject, keyNumber);

        }


        /// <summary>
        /// True only for Success. Any other status, such as not found or locked, gives false and
        /// leaves commonObject cleared.
        /// </summary>
        public bool Get(ref CTCust commonObject, short keyNumber = 0)
        {

            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);

        }



        /// <summary>
        /// Find the record whose key value equals the one in the passed in object.  The keyNumber
        /// enables us to specify the index table that will be used.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GetEqual(ref CTCust commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

        }



        /// <summary>
        /// Find the first record in the database.  The keyNumber enables us to specify
        /// the index table that will be used to traverse the rows.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GetFirst(ref CTCust commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

        }



        /// <summary>
        /// Find the record that directly follows the given recordNum based on keyNumber index.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GetGreater(ref CTCust commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

        }




        /// <summary>
        /// Find the record that equals or directly follows the given recordNum based on keyNumber index.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GetGreaterOrEqual(ref CTCust commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

        }



        /// <summary>
        /// Find the last record in the database.  The keyNumber enables us to specify
        /// the index table that will be used to traverse the rows.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GetLast(ref CTCust commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

        }




        /// <summary>
        /// Find the record that immediately precedes the one with the passed in index value.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GetLess(ref CTCust commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

        }




        /// <summary>
        /// Find the record that equals or immediately precedes the one with the passed in index value.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GetLessOrEqual(ref CTCust commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

        }


        /// <summary>
        /// Returns every record whose key-0 CustomerID, or key-1 RolodexID plus optional
        /// LocationNum, matches the search object. With -1 it returns every record in the file.
        /// Returns an empty list when nothing matches.
        /// </summary>
        public List<CTCust> GetList(CTCust commonObject, short keyNumber)
        {

            // -1 is the marker for a full-table read. Any lower value is rejected before the file
            // is touched.
            if (keyNumber < -1)
            {

                throw new ArgumentOutOfRangeException("keyNumber");

            }

            List<CTCust> returnList = new List<CTCust>();

            bool search = true;


            // If the passed in key number = -1 then we are retrieving the first record regardless of 
            // the keyvalues.  Just get the first record in this table and don't do any filtering:
            if (keyNumber == -1)
            {

                // With no key number, no filter values apply and commonObject may be null.
                _btrStatus = _datFile.GetFirst();

            }

            // Ensure the passed in ZalveroAgnObject is not null before we try to use it:
            else
            {

                // A null search object is allowed only with key -1, where it is never read.
                if (commonObject == null)
                {

                    throw new ArgumentNullException("commonObject");

                }

                // Set the keybuffer based on the passed in commonObject and do a dirct 
                // Greater or Equal with the proper key:
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search key is taken from the record buffer, so the buffer must be loaded
                // before positioning.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

            }


            // Matching records sit next to each other in key order. The scan starts at the first
            // key greater than or equal to the search value, and it stops at the first record that
            // no longer matches.
            while (_btrStatus == BtrStatus.Success && search)
            {

                // This object serves only to compare fields against the filter. List entries come
                // from GetRecordData.
                using (CTCust readCommonObject = new CTCust())
                {

                    readCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Find out if the read object matches the filter values based on the key
                    // that was passed in:
                    switch (keyNumber)
                    {

                        // If the keynumber was -1 that means we going to traverse the ENTIRE table, so
                        // no need to check filters:
                        case -1:
                            // Each matching record is added as its own object, not as the filter
                            // object.
                            returnList.Add(GetRecordData());

                            break;

                        case 0:
                        // The comparison trims and upper-cases both sides, so values that differ
                        // only in case or padding count as equal.
                        if (readCommonObject.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
                        {
                            returnList.Add(GetRecordData());
                        }
                        else
                        {
                            search = false;
                        }
                        break;

                        case 1:
                        if (readCommonObject.RolodexID.Trim().ToUpper() == commonObject.RolodexID.Trim().ToUpper())
                        {

                                    // See if the location number is left blank in the search object.  If it is blank in the search
                                    // object, then just ignore it.  If it is NOT blank, then make sure it matches up exactly:
                                    if(readCommonObject.LocationNum.Trim().ToUpper() != commonObject.LocationNum.Trim().ToUpper() &&  !string.IsNullOrEmpty(commonObject.LocationNum.Trim()))
                                    {
                                        search = false;
                                    }
                                    else
                                    {
                                     returnList.Add(GetRecordData());
                                    }
                            }
                            else
                            {
                                search = false;
                            }
                            break;

                        default:
                            // Key numbers other than -1, 0 and 1 are rejected only after a record
                            // has been read. If the initial positioning fails, an empty list comes
                            // back without an exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");

                    } // End of Case Structure



                } // End of Using "using (CTCust readCommonObject = new CTCust())"




                // If we are retrieving the FULL TABLE contents (keyNumber of -1), then just use the GetNext operation without a key:
                if (keyNumber == -1)
                {

                    _btrStatus = _datFile.GetNext();

                }
                else
                {

                    // The next read must follow the same key that positioned the scan, or the
                    // contiguous-run check above would compare records in a different order.
                    _btrStatus = _datFile.GetNext(keyNumber);

                }


            }

            return returnList;

        }





        /// <summary>
        /// Find the next record based on the passed in record number.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GetNext(ref CTCust commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

        }




        /// <summary>
        /// Find the previous record based on the passed in record.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GetPrevious(ref CTCust commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

        }



        /// <summary>
        /// Retrieve the record that was bookmarked.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus GoToBookMark(ref CTCust commonObject)
        {

            // Make sure a bookmark has been set before using it:
            if (_datFile.BookmarkIsSet)
            {

                // Regardless of other key settings, do a direct GetEqual on the key that was originally 
                // retrieved (which is the bookmark key):
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // On success the object takes the bookmarked record. On failure it is cleared, the
                // same as the keyed reads.
                if (_btrStatus == BtrStatus.Success)
                {

                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;

                }
                else
                {

                    commonObject.tClearRec();

                }

            }
            else
            {

                // Without a bookmark nothing is read, commonObject is left as it was, and
                // DBNotLoggedOn is returned as the signal.
                _btrStatus = BtrStatus.DBNotLoggedOn;
                return _btrStatus;

            }

            return _btrStatus;

        }


        /// <summary>
        /// Execute the step-first operation
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus StepFirst(ref CTCust commonObject)
        {

            // Step operations ignore keys. The 0 only fills the key parameter of the shared
            // helper.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepFirst, ref commonObject, 0);

        }




        /// <summary>
        /// Execute the step-last operation.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus StepLast(ref CTCust commonObject)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepLast, ref commonObject, 0);

        }




        /// <summary>
        /// Execute the step-next operation.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus StepNext(ref CTCust commonObject)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepNext, ref commonObject, 0);

        }




        /// <summary>
        /// Execute the step-previous operation.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus StepPrevious(ref CTCust commonObject)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepPrevious, ref commonObject, 0);

        }



        /// <summary>
        /// Builds a new CTCust from the record buffer left by the last file operation.
        /// </summary>
        private CTCust GetRecordData()
        {

            CTCust modifiedCommonObject = new CTCust();

            // Return the data from the record:
            modifiedCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return modifiedCommonObject;


        }


        /// <summary>
        /// The main entry point for database 'GET' operations.  This function passes the 
        /// requested operation off to the appropriate function.
        /// </summary>
        /// <param name="operation">The selected Btrieve operation.</param>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns> 
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CTCust commonObject, short keyNumber = 0)
        {

            // Set the keybuffer based on the passed in commonObject:
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Based on the operation number, call the appropriate database operation:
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


                case BtrOpCode.GetStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;


                case BtrOpCode.GetStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;


                case BtrOpCode.GetStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;


                case BtrOpCode.GetStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;


            } // End of Case Structure


            // If the operation was successful, then update the commonObject with the data that was
            // returned from the Btrieve DAT file.  If it was NOT successful, then clear out the
            // mrRecBuffer of the commonObject to ensure no mock data is accidentally used
            // by the calling object.
            if (_btrStatus == BtrStatus.Success)
            {

                // Only a successful read replaces the caller's buffer. Any failure clears it, so a
                // stale or partial record is never mistaken for a hit.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            }
            else
            {

                commonObject.tClearRec();

            }


            return _btrStatus;

        }



        /// <summary>
        /// Delete the specific record from the database that matches the supplied indexValue.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>True/False Value</returns>
        public  bool Delete(CTCust commonObject, short keyNumber = 0)
        {
            // On a match, Exists leaves the file positioned on the record found by GetEqual. The
            // delete follows at once so it removes that record. It also refreshes the caller's
            // object with the stored record, or clears it when nothing matched.
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete status is kept in _btrStatus, so callers can tell a failed delete
                // apart from a missing record.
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
                return false;
            }

        }



        /// <summary>
        /// Insert the passed in record into the database.
        /// </summary>
        /// <param name="commonObject">Output Parameter - Reference of a Data Object</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus Insert(ref CTCust commonObject)
        {

            // Set the keybuffer based on the passed in commonObject:
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Issue direct insert for the record:
            _btrStatus = _datFile.InsertRecord();

            // If the operation was successful, then update the commonObject with the data that was
            // returned from the Btrieve DAT file (e.g. AutoIncrements).
            if (_btrStatus == BtrStatus.Success)
            {

                // Only a successful insert copies back, picking up values the file assigned. After
                // a failure the object keeps the caller's values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            }

            return _btrStatus;

        }




        /// <summary>
        /// This function will attempt to retrieve a record to see if it exists.  If it exists, we update - else insert.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>True/False Value</returns>
        public bool InsertOrUpdate(CTCust commonObject, short keyNumber = 0)
        {
            // The copy is made before Exists runs, because Exists changes the buffer of
            // commonObject.
            CTCust tCommonObject = new CTCust();

            tCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists overwrites the buffer of commonObject with the stored record, or clears it
            // when no match is found. This is why the caller's new values were copied into
            // tCommonObject beforehand. Afterwards the caller's object holds what was on file, and
            // tCommonObject holds what was written.
            if (Exists(ref commonObject, keyNumber))
            {
                // The update runs straight after the GetEqual inside Exists, with nothing in
                // between, so it acts on the record that Exists positioned on.
                return Update(ref tCommonObject) == BtrStatus.Success;
            }
            else
            {
                // This runs when no match is found on keyNumber. Any status from the insert other
                // than Success gives false.
                return Insert(ref tCommonObject) == BtrStatus.Success;
            }

        }




        /// <summary>
        /// This function can be used to create the record if it doesn't exist.  It will
        /// first attempt to see if the record exists in the database, and if so just lock it.
        /// This is typically used when you don't care if the record already exists, because if
        /// it doesn't it will automatically be created in the database.
        /// This function supports multi-user read/write locking.
        /// </summary>
        /// <param name="commonObject">Output Parameter - Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus SaveAndLockMulti(CTCust commonObject, short keyNumber = 0)
        {

            // Call the save function to perform the operation:
            return Save(commonObject, keyNumber, BtrOpCode.MultipleUserWriteLock);

        }




        /// <summary>
        /// This function can be used to create the record if it doesn't exist.  It will
        /// first attempt to see if the record exists in the database, and if so just lock it.
        /// This is typically used when you don't care if the record already exists, because if
        /// it doesn't it will automatically be created in the database.
        /// This function supports single-user write locking only.
        /// </summary>
        /// <param name="commonObject">Output Parameter - Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus SaveAndLockSingle(CTCust commonObject, short keyNumber = 0)
        {

            // Call the save function to perform the operation:
            return Save(commonObject, keyNumber, BtrOpCode.SingleUserWriteLock);


        }




        /// <summary>
        /// This function can be used to change the attributes (fields) of an existing DAT record.
        /// The caller must identify the specific record they want to change by calling one of the "GET"
        /// functions.  Calling this function performs a general record UPDATE (versus a single-field
        /// UPDATE), allowing any and all fields in the record to be changed.
        /// </summary>
        /// <param name="commonObject">Output Parameter - Reference of a Data Object</param>
        /// <returns>The resulting status of the operation</returns>
        public BtrStatus Update(ref CTCust commonObject)
        {

            // Set the keybuffer based on the passed in commonObject:
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Issue the update operation:
            _btrStatus = _datFile.UpdateRecord();

            // If the operation was successful, then update the commonObject with the data that was
            // returned from the Btrieve DAT file (e.g. AutoIncrements).
            if (_btrStatus == BtrStatus.Success)
            {

                // The buffer is refreshed only on success. After a failure the caller still holds
                // the values that were sent.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            }

            return _btrStatus;

        }




        /// <summary>
        /// This helper function is common to both "SaveAndLock" DAL functions.  It was created to
        /// prevent code duplication.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <param name="lockType">The type of lock: single or multiple user</param>
        /// <returns>The resulting status of the operation</returns>
        private BtrStatus Save(CTCust commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotDefined)
        {

            // Make sure a valid lockType was passed in...
            if (lockType != BtrOpCode.NotDefined && lockType != BtrOpCode.SingleUserWriteLock && lockType != BtrOpCode.MultipleUserWriteLock)
            {

                // NotDefined, SingleUserWriteLock and MultipleUserWriteLock are the only accepted
                // values. NotDefined saves without locking.
                throw new ArgumentOutOfRangeException("lockType");

            }


            // Set the keybuffer based on the passed in commonObject:
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Try to update the record first, if successful prior lock was performed:
            if (_btrStatus == BtrStatus.Success)
            {

                // Issue the update operation:
                _btrStatus = _datFile.UpdateRecord();

            }

            // Handle the situation where the previous PreLock failed because the read on the key value yielded
            // an invalid record (RecordNotFound):
            else
            {

                // Only an inserted record gets locked. The update branch above returns without
                // locking. NotDefined inserts without locking. When the insert succeeds, the
                // returned status is the lock's status, and the lock call can throw
                // RecordLockedException.
                _btrStatus = _datFile.InsertRecord();

                // If the insert failed, then return the value and don't lock:
                if (_btrStatus == BtrStatus.Success)
                {

                    // Now call the LOCK function to lock the record in the requested mode...
                    switch (lockType)
                    {

                        case BtrOpCode.SingleUserWriteLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultipleUserWriteLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                    }

                }

            }


            return _btrStatus;

        }




        /// <summary>
        /// Locks the identifies (by index) record for editing and allows other users to read and lock the record also.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param> 
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>True/False Value</returns>
        public bool LockMultiRecord(ref CTCust commonObject, short keyNumber)
        {

            // Set the keybuffer based on the passed in commonObject:
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Issue the update operation:
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Update the passed in parameter with the results read from the record (in case they need it):
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;


            // Handle locking errors:
            if (RecordWasLocked)
            {

                // A lock conflict is raised as an exception rather than returned as false. The
                // buffer has already been refreshed from the file whatever the status.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            }



            // Return true if the lock was obtained:
            return (_btrStatus == BtrStatus.Success);

        }




        /// <summary>
        /// This function is not supported for client/server.
        /// 
        /// Locks the identifies (by index) record for editing and will not allow other users to read and lock the record also.
        /// </summary>
        /// <param name="commonObject">Reference of a Data Object</param>
        /// <param name="keyNumber">Index key used in comparison</param>
        /// <returns>True/False Value</returns>
        public bool LockSingleRecord(ref CTCust commonObject, short keyNumber)
        {

            // Set the keybuffer based on the passed in commonObject:
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Issue the update operation:
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Update the passed in parameter with the results read from the record (in case they need it):
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;


            // Handle locking errors:
            if (RecordWasLocked)
            {

                // As with the multi-user lock, a conflict throws. A false return means some other
                // non-success status.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            }


            // Return true if the lock was obtained:
            return (_btrStatus == BtrStatus.Success);

        }


    }

}
