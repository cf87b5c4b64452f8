using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for Suspect1 records in a DAT file. Every call passes data through the single
    /// shared record buffer of _datFile and leaves its result in _btrStatus, so calls on one
    /// instance must not interleave.
    /// </summary>
    public class Suspect1DALC : _BaseDALC
    {
        #region Constructors and OpenFile
        /// <summary>
        /// Constructs a new Suspect1DALC object.
        /// </summary>
        public Suspect1DALC()
            : base()
        { }

        /// <summary>
        /// Constructs a new Suspect1DALC object and opens the specified DAT file for processing.
        /// </summary>
        /// <param name="datFileName">The filename of the DAT file to be accessed.</param>
        /// <param name="userId">The name of the user who has opened the file for processing.</param>
        /// <param name="enableTimestamp">A flag indicating whether the file should be timestamped when it is opened.</param>
        /// <param name="accessMode">The types of access to allow other processes to access the file beyond the current one.</param>
        /// <param name="cacheTimeout">The length of time in seconds to keep the Btrieve buffers cached for this file.
        /// If a value of -1 is specified, the default Btrieve buffering settings are used.  The value of 0 disables
        /// buffering altogether.</param>
        /// <param name="systemId">The name of the system in association to the file open.</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when the DAT file could not be located.</exception>
        /// <exception cref="System.IO.IOException">Thrown when the file could not be opened for some other reason.  Check the
        /// LastStatus property for more info.</exception>
        public Suspect1DALC(string datFileName, string userId = " ", 
            bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, string systemId = " ")
            : this()
        {
            //Open the specified file
            this.OpenFile(datFileName: datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, 
                enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);

            //Check the status of the Open process
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    //Open was successful
                    break;

                // A missing file gets its own exception type. Every other non-NoError status
                // becomes an IOException, so a constructed object always has its file open.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException(message: "Could not find DAT file.", fileName: datFileName);

                default:
                    throw new System.IO.IOException(message: "Unable to open file '" + datFileName
                        + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the specified DAT file for processing.
        /// </summary>
        /// <param name="datFileName">The filename of the DAT file to be accessed.</param>
        /// <param name="userId">The name of the user who has opened the file for processing.</param>
        /// <param name="enableTimestamp">A flag indicating whether the file should be timestamped when it is opened.</param>
        /// <param name="accessMode">The types of access to allow other processes to access the file beyond the current one.</param>
        /// <param name="cacheTimeout">The length of time in seconds to keep the Btrieve buffers cached for this file.
        /// If a value of -1 is specified, the default Btrieve buffering settings are used.  The value of 0 disables
        /// buffering altogether.</param>
        /// <param name="systemId">The name of the system in association to the file open.</param>
        /// <returns>The BtrStatus return value for the DATFile Open() and SetTimestampField() processes combined.
        /// With the exception of the two Open return codes, and UnfreeableButLoaded (which is ignored and never returned.)
        /// If either operation could not be completed for any other reason, that return code is passed back or NoError is
        /// passed back if both operations succeeded.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, bool enableTimestamp = true, 
            string userId = " ", string systemId = " ")
        {
            // These are byte offsets of the create and amend stamp fields within the Suspect1
            // record, and they must follow its layout. Both groups use the same spacing: time is 8
            // bytes after the stamp (435 to 443, 454 to 462), and user is 4 bytes after the time
            // (443 to 447, 462 to 466).
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                createdDatePosition: 435,
                createdTimePosition: 443,
                createdIdPosition: 447,
                createdInSystemPosition: -1,
                modifiedDatePosition: 454,
                modifiedTimePosition: 462,
                modifiedIdPosition: 466,
                modifiedInSystemPosition: -1);

            // The status is also kept in _btrStatus because the constructor checks that field and
            // not the return value.
            return this._btrStatus;
        }
        #endregion

        #region Data Accessor Module Public GET Methods
        /// <summary>
        /// Tests for the existence of a record based on the specified key.
        /// </summary>
        /// <param name="commonObject">The object that defines the instance to test for.</param>
        /// <param name="keyNumber">The index number of the key to use in determining if the record exists.</param>
        /// <returns>True if the record was found; False if the record was not found.</returns>
        public bool Exists(ref Suspect1 commonObject, short keyNumber = 0)
        {
            // This is the same call as Get, so the object is overwritten with the stored record
            // when found and cleared when not.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the file based on specific criteria.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>True if the record was found; False if the record was not found.</returns>
        public bool Get(ref Suspect1 commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, including lock or position errors, reads as not
            // found.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Retrieves a record from the file based on specific criteria.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve GetEqual operation.</returns>
        public BtrStatus GetEqual(ref Suspect1 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the table starting at the first record and working at the pre-defined key.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve GetFirst operation.</returns>
        public BtrStatus GetFirst(ref Suspect1 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates and returns the next record in the Dat file based on the next key value that is greater than the one specified.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve GetGreater operation.</returns>
        public BtrStatus GetGreater(ref Suspect1 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates and returns the next record in the Dat file based on the next key value that is greater than or equal to the one specified.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve GetGreaterOrEqual operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Suspect1 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the table starting at the last record and working at the pre-defined key.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve GetLast operation.</returns>
        public BtrStatus GetLast(ref Suspect1 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates and returns the next record in the Dat file based on the next key value that is less than the one specified.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve GetLess operation.</returns>
        public BtrStatus GetLess(ref Suspect1 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates and returns the next record in the Dat file based on the next key value that is less than or equal to the one specified.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve GetLessOrEqual operation.</returns>
        public BtrStatus GetLessOrEqual(ref Suspect1 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of all records that meet the specified criteria.
        /// </summary>
        /// <param name="commonObject">The table object whose key value should be used as a filter to return records.
        /// If at least one of the key values is seen to be populated, these values are used to filter the returned
        /// list of records accordingly.  If the table object specified is null or is not initialized, the entire
        /// list of records is returned according to the keyNumber specified or the primary key if the keyNumber
        /// is omitted.</param>
        /// <param name="keyNumber">The specific key to use for the retrieval process.</param>
        /// <returns>A list of all the retrieved records.</returns>
        public List<Suspect1> GetList(Suspect1 commonObject, short keyNumber)
        {
            //Big verification process
            if (keyNumber < -1)
            {
                // -1 means the whole table in key 0 order. Numbers above 2 are rejected only
                // inside the loop, so with no record at or after the search key they simply return
                // an empty list.
                throw new ArgumentOutOfRangeException("keyNumber");
            }


            //Variables
            List<Suspect1> listItem = new List<Suspect1>();
            // Records come back in key order, so the first record whose key no longer matches ends
            // the matching range. The flag stops the loop after that record.
            bool isValid = true;

            //Place the cursor at the specified starting point
            if (keyNumber == -1)
            {
                //No object specified.  Just retrieve the entire table of data
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else if (commonObject == null)
            {
                // A search object is required for every key except -1.
                throw new ArgumentNullException("commonObject");
            }
            else
            {
                //Object specified, only return matching records
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search key is taken from the object's buffer, so the cursor lands on the
                // first record whose key is equal to or greater than the search values. That is
                // the start of the matching range if any record matches.
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }


            //Cycle through all the records and add the valid ones to the list
            while (this._btrStatus == BtrStatus.NoError)
            {
                //Set the common object for the current record
                using (Suspect1 currentRecord = new Suspect1())
                {
                    //The current record in the table
                    currentRecord.tRecBuffer = this._datFile.Record.ValueRaw;

                    //Validity check
                    switch (keyNumber)
                    {
                        // No filter is applied, so every record read by the key 0 walk is added.
                        case -1:
                            //Simply return the entire table contents
                            {
                                Suspect1 temp = this.GetRecordData();
                                //Add this record to the list of suspects
                                listItem.Add(temp);
                            }
                            break;

                        case 0:
                            // Key 0 matches on incident number and then sequence, trimmed and
                            // compared without regard to case. A blank Seq in the search object
                            // matches every sequence under that incident number.
                            if (currentRecord.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                //A specified sequence must match as well
                                if (currentRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() 
                                    && (!string.IsNullOrEmpty(commonObject.Seq.Trim())))
                                {
                                    // This break leaves only the switch and skips the Add. The
                                    // while loop is left further down, after one more GetNext has
                                    // run.
                                    isValid = false;
                                    break;
                                }

                                {
                                    Suspect1 temp = this.GetRecordData();
                                    //Add this record to the list of suspects
                                    listItem.Add(temp);
                                }
                            }
                            else
                            {
                                isValid = false;
                            }
                            break;

                        case 1:
                            // Key 1 collects every record with the same last name, trimmed and
                            // compared without regard to case.
                            if (currentRecord.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                {
                                    Suspect1 temp = this.GetRecordData();
                                    //Add this record to the list of suspects
                                    listItem.Add(temp);
                                }
                            }
                            else
                            {
                                isValid = false;
                            }
                            break;

                        case 2:
                            // Key 2 collects every record with the same SSN, trimmed and compared
                            // without regard to case.
                            if (currentRecord.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                {
                                    Suspect1 temp = this.GetRecordData();
                                    //Add this record to the list of suspects
                                    listItem.Add(temp);
                                }
                            }
                            else
                            {
                                isValid = false;
                            }
                            break;

                        default:
                            // This is reached only after a first record was found. An unsupported
                            // key against an empty range returns an empty list instead of
                            // throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key["
                                + keyNumber.ToString() + "]");
                    }
                }


                //Get the next record to check
                if (keyNumber == -1)
                {
                    //Simply retrieve records in the order in which they were added
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    //Get the next record to check
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }


                //Exit out if a key breakage has occurred
                if (!isValid)
                {
                    // _btrStatus now holds the result of that extra GetNext, not a failure of the
                    // search, so it may still read NoError.
                    break;
                }
            }

            //Return the list of all valid records
            return listItem;
        }

        /// <summary>
        /// Locates and returns the next record in the Dat file based on the next key value that is greater than the one specified.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve GetNext operation.</returns>
        public BtrStatus GetNext(ref Suspect1 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates and returns the next record in the Dat file based on the next key value that is less than the one specified.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <param name="keyNumber">The index number of the table's key to use as a guide to retrieve the record.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve GetPrevious operation.</returns>
        public BtrStatus GetPrevious(ref Suspect1 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the dat table that is based upon a bookmark.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <returns>The BtrStatus return value based on the Btrieve operation for GetDirect.  Otherwise,
        /// "InvalidPositionBlock" if the bookmark has not been set.</returns>
        public BtrStatus GoToBookMark(ref Suspect1 commonObject)
        {
            // Without a bookmark, InvalidPositionBlock is returned and neither the file position
            // nor the object is touched.
            if (this._datFile.BookmarkIsSet)
            {
                //Get
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                //Store
                if (this._btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, as the keyed gets do.
                    commonObject.tClearRec();
                }

                //Return
                return this._btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.InvalidPositionBlock;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the first record stored, starting at the physical beginning of the file.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve StepFirst operation.</returns>
        public BtrStatus StepFirst(ref Suspect1 commonObject)
        {
            // Step operations ignore the key. The 0 only fills the parameter, and order follows
            // physical storage.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the last record stored, starting at the physical end of the file.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve StepLast operation.</returns>
        public BtrStatus StepLast(ref Suspect1 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the record that was stored next, based upon the current physical location of the last
        /// StepFirst (or StepLast) operation.  Can be likened to key 0.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve StepNext operation.</returns>
        public BtrStatus StepNext(ref Suspect1 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the record that was stored previous to the current record, based upon the current physical location
        /// of the last StepFirst (or StepLast) operation.  This is regardless of the sort order on key 0, so if the last
        /// operation retrieved the last record physically (StepLast) then StepPrevious may cause records to appear out of
        /// order if key 0 is ascending and not unique.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record retrieved.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve StepPrevious operation.</returns>
        public BtrStatus StepPrevious(ref Suspect1 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Wraps the record currently in the file buffer in a new Suspect1 and copies nothing else.
        /// </summary>
        private Suspect1 GetRecordData()
        {
            //Retrieve the record according to the record buffer's current content
            {
                Suspect1 commonObject = new Suspect1();
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;


                //Return the assembled object
                return commonObject;
            }
        }

        /// <summary>
        /// The object's buffer is loaded first because the keyed gets take their search key from
        /// the record buffer. On success the object receives the retrieved record. On any other
        /// status it is cleared, so the caller's search values are lost after a miss. An operation
        /// not listed in the switch leaves _btrStatus as it was.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Suspect1 commonObject, short keyNumber = 0)
        {
            //Set for Btrieve operation
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;


            //Retrieve by the specified criteria
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = this._datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    _btrStatus = this._datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    _btrStatus = this._datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = this._datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    _btrStatus = this._datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    _btrStatus = this._datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:
                    _btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.StepFirst:
                    _btrStatus = this._datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:
                    _btrStatus = this._datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    _btrStatus = this._datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    _btrStatus = this._datFile.StepPrevious();
                    break;
            }


            //Re-Set the incoming record object
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }
        #endregion


        #region Data Accessor Module Public SET Methods
        /// <summary>
        /// Deletes a record from the database based on the object provided.
        /// </summary>
        /// <param name="commonObject">The object that defines the instance to delete.</param>
        /// <param name="keyNumber">The index number of the key to use in testing for existence (not really used here.
        /// Single record selection is always based on the file's primary key.</param>
        /// <returns>True if the record was deleted; False if the record could not be deleted (not found or not owned).</returns>
        public bool Delete(Suspect1 commonObject, short keyNumber = 0)
        {
            //Operate
            if (this.Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the record the GetEqual inside Exists just positioned on, so
                // no other file operation may come between the two. Exists also replaces the
                // caller's object contents with the stored record, or clears them on a miss.
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.NoError)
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
        /// Inserts a new record into the table.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record to insert.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve Insert operation.</returns>
        public BtrStatus Insert(ref Suspect1 commonObject)
        {
            //Set for Btrieve operation
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;


            //Retrieve by the specified criteria
            _btrStatus = this._datFile.InsertRecord();


            //Re-Set the incoming record object
            if (_btrStatus == BtrStatus.NoError)
            {
                // The object is refreshed only on success. On failure it keeps the caller's
                // values, unlike the get methods, which clear it.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }


            return this._btrStatus;
        }

        /// <summary>
        /// Tests for the existence of the associated record in the database.  If the record exists,
        /// an Update method call is made using the current populated object.  Otherwise the
        /// object is added to the database by calling the Insert method.
        /// </summary>
        /// <param name="commonObject">The object that defines the instance to test for and
        /// add if necessary or modify if found.</param>
        /// <param name="keyNumber">The index number of the key to use in testing for existence.
        /// Not really used here.  Single record selection is always based on the file's primary key.</param>
        /// <returns>True if record is successfully updated; False otherwise.</returns>
        public bool InsertOrUpdate(Suspect1 commonObject, short keyNumber = 0)
        {
            //please do not remove temp object copy
            //need to copy the table object cause the Exists checks below
            //have the side effect of changing the original table object
            Suspect1 tempObj = new Suspect1();
            // Exists is given this copy, so the caller's object keeps the values it supplied;
            // those are the ones written, and it receives the refreshed buffer.
            tempObj.tRecBuffer = commonObject.tRecBuffer;

            //Operate
            if (this.Exists(ref tempObj, keyNumber))
            {
                // Update acts on the current position, which the GetEqual inside Exists has just
                // set on the matching record.
                return (this.Update(ref commonObject) == BtrStatus.NoError);
            }
            else
            {
                return (this.Insert(ref commonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// This is the multiple-lock form of SaveAndLockSingle. It needs the same preceding
        /// GetEqual and takes the lock only when the record was inserted.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Suspect1 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualMulti);
        }

        /// <summary>
        /// Saves the table object passed to the DAT file.  If the specified record already exists,
        /// it is located and updated.  Otherwise, the record is inserted as a new record.
        /// As well, it will obtain a single lock on the specified record if it was able to be
        /// inserted or updated.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record to save.</param>
        /// <param name="keyNumber">The specific key to use for the retrieval process and possible lock.</param>
        /// <returns>BtrStatus return value based on whether an Update or Insert took place.  The value
        /// returned is based upon the Btrieve operation executed.</returns>
        public BtrStatus SaveAndLockSingle(Suspect1 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualSingle);
        }

        /// <summary>
        /// Updates a record based on the currently populated table object.
        /// The operation fails if no current cursor position exists.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record to update.</param>
        /// <returns>The BtrStatus code representing the result of the Btrieve Update operation.</returns>
        public BtrStatus Update(ref Suspect1 commonObject)
        {
            //Set for Btrieve operation
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;


            //Retrieve by the specified criteria
            _btrStatus = this._datFile.UpdateRecord(-1);


            //Re-Set the incoming record object
            if (_btrStatus == BtrStatus.NoError)
            {
                // The object is refreshed only on success. On failure it keeps the caller's
                // values, unlike the get methods, which clear it.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }


            return this._btrStatus;
        }

        /// <summary>
        /// Whether this updates or inserts depends only on the _btrStatus left by the previous call
        /// on this object, so a GetEqual on the same record (Get, Exists or GetEqual) must run
        /// right before Save and nothing may touch the file in between. keyNumber is used only for
        /// the lock after an insert, and a lockType of Unknown means no lock is taken.
        /// </summary>
        private BtrStatus Save(Suspect1 commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.Unknown)
        {
            //Sanity check
            if ((lockType != BtrOpCode.Unknown) && (lockType != BtrOpCode.GetEqualSingle) 
                && (lockType != BtrOpCode.GetEqualMulti))
            {
                // Only no lock, a single lock or a multiple lock are accepted.
                throw new ArgumentOutOfRangeException("lockType");
            }


            //Set for Btrieve operation
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;


            //Check for record existence, thus deciding between update or insert
            if (this._btrStatus == BtrStatus.NoError)
            {
                //Record exists (because the _btrStatus is in a GetEqual status currently),
                //So retrieve by the specified criteria
                _btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                //Record is new (because the _btrStatus is not in a GetEqual status),
                //So retrieve by the specified criteria
                _btrStatus = this._datFile.InsertRecord();


                //On an insert operation, obtain the requested lock (if specified) at this point
                if (_btrStatus == BtrStatus.NoError)
                {
                    //Lock (if indicated)
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualSingle:
                            // A RecordLockedException thrown here comes after the insert has
                            // already succeeded, so the new record stays in the file without the
                            // lock.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetEqualMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }


            return this._btrStatus;
        }
        #endregion


        #region Data Accessor Module Public Locking Methods
        /// <summary>
        /// Obtains a multiple lock on the specified record.  Normally this will cause lock data
        /// to be broadcast to all other workstations indicating who has the lock, which system
        /// (if specified in the open), and the workstation's current logged in ZALVERO user id.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record to obtain the lock for.</param>
        /// <param name="keyNumber">The key number to use for the record location and lock.</param>
        /// <returns>True if the multiple lock was successful, False otherwise.</returns>
        public bool LockMultiRecord(ref Suspect1 commonObject, short keyNumber)
        {
            //Assign temporary values
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Lock the record, and retrieve once locked (if possible)
            _btrStatus = this._datFile.LockMultiRecord(keyNumber);

            //Move temporary value back to the table object
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;


            //Check lock status
            if (RecordWasLocked)
            {
                // The exception is raised after the buffer was copied back, so commonObject
                // already holds whatever the lock call left in it. A locked record never reaches
                // the false return below.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }


            // Any status other than NoError that the RecordWasLocked check lets through is
            // reported as false.
            return (this._btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Obtains a single lock on the specified record.  Normally this will cause lock data
        /// to be broadcast to all other workstations indicating who has the lock, which system
        /// (if specified in the open), and the workstation's current logged in ZALVERO user id.
        /// </summary>
        /// <param name="commonObject">The table object to hold the record to obtain the lock for.</param>
        /// <param name="keyNumber">The key number to use for the record location and lock.</param>
        /// <returns>True if the single lock was successful, False otherwise.</returns>
        public bool LockSingleRecord(ref Suspect1 commonObject, short keyNumber)
        {
            //Assign temporary values
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Lock the record, and retrieve once locked (if possible)
            _btrStatus = this._datFile.LockSingleRecord(keyNumber);

            //Move temporary value back to the table object
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;


            //Check lock status
            if (RecordWasLocked)
            {
                // The exception is raised after the buffer was copied back, so commonObject
                // already holds whatever the lock call left in it. A locked record never reaches
                // the false return below.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }


            return (this._btrStatus == BtrStatus.NoError);
        }
        #endregion
    }
}
