using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;
namespace QuaveVik.Zalvero.Common.DataAccess {
/// <summary>
/// Every operation stores its result in _btrStatus. Later calls read it, and Save in particular
/// depends on whatever status the previous operation left behind.
/// </summary>
public class InvolvedDALC : _BaseDALC {
    private enum IndexKeys : short { KeyAll = -1, Key01_NoDuplicates_IncidentNum_ExposureNum_Seq }
    #region Constructors & Destructors

    /// <summary>
    /// Default constructor for one-off purposes.
    /// </summary>
    public InvolvedDALC() {
    }

    /// <summary>
    /// 64 bit managed application method to open the files as ACCELERATED
    /// The Timestamp file uses the Windows User ID, the User ID MUST be a string value.
    /// </summary>
    public InvolvedDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
        BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
        OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

        // OpenFile leaves its status in _btrStatus. Only Success returns normally. A missing file
        // raises FileNotFoundException, and every other status raises an IOException that names
        // it.
        switch (_btrStatus) {
            case BtrStatus.Success:
                // success was sent so don't throw jibberish.
                break;

            case BtrStatus.FileNotFound: {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }

            default: {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
        }
    }
    #endregion
    #region Open/ReOpen

    /// <summary>
    /// 64 bit managed application method to open the files as ACCELERATED
    /// The Timestamp file uses the Windows User ID, the User ID MUST be a string value.
    /// </summary>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
        bool enableTimestamp = true, string userId = " ",
        string systemId = " ") {

        _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId,
            systemId, -1, -1, -1, -1, -1, -1, -1, -1);

