using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
/// <summary>
///The Data Access Layer Component (DALC) for the IbrTsCtl.dat file.
/// </summary>
public class IbrTsCtlDALC : _BaseDALC
{
/// <summary>
/// Creates a new instance of the DALC object.
/// </summary>
public IbrTsCtlDALC()
{
}

/// <summary>
/// Creates a new instance of the DALC object and opens the specified .DAT file.
/// </summary>
/// <param name="datFileName">The .DAT file to be accessed.</param>
/// <param name="userId">The current UserId.</param>
/// <param name="enableTimestamp">Should timestamping be enabled when adding and updating.</param>
/// <param name="accessMode">Should the file be opened as NORMAL, READONLY or EXCLUSIVE.</param>
/// <param name="cacheTimeout">Specifies a limit to the number of days to cache a file open.
/// Defaults to -1 indicating no limit to the Cached timeout.
/// 0 = Close Cached file after operation.
/// 1-30 = Number of days since cached open to close the cached file.</param>
/// <param name="systemId">The current SystemId.</param>
public IbrTsCtlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
{
    // The constructor turns a failed open into an exception, so a constructed instance always has
    // its file open. A missing file gives FileNotFoundException; any other status gives
    // IOException with that status in the message.
    this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
    switch (_btrStatus)
    {
        case BtrStatus.Success:
            break;
        case BtrStatus.FileNotFound:
            throw new FileNotFoundException("Could not find DAT file.", datFileName);
        default:
            throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
    }
}
/// <summary>
/// Opens the specified .DAT file.
/// </summary>
/// <param name="datFileName">The .DAT file to be accessed.</param>
/// <param name="userId">The current UserId.</param>
/// <param name="enableTimestamp">Should timestamping be enabled when adding and updating.</param>
/// <param name="accessMode">Should the file be opened as NORMAL, READONLY or EXCLUSIVE.</param>
/// <param name="cacheTimeout">Specifies a limit to the number of days to cache a file open.
/// Defaults to -1 indicating no limit to the Cached timeout.
/// 0 = Close Cached file after operation.
/// 1-30 = Number of days since cached open to close the cached file.</param>
/// <param name="systemId">The current SystemId.</param>
public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
{
    // The status is also kept in _btrStatus, and later calls such as Save read it.
    _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
    return _btrStatus;
}
/// <summary>
/// Calls Get using the specified keyNumber to check if a record exists that matches the values in the specified Common.Object.
/// </summary>
/// <param name="commonObject">Common.Object to be used to check by.</param>
/// <param name="keyNumber">Indexed key number to use when checking.</param>
/// <remarks>This is a relatively quick method for checking for existance.</remarks>
public bool Exists(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    // This is exactly Get, so a miss clears commonObject and a hit replaces its buffer with the
    // stored record.
    return Get(ref commonObject, keyNumber);
}
/// <summary>
/// Calls GetEqual() and returns true if the Status = Success.
/// </summary>
/// <param name="commonObject">Common.Object to be used to check by.</param>
/// <param name="keyNumber">Indexed key number to use when checking.</param>
/// <remarks>
/// This is a convenience method to Call GetEqual() and return true if the 
/// status returned was BtrStatus.Success.
/// </remarks>
public bool Get(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    // Every status other than Success, including errors other than not-found, comes back as false;
    // _btrStatus holds the exact status.
    return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
}
/// <summary>
/// Gets the first record matching the specified key values in the specified key number.
/// </summary>
/// <param name="commonObject">Common.Object to be used to check by.</param>
/// <param name="keyNumber">Indexed key number to use when checking.</param>
public BtrStatus GetEqual(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
}
/// <summary>
/// Returns the first record by the keyNumber sort order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
/// <param name="keyNumber">Index key to sort by.</param>
public BtrStatus GetFirst(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
}
/// <summary>
/// Returns the first record greater than the search values based on the keyNumber sort order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
/// <param name="keyNumber">Index key to sort by.</param>
public BtrStatus GetGreater(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
}
/// <summary>
/// Returns the first record greater than or equal to the search values based on the keyNumber sort order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
/// <param name="keyNumber">Index key to sort by.</param>
public BtrStatus GetGreaterOrEqual(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
}
/// <summary>
/// Returns the last record by the keyNumber sort order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
/// <param name="keyNumber">Index key to sort by.</param>
public BtrStatus GetLast(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
}
/// <summary>
/// Returns the first record less than the search values based on the keyNumber sort order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
/// <param name="keyNumber">Index key to sort by.</param>
public BtrStatus GetLess(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
}
/// <summary>
/// Returns the first record less than or equal to the search values based on the keyNumber sort order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
/// <param name="keyNumber">Index key to sort by.</param>
public BtrStatus GetLessOrEqual(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
}
/// <summary>
/// Returns a list of records from the file based on the keyNumber and the matching values in Common.Objects.
/// </summary>
/// <remarks>
/// This method fills a List of Common.Objects based on the input keyNumber and the corresponding key elements in
/// all of the file records.  The nKeyNumber determines which index will be used.
/// A CommonObject must be provided and the corresponding key elements and any other designed elements to be
/// matched should be set.  All records that match the populated entries will be added to the Ibr.Common.Objects.List.
/// Use keyNumber -1 to return all records in the file.
/// </remarks>
public List<IbrTsCtl> GetList(IbrTsCtl commonObject, short keyNumber)
{
    // keyNumber -1 walks the whole file in its default order and does not need commonObject; any
    // other negative value is rejected here, and values above 3 are rejected only once a record
    // has been read.
    if (keyNumber < -1)
    {
        throw new ArgumentOutOfRangeException("keyNumber");
    }
    var list = new List<IbrTsCtl>();
    var recordIsAdded = true;

    //Find the first record.
    if (keyNumber == -1)
    {
        _btrStatus = _datFile.GetFirst();
    }
    else
    {
        // commonObject is needed only when searching by key, so a null object is accepted for
        // keyNumber -1.
        if (commonObject == null)
        {
            throw new ArgumentNullException("commonObject");
        }
        // The search key values must be in the record buffer before GetGreaterOrEqual, because the
        // engine reads them from there.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
    }

    // The loop ends on the first non-Success status, such as end of file, or on the first record
    // that does not match.
    while (_btrStatus == BtrStatus.Success && recordIsAdded)
    {
        using (var tempObject = new IbrTsCtl())
        {
            // tempObject holds the current record only so its fields can be compared with the
            // search values.
            tempObject.tRecBuffer = _datFile.Record.ValueRaw;
            switch (keyNumber)
            {
                case -1:
                    list.Add(GetRecordData());
                    break;
                // Key 0 matches on TransactionID alone. Because the scan follows key order, the
                // first different TransactionID means no later record can match, so the scan stops
                // there.
                case 0:
                        // Comparisons ignore surrounding spaces and letter case, so " ab1 "
                        // matches "AB1".
                        if (tempObject.TransactionID.Trim().ToUpper() == commonObject.TransactionID.Trim().ToUpper())
                        {
                            list.Add(GetRecordData());
                        }
                        else
                        {
                            recordIsAdded = false;
                        }
                    break;
                case 1:
                        // Key 1 needs OriNumber to match. CaseNumber, TransactionDate and
                        // TransactionTime are checked only when they are filled in on
                        // commonObject; a blank one matches anything.
                        if (tempObject.OriNumber.Trim().ToUpper() == commonObject.OriNumber.Trim().ToUpper())
                        {
                            if (tempObject.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper() &&
                                !string.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                            {
                                // A mismatch on a filled-in field ends the whole scan rather than
                                // skipping this record, so later records with the same OriNumber
                                // are not returned.
                                recordIsAdded = false;
                                break;
                            }
                            if (tempObject.TransactionDate.Trim().ToUpper() != commonObject.TransactionDate.Trim().ToUpper() &&
                                !string.IsNullOrEmpty(commonObject.TransactionDate.Trim()))
                            {
                                recordIsAdded = false;
                                break;
                            }
                            if (tempObject.TransactionTime.Trim().ToUpper() != commonObject.TransactionTime.Trim().ToUpper() &&
                                !string.IsNullOrEmpty(commonObject.TransactionTime.Trim()))
                            {
                                recordIsAdded = false;
                                break;
                            }
                            list.Add(GetRecordData());
                        }
                        else
                        {
                            recordIsAdded = false;
                        }
                    break;
                case 2:
                        // Key 2 matches on SubmissionID alone, with the same rule of stopping at
                        // the first record that differs.
                        if (tempObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                        {
                            list.Add(GetRecordData());
                        }
                        else
                        {
                            recordIsAdded = false;
                        }
                    break;
                case 3:
                        // Key 3 needs OriNumber to match and checks CaseNumber only when it is
                        // filled in; a mismatch ends the scan.
                        if (tempObject.OriNumber.Trim().ToUpper() == commonObject.OriNumber.Trim().ToUpper())
                        {
                            if (tempObject.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper() &&
                                !string.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                            {
                                recordIsAdded = false;
                                break;
                            }
                            list.Add(GetRecordData());
                        }
                        else
                        {
                            recordIsAdded = false;
                        }
                    break;
                default:
                    // This is reached only after the first read succeeds, so an unknown key on an
                    // empty range returns an empty list instead of throwing.
                    throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
            }
        }
        if (keyNumber == -1)
        {
            _btrStatus = _datFile.GetNext();
        }
        else
        {
            // Moving along the same key keeps matching records next to each other, which is what
            // allows the loop to stop at the first mismatch.
            _btrStatus = _datFile.GetNext(keyNumber);
        }
    }

    return list;
}
/// <summary>
/// Returns the next record after the current record in the database file.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
/// <param name="keyNumber">Index key to sort by.</param>
public BtrStatus GetNext(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
}
/// <summary>
/// Returns the previous record before the current record in the database file.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
/// <param name="keyNumber">Index key to sort by.</param>
public BtrStatus GetPrevious(ref IbrTsCtl commonObject, short keyNumber = 0)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
}
/// <summary>
/// Reads the record saved by the bookmark, using the key stored with it. With no bookmark set, it
/// returns DirectPositionBlock and leaves commonObject unchanged.
/// </summary>
public BtrStatus GoToBookMark(ref IbrTsCtl commonObject)
{
    if (_datFile.BookmarkIsSet)
    {
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        if (_btrStatus == BtrStatus.Success)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        else
        {
            commonObject.tClearRec();
        }
        // On a failed read the object is cleared, the same as for the other Get operations.
        return _btrStatus;
    }
    _btrStatus = BtrStatus.DirectPositionBlock;
    return _btrStatus;
}
/// <summary>
///Gets the very first record in the file based on the Physical Order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
public BtrStatus StepFirst(ref IbrTsCtl commonObject)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
}
/// <summary>
///Gets the last record in the file based on the Physical Order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
public BtrStatus StepLast(ref IbrTsCtl commonObject)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
}
/// <summary>
/// Gets the next record in the file based on the Physical Order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
public BtrStatus StepNext(ref IbrTsCtl commonObject)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
}
/// <summary>
/// Gets the previous record in the file based on the Physical Order.
/// </summary>
/// <param name="commonObject">Object to be filled.</param>
public BtrStatus StepPrevious(ref IbrTsCtl commonObject)
{
    return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
}
private IbrTsCtl GetRecordData()
{
    var newObject = new IbrTsCtl();
    newObject.tRecBuffer = _datFile.Record.ValueRaw;
    return newObject;
}
private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrTsCtl commonObject, short keyNumber = 0)
{
    // The caller's buffer is loaded first because the Get operations that search take their key
    // values from the record buffer.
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
        // Step operations follow physical order and ignore keyNumber.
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
    // On failure the object is cleared, so the caller never keeps search values that look like a
    // found record.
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
/// <summary>
/// Deletes the last record received via a Get(), GetLast(), GetEqual(), GetFirst(), GetGreater(), GetGreaterOrEqual(), GetLess(), GetLessOrEqual() or Find...() method.
/// </summary>
/// <param name="commonObject">Common.Object to locate and then delete.</param>
/// <param name="keyNumber">Indexed key number to use when deleting.</param>
/// <returns>True if delete was successful; false otherwise.</returns>
public bool Delete(IbrTsCtl commonObject, short keyNumber = 0)
{
    // Exists positions the file on the matching record, and DeleteLast removes that positioned
    // record, so the lookup has to come first. On a miss the caller's object is cleared; on a hit
    // its buffer is replaced with the stored record.
    if (Exists(ref commonObject, keyNumber))
    {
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
/// Inserts the Objects element values into the file.
/// </summary>
/// <param name="commonObject">The object to insert.</param>
public BtrStatus Insert(ref IbrTsCtl commonObject)
{
    // The buffer is copied back only on Success, so after a failure the object still holds the
    // values that were not inserted.
    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
    _btrStatus = _datFile.InsertRecord();
    if (_btrStatus == BtrStatus.Success)
    {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        
    }
    return _btrStatus;
}
/// <summary>
/// Checks to see if a record exists that matches the Object's elements, and if so, updates it. Else, inserts a
/// new record.
/// </summary>
/// <param name="commonObject">Object to be saved.</param>
/// <param name="keyNumber">Indexed key number to use when checking.</param>
public bool InsertOrUpdate(IbrTsCtl commonObject, short keyNumber = 0)
{
    // Exists overwrites commonObject with the stored record or clears it, so a copy of the
    // caller's values is taken first and that copy is what gets written.
    var tempObject = new IbrTsCtl();
    tempObject.tRecBuffer = commonObject.tRecBuffer;
    if (Exists(ref commonObject, keyNumber))
    {
        // Update writes to the record that Exists just positioned on.
        return Update(ref tempObject) == BtrStatus.Success;
    }
    return Insert(ref tempObject) == BtrStatus.Success;
}
/// <summary>
/// Saves the specified common.object, locking the record for multiple user editing.
/// </summary>
/// <param name="commonObject">Object to be saved.</param>
/// <param name="keyNumber">Indexed key number to use when checking.</param>
/// <exception cref="RecordLockedException">Exception is thrown when the record is locked.
/// Needs to handled in the calling method or class.</exception>
public BtrStatus SaveAndLockMulti(IbrTsCtl commonObject, short keyNumber = 0)
{
    return Save(commonObject, keyNumber, BtrOpCode.GetEqualLockMulti);
}
/// <summary>
/// Saves the specified common.object, locking the record for future editing.
/// </summary>
/// <param name="commonObject">Object to be saved.</param>
/// <param name="keyNumber">Indexed key number to use when checking.</param>
/// <exception cref="RecordLockedException">Exception is thrown when the record is locked.
/// Needs to handled in the calling method or class.</exception>
public BtrStatus SaveAndLockSingle(IbrTsCtl commonObject, short keyNumber = 0)
{
    return Save(commonObject, keyNumber, BtrOpCode.GetEqualLockSingle);
}
/// <summary>
/// Updates the record that is currently positioned from the recent GetEqual(), GetFirst(), etc... call with the values in the Objects.
/// </summary>
/// <param name="commonObject">Object to be updated.</param>
public BtrStatus Update(ref IbrTsCtl commonObject)
{
    // Update applies to whichever record the last Get positioned on, not to a record found by the
    // object's key values.
    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
    _btrStatus = _datFile.UpdateRecord();
    if (_btrStatus == BtrStatus.Success)
    {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        
    }
    return _btrStatus;
}

private BtrStatus Save(IbrTsCtl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
{
    // Only None and the two GetEqualLock codes are accepted as lockType.
    if (lockType != BtrOpCode.None & lockType != BtrOpCode.GetEqualLockSingle & lockType != BtrOpCode.GetEqualLockMulti)
    {
        throw new ArgumentOutOfRangeException("lockType");
    }
    // Save does no lookup of its own. It updates when the last operation on this instance
    // succeeded and inserts otherwise, so the caller needs to have just read the record when it
    // wants an update.
    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
    if (_btrStatus == BtrStatus.Success)
    {
        _btrStatus = _datFile.UpdateRecord();
    }
    else
    {
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Success)
        {
            // A lock is taken only after a new insert; an update returns without locking.
            switch (lockType)
            {
                case BtrOpCode.GetEqualLockSingle:
                    LockSingleRecord(ref commonObject, keyNumber);
                    break;
                case BtrOpCode.GetEqualLockMulti:
                    LockMultiRecord(ref commonObject, keyNumber);
                    break;
            }
        }
    }
    return _btrStatus;
}
/// <summary>
/// Locks the previously read database record on the specified key number for multi-user editing.
/// </summary>
/// <param name="commonObject">Object to be locked.</param>
/// <param name="keyNumber">Index key to sort by.</param>
/// <exception cref="RecordLockedException">Exception is thrown when the record is locked.
/// Needs to handled in the calling method or class.</exception>
public bool LockMultiRecord(ref IbrTsCtl commonObject, short keyNumber)
{
    // The buffer is copied back even when the lock fails, so the caller's object shows whatever
    // the engine left in the record.
    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
    _btrStatus = _datFile.LockMultiRecord(keyNumber);
    commonObject.tRecBuffer = _datFile.Record.ValueRaw;

    // A record held by another user raises an exception instead of returning false, so callers
    // have to catch RecordLockedException.
    if (this.RecordWasLocked)
    {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
    }
    return _btrStatus == BtrStatus.Success;
}
/// <summary>
/// Locks the previously read database record on the specified key number for future editing.
/// </summary>
/// <param name="commonObject">Object to be locked.</param>
/// <param name="keyNumber">Index key to sort by.</param>
/// <exception cref="RecordLockedException">Exception is thrown when the record is locked.
/// Needs to handled in the calling method or class.</exception>
public bool LockSingleRecord(ref IbrTsCtl commonObject, short keyNumber)
{
    // Same as LockMultiRecord except for the lock type; the buffer is copied back even when the
    // lock fails.
    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
    _btrStatus = _datFile.LockSingleRecord(keyNumber);
    commonObject.tRecBuffer = _datFile.Record.ValueRaw;

    if (this.RecordWasLocked)
    {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
    }
    return _btrStatus == BtrStatus.Success;
}


}//End Class
}
