using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// DAL Controller class for the eFSnap data file.
    /// </summary>
    public class eFSnapDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="eFSnapDALC"/> class.
        /// </summary>
        public eFSnapDALC()
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="eFSnapDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="userId">Name of the current user.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> enables timestamping.</param>
        /// <param name="accessMode">The method by which to access the file.</param>
        /// <param name="cacheTimeout">The amount of time, in seconds, to keep the DAT file open.</param>
        /// <param name="systemId">A 19-character value used for timestamping, but usually not required and should be left blank.</param>
        /// <remarks>
        /// If the DAT file is opened with lazy close (i.e., cacheTimeout != -1), each time this method is called
        /// the timeout will be reset back to the specified value, thus preventing the DAT file from closing.
        /// </remarks>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when the desired DAT file is not found.</exception>
        /// <exception cref="System.IO.IOException">Thrown when the DAT file is found but cannot be opened.</exception>
        public eFSnapDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile records its result in _btrStatus. Only NoError lets construction finish, so
            // a constructed instance always has an open file.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The status name goes into the message because IOException carries no other
                    // trace of the engine's result.
                    throw new IOException(string.Concat("Unable to open file '", datFileName, "'.  LastStatus = '",
                        _btrStatus.ToString(), "'"));
            }
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout, in seconds.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> enables timestamping.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns>A BtrStatus value.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
            string systemId = " ")
        {
            // The fixed numeric arguments go to the base overload unchanged and belong to this
            // file's record layout. They must stay in step with the eFSnap record buffer.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 108,
                116, 120, -1, 127, 135, 139, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks to see whether a record exists in the database based on all of the data matching
        /// the values in the passed common data object using the passed key number.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when checking for a record.</param>
        /// <returns><c>true</c> if the record exists in the database; otherwise <c>false</c>.</returns>
        public bool Exists(ref eFSnap commonObject, short keyNumber = 0)
        {
            // This is a real read, not a side-effect-free test. On success the object holds the
            // stored record and the engine is positioned on it; on failure the object is cleared.
            // Delete and InsertOrUpdate depend on that positioning.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an eFSnap data object from the database where the current record data matches the values in 
        /// the passed common data object using the passed key number.
        /// </summary>
        /// <param name="commonObject">A reference to an eFSnap data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns><c>true</c> if the call returns successfully; otherwise <c>false</c>.</returns>
        /// <remarks>
        /// Another way to determine if this method call succeeds is to inspect the LastStatus property for the 
        /// current class, which will contain a value of <c>BtrStatus.NoError</c> upon success.
        /// </remarks>
        public bool Get(ref eFSnap commonObject, short keyNumber = 0)
        {
            // Any non-NoError status, including "not found", gives false. The exact reason remains
            // in LastStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Moves to a record in the database where the current record data matches the values in the passed
        /// common data object using the passed key number and returns a <c>BtrStatus</c> result.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns><c>BtrStatus.NoError</c> upon success.</returns>
        public BtrStatus GetEqual(ref eFSnap commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the first record in the database using the passed key number and returns the 
        /// data in the passed common data object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus GetFirst(ref eFSnap commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the next record in the sequence defined by the key number where the current record 
        /// data matches the values in the passed common data object being greater than the values in
        /// the passed common data class, and returns the data in the passed common data object, where the DAT 
        /// file was originally opened to use the key number.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus GetGreater(ref eFSnap commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to a record in the database where the current record data matches the values in the passed
        /// common data object being greater than or equal to the values in the passed common data class, 
        /// using the passed key number, and returns the data in the passed common data object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus GetGreaterOrEqual(ref eFSnap commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the last record in the database using the passed key number and returns the 
        /// data in the passed common data object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus GetLast(ref eFSnap commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the previous record in the sequence defined by the key number where the current record 
        /// data matches the values in the passed common data object being less than the values in the 
        /// passed common data class, and returns the data in the passed common data object, where the DAT 
        /// file was originally opened to use the passed key number.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus GetLess(ref eFSnap commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to a record in the database where the current record data matches the values in the passed
        /// common data object being less than or equal to the values in the passed common data class, using 
        /// the passed key number, and returns the data in the passed common data object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus GetLessOrEqual(ref eFSnap commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of objects matching the values in the passed common data object using the passed 
        /// key number.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when checking for records.</param>
        /// <returns>A list of common data objects, cast as eFSnap objects.</returns>
        /// <remarks>
        /// In addition to the standard key numbers, an additional <c>-1</c> keyNumber may be passed so that
        /// all records are returned if no search criteria is specified.
        /// </remarks>
        public List<eFSnap> GetList(eFSnap commonObject, short keyNumber)
        {
            // -1 means "all records". Keys below -1 are rejected before any file access.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            // Setup local variables
            List<eFSnap> retList = new List<eFSnap>();
            bool doRetrieveChildren = true;
            // Setup for call to GetFirst where all is retrieved
            if (keyNumber == -1)
            {
                // Key 0 is used for the "all records" walk, and GetNext below must use the same
                // key to continue in that order.
                _btrStatus = _datFile.GetFirst(0);
            }
            // Setup for call to GetGreaterOrEqual where keynumber is specified
            else
            {
                // commonObject is needed only for keyed searches. The -1 path never reads it, so
                // null is accepted there.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search key values are taken from the caller's record buffer, so it must be
                // loaded before positioning.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Continue processing the returned records
            while (_btrStatus == BtrStatus.NoError)
            {
                using (eFSnap currentRecord = new eFSnap())
                {
                    // currentRecord exists only to compare fields. The list receives a separate
                    // object built from the same buffer.
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        // All records
                        case -1:
                            // With -1 every record read is added, with no field filtering.
                            retList.Add(GetRecordData());
                            break;
                        // eFile ID
                        case 0:
                            // eFileID must always match for key 0. The other fields act as filters
                            // only when the caller's value is non-blank after trimming.
                            // Comparisons are trimmed and case-insensitive, so " ab " matches
                            // "AB".
                            if (currentRecord.eFileID.Trim().ToUpper() == commonObject.eFileID.Trim().ToUpper())
                            {
                                if (currentRecord.CaseNum.Trim().ToUpper() != commonObject.CaseNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.CaseNum.Trim()))
                                {
                                    doRetrieveChildren = false;
                                    // This break leaves the switch, not the while loop. With
                                    // doRetrieveChildren false, the scan stops after the next
                                    // GetNext. A record that fails any filter therefore ends the
                                    // listing, and the list holds only the unbroken run of matches
                                    // from the start position.
                                    break;
                                }
                                if (currentRecord.NodeType.Trim().ToUpper() != commonObject.NodeType.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.NodeType.Trim()))
                                {
                                    doRetrieveChildren = false;
                                    break;
                                }
                                if (currentRecord.NodeSeq.Trim().ToUpper() != commonObject.NodeSeq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.NodeSeq.Trim()))
                                {
                                    doRetrieveChildren = false;
                                    break;
                                }
                                if (currentRecord.ParentNodeType.Trim().ToUpper() != commonObject.ParentNodeType.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ParentNodeType.Trim()))
                                {
                                    doRetrieveChildren = false;
                                    break;
                                }
                                if (currentRecord.ParentNodeSeq.Trim().ToUpper() != commonObject.ParentNodeSeq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ParentNodeSeq.Trim()))
                                {
                                    doRetrieveChildren = false;
                                    break;
                                }
                                if (currentRecord.ValueSeq.Trim().ToUpper() != commonObject.ValueSeq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ValueSeq.Trim()))
                                {
                                    doRetrieveChildren = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                // The first record past the key value ends the scan. The search
                                // key starts the scan at the first equal-or-greater entry, so
                                // every further record would also differ.
                                doRetrieveChildren = false;
                            }
                            break;
                        // Case Number
                        case 1:
                            // CaseNum must always match for key 1, and eFileID filters only when
                            // non-blank. The same trimmed, case-insensitive comparison applies.
                            if (currentRecord.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                if (currentRecord.eFileID.Trim().ToUpper() != commonObject.eFileID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.eFileID.Trim()))
                                {
                                    doRetrieveChildren = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                doRetrieveChildren = false;
                            }
                            break;
                        default:
                            // This throws only once a record has been found. A key above 1 against
                            // a search that finds nothing returns an empty list instead.
                            throw new ArgumentException(string.Concat("Invalid keyNumber parameter specified.  Key[", 
                                keyNumber, "]"));
                    }
                }
                // Setup for loop to get next record
                if (keyNumber == -1)
                {
                    // The walk continues on key 0, the key the -1 listing started on.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Continuing on the same key keeps records in the order that GetGreaterOrEqual
                    // started.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // The loop continues only while both the read succeeds and no filter has failed.
                // On a normal finish _btrStatus holds the engine's end status, not NoError, so
                // LastStatus cannot tell an empty result from a full one.
                if (_btrStatus == BtrStatus.NoError)
                {
                    if (doRetrieveChildren)
                    {
                        continue;
                    }
                }
                break;
            }
            return retList;
        }

        /// <summary>
        /// Moves to the next record in the sequence defined by the key number where the current record 
        /// data matches the values in the passed common data object being greater than the values in the 
        /// passed common data class, using the passed key number, and returns the data in the passed 
        /// common data object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus GetNext(ref eFSnap commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the previous record in the sequence defined by the key number where the current record 
        /// data matches the values in the passed common data object being less than the values in the 
        /// passed common data class, using the passed key number, and returns the data in the passed
        /// common data object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus GetPrevious(ref eFSnap commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the previously saved bookmark for the current class and returns the data for the
        /// record in the passed enetity object
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <returns>A BtrStatus value.</returns>
        public BtrStatus GoToBookMark(ref eFSnap commonObject)
        {
            // Without a bookmark, nothing is read and the object is left untouched; only the
            // status reports InvalidRecordAddress.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The bookmark restores both the record address and the key it was taken
                    // under, so later GetNext or GetPrevious calls continue in that key's order.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, the same as the keyed Get operations
                    // do.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Steps to the first record in the database, returning to the user in the passed common data object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus StepFirst(ref eFSnap commonObject)
        {
            // Step operations follow physical order, and no key is passed.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Steps to the last record in the database, returning data to the user in the passed common
        /// data object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus StepLast(ref eFSnap commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Steps to the next record in the database, returning data to the user in the passed common data 
        /// object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus StepNext(ref eFSnap commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps to the previous record in the database, returning data to the user in the passed common 
        /// data object.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus StepPrevious(ref eFSnap commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the current record data into an eFSnap object after a successful call to the Btrieve engine.
        /// </summary>
        /// <returns>An eFSnap data object.</returns>
        private eFSnap GetRecordData()
        {
            // The returned object is built from the buffer of the record the engine last read. It
            // is valid only straight after a successful read.
            eFSnap commonObject = new eFSnap();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Executes a Btrieve Get command and processes the results.
        /// </summary>
        /// <param name="operation">The Btrieve operation to perform.</param>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when retrieving a record.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref eFSnap commonObject, short keyNumber = 0)
        {
            // Key-based operations read their search values from the record buffer, so it is
            // filled from the object before the call. Step operations do not use keyNumber.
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
            // On success the object receives the full record read. On failure it is cleared, so it
            // does not keep the search values that were passed in.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>
        /// Performs a row delete on the database file.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when checking for a record.</param>
        /// <returns><c>true</c> upon a successful row delete; otherwise <c>false</c>.</returns>
        /// <remarks>
        /// A record must have already been retrieved and loaded for either read or update access before using 
        /// this method, otherwise something unexpected might occur.
        /// </remarks>
        public bool Delete(eFSnap commonObject, short keyNumber = 0)
        {
            // Exists leaves the engine positioned on the matching record, and DeleteLast removes
            // that record. The passed object's buffer is overwritten by the lookup as a side
            // effect.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Performs an insert into the database file using the passed common data object.
        /// If the insert operation succeeds, the data in the passed common data object is updated with the values 
        /// inserted into the database.  This ensures that the data object has the most up-to-date information for 
        /// accessing the database file later, as is the case with the TimeStamps.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        /// <remarks>
        /// After a successful insert, the automatically incremented counter field value will be stored back 
        /// to the passed common data object in the inserted record's place.
        /// </remarks>
        public BtrStatus Insert(ref eFSnap commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back only on success, which brings engine-assigned values such
            // as the counter field into the object. On failure the object keeps what the caller
            // passed.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to insert or update a record as appropriate.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">The index number to use when checking for a record.</param>
        /// <returns><c>true</c> if the method's underlying operation succeeds, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// WARNING: This method includes data locking operations that should be considered when using this method.
        /// </remarks>
        public bool InsertOrUpdate(eFSnap commonObject, short keyNumber = 0)
        {
            // Exists takes commonObject by ref and overwrites its buffer: with the stored record
            // when found, cleared when not. The copy keeps the caller's values so that they, not
            // the looked-up or cleared data, are written.
            eFSnap tempCommonObject = new eFSnap();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update works on the record Exists has just positioned on, so no other call may
                // touch this file between the two.
                return Update(ref tempCommonObject) == BtrStatus.NoError;
            }
            return Insert(ref tempCommonObject) == BtrStatus.NoError;
        }

        /// <summary>
        /// Saves a record in the database file, locks the file and returns the locked data to this class.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">An <c>Int16</c> value representing the index to use when locking the file.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus SaveAndLockMulti(eFSnap commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLockRecord);
        }

        /// <summary>
        /// Saves a record in the database file, locks the file and returns the locked data to this class.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">An <c>Int16</c> value representing the index to use when locking the file.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        public BtrStatus SaveAndLockSingle(eFSnap commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLockRecord);
        }

        /// <summary>
        /// Performs an update into the database file using the passed common data object.
        /// If the update operation succeeds, the data in the passed common data object is updated with the
        /// current record data.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <returns>A <c>BtrStatus</c> result.</returns>
        /// <remarks>
        /// The update operation happens using the current position and locked or unlocked status in the database.
        /// </remarks>
        public BtrStatus Update(ref eFSnap commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the record the engine is currently positioned on, not one
            // looked up by the object's key. A Get must come first.
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // This refreshes the object with the record as stored, such as timestamps when
                // timestamping is enabled.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves data to a record section of code, optionally locking it.
        /// </summary>
        /// <param name="commonObject">A reference to the current common data object.</param>
        /// <param name="keyNumber">An <c>Int16</c> value representing the index to use when locking the file.</param>
        /// <param name="lockType">The method by which to enact locking the file.</param>
        private BtrStatus Save(eFSnap commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means "save without locking". Only the two record-lock codes are
            // otherwise accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLockRecord && lockType != BtrOpCode.MultiLockRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on the last status this instance
            // recorded. After a successful Get the engine is positioned on that record and it is
            // overwritten; after any failed call, including a failed open or a Get that found
            // nothing, a new record is inserted.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock is requested here, after the insert has succeeded, so it targets
                    // the record just inserted. A lock that is refused throws
                    // RecordLockedException out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLockRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the last record read or inserted in the database, so that it can be updated.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">An <c>Int16</c> value representing the index to use when locking the file.</param>
        /// <returns><c>true</c> if the method's underlying operation succeeds, otherwise <c>false</c>.</returns>
        public bool LockMultiRecord(ref eFSnap commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status. After a successful lock the object
            // holds the locked record as stored.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user is reported by exception, not by the return value. A
            // false return means some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Locks the last record read or inserted in the database, so that it can be updated.
        /// </summary>
        /// <param name="commonObject">A reference to a common data object.</param>
        /// <param name="keyNumber">An <see cref="Int16" /> value representing the index to use when locking the file.</param>
        /// <returns><c>true</c> if the method's underlying operation succeeds, otherwise <c>false</c>.</returns>
        public bool LockSingleRecord(ref eFSnap commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user is reported by exception, not by the return value. A
            // false return means some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }
    }
}
