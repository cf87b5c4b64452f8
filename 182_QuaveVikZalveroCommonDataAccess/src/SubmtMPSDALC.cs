#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for SubmtMPS records in one Btrieve file. Every operation leaves its result in
    /// _btrStatus, and Save reads that field to choose between update and insert, so call order
    /// matters.
    /// </summary>
    public class SubmtMPSDALC : _BaseDALC
    {
        #region Constructors

        public SubmtMPSDALC()
        {
        }

        /// <summary>
        ///     Opens the specified *.DAT file type.
        /// </summary>
        /// <param name="datFileName">The btrieve .DAT file name to open.</param>
        /// <param name="userId">User ID used for Timestamp</param>
        /// <param name="enableTimestamp">Flag to Enable/Disable time stamp on Insert or Update operation </param>
        /// <param name="accessMode">
        ///     <para>[Optional] One of the BtrieveFileOpenModes values.</para>
        ///     <para>Default value: BtrieveFileOpenModes.Normal</para>
        /// </param>
        /// <param name="cacheTimeout">[Optional] A value of -1 indicates to use this class' default timeout interval.</param>
        public SubmtMPSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                                 int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor calls this class's OpenFile rather than the base one, so the open
            // status lands in _btrStatus before the switch below reads it.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success makes construction fail. A caller never gets an
            // instance whose file did not open.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception type so callers can tell it apart from
                    // other open failures, which all become IOException with the status in the
                    // message.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Opens the specified btrieve file type.
        /// </summary>
        /// <param name="datFileName">The btrieve .DAT file name to open.</param>
        /// <param name="accessMode">[Optional] One of the BtrieveFileOpenModes values. Use 'normal' if not specified.</param>
        /// <param name="cacheTimeout">[Optional] A value of -1 indicates to use this class' default timeout interval.</param>
        /// <param name="enableTimestamp">
        ///     [Optional] Flag Which Determines Whether a TimeStamp Update Should be Made Across the TimeStamp
        ///     Fields
        /// </param>
        /// <param name="userId">[Optional] User ID used for Timestamp </param>
        /// <param name="systemId">[Optional] System ID</param>
        /// <returns>The result of the btrieve 'open' operation for the specified file type.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                       bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The open result stays in _btrStatus. A Save called straight after a successful open
            // therefore takes the update path, not the insert path.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                       73, 81, 85, -1, 92, 100, 104, -1);

            return _btrStatus;
        }

        /// <summary>
        ///     Determines whether a record matching the specified key exists.
        /// </summary>        
        public bool Exists(ref SubmtMPS commonObject, short keyNumber = 0)
        {            
            // This is a full GetEqual, so it has side effects. On a hit the caller's buffer is
            // overwritten with the stored record and the file is positioned on it. On a miss the
            // buffer is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Attempts to find a record by an exact match on the specified key.
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number to use when finding the current record. Use primary key by default.</param>
        /// <returns>&gt;-- True if the record exists in the file --&lt;</returns>        
        public bool Get(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            // Any non-Success status counts as "not found", including errors other than a missing
            // key.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }        

        /// <summary>
        ///     Gets the record by looking for an exact match in the specified key.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number on which to search.</param>
        /// <returns>&gt;-- The result of the btrieve 'get equal' operation --&lt;</returns>
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     The record buffer is updated to contain the data found from the operation.
        ///     If no record is found, the record buffer is cleared.
        /// </remarks>
        public BtrStatus GetEqual(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            // On a miss the caller's buffer is cleared, so the search values must be filled in
            // again before retrying.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the first record in the DAT file according to the specified key.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number on which to search.</param>
        /// <returns>&gt;-- The result of the btrieve 'get first' operation in the btrieve .DAT file --&lt;</returns>
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     The record buffer is updated to contain the data found from the operation.
        ///     If no record is found, the record buffer is cleared.
        /// </remarks>
        public BtrStatus GetFirst(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets a record that is greater than the current record's key.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number on which to search.</param>
        /// <returns>&gt;-- The result of the btrieve 'get greater' operation --&lt;</returns>
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     The record buffer is updated to contain the data found from the operation.
        ///     If no record is found, the record buffer is cleared.
        /// </remarks>
        public BtrStatus GetGreater(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets a record that is greater or equal to the current record and according to the specified key.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number on which to search.</param>
        /// <returns>&gt;-- The result of the btrieve 'greator or equal' operation --&lt;</returns>
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     The record buffer is updated to contain the data found from the operation.
        ///     If no record is found, the record buffer is cleared.
        /// </remarks>
        public BtrStatus GetGreaterOrEqual(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }        

        /// <summary>
        ///     Gets the last record in the file according to the specified key.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number on which to search.</param>
        /// <returns>&gt;-- the result of the btrieve 'go last' operation --&lt;</returns>       
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     The record buffer is updated to contain the data found from the operation.
        ///     If no record is found, the record buffer is cleared.
        /// </remarks>
        public BtrStatus GetLast(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the record prior to the current record according to the specified key.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number on which to search.</param>
        /// <returns>&gt;-- The result of the btrieve get Less operation in the btrieve .DAT file --&lt;</returns>
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     The record buffer is updated to contain the data found from the operation.
        ///     If no record is found, the record buffer is cleared.
        /// </remarks>
        public BtrStatus GetLess(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Attempts to find the record less than or equal to the current record with the index specified.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number on which to search.</param>
        /// <returns>&gt;-- The result of the btrieve 'get less or equal' operation --&lt;</returns>
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     The record buffer is updated to contain the data found from the operation.
        ///     If no record is found, the record buffer is cleared.
        /// </remarks>
        public BtrStatus GetLessOrEqual(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets all of the records in the file according to the specified key.
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">Zero-based key number on which to search, -1 for all.</param>
        /// <returns>&gt;-- List(SubmtMPS) containing the result --&lt;</returns>
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     If no record is found, the record buffer is cleared.
        ///     If the record does not exist, an empty list is returned.
        /// </remarks>
        /// <exception cref="ArgumentOutOfRangeException">keyNumber must be greater than or equal to -1</exception>
        public List<SubmtMPS> GetList(SubmtMPS commonObject, short keyNumber)
        {
            // -1 means a full walk in key 0 order. Values below it are rejected here. Values above
            // 9 are only rejected inside the loop, once a record has been read.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            // The result is an empty list, never null, when nothing matches or the start position
            // fails.
            var retList = new List<SubmtMPS>();
            // This flag ends the walk at the first record that fails the filter. The walk does not
            // skip that record and keep going.
            bool added = true;

            //if we're using a sequence just go!
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else if (commonObject == null)
                throw new ArgumentNullException("commonObject");
            else
            {
                //use key to get first
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The walk starts at the first record whose key is greater than or equal to the
                // caller's buffer. Records before that position are never examined.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The walk also ends on the first non-Success read, such as end of file, without
            // reporting that status. Read _btrStatus to tell end of file from an error.
            while (_btrStatus == BtrStatus.Success && added)
            {
                // This wraps the current file record only so its fields can be compared with the
                // filter. The list receives separate objects built by GetRecordData.
                using (var theObject = new SubmtMPS
                {
                    tRecBuffer = _datFile.Record.ValueRaw
                })
                {
                    // Every keyed case compares fields after Trim and ToUpper. For example, "ab "
                    // in a record matches "AB" in the filter.
                    switch (keyNumber)
                    {
                        // The full walk applies no filter, and commonObject may be null here
                        // because the null check runs only for keyed walks.
                        case -1:
                            retList.Add(GetRecordData());
                            break;

                        case 0:
                            // Key 0 lists the run of records whose SubmissionId equals the
                            // filter's.
                            if (theObject.SubmissionId.Trim().ToUpper() == commonObject.SubmissionId.Trim().ToUpper())
                            {
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;

                        case 1:
                            // Key 1 uses SubmissionType as the leading match. TransactionStatus is
                            // an optional extra filter.
                            if (theObject.SubmissionType.Trim().ToUpper() == commonObject.SubmissionType.Trim().ToUpper())
                            {
                                // An empty or blank filter field acts as a wildcard. A non-empty
                                // one that differs ends the whole walk, so later records that
                                // would match are not returned.
                                if (theObject.TransactionStatus.Trim().ToUpper() != commonObject.TransactionStatus.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.TransactionStatus.Trim()))
                                {
                                    added = false;
                                    // This break leaves the switch, not the while loop. GetNext
                                    // still runs once more before the loop sees added = false.
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;

                        case 2:
                            // Key 2 uses SubmissionDate as the leading match, with SubmissionTime
                            // optional.
                            if (theObject.SubmissionDate.Trim().ToUpper() == commonObject.SubmissionDate.Trim().ToUpper())
                            {
                                if (theObject.SubmissionTime.Trim().ToUpper() != commonObject.SubmissionTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SubmissionTime.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;                                      

                        case 3:
                            // Key 3 uses CreatedDate as the leading match, with CreatedTime
                            // optional.
                            if (theObject.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
                            {
                                if (theObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;

                        case 4:
                            // Key 4 uses Casenumber as the leading match. CaseType,
                            // SubmissionType, SubmissionSubType and TransactionType are each
                            // optional. Each is checked in order, and the first non-empty mismatch
                            // ends the walk.
                            if (theObject.Casenumber.Trim().ToUpper() == commonObject.Casenumber.Trim().ToUpper())
                            {
                                if (theObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.SubmissionType.Trim().ToUpper() != commonObject.SubmissionType.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SubmissionType.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.SubmissionSubType.Trim().ToUpper() != commonObject.SubmissionSubType.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SubmissionSubType.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.TransactionType.Trim().ToUpper() != commonObject.TransactionType.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.TransactionType.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;

                        case 5:
                            // Key 5 uses Troop as the leading match. Barracks, SubmissionType and
                            // TransactionStatus are optional filters, and any non-empty mismatch
                            // ends the walk.
                            if (theObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (theObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.SubmissionType.Trim().ToUpper() != commonObject.SubmissionType.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SubmissionType.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.TransactionStatus.Trim().ToUpper() != commonObject.TransactionStatus.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.TransactionStatus.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;

                        case 6:
                            // Key 6 uses Troop as the leading match, with Barracks, CreatedDate
                            // and CreatedTime as optional filters.
                            if (theObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (theObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;

                        case 7:
                            // Key 7 lists the run of records whose StateTransactionID equals the
                            // filter's.
                            if (theObject.StateTransactionID.Trim().ToUpper() == commonObject.StateTransactionID.Trim().ToUpper())
                            {
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;

                        case 8:
                            // Key 8 uses ModifiedDate as the leading match, with ModifiedTime
                            // optional.
                            if (theObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (theObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;

                        case 9:
                            // Key 9 uses SubmissionType as the leading match. TransactionStatus,
                            // SubmissionSubType, ClosedState, ModifiedDate and ModifiedTime are
                            // optional, and the first non-empty mismatch ends the walk.
                            if (theObject.SubmissionType.Trim().ToUpper() == commonObject.SubmissionType.Trim().ToUpper())
                            {
                                if (theObject.TransactionStatus.Trim().ToUpper() != commonObject.TransactionStatus.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.TransactionStatus.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.SubmissionSubType.Trim().ToUpper() != commonObject.SubmissionSubType.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SubmissionSubType.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.ClosedState.Trim().ToUpper() != commonObject.ClosedState.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ClosedState.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                if (theObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    added = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;

                        default:
                            // This is reached only after the start position succeeded. If the file
                            // has no record at or after the start, an unsupported key number
                            // returns an empty list without throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                //go to next RECORD
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            // After this, the file is positioned past the last returned record, and _btrStatus
            // holds the status of the final read.
            return retList;
        }

        /// <summary>
        ///     Gets the record after the current record according to the specified key.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number on which to search.</param>
        /// <returns>&gt;-- The result of the btrieve 'get Next' operation --&lt;</returns>
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     The record buffer is updated to contain the data found from the operation.
        ///     If no record is found, the record buffer is cleared.
        /// </remarks>
        public BtrStatus GetNext(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the record prior to the current record according to the specified key.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">[Optional] Zero-based key number on which to search.</param>
        /// <returns>&gt;-- The result of the btrieve 'get Previous' operation --&lt;</returns>
        /// <remarks>
        ///     The BtrieveFile's index changes to the keyNumber specified (if currently different).
        ///     The record buffer is updated to contain the data found from the operation.
        ///     If no record is found, the record buffer is cleared.
        /// </remarks>
        public BtrStatus GetPrevious(ref SubmtMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the record defined by the bookmark and key.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <returns>&gt;-- The result of the btrieve 'Get By Bookmark' operation --&lt;</returns>             
        public BtrStatus GoToBookMark(ref SubmtMPS commonObject)
        {
            // Without a stored bookmark nothing is read, and the caller's buffer is left as it
            // was.
            if (_datFile.BookmarkIsSet)
            {
                // This re-reads by the stored position and the key that was active when the
                // bookmark was taken, so the position on that key is restored.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            // InvalidPosition stands for "no bookmark". It is also stored in _btrStatus, which a
            // following Save would treat as "insert".
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        ///     Steps to the first record in the file.
        ///     this function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <returns>&gt;-- The result of the btrieve 'Step First' operation --&lt;</returns>        
        public BtrStatus StepFirst(ref SubmtMPS commonObject)
        {
            // Step operations move in physical order and ignore key numbers. The default key
            // passed to the helper is unused for them.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        ///     Steps to the last record in the file.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <returns>The result of the btrieve 'Step Last' operation</returns>        
        public BtrStatus StepLast(ref SubmtMPS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        ///     Steps to the record after the current record.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <returns>&gt;-- The result of the btrieve 'Step Next' operation --&lt;</returns>         
        public BtrStatus StepNext(ref SubmtMPS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        ///     Steps to the record previous to the current record.
        ///     This function is Unlocked
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <returns>&gt;-- The result of the btrieve 'Step Previous' operation --&lt;</returns>         
        public BtrStatus StepPrevious(ref SubmtMPS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        ///     private method which builds a new object.
        /// </summary>
        private SubmtMPS GetRecordData()
        {
            // This copies the file's current record buffer into a new object, so list entries hold
            // separate buffers from the file's.
            var retObject = new SubmtMPS();
            retObject.tRecBuffer = _datFile.Record.ValueRaw;
            return retObject;
        }

        /// <summary>
        ///     Private method which executes the given Btrieve GET operation.
        /// </summary>
        /// <param name="commonObject">The object reference to the current record buffer.</param>
        /// <param name="keyNumber">Key number on which to search (use primary by default).</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SubmtMPS commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded into the file buffer first, so key-based reads start
            // from the caller's values.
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

            // On success the caller receives the record just read.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the caller's buffer is cleared, including its search values.
                // Callers must not reuse it as a key afterwards without refilling it.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion

        #region Data Access Methods

        #region Single Record Operations

        /// <summary>
        ///     (Overloaded) Deletes the current record in the .DAT file.
        /// </summary>		
        /// <returns>True if the operation executed successfully, or false otherwise.</returns>        
        public bool Delete(SubmtMPS commonObject, short keyNumber = 0)
        {
            // The lookup must come first. It positions the file on the matching record before
            // DeleteLast runs, and a miss returns false without deleting.
            if (Exists(ref commonObject, keyNumber))
            {
                // The caller's object now holds the record as it was read, not the values passed
                // in, because the lookup overwrote them.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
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
        ///       Inserts a new record into the .DAT file
        /// </summary>        
        /// <returns>The result of the btrieve 'Insert' operation in the btrieve .DAT file</returns>
        public BtrStatus Insert(ref SubmtMPS commonObject)
        {
            // The file works on its own buffer, so the caller's data is copied in before
            // inserting.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // Copying back on success gives the caller the buffer as the file layer left it
                // after the insert. On failure the caller's buffer is unchanged.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///    Inserts new record if it does not exist or updates it if it does.  
        ///    Requires Timestamp so that this can be attribute in updated record. 
        /// </summary>
        /// <param name="keyNumber">[Optional] Key to search if record exists</param>
        /// <returns>&gt;--true on success, otherwise false --&lt;</returns>
        public bool InsertOrUpdate(SubmtMPS commonObject, short keyNumber = 0)
        {
            // The caller's data is copied aside first. The Exists lookup below overwrites or
            // clears commonObject, and the write must use the original values.
            var refObj = new SubmtMPS();
            refObj.tRecBuffer = commonObject.tRecBuffer;

            // A hit leaves the file positioned on the existing record, which the update then
            // rewrites. A miss inserts instead. Any lookup error other than "not found" also leads
            // to an insert.
            if (Exists(ref commonObject, keyNumber))
                return Update(ref refObj) == BtrStatus.Success;
            return Insert(ref refObj) == BtrStatus.Success;
        }        

        /// <summary>
        ///     (Overloaded) This method is used to update a record.  
        ///     The current record lock will be used, if one doesn't exist the record will be locked with MULTI lock, if no record exits then "SaveAndLockMulti" will be used
        /// </summary>        
        public BtrStatus SaveAndLockMulti(SubmtMPS commonObject, short keyNumber = 0)
        {
            // Save chooses update or insert from the status of the previous operation. Run a
            // GetEqual or lock with the same key first so that status reflects whether the record
            // exists.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndMultiLock);
        }

        /// <summary>
        ///     (Overloaded) This method is used to update a record.  
        ///     The current record lock will be used, if one doesn't exist the record will be locked with SINGLE lock, if no record exits then "SaveAndLockSingle" will be used
        /// </summary>        
        public BtrStatus SaveAndLockSingle(SubmtMPS commonObject, short keyNumber = 0)
        {
            // This behaves like SaveAndLockMulti but takes a single-record lock after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndSingleLock);
        }

        /// <summary>
        ///     Updates the current record in the .DAT file with the given record buffer.
        /// </summary>
        /// <returns>&gt;-- The result of the btrieve 'Update' operation in the btrieve .DAT file --&lt;</returns>
        public BtrStatus Update(ref SubmtMPS commonObject)
        {
            // Update rewrites the record the file is currently positioned on. A successful read or
            // lock of that record must come before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // On success the caller gets the buffer as the file layer left it. On failure the
                // caller's buffer is unchanged.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///     Performs a conditional UpdateRecord or InsertRecord operation based on whether the record exists in the file.
        ///     Determines Whether a TimeStamp Update Should be Made Across the TimeStamp
        /// </summary>
        /// <param name="keyNumber">[Optional] Zero-based key checking when hitting the file if a record exists</param>
        /// <param name="lockType">[Optional] Lock type if record being operated on currently exists</param>
        /// <returns>&gt;-- The result of the btrieve 'Save' operation in the btrieve .DAT file --&lt;</returns>
        /// <remarks>
        ///     A stub class must be specified so that this class knows when to perform an Update or an Insert.
        ///     This is usually used when locking and editing a record that already exists in the file.
        ///     If a 'save' is attempted without lock, the operation will be forced.    
        ///     If a MULTI lock using 'getequal' occurred and the record does not exist, record will be saved and a MULTI lock obtained
        ///     If a SINGLE lock using 'getequal' occurred and the record does not exist, record will be saved and a SINGLE lock obtained
        ///     Currently the DAL does support locking an existing record.
        /// </remarks>        
        /// <exception cref="ArgumentOutOfRangeException">"lockType" : Allowable value is Single or Multi</exception>        
        private BtrStatus Save(SubmtMPS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NOT_SET)
        {
            #region Validate Parameters

            // Only NOT_SET, single lock and multi lock are accepted. Any other opcode is rejected
            // before the file is touched.
            if (lockType != BtrOpCode.NOT_SET && lockType != BtrOpCode.GetEqualAndSingleLock && lockType != BtrOpCode.GetEqualAndMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            #endregion

            // copy the updated data to the file's buffer, so it can be updated or inserted.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No lookup is done here. The choice rests on whatever operation last set _btrStatus.
            // Success means update and anything else means insert.
            if (_btrStatus == BtrStatus.Success) // do update
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // The insert path runs for every earlier failure, not only "not found". For
                // example, after a read error it attempts an insert.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A successful insert is followed by a lock using keyNumber. The lock's status
                    // replaces the insert's status as the return value. If the lock throws, the
                    // inserted record stays in the file.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualAndSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualAndMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            // On the update path no lock is taken, and an existing lock is not released here.
            return _btrStatus;
        }

        #endregion

        #region Record Lock/Unlock Methods

        /// <summary>
        ///     Locks the record found using the key given.
        ///     Multi Record Lock will YIELD to another process.
        ///     A subsequent "update" will work because this same process made the lock.
        /// </summary>
        /// <returns>&gt;--True if lock was acquired; otherwise false --&lt;</returns>
        public bool LockMultiRecord(ref SubmtMPS commonObject, short keyNumber)
        {
            // The caller's buffer supplies the key values used to find the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This passes a multi-record lock request for the record found by the given key to the
            // file layer.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back before the lock check, so the caller's object reflects the
            // file buffer even when the exception below is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held elsewhere becomes an exception rather than a false return. False is
            // returned only for other non-Success statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        ///     Locks the record found using the key given.
        ///     Single Record lock will not YIELD to another process.
        ///     A subsequent "update" will work because this same process made the lock.
        /// </summary>
        /// <returns>&gt;--True if lock was acquired; otherwise false --&lt;</returns>
        public bool LockSingleRecord(ref SubmtMPS commonObject, short keyNumber)
        {
            // The caller's buffer supplies the key values used to find the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This passes a single-record lock request for the record found by the given key to
            // the file layer.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As in the multi lock, a lock held elsewhere raises RecordLockedException after the
            // buffer has been copied back.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        #endregion


        #endregion // Data Access Methods
    }
}
