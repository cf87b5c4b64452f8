namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    #endregion

    /// <summary>
    /// Class CivcomDALC
    /// 
    /// Data access class for the Btrieve Civcom table.
    /// 
    /// Used to do ADD, DELETE, FIND, and SAVE operations to the Civcom table.
    /// </summary>
    public class CivcomDALC : _BaseDALC
    {
        #region Construction/Destruction Section

        /// <summary>
        /// Initializes a new instance of the <see cref="CivcomDALC"/> class.
        /// </summary>
        /// <remarks>
        /// You must explicitly call the <see cref="OpenFile(string, BtrFileMode, int, bool, string, string)"/> method to open the 
        /// file before performing any other operations against it.
        /// </remarks>
        public CivcomDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CivcomDALC"/> class.
        /// </summary>
        /// <param name="datFileName">DAT File Name</param>
        /// <param name="userId">Used for Tempdb transactions and process ID for logins.
        /// Enables deadlock detection using the process id as the transaction id.
        /// </param>
        /// <param name="enableTimestamp">Enables or disables the updating of timestamps after changes are made.</param>
        /// <param name="accessMode">Specifies default file access mode.</param>
        /// <param name="cacheTimeout">The user-level file cache timeout (-1 --> disabled, 0 --> indefinite).</param>
        /// <param name="systemId">The id of the system which is using the .dll (used for logins).</param>
        /// <exception cref="FileNotFoundException">Thrown if .dat file can't be found.</exception>
        /// <exception cref="IOException">Thrown on all other attempts to open the file failing.</exception>
        public CivcomDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                          BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile caches its status in _btrStatus, and the switch below turns that status
            // into an exception. A constructed instance therefore always has its file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                // A missing file gets its own exception type, so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    // Every other non-Ok status becomes an IOException that carries the status
                    // text for diagnosis.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus + "'");
            }
        }

        #endregion

        #region Database Interaction Interface

        /// <summary>
        /// Used to open the .dat file for work.
        /// </summary>
        /// <param name="datFileName">The name or path to the DAT file to open or create.</param>
        /// <param name="accessMode">Specifies how you wish to open the file. (Default value = BtrNormal).</param>
        /// <param name="cacheTimeout">The amount of time, in seconds, the file can be held in memory (Default value = -1). A value of 0 means hold it indefinitely.
        /// -1 means use the cache timeout of from the root file.</param>
        /// <param name="enableTimestamp">Enable timestamping for records created and updated using this file. (Default value = True).</param>
        /// <param name="userId">As Lan Id or some other tracking identifier that is used to identify tempdb files created 
        /// by Btrieve and to identify operations performed by users when a transaction is in two or three tier mode. (Default value = blank).</param>
        /// <param name="systemId">The id of the system that is trying to connect to the database.</param>
        /// <returns>Returns the Status of the open operation.  The returned status is also cached for interrogation in the LastStatus property.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                     int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                     string systemId = " ")
        {
            // Forwards to the base overload with this table's fixed arguments. The result is kept
            // in _btrStatus so LastStatus reflects the open.
            _btrStatus = OpenFile(datFileName,
                                 accessMode,
                                 cacheTimeout,
                                 enableTimestamp,
                                 userId,
                                 systemId,
                                 -1,
                                 -1,
                                 -1,
                                 -1,
                                 141,
                                 149,
                                 134,
                                 -1);

            return _btrStatus;
        }

        /// <summary>
        /// Used to determine if the Civcom object passed to the method matches a current Civcom row in the .dat file.
        /// </summary>
        /// <param name="commonObject">Common Object used to search the file and return row information in.</param>
        /// <param name="keyNumber">Key number to use as the index for the operation.</param>
        /// <returns></returns>
        public Boolean Exists(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            // This is the same as Get, so it also overwrites or clears commonObject as a side
            // effect. Callers should not expect their search object to stay unchanged.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a Civcom record based upon the Civilian Number and ID.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns></returns>
        public Boolean Get(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            // The status is reduced to true only for Ok. Not-found and real errors both give
            // false, and the code that tells them apart is left in LastStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok) ? true : false;
        }

        /// <summary>
        /// Get a Civcom record based upon the Civilian Number and ID.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GetEqual(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Provides the ability to locate the first record that matches the search criteria.
        /// </summary>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GetFirst(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Provides the ability to return records that are greater than (>) the search criteria.
        /// </summary>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GetGreater(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Provides the ability to return records that are greater than or equal to (>=) the search criteria.
        /// </summary>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Provides the ability to locate the last record that matches the search criteria.
        /// </summary>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GetLast(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Provides the ability to return records that are less than (<) the search criteria.
        /// </summary>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GetLess(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Provides the ability to return records that are less than or equal to (<=) the search criteria.
        /// </summary>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GetLessOrEqual(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method (uses GetFirst and GetNext) will return all records related to a given index value.
        /// </summary>
        /// <param name="commonObject">An object containing the key value being searched for.</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>A list of Civcom entries satisfying the input query.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when the KeyNumberToUse is invalid.</exception>
        /// <exception cref="ArgumentNullException">Thrown when the Primary Key Number is passed in and the input commonObject is <b>null</b>.</exception>
        public List<Civcom> GetList(Civcom commonObject, Int16 keyNumber)
        {
            // Values below -1 are rejected here. Any other value passes and is handled, or
            // rejected, by the key switch below.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException(nameof(keyNumber));
            }

            var tList = new List<Civcom>();
            var tIncludeRecord = true;

            // Key -1 means "every record, in key 0 order". In that case commonObject is never read
            // and may be null.
            switch (keyNumber)
            {
                case -1:
                    // Starts the full walk at the first record in key 0 order.
                    _btrStatus = _datFile.GetFirst(0);
                    break;

                default:

                    if (commonObject == null)
                    {
                        throw new ArgumentNullException(nameof(commonObject));
                    }

                    // Positioning starts at the first key value greater than or equal to the
                    // caller's criteria. The loop below then checks each record, because this seek
                    // alone does not guarantee an exact match.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }


            // The walk ends at the first non-Ok status (normally end of file) or as soon as a
            // record stops matching. Matches must therefore sit next to each other in key order to
            // all be returned.
            while (_btrStatus == BtrStatus.Ok && tIncludeRecord)
            {
                using (var tMatchCriteria = new Civcom())
                {
                    // The current record is wrapped in a temporary Civcom only to read its fields
                    // for comparison. The using block disposes it on every iteration.
                    tMatchCriteria.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            tList.Add(GetRecordData());
                            break;

                        case 0:

                            // Search for a match using the supplied CivilNum and ID fields.
                            // ID is only used when specified (not empty).
                            if (tMatchCriteria.CivilNum.Trim().ToUpper() == commonObject.CivilNum.Trim().ToUpper())
                            {
                                // A blank or whitespace-only ID matches every record with the same
                                // CivilNum. A non-blank ID that differs ends the walk rather than
                                // skipping the record.
                                if (tMatchCriteria.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {
                                    tIncludeRecord = false;
                                }
                                else
                                {
                                    tList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                tIncludeRecord = false;
                            }
                            break;

                        // Only keys -1 and 0 have match rules. A larger key throws only after
                        // positioning finds a record, so when nothing is found it returns an empty
                        // list instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The walk moves forward along the same key used to position it. For -1 that is
                // key 0, matching the GetFirst(0) above.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The list is empty when positioning fails or the first record already does not match.
            return tList;
        }

        /// <summary>
        /// Gets a row from the DAT file that is adjacent (+1) to the Civcom passed as a parameter
        /// under the passed in Key.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <param name="keyNumber">Key number to use for reading operation(default is zero).</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GetNext(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a row from the DAT file that is adjacent (-1) to the Civcom passed as a parameter
        /// under the passed in Key.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <param name="keyNumber">Key number to use for reading operation(default is zero).</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GetPrevious(ref Civcom commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// This method gets a Civcom for the record pointed by setting a bookmark.
        /// It must be used after SetBookMark and SetBookMarkFromDataStore methods are used.
        /// </summary>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus GoToBookMark(ref Civcom commonObject)
        {
            // The bookmark must already be set. Without it no read happens, commonObject is left
            // untouched, and Fm22BookmarkNotSet is returned.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the bookmarked position directly under the key that was recorded with the
                // bookmark, not under a key chosen by the caller.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the caller's object, in the same way as the
                    // other Get operations.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.Fm22BookmarkNotSet;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Gets the First Civcom.
        /// </summary>
        /// <remarks>
        /// This method is used to obtain the first record in the physical layout of the .dat file.<br/>
        /// It is useful in forward scrolling scenarios.<br/><br/>
        /// 
        /// Depends on calling the OpenFile method.
        /// </remarks>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus StepFirst(ref Civcom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the Last Civcomrom.
        /// </summary>
        /// <remarks>
        /// This method is used to obtain the last record in the physical layout of the .dat file.<br/>
        /// It is useful in displaying the last record in the file and in backward scrolling scenarios.<br/><br/>
        /// 
        /// Depends on calling the OpenFile method.
        /// </remarks>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus StepLast(ref Civcom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next Civcom.Will traverse the entire database a record at a time.
        /// </summary>
        /// <remarks>
        /// This method is used to obtain records in a forward manner based upon the physicallayout of the .dat file.<br/>
        /// It will reflect records in a deleted state so be sure to check that the tRecBufferOperationStatus property is True after calling
        /// this method.<br/><br/>
        /// 
        /// Depends on calling the OpenFile method.<br/>
        /// Depends on calling the StepFirst method.
        /// </remarks>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus StepNext(ref Civcom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>
        /// Gets the previous Civcom.  Will traverse the entire database a record at a time.
        /// </summary>
        /// <remarks>
        /// This method is used to obtain records in a backward manner based upon the physical layout of the .dat file.<br/>
        /// It will reflect records that have been marked as deleted do be sure to check that the tRecBufferOperationStatus 
        /// property is True after calling this
        /// method.<br/><br/>
        /// 
        /// Depends on calling the OpenFile method.<br/>
        /// Depends on calling the StepFirst method.
        /// </remarks>
        /// <param name="commonObject">An object containing the search criteria</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus StepPrevious(ref Civcom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        private Civcom GetRecordData()
        {
            var tData = new Civcom();
            tData.tRecBuffer = _datFile.Record.ValueRaw;
            return tData;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Civcom commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded into the record first because the keyed Get operations
            // take their search key from it. The Step operations ignore both the buffer contents
            // and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode not listed here leaves _btrStatus at whatever the previous operation set,
            // and the buffer is then copied or cleared based on that old status.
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

            // On success the caller's object receives the whole stored record. On any failure it
            // is cleared, so the search values it held are lost and the status is the only result
            // left.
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

        /// <summary>
        /// Delete the passed in civcom, and return TRUE if the delete was successful.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>Returns true if the record exists and was deleted.<br/>
        /// Returns false if the record doesn't exist or was not deleted.<br/>
        /// Call LastStatus for the BtrieveStatus Code for the delete operation.</returns>
        public Boolean Delete(Civcom commonObject, Int16 keyNumber = 0)
        {
            // Exists both checks for the record and positions the file on it. DeleteLast then acts
            // on the record this lookup found, so the two calls must stay together and in this
            // order.
            if (Exists(ref commonObject, keyNumber)) // Gets record.
            {
                _btrStatus = DeleteLast(); // Deletes record

                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts a Civcom record.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <returns>The status of the performed operation.</returns>
        public BtrStatus Insert(ref Civcom commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back only on success, so the caller sees any values the
                // file layer sets on insert. On failure the caller keeps its own data.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Perform an insert of update depending on if the civica exists.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <param name="keyNumber">Key number to use for reading operation(default is zero).</param>
        /// <returns>True if the Insert or Update methods complete successfully, otherwise false.</returns>
        public Boolean InsertOrUpdate(Civcom commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is copied before Exists runs. Exists replaces commonObject's
            // buffer with the stored record on a hit, or clears it on a miss, so only the clone
            // still carries the caller's changes.
            var tClone = new Civcom();
            tClone.tRecBuffer = commonObject.tRecBuffer;

            // Update here depends on Exists having just positioned the file on the matching
            // record. If another operation runs in between, the wrong record could be updated.
            return Exists(ref commonObject, keyNumber) ? Update(ref tClone) == BtrStatus.Ok : Insert(ref tClone) == BtrStatus.Ok;
        }

        /// <summary>
        /// This method is used to Save (Insert or Update) a record in the Civica Table. It is used in scenarios where you have obtained a record using
        /// a GetXXX operation and made a change to the record obtained, and wish to persist the changes back to the database file.
        /// 
        /// This method will also lock the record inserted or updated in MULTI mode.  That means other users will be able to READ the
        /// record but not modify it until the record is released with the Unlock method or the tRecBufferOperationStatus is released via the
        /// CommitTransaction or Rallback functions.
        /// 
        /// A result value of zero means the save operation was successful. Any non-zero value indicates an error occurred, or the
        /// operation was sent to the queue of RetryOperations for processing later.
        /// 
        /// Depends on calling the OpenFile method.
        /// Depends on calling the SetByInMemberName method.
        /// Depends on calling the SetByExMemberName method.
        /// Depends on calling the SetDateTimesForNewRecord method, when creating a new record.
        /// Depends on calling the UpdateDateTimesForUpdatedRecord method, when creating a new record.
        /// Depends on calling the GetEqual, Get, Delete, or GetFirst methods to populate the civica object and Post changes back to the file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number to use for reading operation(default is zero).</param>
        /// <returns>The status of the performed operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public BtrStatus SaveAndLockMulti(Civcom commonObject, Int16 keyNumber = 0)
        {
            // Save is called with a multi lock, which is applied only when Save ends up inserting.
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectMultiLock);
        }

        /// <summary>
        /// This method is used to Save (Insert or Update) a record in the Civica Table. It is used in scenarios where you have obtained a record using
        /// a GetXXX operation and made a change to the record obtained, and wish to persist the changes back to the database file.
        /// 
        /// This method will also lock the record inserted or updated in SINGLE mode.  That means other uses will be able to perform any operation against the .dat file.
        /// The record is locked until the record is release with the Unlock method or the tRecBufferOperationStatus is released via the
        /// CommitTransaction or Rallback functions.
        /// 
        /// A result value of zero means the save operation was successful. Any non-zero value indicates an error occurred, or the
        /// operation was sent to the queue of RetryOperations for processing later.
        /// 
        /// Depends on calling the OpenFile method.
        /// Depends on calling the SetByInMemberName method.
        /// Depends on calling the SetByExMemberName method.
        /// Depends on calling the SetDateTimesForNewRecord method, when creating a new record.
        /// Depends on calling the UpdateDateTimesForUpdatedRecord method, when creating a new record.
        /// Depends on calling the GetEqual, Get, Delete, or GetFirst methods to populate the civica object and Post changes back to the file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number to use for reading operation(default is zero).</param>
        /// <returns>The status of the performed operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public BtrStatus SaveAndLockSingle(Civcom commonObject, Int16 keyNumber = 0)
        {
            // Save is called with a single lock, which is applied only when Save ends up
            // inserting.
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectSingleLock);
        }

        /// <summary>
        /// This method is used to Update a record in the Civica Table. It is used in scenarios where you have obtained a record using
        /// a GetXXX operation and made a change to the record obtained, and wish to update the record in the .dat file.
        /// 
        /// This function expects the record returned to you to be locked for editing already.
        /// 
        /// A result value of zero means the save operation was successful. Any non-zero value indicates an error occurred, or the
        /// operation was sent to the queue of RetryOperations for processing later.
        /// 
        /// Depends on calling the OpenFile method.
        /// Depends on calling the SetByInMemberName method.
        /// Depends on calling the SetByExMemberName method.
        /// Depends on calling the UpdateDateTimesForUpdatedRecord method.
        /// Depends on calling the GetEqual, Get, Delete, or GetFirst methods to populate the civica object and Post changes back to the file.
        /// </summary>
        /// <returns>The status of the performed operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public BtrStatus Update(ref Civcom commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update acts on the record positioned by the preceding read. Calling it without a
            // successful read first does not target the record described by the buffer.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                // As with Insert, the caller's buffer is refreshed only when the update succeeds.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This method is used to Save (Insert or Update) a record in the Civica Table. It is used in scenarios where you have obtained a record using
        /// a GetXXX operation and made a change to the record obtained, and wish to persist the changes back to the database file.
        /// 
        /// In addition you can also specify what record lock operation you wish to perform:
        /// - If you specify LockNone the operation will behave just as it would without the added lockType parameter.  You may want to use this add
        /// a lock later with either the Lock or LockNoWait methods.
        /// - If you specify LockSingle you will lock the record in single mode.  This will stop any program from doing any operation until the .dat file
        /// is unlocked with either the Unlock method or LockunlockAll method of the DALC object.  Deleting the DALC object will also unlock all files.
        /// 
        /// - If you specify LockMulti you will lock the record inserted or updated in MULTI mode.  That means other uses will be able to READ the
        /// record but not modify it until the record is released with the Unlock method or the tRecBufferOperationStatus is released via the
        /// CommitTransaction or Rallback functions.
        /// 
        /// A result value of zero means the save operation was successful. Any non-zero value indicates an error occurred, or the
        /// operation was sent to the queue of RetryOperations for processing later.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <param name="keyNumber">Key number to use for reading operation(default is zero).</param>
        /// <param name="lockType">Optional record lock type to obtain when saving the Civcom - values can be LockNone, LockSingle, or LockMulti</param>
        /// <returns>The status of the performed operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when a lock type other than none, single or multi is supplied.</exception>
        private BtrStatus Save(Civcom commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOp)
        {

            // Only NoOp (no lock) and the two direct-lock opcodes are accepted. They are compared
            // as integers, so any other opcode value is rejected before the file is touched.
            if ((int)lockType != (int)BtrOpCode.NoOp &&
                (int)lockType != (int)BtrOpCode.GetDirectSingleLock &&
                (int)lockType != (int)BtrOpCode.GetDirectMultiLock)
            {
                throw new ArgumentOutOfRangeException(nameof(lockType));
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on _btrStatus as left by the last
            // operation on this instance, not on a fresh lookup. An Ok status from a preceding
            // read means update that positioned record; any other status means insert a new one.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locking is attempted only after a successful insert. NoOp falls through with
                    // no lock, and a lock failure can surface as a RecordLockedException from the
                    // lock methods.
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirectSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetDirectMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Lock the current Civcom record in MULTI mode.  This will allow the current user to modify the record, and prevent
        /// all other users from performing any modifying operation.  These users will, however, be able to read data from the file.
        /// 
        /// Depends on calling a read operation that will result in a row being returned.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>True if the record was locked, false otherwise.</returns>
        public Boolean LockMultiRecord(ref Civcom commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The lock is taken on the record described by the caller's buffer under the given
            // key, allowing reads by others but not changes.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so on failure the caller's object
            // holds whatever the record buffer contains after the attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Contention is reported as an exception rather than a false return. False is left for
            // the other non-Ok statuses, which stay readable in LastStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Lock the current Civcom record.This will allow the current user to modify the record, and prevent
        /// all other users from performing any operation.
        /// 
        /// Depends on calling a read operation that will result in a row being returned.
        /// </summary>
        /// <param name="commonObject">Civcom.cs object, which one of its fields combined are unique. An object containing the search criteria</param>
        /// <param name="keyNumber">Specifies the KeyNumberToUse for the search.</param>
        /// <returns>True if the record was locked, false otherwise.</returns>
        public Boolean LockSingleRecord(ref Civcom commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The single lock works on the record described by the caller's buffer under the given
            // key.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // As in the multi lock, the buffer is copied back even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record already in use throws instead of returning false, so callers must catch
            // RecordLockedException to handle contention.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }
        #endregion
    }
}
