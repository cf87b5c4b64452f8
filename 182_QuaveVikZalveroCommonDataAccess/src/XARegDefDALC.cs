using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one open DAT file through the base class. Every public operation stores its Btrieve
    /// status in _btrStatus, and Save branches on that stored value, so the order of calls on one
    /// instance matters.
    /// </summary>
    public class XARegDefDALC : _BaseDALC
    {
        #region CTORs and DTOR
        /// <summary>
        /// Constructor.  You must call the method <see cref="OpenFile"/> before
        /// calling any other method.
        /// </summary>
        public XARegDefDALC()
            : base()
        {
        }


        /// <summary>
        /// Constructor.  It will open the file specified in the datFileName
        /// parameter.
        /// </summary>
        public XARegDefDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // Call the file open method.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Check the return value, if the file wasn't opened, throw an exception.
            switch (_btrStatus)
            {
                // NoError is the only status that lets the constructor finish. FileNotFound
                // becomes FileNotFoundException, and any other status an IOException naming the
                // status.
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion  // CTORs and DTOR


        #region File Management Methods
        /// <summary>
        /// Opens the file at the specified location with the indicated access mode.
        /// </summary>
        /// <param name="datFileName">
        /// Name of the DAT file to open.
        /// </param>
        /// <param name="accessMode">
        /// Access mode with which to open the DAT file.  <see cref="BtrFileMode"/>
        /// </param>
        /// <param name="cacheTimeout">
        /// Amount of time (in seconds) the Btrieve cache should wait before 
        /// refreshing a cached object.  -1 disables cacheing.
        /// </param>
        /// <returns>
        /// A lower-level API <see cref="BtrStatus"/> indicating the results of the
        /// operation.  Note: BtrStatus.FileNotFound (12) implies the file did not
        /// exist and was created.
        /// </returns>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp,
                                  userId, systemId,
                                  -1, -1, -1, -1,
                                  117, 125, 129, -1);
            // The status is stored as well as returned. The constructor checks it, and a later
            // Save branches on it if no other call comes between.
            return _btrStatus;
        }
        #endregion  // File Management Methods

        #region GetOperations

        /// <summary>
        /// Uses the indicated key number and the values specified in the passed in
        /// commonObject to determine if such a row exists and it can be located
        /// in the DAT file.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar to interrogate the DAT file and
        /// determine if one exists.<br/>
        /// Pass by reference so memory locations can be reused and efficiency
        /// of memory usage can be somewhat improved.
        /// </param>
        /// <returns>True if a row in the DAT file yes matching the indicated key
        /// number was found.  False if no such row could be found.</returns>
        public Boolean Exists(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            // Exists is the same lookup as Get, not a read-only check. It repositions the file and
            // fills or clears commonObject.
            return (Get(ref commonObject, keyNumber));
        }


        /// <summary>
        /// Uses the indicated key number and the values specified in the passed in
        /// commonObject to determine if such a row exists and it can be located
        /// in the DAT file.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar to interrogate the DAT file and
        /// determine if one exists.<br/>
        /// Pass by reference so memory locations can be reused and efficiency
        /// of memory usage can be somewhat improved.
        /// </param>
        /// <returns>True if a row in the DAT file yes matching the indicated key
        /// number was found.  False if no such row could be found.</returns>
        public Boolean Get(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            // Any status other than NoError reads as false, not only a miss.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }


        /// <summary>
        /// Uses the indicated key number in conjunction with the values specified
        /// in the commonObject to search the DAT file for a matching row.  The first
        /// row containing values which match the commonObject is returned through that
        /// object's reference.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus GetEqual(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual,
                                              ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses the indicated key number in conjunction with the values specified
        /// in the commonObject to search the DAT file for a matching row.  The first
        /// row containing values which match the commonObject is returned through that
        /// object's reference.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus GetFirst(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst,
                                              ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses the indicated key number in conjunction with the values specified
        /// in the commonObject to search the DAT file for a matching row.  The first
        /// row containing values which are greater than those in the passed in commonObject
        /// is returned through that object's reference.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus GetGreater(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater,
                                              ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses the indicated key number in conjunction with the values specified
        /// in the commonObject to search the DAT file for a matching row.  The first
        /// row containing values which are greater than, or equal to, those in the passed in
        /// commonObject is returned through that object's reference.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual,
                                              ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses the indicated key number in conjunction with the values specified
        /// in the commonObject to search the DAT file for a matching row.  The first
        /// row containing values which are lesser than those in the passed in commonObject
        /// is returned through that object's reference.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus GetLast(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast,
                                              ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses the indicated key number in conjunction with the values specified
        /// in the commonObject to search the DAT file for a matching row.  The first
        /// row containing values which are lesser than those in the passed in commonObject
        /// is returned through that object's reference.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus GetLess(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess,
                                              ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses the indicated key number in conjunction with the values specified
        /// in the commonObject to search the DAT file for a matching row.  The first
        /// row containing values which are lesser than, or equal to, those in the passed in
        /// commonObject is returned through that object's reference.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual,
                                              ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses the indicated key number in conjunction with the values specified
        /// in the commonObject to search the DAT file and return a list containing
        /// any matching rows.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// </param>
        /// <param name="keyNumber">
        /// Zero-based key number indicating the index of the key to search.<br/>
        /// Use -1 to ignore searching by key.<br/>
        /// </param>
        /// <returns>
        /// List&lt;<see cref="XARegDef"/>&gt; containing all rows which matched the parameters
        /// specified.  Will be empty if there were no matches, however, never null.
        /// </returns>
        public List<XARegDef> GetList(XARegDef commonObject, Int16 keyNumber)
        {
            // -1 means every record in the default order. Lower values are rejected before the
            // file is touched. Values above 1 pass this check and only fail inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var retVal = new List<XARegDef>();
            Boolean recordIsMatch = true;
            // Attempt to retrieve the first record only if we're searching by keys.
            if (keyNumber == -1)
            {
                // With -1 the exemplar is never read, so commonObject may be null only in this
                // case.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // GetGreaterOrEqual starts at the first key not below the exemplar. Matching
                // records then follow as one run in key order, which is why the loop stops at the
                // first mismatch.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // If the first read fails because the file is empty or nothing lies at or after the
            // exemplar, the loop never runs. An empty list is returned, and an unsupported key
            // number goes unreported in that case.
            while (_btrStatus == BtrStatus.NoError)
            {
                // Get a temporary object, we're going to be modifying the data and don't
                // want to disturb the raw buffer on the DAT file's StructRecordBase.
                using (var currentRecord = new XARegDef())
                {
                    // Assign the raw record buffer to the temporary object.
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    // The key number decides which fields count as a match; only 0 and 1 have a
                    // rule here.
                    switch (keyNumber)
                    {
                        case -1:
                            // If we're getting all rows, it's always a match so we don't need to actually do
                            // any more processing to verify a match.
                            retVal.Add(GetRecordData());
                            break;
                        case 0:
                            // Both sides are trimmed and upper-cased before comparing, so an
                            // exemplar ID of "ab " matches a stored "AB".
                            if (currentRecord.XARegionID.Trim().ToUpper() == commonObject.XARegionID.Trim().ToUpper())
                            {
                                // If we're testing for key 0 and the current record was found to be a 
                                // match, make a copy of it.
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                // If we've overrun the keys, stop searching by halting the
                                // execution of any further cycles.
                                recordIsMatch = false;
                            }
                            break;
                        case 1:
                            if (currentRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // A blank exemplar ModifiedTime matches every time on the given
                                // date. A non-blank time must equal the record's time after
                                // trimming and upper-casing, and the scan ends at the first record
                                // with the same date but another time.
                                if ((currentRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    // If we've overrun the keys, stop searching by halting the
                                    // execution of any further cycles.
                                    recordIsMatch = false;
                                    // This break only leaves the switch; the next record is still
                                    // read before the loop ends.
                                    break;
                                }
                                // If we're testing for key 1 and the current record was found 
                                // to be a match, make a copy of it.
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                // If we've overrun the keys, stop searching by halting the
                                // execution of any further cycles.
                                recordIsMatch = false;
                            }
                            break;
                        default:
                            // Thrown only after a first record has been found, so a key number
                            // above 1 against an empty range returns an empty list.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Movin' and groovin', let's get the next record from the DAT file and start
                // this party all over again.
                if (keyNumber == -1)
                {
                    // The next read happens even after a mismatch, so the file is left one record
                    // past the last one checked.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // If there's another record and it HASN'T overrun the specified key
                // number, continue the cycle.
                if ((_btrStatus == BtrStatus.NoError) && (recordIsMatch))
                {
                    continue;
                }
                break;
            }
            // Return the list of records.
            return retVal;
        }


        /// <summary>
        /// Retrieves the next row in the DAT file and places its data in the
        /// passed in commonObject.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus GetNext(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext,
                                              ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves the previous row in the DAT file and places its data in the
        /// passed in commonObject.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus GetPrevious(ref XARegDef commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious,
                                              ref commonObject, keyNumber);
        }


        /// <summary>
        /// Utilizes Btrieve's bookmarking feature to attempt to quickly re-ocate the
        /// data row which was in memory when the Update or Save method executed.  This
        /// can help dramatically improve performance during a Btrieve transaction by
        /// giving a standard default point to re-establish Btrieve's position in an
        /// already opened file.
        /// </summary>
        /// <param name="commonObject">
        /// Common object (passed in to it via reference) into which any located data
        /// we be copied to.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> reflecting the success or failure of the Btrieve.
        /// API "Get Direct" operation.
        /// </returns>
        public BtrStatus GoToBookMark(ref XARegDef commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The object is filled on success or cleared on failure, exactly as in the keyed
                // gets.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                // If everything was awesome, set the common object's raw record buffer
                // to the new data.  Otherwise, clear it.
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
            // When no bookmark is set, no file call is made and commonObject is left unchanged.
            // InvalidPositionBlk is returned so callers can treat this like any other failed read.
            _btrStatus = BtrStatus.InvalidPositionBlk;
            return _btrStatus;
        }


        /// <summary>
        /// Moves directly to the first record in the DAT file optionally ordered
        /// by a specified key.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus StepFirst(ref XARegDef commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>
        /// Moves directly to the last record in the DAT file optionally ordered
        /// by a specified key.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus StepLast(ref XARegDef commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        /// <summary>
        /// Attempts to step to the next record in the DAT file.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus StepNext(ref XARegDef commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>
        /// Attempts to step to the previous record in the DAT file.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        public BtrStatus StepPrevious(ref XARegDef commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        /// Creates a copy of the <see cref="XARegDef"/> code object contained in the
        /// DAT file's structure record buffer and retrieves it's current buffer data.
        /// </summary>
        /// <returns>
        /// <see cref="XARegDef"/> object containing a copy of the data located
        /// in the DAT file's structure record buffer.
        /// </returns>
        private XARegDef GetRecordData()
        {
            var rb = new XARegDef();
            rb.tRecBuffer = _datFile.Record.ValueRaw;
            return rb;
        }


        /// <summary>
        /// Wrapper method that handles the Btrieve API "Get" operations against the
        /// DAT file.
        /// </summary>
        /// <param name="operation">
        /// <see cref="BtrOpCode"/> indicating what type of "Get" operation
        /// you wish to execute against the DAT file.
        /// </param>
        /// <param name="commonObject">
        /// Common object to use as an exemplar when interrogating the DAT file.<br/>
        /// If a matching row was located, this object will contain its data.  Otherwise,
        /// in the event no matching row was located, the object will be cleared.<br/>
        /// </param>
        /// <param name="keyNumber">
        /// Zero-based index of the key to use when interrogating the DAT file.  The
        /// key specified must be a valid key index in the DAT file.<br/>
        /// Note: This parameter does not apply to <see cref="StepFirst"/> and 
        /// <see cref="StepLast"/> methods as these operations are invariably
        /// performed directly against the DAT file's physical record order on
        /// disk and not against any particular key.<br/>
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> containing the lower-level Btrieve API error or
        /// success code.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(
            BtrOpCode operation,
            ref XARegDef commonObject,
            Int16 keyNumber = 0)
        {
            // Btrieve keyed gets read the search value from the record buffer, so the exemplar's
            // data is loaded before the call. For GetEqual, GetGreater and the like, this loaded
            // data is the key being sought.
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
                // Step operations ignore keyNumber and move in the file's physical order.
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
            // If everything was awesome, set the common object's raw record buffer
            // to the new data.  Otherwise, clear it.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // The object is cleared on any failure, including a miss or end of file, so the
                // exemplar's key values are lost. Callers that need them again must keep a copy.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        #endregion  // GetOperations

        #region Deletion
        /// <summary>
        /// Deletes row it locates which matches the values in the assigned <see cref="CommonObject"/>
        /// and <see cref="KeyNumber"/>.
        /// </summary>
        /// <returns>True if the DAT file contained row by that key number, false otherwise.</returns>
        public Boolean Delete(XARegDef commonObject, Int16 keyNumber = 0)
        {
            // Exemplar may have already been retrieved/cleared statur set -- do
            // look up regardless.
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete is issued straight after the lookup so that it acts on the row Exists
                // just located; a file call placed between them could move that position. On a
                // miss nothing is deleted, and the caller's object has already been cleared by the
                // lookup.
                _btrStatus = DeleteLast();
                // Return true on the condition DeleteLast() was successful.
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion  // Deletion

        #region Data Modification Methods
        /// <summary>
        /// Inserts the data in the passed in commonObject as a new record in the DAT file.
        /// </summary>
        /// <param name="commonObject">
        /// Common object containing the data you wish to have inserted into the DAT
        /// file.  If successful, the structure's VersionNumber value will automatically
        /// be incremented to the next logical iteration in the DAT file.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> reflecting the success (0) or failure of
        /// the insert operation.
        /// </returns>
        public BtrStatus Insert(ref XARegDef commonObject)
        {
            // Unlike the gets, a failed insert leaves commonObject as it was, so the caller can
            // retry with the same data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // If everything was awesome, set the common object's raw record buffer
            // to the new data.
            if (_btrStatus == BtrStatus.NoError)
            {
                // On success the object takes the buffer back, picking up whatever the file layer
                // wrote into it during the insert.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        /// <summary>
        /// Performs a lookup against the DAT file for a row which matches the commonObject and
        /// the keyNumber passed in.  If such a row exists, the data is updated.  Otherwise, it
        /// is added.
        /// </summary>
        /// <param name="commonObject">
        /// Common object to use when performing the lookup and the row exists or modifying it using
        /// the Update method.  Otherwise, used to insert a new row into the DAT file using the
        /// Insert method.
        /// </param>
        /// <param name="keyNumber">
        /// Zero-based index of the key to use when interrogating the DAT file.  The
        /// key specified must be a valid key index in the DAT file.
        /// </param>
        /// <returns></returns>
        public Boolean InsertOrUpdate(XARegDef commonObject, Int16 keyNumber = 0)
        {
            // Perform raw data assignments so as not to overwrite the common object's reference
            // to the DAT file's structure record buffer.
            var co = new XARegDef();
            // Exists clears the passed object when no row matches, so the caller's data is copied
            // into co first and Insert still gets it. On a hit, Exists also leaves the file
            // positioned on the matching row, which Update depends on.
            co.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // commonObject now holds the stored row, while co still holds the caller's values,
                // so writing co is what applies the new data.
                return (Update(ref co) == BtrStatus.NoError);
            }
            return (Insert(ref co) == BtrStatus.NoError);
        }


        /// <summary>
        /// If the CommonObject's row was not updated due to an error, this method
        /// will save the record locking it in the process.<br/>
        /// <br/>
        /// If the CommonObject's row was not previously updated, this method will simply
        /// attempt to save it and lock it in the process.<br/>
        /// </summary>
        /// <param name="commonObject">
        /// Common object containing the data you wish to have inserted into the DAT
        /// file.  If successful, the structure's VersionNumber value will automatically
        /// be incremented to the next logical iteration in the DAT file.
        /// </param>
        /// <returns><see cref="BtrStatus"/> containing success (0) or failure of the operation.</returns>
        public BtrStatus SaveAndLockMulti(XARegDef commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }


        /// <summary>
        /// Same as SaveAndLockMulti, but a successful insert takes a single-record lock instead.
        /// </summary>
        public BtrStatus SaveAndLockSingle(XARegDef commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }


        /// <summary>
        /// Updates the currently found row with the data in the passed in 
        /// commonObject.
        /// </summary>
        /// <param name="commonObject">
        /// Common object containing the data you wish to have inserted into the DAT
        /// file.  If successful, the structure's VersionNumber value will automatically
        /// be incremented to the next logical iteration in the DAT file.
        /// </param>
        /// <returns>
        /// <see cref="BtrStatus"/> reflecting the success (0) or failure of
        /// the update operation.
        /// </returns>
        public BtrStatus Update(ref XARegDef commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record at the current position, so a successful get or lock on
            // this instance must come first. The passed data replaces that row, and a failure
            // leaves commonObject untouched.
            _btrStatus = _datFile.UpdateRecord();
            // If everything was awesome, set the common object's raw record buffer
            // to the new data.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        /// <summary>
        /// Attempts a lookup using the key provided.  If the record specified by the lookup exists,
        /// it is updated.  Otherwise, it is inserted.  In either event, if specified, the matching
        /// row will be locked for further editing (which would be used in the event you wanted to
        /// perform two updates without regaining a lock on the record).
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns></returns>
        private BtrStatus Save(
            XARegDef commonObject,
            Int16 keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.NoOperation)
        {
            // Only no lock, a single lock or a multi lock is accepted; any other opcode is
            // rejected before the buffer or the file is touched.
            if ((lockType != BtrOpCode.NoOperation) &&
                (lockType != BtrOpCode.LockSingle) &&
                (lockType != BtrOpCode.LockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save chooses between update and insert from _btrStatus as left by the last operation
            // on this instance, not from a lookup made here. After a successful Get, Exists or
            // lock it updates the positioned row. After any failure, a miss included, it inserts.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is only requested after a successful insert; on the update path the
                    // update status is returned as it is. When the lock call returns, its status
                    // replaces the insert status in _btrStatus and in the return value. A
                    // RecordLockedException from the lock propagates out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;

        }
        #endregion  // Data Modification Methods

        #region Data Locking
        public Boolean LockMultiRecord(ref XARegDef commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject always reflects the
            // buffer after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record already held elsewhere raises RecordLockedException instead of returning
            // false. Other failures fall through to the false return.
            if (this.RecordWasLocked)
            {
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }
            return (_btrStatus == BtrStatus.NoError);
        }


        public Boolean LockSingleRecord(ref XARegDef commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject always reflects the
            // buffer after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record already held elsewhere raises RecordLockedException instead of returning
            // false. Other failures fall through to the false return.
            if (this.RecordWasLocked)
            {
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }
            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion // Data Locking
    }
}
