/*
 * Reads and writes Dispense records in a Btrieve-style DAT file through the inherited _datFile
 * handle, and records the outcome of each call in the shared _btrStatus field. Every single-record
 * operation copies the caller's record buffer into _datFile.Record first, so its key fields act as
 * the search key. When the call succeeds, the record that was found is copied back into the
 * caller's object. A file must be opened, either through the parameterised constructor or through
 * OpenFile, before any record method is used. The save and lock helpers depend on the status and
 * position left by earlier calls, so callers must respect the order of calls.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{

/// <summary>
/// Typed wrapper over _BaseDALC that maps Dispense objects to and from the raw record buffer of one
/// DAT file.
/// </summary>
public class DispenseDALC : _BaseDALC
{
    #region constructors
    /// <summary>
    /// Opens nothing by itself; the caller must use OpenFile before any record operation.
    /// </summary>
    public DispenseDALC()
    {
    }

    /// <summary>
    /// Opens the file at once and turns any failure into an exception, so a constructed object
    /// always has an open file.
    /// </summary>
    public DispenseDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
    {
        OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
        // FileNotFound gets its own exception type so callers can tell a missing file apart from
        // other open failures; any other non-success status becomes an IOException that carries
        // the status name.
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
    #endregion

    #region standard methods
    /// <summary>
    /// Passes the caller's options on to the base overload, together with fixed numeric arguments
    /// for this record type, and keeps the status for later calls.
    /// </summary>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
        _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 254, 262, 266, -1, 273, 281, 26, -1);
        return _btrStatus;
    }

    /// <summary>
    /// Same as Get, so on success it also overwrites commonObject with the stored record, and on a
    /// miss it clears it.
    /// </summary>
    public bool Exists(ref Dispense commonObject, short keyNumber = 0)
    {
        return Get(ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns true only for Success; every other status, including not found, gives false with no
    /// exception.
    /// </summary>
    public bool Get(ref Dispense commonObject, short keyNumber = 0)
    {
        return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success) ? true : false;
    }

    public BtrStatus GetEqual(ref Dispense commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    public BtrStatus GetFirst(ref Dispense commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreater(ref Dispense commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreaterOrEqual(ref Dispense commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    public BtrStatus GetLast(ref Dispense commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    public BtrStatus GetLess(ref Dispense commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    public BtrStatus GetLessOrEqual(ref Dispense commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Collects consecutive records that match commonObject on the leading fields of the chosen
    /// key. A keyNumber of -1 means all records in key 0 order, and commonObject may then be null.
    /// </summary>
    public List<Dispense> GetList(Dispense commonObject, short keyNumber)
    {
        if (keyNumber < -1)
        {
            throw new ArgumentOutOfRangeException("keyNumber");
        }
        List<Dispense> list = new List<Dispense>();
        bool keepGoing = true;
        // For -1 the scan starts at the first record of key 0; otherwise the caller's key values
        // position the scan at the first record greater than or equal to them.
        if (keyNumber == -1)
        {
            _btrStatus = _datFile.GetFirst(0);
        }
        else
        {
            if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
        }
        // The loop ends on the first failed read, such as end of file, or at the first record
        // whose compared field no longer matches. An empty file or a failed first read returns an
        // empty list without checking keyNumber, so an unsupported key above 3 throws only when a
        // record is found.
        while ((_btrStatus == BtrStatus.Success) && keepGoing)
        {
            // The buffer is used only to compare fields; each list entry is a separate Dispense
            // object built by GetRecordData.
            using (Dispense buffer = new Dispense())
            {
                buffer.tRecBuffer = _datFile.Record.ValueRaw;
                switch (keyNumber)
                {
                    case -1:
                        list.Add(GetRecordData());
                        break;

                    // Comparisons ignore case and surrounding blanks, and a blank ForDate in
                    // commonObject matches any date. Example: SSN "123" with a blank ForDate
                    // collects every record for that SSN, while ForDate "X" stops at the first
                    // record with the same SSN and another date.
                    case 0:
                        if (buffer.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper())
                        {
                            keepGoing = false;
                        }
                        else
                        {
                            if ((buffer.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ForDate.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                        }
                        break;

                    case 1:
                        if (buffer.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper())
                        {
                            keepGoing = false;
                        }
                        else
                        {
                            list.Add(GetRecordData());
                        }
                        break;

                    // Troop must always match; a blank Barracks or ForDate in commonObject matches
                    // any value. With Troop "A" and both left blank, the scan returns all Troop A
                    // records until it reaches another troop.
                    case 2:
                        if (buffer.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper())
                        {
                            keepGoing = false;
                        }
                        else
                        {
                            if ((buffer.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                if ((buffer.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ForDate.Trim()))
                                {
                                    keepGoing = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                        }
                        break;

                    case 3:
                        if (buffer.JailNum.Trim().ToUpper() != commonObject.JailNum.Trim().ToUpper())
                        {
                            keepGoing = false;
                        }
                        else
                        {
                            list.Add(GetRecordData());
                        }
                        break;

                    default:
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                }
            }
            // The scan continues along the same key it started on, so the order of the results
            // follows that key.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetNext(0);
            }
            else
            {
                _btrStatus = _datFile.GetNext(keyNumber);
            }
        }
        return list;
    }

    public BtrStatus GetNext(ref Dispense commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    public BtrStatus GetPrevious(ref Dispense commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Reads the record at the bookmark stored on _datFile, using the key the bookmark holds. If no
    /// bookmark is set, it returns InvalidRecordAddress and leaves commonObject unchanged.
    /// </summary>
    public BtrStatus GoToBookMark(ref Dispense commonObject)
    {
        if (_datFile.BookmarkIsSet)
        {
            _btrStatus = _datFile.GetDirect(_datFile.Bookmark,_datFile.BookmarkKey);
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
        _btrStatus = BtrStatus.InvalidRecordAddress;
        return _btrStatus;
    }

    /// <summary>
    /// The Step methods always pass key 0; the underlying step calls receive no key number.
    /// </summary>
    public BtrStatus StepFirst(ref Dispense commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
    }

    public BtrStatus StepLast(ref Dispense commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
    }

    public BtrStatus StepNext(ref Dispense commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
    }
    public BtrStatus StepPrevious(ref Dispense commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
    }
    #endregion

    #region other get methods
    /// <summary>
    /// Wraps the record now held in _datFile in a new Dispense object.
    /// </summary>
    private Dispense GetRecordData()
    {
        Dispense buffer = new Dispense();
        buffer.tRecBuffer = _datFile.Record.ValueRaw;
        return buffer;
    }
    #endregion

    #region private support methods
    /// <summary>
    /// Central dispatcher for the typed Get and Step methods: it loads the caller's buffer as the
    /// search key, runs the chosen operation, then copies the result back or clears the caller's
    /// object.
    /// </summary>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Dispense commonObject, short keyNumber = 0)
    {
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
        // On failure the caller's object is cleared, so after a miss it no longer holds the key
        // values it was searched with.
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

    #region write restricted methods
    /// <summary>
    /// Positions on the record through Exists and then calls DeleteLast, so the deletion depends on
    /// the position that the successful lookup sets. Returns false when no record matches or the
    /// delete fails.
    /// </summary>
    public bool Delete(Dispense commonObject, short keyNumber = 0)
    {
        if (!Exists(ref commonObject, keyNumber))
        {
            return false;
        }
        _btrStatus = DeleteLast();
        if (_btrStatus == BtrStatus.Success)
        {
            return true;
        }
        return false;
    }

    public BtrStatus Insert(ref Dispense commonObject)
    {
        // On success the record buffer is copied back into the caller's object, picking up any
        // changes the insert made to it.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Success)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        return _btrStatus;
    }

    /// <summary>
    /// The caller's values are copied into buffer before Exists, because Exists overwrites
    /// commonObject with the stored record or clears it. Update or Insert then writes the caller's
    /// original values.
    /// </summary>
    public bool InsertOrUpdate(Dispense commonObject, short keyNumber = 0)
    {
        Dispense buffer = new Dispense();
        buffer.tRecBuffer = commonObject.tRecBuffer;
        if (Exists(ref commonObject, keyNumber))
        {
            return Update(ref buffer) == BtrStatus.Success;
        }
        return Insert(ref buffer) == BtrStatus.Success;
    }

    /// <summary>
    /// Both public save variants go through Save, differing only in the kind of lock taken after a
    /// successful insert.
    /// </summary>
    public BtrStatus SaveAndLockMulti(Dispense commonObject, short keyNumber = 0)
    {
        return Save(commonObject, keyNumber, BtrOpCode.GetFirstAndLockMulti);
    }

    public BtrStatus SaveAndLockSingle(Dispense commonObject, short keyNumber = 0)
    {
        return Save(commonObject, keyNumber, BtrOpCode.GetFirstAndLockSingle);
    }

    public BtrStatus Update(ref Dispense commonObject)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        // UpdateRecord works on the current record, so a read that positions on the record must
        // succeed before this call.
        _btrStatus = _datFile.UpdateRecord(-1);
        if (_btrStatus == BtrStatus.Success)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        return _btrStatus;
    }

    /// <summary>
    /// Updates when the status left by the last operation is Success, and inserts otherwise.
    /// Callers therefore read the record just before saving so that _btrStatus reflects whether it
    /// exists. Only an insert takes a lock afterwards.
    /// </summary>
    private BtrStatus Save(Dispense commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
    {
        // Accepts only None or one of the two GetFirstAndLock codes; any other opcode throws
        // before the file is touched.
        if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetFirstAndLockSingle && lockType != BtrOpCode.GetFirstAndLockMulti)
        {
            throw new ArgumentOutOfRangeException("lockType");
        }
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        if (_btrStatus == BtrStatus.Success)
        {
            _btrStatus = _datFile.UpdateRecord(-1);
        }
        else
        {
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                if (lockType == BtrOpCode.GetFirstAndLockSingle)
                {
                    // The lock result is stored in _btrStatus, so Save returns the lock status
                    // rather than the insert status; a held lock raises RecordLockedException from
                    // here.
                    this.LockSingleRecord(ref commonObject, keyNumber);
                }
                else if (lockType == BtrOpCode.GetFirstAndLockMulti)
                {
                    this.LockMultiRecord(ref commonObject, keyNumber);
                }
            }
        }
        return _btrStatus;
    }

    /// <summary>
    /// Locks the record that matches the key in commonObject and copies the buffer back whatever
    /// the outcome. If RecordWasLocked reports the record or file as in use, it throws instead of
    /// returning false.
    /// </summary>
    public bool LockMultiRecord(ref Dispense commonObject, short keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockMultiRecord(keyNumber);
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        if (RecordWasLocked)
        {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
        }
        return _btrStatus == BtrStatus.Success;
    }

    /// <summary>
    /// Same flow as LockMultiRecord, but it asks _datFile for a single-record lock.
    /// </summary>
    public bool LockSingleRecord(ref Dispense commonObject, short keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockSingleRecord(keyNumber);
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        if (RecordWasLocked)
        {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
        }
        return _btrStatus == BtrStatus.Success;
    }
    #endregion

} // class

} // namespace
