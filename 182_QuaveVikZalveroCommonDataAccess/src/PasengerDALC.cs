using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Layer for the DAT file: Pasenger.
    /// </summary>
    public class PasengerDALC : _BaseDALC
    {
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public PasengerDALC()
            : base()
        {
        } // DCTOR

        /// <summary>
        /// Used to open the Pasenger DAT File and returns a PasengerDALC instance.
        /// </summary>
        /// <param name="datFileName">Full directory path with the file name (E.g. "c:\MyDataFolder\MyData.dat"</param>
        /// <param name="userId">User id of the operator opening the file.  This is automatically overwritten by the object's "UserId" property if specified.</param>
        /// <param name="enableTimestamp">When set to 'true' creation and modified timestamps are enabled.</param>
        /// <param name="accessMode">Optional - Type of file access when opening the file.</param>
        /// <param name="cacheTimeout">Optional - Cache timeout in seconds.  To disable caching, set the value to '-1'.</param>
        /// <param name="systemId">Optional - Override the system id of the system performing the operation.  This is automatically overwritten by the object's "SystemId" property if specified.</param>
        /// <returns>A Pasenger DAT File instance.</returns>
        /// <exception cref="System.IO.FileNotFoundException">If the DAT file is missing.</exception>
        /// <exception cref="System.IO.IOException">If there was a problem accessing the DAT file.</exception>
        public PasengerDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
            : this()
        {
            // OpenFile stores its status in _btrStatus, which the switch below reads. The
            // constructor's parameter order differs from OpenFile's, so the arguments here are
            // given in OpenFile's order.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A constructed instance therefore always has the file open with NoError; any other
            // status throws.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    {
                        // File OK!
                        break;
                    }
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        // Every status other than NoError and FileNotFound lands here, with the
                        // status name in the message.
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        } // PasengerDALC()

        /// <summary>
        /// Used to open the specified DAT file.
        /// </summary>
        /// <param name="datFileName">Full directory path with the file name (E.g. "c:\MyDataFolder\MyData.dat"</param>
        /// <param name="accessMode">Optional - Type of file access when opening the file.</param>
        /// <param name="cacheTimeout">Optional - Cache timeout in seconds.  To disable caching, set the value to '-1'.</param>
        /// <param name="enableTimestamp">When set to 'true' creation and modified timestamps are enabled.</param>
        /// <param name="userId">Optional - User id of the operator opening the file.  This is automatically overwritten by the object's "UserId" property if specified.</param>
        /// <param name="systemId">Optional - Override the system id of the system performing the operation.  This is automatically overwritten by the object's "SystemId" property if specified.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the constructor checks
            // it and Save later branches on it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 209,
                                                    217, 221, -1,   228,  236,   240, -1);
            return _btrStatus;
        } // OpenFile()

        /// <summary>
        /// Used to obtain the specified record.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '5' operation (GetEqual).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or result record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns><c>true</c> if record was found.  <c>false</c> otherwise.</returns>
        public Boolean Exists(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            // Using a method created to improve readability when using this object in an 'IF' statement.
            return Get(ref commonObject, keyNumber);
        } // Exists()
        /// <summary>
        /// Used to obtain the specified record.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '5' operation (GetEqual).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or result record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns><c>true</c> if record was found.  <c>false</c> otherwise.</returns>
        public Boolean Get(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
        	// Any status other than NoError gives false, not only a missing record; the status
        	// itself stays in _btrStatus.
        	return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        } // Get()

        /// <summary>
        /// Used to obtain the specified record.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '5' operation (GetEqual).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetEqual(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        } // GetEqual()

        /// <summary>
        /// Used to obtain the first record based on the specified key number.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '12' operation (GetFirst).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetFirst(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        } // GetFirst()

        /// <summary>
        /// Used to find the nearest record whose primary key is greater than the specified record.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '8' operation (GetGreater).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetGreater(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        } // GetGreater()

        /// <summary>
        /// Used to find the nearest record whose primary key is greater than or equal to the specified record.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '9' operation (GetGreaterOrEqual).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetGreaterOrEqual(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        } // GetGreaterOrEqual()

        /// <summary>
        /// Used to obtain the last record based on the specified key number.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '13' operation (GetLast).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetLast(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        } // GetLast()

        /// <summary>
        /// Used to find the nearest record whose primary key is less than the specified record.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '10' operation (GetLess).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetLess(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        } // GetLess()

        /// <summary>
        /// Used to find the nearest record whose primary key is less than or equal to the specified record.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '11' operation (GetLessOrEqual).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetLessOrEqual(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        } // GetLessOrEqual()

        /// <summary>
        /// Used to obtain the specified list of records .Returns the list of records as a List object.
        /// </summary>
        /// <param name="commonObject">Data contract object containing the prepared record data or starting point data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.  If set to "-1" natural order will be used.</param>
        /// <returns>List[Pasenger]</returns>
        public List<Pasenger> GetList(Pasenger commonObject, Int16 keyNumber)
        {
            // Only values below -1 are rejected here; values above 2 are caught in the filter
            // switch.
            if ((keyNumber < -1))
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Pasenger> resultList = new List<Pasenger>();

            bool addRecord = true;
            if (keyNumber == -1)
            {
                // Get Records in Natural Order
                // The mode passed in's keynumber is 0 because it's Natural Ordered.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Get Records: Starting with the Specified Parameter
                if (commonObject == null)
                {
                    // commonObject is needed only for keyed lists. With -1 it is never read and
                    // may be null.
                    throw new ArgumentNullException("commonObject");
                }
                // Since this mode is not Natural Ordering, we need to try to get EQUAL
                // based on the fields in the mode passed in.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record whose keyNumber key is greater than or equal to
                // the key built from commonObject. If there is none, the loop never runs and the
                // list comes back empty.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError && addRecord)
            {
                using (Pasenger localCommonObject = new Pasenger())
                {
                    // localCommonObject is used only for the filter comparison; each added record
                    // is a separate object from GetRecordData.
                    localCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    
                    // Apply Filter Logic by Key Number
                    switch (keyNumber)
                    {
                        // ADD: All
                        case -1:
                            {
                                Pasenger returnData = GetRecordData();
                                resultList.Add(returnData);
                                break;
                            }
                        case 0:
                            {
                                // Both sides are trimmed and upper-cased, so a stored "ab12 "
                                // matches "AB12". Reading starts at the first key not less than
                                // the search key, and GetNext walks the same key in order, so
                                // matching records come one after another. The first record that
                                // does not match ends the list.
                                if (localCommonObject.PassengerNum.Trim().ToUpper() == commonObject.PassengerNum.Trim().ToUpper())
                                {
                                    Pasenger returnData = GetRecordData();
                                    resultList.Add(returnData);
                                    break;
                                }

                                // The GetNext below is still issued once more before the loop test
                                // sees addRecord, so _btrStatus and the file position reflect that
                                // extra read.
                                addRecord = false;
                                break;
                            }
                        case 1:
                            {
                                // Same rule for key 1, comparing TransPortNum.
                                if (localCommonObject.TransPortNum.Trim().ToUpper() == commonObject.TransPortNum.Trim().ToUpper())
                                {
                                    Pasenger returnData = GetRecordData();
                                    resultList.Add(returnData);
                                    break;
                                }

                                addRecord = false;
                                break;
                            }
                        case 2:
                            {
                                // Same rule for key 2, comparing SSN.
                                if (localCommonObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                                {
                                    Pasenger returnData = GetRecordData();
                                    resultList.Add(returnData);
                                    break;
                                }

                                addRecord = false;
                                break;
                            }
                        default:
                            {
                                // Reached only after a successful first read. A keyNumber above 2
                                // on an empty file, or with no record at or after the key, returns
                                // an empty list instead of throwing.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                } // Pasenger()

                if (keyNumber == -1)
                {
                    // The mode passed in's keynumber is 0 because it's Natural Ordered.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The loop ends on the first status other than NoError, whether end of file or an
            // error. No exception follows: the list holds what was gathered, and the status is
            // left in _btrStatus.
            return resultList;
        } // GetList()

        /// <summary>
        /// Used to find the next record based on the specified key number.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '6' operation (GetNext).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetNext(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        } // GetNext()

        /// <summary>
        /// Used to find the previous record based on the specified key number.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '7' operation (GetPrevious).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetPrevious(ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        } // GetPrevious()

        /// <summary>
        /// Used to retrieve the record using the specified bookmark (position block) in memory.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '22' operation (GetDirect).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GoToBookMark(ref Pasenger commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Reads by the stored bookmark and its key. commonObject's buffer is not loaded
                // first, so its contents do not affect which record is read. On failure
                // commonObject is cleared.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Retrieve data of current record
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // Clear record
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // No read is made here; commonObject and the file position are left as they were.
                _btrStatus = BtrStatus.AttemptedToUseAnInvalidPositionBlock;
                return _btrStatus;
            }
        } // GoToBookMark()

        /// <summary>
        /// Used to bypass a physical access of the key number's index and obtain the first record based on the current record's VA specific to the specified key number. Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '33' operation (StepFirst).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepFirst(ref Pasenger commonObject)
        {
            // Step reads take no key number. The keyNumber of ExecuteBtrieveGetOperation stays at
            // its default and is not used for them.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        } // StepFirst()

        /// <summary>
        /// Used to bypass a physical access of the key number's index and obtain the last record based on the current record's VA specific to the specified key number.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '34' operation (StepLast).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepLast(ref Pasenger commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        } // StepLast()

        /// <summary>
        /// Used to bypass a physical access of the key number's index and obtain the next record based on the current record's VA specific to the specified key number.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '24' operation (StepNext).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepNext(ref Pasenger commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        } // StepNext()

        /// <summary>
        /// Used to bypass a physical access of the key number's index and obtain the previous record based on the current record's VA specific to the specified key number.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '35' operation (StepPrevious).</remarks>
        /// <param name="commonObject">Data contract object containing the prepared record data or record data to be retrieved.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepPrevious(ref Pasenger commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        } // StepPrevious()

        /// <summary>
        /// Wraps the file's current record buffer in a new Pasenger, so it returns whatever the
        /// last operation left in the record.
        /// </summary>
        private Pasenger GetRecordData()
        {
            Pasenger returnData = new Pasenger();
            returnData.tRecBuffer = _datFile.Record.ValueRaw;

            return returnData;
        } // GetRecordData()
        /// <summary>
        /// Shared body of the read and step methods. commonObject must not be null, since its
        /// buffer is read first. The buffer is loaded into the file record before the call because
        /// the key-based reads take their key value from it. On success commonObject is replaced by
        /// the record read. On any failure it is cleared, so the key the caller set is lost after a
        /// miss.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Pasenger commonObject, Int16 keyNumber = 0)
        {
            // Set the DAT File's record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Execute the appropriate operation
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
            } // switch

            // Handle Post-Call
            if (_btrStatus == BtrStatus.NoError)
            {
                // Retrieve data of current record
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Clear record
                commonObject.tClearRec();
            }

            return _btrStatus;
        } // ExecuteBtrieveGetOperation()

        /// <summary>
        /// <para>Used to delete a specified record. Returns 'true' if successful; 'false' otherwise.</para>
        /// <para>See method 'DeleteLast' for error code checking.</para>
        /// </summary>
        /// <remarks>DOES NOT handle Btr Errors. </remarks>
        /// <param name="commonObject">Common Object containing the prepared record data.</param>
        /// <param name="keyNumber">Key number to do a GetEqual with.</param>
        /// <returns><c>true</c> if delete was successful.  <c>false</c> otherwise.</returns>
        public Boolean Delete(Pasenger commonObject, Int16 keyNumber = 0)
        {
            // Using a method created to improve readability when using this object in an 'IF' statement.
            if (Exists(ref commonObject, keyNumber))
            {
                // Reached only when the GetEqual in Exists succeeded, which positions the file on
                // the matching record. commonObject, changed in place for the caller too, now
                // holds that stored record.
                _btrStatus = this.DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    // Not deleted
                    return false;
                }
            }
            else
            {
                // A failed lookup of any kind returns false without a delete, and commonObject has
                // already been cleared.
                return false;
            }
        } // Delete()

        /// <summary>
        /// Used to insert a new record.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '2' operation (Insert).</remarks>
        /// <param name="commonObject">Data contract object containing the record data to be prepared.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Insert(ref Pasenger commonObject)
        {
            // Set the DAT File's record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // On failure commonObject keeps the caller's data, unlike the read methods, which
            // clear it.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // Get record data immediately to take advantage of "device-assigned" auto-increments, and more.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        } // Insert()

        /// <summary>
        /// Used to insert the object if the record does not exist or update the record if the object exists.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <param name="commonObject">CommonObject containing the prepared data to insert or update.</param>
        /// <param name="keyNumber">Key number to do a GetEqual with.</param>
        /// <returns><c>true</c> if added/updated successfully.  <c>false</c> otherwise.</returns>
        public Boolean InsertOrUpdate(Pasenger commonObject, Int16 keyNumber = 0)
        {
            // Immediately Clone the "Save" Common Object so that the search can be performed
            // without the object being over-written.
            Pasenger saveCommonObject = new Pasenger();
            // The buffer is taken before the lookup, and saveCommonObject is the object written,
            // not commonObject. Exists changes the caller's commonObject in place, so afterwards
            // it holds the stored record or a cleared one, not the data that was saved.
            saveCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // Any failed status from the lookup, not only a missing record, sends the data to
            // Insert.
            if (Exists(ref commonObject, keyNumber))
            {
                // UPDATE
                return (Update(ref saveCommonObject) == BtrStatus.NoError);
            }
            else
            {
                // INSERT
                return (Insert(ref saveCommonObject) == BtrStatus.NoError);
            }
        } // InsertOrUpdate()

        /// <summary>
        /// Used to save the record and, when it is newly inserted, lock it with a multi-record lock.
        /// </summary>
        /// <param name="commonObject">Data contract object containing the record data to be saved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockMulti(Pasenger commonObject, Int16 keyNumber = 0)
        {
            // The lock is applied only when Save inserts; an update is saved without a lock.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        } // SaveAndLockMulti()

        /// <summary>
        /// Used to save the record and, when it is newly inserted, lock it with a single-record lock.
        /// </summary>
        /// <param name="commonObject">Data contract object containing the record data to be saved.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus SaveAndLockSingle(Pasenger commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        } // SaveAndLockSingle()

        /// <summary>
        /// Used to update the specified record.  Returns 'true' if successful; 'false' otherwise.
        /// </summary>
        /// <remarks>A B-DE call will be made using the B-Op '3' operation (Update).</remarks>
        /// <param name="commonObject">Data contract object containing the record data to be prepared.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Update(ref Pasenger commonObject)
        {
            // Set the DAT File's record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // A Btrieve Update changes the record at the file's current position, so this same
            // record must first have been read successfully on this file, as Exists does in
            // InsertOrUpdate. On failure commonObject keeps the caller's data.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                // Get record data immediately to take advantage of "device-assigned" auto-increments, and more.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        } // Update()

        // SAVE
        private BtrStatus Save(Pasenger commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // lockType must be BtrOpCode.None, which means no lock, or one of the two lock codes.
            // Anything else throws before the file record is touched.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.LockSingleRecord) && (lockType != BtrOpCode.LockMultiRecord))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Set the DAT File's record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Chooses between update and insert from the status left in _btrStatus by the previous
            // call on this instance, not from a lookup of its own. After a successful GetEqual the
            // record is updated. After any call that left a status other than NoError, such as a
            // GetEqual that found nothing, a new record is inserted.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Save Data
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Insert
                _btrStatus = _datFile.InsertRecord();
                // Only a successful insert is locked; an update is never locked here. The lock
                // methods overwrite _btrStatus, so the status returned is the lock's, not the
                // insert's. They also throw RecordLockedException when RecordWasLocked is true.
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Lock Record?
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockMultiRecord:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    } // switch()
                }
            }
            
            return _btrStatus;
        } // Save()
        // LOCKING RECORDS
        /// <summary>
        /// <para>Locks a record so that it can not be used by any other user.</para>
        /// <para>The specified record is reloaded in the object parameter commonObject.</para>
        /// <para>Other instances are able to obtain the record data but will not be able to modify it.  For proper programming, other users should check the 'isLocked' property; if true, the user will know not to perform any updates.</para>
        /// <para>Once a record is locked, the user can 'Update' their own record.</para>
        /// <para>Record locks are cleared when a new read is performed as well as 'UnlockRecords' is called.</para>
        /// </summary>
        /// <param name="commonObject">A CommonObject containing the record to be locked.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns><c>true</c> if the lock succeeds.  <c>false</c> otherwise.</returns>
        public Boolean LockMultiRecord(ref Pasenger commonObject, Int16 keyNumber)
        {
            // Set the DAT File's record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The record data is copied back to commonObject whatever the lock status, unlike the
            // read methods, which clear it on failure.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Get record data
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is true the method throws instead of returning false;
            // commonObject has already been overwritten by then.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // true only for NoError; other statuses that do not set RecordWasLocked give false.
            return (_btrStatus == BtrStatus.NoError);
        }
        /// <summary>
        /// <para>Locks a record so that it can not be used by any other user.</para>
        /// <para>The specified record is reloaded in the object parameter commonObject.</para>
        /// <para>Other instances are able to obtain the record data but will not be able to modify it.  For proper programming, other users should check the 'isLocked' property; if true, the user will know not to perform any updates.</para>
        /// <para>Once a record is locked, the user can 'Update' their own record.</para>
        /// <para>Record locks are cleared when a new read is performed as well as 'UnlockRecords' is called.</para>
        /// </summary>
        /// <param name="commonObject">A Pasenger Object containing the record to be locked.</param>
        /// <param name="keyNumber">Key number to use as a positional reference.</param>
        /// <returns><c>true</c> if the lock succeeds.  <c>false</c> otherwise.</returns>
        public Boolean LockSingleRecord(ref Pasenger commonObject, Int16 keyNumber)
        {
            // Set the DAT File's record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // As with the multi-record lock, the record data is copied back whatever the status.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Get record data
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Throws instead of returning false when RecordWasLocked is true, after commonObject
            // has been overwritten.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
    } // PasengerDALC
} // namespace QuaveVik.Zalvero.Common.DataAccess
