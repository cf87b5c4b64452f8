using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for DVSA6 records in one opened data file. Every operation stores the engine
    /// status in _btrStatus, so it always reflects the latest call. All methods share one file
    /// position, so calls that rely on position (Update, Save, GetNext, GetPrevious, DeleteLast)
    /// must directly follow the call that set it, with no other call on this instance in between.
    /// </summary>
    public class DVSA6DALC : _BaseDALC
    {
    #region Constructor

        /// <summary>
        /// Opens no file. Call OpenFile before using any other member.
        /// </summary>
        public DVSA6DALC()
        {}

        /// <summary>
        ///     Initializes a new instance of the DVSA6DALC class.
        /// </summary>
        /// <param name="datFileName">Full path and name of the data file.  Ex: E:\Dats\MDICCAD.dat</param>
        /// <param name="userId">User id.  Defaults to a space character.</param>
        /// <param name="enableTimestamp">A value to indicate whether to enable the timestamping of updated records.  Defaults to true.</param>
        /// <param name="accessMode">File handle access mode.  Defaults to normal.</param>
        /// <param name="cacheTimeout">Length of time cache is valid.  Defaults to -1.</param>
        /// <param name="systemId">System id.  Defaults to a space character.</param>
        public DVSA6DALC
            (string datFileName, string userId = " ",
             bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
             int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, which the switch below reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    // Only a missing file becomes FileNotFoundException. Every other failure
                    // becomes IOException, and the status text is included in the message.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        ///     Opens the specified data file.
        /// </summary>
        /// <param name="datFileName">Full path and name of the data file.  Ex: M:\QuaveVik\ZALVERO\Interfaces\Dats\MDICCAD.dat</param>
        /// <param name="accessMode">File handle access mode.  Defaults to normal.</param>
        /// <param name="cacheTimeout">Length of time cache is valid.  Defaults to -1.</param>
        /// <param name="enableTimestamp">A value to indicate whether to enable the timestamping of updated records.  Defaults to true.</param>
        /// <param name="userId">User id.  Defaults to a space character.</param>
        /// <param name="systemId">System id.  Defaults to a space character.</param>
        /// <returns>
        ///     0 (BtrStatus.NoError) - A new handle has been assigned to an existing Btrieve file.
        ///     3 (BtrStatus.FileLocked) - The specified file has been locked by another process and cannot be opened.  When failLocked is set to true.
        ///    12 (BtrStatus.FileNotFound) - The specified file cannot be found.
        ///     91 (BtrStatus.InvalidFileName) - The specified file name has an invalid prefix (computer name).
        ///     24 (BtrStatus.KeyNotFound) - The specified key does not exist.  When a key is specified ('FILE:KEY').
        ///     85 (BtrStatus.NetworkFailure) - Unable to connect to the network.
        ///     83 (BtrStatus.ServerFailed) - Unable to connect to the server.
        ///     87 (BtrStatus.TooManyIndexes) - The index limit was exceeded.  Too many indexes have been specified.
        /// </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
            string systemId = " ")
        {
            // The fixed arguments are passed by position to the base OpenFile. Keep their order
            // exactly.
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  59,
                                  67,
                                  71,
                                  -1,
                                  78,
                                  86,
                                  90,
                                  -1);
            // The status is also kept in _btrStatus, so the constructor can check it after this
            // call.
            return _btrStatus;
        }

