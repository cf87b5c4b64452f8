using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Reads and writes RelatOff records in one DAT file. Each call stores its Btrieve status in
    /// _btrStatus, and several methods act on the record position or status the previous call left,
    /// so the order of calls matters.
    /// </summary>
    public class RelatOffDALC : _BaseDALC
    {
        private enum RelatOffKeyNumbers : short { Idx_AllKeys = -1, Idx_RelatOff, Idx_OffTieIn, Idx_CourtCodeSmartCode }
        private enum GenericDatFileKeyNumbers : short { Idx_RecordPosition = -1 }
        private const short KeyZero = (short)RelatOffKeyNumbers.Idx_RelatOff;
        /// <summary>
        /// Creates an instance of this DALC
        /// </summary>
        public RelatOffDALC()
        {
        }

        /// <summary>
        /// Creates an instance of this DALC, and opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open.</param>
        /// <param name="userId">User Id that will be used to name temporary recovery files</param>
        /// <param name="enableTimestamp">True to enable timestamp support on Btrieve files.</param>
        /// <param name="accessMode">File access mode.</param>
        /// <param name="cacheTimeout">Cache timeout value.</param>
        /// <param name="systemId">System Id used when opening the file.</param>
        public RelatOffDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                               BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status besides NoError throws, so a constructed instance always has its file
            // open. The parameterless constructor opens nothing, and OpenFile must be called
            // before use.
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
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        }

        #region Methods

        /// <summary>
        /// Opens the specified DAT file using the record layout of this DALC.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open.</param>
        /// <param name="accessMode">File access mode.</param>
        /// <param name="cacheTimeout">Cache timeout value.</param>
        /// <param name="enableTimestamp">True to enable timestamp support on Btrieve files.</param>
        /// <param name="userId">User Id that will be used to name temporary recovery files</param>
        /// <param name="systemId">System Id used when opening the file.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well, for the constructor's check and for later
            // calls that read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 250, 258, 262, -1, -1, 239, 243, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Check whether or not a record exists that matches the contents of commonObject. 
        /// </summary>
        /// <param name="commonObject">The object instance to query with.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// True - If record is found.
        /// False - If a record is not found.
        /// </returns>
        public bool Exists(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            // This is the same as Get: on a hit commonObject is overwritten with the stored
            // record, and on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the commonObject referenced where commonObject = key[keyNumber].
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// True - If record is found.
        /// False - If a record is not found.
        /// </returns>
        public bool Get(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets the commonObject referenced where commonObject = key[keyNumber].
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GetEqual(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record relative to the specified index referenced by keyNumber.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GetFirst(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record having a key value greater than the key value of the current record.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GetGreater(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record at the same key value as the key value of the current record; if no records have the same key value, gets the next record having a key value greater than the key value of the current record.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record relative to the index specified by keyNumber.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GetLast(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record having a key value less than the key value of the current record.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GetLess(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record at the same key value as the key value of the current record; if no records have the same key value, gets the next record having a key value less than the key value of the current record.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// A high-performance method to return multiple records in one Btrieve operation.
        /// </summary>
        /// <param name="commonObject">
        /// The object instance to query with.
        /// It is not used when keyNumber is RelatOffKeyNumbers.Idx_AllKeys, in which case all records in the table are returned.
        /// </param>
        /// <param name="keyNumber">The key number to use in the query, or RelatOffKeyNumbers.Idx_AllKeys for all records.</param>
        /// <returns>
        /// A list containing the returned records.
        /// </returns>
        public List<RelatOff> GetList(RelatOff commonObject, short keyNumber)
        {
            // Idx_AllKeys is the lowest key number accepted, and anything below it throws before
            // any file access.
            if (keyNumber < (int)RelatOffKeyNumbers.Idx_AllKeys)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var returnList = new List<RelatOff>();
            bool keepSearching = true;

            if (keyNumber == (int)RelatOffKeyNumbers.Idx_AllKeys)
            {
                // retrieve the entire file
                _btrStatus = _datFile.GetFirst((int)RelatOffKeyNumbers.Idx_RelatOff);
            }
            else
            {
                // make sure that commonObject is not null
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                
                // copy the user values into the record value, and search keyed index to find a starting point
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // GetGreaterOrEqual takes its key from the record buffer just loaded, so the scan
                // starts at the first entry not below the search key. The leading-field check
                // below ends the scan once that field changes.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // if a valid first record has been found...
            while (_btrStatus == BtrStatus.NoError && keepSearching)
            {
                // determine whether or not this record meets the search conditions with consideration given wild card usage
                using (var loopCommonObject = new RelatOff())
                {
                    // The candidate is built from the record buffer the last positioning call
                    // filled.
                    loopCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case (int)RelatOffKeyNumbers.Idx_AllKeys:
                        {
                            // get the next record regardless
                            returnList.Add(GetRecordData());
                            break;
                        }
                        case (int)RelatOffKeyNumbers.Idx_RelatOff:
                        {
                            // Casenum is the leading field and is never a wildcard: a blank search
                            // value matches only records with a blank Casenum. Comparison ignores
                            // case and surrounding spaces, so "ab " matches "AB".
                            if (loopCommonObject.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
                            {
                                /* all fields start as key fields */
                                if (loopCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesn't match the value */
                                    keepSearching = false;
                                    // This break leaves the switch before the record is added, and
                                    // keepSearching false ends the while loop. The first record
                                    // whose non-blank field differs therefore stops the whole scan
                                    // rather than only being skipped. The same holds for each
                                    // check below and in the other keyed cases.
                                    break;
                                }

                                if (loopCommonObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                if (loopCommonObject.RelatedLawType.Trim().ToUpper() != commonObject.RelatedLawType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.RelatedLawType.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                if (loopCommonObject.CourtComplaintCode.Trim().ToUpper() != commonObject.CourtComplaintCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CourtComplaintCode.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                if (loopCommonObject.Chapter.Trim().ToUpper() != commonObject.Chapter.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Chapter.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                if (loopCommonObject.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Section.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                if (loopCommonObject.ChapSecSeq.Trim().ToUpper() != commonObject.ChapSecSeq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChapSecSeq.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                if (loopCommonObject.SmartCode.Trim().ToUpper() != commonObject.SmartCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SmartCode.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                /* since the index is organized on this value if it's not equal, there are no more */
                                keepSearching = false;
                            }
                            break;
                        }
                        case (int)RelatOffKeyNumbers.Idx_OffTieIn:
                        {
                            // OffenseGUID leads this index and must match exactly after Trim and
                            // ToUpper. RelatedLawType is the only optional field checked.
                            if (loopCommonObject.OffenseGUID.Trim().ToUpper() == commonObject.OffenseGUID.Trim().ToUpper())
                            {
                                /* all fields start as key fields */
                                if (loopCommonObject.RelatedLawType.Trim().ToUpper() != commonObject.RelatedLawType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.RelatedLawType.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match the value */
                                    keepSearching = false;
                                    break; 
                                }

                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                /* since the index is organized on this value if it's not equal, there are no more */
                                keepSearching = false;
                            }
                            break;
                        }
                        case (int)RelatOffKeyNumbers.Idx_CourtCodeSmartCode:
                        {
                            // CourtComplaintCode leads this index and must match. Chapter,
                            // Section, ChapSecSeq and SmartCode are optional, and a blank in any
                            // of them matches all values.
                            if (loopCommonObject.CourtComplaintCode.Trim().ToUpper() == commonObject.CourtComplaintCode.Trim().ToUpper())
                            {
                                /* all fields start as key fields */
                                if (loopCommonObject.Chapter.Trim().ToUpper() != commonObject.Chapter.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Chapter.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                if (loopCommonObject.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Section.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                if (loopCommonObject.ChapSecSeq.Trim().ToUpper() != commonObject.ChapSecSeq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ChapSecSeq.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                if (loopCommonObject.SmartCode.Trim().ToUpper() != commonObject.SmartCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SmartCode.Trim()))
                                {
                                    /* this is not a match to your search criteria keyNumber is not null but doesnt match value */
                                    keepSearching = false;
                                    break;
                                }

                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                /* since the index is organized on this value if it's not equal, there are no more */
                                keepSearching = false;
                            }
                            break;
                        }
                        default:
                        {
                            // An unknown key number is reached here only after the first read
                            // succeeded. If that read finds nothing, the loop never runs and an
                            // empty list comes back with no exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }
                }

                // move to the next record
                if (keyNumber == (int)RelatOffKeyNumbers.Idx_AllKeys)
                {
                    // The all-records walk starts on Idx_RelatOff and steps with KeyZero. Keyed
                    // searches step along the same index they started on.
                    _btrStatus = _datFile.GetNext(KeyZero);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Gets the next record having a key value greater than the key value of the current record.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GetNext(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record with a key value preceding (less than) the key value of the current record.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GetPrevious(ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record using the Bookmark and BookmarkKey properties as optimized criteria.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus GoToBookMark(ref RelatOff commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // GetDirect goes by the stored bookmark and key, and commonObject's contents are
                // not used as criteria.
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
            // Without a bookmark no file call is made, and commonObject is left as passed rather
            // than cleared.
            _btrStatus = BtrStatus.BookmarkError;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations walk the file in physical record order and take no key number.
        /// </summary>
        public BtrStatus StepFirst(ref RelatOff commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref RelatOff commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref RelatOff commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref RelatOff commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region Retrieval Helper Methods
        private RelatOff GetRecordData()
        {
            var returnValue = new RelatOff();
            returnValue.tRecBuffer = _datFile.Record.ValueRaw;
            return returnValue;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            // The Get operations read their key value from the record buffer, so the caller's
            // object is loaded before the call. The Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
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
                default:
                {
                    // do nothing
                    break;
                }
            }

            // On success the object receives the fetched record. On any failure it is cleared, so
            // a failed Get never leaves the search values in commonObject.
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

        #region Update Methods
        /// <summary>
        /// Deletes the record matching commonObject where commonObject = key[keyNumber].
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// True - If the record matching commonObject was deleted successfully.
        /// False - No record was deleted or the delete operation failed for some reason.
        /// </returns>
        public bool Delete(RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            // On a hit Exists loads the stored record into commonObject, and on a miss it clears
            // it. The caller's object sees this change even though the parameter is not ref.
            if (Exists(ref commonObject, keyNumber))
            {
                // This runs only when the GetEqual inside Exists succeeded, with no other file
                // call in between. A miss returns false without this call.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Inserts a new record into the associated DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to be inserted.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus Insert(ref RelatOff commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // On failure commonObject keeps its own values and is not cleared, unlike after a
            // failed Get.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts a new record if it doesn't exist, or updates an existing record if it does exist.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// True - If operation succeeded, false, otherwise.
        /// </returns>
        public bool InsertOrUpdate(RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            var myRelatOff = new RelatOff();
            // The caller's buffer is copied first because Exists overwrites commonObject with the
            // stored record on a hit and clears it on a miss. The copy keeps the caller's values
            // for the write.
            myRelatOff.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes at the current record position, which the GetEqual inside Exists
                // has just set.
                return Update(ref myRelatOff) == BtrStatus.NoError;
            }
            else
            {
                return Insert(ref myRelatOff) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Saves the data to disk. If the record does not exist, it will be created and locked with a multi-record lock. If it does exist, it will be updated.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus SaveAndLockMulti(RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateAndLockMulti);
        }

        /// <summary>
        /// Saves the data to disk. If the record does not exist, it will be created and locked with a single-record lock. If it does exist, it will be updated.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <param name="keyNumber">The key number to use in the query.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus SaveAndLockSingle(RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateAndLockSingle);
        }

        /// <summary>
        /// Updates the data on disk based on the values contained in commonObject.
        /// </summary>
        /// <param name="commonObject">The object instance to query with and store results into.</param>
        /// <returns>
        /// The Btrieve status returned by the operation.
        /// </returns>
        public BtrStatus Update(ref RelatOff commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes over the record at the current position, so a successful Get, Step or
            // lock on this record must come first.
            _btrStatus = _datFile.UpdateRecord((short)GenericDatFileKeyNumbers.Idx_RecordPosition);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(RelatOff commonObject, short keyNumber = (int)RelatOffKeyNumbers.Idx_RelatOff, BtrOpCode lockType = BtrOpCode.NotSpecified)
        {
            // Only the two lock-on-insert codes or NotSpecified are accepted. With NotSpecified an
            // insert is made without a lock, and the update path never locks.
            if (lockType != BtrOpCode.NotSpecified && lockType != BtrOpCode.InsertOrUpdateAndLockMulti && lockType != BtrOpCode.InsertOrUpdateAndLockSingle)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from the status left by whatever call ran before Save,
            // not from a lookup made here, and keyNumber is used only for the lock. Callers need a
            // Get or Exists on this record just before, so that NoError means the current position
            // holds the record to overwrite.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord((short)GenericDatFileKeyNumbers.Idx_RecordPosition);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock call replaces _btrStatus, so Save returns the lock status rather
                    // than the insert status. A record already in use makes Save throw
                    // RecordLockedException after the insert has been made.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateAndLockSingle:
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }
                        case BtrOpCode.InsertOrUpdateAndLockMulti:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Locking Methods

        /// <summary>
        /// Locks a RelatOff record using a multi-record lock.
        /// </summary>
        /// <param name="commonObject">The RelatOff common object.</param>
        /// <param name="keyNumber">The index key number to use in the query.</param>
        /// <returns>True - If the lock operation succeeds, false - If it does not, and there was some error.</returns>
        public bool LockMultiRecord(ref RelatOff commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock commonObject
            // holds whatever the file buffer then contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file already in use raises RecordLockedException instead of returning
            // false. False is left for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Locks a RelatOff record using a single-record lock.
        /// </summary>
        /// <param name="commonObject">The RelatOff common object.</param>
        /// <param name="keyNumber">The index key number to use in the query.</param>
        /// <returns>True - If the lock operation succeeds, false - If it does not, and there was some error.</returns>
        public bool LockSingleRecord(ref RelatOff commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
        #endregion
    }
}
