#region Imports

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion Imports

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for the logon log file. Every operation records its outcome in _btrStatus, and
    /// some methods, such as Save, base their behaviour on the status left by the previous call.
    /// Calls on one instance must therefore happen in a known order.
    /// </summary>
    public class LogOnLogDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        ///     Creates an instance of the data access layer object without opening a file.
        /// </summary>
        public LogOnLogDALC() { }

        /// <summary>
        ///     Creates an instance of the data access layer object and opens the specified dat
        ///     file.
        /// </summary>
        /// <param name="datFileName">
        ///     Name of the data file to open with the file extension.
        /// </param>
        /// <param name="accessMode">
        ///     Value to indicate whether to open the file as read/only or normal.
        /// </param>
        /// <param name="cacheTimeout">
        ///     Value to indicate how long to keep the file open before closing it automatically.
        /// </param>
        /// <param name="userId">
        ///     Value indicating the id of the user that is using this DALC object.
        /// </param>
        /// <param name="enableTimestamp">
        ///     Value to indicate whether to update the timestamp field when making changes to this
        ///     record.
        /// </param>
        /// <param name="systemId">
        ///     Value indicating the id the system that is using this DALC object.
        /// </param>
        /// <exception cref="FileNotFoundException">
        ///     Will be thrown if the required data file is not found.
        /// </exception>
        /// <exception cref="IOException">
        ///     Will be thrown if the requested data file cannot be opened.
        /// </exception>
        public LogOnLogDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile leaves its outcome in _btrStatus. A missing file and any other failure are
            // turned into different exceptions, so a constructed instance always has its file
            // open.
            switch(_btrStatus)
            {
                case BtrStatus.Success:
                {
                    break;
                }
                case BtrStatus.FileNotFound:
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                default:
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        #endregion

        #region File Management

        /// <summary>
        ///     This method will attempt to open the specified Data file with the specified
        ///     parameters.
        /// </summary>
        /// <param name="datFileName">
        ///     Name of the data file to open with the file extension.
        /// </param>
        /// <param name="accessMode">
        ///     Value to indicate whether to open the file as read/only or normal.
        /// </param>
        /// <param name="cacheTimeout">
        ///     Value to indicate how long to keep the file open before closing it automatically.
        /// </param>
        /// <param name="userId">
        ///     Value indicating the id of the user that is using this DALC object.
        /// </param>
        /// <param name="enableTimestamp">
        ///     Value to indicate whether to update the timestamp field when making changes to this
        ///     record.
        /// </param>
        /// <param name="systemId">
        ///     Value indicating the id the system that is using this DALC object.
        /// </param>
        /// <returns>
        ///     Value indication the outcome of the operation.
        /// </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so the constructor and later
            // status-driven calls such as Save can read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 12, 20, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion

        #region General Data Access

        /// <summary>
        ///     This method will check whether the specified sub object exists.
        /// </summary>
        /// <param name="commonObject">
        ///     Object containing the record data.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating which key to use to retrieve the record.
        /// </param>
        /// <returns>
        ///     Value indicating whether the sub object was found.
        /// </returns>
        public bool Exists(ref LogOnLog commonObject, short keyNumber = 0)
        {
            // This is a full read, not just a check. On a hit commonObject is filled with the
            // stored record; on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        #endregion General Data Access

        #region Get Methods

        /// <summary>
        ///     This method will attempt to retrieve the specified record using the provided
        ///     KeyNumber, returning a value indicating whether the record was retrieved.
        /// </summary>
        /// <param name="commonObject">
        ///     Object used to pass the data to the data access file.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating which key path to use when retrieving the data.
        /// </param>
        /// <returns>
        ///     True if the record was retrieved, false otherwise.
        /// </returns>
        public bool Get(ref LogOnLog commonObject, short keyNumber = 0)
        {
            // Every non-success status, including I/O errors, becomes false here. Call GetEqual
            // when the caller needs to tell not found apart from a failure.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        ///     This method will attempt to retrieve the specified record using the provided
        ///     KeyNumber. The result will be the requested record along with the actual status
        ///     code returned by the Btrieve Service.
        /// </summary>
        /// <param name="commonObject">
        ///     Object used to pass the data to the data access file.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating which key path to use when retrieving the data.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GetEqual(ref LogOnLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     This method will retrieve the first record in the file using the provided key
        ///     number.
        /// </summary>
        /// <param name="commonObject">
        ///     Object to pass the data between the DALC and the caller.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key to use when performing this operation.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GetFirst(ref LogOnLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     This method will retrieve the next record greater than the provided key.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the details of the entry to find.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key number used.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GetGreater(ref LogOnLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     This method will retrieve the first record greater than or equal to the provided
        ///     key.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the details of the entry to find.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key number used.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref LogOnLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     This method will retrieve the last record in the file using the provided key
        ///     number.
        /// </summary>
        /// <param name="commonObject">
        ///     Object to pass the data between the DALC and the caller.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key to use when performing this operation.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GetLast(ref LogOnLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     This method will retrieve the next record less than the provided key.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the details of the entry to find.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key number used.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GetLess(ref LogOnLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     This method will retrieve the first record less than or equal to the provided
        ///     key.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the details of the entry to find.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key number used.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref LogOnLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     This method will retrieve all records from the file based on the provided index.
        /// </summary>
        /// <param name="commonObject">
        ///     The common object containing the details of the entry to find.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key number used.
        /// </param>
        /// <returns>
        ///     Value indicating the list of objects matching the index.
        /// </returns>
        public List<LogOnLog> GetList(LogOnLog commonObject, short keyNumber)
        {
            List<LogOnLog> returnList = new List<LogOnLog>();
            // Set to false at the first record that no longer matches, which ends the scan.
            // Records come back in key order, so matching entries form one run that starts at the
            // GetGreaterOrEqual position.
            bool shouldAdd = true;

            // Valid values are -1, meaning the whole file, and 0 to 2. A value above 2 passes this
            // check and is rejected only in the switch once a record has been read. If the
            // starting read finds nothing, an empty list comes back with no exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            if (keyNumber == -1)
            {
                // With no key given, the scan walks the whole file from the first record, and
                // every record is added without filtering.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // commonObject is needed only as a key and filter source. With key -1 it is never
                // read and may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The starting read takes its key value from the record buffer, so the caller's
                // record must be loaded before GetGreaterOrEqual. Its key fields decide where the
                // scan begins.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while ((_btrStatus == BtrStatus.Success) && shouldAdd)
            {
                using (LogOnLog compareObject = new LogOnLog())
                {
                    // The record just read is wrapped in a separate object, so it can be compared
                    // field by field with the filter without changing the caller's object.
                    compareObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            // return everything
                            returnList.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Key 0 is scanned while LogOnId matches, and LogonType, CreatedDate,
                            // CreatedTime and CreatedSec narrow it further. The first record with
                            // a different LogOnId ends the scan, because every later record on
                            // this key sorts after it.
                            if (compareObject.LogOnId.Trim().ToUpper(CultureInfo.CurrentCulture) == commonObject.LogOnId.Trim().ToUpper(CultureInfo.CurrentCulture))
                            {
                                // Filter fields that are blank after trimming act as wildcards.
                                // Only the fields the caller filled in are compared, trimmed and
                                // upper-cased with the current culture. For example, a LogonType
                                // of "  " matches every type for the user.
                                if (compareObject.LogonType.Trim().ToUpper(CultureInfo.CurrentCulture) != commonObject.LogonType.Trim().ToUpper(CultureInfo.CurrentCulture) && (!string.IsNullOrEmpty(commonObject.LogonType.Trim())))
                                {
                                    shouldAdd = false;
                                    // This break leaves only the switch, not the while loop;
                                    // shouldAdd going false is what stops the scan. A mismatch on
                                    // any filled-in filter field therefore ends the whole list at
                                    // that record rather than skipping it, so only the leading run
                                    // of fully matching records is returned.
                                    break;
                                }
                                if (compareObject.CreatedDate.Trim().ToUpper(CultureInfo.CurrentCulture) != commonObject.CreatedDate.Trim().ToUpper(CultureInfo.CurrentCulture) && (!string.IsNullOrEmpty(commonObject.CreatedDate.Trim())))
                                {
                                    shouldAdd = false;
                                    break;
                                }
                                if (compareObject.CreatedTime.Trim().ToUpper(CultureInfo.CurrentCulture) != commonObject.CreatedTime.Trim().ToUpper(CultureInfo.CurrentCulture) && (!string.IsNullOrEmpty(commonObject.CreatedTime.Trim())))
                                {
                                    shouldAdd = false;
                                    break;
                                }
                                if (compareObject.CreatedSec.Trim().ToUpper(CultureInfo.CurrentCulture) != commonObject.CreatedSec.Trim().ToUpper(CultureInfo.CurrentCulture) && (!string.IsNullOrEmpty(commonObject.CreatedSec.Trim())))
                                {
                                    shouldAdd = false;
                                    break;
                                }
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                // A different leading key value means the matching run has ended,
                                // so no more records are read.
                                shouldAdd = false;
                            }
                            break;
                        }
                        case 1:
                        {
                            // Key 1 is scanned while CreatedDate matches, and CreatedTime narrows
                            // it if given. A blank CreatedDate on the filter matches only records
                            // whose date is also blank after trimming, because this first
                            // comparison has no wildcard rule.
                            if (compareObject.CreatedDate.Trim().ToUpper(CultureInfo.CurrentCulture) == commonObject.CreatedDate.Trim().ToUpper(CultureInfo.CurrentCulture))
                            {
                                if (compareObject.CreatedTime.Trim().ToUpper(CultureInfo.CurrentCulture) != commonObject.CreatedTime.Trim().ToUpper(CultureInfo.CurrentCulture) && (!string.IsNullOrEmpty(commonObject.CreatedTime.Trim())))
                                {
                                    shouldAdd = false;
                                    break;
                                }
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                shouldAdd = false;
                            }
                            break;
                        }
                        case 2:
                        {
                            // Key 2 is scanned while LogOnId matches, and CreatedDate and
                            // CreatedTime narrow it if given.
                            if (compareObject.LogOnId.Trim().ToUpper(CultureInfo.CurrentCulture) == commonObject.LogOnId.Trim().ToUpper(CultureInfo.CurrentCulture))
                            {
                                if (compareObject.CreatedDate.Trim().ToUpper(CultureInfo.CurrentCulture) != commonObject.CreatedDate.Trim().ToUpper(CultureInfo.CurrentCulture) && (!string.IsNullOrEmpty(commonObject.CreatedDate.Trim())))
                                {
                                    shouldAdd = false;
                                    break;
                                }
                                if (compareObject.CreatedTime.Trim().ToUpper(CultureInfo.CurrentCulture) != commonObject.CreatedTime.Trim().ToUpper(CultureInfo.CurrentCulture) && (!string.IsNullOrEmpty(commonObject.CreatedTime.Trim())))
                                {
                                    shouldAdd = false;
                                    break;
                                }
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                shouldAdd = false;
                            }
                            break;
                        }
                        default:
                        {
                            // Reached only after a record has been read for an unsupported key, so
                            // the exception depends on the file's contents as well as the
                            // argument.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }
                }
                // The next read must use the same form as the first one, keyless for -1 and keyed
                // otherwise, so the scan stays on the path it started on.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnList;
        }

        /// <summary>
        ///     This method will retrieve the next record (based on the provided index).
        /// </summary>
        /// <param name="commonObject">
        ///     Object to pass the data between the DALC and the caller.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key to use when performing this operation.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GetNext(ref LogOnLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     This method will retrieve the previous record (based on the provided index).
        /// </summary>
        /// <param name="commonObject">
        ///     Object to pass the data between the DALC and the caller.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key to use when performing this operation.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GetPrevious(ref LogOnLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     This method will attempt to retrieve a record based on the set bookmark.
        /// </summary>
        /// <param name="commonObject">
        ///     Object to pass the data between the DALC and the caller.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus GoToBookMark(ref LogOnLog commonObject)
        {
            //	see if we have a bookmark...
            if (_datFile.BookmarkIsSet)
            {
                // The read goes back to the saved position and uses the key number stored with the
                // bookmark, so later GetNext or GetPrevious calls continue on that same key path.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                //	update the record or destroy it...
                if (_btrStatus == BtrStatus.Success)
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
                //	did not have a bookmark...
                _btrStatus = BtrStatus.InvalidPositioning;
                // Without a bookmark, commonObject is left as it was, not cleared, and the status
                // reports invalid positioning.
                return _btrStatus;
            }
        }

        /// <summary>
        ///     This method will get the first record
        /// </summary>
        /// <param name="commonObject">
        ///     Object to pass the data
        /// </param>
        /// <returns>
        ///     The outcome of the operation
        /// </returns>
        public BtrStatus StepFirst(ref LogOnLog commonObject)
        {
            // Step operations read in physical order and ignore the key, so 0 is passed only to
            // fill the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        ///     This method will get the last record
        /// </summary>
        /// <param name="commonObject">
        ///     Object to pass the data
        /// </param>
        /// <returns>
        ///     The outcome of the operation
        /// </returns>
        public BtrStatus StepLast(ref LogOnLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        ///     This method will get the next record
        /// </summary>
        /// <param name="commonObject">
        ///     Object to pass the data
        /// </param>
        /// <returns>
        ///     The outcome of the operation
        /// </returns>
        public BtrStatus StepNext(ref LogOnLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        ///     This method will get the previous record
        /// </summary>
        /// <param name="commonObject">
        ///     Object to pass the data
        /// </param>
        /// <returns>
        ///     The outcome of the operation
        /// </returns>
        public BtrStatus StepPrevious(ref LogOnLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        ///     This method will cause the commonObject to contain the record buffer from the
        ///     file.
        /// </summary>
        /// <returns>
        ///     Object to pass the data
        /// </returns>
        /// <remarks>
        ///     Used by GetList
        /// </remarks>
        private LogOnLog GetRecordData()
        {
            LogOnLog commonObject = new LogOnLog();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        ///     This method will perform the individual data access methods Generically. This allows
        ///     to remove the draconian switch statement for all data access methods.
        /// </summary>
        /// <param name="operation">
        ///     The Btrieve method to perform.
        /// </param>
        /// <param name="commonObject">
        ///     The common object containing the details of the entry to find.
        /// </param>
        /// <param name="keyNumber">
        ///     Integer Value indicating the key number used.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the Btrieve operation.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LogOnLog commonObject, short keyNumber = 0)
        {
            // Key-based operations read the key value from the record buffer, so the caller's
            // record is copied in first. Step operations ignore it, but it is loaded the same way.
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

            // On success the caller's object receives the record that was read. On any failure,
            // including not found or end of file, it is cleared, so callers must check the status
            // before using its fields.
            if (_btrStatus == BtrStatus.Success)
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

        #region Delete Methods

        /// <summary>
        ///		This method will delete the record matching the provided key.
        /// </summary>
        /// <param name="commonObject">
        ///     Object containing the record data.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating which key to use to retrieve the record.
        /// </param>
        /// <returns>
        ///		Value indentifying whether the record was successfully deleted.
        /// </returns>
        public bool Delete(LogOnLog commonObject, short keyNumber = 0)
        {
            // The record is deleted only after a lookup on the given key has found it. A miss
            // returns false and the file is not touched. Because Exists takes the object by ref,
            // the caller's object is replaced by the stored record on a hit.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Success ? true : false);
            }
            else
            {
                return false;
            }
        }

        #endregion Delete Methods

        #region Insert Methods

        /// <summary>
        ///     This method will insert the provided record into the data file.
        /// </summary>
        /// <param name="commonObject">
        ///     Object containing the record data.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus Insert(ref LogOnLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back only on success, so the caller sees the record as it
            // stands after the insert. On failure the caller's data is left untouched.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Insert Methods

        #region Update Methods

        /// <summary>
        ///     This method will Insert the provided record if it doesn't exist and update it if it
        ///     does. This uses the provided key path to determine whether the record already
        ///     exists.
        /// </summary>
        /// <param name="commonObject">
        ///     Object containing the record data.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating which key to use to retrieve the record.
        /// </param>
        /// <returns>
        ///     Value indicating whether the update operation was successful.
        /// </returns>
        public bool InsertOrUpdate(LogOnLog commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record on a hit and clears it on a
            // miss. A copy of the caller's data is taken first so that the update or insert writes
            // what the caller passed in.
            LogOnLog dataYouCantTrash = new LogOnLog();
            dataYouCantTrash.tRecBuffer = commonObject.tRecBuffer;

            // Looking the record up by the given key also positions the file on it, and the update
            // that follows is made against that position.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref dataYouCantTrash) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref dataYouCantTrash) == BtrStatus.Success;
            }
        }

        /// <summary>
        ///     This method will perform either an Insert or an Update on the provided record while
        ///     attempting to lock the file in a multi-user environment. This uses the status of the
        ///     last operation to determine whether to call an Insert or an Update, if it failed it
        ///     will attempt to Insert the record, if not the record will be updated. NOTE: This
        ///     returns the value of the actual record operation, NOT the locking row operation.
        /// </summary>
        /// <param name="commonObject">
        ///     Object containing the record data.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key number used.
        /// </param>
        /// <returns>
        ///     Value indicating whether the Btrieve operation as successful
        /// </returns>
        public BtrStatus SaveAndLockMulti(LogOnLog commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetPrevROMulti);
        }

        /// <summary>
        ///     This method will perform either an Insert or an Update on the provided record while
        ///     attempting to lock the file in a single-user environment. This uses the status of the
        ///     last operation to determine whether to call an Insert or an Update, if it failed it
        ///     will attempt to Insert the record, if not the record will be updated. NOTE: This
        ///     returns the value of the actual record operation, NOT the locking row operation.
        /// </summary>
        /// <param name="commonObject">
        ///     Object containing the record data.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key number used.
        /// </param>
        /// <returns>
        ///     Value indicating whether the Btrieve operation as successful
        /// </returns>
        public BtrStatus SaveAndLockSingle(LogOnLog commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetPrevROSingle);
        }

        /// <summary>
        ///     This method will update the provided record.
        /// </summary>
        /// <param name="commonObject">
        ///     Object containing the record data.
        /// </param>
        /// <returns>
        ///     Value indicating the outcome of the operation.
        /// </returns>
        public BtrStatus Update(ref LogOnLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            // On failure the caller's object keeps the data it sent, unlike the get operations,
            // which clear it.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///     This method will perform either an Insert or an Update on the provided record using
        ///     the specified lock type. NOTE: This returns the value of the actual record
        ///     operation, NOT the locking row operation.
        /// </summary>
        /// <param name="commonObject">
        ///     Object containing the record data.
        /// </param>
        /// <param name="keyNumber">
        ///     Value indicating the key number used.
        /// </param>
        /// <param name="lockType">
        ///     Value indicating the type of locking to perform after a successful Insert.
        /// </param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        ///     lockType - Keybuff lock type(BtrOpCode) must be either none, Single Lock (200) or
        ///     Multi-user Lock (400)
        /// </exception>
        /// <returns>
        ///     Value indicating whether the Btrieve operation as successful
        /// </returns>
        private BtrStatus Save(LogOnLog commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.GetNotKeyed)
        {
            // Only three lock types are accepted. GetNotKeyed means no lock is taken after the
            // insert; the other two pick single or multi-record locking.
            if (!((lockType == BtrOpCode.GetNotKeyed) || (lockType == BtrOpCode.GetPrevROSingle) || (lockType == BtrOpCode.GetPrevROMulti)))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether to update or insert is decided by the status of the previous operation on
            // this object, not by a lookup made here. The caller must position on the record with
            // a Get call immediately before Save; any failure status, including one from an
            // unrelated earlier call, leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is taken only after a successful insert. An update, or a failed
                    // insert, leaves the record unlocked. The lock call sets _btrStatus, so after
                    // a successful insert the value returned is the status of the lock call.
                    switch (lockType)
                    {
                        case BtrOpCode.GetPrevROSingle:
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }

                        case BtrOpCode.GetPrevROMulti:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                    }
                }
            }
            return _btrStatus;
        }

        #endregion Update Methods

        #region Lock Methods

        /// <summary>
        ///     This method will lock the row after an insert or on error will throw the error.
        /// </summary>
        /// <param name="commonObject">
        ///     Record buffer of the row that needs to be locked
        /// </param>
        /// <param name="keyNumber">
        ///     Key Number of the index to use for the GetPreviousRO
        /// </param>
        /// <returns>
        ///     True if the row was locked
        /// </returns>
        /// <exception cref="RecordLockedException">
        ///     RecordLockedException - Record or file is in use and cannot be locked for editing.
        /// </exception>
        public bool LockMultiRecord(ref LogOnLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Unlike the get operations, the buffer is copied back to the caller whatever the
            // status, so a failed lock can still change commonObject.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user raises RecordLockedException instead of returning
            // false. False is returned only for other failure statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        ///     This method will lock the row after an insert or on error will throw the error.
        /// </summary>
        /// <param name="commonObject">
        ///     Record buffer of the row that needs to be locked
        /// </param>
        /// <param name="keyNumber">
        ///     Key Number of the index to use for the GetPreviousRO
        /// </param>
        /// <returns>
        ///     True if there is a single row lock
        /// </returns>
        /// <exception cref="RecordLockedException">
        ///     RecordLockedException - Record or file is in use and cannot be locked for editing.
        /// </exception>
        public bool LockSingleRecord(ref LogOnLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        #endregion Lock Methods
    }
}