        return _btrStatus;
    }
    #endregion
    #region GetSpecific

    /// <summary>
    /// Gets a record based upon the key specified in the 'keyNumber' parameter.
    ///     This method does not advance or retract record pointers and does not affect billability.
    ///     This method is considered a direct access method and does not require a cursor.
    /// </summary>
    public Boolean Exists(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        // Exists is the same call as Get, so it also overwrites or clears commonObject. It is not
        // a read-only check.
        return Get(ref commonObject, keyNumber);
    }
    
    ///<summary>
    /// Gets a record based upon the key specified in the 'keyNumber' parameter.
    ///     This method does not advance or retract record pointers and does not affect billability.
    ///     This method is considered a direct access method and does not require a cursor.
    /// </summary>
    public Boolean Get(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        // Any status other than Success, including not found, gives false, and commonObject is
        // cleared in that case.
        return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
    }
    #endregion
    #region Get

    /// <summary>
    /// Gets a record based upon the key specified in the 'keyNumber' parameter.  If no record was located, the current record is cleared.
    ///     This method is considered a direct access method, and does not require a cursor.
    /// </summary>
    public BtrStatus GetEqual(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        // On a miss the caller's object is cleared, so check the status before reading any field
        // from it.
        return ExecuteBtrieveGetOperation(BtrOpCode.OpGetRecordWithBias, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets a record based upon the corresponding key specified in the 'keyNumber' parameter, and sets record access to the first record in the file.
    ///     This method is considered a cursor movement method, and counts towards billability.
    /// </summary>
    public BtrStatus GetFirst(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpGetFirstRecord, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets a record based upon the corresponding key specified in the 'keyNumber' parameter, and sets record access to the first record in the file where the record's key is greater in value than the specified 'commonObject'.
    ///     This method is considered a cursor movement method, and counts towards billability.
    /// </summary>
    public BtrStatus GetGreater(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpGetGreaterThan, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets a record based upon the corresponding key specified in the 'keyNumber' parameter, and sets record access to the first record in the file where the record's key is equal to or greater in value than the specified 'commonObject'.
    ///     This method is considered a cursor movement method, and counts towards billability.
    /// </summary>
    public BtrStatus GetGreaterOrEqual(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpGetGreaterThanOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets a record based upon the corresponding key specified in the 'keyNumber' parameter, and sets record access to the last record in the file.
    ///     This method is considered a cursor movement method, and counts towards billability.
    /// </summary>
    public BtrStatus GetLast(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpGetLastRecord, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets a record based upon the corresponding key specified in the 'keyNumber' parameter, and sets record access to the first record in the file where the record's key is encountered before the specified value of 'commonObject'.
    ///     This method is considered a cursor movement method, and counts towards billability.
    /// </summary>
    public BtrStatus GetLess(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpGetLessThan, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets a record based upon the corresponding key specified in the 'keyNumber' parameter, and sets record access to the first record in the file where the record's key is equal to or encountered before the specified value of 'commonObject'.
    ///     This method is considered a cursor movement method, and counts towards billability.
    /// </summary>
    public BtrStatus GetLessOrEqual(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpGetLessThanOrEqual, ref commonObject, keyNumber);
    }
    #endregion
    #region GetList

    /// <summary>
    /// Gets a list of records based on the following criteria:
    ///     * IncidentNum(If provided in the 'commonObject' parameter, filters based upon the provided Incident #.)
    ///     * ExposureNum(If provided in the 'commonObject' parameter, filters based upon the provided Exposure #.)
    ///     * Seq(If provided in the 'commonObject' parameter, filters based upon the provided Seq.)
    ///     * If the 'keyNumber' parameter indicates a keyNumber of -1, then all records will be evaluated.
    /// </summary>
    public List<Involved> GetList(Involved commonObject, Int16 keyNumber) {
        // Keys below KeyAll are rejected here. Other keys besides KeyAll and Key01 are rejected
        // only inside the loop, so such a key that finds no starting record returns an empty list
        // instead of throwing.
        if (keyNumber < (Int16)IndexKeys.KeyAll) {
            throw new ArgumentOutOfRangeException("keyNumber");
        }

        List<Involved> commonObjects = new List<Involved>();
        Boolean recordMatch = true;

        if (keyNumber == (Int16)IndexKeys.KeyAll) {
            // KeyAll walks key 0 from its first record and keeps every record without filtering.
            _btrStatus = _datFile.GetFirst(0);
        } else {
            // Every key except KeyAll needs a filter object. With KeyAll it is never read and may
            // be null.
            if (commonObject == null) {
                throw new ArgumentNullException("commonObject");
            }

            String sBuf = commonObject.tRecBuffer;
            _datFile.Record.ValueRaw = sBuf;
            // The caller's buffer supplies the starting key, so the scan begins at the first
            // record whose key is equal to or greater than it.
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
        }

        while (_btrStatus == BtrStatus.Success) {
            using (Involved genericObject = new Involved()) {
                genericObject.tRecBuffer = _datFile.Record.ValueRaw;

                switch (keyNumber) {
                    case (Int16)IndexKeys.KeyAll: {
                            commonObjects.Add(GetRecordData());
                            break;
                        }

                    case (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq: {
                            // IncidentNum must always match. ExposureNum and Seq act as wildcards
                            // when they are blank after trimming. Both sides are trimmed and
                            // upper-cased, so a filter value of "ab1 " matches a stored "AB1".
                            if (genericObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()) {
                                recordMatch = false;
                            } else if (genericObject.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ExposureNum.Trim())) {
                                recordMatch = false;
                            } else if (genericObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim())) {
                                recordMatch = false;
                            } else {
                                commonObjects.Add(GetRecordData());
                            }
                            break;
                        }

                    default: {
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                }

                if (keyNumber == (Int16)IndexKeys.KeyAll) {
                    _btrStatus = _datFile.GetNext(0);
                } else {
                    // The scan continues on the key it started with, so records come back in that
                    // key's order.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // recordMatch is tested only after the next read, so one extra record is fetched
                // before the loop ends. The first record that fails the match stops the scan, so
                // only a contiguous run of matches in key order is returned.
                if ((_btrStatus != BtrStatus.Success) || (!recordMatch)) {
                    break;
                }
            }
        }
        return commonObjects;
    }
    #endregion
    #region GetNavigation

    /// <summary>
    /// Gets the next record based upon the corresponding key specified in the 'keyNumber' parameter.
    ///     If no record was located, the current record is cleared.
    /// </summary>
    public BtrStatus GetNext(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpGetNextRecord, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the previous record based upon the corresponding key specified in the 'keyNumber' parameter.
    ///     If no record was located, the current record is cleared.
    /// </summary>
    public BtrStatus GetPrevious(ref Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpGetPreviousRecord, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns to the most recent bookmarked position and retrieves the record. Sets the current record pointer.
    ///     If the bookmark was not set, then Status 43(Invalid position) is returned.
    /// </summary>
    public BtrStatus GoToBookMark(ref Involved commonObject) {
        if (_datFile.BookmarkIsSet) {
            // The bookmarked position is read back with the key that was recorded alongside the
            // bookmark.
            _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

            if (_btrStatus == BtrStatus.Success) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        // When no bookmark is set, the file is not touched and commonObject keeps its contents.
        // The failure path above clears it instead.
        _btrStatus = BtrStatus.InvalidPosition;
        return _btrStatus;
    }

    /// <summary>
    /// Navigates to the first record in physical order.
    /// </summary>
    public BtrStatus StepFirst(ref Involved commonObject) {
        // The step methods pass Key01 only to fill the parameter. Physical-order steps use no key,
        // so their order is unrelated to any index.
        return ExecuteBtrieveGetOperation(BtrOpCode.OpStepFirstRecord, ref commonObject, (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq);
    }

    /// <summary>
    /// Navigates to the last record in physical order.
    /// </summary>
    public BtrStatus StepLast(ref Involved commonObject) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpStepLastRecord, ref commonObject, (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq);
    }

    /// <summary>
    /// Navigates to the next record in physical order.
    /// </summary>
    public BtrStatus StepNext(ref Involved commonObject) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpStepNextRecord, ref commonObject, (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq);
    }

    /// <summary>
    /// Navigates to the previous record in physical order.
    /// </summary>
    public BtrStatus StepPrevious(ref Involved commonObject) {
        return ExecuteBtrieveGetOperation(BtrOpCode.OpStepPreviousRecord, ref commonObject, (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq);
    }
    #endregion
    #region Helpers

    private Involved GetRecordData() {
        Involved commonObjectToAdd = new Involved();
        commonObjectToAdd.tRecBuffer = _datFile.Record.ValueRaw;
        return commonObjectToAdd;
    }
    #endregion 
    #region ExecuteBtrieveGetOperation()

    /// <summary>
    /// Centralized Gets to reduce the chances that valid current records are written to disk as invalid.
    /// </summary>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Involved commonObject,
        Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {

        // The caller's buffer is loaded first because the keyed gets take their search value from
        // the current record. The step operations ignore keyNumber.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;

        switch (operation) {
            case BtrOpCode.OpGetRecordWithBias:
                _btrStatus = _datFile.GetEqual(keyNumber);
                break;
            case BtrOpCode.OpGetFirstRecord:
                _btrStatus = _datFile.GetFirst(keyNumber);
                break;
            case BtrOpCode.OpGetGreaterThan:
                _btrStatus = _datFile.GetGreater(keyNumber);
                break;
            case BtrOpCode.OpGetGreaterThanOrEqual:
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                break;
            case BtrOpCode.OpGetLastRecord:
                _btrStatus = _datFile.GetLast(keyNumber);
                break;
            case BtrOpCode.OpGetLessThan:
                _btrStatus = _datFile.GetLess(keyNumber);
                break;
            case BtrOpCode.OpGetLessThanOrEqual:
                _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                break;
            case BtrOpCode.OpGetNextRecord:
                _btrStatus = _datFile.GetNext(keyNumber);
                break;
            case BtrOpCode.OpGetPreviousRecord:
                _btrStatus = _datFile.GetPrevious(keyNumber);
                break;
            case BtrOpCode.OpStepFirstRecord:
                _btrStatus = _datFile.StepFirst();
                break;
            case BtrOpCode.OpStepLastRecord:
                _btrStatus = _datFile.StepLast();
                break;
            case BtrOpCode.OpStepNextRecord:
                _btrStatus = _datFile.StepNext();
                break;
            case BtrOpCode.OpStepPreviousRecord:
                _btrStatus = _datFile.StepPrevious();
                break;
        }

        // Any failure clears the caller's object, so data from an earlier record is never left
        // behind for a later Update or Save to write back.
        if (_btrStatus == BtrStatus.Success) {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        } else {
            commonObject.tClearRec();
        }
        return _btrStatus;
    }
    #endregion
    #region Delete

    /// <summary>
    /// Deletes the record located with the key specified in the 'keyNumber' parameter.
    /// </summary>
    public Boolean Delete(Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        // Exists leaves the cursor on the matched record, and the delete follows with no other
        // read in between. It also refreshes the caller's object from the file on a hit and clears
        // it on a miss.
        if (Exists(ref commonObject, keyNumber)) {
            //Can't back up or we risk allowing another process to
            //beat our users to the record.
            _btrStatus = DeleteLast();
            return _btrStatus == BtrStatus.Success;
        }
        return false;
    }
    #endregion
    #region Insert

    /// <summary>
    /// Insert a new record into this file.
    /// </summary>
    public BtrStatus Insert(ref Involved commonObject) {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.InsertRecord();

        // The buffer is copied back only on success, so a failed insert leaves the caller's values
        // in place for another attempt.
        if (_btrStatus == BtrStatus.Success) {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        return _btrStatus;
    }
    #endregion
    #region Insert / Update

    /// <summary>
    /// If the record does not exist, it inserts a new record, otherwise it updates the existing record.
    /// NOTE: This method DOES NOT lock the record!
    /// </summary>
    public Boolean InsertOrUpdate(Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        Involved dummyObject = new Involved();
        // A hit in Exists overwrites commonObject with the stored record, and a miss clears it.
        // The caller's buffer is therefore copied first, and that copy is what gets written.
        dummyObject.tRecBuffer = commonObject.tRecBuffer;
        if (Exists(ref commonObject, keyNumber)) {
            return Update(ref dummyObject) == BtrStatus.Success;
        } else {
            return Insert(ref dummyObject) == BtrStatus.Success;
        }
    }
    #endregion
    #region Save
    /// <summary>
    /// Originally created as a work-around for the question of "Insert or Update", this method determines if a record exists
    /// to be updated, and then inserts a new one if needed w/out the need to perform another data transfer and re-initialize
    /// the lock.  One important thing to note is that if you call this method and BtrOpCode.LockSingle or BtrOpCode.LockMulti
    /// the new resulting record will also be locked.  When you call this method the LockedRecord Flag will also be set.  
    /// </summary>
    public BtrStatus SaveAndLockMulti(Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
    }

    /// <summary>
    /// Originally created as a work-around for the question of "Insert or Update", this method determines if a record exists
    /// to be updated, and then inserts a new one if needed w/out the need to perform another data transfer and re-initialize
    /// the lock.  One important thing to note is that if you call this method and BtrOpCode.LockSingle or BtrOpCode.LockMulti
    /// the new resulting record will also be locked.  When you call this method the LockedRecord Flag will also be set.  
    /// </summary>
    public BtrStatus SaveAndLockSingle(Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq) {
        return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
    }
    #endregion
    #region Update

    /// <summary>
    /// Can be used to update a record, Only if the record was gotten with GetSpecfiic or GetGreaterThanEqual or GetLessThanEqual
    /// </summary>
    public BtrStatus Update(ref Involved commonObject) {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        // No current-record check happens here. The update acts on whichever record the last get
        // positioned, so a get by key must come right before this call.
        _btrStatus = _datFile.UpdateRecord((Int16)IndexKeys.KeyAll);

        // As with Insert, a failed update leaves the caller's buffer untouched.
        if (_btrStatus == BtrStatus.Success) {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        return _btrStatus;
    }
    #endregion
    #region Save() Helper

    private BtrStatus Save(Involved commonObject, Int16 keyNumber = (Int16)IndexKeys.Key01_NoDuplicates_IncidentNum_ExposureNum_Seq,
        BtrOpCode lockType = BtrOpCode.Unknown) {
        
        // Unknown is accepted and means saving without a lock. The public wrappers always pass
        // LockMulti or LockSingle.
        if (lockType != BtrOpCode.Unknown && lockType != BtrOpCode.LockMulti && lockType != BtrOpCode.LockSingle) {
            throw new ArgumentOutOfRangeException("lockType");
        }

        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        // This is where Save picks update or insert, and it does no lookup of its own. It goes by
        // the status of the last operation on this instance. Call Get or Exists for the same key
        // right before saving, so that Success means the record is positioned and will be
        // overwritten.
        if (_btrStatus == BtrStatus.Success) {
            _btrStatus = _datFile.UpdateRecord((Int16)IndexKeys.KeyAll);
        } else {
            _btrStatus = _datFile.InsertRecord();
            // Only a newly inserted record gets locked here, and the update branch issues no lock
            // call. If the lock throws RecordLockedException, the insert has already been written.
            if (_btrStatus == BtrStatus.Success) {
                switch (lockType) {
                    case BtrOpCode.LockSingle: {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }

                    case BtrOpCode.LockMulti: {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                }
            }
        }
        return _btrStatus;
    }
    #endregion
    #region LockMultiRecord

    ///<summary>
    /// * LockMultiRecord
    /// This method will call the DDI Server Component and Lock the current record.  If an invalid position was encountered, you must issue a GetSpecific or
    /// GetFirst to get the record before using this. This method will not wait for a locked record, if the record is locked, it will raise an exception.
    /// Below is a typical usage example of this method;
    /// 
    /// 1) Call BillRecordDALC.Get...  
    /// 2) Check that the call was successful
    /// 4) Call BillRecordDALC.LockMulti...
    /// 5) Catch and RecordLockedException with a message box asking if the wish to retry or cancel. default value could return retry, waiting until the lock is released.
    /// 6) Do your stuff.
    /// 7) Call BillRecordDALC.Update...
    /// 
    /// </summary>
    public Boolean LockMultiRecord(ref Involved commonObject, Int16 keyNumber) {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockMultiRecord(keyNumber);
        // The buffer is copied back before the outcome is checked, so the caller's object is
        // replaced even when the lock fails.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

        // A record held by someone else raises RecordLockedException. Any other failure just
        // returns false.
        if (RecordWasLocked){
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.","","",0);
        }
        
        return _btrStatus == BtrStatus.Success ? true : false;
    }
    #endregion
    #region LockSingleRecord

    ///<summary>
    /// * LockSingleRecord
    /// This method will call the DDI Server Component and Lock the current record.  If an invalid position was encountered, you must issue a GetSpecific or
    /// GetFirst to get the record before using this. This method will not wait for a locked record, if the record is locked, it will raise an exception.
    /// Below is a typical usage example of this method;
    /// 
    /// 1) Call BillRecordDALC.Get...  
    /// 2) Check that the call was successful
    /// 4) Call BillRecordDALC.LockSingle...
    /// 5) Catch and RecordLockedException with a message box asking if the wish to retry or cancel. default value could return retry, waiting until the lock is released.
    /// 6) Do your stuff.
    /// 7) Call BillRecordDALC.Update...
    /// 
    /// </summary>
    public Boolean LockSingleRecord(ref Involved commonObject, Int16 keyNumber) {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockSingleRecord(keyNumber);
        // Behaves like LockMultiRecord: the buffer is copied back before the outcome is checked.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

        // A held record raises RecordLockedException, and any other failure returns false.
        if (RecordWasLocked){
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.","","",0);
        }
        
        return _btrStatus == BtrStatus.Success ? true : false;
    }
    #endregion
}
}