#endregion Constructor

    #region DVSA6DALC method calls

        /// <summary>
        /// A function that will return a value indicating if 
        /// a record with the specied index values exists in
        /// the current data file.
        /// </summary>
        /// <param name="commonObject">A reference to a DVSA6 object.</param>
        /// <param name="keyNumber">The key number to retrieve the record from.</param>
        /// <returns>
        /// True if specied key values exist.
        /// False if key values do not exist.
        /// </returns>
        public bool Exists(ref DVSA6 commonObject, short keyNumber = 0)
        {
            // This is a read, not a pure test. On a hit, commonObject is overwritten with the
            // stored record and the file is positioned on it. On a miss, commonObject is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get's the first DVSA6 by default
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(ref DVSA6 commonObject, short keyNumber = 0)
        {
            // Any status other than NoError counts as false, including lock and I/O failures, not
            // only a missing key.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        ///     Reads the specified record based on the defined key specified by the keyNumber parameter.  Returns the matching entry in the common object if found.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to retrieve the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///    3 (BtrStatus.FileLocked) - The file is exclusively locked by a client or another transaction.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   23 (BtrStatus.KeyBufferTooShort) - The data specified for keyBuffer was shorter than the length defined for the key.
        ///   24 (BtrStatus.KeyNotFound) -  The desired record was not found.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        /// </returns>
        public BtrStatus GetEqual(ref DVSA6 commonObject, short keyNumber = 0)
        {
            // The key value comes from commonObject's buffer. On a miss, commonObject is cleared,
            // not left holding the search value.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>   
        ///     Retrieves the first record with the specified key. Returns the matching entry in the common object if found.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to retrieve the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus GetFirst(ref DVSA6 commonObject, short keyNumber = 0)
        {
            // keyNumber picks the index to order by. Whatever key value is in commonObject is
            // replaced by the first record, or cleared if the read fails.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>   
        ///     Retrieves the record whose key value is greater than the specified key value. Returns the matching entry in the common object if found.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to retrieve the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus GetGreater(ref DVSA6 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>   
        ///     Retrieves the record with the key value equal to or greater than the specified key value. Returns the matching entry in the common object if found.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to retrieve the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref DVSA6 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>   
        ///     Retrieves the last record with a key value specified for the key defined in keyNumber. Returns the matching entry in the common object if found.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to retrieve the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus GetLast(ref DVSA6 commonObject, short keyNumber = 0)
        {
            // keyNumber picks the index to order by. The result replaces commonObject, or clears
            // it if the read fails.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>   
        ///     Retrieves the record with the highest key value less than the value specified. Returns the matching entry in the common object if found.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to retrieve the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus GetLess(ref DVSA6 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>   
        ///     Retrieves the record with the highest key value less than or equal to the value specified. Returns the matching entry in the common object if found.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to retrieve the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus GetLessOrEqual(ref DVSA6 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns list of all records then a list of records that exist based on the specified index.
        /// if the keyNumber is -1, it will return all records in the data file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<DVSA6> GetList(DVSA6 commonObject, short keyNumber)
        {
            // Negative keys other than -1 are rejected before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            bool   isValidRecord = true;
            var recordList = new List<DVSA6>();

            // -1 is the only accepted value below zero and means every record. It walks key 0 in
            // order, so commonObject is not used and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Key-based listing needs the search values, so a null commonObject is rejected
                // before seeking.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // Seeks to the first record at or after the key value held in commonObject. The
                // loop then collects records for as long as the key field still matches.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first record whose key field differs, because equal key values
            // sit next to each other in key order. It also ends when a read fails, for example at
            // end of file.
            while (_btrStatus == BtrStatus.NoError && isValidRecord)
            {
                // testRec only exposes the current record's key fields for comparison. It is not
                // added to the list.
                using (DVSA6 testRec = new DVSA6())
                {
                    testRec.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            recordList.Add(GetRecordData());
                            break;
                        case 0:
                            // Matching ignores surrounding spaces and letter case. For example, "
                            // ab12 " matches "AB12".
                            if (testRec.DVSAPoliceContactID.Trim().ToUpper() == commonObject.DVSAPoliceContactID.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                isValidRecord = false;
                            }
                            break;
                        case 1:
                            if (testRec.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                isValidRecord = false;
                            }
                            break;
                        case 2:
                            // Key 2 needs DVSANumber to match. ContactedBy only has to match when
                            // the caller filled it in. A blank or all-space ContactedBy accepts
                            // every contact for that number.
                            if (testRec.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                if (testRec.ContactedBy.Trim().ToUpper() != commonObject.ContactedBy.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ContactedBy.Trim()))
                                {
                                    isValidRecord = false;
                                    // This break leaves the switch without adding the record, and
                                    // isValidRecord ends the loop.
                                    break;
                                }
                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                isValidRecord = false;
                            }
                            break;
                        default:
                            // This is reached only when the seek found a record. For keys above 2
                            // where no record is at or after the seek value, an empty list is
                            // returned and nothing is thrown.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next read still happens after a mismatch. The file position and _btrStatus
                // therefore end one record past the first non-matching one.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return recordList;
        }

        /// <summary>   
        ///     Retrieves the record with the next key value following the current position. Returns the matching entry in the common object if found.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to retrieve the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus GetNext(ref DVSA6 commonObject, short keyNumber = 0)
        {
            // Continues from the position left by the previous operation on this instance. Pass
            // the same keyNumber that set that position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>   
        ///     Retrieves the record with the preceding key value. Returns the matching entry in the common object if found.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to retrieve the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus GetPrevious(ref DVSA6 commonObject, short keyNumber = 0)
        {
            // Moves back from the position left by the previous operation on this instance, along
            // the key given by keyNumber.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Attempts to used the bookmark position to retrieve the assocaited record.  Invalid position is returned if
        ///     method is called without a bookmark being set. Invalid bookmark is returned if bookmark was taken from a
        ///     different file.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <returns>
        ///   0 (BtrStatus.NoError) - The specified record was successfully retrieved and returned in the commonObject parameter.
        ///  43 (BtrStatus.InvalidPosition) - Unable to go to the the record as an invalid position was defined.  A last known position was not set.
        /// 121 (BtrStatus.InvalidBookmark) - Unable to go to the the record as the position was not taken from this data file.
        /// </returns>
        public BtrStatus GoToBookMark(ref DVSA6 commonObject)
        {
            // The bookmark and its key are kept on _datFile, so they must have been set earlier on
            // this same instance.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears commonObject, so stale values cannot be mistaken for
                    // the bookmarked record.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            // No engine call is made here, and commonObject is left unchanged rather than cleared,
            // unlike every other failing read.
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>   
        ///     Returns the first physical record in a file without using an index. Important: StepFirst does not move the physical cursor and returns the first inserted record even if that records also has been deleted.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus StepFirst(ref DVSA6 commonObject)
        {
            // No key is used, so any key values in commonObject have no effect on which record is
            // returned.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>   
        ///     Returns the last physical record in a file without using an index. Important: StepLast does not move the physical cursor and returns the last inserted record even if that records also has been deleted.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus StepLast(ref DVSA6 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>   
        ///     Returns the record physically following a record without using an index. Important: StepNext does not move the physical cursor and returns the next inserted record even if that records also has been deleted.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus StepNext(ref DVSA6 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>   
        ///     Returns the record physically preceding a record without using an index. Important: StepPrevious does not move the physical cursor and returns the previous inserted record even if that records also has been deleted.
        /// </summary>
        /// <param name="commonObject">Data record to be populated from the database file.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully read and returned in the commonObject parameter.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   52 (BtrStatus.NotSupported) - The specified file requires Pervasive.SQL.
        ///   
        /// </returns>
        public BtrStatus StepPrevious(ref DVSA6 commonObject)
        {
            // Moves back from the physical position left by the previous operation on this
            // instance, with no key involved.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private DVSA6 GetRecordData()
        {
            var returnObject = new DVSA6();
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;
            return returnObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA6 commonObject, short keyNumber = 0)
        {
            // The key value for the search is taken from commonObject's buffer, so set its key
            // fields before calling. The result then replaces the whole buffer on success, or
            // clears it on any failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Step operations ignore keyNumber and move in physical order rather than key order.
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

    #endregion DVSA6DALC method calls

    #region DVSA6DALC data methods

        /// <summary>
        ///     Deletes the specified data record.
        /// </summary>
        /// <param name="commonObject">Data record to be deleted from the database file.</param>
        /// <param name="keyNumber">Index number of the key to locate the record.</param>
        /// <returns>
        ///    True if the record was found and successfully deleted; otherwise false.
        /// </returns>
        public bool Delete(DVSA6 commonObject, short keyNumber = 0)
        {
            // There is a problem with deleting records using the Delete method and the Pervasive Btrieve Header.
            // It does not work as expected and will delete the first record in the file that a valid key.  It will
            // only return an error if the key specified has a key transform applied and no key match (bad) is found.
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just positioned the file on the record matching keyNumber and
                // replaced commonObject's buffer with that stored record. No other file call may
                // come between it and DeleteLast.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                // Any failure from the engine becomes false here. The detailed status stays in
                // _btrStatus.
                return false;
            }
            return false;
        }

        /// <summary>   
        ///     Inserts the specified record as a new entry in the data file.
        /// </summary>
        /// <param name="commonObject">Data record to be inserted from the database file.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully added to the file.
        ///   22 (BtrStatus.DuplicateKeyValue) - Cannot insert record as the record already exists.
        ///    7 (BtrStatus.IoError) - Error encountered during read/write or seek of disk file.
        ///    9 (BtrStatus.PreImageOpenError) - Unable to create, open or reset the pre-image file.  Likely caused by lack of rights to the folder or file.
        ///   10 (BtrStatus.PreImageWriteError) - Unable to write to the pre-image file.
        ///   19 (BtrStatus.FileNotOpen) - Invalid file handle specified.
        ///   20 (BtrStatus.InvalidInterface) - Invalid interface; when a 32-bit object is run under a 64-bit operating system.
        ///   30 (BtrStatus.ContainsPreImage) - Attempted operation not supported by files that have preimaging enabled.
        ///   35 (BtrStatus.ContainsCompressedData) - Attempted operation not supported by files that have compression enabled.
        ///   36 (BtrStatus.IndexCreationError) - Data cannot be loaded because an index cannot be created.
        ///   52 (BtrStatus.NotSupported) - Attempted operation is not supported with the specified file.
        /// </returns>
        public BtrStatus Insert(ref DVSA6 commonObject)
        {
            // The object is only refreshed from the file buffer on success. After a failure such
            // as DuplicateKeyValue, the caller's values are left intact.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>   
        ///     Inserts the specified record as a new entry in the data file if the record does not already exist; otherwise updates it.
        /// </summary>
        /// <param name="commonObject">Data record to be inserted or updated from the database file.</param>
        /// <param name="keyNumber">Index number of the key to locate the record.</param>
        /// <returns>
        ///    True if the record was successfully inserted or updated; otherwise false.
        /// </returns>
        public bool InsertOrUpdate(DVSA6 commonObject, short keyNumber = 0)
        {
            // The snapshot must be taken before Exists. Exists overwrites commonObject with the
            // stored record on a hit and clears it on a miss, so only the snapshot still holds the
            // caller's new values.
            var newCommonObject = new DVSA6
                {tRecBuffer = commonObject.tRecBuffer};
		    // Keep track of the arguments being pased as they could change multiple times in this method
            
            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the position that GetEqual inside Exists has just set. Nothing
                // may touch the file between the two calls. The caller's commonObject is left
                // holding the record as it was before the update, not the new values.
                return Update(ref newCommonObject) == BtrStatus.NoError;
            }
            // On a miss the caller's commonObject has been cleared, so the insert uses the
            // snapshot. The caller's object is not refreshed with the inserted record.
            return Insert(ref newCommonObject) == BtrStatus.NoError;
        }

        /// <summary>   
        ///     The SaveAndLockMulti method is used to save the specified data record and apply a multiple record lock when it is newly inserted.
        /// </summary>
        /// <param name="commonObject">Data record to be saved to the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to locate the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully saved.
        ///    7 (BtrStatus.IoError) - Error encountered during read/write or seek of disk file.
        ///    9 (BtrStatus.PreImageOpenError) - Unable to create, open or reset the pre-image file.  Likely caused by lack of rights to the folder or file.
        ///   10 (BtrStatus.PreImageWriteError) - Unable to write to the pre-image file.
        ///   19 (BtrStatus.FileNotOpen) - Invalid file handle specified.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   30 (BtrStatus.ContainsPreImage) - Attempted operation not supported by files that have preimaging enabled.
        ///   35 (BtrStatus.ContainsCompressedData) - Attempted operation not supported by files that have compression enabled.
        ///   52 (BtrStatus.NotSupported) - Attempted operation is not supported with the specified file.
        /// </returns>
        public BtrStatus SaveAndLockMulti(DVSA6 commonObject, short keyNumber = 0)
        {
            // LockMultiSingle is applied only if the save turns out to be an insert.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiSingle);
        }

        /// <summary>   
        ///     The SaveAndLockSingle method is used to save the specified data record and apply a single record lock when it is newly inserted.
        /// </summary>
        /// <param name="commonObject">Data record to be saved to the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to locate the data record.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully saved.
        ///    7 (BtrStatus.IoError) - Error encountered during read/write or seek of disk file.
        ///    9 (BtrStatus.PreImageOpenError) - Unable to create, open or reset the pre-image file.  Likely caused by lack of rights to the folder or file.
        ///   10 (BtrStatus.PreImageWriteError) - Unable to write to the pre-image file.
        ///   19 (BtrStatus.FileNotOpen) - Invalid file handle specified.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   30 (BtrStatus.ContainsPreImage) - Attempted operation not supported by files that have preimaging enabled.
        ///   35 (BtrStatus.ContainsCompressedData) - Attempted operation not supported by files that have compression enabled.
        ///   52 (BtrStatus.NotSupported) - Attempted operation is not supported with the specified file.
        /// </returns>
        public BtrStatus SaveAndLockSingle(DVSA6 commonObject, short keyNumber = 0)
        {
            // LockSingleWait is applied only if the save turns out to be an insert.
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleWait);
        }

        /// <summary>   
        ///     The Update method writes a new version of the current record, as identified by the currency established by the last successful op-code, back to the Btrieve file.
        ///     The Update method cannot create a new record, but it can change any field (including the key fields) of a selected record accessed with GetEqual. Therefore, always check the problem code returned by the Update method.
        /// </summary>
        /// <param name="commonObject">Data record to be updated into the database file.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully updated in the file.
        ///    7 (BtrStatus.IoError) - Error encountered during read/write or seek of disk file.
        ///    9 (BtrStatus.PreImageOpenError) - Unable to create, open or reset the pre-image file.  Likely caused by lack of rights to the folder or file.
        ///   10 (BtrStatus.PreImageWriteError) - Unable to write to the pre-image file.
        ///   19 (BtrStatus.FileNotOpen) - Invalid file handle specified.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   30 (BtrStatus.ContainsPreImage) - Attempted operation not supported by files that have preimaging enabled.
        ///   35 (BtrStatus.ContainsCompressedData) - Attempted operation not supported by files that have compression enabled.
        ///   84 (BtrStatus.ChangingAliasKeys) - An alias key was changed; the file was not closed.
        ///   52 (BtrStatus.NotSupported) - Attempted operation is not supported with the specified file.
        /// </returns>
        public BtrStatus Update(ref DVSA6 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes at the current position. A successful get or lock of this record must come
            // just before, because the update cannot create a record.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                // On failure the caller's object keeps its values unchanged, so it can be retried.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>   
        ///     The Save method is used to save the specified data record into the database, updating the current record when the last operation succeeded and inserting it otherwise.
        /// </summary>
        /// <param name="commonObject">Data record to be saved to the database file.</param>
        /// <param name="keyNumber">Index number of the key to use to locate the data record.</param>
        /// <param name="lockType">The type of locking to apply to a newly inserted record.  When none is specified, no locking of the record/file is done.</param>
        /// <returns>
        ///    0 (BtrStatus.NoError) - The specified record was successfully saved.
        ///    7 (BtrStatus.IoError) - Error encountered during read/write or seek of disk file.
        ///    9 (BtrStatus.PreImageOpenError) - Unable to create, open or reset the pre-image file.  Likely caused by lack of rights to the folder or file.
        ///   10 (BtrStatus.PreImageWriteError) - Unable to write to the pre-image file.
        ///   19 (BtrStatus.FileNotOpen) - Invalid file handle specified.
        ///   20 (BtrStatus.InvalidInterface) - The interface specified for the 64-bit operating system is not valid.
        ///   30 (BtrStatus.ContainsPreImage) - Attempted operation not supported by files that have preimaging enabled.
        ///   35 (BtrStatus.ContainsCompressedData) - Attempted operation not supported by files that have compression enabled.
        ///   52 (BtrStatus.NotSupported) - Attempted operation is not supported with the specified file.
        /// </returns>
        private BtrStatus Save(DVSA6 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only these three lock types are accepted. The check runs before anything is written.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleWait && lockType != BtrOpCode.LockMultiSingle)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            // The buffer is loaded before the branch, so both the update and the insert write the
            // caller's data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If we are "upserting", then we have a bookmark, so just update the record that was found.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Updates go to the current position and are never followed by a lock, whatever
                // lockType says.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Save picks update or insert from whatever status the previous operation on this
                // instance left. It does not look the record up itself. Any prior failure, such as
                // not found, end of file, lock or I/O error, leads here and attempts an insert.
                // Run a Get with the same key just before calling Save.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock call overwrites _btrStatus, so after an insert Save returns the
                    // lock's status, not the insert's. The lock can also throw
                    // RecordLockedException after the new record has already been written.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiSingle:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to lock on the selected key
        /// </summary>
        /// <param name="commonObject">The record to lock</param>
        /// <param name="keyNumber">The key to travel along to get the record.</param>
        /// <returns></returns>
        public bool LockMultiRecord(ref DVSA6 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the read methods, which clear
            // it on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Lock contention is raised as an exception rather than returned as false. false
            // therefore means some other failure, whose status is in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Attempts to lock on the selected key
        /// </summary>
        /// <param name="commonObject">The record to lock</param>
        /// <param name="keyNumber">The key to travel along to get the record.</param>
        /// <returns></returns>
        public bool LockSingleRecord(ref DVSA6 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the read methods, which clear
            // it on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Contention throws, so a false return always means a failure other than a lock held
            // elsewhere.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

    #endregion DVSA6DALC data methods

    }
}
