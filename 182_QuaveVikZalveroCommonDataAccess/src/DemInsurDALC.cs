using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
public class DemInsurDALC : _BaseDALC
{
    #region constructors
    public DemInsurDALC()
    {
        /// DO NOTHING
    }

    public DemInsurDALC(string datFileName,
                    string userId = " ",
                    bool enableTimestamp = true,
                    BtrFileMode accessMode = BtrFileMode.Normal,
                    int cacheTimeout = -1,
                    string systemId = " ")
    {
        OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

        // Any status other than Ok aborts construction. A missing file gets FileNotFoundException
        // with the path; every other status is reported through IOException with the status text.
        switch (_btrStatus)
        {
            case BtrStatus.Ok:
                break;
            case BtrStatus.FileNotFound:
                throw new FileNotFoundException("Could not find DAT file.", datFileName);
            default:
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
        }
    }
    #endregion constructors

    /// <summary>
    /// Unlike the constructor, this overload never throws on a bad status. It stores the status and
    /// returns it for the caller to check.
    /// </summary>
    public BtrStatus OpenFile(string datFileName,
                BtrFileMode accessMode = BtrFileMode.Normal,
                int cacheTimeout = -1,
                bool enableTimestamp = true,
                string userId = " ",
                string systemId = " ")
    {
        _btrStatus = OpenFile(datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                177,
                185,
                189,
                -1,
                196,
                204,
                208,
                -1);

        return _btrStatus;
    }

    #region record methods
    ///<summary>
    ///<para>Loads data from the primary key into the CommonBase object, including the matching bookmark. Same as the MakeCurrent() method in <br/> 
    ///the CPL version of the DLL, and the same as the GetEqual() method using the first key (Key 0) of the file.</para>
    ///<para>Returns status and whether it was found.</para>
    ///</summary>

    //This function is used in many cases not with the Primary Key of the file even when the function name suggests that    
    //would happen. Be very careful in changing it.    
    public bool Exists(ref DemInsur commonObject, short keyNumber = 0)
    {
        return Get(ref commonObject, keyNumber);
    }

    ///<summary>
    ///<para>Loads data from the primary key into the CommonBase object, including the matching bookmark. Same as the MakeCurrent() method in the CPL version of the DLL.</para> 
    ///<para>Returns status and whether it was found.</para>
    ///</summary>
    public bool Get(ref DemInsur commonObject, short keyNumber = 0)
    {
        BtrStatus operation = GetEqual(ref commonObject, keyNumber);
        // Only Ok counts as found. The exact status stays in _btrStatus for callers that need to
        // tell not-found from other errors.
        return (operation == BtrStatus.Ok);
    }

    ///<summary>
    ///<para>Loads the data from the primary key into the CommonBase object, including the matching bookmark. Same as the MakeCurrentEqual() method in the CPL version of the DLL, and the same as the Get() method using the first key (Key 0) of the file.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus GetEqual(ref DemInsur commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    ///<summary>
    ///<para>Loads the first record of the key into the CommonBase object, including the matching bookmark.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus GetFirst(ref DemInsur commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }



