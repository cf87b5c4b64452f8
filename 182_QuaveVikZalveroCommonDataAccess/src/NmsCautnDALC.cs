using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides access to the Nms CAUTN.DAT file.
    /// </summary>
    public class NmsCautnDALC : _BaseDALC
    {
        private enum NmsCautnKey : short { CAUT_KEY_NORM, CAUT_KEY_SSN, CAUT_KEY_TYPE, CAUT_KEY_GUID }
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public NmsCautnDALC()
            : base()
        {
        }

        /// <summary>
        /// Constructor using the specified parameters.
        /// </summary>
        /// <param name="datFileName">Full path to the DAT file to be accessed.</param>
        /// <param name="userId">User name to be used when checking for file permissions.</param>
        /// <param name="enableTimestamp">Flag indicating whether or not TIMESTMP files should be used and if any records will be timestamped.</param>
        /// <param name="accessMode">File access mode to be used.  Defines whether you are just accessing records or whether or not you can perform other actions such as inserting, updating, or deleting.</param>
        /// <param name="cacheTimeout">Cache timeout (in minutes).</param>
        /// <param name="systemId">Installation unit id (DWA, LA, etc).  Specify a systemId of * to skip security checks.</param>
        public NmsCautnDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The open status set inside OpenFile decides whether construction succeeds. Any
            // status other than success or file-not-found becomes an IOException that carries the
            // status text.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the DAT file and sets all security resources.
        /// </summary>
        /// <param name="datFileName">Full path to the DAT file to be accessed.</param>
        /// <param name="accessMode">File access mode to be used.  Defines whether you are just accessing records or whether or not you can perform other actions such as inserting.</param>
        /// <param name="cacheTimeout">Cache timeout (in minutes).</param>
        /// <param name="enableTimestamp">Flag indicating whether or not TIMESTMP files should be used and if any records will be timestamped.</param>
        /// <param name="userId">User name to be used when checking for file permissions.</param>
        /// <param name="systemId">Installation unit id (DWA, LA, etc).  Specify a systemId of * to skip security checks.</param>
        /// <returns>The BtrStatus returned by the file open.  Also sets the LastStatus property.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the constructor checks
            // that field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 150, 158, 162, -1, 131, 139, 143, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Determines if the specified common object exists in the DAT file by doing a direct lookup using the specified key number.
        /// </summary>
        /// <param name="commonObject">Object to be located.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>True if the record was found. False otherwise.</returns>
        public bool Exists(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            // On a miss, commonObject comes back cleared; on a hit, it holds the stored record
            // rather than the values passed in.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the data from the DAT file starting right "Equal" to the key specified in the common object.
        /// </summary>
        /// <param name="commonObject">Object that contains the values to be searched on.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>True if the record was found. False otherwise.</returns>
        public bool Get(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets the data from the DAT file starting right "Equal" to the key specified in the common object.
        /// </summary>
        /// <param name="commonObject">Object that contains the values to be searched on.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the GetEqual.  Also sets the LastStatus property.</returns>
        public BtrStatus GetEqual(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first data from the DAT file.
        /// </summary>
        /// <param name="commonObject">Object that contains the values resulting from the operation.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the GetFirst.  Also sets the LastStatus property.</returns>
        public BtrStatus GetFirst(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the data from the DAT file that is greater than the key specified in the common object.
        /// </summary>
        /// <param name="commonObject">Object that contains the values to be searched on.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the GetGreater.  Also sets the LastStatus property.</returns>
        public BtrStatus GetGreater(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the data from the DAT file that is greater than or equal to the key specified in the common object.
        /// </summary>
        /// <param name="commonObject">Object that contains the values to be searched on.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the GetGreaterOrEqual.  Also sets the LastStatus property.</returns>
        public BtrStatus GetGreaterOrEqual(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last data from the DAT file.
        /// </summary>
        /// <param name="commonObject">Object that contains the values resulting from the operation.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the GetLast.  Also sets the LastStatus property.</returns>
        public BtrStatus GetLast(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the data from the DAT file that is less than the key specified in the common object.
        /// </summary>
        /// <param name="commonObject">Object that contains the values to be searched on.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the GetLess.  Also sets the LastStatus property.</returns>
        public BtrStatus GetLess(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the data from the DAT file that is less than or equal to the key specified in the common object.
        /// </summary>
        /// <param name="commonObject">Object that contains the values to be searched on.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the GetLessOrEqual.  Also sets the LastStatus property.</returns>
        public BtrStatus GetLessOrEqual(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a list of NmsCautn records based on the parameters specified.
        /// </summary>
        /// <param name="commonObject">NmsCautn object that may or may not be used to narrow the search, depending on the key number specified.</param>
        /// <param name="keyNumber">Key number to be used that determines search criteria.  Specifying -1 retrieves all records.
        /// 0 = Search SSN keys
        /// 1 = Search SSN only key
        /// 2 = Search CautionType only key
        /// 3 = Search CautionGUID only key</param>
        /// <returns>Returns the list of records that meet the specified criteria.</returns>
        public List<NmsCautn> GetList(NmsCautn commonObject, short keyNumber)
        {
            // -1 is the only allowed negative value and means all records. Larger out-of-range
            // values are rejected later, inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<NmsCautn> dataRows = new List<NmsCautn>();
            bool isIncluded = true;

            // GetFirst here takes no key number, unlike the keyed GetFirst used by the public
            // GetFirst method.
            if (keyNumber == -1) // send key number -1 to get all records without doing any searching/recipie checking.
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Only keyed searches need commonObject, because its buffer supplies the start
                // key. With keyNumber -1, commonObject may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // If this positioning read fails, the loop never runs. An empty list comes back,
                // even for a key number the switch below would reject.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order from the GetGreaterOrEqual position, so the scan
            // stops at the first record that does not match. For example, with SSN "A" on key 0,
            // the first record with another SSN ends the list. No later record is examined.
            while (_btrStatus == BtrStatus.Success && isIncluded)
            {
                using (NmsCautn record = new NmsCautn())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // Each stored row is built from the file's current buffer, not from
                            // the temporary record used for matching.
                            dataRows.Add(GetRecordData());
                            break;

                            #region Case: CAUT_KEY_NORM
                        case (short)NmsCautnKey.CAUT_KEY_NORM:
                            // SSN, CautionType, CautionStartDate and Comment need to match in order to get this record.
                            if (record.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                // A blank CautionType in commonObject acts as a wildcard. A
                                // non-blank one that differs ends the whole scan, not just this
                                // record. The StartDate and Comment checks below work the same
                                // way.
                                if (record.CautionType.Trim().ToUpper() != commonObject.CautionType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CautionType.Trim()))
                                {
                                    isIncluded = false;
                                    // This break only leaves the switch. The loop then ends
                                    // because isIncluded is now false.
                                    break;
                                }

                                if (record.CautionStartDate.Trim().ToUpper() != commonObject.CautionStartDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CautionStartDate.Trim()))
                                {
                                    isIncluded = false;
                                    break;
                                }

                                if (record.Comment.Trim().ToUpper() != commonObject.Comment.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Comment.Trim()))
                                {
                                    isIncluded = false;
                                    break;
                                }

                                dataRows.Add(GetRecordData());
                            }
                            else
                            {
                                isIncluded = false;
                            }
                            break;
                        #endregion

                            #region Case: CAUT_KEY_SSN
                        case (short)NmsCautnKey.CAUT_KEY_SSN:
                            if (record.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                dataRows.Add(GetRecordData());
                            }
                            else
                            {
                                isIncluded = false;
                            }
                            break;
                        #endregion

                            #region Case: CAUT_KEY_TYPE
                        case (short)NmsCautnKey.CAUT_KEY_TYPE:
                            if (record.CautionType.Trim().ToUpper() == commonObject.CautionType.Trim().ToUpper())
                            {
                                // A blank CautionEndDate filter matches any end date. A differing
                                // non-blank one ends the scan.
                                if (record.CautionEndDate.Trim().ToUpper() != commonObject.CautionEndDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CautionEndDate.Trim()))
                                {
                                    isIncluded = false;
                                    break;
                                }

                                dataRows.Add(GetRecordData());
                            }
                            else
                            {
                                isIncluded = false;
                            }
                            break;
                        #endregion

                            #region Case: CAUT_KEY_GUID
                        case (short)NmsCautnKey.CAUT_KEY_GUID:
                            if (record.CautionGUID.Trim().ToUpper() == commonObject.CautionGUID.Trim().ToUpper())
                            {
                                dataRows.Add(GetRecordData());
                            }
                            else
                            {
                                isIncluded = false;
                            }
                            break;
                        #endregion
                        default:
                            // Key numbers above the four handled here throw only after a record
                            // was found. If the file has no record at or after the start key, an
                            // empty list is returned instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                if (keyNumber == -1)
                {
                    // The keyless GetFirst/GetNext pair walks every record and applies no filter.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // Stepping must stay on the same key path as the positioning read; otherwise
                    // the early-stop rule above would not hold.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return dataRows;
        }

        /// <summary>
        /// Gets the next data from the DAT file based on the parameters specified.
        /// </summary>
        /// <param name="commonObject">Object that contains the values to be used in the operation.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the GetNext.  Also sets the LastStatus property.</returns>
        public BtrStatus GetNext(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous data from the DAT file based on the parameters specified.
        /// </summary>
        /// <param name="commonObject">Object that contains the values to be used in the operation.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the GetPrevious.  Also sets the LastStatus property.</returns>
        public BtrStatus GetPrevious(ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record associated with the current bookmark.  If the bookmark was not set, the operation will return an OperationOutOfSequence error.
        /// </summary>
        /// <param name="commonObject">Object that will receive the results of the operation.</param>
        /// <returns>The BtrStatus of the operation.  Also sets the LastStatus property.</returns>
        public BtrStatus GoToBookMark(ref NmsCautn commonObject)
        {
            // Without a bookmark, neither the file position nor commonObject is touched, and
            // OperationOutOfSequence is reported.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark is read back with the key it was saved under, so later GetNext
                // calls continue along that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed bookmark read clears the caller's object, just as the Get
                    // operations do.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.OperationOutOfSequence;

            return _btrStatus;
        }
       
        /// <summary>
        /// Gets the first data from the DAT file that the closest to the current position in the file without a locking overhead.
        /// </summary>
        /// <param name="commonObject">Object to receive the results of the operation.</param>
        /// <returns>The BtrStatus returned by the StepFirst.  Also sets the LastStatus property.</returns>
        public BtrStatus StepFirst(ref NmsCautn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last data from the DAT file that the closest to the current position in the file without a locking overhead.
        /// </summary>
        /// <param name="commonObject">Object to receive the results of the operation.</param>
        /// <returns>The BtrStatus returned by the StepLast.  Also sets the LastStatus property.</returns>
        public BtrStatus StepLast(ref NmsCautn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next data from the DAT file that the closest to the current position in the file without a locking overhead.
        /// </summary>
        /// <param name="commonObject">Object to receive the results of the operation.</param>
        /// <returns>The BtrStatus returned by the StepNext.  Also sets the LastStatus property.</returns>
        public BtrStatus StepNext(ref NmsCautn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous data from the DAT file that the closest to the current position in the file without a locking overhead.
        /// </summary>
        /// <param name="commonObject">Object to receive the results of the operation.</param>
        /// <returns>The BtrStatus returned by the StepPrevious.  Also sets the LastStatus property.</returns>
        public BtrStatus StepPrevious(ref NmsCautn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Converts the current buffer held in the DAT file into an easy-to-use NmsCautn object.
        /// </summary>
        /// <returns>The NmsCautn object converted from the data in the DAT file record.</returns>
        private NmsCautn GetRecordData()
        {
            NmsCautn commonObject = new NmsCautn();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return commonObject;
        }

        /// <summary>
        /// Executes the btrieve command requested and converts the data into an NmsCautn common object.
        /// </summary>
        /// <param name="operation">Operation to be performed.</param>
        /// <param name="commonObject">Object to be filled with data.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the operation.  Also sets the LastStatus property.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            // The search key is read from this buffer, so the caller's object must already hold
            // the key fields before any Get call.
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
                // Step operations ignore keyNumber and move by physical position rather than key
                // order.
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

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the caller's object is cleared, so its search values are lost.
                // Callers that retry must refill it.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to locate a record for deletion by doing a "GetEqual" using the specified key number.  If the record is found it will be deleted.
        /// </summary>
        /// <param name="commonObject">Object that contains the values to be searched on.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>True if the record was found and was deleted. False otherwise.</returns>
        public bool Delete(NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            // The record is deleted only when the GetEqual inside Exists succeeded. A failed
            // lookup returns false without deleting anything.
            if (Exists(ref commonObject, keyNumber))
            {
                // The status of the delete replaces the lookup status, so LastStatus reports why a
                // found record could not be removed.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Insert the data specified in the common object into the Betrieve file.
        /// </summary>
        /// <param name="commonObject">Object contianing the data that should be written to the Betrieve file.</param>
        /// <returns>The BtrStatus returned by the InsertRecord.  Also sets the LastStatus property.</returns>
        public BtrStatus Insert(ref NmsCautn commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // The object is refreshed only on success. On failure it keeps the values the
                // caller supplied.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts a new record or updates the details of an existing one.
        /// </summary>
        /// <param name="commonObject">Object containing data to be used in the update or insert.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>Returns true if updated or inserted.  False otherwise.</returns>
        public bool InsertOrUpdate(NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            NmsCautn updateData = new NmsCautn();
            // The caller's values are copied first because Exists overwrites commonObject with the
            // stored record on a hit and clears it on a miss. Without the copy, the write would
            // store the file's old data or an empty record.
            updateData.tRecBuffer = commonObject.tRecBuffer;

            // Update relies on the GetEqual inside Exists having just made the matching record
            // current. Nothing may touch the file between these two calls.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref updateData) == BtrStatus.Success);
            }

            return (Insert(ref updateData) == BtrStatus.Success);
        }

        /// <summary>
        /// Saves data from the common object in the appropriate manner depending on the success of the last Btrieve action.  Leaves the record locked.
        /// </summary>
        /// <param name="commonObject">Object contianing the data that should be written to the Betrieve file.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the save.  Also sets the LastStatus property.</returns>
        public BtrStatus SaveAndLockMulti(NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveWithLockMLock);
        }

        /// <summary>
        /// Saves data from the common object in the appropriate manner depending on the success of the last Btrieve action.  Leaves the record locked.
        /// </summary>
        /// <param name="commonObject">Object contianing the data that should be written to the Betrieve file.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <returns>The BtrStatus returned by the save.  Also sets the LastStatus property.</returns>
        public BtrStatus SaveAndLockSingle(NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveWithLockSLock);
        }

        /// <summary>
        /// Update existing data with the values specified in the common object.
        /// </summary>
        /// <param name="commonObject">Object containing the new data values to write to the file.</param>
        /// <returns>The BtrStatus returned by the Update.  Also sets the LastStatus property.</returns>
        public BtrStatus Update(ref NmsCautn commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Updates the record made current by the last successful read. The buffer is written
            // as is, so every field must be filled in, not only the changed ones.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves data from the common object in the appropriate manner depending on the success of the last Btrieve action.
        /// </summary>
        /// <param name="commonObject">Object contianing the data that should be written to the Betrieve file.</param>
        /// <param name="keyNumber">Key to be used in search.</param>
        /// <param name="lockType">Lock type</param>
        /// <returns>The BtrStatus returned by the update or insert.  Also sets the LastStatus property.</returns>
        private BtrStatus Save(NmsCautn commonObject, short keyNumber = (int)NmsCautnKey.CAUT_KEY_NORM, BtrOpCode lockType = BtrOpCode.None)
        {
            // -1 means save without locking. Any other op code besides the two lock codes is
            // rejected before the file is touched.
            if ((int)lockType != -1 && (int)lockType != (int)BtrOpCode.SaveWithLockSLock && (int)lockType != (int)BtrOpCode.SaveWithLockMLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on whatever status the previous call on
            // this instance left behind, so a Get or Exists for the same record must run
            // immediately before Save. A success means the record is current and is overwritten;
            // any other status, including a failed unrelated call, leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Only the insert path takes the requested lock; an update leaves the lock state
                // as it was.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    switch ((int)lockType)
                    {
                        case (int)BtrOpCode.SaveWithLockSLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case (int)BtrOpCode.SaveWithLockMLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the current record with a multiple-record lock and refreshes the common object with its data.
        /// </summary>
        /// <returns>True if the lock succeeded. False otherwise.</returns>
        public bool LockMultiRecord(ref NmsCautn commonObject, short keyNumber)
        {
            // The lock call reads its key from the buffer, so the object's key fields must
            // identify the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the outcome, so on failure commonObject may hold
            // whatever the file left in the buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere surfaces as an exception, not as a false return. False
            // therefore means some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the current record with a single-record lock and refreshes the common object with its data.
        /// </summary>
        /// <returns>True if the lock succeeded. False otherwise.</returns>
        public bool LockSingleRecord(ref NmsCautn commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi-record lock: a lock held elsewhere throws, and any other
            // failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }
    }
}
