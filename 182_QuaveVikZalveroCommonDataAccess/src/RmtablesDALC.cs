using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess 
{
    /// <summary>
    /// Data access for Rmtables entries in one DAT file. Every call replaces _btrStatus and the
    /// file's current position, and Save, Update and Delete depend on both. Operations on one
    /// instance must therefore not interleave.
    /// </summary>
    public class RmtablesDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the RmtablesDALC class.
        /// </summary>
        public RmtablesDALC()
        {
            // Intentionally left empty.
        }

        /// <summary>
        /// Initializes a new instance of the RmtablesDALC class.
        /// </summary>
        /// <param name="datFileName">File path.</param>
        /// <param name="userId">User ID for timestamping insert/updates.</param>
        /// <param name="enableTimestamp">[optional] Enables/Disables the timestamping of insert/updates. Default = enabled.</param>
        /// <param name="accessMode">[optional] File access mode. Default = open normal.</param>
        /// <param name="cacheTimeout">[optional] Cache timeout in milliseconds. Default = -1. <para/>-1  = Uses the DAL's default value (default)<para/>0   = Disables caching<para/>&gt; 0 = Value used as specified</param>
        /// <param name="systemId">[optional] System ID for timestamping insert/updates. Default = ' '.</param>
        public RmtablesDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // An open failure becomes an exception, so a constructed instance always has an open
            // file. A missing file gives FileNotFoundException. Any other non-Ok status gives
            // IOException with the status in the message.
            switch (this._btrStatus)
            {
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                case BtrStatus.Ok:
                    // All is fine.  Intentionally left blank.
                    break;

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #region Methods - Public

        /// <summary>
        /// Opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName">File path.</param>
        /// <param name="accessMode">[optional] File access mode. Default = open normal.</param>
        /// <param name="cacheTimeout">[optional] Cache timeout in milliseconds. Default = -1. <para/>-1  = Uses the DAL's default value (default)<para/>0   = Disables caching<para/>&gt; 0 = Value used as specified</param>
        /// <param name="enableTimestamp">[optional] Enables/Disables the timestamping of insert/updates. Default = enabled.</param>
        /// <param name="userId">[optional] User ID for timestamping insert/updates. Default = ' '.</param>
        /// <param name="systemId">[optional] System ID for timestamping insert/updates. Default = ' '.</param>
        /// <returns> Returns the Btrieve operational result. </returns>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, so later calls that read the
            // last status, such as Save, see it.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 288, 296, 300, 307, 206, 214, 218, 225);

            return this._btrStatus;
        }

        /// <summary>
        /// Indicates whether or not a record exists in the DAT file.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>True if the record exists, False otherwise.</returns>
        public Boolean Exists(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            // On a miss commonObject is cleared, as for every Get operation here.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the DAT file that is equal to the specified Common object.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>True if the record exists, False otherwise.</returns>
        public Boolean Get(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Ok, including lock or I/O errors, is reported as false. False
            // therefore does not always mean the record is missing.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Gets a record from the DAT file that is equal to the specified Common object.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GetEqual(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record from the DAT file, using the specifed sort order.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GetFirst(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the DAT file that is greater than the specified Common object.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GetGreater(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the DAT file that is greater than, or equal to, the specified Common object.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GetGreaterOrEqual(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record from the DAT file, using the specifed sort order.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GetLast(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the DAT file that is less than the specified Common object.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GetLess(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the DAT file that is less than, or equal to, the specified Common object.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GetLessOrEqual(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of Rmtables objects matching the specified criteria.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[OPTIONAL] Key number to be used for the comparison(s).
        /// Set to -1 to return all records in key 0 order</param>
        /// <returns>List of populated Rmtables objects matching the specified criteria.</returns>
        public List<Rmtables> GetList(Rmtables commonObject, Int16 keyNumber)
        {
            // Values below -1 are rejected before any file access; larger unsupported keys are
            // caught in the switch below.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Rmtables> objectList = new List<Rmtables>();
            Boolean keepGoing = true;

            // Key -1 lists the whole file in key 0 order. It is the only mode in which
            // commonObject may be null, since no comparison values are read from it.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search buffer is seeded from commonObject, so GetGreaterOrEqual starts at
                // the first record whose key is not below these values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && keepGoing)
            {
                // This object is used only to read the current record's fields for the stop test.
                using (Rmtables ramObject = new Rmtables())
                {
                    ramObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Only keys -1, 0 and 1 are handled. A larger key number throws here, but only
                    // once the first read succeeds. If positioning fails, the loop never runs and
                    // an empty list is returned.
                    switch (keyNumber)
                    {
                        case -1:
                            objectList.Add(this.GetRecordData());
                            break;

                        case 0:
                            // Key 0 reads forward from the first entry at or after the given Table
                            // and KeyCode, and stops at the first record outside that range.
                            // Comparison ignores case and surrounding spaces, so " ab " matches
                            // "AB". With Table "AB" and a blank KeyCode, every "AB" entry is
                            // returned. With KeyCode "X1", entries are returned only while their
                            // KeyCode is "X1".
                            if (ramObject.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
                            {
                                if (ramObject.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    keepGoing = false;
                                }
                                else
                                {
                                    objectList.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        case 1:
                            // Key 1 applies the same range rule to ModifiedDate and ModifiedTime.
                            // A blank ModifiedTime returns every record with that date; otherwise
                            // records must match both fields.
                            if (ramObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (ramObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    keepGoing = false;
                                }
                                else
                                {
                                    objectList.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Reads continue on the key that positioned the cursor; for key -1 that is key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return objectList;
        }

        /// <summary>
        /// Gets a record from the DAT file that is greater than the specified Common object.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GetNext(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the DAT file that is less than the specified Common object.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Valid Rmtables instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GetPrevious(ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the stored bookmarked item to avoid re-searching, doesn't cause non-repeatable read conditions.
        /// </summary>
        /// <param name="commonObject">[OUT] Reference to the Common object to populate.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus GoToBookMark(ref Rmtables commonObject)
        {
            // Without a bookmark no read is made, and commonObject is left unchanged.
            if (_datFile.BookmarkIsSet)
            {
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

            // InvalidRecordAddress is returned to signal that no bookmark has been set.
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the file, regardless of the key number.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common object to populate.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus StepFirst(ref Rmtables commonObject)
        {
            // Step operations walk the file in physical order and take no key, so 0 only fills the
            // parameter.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the last record in the file, regardless of the key number.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common object to populate.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus StepLast(ref Rmtables commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the first record past the current position in the file, regardless of the key number..
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common object to populate.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus StepNext(ref Rmtables commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the record before the current position in the file, regardless of the key number.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common object to populate.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        public BtrStatus StepPrevious(ref Rmtables commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the data and generates a new Common object, populating all of the properties.
        /// </summary>
        /// <returns>Returns the Common object whose properties are populated with the relevant data.</returns>
        private Rmtables GetRecordData()
        {
            Rmtables objectData = new Rmtables();
            objectData.tRecBuffer = _datFile.Record.ValueRaw;
            return objectData;
        }

        /// <summary>
        /// Executes the specified Btrieve "Get" command using the specified parameters.
        /// </summary>
        /// <param name="operation">Get operation to be executed.</param>
        /// <param name="commonObject">[IN/OUT] Valid Common object instance.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Rmtables commonObject, Int16 keyNumber = 0)
        {
            // The object's buffer is loaded first because it supplies the key values for the Get
            // operations; the Step operations do not use them.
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

            // On any failure, including not found, the caller's object is cleared. Key values set
            // before a missed Get or Exists are lost and must be set again before a retry.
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
        #endregion

        #region Methods - Public Save

        /// <summary>
        /// Deletes the specified record.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common object to delete.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public Boolean Delete(Rmtables commonObject, Int16 keyNumber = 0)
        {
            // On a hit Exists reloads commonObject from the file, so the caller's object shows the
            // record that is deleted.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the record positioned by the Exists read above, so the two
                // calls must stay in this order with nothing in between.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts the specified Common object into the DAT file.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common Object to insert into file.</param>
        /// <returns>Returns the Btrieve operational result</returns>
        public BtrStatus Insert(ref Rmtables commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back so the caller sees the record as the file holds it
                // after the insert. On failure the caller's object is left unchanged.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the record based upon whether or not it exists in the file.
        /// If the record is found in the file, it is updated, otherwise the record is inserted.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the common Object to update.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>True if inserted/updated successfully, false otherwise.</returns>
        public Boolean InsertOrUpdate(Rmtables commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is copied first because Exists rewrites commonObject: on a hit
            // it gets the stored record, on a miss it is cleared. The copy keeps the values to
            // write. After the call, commonObject holds the stored or cleared record, not the
            // written one.
            Rmtables tempObject = new Rmtables();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Exists has just positioned the file on the matching record, and the update acts
                // on that position. No other file call may come between them.
                return (this.Update(ref tempObject) == BtrStatus.Ok);
            }

            return (this.Insert(ref tempObject) == BtrStatus.Ok);
        }

        /// <summary>
        /// This method will save a record, obtaining a keylevel lock on the record for exclusive read/write access when the record is 
        /// inserted into the DAT file. If the DAT file record already exists, it is updated.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common object to save and lock. </param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result of the Save operation.</returns>
        /// <remarks>
        /// This method uses a flag in the data DAT to lock the record during writes. 
        /// The tasks will wait (if locked) maximum of 6 seconds before determining that the record is locked which then throws a RecordLockedException.
        /// 
        /// IMPORTANT: After the 6 second timeout, if the lock is still not able to be obtained, you must re-lock (earning another 6 seconds)
        /// or re-fetch the record again, verify that the data is unchanged, and retry the save. Note that if the fetch method is used,
        /// the save operation will not have the references to the specific record in the DAT file and it will be inserted when saved,
        /// putting the record into the DAT file more than once.
        /// </remarks>
        public BtrStatus SaveAndLockMulti(Rmtables commonObject, Int16 keyNumber = 0)
        {
            // keyNumber is used only for the lock taken after a fresh insert; it plays no part in
            // deciding between update and insert.
            return this.Save(commonObject, keyNumber, BtrOpCode.RecordLockMulti);
        }

        /// <summary>
        /// This method will perform a record level lock on the specified record so no other task can update
        /// the record in the DAT file. If the DAT file record already exists, it is updated.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common object to save and lock. </param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result of the Save operation.</returns>
        /// <remarks>
        /// This method uses a flag in the data DAT to lock the record during writes. 
        /// The tasks will wait (if locked) maximum of 6 seconds before determining that the record is locked which then throws a RecordLockedException.
        /// 
        /// IMPORTANT: After the 6 second timeout, if the lock is still not able to be obtained, you must re-lock (earning another 6 seconds)
        /// or re-fetch the record again, verify that the data is unchanged, and retry the save. Note that if the fetch method is used,
        /// the save operation will not have the references to the specific record in the DAT file and it will be inserted when saved,
        /// putting the record into the DAT file more than once.
        /// </remarks>
        public BtrStatus SaveAndLockSingle(Rmtables commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.RecordLockSingle);
        }

        /// <summary>
        /// Updates the record specified within the DAT file.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common Object to update in the file.</param>
        /// <returns>Returns the Btrieve operational result</returns>
        public BtrStatus Update(ref Rmtables commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Btrieve updates the record at the file's current position, so this record must have
            // been read on this instance just before. The buffer only supplies the new values.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                // As with Insert, the caller's object is refreshed only on success.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This method used a keylevel or a recordlevel lock during write operations. The tasks timeout (wait)
        /// maximum of 6 seconds before determining that the record is locked which then throws a RecordLockedException.
        /// 
        /// IMPORTANT: After the 6 second timeout, if the lock is still not able to be obtained, you must re-lock (earning another 6 seconds)
        /// or re-fetch the record again, verify that the data is unchanged, and retry the save.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] Reference to the Common object to save.</param>
        /// <param name="lockType">Determines whether to lock the record specified or all records in the DAT file.</param>
        /// <param name="keyNumber">[Optional] Key number to use for comparison(s). Default = 0.</param>
        /// <returns>Returns the Btrieve operational result of the Save operation.</returns>
        private BtrStatus Save(Rmtables commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, RecordLockSingle and RecordLockMulti are accepted; any other opcode is
            // rejected before the file is touched.
            if (!(lockType == BtrOpCode.None || lockType == BtrOpCode.RecordLockSingle || lockType == BtrOpCode.RecordLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update versus insert is decided by the status of this instance's previous call, not
            // by a lookup. The record is updated only when a successful read of it comes just
            // before Save. After a failed or unrelated call the buffer is inserted as a new
            // record, which can store it twice.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Locking happens only on this insert path; the update path returns without taking
                // a lock. If the lock call throws RecordLockedException, the inserted record stays
                // in the file.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.RecordLockSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.RecordLockMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>true if the operation succeeded, otherwise false.</returns>
        public Boolean LockMultiRecord(ref Rmtables commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so the caller's object always
            // reflects the file buffer after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere is raised as RecordLockedException, not returned as false;
            // false covers other failures.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>true if the operation succeeded, otherwise false.</returns>
        public Boolean LockSingleRecord(ref Rmtables commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Same rules as LockMultiRecord: the buffer is copied back on any status, and a lock
            // held elsewhere throws.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }
        #endregion
    }
}