    ///<summary>
    ///<para>Loads greater data (based on key reference) into the CommonBase object, including the matching bookmark. Same as the MakeCurrentGreater() method in the CPL version of the DLL.</para>  
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus GetGreater(ref DemInsur commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    ///<summary>
    ///<para>Loads greater or equal data (based on key reference) into the CommonBase object, including the matching bookmark.</para> 
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus GetGreaterOrEqual(ref DemInsur commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    ///<summary>
    ///<para>Loads the last record of each key into the CommonBase object, including the matching bookmark. Same as the MakeCurrentLast() method in the CPL version of the DLL.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus GetLast(ref DemInsur commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    ///<summary>
    ///<para>Loads the data less than the current key (based on key reference) into the CommonBase object, including the matching bookmark.Same as the MakeCurrentLess() method in the CPL version of the DLL.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus GetLess(ref DemInsur commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    ///<summary>
    ///<para>Loads data less than or equal to the current key (based on key reference) into the CommonBase object, including the matching bookmark. Same as the MakeCurrentLessEqual() method in the CPL version of the DLL.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus GetLessOrEqual(ref DemInsur commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    ///<summary>
    ///<para>Gets a List of objects matching the key values that are assigned to attributes of the source object.</para>
    ///<para>Returns List<DemInsur>.</para>
    ///<para>Throws ArgumentOutOfRangeException when keyNumber supplied is less than -1</para>
    ///<para>Throws ArgumentNullException when commonObject supplied is null and keyNumber is not -1</para>
    ///</summary>
    public List<DemInsur> GetList(DemInsur commonObject, short keyNumber)
    {
        // Values below -1 are rejected before any file access.
        if (keyNumber < -1)
        {
            throw new ArgumentOutOfRangeException("keyNumber");
        }
        List<DemInsur> records = new List<DemInsur>();
        bool isMatching = true;

        // Key -1 means every record, unfiltered, read in key 0 order. commonObject is not used and
        // may be null.
        if (keyNumber == -1)
        {
            _btrStatus = _datFile.GetFirst(0);
        }
        else
        {
            // Null is only allowed for key -1; every other key needs the search values from this
            // object.
            if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
        }

        // For keys 0 and 1 the scan starts at the first key value greater than or equal to the
        // search record and stops at the first mismatch. This relies on the key order keeping
        // matching records next to each other. An empty file or a failed first seek gives an empty
        // list.
        while (_btrStatus == BtrStatus.Ok && isMatching)
        {
            using (DemInsur candidateObject = new DemInsur() { tRecBuffer = _datFile.Record.ValueRaw })
            {
                switch (keyNumber)
                {
                    case -1:
                        records.Add(GetRecordData());
                        break;
                    case 0:
                        // The company match ignores surrounding spaces and letter case, so "abc "
                        // and "ABC" are the same company here.
                        if (candidateObject.companyID.Trim().ToUpper() == commonObject.companyID.Trim().ToUpper())
                        {
                            records.Add(GetRecordData());
                        }
                        else
                        {
                            isMatching = false;
                        }
                        break;
                    case 1:
                        if (candidateObject.modifiedDate.Trim().ToUpper() == commonObject.modifiedDate.Trim().ToUpper())
                        {
                            // A blank search time widens the match to the whole date. With
                            // modifiedTime "  " every record on that date is listed until the date
                            // changes; with a non-blank time, the first record with a different
                            // time ends the scan.
                            if (candidateObject.modifiedTime.Trim().ToUpper() != commonObject.modifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.modifiedTime.Trim()))
                            {
                                isMatching = false;
                            }
                            else
                            {
                                records.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            isMatching = false;
                        }
                        break;
                    default:
                        // A key number above 1 is rejected only once a record has been read. If
                        // the first seek fails, the list comes back empty and no exception is
                        // thrown.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                }
            }

            // -1 is not a real key, so the walk continues on key 0, matching the key 0 read that
            // started it.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetNext(0);
            }
            else
            {
                _btrStatus = _datFile.GetNext(keyNumber);
            }
        }

        return records;
    }

    ///<summary>
    ///<para>Loads the next record from the same key as the CommonBase object into the CommonBase object, including the matching bookmark.Same as the MakeCurrentNext() method in the CPL version of the DLL.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus GetNext(ref DemInsur commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    ///<summary>
    ///<para>Loads the previous record from the same key into the CommonBase object, including the matching bookmark. Same as the MakeCurrentPrevious() method in the CPL version of the DLL.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus GetPrevious(ref DemInsur commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    ///<summary>
    ///<para>Loads data from the bookmark into the CommonBase object, including the matching bookmark. Same as the MakeCurrentToBookmark() method in the CPL version of the DLL.</para>
    ///<para>Returns the Btrieve status of the operation, or BookmarkNotSet when no bookmark is set.</para>
    ///</summary>
    public BtrStatus GoToBookMark(ref DemInsur commonObject)
    {
        // The bookmark is read from the file state, not from commonObject. When no bookmark is
        // set, the caller's object is left untouched.
        if (_datFile.BookmarkIsSet)
        {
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
            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }
    }

    ///<summary>
    ///<para>Loads the first record of the current key sequence and path of the bookmark into the CommonBase object, including the matching bookmark.This is similar to a mix of GetFirst() and MakeCurrentFirst() methods in the CPL version of the DLL.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus StepFirst(ref DemInsur commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    ///<summary>
    ///<para>Loads the last record of the current key sequence and path of the bookmark into the CommonBase object, including the matching bookmark.This is similar to a mix of GetLast() and MakeCurrentLast() methods in the CPL version of DLL.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus StepLast(ref DemInsur commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    ///<summary>
    ///<para>Loads the next record of the current key sequence and path of the bookmark into the CommonBase object, including the matching bookmark.This is similar to a mix of GetNext() and MakeCurrentNext() methods in the CPL version of the DLL.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus StepNext(ref DemInsur commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    ///<summary>
    ///<para>Loads the previous record of the current key sequence and path of the bookmark into the CommonBase object, including the matching bookmark.This is similar to a mix of GetPrevious() and MakeCurrentPrevious() methods in the CPL version of the DLL.</para>
    ///<para>Returns the Btrieve OpCode and the Btrieve status of the operation.</para>
    ///</summary>
    public BtrStatus StepPrevious(ref DemInsur commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    private DemInsur GetRecordData()
    {
        DemInsur commonObject = new DemInsur() { tRecBuffer = _datFile.Record.ValueRaw };
        return commonObject;
    }

    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemInsur commonObject, short keyNumber = 0)
    {
        // Get operations take their key value from the record buffer, so the caller's search
        // values must be loaded before the call.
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
            // Step operations do not use keyNumber.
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

        // On failure, the caller's object is cleared, so the search values it carried are lost.
        // Callers that retry must set them again.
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

    ///<summary>
    ///<para>Deletes the data in the CommonBase object from the data file.</para>
    ///<para>Returns whether the record was found and deleted.</para>
    ///</summary>
    public bool Delete(DemInsur commonObject, short keyNumber = 0)
    {
        // DeleteLast runs right after the lookup, so it acts on the position Exists left. The
        // keyNumber chosen decides which record that is.
        if (Exists(ref commonObject, keyNumber))
        {
            _btrStatus = DeleteLast();
            if (_btrStatus == BtrStatus.Ok)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;

        }
    }

    ///<summary>
    ///<para>Inserts the data in the CommonBase object into the data file.</para>
    ///</summary>
    public BtrStatus Insert(ref DemInsur commonObject)
    {
        // The buffer is copied back only on success, so after a failed insert the caller still
        // holds its own values.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Ok)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        return _btrStatus;
    }

    ///<summary>
    ///<para>Inserts the data in the Common object into the data file or updates the current Common object's data into the data file.</para>
    ///</summary>
    public bool InsertOrUpdate(DemInsur commonObject, short keyNumber = 0)
    {
        // The caller's buffer is taken into a separate object before Exists runs, because Exists
        // loads the stored record into commonObject on a hit and clears it on a miss. The write
        // goes through the copy, so the caller's values are what get saved. Afterwards, the
        // caller's object holds what Exists left in it, not the saved data.
        DemInsur commonObjectCopy = new DemInsur();
        commonObjectCopy.tRecBuffer = commonObject.tRecBuffer;
        if (Exists(ref commonObject, keyNumber))
        {
            return (Update(ref commonObjectCopy) == BtrStatus.Ok);
        }
        else
        {
            return (Insert(ref commonObjectCopy) == BtrStatus.Ok);
        }
    }
    /// <summary>
    /// Saves the object with a multi-record lock.  Supports covering write as well as insert.
    /// </summary>
    /// <param name="commonObject">a QuaveVik.Zalvero.Common.Objects.DemInsur object</param>
    /// <param name="keyNumber">(optional) The Btrieve key number or index to save with.</param>
    /// <returns>a QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
    public BtrStatus SaveAndLockMulti(DemInsur commonObject, short keyNumber = 0)
    {
        return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
    }
    /// <summary>
    /// Saves the object with a single-record lock.  Supports covering write as well as insert.
    /// </summary>
    /// <param name="commonObject">a QuaveVik.Zalvero.Common.Objects.DemInsur object</param>
    /// <param name="keyNumber">(optional) The Btrieve key number or index to save with.</param>
    /// <returns>a QuaveVik.Zalvero.Common.Enumerations.BtrStatus</returns>
    public BtrStatus SaveAndLockSingle(DemInsur commonObject, short keyNumber = 0)
    {
        return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
    }

    ///<summary>
    ///<para>Updates the Common object's data into the data file.</para>
    ///</summary>
    public BtrStatus Update(ref DemInsur commonObject)
    {
        // As with Insert, a failed update leaves the caller's values in place. The update acts on
        // the record the file is currently positioned on.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.UpdateRecord(-1);
        if (_btrStatus == BtrStatus.Ok)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        return _btrStatus;
    }

    ///<summary>
    ///<para>Saves the Common object and optionally locks it during the process.  Supports covering writes as well.  
    ///NOTE:  This does not automatically unlock the record, you must do that yourself.  Some internal lock methods will automatically unlock the previous records, but not all.</para>
    ///</summary>
    private BtrStatus Save(DemInsur commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
    {
        // Only None, LockMulti and LockSingle are accepted. The check runs before the record
        // buffer is touched.
        if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockMulti && lockType != BtrOpCode.LockSingle)
        {
            throw new ArgumentOutOfRangeException("lockType");
        }
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        // Update or insert is chosen from the status left by the previous operation on this
        // instance, not from a lookup made here. A caller that wants a covering write must first
        // position on the record (for example with Get or a lock), so that the status is Ok. Any
        // other status falls through to an insert.
        if (_btrStatus == BtrStatus.Ok) //SUCCESS, SO ASSUME EXISTS AND WE CAN UPDATE
        {
            _btrStatus = _datFile.UpdateRecord(-1);
        }
        else
        {
            _btrStatus = _datFile.InsertRecord();
            // Only a successful insert is followed by a lock. The update path leaves locking to
            // the caller, and no path here unlocks.
            if (_btrStatus == BtrStatus.Ok)  //BECAME A SAVE OPERATION
            {
                switch (lockType)
                {
                    case BtrOpCode.LockSingle:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.LockMulti:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                }
            }
        }
        return _btrStatus;
    }

    ///<summary>
    ///<para>Locks the data file for multi-user editing at the specified key.</para>
    ///<para>Returns a true if locking is successful.</para>
    ///<para>Returns false if locking is not successful.Throws a RecordLockedException if locking is unsuccessful due to data being locked(record or file).</para>
    ///</summary>
    public bool LockMultiRecord(ref DemInsur commonObject, short keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockMultiRecord(keyNumber);
        // Unlike the Get operations, the buffer is copied back whatever the status, so after a
        // failed lock the caller's object holds whatever the record buffer holds.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

        // A lock refused because the record or file is in use raises an exception. Any other
        // failure only returns false.
        if (RecordWasLocked)
        {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
        }

        return _btrStatus == BtrStatus.Ok;
    }

    ///<summary>
    ///<para>Locks the data file for single-user editing at the specified key.</para>
    ///<para>Returns a true if locking is successful.</para>
    ///<para>Returns false if locking is not successful.Throws a RecordLockedException if locking is unsuccessful due to data being locked(record or file).</para>
    ///</summary>
    public bool LockSingleRecord(ref DemInsur commonObject, short keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockSingleRecord(keyNumber);
        // The buffer is copied back whatever the status, as in LockMultiRecord.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

        // A record or file in use raises an exception; other failures return false.
        if (RecordWasLocked)
        {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
        }

        return _btrStatus == BtrStatus.Ok;
    }

    #endregion record methods
}
}
