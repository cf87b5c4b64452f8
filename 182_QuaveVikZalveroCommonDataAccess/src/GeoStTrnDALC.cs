using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Layer Class for the <see cref="QuaveVik.Zalvero.Common.Objects.GeoStTrn" /> object.
    /// </summary>
    public class GeoStTrnDALC : _BaseDALC
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Creates a new <see cref="GeoStTrnDALC"/> object.
        /// </summary>
        public GeoStTrnDALC()
        {
        }

        /// <summary>
        /// Creates a new <see cref="GeoStTrnDALC"/> object.
        /// </summary>
        /// <param name="datFileName">DAT File to open.</param>
        /// <param name="userId">User connecting to the database.</param>
        /// <param name="enableTimestamp">Flag to enable/disable the timestamp changes in the table.</param>
        /// <param name="accessMode">The Btrieve file access mode with which to open this file.</param>
        /// <param name="cacheTimeout">Timeout in seconds before flushing the cache and rereading from the disk.</param>
        /// <param name="systemId">System id connecting to the database.</param>
        public GeoStTrnDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any failure status from OpenFile becomes an exception, so a constructed instance has
            // opened its file with NoError. The parameterless constructor opens nothing, and
            // OpenFile must be called before any other member.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region METHODS (ACTION THE DAT FILE)

        /// <summary>
        /// Opens a the <see cref="GeoStTrn" /> DAT file.
        /// </summary>
        /// <param name="datFileName">DAT File to open.</param>
        /// <param name="accessMode">The Btrieve file access mode with which to open the table.</param>
        /// <param name="cacheTimeout">Timeout in seconds before flushing the cache and rereading from the disk.</param>
        /// <param name="enableTimestamp">Flag to enable/disable the timestamp changes in the table.</param>
        /// <param name="userId">User connecting to the database.</param>
        /// <param name="systemId">System id connecting to the database.</param>
        /// <returns>The return status of the operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is also kept in _btrStatus, which the constructor and Save read
            // afterwards.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 147, 155, 159, -1, 166, 174, 178, -1);
            return _btrStatus;
        }

        #endregion

        #region METHODS (RETRIEVE DATA FROM DAT FILE)

        /// <summary>
        /// Returns whether a record using the common object and the key number has infact been found.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>Whether the record was found or not.</returns>
        public bool Exists(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. Like Get, it replaces commonObject's buffer with the
            // found record or clears it on a miss, and it moves the file position.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns whether a record using the common object and the key number has infact been retrieved.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>Whether the record was retrieved or not.</returns>
        public bool Get(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object and the key number passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus GetEqual(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
      
        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus GetFirst(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object and key number passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus GetGreater(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object and key number passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus GetGreaterOrEqual(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object and key number passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus GetLast(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object and key number passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus GetLess(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object and key number passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus GetLessOrEqual(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a result set based on the common object passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The result set based on the common object passed.</returns>
        public List<GeoStTrn> GetList(GeoStTrn commonObject, short keyNumber)
        {
            // -1 lists every record in key 0 order with no filter. commonObject is not read in
            // that case and may be null.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<GeoStTrn> resultSet = new List<GeoStTrn>();
            bool passedCheck = true;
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

                // For keys 0 to 2 the search values in commonObject also form the starting key.
                // The scan begins at the first record whose key is greater than or equal to them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records are read in key order, and the list ends at the first record that fails its
            // filter. Later records are never examined, even if they would match. Only the
            // contiguous run of matches from the start position is returned.
            while (_btrStatus == BtrStatus.NoError)
            {
                using (GeoStTrn currentRecord = new GeoStTrn())
                {
                    // currentRecord is used only for comparison; the list receives a separate
                    // object from GetRecordData.
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    // A keyNumber above 2 throws here only once a record has been found. If the
                    // first positioning fails, for example on an empty file, an empty list comes
                    // back with no exception.
                    switch (keyNumber)
                    {
                        case -1:
                            resultSet.Add(GetRecordData());
                            break;
                        // Key 0 filter: TransType must match. Jur, StreetName, StreetSuf,
                        // StreetPreDir and StreetPostDir must each match unless that field is
                        // blank in commonObject, where blank acts as a wildcard. Each break here
                        // leaves the switch, not the loop. For example, a search with TransType
                        // "A" and a blank StreetName accepts any street under that TransType that
                        // also passes the other checks.
                        case 0:
                            // Comparisons ignore leading and trailing whitespace and letter case,
                            // using the current culture's upper-casing.
                            if (currentRecord.TransType.Trim().ToUpper() == commonObject.TransType.Trim().ToUpper())
                            {
                                if (currentRecord.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.Jur.Trim()))
                                    {
                                        passedCheck = false;
                                        break;
                                    }
                                }
                                if (currentRecord.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                                    {
                                        passedCheck = false;
                                        break;
                                    }
                                }
                                if (currentRecord.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                                    {
                                        passedCheck = false;
                                        break;
                                    }
                                }
                                if (currentRecord.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.StreetPreDir.Trim()))
                                    {
                                        passedCheck = false;
                                        break;
                                    }
                                }
                                if (currentRecord.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.StreetPostDir.Trim()))
                                    {
                                        passedCheck = false;
                                        break;
                                    }
                                }
                                resultSet.Add(GetRecordData());
                                break;
                            }
                            passedCheck = false;
                            break;
                        // Key 1 filter: ModifiedDate must match, and a blank ModifiedTime matches
                        // any time.
                        case 1:
                            if (currentRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (currentRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        passedCheck = false;
                                        break;
                                    }
                                }
                                resultSet.Add(GetRecordData());
                                break;
                            }
                            passedCheck = false;
                            break;
                        // Key 2 filter: TransStreetName must match. Blank is not a wildcard here;
                        // it matches only blank values.
                        case 2:
                            if (currentRecord.TransStreetName.Trim().ToUpper() == commonObject.TransStreetName.Trim().ToUpper())
                            {
                                resultSet.Add(GetRecordData());
                                break;
                            }
                            passedCheck = false;
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                //Get Next
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                if (_btrStatus != BtrStatus.NoError)
                {
                    break;
                }
                if (passedCheck) continue;
                break;
            }
            return resultSet;
        }

        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object and key number passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus GetNext(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
      
        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object and key number passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus GetPrevious(ref GeoStTrn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Restores a bookmark to the current record.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> common object to set record data on.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GoToBookMark(ref GeoStTrn commonObject)
        {
            // Without a bookmark nothing is read and commonObject is left untouched.
            // OperationSequenceUnestablished is both returned and stored as the last status.
            if (_datFile.BookmarkIsSet)
            {
                // The record is fetched by its stored position together with the key saved with
                // the bookmark. Later GetNext and GetPrevious calls continue in that key's order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    //Clear It...
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.OperationSequenceUnestablished;
            return _btrStatus;
        }
      
        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus StepFirst(ref GeoStTrn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus StepLast(ref GeoStTrn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        
        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus StepNext(ref GeoStTrn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Returns the Btrieve Status of the request based on the common object passed.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to initially position on.</param>
        /// <returns>The Btrieve status of the request.</returns>
        public BtrStatus StepPrevious(ref GeoStTrn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        
        /// <summary>
        /// Retrieves the record data from the DAT based on the current record.
        /// </summary>
        /// <returns>A <see cref="GeoStTrn"/> object based on the results of the data access in the DAT file.</returns>
        private GeoStTrn GetRecordData()
        {
            // Takes whatever the file's record buffer holds from the most recent read; nothing new
            // is fetched here.
            GeoStTrn currentRecord = new GeoStTrn();
            currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return currentRecord;
        }

        /// <summary>
        /// Executes the Btrieve operation against the DAT file, setting the passed common object based on the processed record.
        /// </summary>
        /// <param name="operation">The type of Btrieve operation to execute.</param>
        /// <param name="commonObject">Common object to set based on retrieved data.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>The last status of the retrieval in the DAT file.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GeoStTrn commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed gets take their key value from
            // it. The Step operations ignore keyNumber and the key value and move through records
            // in physical order.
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
            // On failure commonObject is cleared rather than left as passed, so any search values
            // it held are lost. A caller that retries must set them again.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;    
            }
            else
            {
                //Clear It...
                commonObject.tClearRec();
            }   
            return _btrStatus;
        }
        #endregion

        #region METHODS (MODIFY THE DAT FILE DATA)

        /// <summary>
        /// Deletes the specified record from the DAT file.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> to use to find the record to delete.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record for deletion.</param>
        /// <returns>Whether the delete operation was successful or not.</returns>
        public bool Delete(GeoStTrn commonObject, short keyNumber = 0)
        {
            // Exists performs a GetEqual on the key, so DeleteLast runs with the file positioned
            // on the found record. No other read may come between the two. Exists also rewrites
            // commonObject's buffer from the file.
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
        /// Inserts a record based on the information in the passed object.
        /// </summary>
        /// <param name="commonObject">Object that holds data to insert.</param>
        /// <returns>The status of the insert operation.</returns>
        /// <remarks>This function returns an updated common object if the insert operation was successful.</remarks>
        public BtrStatus Insert(ref GeoStTrn commonObject)
        {
            // On failure commonObject keeps what it held. On success it receives the buffer as the
            // file returned it after the write.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record based on if it already exists.
        /// </summary>
        /// <param name="commonObject">Object that holds data to insert or update.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record for update.</param>
        /// <returns>Whether the insert or update operation was successful.</returns>
        public bool InsertOrUpdate(GeoStTrn commonObject, short keyNumber = 0)
        {
            // Built from the caller's buffer before Exists runs. Exists overwrites commonObject
            // with the stored record on a hit and clears it on a miss, which would lose the data
            // to be written.
            GeoStTrn tempCommonObject = new GeoStTrn {tRecBuffer = commonObject.tRecBuffer};
            // A hit leaves the file positioned on the matching record, and the Update below relies
            // on that position. The buffer returned by the write goes to tempCommonObject only,
            // never back to commonObject.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempCommonObject) == BtrStatus.NoError;
            }
            return Insert(ref tempCommonObject) == BtrStatus.NoError;
        }

        /// <summary>
        /// Saves and locks the DAT file to maintain integrity.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> to use in the update/save/insert operation.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record for update/save/insert.</param>
        /// <returns>The status of the save and lock of the data file.</returns>
        public BtrStatus SaveAndLockMulti(GeoStTrn commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMulti);
        }
        
        /// <summary>
        /// Saves and locks the DAT file to maintain integrity.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> to use in the update/save/insert operation.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record for update/save/insert.</param>
        /// <returns>The status of the save and lock of the data file.</returns>
        public BtrStatus SaveAndLockSingle(GeoStTrn commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
        }

        /// <summary>
        /// Updates a record based on the the information in the passed object.
        /// </summary>
        /// <param name="commonObject">Object that holds data to update.</param>
        /// <returns>The status of the operation.</returns>
        /// <remarks>This function returns an updated common object if the update operation was successful.</remarks>
        public BtrStatus Update(ref GeoStTrn commonObject)
        {
            // The update writes over the record the file is currently positioned on, so a get on
            // that record must come first. commonObject is refreshed only when the update
            // succeeds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Save a given record, and if neccessary, locked it.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> to save in the DAT file.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <param name="lockType">The Type of lock to apply after updating/saving/inserting the DAT record.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus Save(GeoStTrn commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Three lock values are accepted: -1 for no lock and the two get-and-lock codes. The
            // -1 default is reachable only through a direct private call, since both public
            // wrappers pass a lock code.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetEqualAndLockSingle && lockType != BtrOpCode.GetEqualAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends only on the status left by the previous
            // operation on this instance. No lookup happens here. The caller must position on the
            // record with a successful get just before saving, or the record is inserted as a new
            // one.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking follows only a successful insert; the update path never locks. After
                    // the lock call _btrStatus holds the lock's status, so Save returns that
                    // instead of the insert's status. A record reported as locked surfaces as a
                    // RecordLockedException thrown by the lock method.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region METHODS (LOCKING RECORDS)

        /// <summary>
        /// Locks a record and re-reads it into the common object area.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to use to determine which record to lock.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>Whether the operation was successful or not.</returns>
        public bool LockMultiRecord(ref GeoStTrn commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status. The get operations differ: they
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported by exception, not by a false return. False means some
            // other non-NoError status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Locks a record and re-reads it into the common object area.
        /// </summary>
        /// <param name="commonObject"><see cref="GeoStTrn" /> object to use to determine which record to lock.</param>
        /// <param name="keyNumber">The key to use in retrieving the object and relative record.</param>
        /// <returns>Whether the operation was successful or not.</returns>
        public bool LockSingleRecord(ref GeoStTrn commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as LockMultiRecord: a reported lock throws, and any other failure returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }

        #endregion
    }
}
