using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for PcrProcd records kept in a Btrieve file. Every operation stores its Btrieve
    /// status in _btrStatus, and several methods depend on the status and file position left by the
    /// call before.
    /// </summary>
    public class PcrProcdDALC : _BaseDALC
    {
        #region Constructors
        public PcrProcdDALC() { }

        public PcrProcdDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The constructor leaves no half-opened object behind. A missing file raises
            // FileNotFoundException, and every other failed status raises IOException carrying
            // that status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion



        #region Btrieve Functions  (use with comma data files only)
        /// <summary>
        /// Open a .Dat (Btrieve) file.
        /// </summary>
        /// <param name="datFileName">The name of the dat file to open.</param>
        /// <param name="accessMode">The type of access to permit for the file.</param>
        /// <param name="cacheTimeout">The length of time (in milliseconds) to allow the record to remain in the record cache.</param>
        /// <param name="enableTimestamp">If true, causes the adding or modifying date/time to be systematically written to the adding or modifying fields.</param>
        /// <param name="userId">The current user's ID.</param>
        /// <param name="systemId">The ID used for network setup to differentiate between workstations.</param>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                  bool enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // These field numbers must match the record layout of the data file, because the add
            // and modify stamps are written at these positions. Both system ID field numbers are
            // passed as -1, even though systemId is still forwarded.
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                       createdDatePosition: 210,
                                       createdTimePosition: 218,
                                       createdIdPosition: 222,
                                       createdInSystemPosition: -1,
                                       modifiedDatePosition: 229,
                                       modifiedTimePosition: 237,
                                       modifiedIdPosition: 241,
                                       modifiedInSystemPosition: -1);
            return _btrStatus;
        }


        /// <summary>
        /// Determines whether the record exists in the database according to the specified key.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object that defines the key.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>Returns true if the record exists; otherwise false.</returns>
        public bool Exists(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Perform the database operation...
            return this.Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves one record (using get equal) from the database and populates the object with the data if the record is found.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object that defines the key and will be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>Returns true if the operation succeeds; otherwise returns false.</returns>
        public bool Get(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Only Success gives true, so not found and every other error look the same here. The
            // real code stays in _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }


        /// <summary>
        /// Retrieves one record (using get equal) from the database and populates the object with the data if the record is found.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object that defines the key and will be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GetEqual(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.GetEqual;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Moves the file's current position to the first record in document number order, retrieves the record and 
        /// populates the object with the data.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GetFirst(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.GetFirst;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a record according to the specified key from the database. 
        /// </summary>
        /// <param name="commonObject">The PcrProcd object that defines the key and will be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GetGreater(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.GetGreater;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a record according to the specified key from the database. 
        /// </summary>
        /// <param name="commonObject">The PcrProcd object that defines the key and will be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GetGreaterOrEqual(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.GetGreaterOrEqual;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Moves the file's current position to the last record in document number order, retrieves the record and populates the 
        /// object with the data.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GetLast(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.GetLast;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a record according to the specified key from the database. 
        /// </summary>
        /// <param name="commonObject">The PcrProcd object that defines the key and will be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GetLess(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.GetLess;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a record according to the specified key from the database. 
        /// </summary>
        /// <param name="commonObject">The PcrProcd object that defines the key and will be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GetLessOrEqual(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.GetLessOrEqual;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves an array of records from the database.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any criteria to be used when filtering the list of found records.</param>
        /// <returns>An array of PcrProcd objects.</returns>
        public List<PcrProcd> GetList(PcrProcd commonObject, short keyNumber)
        {
            // Values of 3 and above pass this check. They throw ArgumentException below only if
            // the first read succeeds; otherwise an empty list is returned.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // This collection will store our separate PcrProcd objects...
            List<PcrProcd> recordList = new List<PcrProcd>();

            // We will use this variable to determine if the record should be included in our list of results...
            bool inlcudeRecord = true;

            // With -1, commonObject is never read, so it may be null. Every record is returned,
            // starting from GetFirst with no key.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Make our Btrieve call here...
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The caller's record buffer supplies the key value, so the scan starts at the
                // first record whose key is greater than or equal to it.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any status other than Success ends the loop quietly, including end of file and real
            // errors. The list gathered so far is returned, and the cause is left only in
            // _btrStatus.
            while (_btrStatus == BtrStatus.Success && inlcudeRecord)
            {
                using (PcrProcd tempObject = new PcrProcd())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // Retrieve the next record as we don't need to check anything
                            {
                                PcrProcd tempList = this.GetRecordData();
                                recordList.Add(tempList);
                            }
                            break;
                        case 0:
                            // The scan stops at the first record that does not match. It returns
                            // every match only if key 0 keeps records with the same pcrNum and seq
                            // next to each other. The seq filter applies only when
                            // commonObject.seq is not blank, and both sides are trimmed and
                            // upper-cased before comparing.
                            if (tempObject.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper())
                            {
                                if (tempObject.seq.Trim().ToUpper() != commonObject.seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.seq.Trim()))
                                {
                                    // We've changed documnet numbers so break out of the loop...
                                    inlcudeRecord = false;
                                }
                                else
                                {
                                    {
                                        PcrProcd tempList = this.GetRecordData();
                                        recordList.Add(tempList);
                                    }
                                }
                            }
                            else
                            {
                                // We've changed documnet numbers so break out of the loop...
                                inlcudeRecord = false;
                            }
                            break;
                        case 1:
                            if (tempObject.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper())
                            {
                                // A blank procedureDate or procedureTime in commonObject means
                                // that part is not filtered. For example, pcrNum "A1" with both
                                // blank returns every A1 record. Pcr "A1" with a blank date and
                                // time "0930" stops at the first A1 record whose time is not 0930.
                                if (tempObject.procedureDate.Trim().ToUpper() != commonObject.procedureDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.procedureDate.Trim()))
                                {
                                    // We've changed documnet numbers so break out of the loop...
                                    inlcudeRecord = false;
                                }
                                else if (tempObject.procedureTime.Trim().ToUpper() != commonObject.procedureTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.procedureTime.Trim()))
                                {
                                    // We've changed documnet numbers so break out of the loop...
                                    inlcudeRecord = false;
                                }
                                else
                                {
                                    {
                                        PcrProcd tempList = this.GetRecordData();
                                        recordList.Add(tempList);
                                    }
                                }
                            }
                            else
                            {
                                // We've changed documnet numbers so break out of the loop...
                                inlcudeRecord = false;
                            }
                            break;
                        case 2:
                            // Key 2 compares only procedureID, so the results can span many pcrNum
                            // values.
                            if (tempObject.procedureID.Trim().ToUpper() == commonObject.procedureID.Trim().ToUpper())
                            {
                                {
                                    PcrProcd tempList = this.GetRecordData();
                                    recordList.Add(tempList);
                                }
                            }
                            else
                            {
                                // We've changed documnet numbers so break out of the loop...
                                inlcudeRecord = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next read follows the same path as the first one: no key for -1, otherwise
                // the key path that the search started on.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // Return our found list of objects...
            return recordList;
        }


        /// <summary>
        /// Moves the file's current position to the next record in document number order, retrieves the record and 
        /// populates the object with the data.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GetNext(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.GetNext;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Moves the file's current position to the previous record in document number order, retrieves the record and 
        /// populates the object with the data.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve primary key that defines the record to request.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GetPrevious(ref PcrProcd commonObject, short keyNumber = 0)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.GetPrevious;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Populates the object with data from the bookmarked record.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any data retrieved.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus GoToBookMark(ref PcrProcd commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;          // Getting data from the buffer populates the data members...
                }
                else
                {
                    // A failed direct read clears the caller's object, just as a failed keyed read
                    // does.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // When no bookmark is set, commonObject is left untouched and InvalidPositioning
                // is both stored and returned.
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
        }


        /// <summary>
        /// Moves the file's current position to the first record of the most recent group of stepping records, retrieves the record 
        /// and populates the object with the data.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any data retrieved.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus StepFirst(ref PcrProcd commonObject)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.StepFirst;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject);
        }


        /// <summary>
        /// Moves the file's current position to the last record of the most recent group of stepping records, retrieves the record 
        /// and populates the object with the data.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any data retrieved.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus StepLast(ref PcrProcd commonObject)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.StepLast;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject);
        }


        /// <summary>
        /// Moves the file's current position to the next record of the most recent group of stepping records, retrieves the record 
        /// and populates the object with the data.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any data retrieved.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus StepNext(ref PcrProcd commonObject)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.StepNext;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject);
        }


        /// <summary>
        /// Moves the file's current position to the previous record of the most recent group of stepping records, retrieves the record 
        /// and populates the object with the data.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be populated with any data retrieved.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus StepPrevious(ref PcrProcd commonObject)
        {
            // Setup operands
            BtrOpCode operation = BtrOpCode.StepPrevious;

            // Perform the database operation...
            return this.ExecuteBtrieveGetOperation(operation, ref commonObject);
        }


        /// <summary>
        /// Retrieves the record data.
        /// </summary>
        /// <returns>The PcrProcd object containing the database information.</returns>
        private PcrProcd GetRecordData()
        {
            // Builds a new PcrProcd from the record buffer left by the last successful read.
            {
                PcrProcd commonObject = new PcrProcd();
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                return commonObject;
            }
        }


        /// <summary>
        /// Executes the specified Btrieve operation with the passed in parameters.
        /// </summary>
        /// <param name="operation">The operation code identifying the Btrieve operation to execute.</param>
        /// <param name="commonObject">The PcrProcd object used by the operation - populated with database values if operation returns data..</param>
        /// <param name="keyNumber">The key path value used for positioning..</param>
        /// <returns>Returns the status of the operation execution (and call to Btrieve.dll).</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrProcd commonObject,
                                                     short keyNumber = 0)
        {
            // The object is copied into the file buffer first because the keyed operations take
            // their key value from that buffer. The Step operations ignore keyNumber.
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

            // The object is overwritten only on Success; the status is returned for the caller to
            // check.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;          // Getting data from the buffer populates the data members...
            }
            else
            {
                // After any failed read the caller's object is cleared, so key values set before
                // the call are lost. Set them again before retrying with another operation.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion



        #region Btrieve Functions - Write - (use with comma and proc data files)
        /// <summary>
        /// Retrieves one record (using get equal) from the database and deletes it if the record is found.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object that defines the key and will be populated with any data retrieved.</param>
        /// <param name="keyNumber">The Btrieve index (key) that defines the record to request.</param>
        /// <returns>Returns true if it succeeds; otherwise false.</returns>
        public bool Delete(PcrProcd commonObject, short keyNumber = 0)
        {
            // Exists takes commonObject by ref and replaces its contents with the stored record,
            // or clears it when none matches. The caller's object is changed either way. A
            // successful Exists also leaves the file positioned on the found record, and
            // DeleteLast runs straight after that read.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();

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
        /// Inserts a record into the database.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be inserted.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus Insert(ref PcrProcd commonObject)
        {
            // The insert reads its values from the file buffer, so the object must be copied in
            // first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;             // Copy the data from the common object into the data file record for processing...

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // The object is refreshed from the buffer only on success, so any values set in
                // the record during the write reach the caller. On failure the object keeps what
                // the caller passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;      // After the data has been successfully processed, capture it...
            }

            return _btrStatus;
        }



        /// <summary>
        /// Inserts the record if it doesn't exist; otherwise it updates the record.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object that defines the key and will be updated or inserted.</param>
        /// <param name="keyNumber">The Btrieve index (key) that defines the record to request.</param>
        /// <returns>True if it part succeeds; otherwise false.</returns>
        public bool InsertOrUpdate(PcrProcd commonObject, short keyNumber = 0)
        {
            // The copy must be taken before Exists runs. Exists overwrites commonObject with the
            // stored record when found and clears it when not, so only this copy still holds the
            // caller's values to write. The caller's object ends up holding the stored data or a
            // cleared record, not the written one.
            PcrProcd tempCommonObject = new PcrProcd();     // We must clone the object and pass it by copy to either Insert or Update as each updates the persisted object which
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;   // leads to oplock issues when calling LockSingleRecord...
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref tempCommonObject) == BtrStatus.Success);
            }
            else
            {
                return (this.Insert(ref tempCommonObject) == BtrStatus.Success);
            }
        }



        /// <summary>
        /// Saves a record to the specified data file. Locks the record for updating if its an insert.
        /// </summary>
        /// <param name="commonObject">The commonObject to save.</param>
        /// <param name="keyNumber">The keyNumber to lock the record against.</param>
        /// <returns>BtrStatus.Success if the operation succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus SaveAndLockMulti(PcrProcd commonObject, short keyNumber = 0)
        {
            // The multi-record lock is taken only when Save inserts the record.
            return this.Save(commonObject, keyNumber, BtrOpCode.CreateMultiRecAndPosKeypathIndexRec); // 400
        }



        /// <summary>
        /// Saves a record to the specified data file. Locks the record for updating if its an insert.
        /// </summary>
        /// <param name="commonObject">The commonObject to save.</param>
        /// <param name="keyNumber">The keyNumber to lock the record against.</param>
        /// <returns>BtrStatus.Success if the operation succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus SaveAndLockSingle(PcrProcd commonObject, short keyNumber = 0)
        {
            // The single-record lock is taken only when Save inserts the record.
            return this.Save(commonObject, keyNumber, BtrOpCode.CreateSingleRecAndPosKeypathIndexRec); // 200
        }



        /// <summary>
        /// Updates the record in the database.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to be updated.</param>
        /// <returns>BtrStatus.Success if it succeeds; otherwise the Btrieve error code.</returns>
        public BtrStatus Update(ref PcrProcd commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;             // Copy the data from the common object into the data file record for processing...

            // Btrieve updates the record at the current position, so a successful read of this
            // same record must come before this call.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // The object is refreshed from the buffer only on success. On failure it keeps
                // what the caller passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;      // After the data has been successfully processed, capture it...
            }

            return _btrStatus;
        }



        /// <summary>
        /// Inserts or Updates a record to the specified data file. Locks the record if specified.
        /// </summary>
        /// <param name="commonObject">The commonObject to save.</param>
        /// <param name="keyNumber">The keyNumber to lock the record against if the lockType is specified.</param>
        /// <param name="lockType">The type of lock (Single or Multi record) to lock the record with if record is inserted.</param>
        /// <returns>BtrStatus.Success if the operation succeeds; otherwise the Btrieve error code.</returns>
        private BtrStatus Save(PcrProcd commonObject, short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.None)
        {

            // Used for lock statement below...
            if (!(lockType == BtrOpCode.None || lockType == BtrOpCode.CreateSingleRecAndPosKeypathIndexRec ||
                  lockType == BtrOpCode.CreateMultiRecAndPosKeypathIndexRec))
            {
                // Only "no lock" (BtrOpCode.None), the single-record lock code and the
                // multi-record lock code are accepted. Anything else is rejected before the file
                // buffer is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Applies to both Insert & Update...
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The branch depends on the status left by whatever call last ran on this instance.
            // Success from a read of the same record just before this call leads to an update of
            // the record the file is positioned on, and any other status leads to an insert.
            // Callers must therefore do a Get or Exists right before saving.
            if (_btrStatus == BtrStatus.Success)
            {
                // Exists - so update
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Insert
                _btrStatus = _datFile.InsertRecord();

                // Lock if no errors
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock is applied only after a successful insert. An update never locks,
                    // whatever lockType was passed.
                    switch (lockType)
                    {
                        case BtrOpCode.CreateSingleRecAndPosKeypathIndexRec:
                            // The lock result is not checked here, but _btrStatus now holds the
                            // lock status, so Save returns the lock outcome rather than the insert
                            // outcome. A RecordLockedException from the lock method passes out of
                            // Save even though the insert is already written.
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateMultiRecAndPosKeypathIndexRec:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion



        #region Locks  (use with comma and proc data files)
        /// <summary>
        /// Requests a multiple record lock on the database file.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to lock.</param>
        /// <param name="keyNumber">The keyNumber to lock the record against.</param>
        /// <returns>Returns true if the lock succeeds; false if it fails.</returns>
        public bool LockMultiRecord(ref PcrProcd commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back before the lock check, so the object reflects the file
            // buffer even when the exception is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises RecordLockedException instead of returning
            // false. Any other failed lock returns false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Success);
        }


        /// <summary>
        /// Requests a single record lock on the database file.
        /// </summary>
        /// <param name="commonObject">The PcrProcd object to lock.</param>
        /// <param name="keyNumber">The keyNumber to lock the record against.</param>
        /// <returns>Returns true if the lock succeeds; false if it fails.</returns>
        public bool LockSingleRecord(ref PcrProcd commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises RecordLockedException instead of returning
            // false. Any other failed lock returns false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Success);
        }
        #endregion
    }
}
