using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Use this class to access the data and methods from the OtCalls DAT file.
    /// </summary>
    public class OtCallsDALC : _BaseDALC
    {
        #region Constructors ************************************************

        /// <summary>
        /// Instantiate a new instance of the OtCallsDALC for accessing the OtCalls DAT file.
        /// </summary>
        public OtCallsDALC()
        {
        }

        /// <summary>
        /// Instantiate a new instance of the OtCallsDALC for accessing the OtCalls DAT file.
        /// </summary>
        /// <param name="datFileName">
        /// The relative or fully qualified path and name of the OtCalls DAT file name.
        /// </param>
        /// <param name="userId">
        /// The User ID to store when the record(s) in this file are locked for editing.
        /// </param>
        /// <param name="enableTimestamp">
        /// True to set the OtCalls.CallTime field value to the current
        /// date and time whenever a Save, Update, or Insert operation is performed.
        /// </param>
        /// <param name="accessMode">
        /// The btrieve file open mode for accessing records in the DAT file.
        /// </param>
        /// <param name="cacheTimeout">
        /// The value (in seconds) of the caching timeout period.  Any value less than
        /// or equal to zero (0) will cause the file to not use any caching.  The maximum
        /// value that can be specified for the cache timeout is 240 seconds.  Any values
        /// set larger than 240 will automatically cause the cache timeout to use 240 seconds
        /// for the cache timeout.
        /// </param>
        /// <param name="systemId">The System ID to store when the record(s) in this file are locked for editing.</param>
        /// <exception cref="System.IO.FileNotFoundException">An OS File Not Found error type occured when attempting to open the specified file.</exception>
        /// <exception cref="System.IO.IOException">An OS Input/Output related error type occured when attempting to open the specified file.</exception>
        public OtCallsDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
            )
        {
            // The arguments are passed positionally in OpenFile's order, which differs from this
            // constructor's own parameter order.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                // Only a missing file gets FileNotFoundException. Every other non-success status
                // becomes an IOException that names the status.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors ********************************************


        #region Btrieve Open, Close ************************************************

        /// <summary>
        /// Opens the OtCalls DAT file for access.
        /// </summary>
        /// <param name="datFileName">
        /// The relative or fully qualified path and name of the OtCalls DAT file name.
        /// </param>
        /// <param name="userId">
        /// The User ID to store when the record(s) in this file are locked for editing.
        /// </param>
        /// <param name="enableTimestamp">
        /// True to set the OtCalls.CallTime field value to the current
        /// date and time whenever a Save, Update, or Insert operation is performed.
        /// </param>
        /// <param name="accessMode">
        /// The btrieve file open mode for accessing records in the DAT file.
        /// </param>
        /// <param name="cacheTimeout">
        /// The value (in seconds) of the caching timeout period.  Any value less than
        /// or equal to zero (0) will cause the file to not use any caching.  The maximum
        /// value that can be specified for the cache timeout is 240 seconds.  Any values
        /// set larger than 240 will automatically cause the cache timeout to use 240 seconds
        /// for the cache timeout.
        /// </param>
        /// <param name="systemId">The System ID to store when the record(s) in this file are locked for editing.</param>
        /// <returns>A BtrStatus indicating whether or not the OpenFile operation completed successfully.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                  string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, because the constructor
            // ignores the return value and switches on _btrStatus.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId,
                                  systemId, 67, 75,
                                   79, -1, 48, 56, 60, -1);
            return _btrStatus;
        }

        #endregion Btrieve Open, Close *********************************************


        #region Btrieve Get/EditGet ***********************************************

        /// <summary>
        /// Checks to see if the specified OtCalls object exists in the OtCalls DAT file
        /// </summary>
        /// <param name="commonObject">The OtCalls object to search for.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>True if it exists.</returns>
        public bool Exists(ref OtCalls commonObject, short keyNumber = 0)
        {
            // This is a full GetEqual, not a check only. It positions the file and overwrites
            // commonObject with the found record, or clears it when nothing matches.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number.
        /// The .NET DataBinder prefers this method when calling Get.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to search for.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>True if file was indexed, false, otherwise.</returns>
        public bool Get(ref OtCalls commonObject, short keyNumber = 0)
        {
            _btrStatus = GetEqual(ref commonObject, keyNumber);
            // Any status other than NoError, including a missing key, gives false. _btrStatus
            // holds the status for callers that need to tell these cases apart.
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets the OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GetEqual(ref OtCalls commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number and retrieves the first record in the file for that index.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GetFirst(ref OtCalls commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number and retrieves the record greater than the specified record in the file for that index.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GetGreater(ref OtCalls commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number and retrieves the record greater than or equal the specified record in the file for that index.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GetGreaterOrEqual(ref OtCalls commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number and retrieves the last record in the file for that index.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GetLast(ref OtCalls commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number and retrieves the record less than the specified record in the file for that index.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GetLess(ref OtCalls commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number and retrieves the record less than or equal the specified record in the file for that index.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GetLessOrEqual(ref OtCalls commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve a list matching the specified record and index key.
        /// </summary>
        /// <param name="commonObject">OtCalls object that will be searched on.</param>
        /// <param name="keyNumber">The index key number to search on.</param>
        /// <returns>A List<OtCallsDA> of objects filled from the data file. Otherwise an empty list is returned.</OtCallsDA></returns>
        /// <exception cref="ArgumentOutOfRangeException">keyNumber parameter must be greater than or equal negative 1.</exception>
        /// <exception cref="ArgumentNullException">commonObject parameter cannot be null.</exception>
        /// <exception cref="ArgumentException">keyNumber parameter value does not represent a valid key number in the Btrieve file.</exception>
        public List<OtCalls> GetList(OtCalls commonObject, short keyNumber)
        {
            // Only -1 through 2 are valid. Values below -1 are rejected here, before any file
            // access.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var tempList = new List<OtCalls>();
            bool KeyMatches = true;

            // With -1 the whole file is listed in key 0 order and commonObject is never read, so
            // it may be null.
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

                // The caller's record seeds the search, so the read starts at the first record
                // whose key is greater than or equal to it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Matching stops at the first record whose key fields differ. This depends on the
            // index keeping equal keys next to each other, so the list only grows while reading in
            // that key's order.
            while (_btrStatus == BtrStatus.NoError && KeyMatches)
            {
                // This object is used only for comparing key fields. The list gets separate
                // objects from GetRecordData.
                using (var tempOtCalls = new OtCalls())
                {
                    tempOtCalls.tRecBuffer = _datFile.Record.ValueRaw;

                    // A key above 2 is rejected only here, after a record has been read. If the
                    // first read fails, the empty list is returned and nothing is thrown.
                    switch (keyNumber)
                    {
                        case -1:
                            tempList.Add(GetRecordData());
                            break;
                        case 0:
                            // Key 0 matches on JobNum, trimmed and case-insensitive, so " ab "
                            // matches "AB". The ID only narrows the match when the caller's ID is
                            // non-blank.
                            if (tempOtCalls.JobNum.Trim().ToUpper() != commonObject.JobNum.Trim().ToUpper())
                            {
                                KeyMatches = false;
                            }
                            else
                            {
                                if (tempOtCalls.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && commonObject.ID.Trim() != "")
                                {
                                    KeyMatches = false;
                                }
                                else
                                {
                                    tempList.Add(GetRecordData());
                                }
                            }
                            break;
                        case 1:
                            // Key 1 matches on CallDate alone, trimmed and case-insensitive.
                            if (tempOtCalls.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper())
                            {
                                KeyMatches = false;
                            }
                            else
                            {
                                tempList.Add(GetRecordData());
                            }
                            break;
                        case 2:
                            // Key 2 matches on ID. CallDate narrows the match only when the
                            // caller's CallDate is non-blank.
                            if (tempOtCalls.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper())
                            {
                                KeyMatches = false;
                            }
                            else
                            {
                                if (tempOtCalls.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && commonObject.CallDate.Trim() != "")
                                {
                                    KeyMatches = false;
                                }
                                else
                                {
                                    tempList.Add(GetRecordData());
                                }
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // GetNext still runs once after a mismatch, so the file ends up positioned past
                // the first nonmatching record. A value of -1 walks key 0, because that is the key
                // GetFirst used.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return tempList;
        }

        /// <summary>
        /// Get the next OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GetNext(ref OtCalls commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous OtCalls record from the OtCalls DAT file using default the key value of zero ('0') or by specifying the index key number.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GetPrevious(ref OtCalls commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the OtCalls DAT file based on the currently stored bookmark (if set).
        /// </summary>
        /// <param name="commonObject">The OtCalls object to that will be populated with the resulting record.</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus GoToBookMark(ref OtCalls commonObject)
        {
            // Without a bookmark, this returns InvalidPositionForOperation and leaves both the
            // file position and commonObject untouched.
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            else
            {
                _btrStatus = BtrStatus.InvalidPositionForOperation;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the step first record.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to that will be populated with the resulting record.</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus StepFirst(ref OtCalls commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the last record.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to that will be populated with the resulting record.</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus StepLast(ref OtCalls commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the step next record.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to that will be populated with the resulting record.</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus StepNext(ref OtCalls commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the step previous record.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to that will be populated with the resulting record.</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus StepPrevious(ref OtCalls commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns the OtCalls entity populated with data from the DAT file.
        /// </summary>
        /// <returns>A populated OtCalls entity.</returns>
        private OtCalls GetRecordData()
        {
            var commonObject = new OtCalls();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Executes the specified Btrieve Get operation using the OtCalls object as the input and output record data.
        /// </summary>
        /// <param name="operation">Sets the type of Btrieve GET operation that will be performed.</param>
        /// <param name="commonObject">The OtCalls object that will be used as the input and output record buffer.</param>
        /// <param name="keyNumber">Sets the index key number to be used.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OtCalls commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so the keyed operations search on the values it
            // holds. keyNumber is never passed to the Step operations.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the listed opcodes issue a file call. Every public caller passes one of them.
            switch (operation)
            {
                case BtrOpCode.BtrGetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.BtrGetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.BtrGetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.BtrGetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.BtrGetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.BtrGetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.BtrGetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.BtrGetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.BtrGetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.BtrStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.BtrStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.BtrStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.BtrStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // A failed read clears the caller's object, which also wipes the key values it was
            // searched with. A caller that retries must set them again.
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

        #endregion Btrieve Get/EditGet *********************************************


        #region Btrieve Insert, Update, Delete *************************************

        /// <summary>
        /// Deletes the OtCalls record; or just returns false if it does not exist.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to delete.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>True if the record was deleted, false, otherwise.</returns>
        public bool Delete(OtCalls commonObject, short keyNumber = 0)
        {
            // Exists works on the caller's object, so after this call the object holds the stored
            // record, or is cleared when no match is found.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast is given no record or key. It runs straight after the successful read
                // by Exists, with no other file call in between, and that order must be kept.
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
        /// Inserts the specified OtCalls object into the OtCalls DAT file.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the inserted record.</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus Insert(ref OtCalls commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // The buffer is read back after a successful insert so the caller sees any field
                // the write set. On failure the caller's object keeps its own values and is not
                // cleared.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the specified OtCalls object into the OtCalls DAT file.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the inserted record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>True if inserted or update was successful, otherwise returns false.</returns>
        public bool InsertOrUpdate(OtCalls commonObject, short keyNumber = 0)
        {
            // The caller's values are taken before Exists runs. Exists rewrites commonObject with
            // the stored record, or clears it on a miss, and the write below uses tempObject so
            // the caller's values are what get saved. On return, commonObject holds the stored
            // record or a cleared one, not the saved values.
            var tempObject = new OtCalls();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update is given no key. It writes at the position set by the Exists read just
                // above, so no other file call may come between the two.
                _btrStatus = Update(ref tempObject);
                return _btrStatus == BtrStatus.NoError;
            }
            else
            {
                _btrStatus = Insert(ref tempObject);
                return _btrStatus == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Performs either a insert or update on the OtCalls record based on existence.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus SaveAndLockMulti(OtCalls commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrInsertAndLockMulti);
        }

        /// <summary>
        /// Performs either a insert or update on the OtCalls record based on existence.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus SaveAndLockSingle(OtCalls commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrInsertAndLockSingle);
        }

        /// <summary>
        /// Updates the specified OtCalls object in the OtCalls DAT file.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the updated record.</param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        public BtrStatus Update(ref OtCalls commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                // On success the caller gets the record as written. On failure the object is left
                // as it was.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Performs either an Insert, Update or SaveAndLock based on the lockType parameter.
        /// </summary>
        /// <param name="commonObject">The OtCalls object to populate with the updated record.</param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <param name="lockType">
        /// The type of save operation to perform.
        /// <para>
        /// BtrOpCode.Unused: Update an existing record.
        /// </para>
        /// <para>
        /// BtrOpCode.BtrInsertAndLockSingle: Insert the record and lock it.
        /// </para>
        /// <para>
        /// BtrOpCode.BtrInsertAndLockMulti: Insert the record and lock it using a multi record lock.
        /// </para>
        /// </param>
        /// <returns>Last status of the BtrStatus.NoError.</returns>
        private BtrStatus Save(OtCalls commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unused)
        {
            // Only Unused and the two insert-and-lock codes are accepted. Any other code throws
            // before the record buffer is touched.
            if ((lockType != BtrOpCode.Unused) && (lockType != BtrOpCode.BtrInsertAndLockSingle)
                && (lockType != BtrOpCode.BtrInsertAndLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save does no lookup of its own. It updates when the status left by the previous call
            // on this instance is NoError and inserts otherwise, so what runs just before Save
            // decides which path is taken.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only the insert path locks. An update, or BtrOpCode.Unused, never takes a
                    // lock, and keyNumber is used only for the lock.
                    switch (lockType)
                    {
                        case BtrOpCode.BtrInsertAndLockSingle:
                            // After a successful insert, the lock call replaces _btrStatus, so
                            // Save returns the lock's status and not the insert's. A
                            // RecordLockedException thrown here leaves the inserted record in the
                            // file.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.BtrInsertAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion Btrieve Insert, Update, Delete **********************************


        #region Btrieve Locks ******************************************************

        /// <summary>
        /// Performs a multi record lock on the specified record.
        /// </summary>
        /// <param name="commonObject">
        /// An OtCalls object containing the key information for retrieving the record to be locked.
        /// </param>
        /// <param name="keyNumber">
        /// The index key number (zero-based)
        /// </param>
        /// <returns>True if the record was locked, false otherwise.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Thrown when record or file is locked for editing.</exception>
        public bool LockMultiRecord(ref OtCalls commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status. Unlike a failed Get, a failed lock
            // does not clear the caller's object.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The lock conflict check comes after the copy back, so the caller's object is already
            // updated when the exception is thrown.
            if (this.RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Performs a single record lock on the specified record.
        /// </summary>
        /// <param name="commonObject">
        /// An OtCalls object containing the key information for retrieving the record to be locked.
        /// </param>
        /// <param name="keyNumber">The index key number (zero-based)</param>
        /// <returns>True if the record was locked, false otherwise.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Thrown when record or file is locked for editing.</exception>
        public bool LockSingleRecord(ref OtCalls commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // As in LockMultiRecord, the buffer is copied back before the conflict check and is
            // never cleared on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion Btrieve Locks ***************************************************
    }
}
