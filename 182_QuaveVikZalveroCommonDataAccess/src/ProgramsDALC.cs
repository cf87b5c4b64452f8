namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;

    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// Programs Data Access Logic Component
    /// </summary>
    public class ProgramsDALC : _BaseDALC
    {
    #region Constructors (2) 

        /// <summary>
        /// Initializes a new instance of the ProgramsDALC class.
        /// </summary>
        [Browsable(false)]
        public ProgramsDALC()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ProgramsDALC class using a fully qualified DAT file path.
        /// </summary>
        /// <param name="datFileName">The fully qualified file name to open.  Please use QuaveVik.Zalvero.Common.CommonFunctions.MasterFilesDirectory for a production environment.</param>
        /// <param name="userId">The user id that will be attached to all insert/update/delete transactions.</param>
        /// <param name="enableTimestamp">Optional; The flag to indicate whether or not the timestamps on the records should be updated.  Update/Delete transactions.</param>
        /// <param name="accessMode">Optional; The file access mode to be used when opening the DAT file.  Default mode (Normal) only allow read-only transactions.</param>
        /// <param name="cacheTimeout">Optional; The number of minutes to keep the file in cache.  A timeout of -1 will allow the file to remain cached while the application is alive.</param>
        /// <exception cref="System.IO.FileNotFoundException">The DAT file could not be found.</exception>
        /// <exception cref="System.IO.IOException">The DAT file could not be opened.</exception>
        public ProgramsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success aborts construction. FileNotFound becomes
            // FileNotFoundException, and every other status becomes an IOException that names the
            // status.
            if (this._btrStatus != BtrStatus.Success)
            {
                if (this._btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }

                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

    #endregion Constructors 

    #region Methods (22) 

    #region General Methods (8) 

        /// <summary>
        /// Opens the specified DAT file in Btrieve for use by the DAL instance.
        /// </summary>
        /// <param name="datFileName">The fully qualified file name to open.  Please use QuaveVik.Zalvero.Common.CommonFunctions.MasterFilesDirectory for a production environment.</param>
        /// <param name="accessMode">Optional; The file access mode to be used when opening the DAT file.  Default mode (Normal) only allow read-only transactions.</param>
        /// <param name="cacheTimeout">Optional; The number of minutes to keep the file in cache.  A timeout of -1 will allow the file to remain cached while the application is alive.</param>
        /// <param name="enableTimestamp">Optional; The flag to indicate whether or not the timestamps on the records should be updated.  Update/Delete transactions.</param>
        /// <param name="userId">Optional; The user id that will be attached to all insert/update/delete transactions.</param>
        /// <returns>The status of last operation performed against the DAT file.</returns>
        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Hides the base OpenFile. The fixed numeric arguments go to the base open unchanged,
            // and the result is kept in _btrStatus so the constructor and later calls can inspect
            // it.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 975, 983, 987, -1, 994, 1002, 962, -1
                );

            return this._btrStatus;
        }

        /// <summary>
        /// Search to see if a record to the DAT file already exists.
        /// </summary>
        /// <param name="commonObject">Programs instance representing the current record that will be compared</param>
        /// <param name="keyNumber">The key number for which the search will be performed against.</param>
        /// <returns>True if the record exists, othewise false.</returns>
        public bool Exists(ref Programs commonObject, Int16 keyNumber = 0)
        {
            // Exists is a GetEqual. On a match, commonObject is filled with the stored record and
            // the file is positioned on it; otherwise commonObject is reset through tClearRec.
            bool doesRecordExist = this.Get(ref commonObject, keyNumber);

            return doesRecordExist;
        }

        /// <summary>
        /// Performs a Btrieve 5 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an equal search against the Programs instance that is passed in.  If the specified key contains more that one
        /// segment, all corresponding values from the commonObject will be searched for as well.  Btrieve will return an error if the commonObject
        /// is empty, in which case the first record in the **datFile** will be returned.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <param name="keyNumber">The key value that will be searched against.</param>
        /// <returns>Returns true if the g operation returned a successful result code, otherwise, returns false (0 == True, 62 == False).</returns>
        public bool Get(ref Programs commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Success gives false, not only a missing record.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Performs a Btrieve 5 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an equal search against the Programs instance that is passed in.  If the specified key contains more that one
        /// segment, all corresponding values from the commonObject will be searched for as well.  Btrieve will return an error if the commonObject
        /// is empty, in which case the first record in the **datFile** will be returned.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <param name="keyNumber">The key value that will be searched against.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GetEqual(ref Programs commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Get, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve 12 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an first search against the Programs buffer on the specified key.  Btrieve will return an error if the commonObject
        /// is empty.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <param name="keyNumber">The key value that will be searched against.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GetFirst(ref Programs commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve 8 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an greater search against the Programs buffer on the specified key.  Btrieve will return an error if the commonObject
        /// is empty.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <param name="keyNumber">The key value that will be searched against.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GetGreater(ref Programs commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve 9 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an greater-or-equal search against the Programs buffer on the specified key.  Btrieve will return an error if the commonObject
        /// is empty.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <param name="keyNumber">The key value that will be searched against.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GetGreaterOrEqual(ref Programs commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve 13 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an last search against the Programs buffer on the specified key.  Btrieve will return an error if the commonObject
        /// is empty.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <param name="keyNumber">The key value that will be searched against.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GetLast(ref Programs commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve 10 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an less search against the Programs buffer on the specified key.  Btrieve will return an error if the commonObject
        /// is empty.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <param name="keyNumber">The key value that will be searched against.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GetLess(ref Programs commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve 11 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an less-or-equal search against the Programs buffer on the specified key.  Btrieve will return an error if the commonObject
        /// is empty.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <param name="keyNumber">The key value that will be searched against.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GetLessOrEqual(ref Programs commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the records matching the key segments of the input Programs on the specified key, or all records if the key is -1.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <param name="keyNumber">The key that will be searched against; -1 returns all records.</param>
        /// <returns>The list of matching records.</returns>
        public List<Programs> GetList(Programs commonObject, Int16 keyNumber)
        {
            // -1 is the only negative key number accepted; it means all records.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Programs> recordList = new List<Programs>();
            // Becomes false on the first record that does not match, which ends the loop.
            bool addToList = true;

            // With -1 the search object is never read, so it may be null. Records are then walked
            // in key 0 order.
            if (keyNumber == -1)
            { // All records requested
                // GetFirst on key 0 starts at the lowest key 0 value.
                _btrStatus = this._datFile.GetFirst(0);
            }
            else
            { // keyNumber was specified
                // A search object is required only when a real key is given, because its key
                // fields supply the starting value and the comparisons.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record whose key value is not less than the search
                // object's. If there is none, the loop does not run and an empty list is returned.
                _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);                
            }

            // Records come back in key order from the GetGreaterOrEqual position, so the walk
            // stops at the first record whose key field differs. Example: searching key 0 for
            // program code "AB" returns every "AB" record and stops at the first "AC".
            while (_btrStatus == BtrStatus.Success && addToList)
            {
                using (Programs recordObject = new Programs())
                {
                    // recordObject is used only to read the current record's key fields for the
                    // comparisons below.
                    recordObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    #region Perform filtering on a key segment by key segment basis
                    switch (keyNumber)
                    {
                        case -1: // All records requested
                            // Key -1 adds every record without comparing anything.
                            recordList.Add(this.GetRecordData());
                            break;
                        case 0: // Program Code
                            // The comparison ignores case and surrounding spaces, so a stored code
                            // "ab  " matches a search value "AB".
                            if (recordObject.ProgCode.Trim().ToUpper() == commonObject.ProgCode.Trim().ToUpper())
                            {
                                recordList.Add(this.GetRecordData());
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;
                        case 1: // Active flag
                            if (recordObject.Active.Trim().ToUpper() == commonObject.Active.Trim().ToUpper())
                            {
                                recordList.Add(this.GetRecordData());
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;
                        case 2: // StartDate
                            if (recordObject.StartDate.Trim().ToUpper() == commonObject.StartDate.Trim().ToUpper())
                            {
                                recordList.Add(this.GetRecordData());
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;
                        case 3: // Troop
                            // Troop must match first; Barracks and StartDate below only narrow the
                            // result further.
                            if (recordObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                #region Do filtering on key segment by key segment basis
                                // Barracks and StartDate act as extra filters only when the search
                                // object has a non-blank value for them. A blank value accepts any
                                // record under the same troop.
                                if (recordObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    // A mismatch ends the walk instead of skipping the record.
                                    // Only the leading run of records that agree on troop and on
                                    // every non-blank filter is returned.
                                    addToList = false;
                                }
                                else if (recordObject.StartDate.Trim().ToUpper() != commonObject.StartDate.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.StartDate.Trim()))
                                {
                                    addToList = false;
                                }
                                else
                                {
                                    recordList.Add(this.GetRecordData());
                                }
                                #endregion
                            }
                            else
                            {
                                addToList = false;
                            }
                            break;
                        // A key number above 3 reaches this throw only when positioning found a
                        // record. When the file has no record at or after the search value, an
                        // empty list comes back instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                    #endregion
                }

                #region Get next record
                // -1 is not a real key, so the next record is read on key 0 to continue the order
                // started by GetFirst(0).
                if (keyNumber == -1)
                {
                    _btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = this._datFile.GetNext(keyNumber);
                }
                #endregion
            }

            return recordList;
        }

        /// <summary>
        /// Performs a Btrieve 6 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will retrieve a record from the **datFile** based on the position that was set from a previous Btrieve operation method specified
        /// as 'the first argument in the input Programs'.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the comparison values that will be used by the xxxEqual and xxxGreater[OrEqual] operators only.</param>
        /// <param name="keyNumber">The key value that will be used to get the next current record from the 'current-position' of the DAT file.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GetNext(ref Programs commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve 7 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will retrieve a record from the **datFile** based on the position that was set from a previous Btrieve operation method specified
        /// as 'the first argument in the input Programs'.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the comparison values that will be used by the xxxEqual and xxxGreater[OrEqual] operators only.</param>
        /// <param name="keyNumber">The key value that will be used to get the previous current record from the 'current-position' of the DAT file.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GetPrevious(ref Programs commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a Btrieve 22 operation using the already retrieved Bookmark.  This method will move the current record position to the bookmarked position.
        /// The input Programs will have the record contents, any errors returned from Btrieve will encapsulate the Programs instance with empty values.
        /// </summary>
        /// <param name="commonObject">The Programs instance that will be used for updating with the bookmarked record contents.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus GoToBookMark(ref Programs commonObject)
        {
            // Without a bookmark the file is not touched, commonObject keeps its contents, and
            // InvalidRecordAddress is reported.
            if (this._datFile.BookmarkIsSet)
            {
                // The key saved with the bookmark is passed along so the position is restored on
                // that key.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed read resets commonObject through tClearRec, the same as the other
                    // read methods.
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }
            else
            {
                this._btrStatus = Enumerations.BtrStatus.InvalidRecordAddress;

                return this._btrStatus;
            }
        }

        /// <summary>
        /// Performs a Btrieve 33 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an first search against the Programs instance that is passed in.  If the specified key contains more that one
        /// segment, all corresponding values from the commonObject will be searched for as well.  Btrieve will return an error if the commonObject
        /// is empty, in which case the first record in the **datFile** will be returned.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus StepFirst(ref Programs commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs a Btrieve 34 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an last search against the Programs instance that is passed in.  If the specified key contains more that one
        /// segment, all corresponding values from the commonObject will be searched for as well.  Btrieve will return an error if the commonObject
        /// is empty, in which case the first record in the **datFile** will be returned.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus StepLast(ref Programs commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs a Btrieve 24 operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an next search against the Programs instance that is passed in.  If the specified key contains more that one
        /// segment, all corresponding values from the commonObject will be searched for as well.  Btrieve will return an error if the commonObject
        /// is empty, in which case the first record in the **datFile** will be returned.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus StepNext(ref Programs commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs a Btrieve operation on the specified key for a record with the specified key value and a Programs as the first argument.
        /// Method will perform an previous search against the Programs instance that is passed in.  If the specified key contains more that one
        /// segment, all corresponding values from the commonObject will be searched for as well.  Btrieve will return an error if the commonObject
        /// is empty, in which case the first record in the **datFile** will be returned.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus StepPrevious(ref Programs commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
    #endregion General Methods 

    #region Protected Methods (2) 


        /// <summary>
        /// Returns a new instance of the input type created from the Record buffer in the DAT file.  The consumer of this method is responsible
        /// for the disposal of the returned object.
        /// </summary>
        /// <returns>An instance of the specific type created from the Record buffer in the DAT file.</returns>
        private Programs GetRecordData()
        {
            Programs returnData = new Programs();
            returnData.tRecBuffer = this._datFile.Record.ValueRaw;

            return returnData;
        }

        /// <summary>
        /// Performs the specified Btrieve OpCode operation against the DAT file with the specified corresponding commonObject and keyNumber
        /// arguments.  The commonObject buffer will be updated upon successful completion.
        /// </summary>
        /// <param name="btrOpCode">The operation code.  This code will determine how the DAT file is going to be reading the commonObject.</param>
        /// <param name="commonObject">The commonObject containing the values to be used for the Btrieve operation.</param>
        /// <param name="keyNumber">The value of the key with which to perform the Btrieve operation.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode btrOpCode, ref Programs commonObject, Int16 keyNumber = 0)
        {
            // Copy the commonObject's byte buffer with the values that will be setup for the operation.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Perform the operation based on the input btrOpCode parameter OpCode
            switch (btrOpCode)
            {
                case BtrOpCode.Get:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                // The step operations move through the file in physical order and take no key, so
                // keyNumber is ignored for them.
                case BtrOpCode.StepFirst:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }

            // Update the commonObject if the operation was successful.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // On any failed read, the caller's object is reset through tClearRec, so the
                // search values it carried are lost. A caller that needs them again must keep its
                // own copy before the call.
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }
    #endregion Protected Methods 

    #region Update Methods (7) 

        /// <summary>
        /// Deletes the current record from the **datFile** if a record was matched by **Exists(commonObject, keyNumber)**.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the comparison values that will be used by the Exists method.</param>
        /// <param name="keyNumber">The key to search against in order to find a matching record.</param>
        /// <returns>True if a record was found with the set search definition.</returns>
        public bool Delete(Programs commonObject, Int16 keyNumber = 0)
        {
            // Exists positions the file on the matching record before the delete runs. When
            // nothing matches, nothing is deleted and commonObject has still been reset through
            // tClearRec, because that call changes the object itself even though it is not passed
            // by reference here.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Call the base DeleteRecord method
                this._btrStatus = this.DeleteLast();

                if (this._btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Performs a Btrieve 2 operation on the **datFile** with a Programs as the first argument.  The insert operation will attempt to generate
        /// duplicate values for the keys in the passed in Programs.  If the Btrieve operation for inserting the contents of the Programs is not
        /// successful, the Programs will not be updated.  If a call to Insert fails then confirm that the contents of the commonObject do not
        /// have die contents of an existing record.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the chriteria for the insert operation; allows for duplicate key generation.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus Insert(ref Programs commonObject)
        {
            // If the insert fails, commonObject keeps the values the caller passed in.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.InsertRecord();

            // Update the input commonObject if the insert succeeded.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Creates a copy of the input commonObject so that the commonObject is not updated if the Record does not already exist but then calls 
        /// either Insert or Update based on the value of the first argument.  This method will update the commonObject if either Insert or Insert fails.
        /// Callers can check the contents of the commonObject after this method returns to confirm the insert succeeded.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the chriteria for the update/insert operation.</param>
        /// <param name="keyNumber">The key to search against in order to find a matching record.</param>
        /// <returns>Returns true if the either an update or insert succeeded.</returns>
        public bool InsertOrUpdate(Programs commonObject, Int16 keyNumber = 0)
        {
            Programs tempComonObject = new Programs();
            tempComonObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists overwrites commonObject's buffer, either with the found record or through
            // tClearRec. The write therefore goes through tempComonObject, loaded before the
            // lookup, so the caller's values are what get saved.
            if (this.Exists(ref commonObject, keyNumber)) // check record existance for operation
            {
                // The update lands on the record that the GetEqual inside Exists just positioned
                // on. Afterwards commonObject holds the lookup result, not the saved values.
                return this.Update(ref tempComonObject) == BtrStatus.Success;
            }
            else
            {
                return this.Insert(ref tempComonObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Saves the contents of Programs to the **datFile** as a record update or insert depending on the existance of a record using the key number as
        /// the search definition.  If the record does not already exist, the method calls doEqual to determine if there is a record lock on the record.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the chriteria for the save operation.</param>
        /// <param name="keyNumber">The key to search against in order to find a matching record.</param>
        /// <returns>Returns Btrieve statuscode as an integer.</returns>
        public BtrStatus SaveAndLockMulti(Programs commonObject, Int16 keyNumber = 0)
        {
            // The multi-record lock is taken only when Save ends in an insert; the update path
            // takes no lock here.
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualMultiLock);
        }

        /// <summary>
        /// Saves the contents of Programs to the **datFile** as a record update or insert depending on the existance of a record using the key number as
        /// the search definition.  If the record does not already exist, the method calls doEqual preserver locking to determine if the record has a lock
        /// on it.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the chriteria for the save operation.</param>
        /// <param name="keyNumber">The key to search against in order to find a matching record.</param>
        /// <returns>Returns Btrieve statuscode as an integer.</returns>
        public BtrStatus SaveAndLockSingle(Programs commonObject, Int16 keyNumber = 0)
        {
            // The single-record lock is taken only when Save ends in an insert; the update path
            // takes no lock here.
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualSingleLock);
        }

        /// <summary>
        /// Performs a Btrieve 3 operation on the **datFile** with a Programs as the first argument.  The update operation will update the currently
        /// loaded record.  Consumer of this method must insure that a Get operation **before** attempting to call Update.
        /// If the Btrieve operation for updating the contents of the Programs is not
        /// successful, the Programs will not be updated.  If a call to Update fails then confirm that the contents of the *commonObject* do not
        /// have the same original key values.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the chriteria for the Update operation; will update the currently loaded record.</param>
        /// <returns>Returns Btrieve StatusCode as an integer.</returns>
        public BtrStatus Update(ref Programs commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update overwrites the record the file is currently positioned on, so a Get on the
            // same record must come first. If the update fails, commonObject is left as it was
            // passed in.
            this._btrStatus = this._datFile.UpdateRecord(-1);

            // Update the input commonObject if the update succeeded.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Saves the contents of Programs to the **datFile** as a record update or insert depending on the existance of a record using the key number as
        /// the search definition.  If the optional BtrOpCode is given, calls to Btrieve's GetEqual method with the applicable locking rule will be performed
        /// prior to a record insert; if required.
        /// </summary>
        /// <param name="commonObject">The Programs instance containing the chriteria for the save operation.</param>
        /// <param name="keyNumber">The key to search against in order to find a matching record.</param>
        /// <param name="lockType">
        /// The single/multi record locking type to be performed if a record is about to be inserted.  
        /// <para>Default is None will cause the method to ignore locking tests after the record has been inserted.  Used for backward compatibility.</para>
        /// <para>None  = Operation Successful  (No locking is attempted upon Insert)</para>
        /// <para>200   = Operation Successful  (Single-Record Locking for GetEqual)</para>
        /// <para>400   = Operation Successful  (Multi-Record Locking for GetEqual)</para>
        /// </param>
        /// <returns>Returns Btrieve statuscode as an integer.</returns>
        private BtrStatus Save(Programs commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
             // The lock type is checked before the record buffer is touched, so an unsupported
             // code throws without any read or write against the file.
             if (lockType != BtrOpCode.None
                    && lockType != BtrOpCode.GetEqualSingleLock
                    && lockType != BtrOpCode.GetEqualMultiLock)
             {
                 throw new ArgumentOutOfRangeException("lockType");
             }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left in _btrStatus by the
            // last operation this instance ran. A successful Get on the same record is therefore
            // expected just before a save, and any other status leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                // Overwrites whichever record the file is positioned on, using the buffer set just
                // above.
                _btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            { // record knows nothing about the record we're going to save, do an insert
                // After a successful insert, the lock call below assigns _btrStatus again, so the
                // value returned is then the lock status rather than the insert status. A
                // RecordLockedException thrown by the lock leaves the new record already inserted.
                _btrStatus = this._datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                { // Confirm if the record is locked
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualSingleLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualMultiLock:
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
        /// Attempts to lock a record based on the the current record position in **datFile**.  This method performs 'multi-record' btrieve
        /// locking.  This has the same effect as calling GetEqualMultiLock.  *Note* ** this method may interfere with table locks as it is 
        /// a row lock only, not a full table lock.**
        /// </summary>
        /// <param name="keyNumber">The key number within the **datFile** to use for the lock operation.</param>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <returns>True if the lock succeed or false if the locking fails.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.RecordLockedException">The record could not be locked because it is in use by another process.</exception>
        public bool LockMultiRecord(ref Programs commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            
            // The buffer is copied back into commonObject whether or not the lock succeeded.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A lock conflict raises RecordLockedException instead of returning false. False is
            // returned only for other failed statuses.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Attempts to lock a record based on the the current record position in **datFile**.  This method performs 'single-record' btrieve
        /// locking.  This has the same effect as calling GetEqualSingleLock.  *Note* ** this method may interfere with table locks as it is 
        /// a row lock only, not a full table lock.**
        /// </summary>
        /// <param name="keyNumber">The key number within the **datFile** to use for the lock operation.</param>
        /// <param name="commonObject">The Programs instance containing the values that will be used for the search.</param>
        /// <returns>True if the lock succeed or false if the locking fails.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.RecordLockedException">The record could not be locked because it is in use by another process.</exception>
        public bool LockSingleRecord(ref Programs commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            
            // As with the multi-record lock, commonObject is refreshed from the file buffer
            // regardless of the outcome.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A lock conflict throws; other failures return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Success);
        }

    #endregion Update Methods 

    #endregion Methods 
    }
}
