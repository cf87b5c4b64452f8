using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    /// Implements the data access layer for the IbrRIDB object.
    /// </summary>
    /// <see cref="_BaseDALC"/>
    /// <see cref="IbrRIDB"/>
    public class IbrRIDBDALC : _BaseDALC {
        /// <summary>
        /// Default constructor for IbrRIDBDALC, calls _BaseDALC constructor
        /// and does nothing in addition.
        /// </summary>
        /// <seealso cref="_BaseDALC"/>
        public IbrRIDBDALC() : base() { }

        /// <summary>
        /// Constructor for IbrRIDBDALC that opens the database file
        /// with user-settable configuration parameters.
        /// </summary>
        /// <param name="datFileName">Name of IBR_RI_DataBase database file to open (mandatory).</param>
        /// <param name="userId">User-ID to use when locking Btrieve records (default=" ").</param>
        /// <param name="enableTimestamp">Flag to enable record-locking (default=true).</param>
        /// <param name="cacheTimeout">Number of seconds to cache the opened database file (default=full caching mode).</param>
        /// <param name="accessMode">File IO mode (default=BtrFileMode.Normal).</param>
        /// <param name="systemId">Identifier for the workstation (default=" ").</param>
        /// <seealso cref="_BaseDALC"/>
        public IbrRIDBDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") : base() {
            // Any status other than Ok ends construction with an exception, so an instance built
            // with this constructor always has its file open. The parameterless constructor opens
            // nothing, and OpenFile must be called before any other member is used.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (this._btrStatus) {
                case BtrStatus.Ok:
                    break;
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures. Every other failure is reported as an IOException that
                // carries the status.
                case BtrStatus.FileNotFound: {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #region ADMIN

        /// <summary>
        /// Open a Btrieve file
        /// </summary>
        /// <param name="datFileName">Name of the Database file to open</param>
        /// <param name="accessMode">Specifies the additional access mode requested by the user</param>
        /// <param name="cacheTimeout">
        /// Number of seconds to cache the opened database file
        /// Values:
        ///		-1 specifies to use the full 10Meg cache
        ///		 0 specifies to not use any caching
        ///		>0 sepcifies the number of seconds to retain the cached database file
        /// </param>
        /// <param name="enableTimestamp">Flag to enable record-locking</param>
        /// <param name="userId">UserID to use when locking Btrieve records</param>
        /// <param name="systemId">Identifier for the workstation</param>
        /// <returns>Btrieve Status</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            //completely encapsulates OpenFile()
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            // The open status stays in _btrStatus, and Save reads that field to choose between
            // update and insert. A Save straight after a successful open will therefore try to
            // update.
            return _btrStatus;
        }

        #endregion ADMIN

        #region GET

        /// <summary>
        /// Checks if a specific record can be retrieved using unique key.
        /// Wrapper for Get() without locking capability.
        /// </summary>
        /// <returns>
        /// Returns true if found; otherwise returns false
        /// </returns>
        /// <param name="commonObject">Object passed in containing key values</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        public bool Exists(ref IbrRIDB commonObject, short keyNumber = 0) {
            //completely encapsulates Get()
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record using a unique key. 
        /// Wrapper for GetEqual() without locking capability.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>True if successful; otherwise false</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>
        public bool Get(ref IbrRIDB commonObject, short keyNumber = 0) {
            //completely encapsulates GetEqual()
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Retrieves a record using a unique key. 
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>
        public BtrStatus GetEqual(ref IbrRIDB commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record in an active database relative to a non-unique or unique key. 
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>
        public BtrStatus GetFirst(ref IbrRIDB commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary> 
        /// Retrieves the first record in an active database that has a key field value greater than the specified 
        /// key value that relates to the specified non-unique or unique key. 
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>
        public BtrStatus GetGreater(ref IbrRIDB commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary> 
        /// Retrieves the first record in an active database whose key value is greater than or equal to the specified 
        /// key value relative to a non-unique or unique key. 
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>
        public BtrStatus GetGreaterOrEqual(ref IbrRIDB commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record in an active database relative to a non-unique or unique key.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>       
        public BtrStatus GetLast(ref IbrRIDB commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary> 
        /// Retrieves the first record in an active database with a key field value less than the specified key value
        /// that relates to the specified non-unique or unique key.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>     
        public BtrStatus GetLess(ref IbrRIDB commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary> 
        /// Retrieves the first record in an active database whose key value is less than or equal to the
        /// specified key value relative to a non-unique or unique key.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/> 
        public BtrStatus GetLessOrEqual(ref IbrRIDB commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves multiple record in an active database for all records that match the
        /// specified key value relating to a non-unique  key.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>List of the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/> 
        public List<IbrRIDB> GetList(IbrRIDB commonObject, short keyNumber) {
            // -1 means a walk over the whole file that needs no search key. 0 means a listing for
            // one agency. Any value below -1 is rejected at once.
            if (keyNumber < -1) {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }
            if (keyNumber == -1) {
                // In the -1 walk commonObject is never read, so it may be null.
                _btrStatus = _datFile.GetFirst();
            } else if (commonObject == null) {
                throw new System.ArgumentNullException("commonObject");
            } else {
                // Loading the search values and then reading GetGreaterOrEqual positions the file
                // on the first record whose key is at or after the given agency and case. The loop
                // below then reads forward from there.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends when a read returns any status other than Ok, such as reaching the end
            // of the file. It also ends when containsObject is cleared because the records have
            // moved past the requested agency or case.
            bool containsObject = true;
            List<IbrRIDB> list = new List<IbrRIDB>();

            while (_btrStatus == BtrStatus.Ok && containsObject == true) {
                using (IbrRIDB dataObject = new IbrRIDB()) {
                    dataObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        list.Add(GetRecordData());                         
                        
                    }
                    else if (keyNumber == 0)
                    {
                        // The walk stops at the first record that does not match. That only lists
                        // every match when key 0 orders records by OriNumber and then CaseNumber,
                        // so that all matches sit next to each other. Both sides are trimmed and
                        // upper-cased, so "ab1 " matches "AB1".
                        if (dataObject.OriNumber.Trim().ToUpper() == commonObject.OriNumber.Trim().ToUpper())
                        {
                            // A case number that is empty or all blanks acts as a wildcard. For
                            // example, OriNumber "AB1" with CaseNumber "" lists every case for
                            // AB1. With CaseNumber "7", the listing stops at the first AB1 record
                            // whose case is not "7".
                            if (dataObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                containsObject = false;
                            }
                        }
                        else
                        {
                            containsObject = false;
                        }                        
                    }
                    else
                    {
                        // A keyNumber other than -1 or 0 throws only once the first positioning
                        // read has succeeded. If that read fails, for example on an empty file,
                        // the method returns an empty list and does not throw.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                //Move to next record
                if (keyNumber == -1) {
                    // The -1 walk must advance with the keyless GetNext so it stays in the same
                    // order that GetFirst() started.
                    _btrStatus = _datFile.GetNext();
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // The list is empty when nothing matched or the first read failed. _btrStatus is left
            // holding the status that ended the walk, not Ok.
            return list;
        }

        /// <summary> 
        /// Retrieves the next record in an active database relative to a non-unique or unique key.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>     
        public BtrStatus GetNext(ref IbrRIDB commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary> 
        /// Retrieves the previous record in an active database relative to a non-unique or unique key.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>     
        public BtrStatus GetPrevious(ref IbrRIDB commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary> 
        /// Retrieves the record at the bookmarked position within this table. 
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>     
        public BtrStatus GoToBookMark(ref IbrRIDB commonObject) {
            // When no bookmark is set, the method returns InvalidPositionInFile. In that case no
            // read happens and commonObject is left unchanged.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    // Like the other reads, a failed direct read clears the caller's object.
                    commonObject.tClearRec();
                }
            } else {
                _btrStatus = BtrStatus.InvalidPositionInFile;
            }
            return _btrStatus;
        }

        /// <summary> 
        /// Moves the pointer to the first record as defined by the physical order of the records in the MicroKernel
        /// database (how they were inserted) and retrieves the record.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>     
        public BtrStatus StepFirst(ref IbrRIDB commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);

        }

        /// <summary> 
        /// Moves the pointer to the last record as defined by the physical order of the records in the MicroKernel
        /// database (how they were inserted) and retrieves the record.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>     
        public BtrStatus StepLast(ref IbrRIDB commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary> 
        /// Moves the pointer to the next sequential record as defined by the physical order of the records in the MicroKernel
        /// database (how they were inserted) and retrieves the record.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>     
        public BtrStatus StepNext(ref IbrRIDB commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary> 
        /// Moves the pointer to the previous sequential record as defined by the physical order of the records in the MicroKernel
        /// database (how they were inserted) and retrieves the record.
        /// WARNING: Does not support locking.
        /// </summary>
        /// <param name="commonObject">Object to be populated with data found</param>
        /// <returns>Result from the operation</returns>
        /// <seealso cref="GetFirst"/>
        /// <seealso cref="GetGreater"/>
        /// <seealso cref="GetGreaterOrEqual"/>
        /// <seealso cref="GetEqual"/>
        /// <seealso cref="GetLast"/>
        /// <seealso cref="GetLess"/>
        /// <seealso cref="GetLessOrEqual"/>
        /// <seealso cref="GetNext"/>
        /// <seealso cref="GetPrevious"/>     
        public BtrStatus StepPrevious(ref IbrRIDB commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);

        }

        /// <summary>
        /// Return an entire IbrRIDB object
        /// </summary>
        /// <returns>IbrRIDB object</returns>
        private IbrRIDB GetRecordData() {
            IbrRIDB dataObj = new IbrRIDB();
            dataObj.tRecBuffer = _datFile.Record.ValueRaw;
            return dataObj;
        }

        /// <summary>
        /// Execute the Btrieve operation in the specified mode.
        /// </summary>
        /// <param name="operation">Operation to perform</param>
        /// <param name="commonObject">IbrRIDB object</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search.</param>
        /// <returns>BtrStatus.ok or other to indicate the result of the operation</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrRIDB commonObject, short keyNumber = 0) {
            // The caller's buffer is loaded first because the keyed reads (GetEqual, GetGreater
            // and the rest) take their search value from it. The Step reads ignore it, and they
            // ignore keyNumber too.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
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
                // The callers in this class only pass the opcodes listed above. Any other opcode
                // performs no read and leaves _btrStatus as the previous operation set it.
                default:
                    break;
            }
            // On any failure the object is cleared, which also wipes the key values it was
            // searched with. After a miss, the caller must set the key fields again before
            // retrying or before walking on with GetNext.
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }


            return _btrStatus;

        }

        #endregion GET

        #region SET

        /// <summary>
        /// Deletes a record using the specified Key
        /// </summary>
        /// <param name="commonObject">Object to delete</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search.</param>
        /// <returns>
        /// Returns true if the record IS deleted; otherwise returns false
        /// </returns>
        public bool Delete(IbrRIDB commonObject, short keyNumber = 0) {
            // Exists writes into the object the caller passed. On a hit it receives the stored
            // record, and on a miss it is cleared. The delete only runs after a successful lookup,
            // and no other file operation runs between the two.
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok) {
                    return true;
                }
            }
            // False covers both a record that was not found and a delete that failed. _btrStatus
            // tells them apart.
            return false;
        }

        /// <summary>
        /// Insert a new record.
        /// </summary>
        /// <param name="commonObject">Object to save to the database</param>
        /// <returns>Results from the operation</returns>
        public BtrStatus Insert(ref IbrRIDB commonObject) {
            // The object is copied back only on success, so the caller's object then holds the
            // buffer as it stands after the insert. On failure the object keeps what was passed
            // in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Checks if a record exists using the given key. If true, Update(ref IbrRIDB) is called. 
        /// If false, the record is inserted with Insert(ref IbrRIDB) with no locking.
        /// A copy of the object is saved, so the passed object is not updated with the saved record.
        /// </summary>
        /// <param name="commonObject">IbrRIDB object to save.</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search.</param>
        /// <returns>
        /// True if successful; otherwise false.  
        /// keyNumber defaults to its primary key (0)
        /// </returns>
        public bool InsertOrUpdate(IbrRIDB commonObject, short keyNumber = 0) {
            // The copy must be taken before Exists, because Exists overwrites commonObject with
            // the stored record or clears it. Without the copy, Update would write back the stored
            // record unchanged, and Insert would write a cleared record.
            IbrRIDB tempRecord = new IbrRIDB();
            tempRecord.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber) == true) {
                // Update acts on the position Exists has just set. The caller's object ends up
                // holding the stored record from before the save, or cleared after a miss, and
                // never the saved values.
                return Update(ref tempRecord) == BtrStatus.Ok;
            } else {
                return Insert(ref tempRecord) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Saves a record using BtrOpCode.LockMultiRec (locks ***multiple*** records). 
        /// If the last operation succeeded the record is updated; otherwise it is inserted and then locked.
        /// </summary>
        /// <param name="commonObject">Object to save</param>
        /// <param name="keyNumber">Key to use for search - only if new record is inserted.</param>
        /// <returns>Results from the operation</returns>
        public BtrStatus SaveAndLockMulti(IbrRIDB commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRec);
        }

        /// <summary>
        /// Saves a record using BtrOpCode.LockSingleRec (locks a ***single*** record). 
        /// If the last operation succeeded the record is updated; otherwise it is inserted and then locked.
        /// </summary>
        /// <param name="commonObject">Object to save</param>
        /// <param name="keyNumber">Key to use for search - only if new record is inserted.</param>
        /// <returns>Results from the operation</returns>
        public BtrStatus SaveAndLockSingle(IbrRIDB commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRec);
        }

        /// <summary>
        /// Update/save a record to the database. 
        /// </summary>
        /// <param name="commonObject">Object to save</param>
        /// <returns>Results from the operation</returns>
        public BtrStatus Update(ref IbrRIDB commonObject) {
            // Update writes at the file's current position, so a successful read or lock of the
            // same record must come just before it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Default, internal, save operation that accepts a lock type - all other save operations call this private method.
        /// </summary>
        /// <param name="commonObject">Object to save</param>
        /// <param name="keyNumber">Key to use</param>
        /// <param name="lockType">Locking mode to use for the transaction.</param>
        /// <returns>Results from the operation.</returns>
        private BtrStatus Save(IbrRIDB commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {
            // Only the three lock modes that the switch below handles are accepted. Any other
            // opcode is refused before anything is written.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRec && lockType != BtrOpCode.LockMultiRec) {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No lookup happens here. The choice follows whatever operation last set _btrStatus on
            // this instance. Any earlier success, even a read of some other record, leads to an
            // update, and any earlier failure leads to an insert. Callers should therefore run the
            // lookup for this record right before saving.
            if (_btrStatus == BtrStatus.Ok) {
                //existing record
                _btrStatus = _datFile.UpdateRecord();
            } else {
                // On the update path, and on an insert with no lock, commonObject is not written
                // back. Only a lock after an insert copies the buffer into it.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok) {
                    // The lock calls overwrite _btrStatus, so after an insert the returned status
                    // is the lock's and not the insert's. A lock can also throw
                    // RecordLockedException after the record has already been inserted. The lock
                    // searches with keyNumber, so that key must find the record that was just
                    // inserted.
                    switch (lockType) {
                        case BtrOpCode.LockSingleRec: {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockMultiRec: {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion SET

        #region LOCK

        /// <summary>
        /// Retrieves an IbrRIDB record and locks it for update. 
        /// WARNING: this method throws a RecordLockedException if record or database is already in use!
        /// </summary>
        /// <param name="commonObject">IbrRIDB object containing keyfields to search with.</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search.</param>
        /// <returns>True if successful; otherwise false.</returns>
        /// <exception cref="RecordLockedException">Thrown if the record or database is already in use.</exception>
        public bool LockMultiRecord(ref IbrRIDB commonObject, short keyNumber) {
            // The buffer carries the key values for the search that picks the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether the lock worked or not. Unlike the get methods, a
            // failure does not clear the object; it receives the buffer as the failed call left
            // it.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Only the in-use case throws. Every other failed lock returns false, with the reason
            // in _btrStatus.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Retrieves an IbrRIDB record and locks it for update. 
        /// WARNING: this method throws a RecordLockedException if record or database is already in use!
        /// </summary>
        /// <param name="commonObject">IbrRIDB object containing keyfields to search with.</param>
        /// <param name="keyNumber">Unique or non-unique key to use for search.</param>
        /// <returns>True if successful; otherwise false.</returns>
        /// <exception cref="RecordLockedException">Thrown if the record or database is already in use.</exception>
        public bool LockSingleRecord(ref IbrRIDB commonObject, short keyNumber) {
            // The buffer carries the key values for the search that picks the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whether the lock worked or not. Unlike the get methods, a
            // failure does not clear the object.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Only the in-use case throws. Every other failed lock returns false, with the reason
            // in _btrStatus.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.Ok;
        }

        #endregion LOCK
    }
}
