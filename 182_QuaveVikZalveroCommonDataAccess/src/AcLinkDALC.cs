namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using QuaveVik.Zalvero.Database;
    using QuaveVik.Zalvero.Common.Enumerations;
    using System.IO;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// The Data Abstract Layer Class (DAL) class that contains calls to the Btrieve data file: ac_link.dat.
    /// </summary>
    public class AcLinkDALC : _BaseDALC
    {
        // ACLINK key numbers, in the order GetList tests them.
        private enum AcLinkKeys : short { AccidentNumEntityTypeEntityNum, AccidentNum, EntityType, UnitNum }
        #region -- Constructors --

        /// <summary>
        /// The default constructor.
        /// </summary>
        public AcLinkDALC()
        {
        }

        /// <summary>
        /// Defaults constructor which will attempt to open the specified Btrieve DAT file.
        /// </summary>
        /// <param name="datFileName">
        /// The database or DAT file that is to be opened.
        /// </param>
        /// <param name="userId">
        /// Valid user id or empty string to use unadorned log file.
        /// </param>
        /// <param name="enableTimestamp">
        /// Enables or disables timestamping of log file entries.
        /// </param>
        /// <param name="accessMode">
        /// The access mode of the file.  The default value used, is a normalized open.
        /// </param>
        /// <param name="cacheTimeout">
        /// The number of seconds to keep the file open.  -1 is no cache, 0 is infinite,
        /// otherwise the seconds to keep the file open.
        /// </param>
        /// <param name="systemId">
        /// The system id to log.  Normally it is the computer name or perhaps the RAID
        /// card, etc.
        /// </param>
        /// <exception cref="FileNotFoundException">
        /// Exception thrown when the requested DAT file cannot be found in the user data path.
        /// </exception>
        /// <exception cref="IOException">
        /// Thrown when any Btrieve IO error is encountered while attempting to open datFileName.
        /// </exception>
        public AcLinkDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
            : this()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its result in _btrStatus, which this switch reads. A missing file
            // gets its own exception type so callers can tell it from other open errors.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    // Every other non-Ok status, including a failure to open the log file, ends up
                    // here with the status text in the message.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region -- Btrieve File Operations --

        #region + OpenFile() +

        /// <summary>
        /// The OpenFile method to open a Btrieve DAT file.
        /// </summary>
        /// <param name="datFileName">
        /// The filename or relative path to the file to open.  If you use the fully-qualified
        /// name instead, you will not have to modify the relative path defined in this class.
        /// </param>
        /// <param name="accessMode">
        /// BtrFileMode that determines how the file will be opened, exclusive, read-only,
        /// accelerated, etc.
        /// </param>
        /// <param name="cacheTimeout">
        /// The amount of time in seconds to cache the file handle between calls.
        /// </param>
        /// <param name="enableTimestamp">
        /// Whether or not to enable timestamping when this file performs a log operation.
        /// </param>
        /// <param name="userId">
        /// The user id that will be logged in the user id field of the log file.
        /// </param>
        /// <param name="systemId">
        /// The system id (computer name, etc.).
        /// </param>
        /// <returns>
        /// A Btrieve operation status.  0 = success.
        /// </returns>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // passed to _btrStatus instead of _datFile.LastStatus because it could be
            // an error in opening the log file, rather than a specific error in
            // opening the file itself.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            
            return _btrStatus;
        }

        #endregion

        #region + Exists() +

        /// <summary>
        /// The Exists method according to the specified key contained in the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for a get equal.
        /// </param>
        /// <param name="keyNumber">
        /// The key number used for the search.  The default is 0, therefore it is not necessary
        /// to pass a keyNumber for the default (first index) key.
        /// </param>
        /// <returns>
        /// True if the record was found and if keyNumber indexes against the passed
        /// commonObject.
        /// </returns>
        public bool Exists(ref AcLink commonObject, short keyNumber = 0)
        {
            // A hit replaces commonObject with the stored record and a miss clears it, so this
            // check changes the object passed in. It also sets the position that Delete,
            // InsertOrUpdate and Save depend on.
            return this.Get(ref commonObject, keyNumber);
        }
        
        #endregion

        #region + Get() +

        /// <summary>
        /// The Get method according to the specified key contained in the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for a get equal.
        /// </param>
        /// <param name="keyNumber">
        /// The key number used for the search.  The default is 0, therefore it is not necessary
        /// to pass a keyNumber for the default (first index) key.
        /// </param>
        /// <returns>
        /// True if the record was found and if keyNumber indexes against the passed
        /// commonObject.
        /// </returns>
        public bool Get(ref AcLink commonObject, short keyNumber = 0)
        {
            // Any non-Ok status yields false, not only a missing key; _btrStatus holds the actual
            // code.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        #endregion

        #region + GetEqual() +

        /// <summary>
        /// The GetEqual method according to the specified key contained in the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for a get equal.
        /// </param>
        /// <param name="keyNumber">
        /// The key number used for the search.  The default is 0, therefore it is not necessary
        /// to pass a keyNumber for the default (first index) key.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus GetEqual(ref AcLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region + GetFirst() +

        /// <summary>
        /// The GetFirst method initiates traversing the current file according to the key indexed by
        /// keyNumber and returns the first valid record.  The default value for keyNumber is 0
        /// meaning if unspecified the first or 0'th index will be traversed.
        /// </summary>
        /// <param name="commonObject">
        /// The returned XX common object that will be repopulated with the found record on success.
        /// The original record will be cleared only if the record was not found.
        /// </param>
        /// <param name="keyNumber">
        /// The key number to index against when traversing the file.  Defaults to the 0'th index.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus GetFirst(ref AcLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion

        #region + GetGreater() +

        /// <summary>
        /// The GetGreater method according to the specified key contained in the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for a get.
        /// </param>
        /// <param name="keyNumber">
        /// The key number used for the search.  The default is 0, therefore it is not necessary
        /// to pass a keyNumber for the default (first index) key.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus GetGreater(ref AcLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        #endregion

        #region + GetGreaterOrEqual() +

        /// <summary>
        /// The GetGreaterOrEqual method according to the specified key contained in the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for a get.
        /// </param>
        /// <param name="keyNumber">
        /// The key number used for the search.  The default is 0, therefore it is not necessary
        /// to pass a keyNumber for the default (first index) key.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref AcLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region + GetLast() +

        /// <summary>
        /// The GetLast method initiates traversing the current file according to the key indexed by
        /// keyNumber and returns the last valid record.  The default value for keyNumber is 0
        /// meaning if unspecified the first or 0'th index will be traversed.
        /// </summary>
        /// <param name="commonObject">
        /// The returned XX common object that will be repopulated with the found record on success.
        /// The original record will be cleared only if the record was not found.
        /// </param>
        /// <param name="keyNumber">
        /// The key number to index against when traversing the file.  Defaults to the 0'th index.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus GetLast(ref AcLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion

        #region + GetLess() +

        /// <summary>
        /// The GetLess method according to the specified key contained in the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for a get.
        /// </param>
        /// <param name="keyNumber">
        /// The key number used for the search.  The default is 0, therefore it is not necessary
        /// to pass a keyNumber for the default (first index) key.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus GetLess(ref AcLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        #endregion

        #region + GetLessOrEqual() +

        /// <summary>
        /// The GetLessOrEqual method according to the specified key contained in the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for a get.
        /// </param>
        /// <param name="keyNumber">
        /// The key number used for the search.  The default is 0, therefore it is not necessary
        /// to pass a keyNumber for the default (first index) key.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref AcLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region + GetList() +

        /// <summary>
        /// Gets a collection of AcLinks using GetGreaterOrEqual/GetNext to find the records using the keyNumber provided.
        /// 
        /// You can use -1 for keyNumber to return a complete list.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        /// <remarks>Will throw an ArgumentOutOfRangeException if the keyNumber is less than -1 and an ArgumentException if it is greater than 3</remarks>
        public List<AcLink> GetList(AcLink commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed. It selects a full scan with no filter,
            // started by GetFirst() and continued by GetNext() without a key number. Values above
            // the known keys are rejected later, inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List<AcLink>();
            bool gettingRecords = true;

            // status index based operations
            if (keyNumber == -1)
            {
                // The full scan needs no search values, so commonObject may be null only in this
                // branch.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // index based operations
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search values go into the record buffer because GetGreaterOrEqual reads the
                // key from there. It positions on the first record whose key is at or after those
                // values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order. The first record that fails the checks below ends the
            // scan, and no later record is examined, except that a record of another unit on the
            // accident/type/entity key is skipped and the scan goes on.
            while (_btrStatus == BtrStatus.Ok && gettingRecords)
            {
                using (var dataRec = new AcLink())
                {
                    // A separate object is loaded with the current buffer so fields can be
                    // compared without overwriting commonObject, which must keep the search values
                    // for every pass.
                    dataRec.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // get all
                            list.Add(GetRecordData());
                            break;
                        // AccidentNum must always match. UnitNum, EntityNum and EntityType each
                        // filter only when non-blank after trimming; blank means any value.
                        // Comparisons ignore case and surrounding spaces, so " a1 " in the search
                        // matches "A1" on file.
                        case (int)AcLinkKeys.AccidentNumEntityTypeEntityNum:
                            if (dataRec.AccidentNum.Trim().ToUpper() != commonObject.AccidentNum.Trim().ToUpper())
                            {
                                gettingRecords = false;
                            }
                            else if (dataRec.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.UnitNum.Trim()))
                            {
                                // UnitNum is not part of this key, so a record of another unit is
                                // skipped and later records of the accident are still examined.
                                gettingRecords = true;
                            }
                            else if (dataRec.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EntityNum.Trim()))
                            {
                                gettingRecords = false;
                            }
                            else if (dataRec.EntityType.Trim().ToUpper() != commonObject.EntityType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EntityType.Trim()))
                            {
                                gettingRecords = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                            break;
                        // Example: AccidentNum "A1" with EntityNum blank collects every record of
                        // A1 and stops at the first record of another accident. UnitNum and
                        // EntityType are not checked on this key.
                        case (int)AcLinkKeys.AccidentNum:
                            if (dataRec.AccidentNum.Trim().ToUpper() != commonObject.AccidentNum.Trim().ToUpper())
                            {
                                gettingRecords = false;
                            }
                            else if (dataRec.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EntityNum.Trim()))
                            {
                                gettingRecords = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                            break;
                        // On this key the accident is checked, then EntityType and EntityNum when
                        // non-blank; UnitNum is ignored.
                        case (int)AcLinkKeys.EntityType:
                            if (dataRec.AccidentNum.Trim().ToUpper() != commonObject.AccidentNum.Trim().ToUpper())
                            {
                                gettingRecords = false;
                            }
                            else if (dataRec.EntityType.Trim().ToUpper() != commonObject.EntityType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EntityType.Trim()))
                            {
                                gettingRecords = false;
                            }
                            else if (dataRec.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EntityNum.Trim()))
                            {
                                gettingRecords = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                            break;
                        // On this key the accident is checked, then UnitNum and EntityType when
                        // non-blank; EntityNum is ignored.
                        case (int)AcLinkKeys.UnitNum:
                            if (dataRec.AccidentNum.Trim().ToUpper() != commonObject.AccidentNum.Trim().ToUpper())
                            {
                                gettingRecords = false;
                            }
                            else if (dataRec.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.UnitNum.Trim()))
                            {
                                gettingRecords = false;
                            }
                            else if (dataRec.EntityType.Trim().ToUpper() != commonObject.EntityType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EntityType.Trim()))
                            {
                                gettingRecords = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                            break;
                        default:
                            // Reached only after the positioning call returned a record. When it
                            // finds none, an unknown key returns an empty list without this
                            // exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next read must use the same access path as the positioning call: unkeyed
                // after GetFirst(), and the same key after GetGreaterOrEqual. It also runs after a
                // mismatch, before the loop condition is tested again.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // _btrStatus is left at the last GetNext result, which may be Ok when the scan stopped
            // on a mismatch. Save reads that value to choose between update and insert.
            return list;
        }

        #endregion

        #region + GetNext() +

        /// <summary>
        /// Requests access to the next record in the file according to the specified key.  It is the default key (key 0) when
        /// keyNumber is not specified.  This function will read the next record from the file (upon GetEqual, GetFirst, etc...).
        /// </summary>
        /// <param name="commonObject">
        /// The returned XX common object that will be repopulated with the found record on success.
        /// The original record will be cleared only if the record was not found.
        /// </param>
        /// <param name="keyNumber">
        /// The key number to index against when traversing the file.  Defaults to the 0'th index.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus GetNext(ref AcLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextKeyed, ref commonObject, keyNumber);
        }

        #endregion

        #region + GetPrevious() +

        /// <summary>
        /// Requests access to the previous record in the file according to the specified key.  It is the default key (key 0) when
        /// keyNumber is not specified.  This function will read the previous record from the file.
        /// </summary>
        /// <param name="commonObject">
        /// The returned XX common object that will be repopulated with the found record on success.
        /// The original record will be cleared only if the record was not found.
        /// </param>
        /// <param name="keyNumber">
        /// The key number to index against when traversing the file.  Defaults to the 0'th index.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus GetPrevious(ref AcLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevKeyed, ref commonObject, keyNumber);
        }

        #endregion

        #region + GoToBookMark() +

        /// <summary>
        /// The GoToBookMark method attempts to go the position of where bookmark is currently set via a getPosition.  The
        /// bookmark is then used to try to go back to that record.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) which is returned.  The commonObject is repopulated with
        /// the record that is currently indexed by the book mark.
        /// </param>
        /// <returns>
        /// The Btrieve operation status; Ok if the bookmark is set and the record was returned/populated.
        /// </returns>
        public BtrStatus GoToBookMark(ref AcLink commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // GetDirect returns to the saved position using the key recorded with the
                // bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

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
            else
            {
                // Without a bookmark the status becomes NoPosition and commonObject is left as
                // passed, unlike a failed read, which clears it.
                _btrStatus = BtrStatus.NoPosition;

                return _btrStatus;
            }
        }

        #endregion

        #region + StepFirst() +

        /// <summary>
        /// The StepFirst allows access to the first record by simply following the Btrieve sequence of data within
        /// the file.  This operation will read the first record from the file.
        /// </summary>
        /// <param name="commonObject">
        /// The returned XX common object that will be repopulated with the found record on success.
        /// The original record will be cleared only if the record was not found.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus StepFirst(ref AcLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstSeq, ref commonObject, 0);
        }

        #endregion

        #region + StepLast() +

        /// <summary>
        /// The StepLast allows access to the last record by simply following the Btrieve sequence of data within
        /// the file.  This operation will read the last record from the file.
        /// </summary>
        /// <param name="commonObject">
        /// The returned XX common object that will be repopulated with the found record on success.
        /// The original record will be cleared only if the record was not found.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus StepLast(ref AcLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLastSeq, ref commonObject, 0);
        }

        #endregion

        #region + StepNext() +

        /// <summary>
        /// Requests access to the next record in the file by simply following the Btrieve sequence of data within
        /// the file.  This operation will read the next record from the file.
        /// </summary>
        /// <param name="commonObject">
        /// The returned XX common object that will be repopulated with the found record on success.
        /// The original record will be cleared only if the record was not found.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus StepNext(ref AcLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextSeq, ref commonObject, 0);
        }

        #endregion

        #region + StepPrevious() +

        /// <summary>
        /// Requests access to the previous record in the file by simply following the Btrieve sequence of data within
        /// the file.  This operation will read the previous record from the file.
        /// </summary>
        /// <param name="commonObject">
        /// The returned XX common object that will be repopulated with the found record on success.
        /// The original record will be cleared only if the record was not found.
        /// </param>
        /// <returns>
        /// The Btrieve operation status.
        /// </returns>
        public BtrStatus StepPrevious(ref AcLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousSeq, ref commonObject, 0);
        }

        #endregion

        #region + GetRecordData() +
        /// <summary>
        /// Gets the record data out of the _datFile object and returns an AcLink object.
        /// </summary>
        /// <returns>
        /// A new object populated with the data from the _datFile object array properties.
        /// </returns>
        private AcLink GetRecordData()
        {
            var found = new AcLink();
            found.tRecBuffer = _datFile.Record.ValueRaw;

            return found;
        }
        #endregion

        #region + ExecuteBtrieveGetOperation() +

        /// <summary>
        /// The ExecuteBtrieveGetOperation private function which will perform whatever Get operation specified through operation
        /// parameter.
        /// </summary>
        /// <param name="commonObject">The xxx object descendent that will be used as the input and filled buffer.</param>
        /// <param name="operation">The operation to perform.  Currently Get functions like GetEqual, GetNext, GetFirst, etc... are supported.</param>
        /// <param name="keyNumber">The key used to perform the search.</param>
        /// <returns>A btrieve status value.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcLink commonObject, short keyNumber = 0)
        {
            // Keyed searches read their key values from this buffer. It is loaded for every
            // operation, including the Step reads, which do not use it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The Step cases ignore keyNumber and follow the physical order of the file; their
            // callers pass 0 only to fill the parameter.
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

                case BtrOpCode.GetNextKeyed:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);

                        break;
                    }

                case BtrOpCode.GetPrevKeyed:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);

                        break;
                    }

                case BtrOpCode.GetFirstSeq:
                    {
                        _btrStatus = _datFile.StepFirst();

                        break;
                    }

                case BtrOpCode.GetLastSeq:
                    {
                        _btrStatus = _datFile.StepLast();

                        break;
                    }

                case BtrOpCode.GetNextSeq:
                    {
                        _btrStatus = _datFile.StepNext();

                        break;
                    }

                case BtrOpCode.GetPreviousSeq:
                    {
                        _btrStatus = _datFile.StepPrevious();

                        break;
                    }
            }

            // On any non-Ok status, including end of file, the caller's object is cleared and the
            // key it carried is lost. Callers that need the search values afterwards must keep a
            // copy, as InsertOrUpdate does.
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

        #endregion
        #endregion

        #region -- Btrieve Record Operations --

        #region + Delete() +

        /// <summary>
        /// The Delete method deletes the specified record according to the specified key contained in the passed object.
        /// Intelligent deletion capability by calling Get to ensure the record exists before it deletes the record.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for a Version 2 (VC) Delete operation.
        /// </param>
        /// <param name="keyNumber">
        /// The key number used to find the record.  Defaults to the 0'th index.
        /// </param>
        /// <returns>
        /// True if the record was found and deleted.
        /// </returns>
        public bool Delete(AcLink commonObject, short keyNumber = 0)
        {
            ////// ensure the record exists before we try to delete it.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the record positioned by the successful Exists lookup, so the
                // lookup and the delete must stay adjacent. On a miss the Get path has already
                // cleared commonObject, and false is returned without touching the file.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }

                return false;
            }

            ////// record did not exist so return false.
            return false;
        }
        #endregion

        #region + Insert() +

        /// <summary>
        /// The Insert method inserts a specified record according to the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to be passed to the file object to be inserted as a new
        /// record, in its entirety.
        /// </param>
        /// <returns>
        /// Returns a BtrStatus value indicating whether or not the insert was successful.
        /// </returns>
        public BtrStatus Insert(ref AcLink commonObject)
        {
            // The whole buffer is written as the new record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // On failure commonObject is left unchanged, unlike the Get methods, which clear it.
            if (_btrStatus == BtrStatus.Ok)
            {
                // Copied back so the caller holds the buffer as the file layer left it after the
                // write.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region + InsertOrUpdate() +

        /// <summary>
        /// The InsertOrUpdate method inserts or updates record according to the passed object.
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for an update/insert operation.
        /// </param>
        /// <param name="keyNumber">
        /// The key number to designate the update or insert key.  Defaults to the 0'th index.
        /// </param>
        /// <returns>
        /// Returns a bool value indicating whether or not the update/insert process was successful.
        /// </returns>
        public bool InsertOrUpdate(AcLink commonObject, short keyNumber = 0)
        {
            BtrStatus status;
            // The copy is taken before Exists because the lookup rewrites commonObject: on a hit
            // it holds the stored record, and on a miss it is cleared. The copy keeps the caller's
            // values for the write. Afterwards commonObject holds the stored record or an empty
            // one, not what was saved.
            var tmpCommonObject = new AcLink
            {
                tRecBuffer = commonObject.tRecBuffer
            };

            if (Exists(ref commonObject, keyNumber))
            {
                // Update rewrites the record positioned by the Exists lookup just above, so no
                // other file operation may run between the two.
                status = Update(ref tmpCommonObject);
            }
            else
            {
                status = Insert(ref tmpCommonObject);
            }

            // Only the write's status is reported; the Exists result is not returned.
            return status == BtrStatus.Ok;
        }

        #endregion

        #region + SaveAndLockMulti() +

        /// <summary>
        /// This function will attempt to insert commonObject and lock it, multi lock, if duplicates are not
        /// allowed, which they aren't in Dispatch and  Sentry info goal files.  It will update the 
        /// commonObject if one already exists.
        /// </summary>
        /// <param name="commonObject">
        /// Attempts to insert if it doesn't already exist by key, otherwise it locks the record for updating accordingly with
        /// lockType.
        /// </param>
        /// <param name="keyNumber">
        /// The key to attempt to insert against.
        /// </param>
        /// <returns>
        /// The Btrieve operation status code.
        /// </returns>
        public BtrStatus SaveAndLockMulti(AcLink commonObject, short keyNumber = 0)
        {
            // Save picks update or insert from the last status on this instance, so run a
            // successful Get for the record first to update it; otherwise it is inserted and then
            // locked.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        #endregion

        #region + SaveAndLockSingle() +

        /// <summary>
        /// This function will attempt to insert commonObject and lock it, single lock, if duplicates are not
        /// allowed, which they aren't in Dispatch and Sentry info goal files.  It will update the
        /// commonObject if one already exists.
        /// </summary>
        /// <param name="commonObject">
        /// Attempts to insert if it doesn't already exist by key, otherwise it locks the record for updating accordingly with
        /// lockType.
        /// </param>
        /// <param name="keyNumber">
        /// The key to attempt to insert against.
        /// </param>
        /// <returns>
        /// The Btrieve operation status code.
        /// </returns>
        public BtrStatus SaveAndLockSingle(AcLink commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        #endregion

        #region + Update() +

        /// <summary>
        /// The Update method updates the specified record according to the passed object in its entirety
        /// using the currrent selected key number (-1).
        /// </summary>
        /// <param name="commonObject">
        /// The Common Object (XXX) to act as the key buffer for an update operation.
        /// </param>
        /// <returns>
        /// Returns a BtrStatus value indicating whether or not the update was successful.
        /// </returns>
        public BtrStatus Update(ref AcLink commonObject)
        {
            // The whole buffer replaces the stored record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // -1 rewrites the record at the current position, so a successful read of that record
            // must come just before this call.
            _btrStatus = _datFile.UpdateRecord(-1);

            // On failure commonObject is left unchanged rather than cleared.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region + Save() +

        /// <summary>
        /// This private function will attempt to insert commonObject AND lock it, potentially with locktype multiLock (400),
        /// or singleLock (200) if the last Btrieve operation did not succeed.  If the last operation succeeded, it will update
        /// the record accordingly.
        /// </summary>
        /// <param name="commonObject">
        /// Attempts to insert if it doesn't already exist by key, otherwise it locks the record for updating accordingly with
        /// lockType.
        /// </param>
        /// <param name="keyNumber">
        /// The key to attempt to insert against.
        /// </param>
        /// <param name="lockType">
        /// The type of lock to perform if an insert operation occurs.
        /// </param>
        /// <returns>
        /// The Btrieve operation status code.
        /// </returns>
        private BtrStatus Save(AcLink commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.AutoLockOpen)
        {
            // private function should only take user input in the form of lock types below This should no longer be
            // possible; unlock through public methods.
            if (lockType != BtrOpCode.AutoLockOpen && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
            {
                // Only SingleLock and MultiLock arrive from the public wrappers; AutoLockOpen, the
                // default, inserts without locking.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The buffer is loaded before the branch because UpdateRecord and InsertRecord both
            // write from it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // a successful last operation means the record is current, so update it.
            if (_btrStatus == BtrStatus.Ok)
            {
                // A successful status from whatever operation last ran on this instance is taken
                // to mean the record is current. A Get that found the record just before turns
                // this into an update. Any non-Ok status, including a miss from that Get, turns it
                // into an insert. Nothing here checks the key, so the Get for this record must be
                // the operation run immediately before, and -1 rewrites the record at that
                // position.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // The insert path tries no lock when the insert fails; the failed status is
                // returned as it stands.
                _btrStatus = _datFile.InsertRecord();

                // insert succeeded, time to lockit
                if (_btrStatus == BtrStatus.Ok)
                {
                    // The lock call overwrites _btrStatus, so the status returned is the lock's,
                    // not the insert's. A lock conflict throws RecordLockedException after the
                    // record has already been inserted. AutoLockOpen matches neither case and
                    // leaves the inserted record unlocked.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            {
                                this.LockSingleRecord(ref commonObject, keyNumber);

                                break;
                            }

                        case BtrOpCode.MultiLock:
                            {
                                this.LockMultiRecord(ref commonObject, keyNumber);

                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region + LockMultiRecord() +

        /// <summary>
        /// The LockMultiRecord method attempts to lock the current record.
        /// </summary>
        /// <param name="commonObject">
        /// The XXX common object which sets the current record.
        /// </param>
        /// <param name="keyNumber">
        /// The key by which the record is to be retrieved.
        /// </param>
        /// <exception cref="RecordLockedException">
        /// Record is locked with a single lock or other operation.  Could not get a multi lock on
        /// the record.
        /// </exception>
        /// <returns>
        /// Boolean True if the record/file is locked for updating.
        /// </returns>
        public bool LockMultiRecord(ref AcLink commonObject, short keyNumber)
        {
            // The record is read again under the lock using the key values in this buffer, so
            // commonObject must carry the key of the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Copied back whatever the status, unlike the Get methods, which clear the object on
            // failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws rather than returning false, so false means some other non-Ok
            // status.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return _btrStatus == BtrStatus.Ok ? true : false;
        }

        #endregion

        #region + LockSingleRecord() +

        /// <summary>
        /// The LockSingleRecord method attempts to lock the current record using a single lock so that no one else can lock
        /// the record.  No other record can obtain a single lock or a multi lock on the record until unlocked.
        /// </summary>
        /// <param name="commonObject">
        /// The XXX common object which sets the current record.
        /// </param>
        /// <param name="keyNumber">
        /// The key by which the record is to be retrieved.
        /// </param>
        /// <exception cref="RecordLockedException">
        /// Record is locked with a single lock or other operation.  Could not get a single lock on
        /// the record.
        /// </exception>
        /// <returns>
        /// Boolean True if the record/file is locked for updating.
        /// </returns>
        public bool LockSingleRecord(ref AcLink commonObject, short keyNumber)
        {
            // The record is read again under a single lock using the key values in this buffer, so
            // commonObject must carry the key of the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Copied back whatever the status, unlike the Get methods, which clear the object on
            // failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws rather than returning false, so false means some other non-Ok
            // status.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return _btrStatus == BtrStatus.Ok ? true : false;
        }
        #endregion

        #endregion
    }
}
