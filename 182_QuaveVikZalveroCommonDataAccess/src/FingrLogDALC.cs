using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for the fingerprint log file. Each instance holds one open file, its current
    /// record buffer and the status of its last Btrieve call. Several methods depend on that status
    /// and position carrying over from one call to the next, so an instance must not be shared
    /// across interleaved operations.
    /// </summary>
    public class FingrLogDALC : _BaseDALC
    {
        #region " Constructors "

        /// <summary>
        /// Non-parameterized constructor.  Use this constructor to implement the OpenFile method.
        /// </summary>
        public FingrLogDALC()
        {
            
        }

        /// <summary>
        /// Opens the specified DAT file using the specified AccessMode for the specified DALC class.  
        /// Passing enableTimestamp as true will cause timestamping to occur for the specified DALC.  
        /// Timestamping is only supported for ZALVERO Clients (UMEIMCP.DAT and IMCPRIV.DAT) and ZALVERO Users 
        /// files (IUMPUMCP.DAT or IMCPRIV.DAT).  Passing -1 for the cacheTimeout parameter will use 
        /// the TimeOut value found in DATFileConfigSettings.xml for the DAT file being opened.  
        /// Otherwise, the number if seconds the cacheData should remain valid in memory before it 
        /// is considered stale may be set with the cacheTimeout parameter.  
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="userId">ID of the user.</param>
        /// <param name="enableTimestamp">Will enable or disable timestamping if true or false.</param>
        /// <param name="accessMode">Access-mode for the Database.</param>
        /// <param name="cacheTimeout">Timeout value in seconds.  Use a -1 to indicate that the default value found in
        ///                            DATFileConfigSettings.xml for the DAT file being opened should be used.</param>
        /// <param name="systemId">Window station ID where class is being instantiated.</param>
        public FingrLogDALC(string datFileName, string userId = " ",
                            bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, which the switch below checks. Any status
            // other than NoError throws, so a constructed instance always has the file open. The
            // parameterless constructor opens nothing, so OpenFile must be called before any other
            // method on that instance.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException(String.Concat("Unable to open file '", datFileName,
                                                                  "'.  LastStatus = '", _btrStatus.ToString(), "'"));
            }
        }

        #endregion

        #region " Support Methods "

        /// <summary>
        /// Opens the specified DAT file for use by all subsequent methods in this class using the specified AccessMode.  
        /// For ZALVERO Clients (UMEIMCP.DAT and IMCPRIV.DAT) and ZALVERO Users files (IUMPUMCP.DAT or IMCPRIV.DAT),
        /// the timestamping mechanism is implicitly invoked as all changes to the file are tracked using
        /// the time stamping conventions to detect and prevent data integrity problems due to any concurrent
        /// editing that may occur.  Time stamping is not supported on other files.  Passing cacheTimeout as -1 will cause
        /// the TimeOut setting to be read from the DATFileConfigSettings.xml file.  Otherwise, the cacheTimeout parameter
        /// will set the number of seconds the cacheData should remain valid before expiring.  
        /// </summary>
        /// <param name="datFileName">FileName of the dat file to open.</param>
        /// <param name="accessMode">Access-mode for the Database.</param>
        /// <param name="cacheTimeout">Timeout value in seconds.  Use a -1 to indicate that the default value found in
        ///                            DATFileConfigSettings.xml for the DAT file being opened should be used.</param>
        /// <param name="enableTimestamp">Will enable or disable timestamping o if true or false.</param>
        /// <param name="userId">ID of the user requesting the file open.</param>
        /// <param name="systemId">Window station ID where class is being instantiated.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The caller's arguments go through unchanged. The eight trailing -1 values are passed
            // as they stand.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1);
            // The status is also kept in _btrStatus, so the next Save sees the result of this
            // open.
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the specified Fingerprint Log with potential key data set exists and indicates the
        /// record exists with the Btrieve Status return code value 0.
        /// </summary>
        /// <param name="commonObject">The Fingerprint Log to test existence with.</param>
        /// <param name="keyNumber">Btrieve key number (use segmented key number or alternate key number).
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        /// <returns>true if the specified Fingerprint Log exists; otherwise, false.</returns>
        public bool Exists(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            // Exists reads through GetEqual, so it moves the file's position. On success it
            // overwrites commonObject's buffer with the stored record; on failure it clears the
            // buffer.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the Fingerprint Log using the specified key.
        /// </summary>
        /// <param name="commonObject">FingrLog containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">Key to use in searching.
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public bool Get(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            // Only NoError counts as found. Every other status, such as an error or the end of the
            // file, returns false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets the searching the specified file for a record with the specified key value.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public BtrStatus GetEqual(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record from the file
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public BtrStatus GetFirst(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Searches the file for a record with a key value greater than the specified key value.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public BtrStatus GetGreater(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Searches the file for a record with a key value greater than or equal to the specified key value.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public BtrStatus GetGreaterOrEqual(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record from the file.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public BtrStatus GetLast(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Searches the file for a record with a key value less than the specified key value.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public BtrStatus GetLess(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Searches the file for a record with a key value less than or equal to the specified key value.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public BtrStatus GetLessOrEqual(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a List of FingrLogs from the Database.  The keyNumber and commonObject parameters affect what will be found and returned.
        /// Use a keyNumber of -1 to return all FingrLogs starting with the first FingrLog in the database.  A keyNumber of 0 will return the
        /// FingrLogs with the same ActionDate, stopping at the first record whose ActionTime or ArrestNum differs from a non-empty
        /// value in the commonObject.  Any other keyNumber is rejected.
        /// </summary>
        /// <param name="commonObject">The common object with all properties set to specify the common/similar records to return.</param>
        /// <param name="keyNumber">The number of the key used to navigate the objects.  
        /// </param>
        public List<FingrLog> GetList(FingrLog commonObject, Int16 keyNumber)
        {
            // Only -1 is rejected here. Values above 0 get through this check but reach the
            // default case below only when the first read finds a record. On an empty result they
            // return an empty list without throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<FingrLog> results = new List<FingrLog>();
            bool isMatch = true;

            // Key -1 walks the whole file in key 0 order and ignores commonObject, which may then
            // be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is needed on this path, both as the search key and as the filter in
                // case 0.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The key values in commonObject's buffer set where GetGreaterOrEqual starts. This
                // is the first record whose key is at or after those values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-NoError status, such as the end of the file, or on
            // the first record that fails the filter. The filter never skips records, so matching
            // records that come after a mismatch are not returned.
            while (_btrStatus == BtrStatus.NoError && isMatch)
            {
                using (FingrLog recordData = new FingrLog())
                {
                    recordData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());
                            break;
                        case 0:
                            // Comparisons trim spaces and ignore case. The first record with a
                            // different ActionDate ends the scan.
                            if (recordData.ActionDate.Trim().ToUpper() == commonObject.ActionDate.Trim().ToUpper())
                            {
                                // A blank ActionTime or ArrestNum in commonObject acts as a
                                // wildcard. Example: with ArrestNum "x7" and ActionTime blank, a
                                // record holding "X7 " matches, while the first record holding
                                // "X8" ends the list.
                                if (recordData.ActionTime.Trim().ToUpper() != commonObject.ActionTime.Trim().ToUpper())
                                {
                                    if (!String.IsNullOrEmpty(commonObject.ActionTime.Trim()))
                                    {
                                        isMatch = false;
                                        // This break leaves only the switch. The loop then calls
                                        // GetNext once more before isMatch stops it.
                                        break;
                                    }
                                }
                                if (recordData.ArrestNum.Trim().ToUpper() != commonObject.ArrestNum.Trim().ToUpper())
                                {
                                    if (!String.IsNullOrEmpty(commonObject.ArrestNum.Trim()))
                                    {
                                        isMatch = false;
                                        break;
                                    }
                                }

                                results.Add(GetRecordData());
                                break;
                            }
                            // Reached only when ActionDate differs.
                            isMatch = false;
                            break;

                        default:
                            // Thrown on the first record read for any key number other than -1 or
                            // 0.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // After a mismatch this read still runs, so on return the file position and
                // _btrStatus reflect the record after the last one examined.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return results;
        }

        /// <summary>
        /// Gets the next record.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public BtrStatus GetNext(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Searches the file for previous record to the current record.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">Index key to use in the search.  use segmented key number or alternate key number
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        public BtrStatus GetPrevious(ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Use a previously set book mark to locate a record in the database.  Use the SetBookMark method to set the book mark first.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        public BtrStatus GoToBookMark(ref FingrLog commonObject)
        {
            // With no bookmark set, the file and commonObject are left untouched, and the status
            // is set to IsDirect.
            if (_datFile.BookmarkIsSet)
            {
                // GetDirect uses the key recorded with the bookmark, so later Next and Previous
                // calls follow that key's order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On failure the buffer is cleared, so the caller never keeps data from an
                    // earlier record.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.IsDirect;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record from the file
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        public BtrStatus StepFirst(ref FingrLog commonObject)
        {
            // Step operations move in physical order and take no key. The 0 passed here is never
            // used, because ExecuteBtrieveGetOperation calls the Step methods without a key.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }
        
        /// <summary>
        /// Gets the last record from the file.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        public BtrStatus StepLast(ref FingrLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }
        
        /// <summary>
        /// Gets the next record.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        public BtrStatus StepNext(ref FingrLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Searches the file for previous record to the current record.
        /// </summary>
        /// <param name="commonObject">The common object containing datflag and buffer and parameters.</param>
        public BtrStatus StepPrevious(ref FingrLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion

        #region " Private Helper Methods "

        private FingrLog GetRecordData()
        {
            FingrLog tempFingrLogCommonObject = new FingrLog() { tRecBuffer = _datFile.Record.ValueRaw };
            return tempFingrLogCommonObject;
        }

        /// <summary>
        /// Executes the Btrieve Get operation.
        /// </summary>
        /// <param name="operation">The Btrieve Operation Code to use.</param>
        /// <param name="commonObject">FingrLog containing datflag and buffer and parameters.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FingrLog commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first because the Get operations read their search key
            // values from the record buffer. The Step, Next and Previous operations work from the
            // current position instead.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the codes listed here set a new status. Every caller in this class passes one
            // of them.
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

            // On success the caller receives the record that was read. On failure its buffer is
            // cleared, so a failed read never looks like a match.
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

        #endregion

        #region " Implementation Methods "

        /// <summary>
        /// Deletes the specified Fingerprint Log if it Exists and indicates the record exists (Btrieve Status Code 0) - otherwise, 
        /// will return false.
        /// </summary>
        /// <param name="commonObject">The Fingerprint Log object to delete.</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search to determine existence. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        /// <returns>true if deleted - otherwise false.</returns>
        public bool Delete(FingrLog commonObject, Int16 keyNumber = 0)
        {
            // Exists positions the file on the record it found. DeleteLast runs only after that
            // success, so no other file operation may be placed between the two calls.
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
        /// Performs the Btrieve Insert operation on the FingrLog commonObject in the database.
        /// </summary>
        /// <param name="commonObject">The Fingerprint Log record to insert into the database.</param>
        public BtrStatus Insert(ref FingrLog commonObject)
        {
            // Unlike the Get methods, a failed insert leaves commonObject's buffer as the caller
            // set it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Insert or update a record based on its existence in the database.
        /// </summary>
        /// <param name="commonObject">The Fingerprint Log common object</param>
        /// <param name="keyNumber">key number of Btrieve index to use in the search to determine existence. 
        /// key number 0 will return the first record that could be found for keyNumber 0.</param>
        /// <returns>true if successful - otherwise false.</returns>
        public bool InsertOrUpdate(FingrLog commonObject, Int16 keyNumber = 0)
        {
            // The caller's values are captured before Exists runs, because Exists rewrites
            // commonObject's buffer with the stored record, or clears it when nothing is found.
            // The update or insert then writes the caller's values, not the values just read.
            FingrLog tempCommonObject = new FingrLog { tRecBuffer = commonObject.tRecBuffer };

            // The Exists call also positions the file, which is what the update that follows acts
            // on.
            if (Exists(ref commonObject, keyNumber))
            {
                // Only the status is returned. The caller's object still holds whatever Exists
                // left in it, not the saved result.
                return (Update(ref tempCommonObject) == BtrStatus.NoError);
            }
            return (Insert(ref tempCommonObject) == BtrStatus.NoError);
        }

        /// <summary>
        /// Saves a Fingerprint Log object and locks the database so others can retrieve a record but cannot edit it.   This method
        /// updates the current record if the last operation succeeded;
        /// otherwise a new record will be added in the system.
        /// </summary>
        /// <param name="commonObject">The Fingerprint Log to save or add to the system.</param>
        /// <param name="keyNumber">key number of Btrieve index to use when locking the record.</param>
        public BtrStatus SaveAndLockMulti(FingrLog commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti_NoWait);
        }

        /// <summary>
        /// Saves a Fingerprint Log object and locks the database so others can't retrieve the record.  This method
        /// updates the current record if the last operation succeeded;
        /// otherwise a new record will be added in the system.
        /// </summary>
        /// <param name="commonObject">The Fingerprint Log to save or add to the system.</param>
        /// <param name="keyNumber">key number of Btrieve index to use when locking the record.</param>
        public BtrStatus SaveAndLockSingle(FingrLog commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle_NoWait);
        }

        /// <summary>
        /// Performs the Btrieve Update record operation specified for the FingrLog object in the database.
        /// </summary>
        /// <param name="commonObject">The Fingerprint Log to be updated in the database.</param>
        public BtrStatus Update(ref FingrLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update acts on the current position, so the record must have been read just before
            // this call. The buffer is copied back only on success.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves a Fingerprint Log object.  Specify the LockType operation to indicate how to lock the database after
        /// inserting the Fingerprint Log object.  You can specify Nolock, Single or Multi lock.  Single means only you have access
        /// to the object.  Multi means you share the database with others that can only retrieve a copy of the object but
        /// cannot edit it.  Specify BtrOpCode.NoLock to simply save the record w/o placing any additional locks on it.
        /// </summary>
        /// <param name="commonObject">The Fingerprint Log to save.</param>
        /// <param name="keyNumber">key number of Btrieve index to use when locking the record.</param>
        /// <param name="lockType">Indicates if and how to lock on completion.</param>
        BtrStatus Save(FingrLog commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // Only these three codes are accepted. The SaveAndLock methods pass the lock codes,
            // and NoLock is the default.
            if (lockType != BtrOpCode.NoLock && lockType != BtrOpCode.LockSingle_NoWait && lockType != BtrOpCode.LockMulti_NoWait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // Save reads nothing itself. Whether it updates or inserts depends on the _btrStatus
            // left by the previous operation on this instance. A successful read of the record
            // therefore has to come just before Save for the update path to run. After a failed
            // read, or a Get that found nothing, a new record is inserted.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock is taken only after a successful insert. NoLock matches no case and
                    // adds no lock.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle_NoWait:
                            // LockSingleRecord and LockMultiRecord can throw RecordLockedException
                            // from inside Save. When that happens, the inserted record stays in
                            // the file.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti_NoWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref FingrLog commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, so commonObject holds what the lock
            // call left in the record buffer.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When the base reports the record as locked, an exception is thrown rather than a
            // false return. A false return therefore means some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        public bool LockSingleRecord(ref FingrLog commonObject, Int16 keyNumber)
        {
            // This follows the same pattern as LockMultiRecord: load the buffer, lock, copy back,
            // and throw when the record is already in use.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion
    }
}
