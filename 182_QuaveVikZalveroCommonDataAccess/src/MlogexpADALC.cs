using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for MlogexpA records in a keyed record file. Every operation stores its result
    /// in _btrStatus, and Save reads that value back, so the order of calls on one instance
    /// matters.
    /// </summary>
    public class MlogexpADALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MlogexpADALC"/> class.
        /// </summary>
        public MlogexpADALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MlogexpADALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system id.</param>
        public MlogexpADALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName: datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);

            // The constructor never leaves an instance behind on a failed open. A missing file
            // raises FileNotFoundException, and any other non-OK status raises IOException with
            // that status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.StatusOk:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException(message: "Could not find DAT file.", fileName: datFileName);
                default:
                    throw new IOException(message: "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept as well as returned, because the constructor checks _btrStatus
            // after opening.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Executes the btrieve stat operation to see if the record exists.
        ///                             NOTE: This method is only to check for the existence of a value
        ///                             the data should be discarded or null returned.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool Exists(ref MlogexpA commonObject, short keyNumber = 0)
        {
            // Despite the summary, this is a full GetEqual, not a stat. The passed object is
            // overwritten with the found record, or cleared when no record matches.
            return Get(commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Executes the btrieve GetEqual operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool Get(ref MlogexpA commonObject, short keyNumber = 0)
        {
            // Any status other than StatusOk, including a plain miss, counts as not found.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOk;
        }

        /// <summary>
        /// Executes the btrieve GetEqual operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref MlogexpA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Executes the btrieve GetFirst operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref MlogexpA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetFirst, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Executes the btrieve GetGreater operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref MlogexpA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreater, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Executes the btrieve GetGreaterOrEqual operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref MlogexpA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreaterOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Executes the btrieve GetLast operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref MlogexpA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLast, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Executes the btrieve GetLess operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref MlogexpA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLess, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Executes the btrieve GetLessOrEqual operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref MlogexpA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLessOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Retrieves the list of records based on the search conditions provided.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public List<MlogexpA> GetList(MlogexpA commonObject, short keyNumber)
        {
            // -1 means list every record without filtering, and only in that case may commonObject
            // be null. Values below -1 are rejected here. Values above 4 are rejected only once a
            // first record is read, so on an empty result they return an empty list without
            // throwing.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var records = new List<MlogexpA>();
            var allConditionsAreTrue = true;

            // With -1 the scan starts at the first record from GetFirst and walks with GetNext,
            // keeping every record.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search starts at the first record whose key is greater than or equal to the
                // one in the caller's buffer. The field checks below then decide how far the scan
                // runs.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // A blank search field matches anything, so the keyed scan keeps taking records while
            // MsgServerID matches and every non-blank search field matches, trimmed and compared
            // case-insensitively. The first record that fails ends the whole scan rather than
            // being skipped, so later matching records are never returned. For example, searching
            // MsgServerID "a1 " with a blank MsgLogDate returns the run of consecutive "A1"
            // records on that key, whatever their dates.
            while (_btrStatus == BtrStatus.StatusOk && allConditionsAreTrue)
            {
                using (var cmpCommonObject = new MlogexpA())
                {
                    cmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            { MlogexpA tmpCommonObject = GetRecordData();

                                records.Add(tmpCommonObject);

                            }
                            break;
                        case 0:
                            // Keys 0 to 3 all require MsgServerID to match, along with MsgLogDate,
                            // MsgLogTime, Instance and Seq. They differ only in the extra field
                            // checked: key 1 checks PersonnelID, key 2 DeviceIDFrom, and key 3
                            // MessageType.
                            if (cmpCommonObject.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (cmpCommonObject.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    // This break leaves only the switch, not the while loop. The
                                    // loop ends at its next test because allConditionsAreTrue is
                                    // now false, after one more GetNext has run.
                                    break;
                                }

                                if (cmpCommonObject.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                { MlogexpA tmpCommonObject = GetRecordData();

                                    records.Add(tmpCommonObject);

                                }
                            }
                            else
                            {
                                // A different MsgServerID means the scan has left the requested
                                // server's records on this key, so it stops.
                                allConditionsAreTrue = false;
                            }
                            break;
                        case 1:
                            if (cmpCommonObject.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (cmpCommonObject.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PersonnelID.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                { MlogexpA tmpCommonObject = GetRecordData();

                                    records.Add(tmpCommonObject);

                                }
                            }
                            else
                            {
                                allConditionsAreTrue = false;
                            }
                            break;
                        case 2:
                            if (cmpCommonObject.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (cmpCommonObject.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.DeviceIDFrom.Trim().ToUpper() != commonObject.DeviceIDFrom.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeviceIDFrom.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                { MlogexpA tmpCommonObject = GetRecordData();

                                    records.Add(tmpCommonObject);

                                }
                            }
                            else
                            {
                                allConditionsAreTrue = false;
                            }
                            break;
                        case 3:
                            if (cmpCommonObject.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
                            {
                                if (cmpCommonObject.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.MessageType.Trim().ToUpper() != commonObject.MessageType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MessageType.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                if (cmpCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    allConditionsAreTrue = false;
                                    break;
                                }

                                { MlogexpA tmpCommonObject = GetRecordData();

                                    records.Add(tmpCommonObject);

                                }
                            }
                            else
                            {
                                allConditionsAreTrue = false;
                            }
                            break;
                        // Key 4 matches on AutoIncID alone, with no MsgServerID prefix. The scan
                        // continues only while AutoIncID keeps matching.
                        case 4:
                            if (cmpCommonObject.AutoIncID.Trim().ToUpper() == commonObject.AutoIncID.Trim().ToUpper())
                            {
                                { MlogexpA tmpCommonObject = GetRecordData();

                                    records.Add(tmpCommonObject);

                                }
                                break;
                            }
                            else
                            {
                                allConditionsAreTrue = false;
                                break;
                            }
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                } // using

                // Each step follows the same key that started the scan, so results come back in
                // that key's order.
                _btrStatus = keyNumber == -1 ? _datFile.GetNext() : _datFile.GetNext(keyNumber);
            } // while

            return records;
        }

        /// <summary>
        /// Executes the btrieve GetNext operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref MlogexpA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetNext, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Executes the btrieve GetPrevious operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref MlogexpA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetPrevious, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Move to the record pointed to by the current bookmark if the bookmark is set.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns 0 if a bookmark has been set, or MiscErrors.PositionNotSet if it has not. Also returns any errors from the database operation itself</returns>
        public BtrStatus GoToBookMark(ref MlogexpA commonObject)
        {
            // With no bookmark set, PositionNotSet is returned and commonObject is not touched. A
            // failed direct read clears it instead.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.StatusOk)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.PositionNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Executes the btrieve StepFirst operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref MlogexpA commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepFirst, commonObject: ref commonObject);
        }

        /// <summary>
        /// Executes the btrieve StepLast operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref MlogexpA commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepLast, commonObject: ref commonObject);
        }

        /// <summary>
        /// Executes the btrieve StepNext operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref MlogexpA commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepNext, commonObject: ref commonObject);
        }

        /// <summary>
        /// Executes the btrieve StepPrevious operation to set the common object the found record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref MlogexpA commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepPrevious, commonObject: ref commonObject);
        }

        private MlogexpA GetRecordData()
        {
            var commonObject = new MlogexpA();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MlogexpA commonObject, short keyNumber = 0)
        {
            // The caller's buffer is copied in first because the keyed Get operations search with
            // the key values it holds. The Step operations ignore keyNumber.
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


            // On any failure the caller's object is cleared, so the search values it carried are
            // lost after a miss.
            if (_btrStatus == BtrStatus.StatusOk)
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
        /// Deletes the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool Delete(MlogexpA commonObject, short keyNumber = 0)
        {
            // The lookup must succeed before anything is deleted. On a miss, false is returned and
            // nothing is removed. Either way, the caller's object now holds the found record or
            // has been cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.StatusOk;
            }

            return false;
        }

        /// <summary>
        /// Executes the btrieve insert operation.
        ///                             Creates a new record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        /// Returns the Btrieve transaction's status code
        /// </returns>
        public BtrStatus Insert(ref MlogexpA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so the caller sees the record as it
            // stands after the write. On failure the caller's object is left as it was.
            if (_btrStatus == BtrStatus.StatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Update the data in the commonObject if the record is found and successfully updated, otherwise insert the record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>boolean</returns>
        public bool InsertOrUpdate(MlogexpA commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record, or clears it on a miss. The
            // copy keeps the caller's data so that this data, and not the stored version, is what
            // gets written. The lookup also positions the file on the matched record before
            // Update.
            var tmpCommonObject = new MlogexpA();
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // Update and Insert work on the copy, so their write-back reaches tmpCommonObject and
            // not the caller's object.
            return Exists(ref commonObject, keyNumber) ? Update(ref tmpCommonObject) == BtrStatus.StatusOk : Insert(ref tmpCommonObject) == BtrStatus.StatusOk;
        }

        /// <summary>
        /// Inserts or updates the record. The record is locked with multiClient and the read lock option.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(MlogexpA commonObject, short keyNumber = 0)
        {
            // Delegates to Save with the multiple read lock, which is applied only if Save ends up
            // inserting.
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.Lock_Read_Multiple);
        }

        /// <summary>
        /// Inserts or updates the record. The record is locked with singleClient and the read lock option.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(MlogexpA commonObject, short keyNumber = 0)
        {
            // Delegates to Save with the single read lock, which is applied only if Save ends up
            // inserting.
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.Lock_Read_Single);
        }

        /// <summary>
        /// Executes the btrieve update operation on the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Update(ref MlogexpA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            // The buffer is copied back only on success, so the caller sees the record as it
            // stands after the write. On failure the caller's object is left as it was.
            if (_btrStatus == BtrStatus.StatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Only the default lock type and the single or multiple read locks are accepted. Anything
        /// else throws before the file is touched.
        /// </summary>
        private BtrStatus Save(MlogexpA commonObject, short keyNumber = 0, BtrOpCode lockType = BtrConstants.DefaultLockType)
        {
            if (lockType != BtrConstants.DefaultLockType && lockType != BtrOpCode.Lock_Read_Single && lockType != BtrOpCode.Lock_Read_Multiple)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by whatever operation last ran on
            // this instance, not from a lookup done here. Only a successful operation just before
            // the save makes it an update.
            if (_btrStatus == BtrStatus.StatusOk)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // Only a newly inserted record is locked. An update returns the update status with
                // no lock taken. When a lock is taken, its status replaces the insert status as
                // the return value, and a lock conflict throws RecordLockedException.
                if (_btrStatus == BtrStatus.StatusOk)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Lock_Read_Single:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Lock_Read_Multiple:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the multi record for update. This will set the lastBtrError to .RecordLocked with a reason BtrStatus of QuaveVik.Zalvero.Common.Enumerations.BtrStatus.RecordLocked or QuaveVik.Zalvero.Common.Enumerations.BtrStatus.FileLocked
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool LockMultiRecord(ref MlogexpA commonObject, short keyNumber)
        {
            // The record buffer is copied back whatever the status, so after a failed lock the
            // object holds whatever the file's record buffer contains.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException instead of being returned as
            // false. False means some other non-OK status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.StatusOk;
        }

        /// <summary>
        /// Locks the single record for update. This will set the lastBtrError to .RecordLocked with a reason BtrStatus of QuaveVik.Zalvero.Common.Enumerations.BtrStatus.RecordLocked or QuaveVik.Zalvero.Common.Enumerations.BtrStatus.FileLocked
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool LockSingleRecord(ref MlogexpA commonObject, short keyNumber)
        {
            // The record buffer is copied back whatever the status, so after a failed lock the
            // object holds whatever the file's record buffer contains.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException instead of being returned as
            // false. False means some other non-OK status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.StatusOk;
        }
    }
}
