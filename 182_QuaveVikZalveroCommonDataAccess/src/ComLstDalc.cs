#region Includes

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class ComLstDALC : _BaseDALC
    {
        private const short Primary = 0;
        #region Constructors

        /// <summary>
        ///     Default constructor.
        /// </summary>
        public ComLstDALC()
        {
        }

        /// <summary>
        ///     Overloaded constructor for COMLST that allows the caller to be more specific about
        ///     the file operation and caching.
        /// </summary>
        /// <param name="datFileName">Name of the Btrieve DAT file.</param>
        /// <param name="userId">Identifier of Login.Usr.  Should match the current LoginUser.UsrId.</param>
        /// <param name="enableTimestamp">Specifies whether the current timestamp should be published</param>
        /// <param name="accessMode">Possible Modes: Normal (default), Accelerated, Read Only, Exclusive, Verify, Async</param>
        /// <param name="cacheTimeout">Number of seconds to remain in memory.  NULL means +/- 300 seconds</param>
        /// <param name="systemId">
        ///     Should match Sup.System's Id field of the system to which the Login.Usr user belongs. This DAL
        ///     expects that the Login.Usr user has already been assigned to a Sup.System record.
        /// </param>
        public ComLstDALC(string datFileName, string userId = " ",
                          bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                          int cacheTimeout = -1, string systemId = " ")
        {
            // Open failures surface here as exceptions. The parameterless constructor opens
            // nothing, so OpenFile must succeed before any other call on that instance.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                // A missing file gets its own exception type carrying the file name, so callers
                // can tell it apart from other open failures, whose status goes into the message.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     If user wants to utilize an indexed file with a non-primary index, the overloaded OpenFile method must be utilized.
        ///     For AutoIncrement, Timestamp/Userstamp, and TransactionId fields to work properly, each parameter must be properly
        ///     specified.
        /// </summary>
        /// <param name="datFileName">Name of the Btrieve DAT file.</param>
        /// <param name="accessMode">Possible Modes: Normal (default), Accelerated, Read Only, Exclusive, Verify, Async</param>
        /// <param name="cacheTimeout">Number of seconds to remain in memory.  NULL means +/- 300 seconds</param>
        /// <param name="enableTimestamp">Specifies whether the current timestamp should be published</param>
        /// <param name="userId">Identifier of Login.Usr.  Should match the current LoginUser.UsrId.</param>
        /// <param name="systemId">
        ///     Should match Sup.System's Id field of the system to which the Login.Usr user belongs. This DAL
        ///     expects that the Login.Usr user has already been assigned to a Sup.System record.
        /// </param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // Open method variables
            // Note that COMLST does not contain the datestamp, timestamp, userstamp, or autoincrement fields.
            int autoIncrementOffset = -1;
            // Transaction id and system id offsets get -1 as well, the same value used for the
            // fields the note above says COMLST lacks.
            int transactionIdOffset = -1;
            int systemIdOffset = -1;
            int timestampOffset = -1;
            int timestampOffset2 = -1;
            int userstampOffset = -1;
            int datestampOffset = -1;
            int datestampOffset2 = -1;

            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  autoIncrementOffset, transactionIdOffset, systemIdOffset, timestampOffset,
                                  timestampOffset2, userstampOffset, datestampOffset, datestampOffset2);
            // The status is also kept in _btrStatus, which Save reads to choose between update and
            // insert.
            return _btrStatus;
        }

        /// <summary>
        ///     Initiates a case-insensitive, equal seek on the unique piece of the key
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>True for success or False for failure</returns>
        public bool Exists(ref ComLst commonObject, short keyNumber = Primary)
        {
            // Exists performs a full read, so on success commonObject is overwritten with the
            // stored record rather than merely tested.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Initiates a case-insensitive, equal seek on the unique piece of the key
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>True for success or False for failure</returns>
        public bool Get(ref ComLst commonObject, short keyNumber = Primary)
        {
            // Only Ok gives true. Not found and every other status give false, leave the status in
            // _btrStatus and clear commonObject.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        ///     Initiates an equal seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GetEqual(ref ComLst commonObject, short keyNumber = Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Initiates a first seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GetFirst(ref ComLst commonObject, short keyNumber = Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Initiates a greater than seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GetGreater(ref ComLst commonObject, short keyNumber = Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Initiates a greater than or equal seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GetGreaterOrEqual(ref ComLst commonObject, short keyNumber = Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Initiates a last seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GetLast(ref ComLst commonObject, short keyNumber = Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Initiates a less than seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GetLess(ref ComLst commonObject, short keyNumber = Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Initiates a less than or equal seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GetLessOrEqual(ref ComLst commonObject, short keyNumber = Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves all comments based on the CommentListId.
        ///     Key 0 - Comments from the same list
        ///     Key 1 - Exact comment
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>List of comments.</returns>
        public List<ComLst> GetList(ComLst commonObject, short keyNumber)
        {
            // -1 scans the whole file in primary-key order, with no filter and no use of
            // commonObject. Keys 0 to 2 filter, and anything below -1 is rejected here. Values
            // above 2 are only rejected inside the loop, so when the first seek finds nothing an
            // unsupported key returns an empty list instead of throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var comLsts = new List<ComLst>();
            bool canAdd = true;

            // Get the data
            if (keyNumber == -1)
            {
                // No key value is loaded for the -1 scan, so commonObject is never read on this
                // path and may be null.
                _btrStatus = _datFile.GetFirst(Primary);
            }
            else
            {
                // Every filtered key compares against commonObject, so it must be supplied for
                // keys 0 to 2.
                if (ReferenceEquals(commonObject, null))
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The starting key for the greater-or-equal seek is taken from the caller's
                // buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Move through our result set.
            while (_btrStatus == BtrStatus.Ok && canAdd)
            {
                // newComLst only serves to compare key fields of the current record; the list
                // receives a separate object from GetRecordData.
                using (var newComLst = new ComLst())
                {
                    // Get the row
                    newComLst.tRecBuffer = _datFile.Record.ValueRaw;

                    // Check our criteria...if it makes sense.
                    switch (keyNumber)
                    {
                        case -1:
                            comLsts.Add(GetRecordData());
                            break;
                        case 0: // Comments of the list, optionally starting at a specific comment
                            // Matching ignores surrounding spaces and letter case, so "ab  " and
                            // "AB" count as the same list.
                            if (newComLst.CommentListID.Trim().ToUpper() == commonObject.CommentListID.Trim().ToUpper())
                            {
                                // When a CommentID is given, collection stops at the first record
                                // of the list whose CommentID differs, so only records with that
                                // CommentID are returned. If the list has no such comment, the
                                // first record read already differs and the result is empty. A
                                // blank CommentID returns the whole list. The break leaves only
                                // the switch; canAdd is what ends the loop.
                                if (newComLst.CommentID.Trim().ToUpper() != commonObject.CommentID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.CommentID.Trim()))
                                {
                                    canAdd = false;
                                    break;
                                }
                                // Get the record
                                comLsts.Add(GetRecordData());
                            }
                            else
                            {
                                // Records arrive in key order, so the first record of another list
                                // means no further matches follow and the scan can stop.
                                canAdd = false;
                            }
                            break;
                        case 1: // Comments of the list
                            // Key 1 filters on CommentListID alone, like case 0 without the
                            // CommentID check.
                            if (newComLst.CommentListID.Trim().ToUpper() == commonObject.CommentListID.Trim().ToUpper())
                            {
                                // Get the record
                                comLsts.Add(GetRecordData());
                            }
                            else
                            {
                                canAdd = false;
                            }
                            break;
                        case 2: // Comments with the same comment id
                            // Key 2 compares CommentID only, whatever list the record belongs to.
                            if (newComLst.CommentID.Trim().ToUpper() == commonObject.CommentID.Trim().ToUpper())
                            {
                                // Get the record
                                comLsts.Add(GetRecordData());
                            }
                            else
                            {
                                canAdd = false;
                            }
                            break;
                        default: // User entered an invalid keyNumber.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    }
                }

                // Determine which type of next we should perform.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(Primary);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return comLsts;
        }

        /// <summary>
        ///     Initiates a next seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GetNext(ref ComLst commonObject, short keyNumber = Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Initiates a previous seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GetPrevious(ref ComLst commonObject, short keyNumber = Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Initiates a direct seek to the bookmarked record
        /// </summary>
        /// <param name="commonObject">Returns: The bookmarked ComLst object</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus GoToBookMark(ref ComLst commonObject)
        {
            // The bookmark and its key are held by the file, not by commonObject, so the object's
            // incoming contents play no part in the read.
            if (_datFile.BookmarkIsSet)
            {
                // The stored key number goes with the bookmark so the direct read restores
                // positioning on the same key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                // Without a bookmark no read is made and commonObject is left as passed in, unlike
                // a failed GetDirect, which clears it.
                _btrStatus = BtrStatus.PositionError;
            }
            return _btrStatus;
        }

        /// <summary>
        ///     Initiates a step-first seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <example>
        ///     using (ComLstDALC comLstDALC = new ComLstDALC())
        ///     using (ComLst comLst = new ComLst())
        ///     {
        ///     comLst.CommentListID = mEmailLog.CommentListID;
        ///     comLst.CommentID = string.Empty;
        ///     comLst.Text = mEmailLog.EmailLogComment;
        ///     btrStatus = comLstDALC.StepFirst(ref comLst);
        ///     comments.Add(comLst.Text);
        ///     while (true)
        ///     {
        ///     btrStatus = comLstDALC.StepNext(ref comLst);
        ///     if (btrStatus == BtrStatus.EndOfFile)
        ///     break;
        ///     if (comLst.CommentListID.CompareTo(mEmailLog.CommentListID) != 0)
        ///     break;
        ///     comments.Add(comLst.Text);
        ///     }
        ///     }
        /// </example>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus StepFirst(ref ComLst commonObject)
        {
            // Step operations take no key number, so the helper's default of 0 goes unused.
            // Btrieve steps through records in physical order, not key order, so callers must
            // check CommentListID themselves, as the examples do.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        ///     Initiates a step-last seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <example>
        ///     using (ComLstDALC comLstDALC = new ComLstDALC())
        ///     using (ComLst comLst = new ComLst())
        ///     {
        ///     // Get last comment based on the comment list id
        ///     comLst.CommentListID = allCommentsCommonObject.CommentListID;
        ///     comLst.CommentID = string.Empty;
        ///     comLst.Text = string.Empty;
        ///     btrStatus = comLstDALC.StepLast(ref comLst);
        ///     for (; btrStatus == BtrStatus.Ok;
        ///     (btrStatus == BtrStatus.EndOfFile
        ///     ? BtrStatus.EndOfFile
        ///     : btrStatus = comLstDALC.StepPrevious(ref comLst)))
        ///     {
        ///     if (comLst.CommentListID.CompareTo(allCommentsCommonObject.CommentListID) != 0)
        ///     break;
        ///     lstAllComments.Items.Add(comLst.CommentID + " - " + comLst.Text);
        ///     }
        ///     }
        /// </example>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus StepLast(ref ComLst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        ///     Initiates a step-next seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <example>
        ///     using (ComLstDALC comLstDALC = new ComLstDALC())
        ///     using (ComLst comLst = new ComLst())
        ///     {
        ///     comLst.CommentListID = mEmailLog.CommentListID;
        ///     comLst.CommentID = string.Empty;
        ///     comLst.Text = mEmailLog.EmailLogComment;
        ///     btrStatus = comLstDALC.StepFirst(ref comLst);
        ///     comments.Add(comLst.Text);
        ///     while (true)
        ///     {
        ///     btrStatus = comLstDALC.StepNext(ref comLst);
        ///     if (btrStatus == BtrStatus.EndOfFile)
        ///     break;
        ///     if (comLst.CommentListID.CompareTo(mEmailLog.CommentListID) != 0)
        ///     break;
        ///     comments.Add(comLst.Text);
        ///     }
        ///     }
        /// </example>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus StepNext(ref ComLst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        ///     Initiates a step-previous seek
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <example>
        ///     using (ComLstDALC comLstDALC = new ComLstDALC())
        ///     using (ComLst comLst = new ComLst())
        ///     {
        ///     comLst.CommentListID = allCommentsCommonObject.CommentListID;
        ///     comLst.CommentID = string.Empty;
        ///     comLst.Text = string.Empty;
        ///     btrStatus = comLstDALC.StepLast(ref comLst);
        ///     for (; btrStatus == BtrStatus.Ok;
        ///     (btrStatus == BtrStatus.EndOfFile
        ///     ? BtrStatus.EndOfFile
        ///     : btrStatus = comLstDALC.StepPrevious(ref comLst)))
        ///     {
        ///     if (comLst.CommentListID.CompareTo(allCommentsCommonObject.CommentListID) != 0)
        ///     break;
        ///     lstAllComments.Items.Add(comLst.CommentID + " - " + comLst.Text);
        ///     }
        ///     }
        /// </example>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus StepPrevious(ref ComLst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        ///     Retrieves the complete record data as an object.
        /// </summary>
        /// <returns>Template data object loaded from the current record.</returns>
        private ComLst GetRecordData()
        {
            var newCommonObject = new ComLst();
            // Get the row
            newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return newCommonObject;
        }

        /// <summary>
        ///     Combines the repetitive steps of performing a comlst "get".
        /// </summary>
        /// <param name="operation">Btrieve Operation to perform.</param>
        /// <param name="commonObject">Returns a populated ComLst.</param>
        /// <param name="keyNumber">The appropriate key identifier when it is required by the operation.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ComLst commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded into the file record first because the seek calls take
            // only a key number. The key value they search for comes from this buffer.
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

            // A failed operation clears the caller's object, so the search key is gone after
            // not-found or end of file. Keep a copy if the key is needed again.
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

        /// <summary>
        ///     Deletes the supplied object provided that Exists<> returns True
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>True or False</returns>
        public bool Delete(ComLst commonObject, short keyNumber = Primary)
        {
            // DeleteLast is reached only after a successful equal seek on keyNumber. A missing
            // record returns false with the seek status in _btrStatus, and the seek overwrites or
            // clears commonObject either way.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                // The delete status stays in _btrStatus for callers that need the reason behind
                // false.
                return false;
            }
            return false;
        }

        /// <summary>
        ///     Inserts a new ComLst record.
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus Insert(ref ComLst commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On failure the object keeps the values it was passed; only a successful insert
            // copies the file record back into it.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///     Tests for existence of the supplied object, and then either updates or inserts the object based on the results.
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>True or False: REM: Use DAL.BtrStatus to test for specific error condition</returns>
        public bool InsertOrUpdate(ComLst commonObject, short keyNumber = Primary)
        {
            // Create a copy so an exists does not cause the loss of the new keys.
            var tempCommonObject = new ComLst {tRecBuffer = commonObject.tRecBuffer};

            // Exists reads into commonObject. It loads the stored record on success and clears it
            // through tClearRec on failure, so after this method the caller's object holds the
            // record as it was before the write, or is cleared. Update runs only right after a
            // successful equal seek on keyNumber.
            if (Exists(ref commonObject, keyNumber))
            {
                // The write uses the copy, so the caller's values are saved even though Exists
                // replaced the object's contents.
                return (Update(ref tempCommonObject) == BtrStatus.Ok);
            }
            return (Insert(ref tempCommonObject) == BtrStatus.Ok);
        }

        /// <summary>
        ///     Intelligently attempts three operations to acquire a record's lock.
        ///     First, it attempts to update a record
        ///     Secondly, if the update fails with a KeyNotFoundException, SaveAndLockSingle will insert the record
        ///     Lastly, if the record could not be inserted because the record was key locked by another user,
        ///     the method will throw a RecordLockedException.
        ///     NOTE:  MULTIRecordLock fails if using TRANSACTIONS
        /// </summary>
        /// <remarks>
        ///     This is the recommended way to attempt to save and lock in a multi-user application, because the attempt is the
        ///     most likely to be successfull the first time.
        /// </remarks>
        /// <param name="commonObject">Populated ComLst object.</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus SaveAndLockMulti(ComLst commonObject, short keyNumber = Primary)
        {
            // Both lock variants pass a lock type to Save, so a lock is taken only when Save ends
            // up inserting.
            return Save(commonObject, keyNumber, BtrOpCode.MultiKeyUpdateLock);
        }

        /// <summary>
        ///     Intelligently attempts three operations to acquire a record's lock.
        ///     First, it attempts to update a record
        ///     Secondly, if the update fails with a KeyNotFoundException, SaveAndLockSingle will insert the record
        ///     Lastly, if the record could not be inserted because the record was key locked by another user,
        ///     the method will throw a RecordLockedException.
        /// </summary>
        /// <remarks>
        ///     This is the secondary recommendation for use in a multi-user application.
        /// </remarks>
        /// <param name="commonObject">Populated ComLst object.</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus SaveAndLockSingle(ComLst commonObject, short keyNumber = Primary)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleKeyUpdateLock);
        }

        /// <summary>
        ///     Updates a ComLst record.
        /// </summary>
        /// <param name="commonObject">Populated ComLst data object</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        public BtrStatus Update(ref ComLst commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            // As with Insert, the object is refreshed from the file record only when the update
            // succeeds.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///     Combines the repetitive steps of incorporates updates and inserts into a single method.
        /// </summary>
        /// <param name="commonObject">Populated data object.</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>See <see cref="BtrStatus" />.</returns>
        private BtrStatus Save(ComLst commonObject, short keyNumber = Primary, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None is the no-lock default. Any lock type other than the two update
            // locks is rejected before the record buffer is loaded.
            if ((int)lockType != -1 &&
                (int)lockType != (int)BtrOpCode.SingleKeyUpdateLock &&
                (int)lockType != (int)BtrOpCode.MultiKeyUpdateLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save does not look the record up itself. It updates when the status left by the
            // previous call on this instance is Ok, and inserts otherwise. A Get or Exists for the
            // same record must come immediately before it, or the choice rests on the status of an
            // unrelated operation.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Only a fresh insert is followed by a lock; the update branch returns without
                    // locking. After a lock, _btrStatus and the returned value hold the lock's
                    // status, not the insert's.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleKeyUpdateLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiKeyUpdateLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Performs a MultiKeyUpdateLock on the current record.
        /// </summary>
        /// <remarks>
        ///     Monster method should only be called by Save method.  Multi Key lock will exclude other
        ///     users from utilizing the record.
        /// </remarks>
        /// <param name="commonObject">Populated ComLst object.</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>
        ///     True - Record locked<par></par>
        ///     False - Record failed to acquire lock.
        /// </returns>
        public bool LockMultiRecord(ref ComLst commonObject, short keyNumber)
        {
            // The caller's buffer is loaded first so the lock applies with the key values it
            // holds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the get operations, which
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user is reported by exception; any other lock failure comes
            // back as false with the status in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        ///     IF ACQUIRING A LOCK FOR EDITING RECORDS, IT IS RECOMMENDED TO USE THIS METHOD VIA THE SaveAndLockSingle METHOD IN
        ///     ORDER TO REDUCE CONTENTION FOR THE LOCK.
        ///     TECHNICALLY SPEAKING:  methods that intelligently acquire locks do so by
        ///     UPDATING THEN INSERTING WHEN KEYNOTFOUND and LOCKING THE RECORD AFTER INSERTING.
        ///     Performs a SingleKeyUpdateLock on the current record.  <para />
        ///     The preferred method prior to calling single line lock is to perform a GetEqual with the primary(0) keyNumber, then
        ///     call Lock methods.
        /// </summary>
        /// <param name="commonObject">Populated ComLst object.</param>
        /// <param name="keyNumber">See _BtrieveFile.KeyNumber description for most common scenarios.</param>
        /// <returns>
        ///     True - Record locked<par></par>
        ///     False - Record failed to acquire lock.
        /// </returns>
        public bool LockSingleRecord(ref ComLst commonObject, short keyNumber)
        {
            // Same loading rule as LockMultiRecord; the record should be positioned by a prior
            // GetEqual on key 0, as the summary advises.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi-key lock: a held record throws, other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion
    }
}
