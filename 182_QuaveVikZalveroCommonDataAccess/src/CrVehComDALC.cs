using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one indexed vehicle record file. Every operation leaves its result in _btrStatus, and
    /// most move the file's current position, so the order of calls on one instance matters. Save
    /// chooses update or insert from the status of whatever ran before it, and Delete and Update
    /// act on the record the last lookup found.
    /// </summary>
    public class CrVehComDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file. OpenFile must be called before any record operation, since they all go
        /// through _datFile.
        /// </summary>
        public CrVehComDALC() { }

        /// <summary>
        ///    Construct and open file with DAT file name
        /// </summary>
        /// <param name="datFileName">DAT file name to open</param>
        /// <param name="userId">User that is opening the DAT file</param>
        /// <param name="enableTimestamp">Allow the timestamp on the DAT file to be updated when making insert or update calls</param>
        /// <param name="accessMode">The access mode to use when opening the DAT file: Normal, ReadOnly, Accelerated or ReadOnlyAccelerated</param>
        /// <param name="cacheTimeout">The time in milliseconds that the DAT file's contents will be cached.  Default = no cache.</param>
        /// <param name="systemId">System ID requesting the access to this file</param>
        /// <exception cref="FileNotFoundException">Cannot find the DAT file specified</exception>
        /// <exception cref="IOException">Operation on this file was unsuccessful</exception>
        public CrVehComDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, string systemId = " ")
        {
            // The return value is not used; the switch below reads the status OpenFile stored in
            // _btrStatus.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Make sure the file is OK
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    {
                        break;
                    }

                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }

                // Only FileNotFound gets its own exception type. Every other status ends here,
                // with the status name in the message.
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                              _btrStatus.ToString() + "'");
                    }
            }
        }

        /// <summary>
        /// Open the dat file associated with this class
        /// </summary>
        /// <param name="datFileName">DAT file name to open</param>
        /// <param name="accessMode">The access mode to use when opening the DAT file: Normal, ReadOnly, Accelerated or ReadOnlyAccelerated</param>
        /// <param name="cacheTimeout">The time in milliseconds that the DAT file's contents will be cached.  Default = no cache.</param>
        /// <param name="enableTimestamp">Allow the timestamp on the DAT file to be updated when making insert or update calls</param>
        /// <param name="userId">User that is opening the DAT file</param>
        /// <param name="systemId">System ID requesting the access to this file</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments are passed to the base overload as they stand. The
            // result is also kept in _btrStatus, which the constructor reads instead of this
            // return value.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 253, 261,
                       265, -1, 272, 280, 284, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Quickly checks for the existence of the record based on its primary key on the current file.  The input
        /// record will have all fields populated with the record from the file that matches if it exists
        /// if the method succeeds.  Otherwise, the record is cleared.
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches the primary key of the object passed in, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>True if the record exists, false otherwise</returns>
        public bool Exists(ref CrVehCom commonObject, short keyNumber = 0)
        {
            // This is not a lighter check than Get. It runs the same GetEqual, so commonObject is
            // overwritten with the stored record or cleared, and the file position moves.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record based on its primary key on the current file.  The input
        /// record will have all fields populated with the record from the file that matches if it exists
        /// if the method succeeds.  Otherwise, the record is cleared.
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches the primary key of the object passed in, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>True if the record exists and was retrieved, false otherwise</returns>
        public bool Get(ref CrVehCom commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, so a missing record cannot be told apart
            // from a file error here. Call GetEqual when the status matters.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        ///   This method performs a Btrieve Get Equal Operation based on a primary key (eg. "MyRecordID") 
        ///   on the current open file.  All fields of the object passed in, along with any "Computed Fields" 
        ///   within the object), will contain the record from the file, or will have nothing populated if it was not successful.
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches the primary key of the object passed in, or emptied if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>NoError if the operation was successful</returns>
        /// <remarks>
        /// <example>
        /// This example shows how to use this method to get a record with a primary key of CrUnitGUID.
        /// <code>
        ///     Dim testVehComObject as New CrVehCom
        ///     Dim status as BtrStatus
        ///     status = GetEqual(testVehComObject, 0)
        /// </code>
        /// </example>
        /// </remarks>
        public BtrStatus GetEqual(ref CrVehCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record based on a particular key
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches the first key/record of the current file, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>The result code from the operation.  Look at BtrStatusCodes for more information</returns>
        public BtrStatus GetFirst(ref CrVehCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that is greater than the value provided based on the primary key and current file.  The input
        /// record will have all fields populated with the record from the file that matches if it exists
        /// if the method succeeds.  Otherwise, the record is cleared.
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches greater than the primary key of the object passed in, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>The result code from the operation.  Look at BtrStatusCodes for more information</returns>
        public BtrStatus GetGreater(ref CrVehCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that is greater than or equal to the value provided based on the primary key and current file.  The input
        /// record will have all fields populated with the record from the file that matches if it exists
        /// if the method succeeds.  Otherwise, the record is cleared.
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches greater than or equal to the primary key of the object passed in, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>The result code from the operation.  Look at BtrStatusCodes for more information</returns>
        public BtrStatus GetGreaterOrEqual(ref CrVehCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the current file and based on a particular key
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches the last key/record of the current file, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>The result code from the operation.  Look at BtrStatusCodes for more information</returns>
        public BtrStatus GetLast(ref CrVehCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that is less than the value provided based on the primary key and current file.  The input
        /// record will have all fields populated with the record from the file that matches if it exists
        /// if the method succeeds.  Otherwise, the record is cleared.
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches less than the primary key of the object passed in, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>The result code from the operation.  Look at BtrStatusCodes for more information</returns>
        public BtrStatus GetLess(ref CrVehCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that is less than or equal to the value provided based on the primary key and current file.  The input
        /// record will have all fields populated with the record from the file that matches if it exists
        /// if the method succeeds.  Otherwise, the record is cleared.
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches less than or equal to the primary key of the object passed in, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>The result code from the operation.  Look at BtrStatusCodes for more information</returns>
        public BtrStatus GetLessOrEqual(ref CrVehCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list of records that contain the primary key provided in the dat file currently opened
        /// </summary>
        /// <param name="commonObject"> Common object with the objects fields set to the object you are looking for.</param>
        /// <param name="keyNumber"> KeyNumber of the index to use for finding</param>
        /// <returns> A list of CrVehCom objects that match the search criteria from the object and key provided</returns>
        /// <example>
        /// Dim testObject as New CrVehCom
        /// testObject.CaseNum = "4"
        /// Dim objList = GetList(testObject,1)
        /// </example>
        public List<CrVehCom> GetList(CrVehCom commonObject, short keyNumber)
        {
            // variables
            List<CrVehCom> recordList = new List<CrVehCom>();
            bool thisOneToAdd = true;

            // Check argument(s)
            if (keyNumber < -1)
            {
                // -1 selects whole-file mode, and anything lower is rejected before the file is
                // touched. Keys above 1 pass this check and fail only inside the loop.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Do to key lengths, the speed of pulling all the records, and the differences between the keys, we chose to make both get list functions
            // get greater or equal instead of get first or get next, as get first and get next always pull all the records for some reason.
            if (keyNumber == -1)
            {
                // Whole-file mode ignores commonObject, so it may be null here. Records come back
                // in the order GetFirst and GetNext return them without a key.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Check argument(s)
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Positions on the first record whose key is greater than or equal to
                // commonObject's key. The loop below collects records while the key field matches
                // and stops at the first that does not, relying on the index to keep equal keys
                // together.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Move through records
            while (_btrStatus == BtrStatus.NoError && thisOneToAdd)
            {
                // status ok - get data
                using (CrVehCom thisOne = new CrVehCom())
                {
                    thisOne.tRecBuffer = _datFile.Record.ValueRaw;
                    // if the key is the default key then get differently
                    // subtract key for the equals
                    switch (keyNumber)
                    {
                        case -1:
                            // In whole-file mode every positioned record is added without
                            // comparison.
                            recordList.Add(GetRecordData());
                            break;

                        case 0:
                            // Matching ignores case and surrounding spaces, so " ab12 " matches
                            // "AB12".
                            if (thisOne.CrUnitGUID.Trim().ToUpper() == commonObject.CrUnitGUID.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                // The first mismatch ends the walk, though the GetNext below still
                                // runs once more before the loop condition is checked.
                                thisOneToAdd = false;
                            }
                            break;
                        case 1:
                            if (thisOne.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                thisOneToAdd = false;
                            }
                            break;

                        default:
                            // Thrown only after a record has been positioned on. When the file is
                            // empty or no key is greater or equal, an unsupported key returns an
                            // empty list instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get next
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return recordList;
        }

        /// <summary>
        /// Gets the next record in the current file and based on a particular key
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches the next key/record of the current file, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>The result code from the operation.  Look at BtrStatusCodes for more information</returns>
        public BtrStatus GetNext(ref CrVehCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record in the current file and based on a particular key
        /// </summary>
        /// <param name="commonObject">Returns the record from the file that matches the previous key/record of the current file, or is cleared if unsuccessful.</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>The result code from the operation.  Look at BtrStatusCodes for more information</returns>
        public BtrStatus GetPrevious(ref CrVehCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Sets the commonObject passed in to the record set with bookmark if the bookmark is set.
        ///   This will only work on the current file having the bookmark set.
        /// </summary>
        /// <param name="commonObject"> Object of the type desired.</param>
        /// <returns>
        ///   NoError if the operation succeeds 43 if the bookmark is not set
        /// </returns>
        /// <example>
        ///    DALC.GetNext(myObject)
        ///     DALC.SetBookMark(thatObject)
        ///     Rest of logic
        ///     DALC.GoToBookmark(myObject)
        ///     More logic
        /// </example>
        public BtrStatus GoToBookMark(ref CrVehCom commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Get the record from the last bookmark position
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

            // Without a bookmark, this status is returned as the "not set" signal and commonObject
            // is left as passed in. A failed GetDirect clears it instead.
            _btrStatus = BtrStatus.ErrDatabaseNameNotFound;
            return _btrStatus;
        }

        /// <summary>
        /// Steps the first record
        /// </summary>
        /// <param name="commonObject">Record Common Object</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref CrVehCom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Steps to the last record
        /// </summary>
        /// <param name="commonObject">Record Common Object</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref CrVehCom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Steps to the next record
        /// </summary>
        /// <param name="commonObject">Record Common Object</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref CrVehCom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps to the previous record
        /// </summary>
        /// <param name="commonObject">Record Common Object</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref CrVehCom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Fill the VehCom object with the data from the current record buffer.
        /// </summary>
        private CrVehCom GetRecordData()
        {
            CrVehCom vehicleCommrecord = new CrVehCom();
            vehicleCommrecord.tRecBuffer = _datFile.Record.ValueRaw;
            return vehicleCommrecord;
        }

        /// <summary>
        ///   This method performs a Btrieve Get Operation on the current open D.A.T. file.
        ///   All fields of the object passed in, along with any
        ///   "Computed Fields" within the object), will contain the record from the file, or
        /// will have nothing populated if it was not successful.
        /// </summary>
        /// <param name="operation"> The Operation to be used.</param>
        /// <param name="commonObject"> Object of the type desired.</param>
        /// <param name="keyNumber"> Key Number to use in your search.</param>
        /// <returns>
        ///   NoError if the operation succeeds.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrVehCom commonObject, short keyNumber = 0)
        {
            // Set the record buffer currently in the dat file
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The buffer loaded just above supplies the search key for the keyed Get operations.
            // The Step operations ignore keyNumber and move in physical file order.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }

                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }

                case BtrOpCode.GetGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }

                case BtrOpCode.GetGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }

                case BtrOpCode.GetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }

                case BtrOpCode.GetLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }

                case BtrOpCode.GetLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }

                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }

                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }

                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }

                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }

                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }

                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }

                // An op code not listed here issues no file call and leaves _btrStatus at the
                // previous operation's value. The buffer is then copied or cleared according to
                // that earlier status.
                default:
                    {
                        break;
                    }
            }

            // On any failure the caller's record is cleared, including the key values it was
            // searched with, so a retry must set the key again.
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
        /// Deletes the provided record on the currently open file based on the primary key
        /// </summary>
        /// <param name="commonObject"> Record that's record value will be deleted</param>
        /// <param name="keyNumber"> Key number of the primary key</param>
        /// <returns> Success or Failure from the delete operation</returns>
        /// <example> 
        /// CrVehCom testObject = new CrVehCom();
        /// testObject.CrUnitGUID = "20";
        /// CrVehComDALC testDalc = new CrVehComDALC("somepath", accessMode: someAccessMode);
        /// bool result = testDalc.Delete(testObject, 0);
        /// </example>
        public bool Delete(CrVehCom commonObject, Int16 keyNumber = 0)
        {
            // Found Record?
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast is called straight after the successful GetEqual inside Exists, so
                // the delete follows the lookup of this record. Keep no other file operation
                // between them. The lookup has already replaced commonObject's contents with the
                // stored record.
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
        /// Insert a new record into the D.A.T. file.  The commonObject
        /// record will be returned with all the fields populated by default values (if
        /// the method succeeds).  If the method does not succeed (returns a failure
        /// value), then nothing is returned (commonObject is untouched).
        /// </summary>
        /// <param name="commonObject">Record to insert</param>
        /// <returns>BtrStatusCodes.NoError (0) for a successful Insert.</returns>
        public BtrStatus Insert(ref CrVehCom commonObject)
        {
            // Set the buffer to be inserted into the file
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Insert the record into the file
            _btrStatus = _datFile.InsertRecord();

            // On failure commonObject is left untouched. On success it takes the buffer back from
            // the file, which may differ from what was sent.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// If a record corresponding to the primary key provided exists,
        /// that record is updated with the information provided in the commonObject, otherwise a new record
        /// is inserted based upon the information provided in the commonObject.
        /// </summary>
        /// <param name="commonObject">Record to insert or update</param>
        /// <param name="keyNumber">Key number of the index to use for finding</param>
        /// <returns>True if the operation succeeded, false otherwise.</returns>
        public bool InsertOrUpdate(CrVehCom commonObject, Int16 keyNumber = 0)
        {
            bool result;

            // Make a local copy of the record so that it can be returned if the subsequent Btrieve Operation succeeds
            CrVehCom tempCrVehCom = new CrVehCom();
            // Exists overwrites commonObject with the stored record or clears it, so the caller's
            // values are copied first and the copy is what gets written. After the call,
            // commonObject holds the record found by the lookup, or is cleared when none was
            // found. The saved values stay only in the local copy.
            tempCrVehCom.tRecBuffer = commonObject.tRecBuffer;

            // Record was found
            if (Exists(ref commonObject, keyNumber))
            {
                // Update record found
                result = (Update(ref tempCrVehCom) == BtrStatus.NoError);
            }
            else
            {
                // Create new record
                result = (Insert(ref tempCrVehCom) == BtrStatus.NoError);
            }
            return result;
        }

        /// <summary>
        /// Saves by update or insert, chosen from the last status, and on insert only takes a
        /// multi-record lock; see Save.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CrVehCom commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMode_MultiWaitLockAndFile);
        }

        /// <summary>
        /// Same as SaveAndLockMulti, but with a single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(CrVehCom commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMode_SingleWaitLock);
        }

        /// <summary>
        /// Updates the current record in the dat file with the data in the provided record with the
        /// matching primary key
        /// </summary>
        /// <param name="commonObject">Record that contains the data you want to be updated</param>
        /// <returns>The result code from the operation.  Look at BtrStatusCodes for more information</returns>
        public BtrStatus Update(ref CrVehCom commonObject)
        {
            // Set the buffer to be updated in the file
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update the record in the file
            _btrStatus = _datFile.UpdateRecord();

            // UpdateRecord acts on the record the file is positioned on, so a successful Get for
            // this record has to come first. Failure leaves commonObject untouched.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Save does not look the record up itself. It updates when the previous operation on this
        /// instance returned NoError and inserts otherwise, so callers should run Get or Exists for
        /// the same key immediately before. A success left over from a different record would turn
        /// the save into an update of whatever record the file is positioned on.
        /// </summary>
        private BtrStatus Save(CrVehCom commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Undefined means save without locking. Any op code other than the two lock modes is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.Undefined &&
                lockType != BtrOpCode.LockMode_SingleWaitLock &&
                lockType != BtrOpCode.LockMode_MultiWaitLockAndFile)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            // Set the buffer to be inserted into the file
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update if the last operation succeeded, otherwise insert
            if (_btrStatus == BtrStatus.NoError)
            {
                // Update the record in the file
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Insert the record into the file
                _btrStatus = _datFile.InsertRecord();

                // If the caller asks for a locked insert, then lock it
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is taken only on the insert path, so an update leaves the record
                    // unlocked. When locking runs, its status replaces the insert status in
                    // _btrStatus. A NoError return then means both the insert and the lock
                    // succeeded. A held lock surfaces as a RecordLockedException even though the
                    // insert has already happened.
                    switch (lockType)
                    {
                        case BtrOpCode.LockMode_SingleWaitLock:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }

                        case BtrOpCode.LockMode_MultiWaitLockAndFile:
                            {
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

        /// <summary>
        /// Lock the record on a specific keynumber.  If the record is already locked, a RecordLockedException is thrown
        /// </summary>
        /// <param name="commonObject">Record/Object to be locked for editing</param>
        /// <param name="keyNumber">Key number of the index to use for locking</param>
        /// <returns>True if the record was locked, false otherwise</returns>
        public bool LockMultiRecord(ref CrVehCom commonObject, short keyNumber)
        {
            // Record/Object to operate on
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock the record
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Record back to the object/record
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A held lock is reported by exception rather than by a false return, so false means
            // some other failure. The buffer is copied back to commonObject before this check.
            // Even on failure or exception, the object holds whatever the file left in the buffer,
            // unlike the Get methods, which clear it.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
        /// <summary>
        /// Single-record counterpart of LockMultiRecord, with the same buffer handling and the same
        /// exception when the record is already locked.
        /// </summary>
        public bool LockSingleRecord(ref CrVehCom commonObject, short keyNumber)
        {
            // Record/Object to operate on
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock the record
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Record back to the object/record
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
