/*
 * Wraps a Btrieve-style data file of ReguImgs records behind typed get, step, list, write and lock
 * calls, all going through the inherited _datFile handle and the shared _btrStatus field. Most
 * operations copy the caller's tRecBuffer into _datFile.Record.ValueRaw, run one engine call,
 * store its status in _btrStatus, and then copy the record buffer back into the caller's object or
 * clear it. File position and _btrStatus persist between calls on the same instance, so order
 * matters: reads such as Get or Exists set up later Update, Delete, Save and GetNext calls.
 * GetList builds a filtered list by scanning forward from a key position until the first record
 * that no longer matches.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;



namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each method reads or overwrites the inherited _btrStatus and the file cursor, so the result
    /// of a call can depend on the call made just before it on the same instance.
    /// </summary>
    public class ReguImgsDALC : _BaseDALC
    {
        /// <summary>
        /// All is -1 and tells GetList to return every record in key 0 order without filtering;
        /// RegBook_RefNum_Seq is 0 and ModifiedDate_ModifiedTime is 1, and these values are passed
        /// to _datFile as key numbers.
        /// </summary>
        private static class ReguImgsDefs { internal enum Keys : short { All = -1, RegBook_RefNum_Seq, ModifiedDate_ModifiedTime } }
        /// <summary>
        /// Opens no file, unlike the overload below, which calls OpenFile.
        /// </summary>
        public ReguImgsDALC() { }

        public ReguImgsDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Read_Only_autoclose,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // Arguments are passed in OpenFile's own order, which differs from this constructor's
            // parameter order: accessMode and cacheTimeout come before enableTimestamp there.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing file becomes FileNotFoundException and any other non-Ok status becomes
            // IOException carrying the status name, so a constructed instance always starts with
            // an Ok open status.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.File_Not_Found:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Read_Only_autoclose,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The eight numeric arguments are constants for this record type; callers of this
            // overload cannot change them.
            _btrStatus = OpenFile(datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                643,
                651,
                655,
                -1,
                662,
                670,
                674,
                -1);
            return _btrStatus;
        }

        ///<summary>Gets by simple comparison of objects</summary>
        public bool Exists(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            // Behaves exactly like Get: true only for an Ok exact match, and as a side effect it
            // repositions the file and overwrites commonObject with the stored record, or clears
            // it on a miss.
            return Get(ref commonObject, keyNumber);
        }

        ///<summary>Self explanatory</summary>
        public bool Get(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            // Every non-Ok status, whether not-found or an error, collapses into false; GetEqual
            // returns the status itself when the reason matters.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GetEqual(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            // The search value comes from the key fields of commonObject, which
            // ExecuteBtrieveGetOperation loads into the record buffer before the call.
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GetFirst(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GetGreater(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber);
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GetGreaterOrEqual(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GT_or_EQ, ref commonObject, keyNumber);
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GetLast(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GetLess(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber);
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GetLessOrEqual(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_LT_or_EQ, ref commonObject, keyNumber);
        }

        ///<summary>Gets a list from Greater Or Equal, tracking equality</summary>
        public List<ReguImgs> GetList(ReguImgs commonObject, short keyNumber)
        {
            #region -- Input Validation, throws to top level --
            // Only -1 and upward pass here; a value above the last defined key passes this check
            // and is rejected later by the switch.
            if (keyNumber < (short)ReguImgsDefs.Keys.All)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            #endregion

            // lObjectEqual latches to false at the first non-matching record and is never reset.
            List<ReguImgs> lCommonObjectList = new List<ReguImgs>();
            bool lObjectEqual = true;
            // With All, commonObject is not read at all and may be null; the scan starts at the
            // first record in key 0 order.
            if (keyNumber == (short)ReguImgsDefs.Keys.All)
            {
                _btrStatus = _datFile.GetFirst((short)ReguImgsDefs.Keys.RegBook_RefNum_Seq);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter object's buffer supplies the seek value, so the scan begins at the
                // first record whose key is not below it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.Ok)
            {
                // lCommonObject only decodes the current buffer for comparison and is disposed
                // each pass; the list receives separate objects built by GetRecordData.
                using (ReguImgs lCommonObject = new ReguImgs())
                {
                    lCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case (short)ReguImgsDefs.Keys.All:
                            lCommonObjectList.Add(GetRecordData());
                            break;
                        case (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq:
                            // Both sides are trimmed and upper-cased, so "ab " matches "AB", and a
                            // blank RefNum or Seq in the filter acts as a wildcard. Example:
                            // filter RegBook "B1" with blank RefNum and Seq collects every record
                            // with RegBook "B1" from the seek position and stops at the first
                            // record with another RegBook.
                            if (lCommonObject.RegBook.Trim().ToUpper() == commonObject.RegBook.Trim().ToUpper())
                            {
                                // RefNum is tested before Seq, so Seq is compared only when RefNum
                                // matches or is blank in the filter.
                                if (lCommonObject.RefNum.Trim().ToUpper() != commonObject.RefNum.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.RefNum.Trim()))
                                {
                                    lObjectEqual = false;
                                }
                                else if (lCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    lObjectEqual = false;
                                }
                                else
                                {
                                    lCommonObjectList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                // A different RegBook ends the scan; this record is not added.
                                lObjectEqual = false;
                            }
                            break;
                        case (short)ReguImgsDefs.Keys.ModifiedDate_ModifiedTime:
                            // Same pattern on key 1: ModifiedDate must match after trimming and
                            // upper-casing, and a blank ModifiedTime in the filter accepts any
                            // time.
                            if (lCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (lCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    lObjectEqual = false;
                                }
                                else
                                {
                                    lCommonObjectList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                lObjectEqual = false;
                            }
                            break;
                        default:
                            // Reached only once a record has been found, so an undefined key above
                            // 1 whose seek fails returns an empty list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The cursor advances before the stop test, so one extra GetNext runs after a
                // mismatch.
                if (keyNumber == (short)ReguImgsDefs.Keys.All)
                {
                    _btrStatus = _datFile.GetNext((short)ReguImgsDefs.Keys.RegBook_RefNum_Seq);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // Stops when the next read succeeded after a mismatch; if that read failed, the
                // while condition ends the loop instead, so no record after a mismatch is ever
                // examined.
                if ((_btrStatus == BtrStatus.Ok) && (lObjectEqual == false))
                {
                    break;
                }
            }
            // Empty when the first seek fails or the first record found does not match.
            return lCommonObjectList;
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GetNext(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            // Continues along keyNumber from whatever position the last get on this instance left.
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GetPrevious(
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }

        ///<summary>Self explanatory</summary>
        public BtrStatus GoToBookMark(ref ReguImgs commonObject)
        {
            // Bookmark state lives in _datFile; without one the status becomes
            // Position_Not_Available and commonObject is left untouched.
            if (_datFile.BookmarkIsSet == true)
            {
                // Reads by the saved position, using the key number stored alongside the bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed read clears commonObject, the same as the other get methods.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.Position_Not_Available;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key, so ExecuteBtrieveGetOperation is called with its default
        /// key number, which the step branches ignore.
        /// </summary>
        public BtrStatus StepFirst(ref ReguImgs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref ReguImgs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref ReguImgs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref ReguImgs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the current record buffer, so each list entry is a separate
        /// object unaffected by the using block in GetList.
        /// </summary>
        private ReguImgs GetRecordData()
        {
            ReguImgs lCommonObject = new ReguImgs();
            lCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return lCommonObject;
        }

        /// <summary>
        /// Shared body of every get and step wrapper: load the caller's buffer, run one engine
        /// call, then copy back or clear.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(
            BtrOpCode operation,
            ref ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            // Loading first is what lets key-based reads take their search value from the caller's
            // object.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.Get_GT_or_EQ:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.Get_LT_or_EQ:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Get_Previous:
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
            // On success the caller sees the fetched record; on failure tClearRec empties it, so a
            // failed read does not leave the previous values in the object.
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
        #region DEL, INS, UPD, SAVE Operations

        /// <summary>Deletes matching row from table</summary>
        public bool Delete(
            ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            // Exists positions the file on the matched record before DeleteLast runs, and also
            // overwrites or clears the caller's object; false covers both not-found and a failed
            // delete.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// On success the caller's object takes the buffer as it stands after the insert; on
        /// failure it keeps what it had.
        /// </summary>
        public BtrStatus Insert(
            ref ReguImgs commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>Performs an update if record exists; else, an insert</summary>
        public bool InsertOrUpdate(
            ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            // Takes the caller's buffer before Exists runs, because Exists overwrites or clears
            // commonObject; lCommonObject is what gets written.
            ReguImgs lCommonObject = new ReguImgs();
            lCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // Update acts on the record that the successful Exists just positioned the file
                // on.
                return (Update(ref lCommonObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref lCommonObject) == BtrStatus.Ok);
            }
        }

        ///<summary>Updates record if it exists; else, inserts. Then Locks</summary>
        public BtrStatus SaveAndLockMulti(
            ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            // Differs from SaveAndLockSingle only in the lock op code handed to Save.
            return Save(commonObject, keyNumber, BtrOpCode.Get_Direct_with_wait_lock);
        }

        ///<summary>Updates record if it exists; else, inserts. Then Locks</summary>
        public BtrStatus SaveAndLockSingle(
            ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Get_Direct_with_single_wait_lock);
        }

        /// <summary>
        /// Writes to the current record, so a get must have positioned the file on the intended
        /// record first; on failure the caller's object is left unchanged.
        /// </summary>
        public BtrStatus Update(
            ref ReguImgs commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        ///<summary>Updates record if it exists; else, inserts</summary>
        private BtrStatus Save(
            ReguImgs commonObject,
            short keyNumber = (short)ReguImgsDefs.Keys.RegBook_RefNum_Seq,
            BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two wait-lock op codes are accepted; anything else throws before
            // the file is touched.
            if (lockType != BtrOpCode.None
                && lockType != BtrOpCode.Get_Direct_with_single_wait_lock
                && lockType != BtrOpCode.Get_Direct_with_wait_lock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No lookup happens here: the status left by the previous call on this instance
            // decides between update and insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Locks are requested only after a successful insert, and since the lock methods
                // also set _btrStatus, the returned status is then the lock's status; a held
                // record raises RecordLockedException from here.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Get_Direct_with_single_wait_lock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Get_Direct_with_wait_lock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            // do nothing since no lockType specified
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion
        #region Record Locking

        public bool LockMultiRecord(
            ref ReguImgs commonObject,
            short keyNumber)
        {
            // The buffer is copied back into the caller's object even when locking fails, unlike
            // Insert and Update.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // RecordWasLocked comes from the base class; when it is set this throws instead of
            // returning false, so callers must handle RecordLockedException.
            if (RecordWasLocked == false)
            {
                return (_btrStatus == BtrStatus.Ok);
            }
            else
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
        }

        public bool LockSingleRecord(
            ref ReguImgs commonObject,
            short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same contract as LockMultiRecord, using the single-record lock call instead.
            if (RecordWasLocked == false)
            {
                return (_btrStatus == BtrStatus.Ok);
            }
            else
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
        }
        #endregion
    }

}
