using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
/// <summary>
/// Viper DAT File DAL :
/// System Settings
/// </summary>
public class LapSetsDALC : _BaseDALC
{
	private enum KeyNumber : short { Key00 = 0 }
	#region Constructors
		public LapSetsDALC()
    {
      //constructor
    }

    /// <summary>
    /// Opens the file at once and throws if the open fails. FileNotFoundException is thrown only
    /// for BtrStatus.NotFound; any other non-Normal status becomes an IOException that carries the
    /// status.
    /// </summary>
    public LapSetsDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                  BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
    {
        OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
        switch (_btrStatus)
        {
            case BtrStatus.Normal:
            //proceed...no action required
            break;

            case BtrStatus.NotFound:
            throw new FileNotFoundException("Could not find DAT file.", datFileName);

            default:
            throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
        }
    }
	#endregion

	#region Public Methods : Standard Data Access
    /// <returns><b>BtrStatus.Normal</b> indicates that the opening the file was successful.</returns>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                              bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
        _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 41, 49, 53, -1); 
        return _btrStatus;
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it checks for the record's existence.</param>
	/// <returns>True if the record exists; otherwise, False.</returns>
	public bool Exists(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        // Exists has the same side effect as Get: the object is filled from the file on a hit and
        // cleared on a miss.
        return Get(ref commonObject, keyNumber);
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns>True if the record was retrieved successfully; otherwise, False.</returns>
	public bool Get(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        // Any non-Normal status returns false, so a lookup that found nothing cannot be told apart
        // from a file error here.
        return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Normal);
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus GetEqual(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus GetFirst(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus GetGreater(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus GetGreaterOrEqual(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus GetLast(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus GetLess(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus GetLessOrEqual(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

	/// <summary>
	/// Retrieves a list of LapSets objects filtered by keyNumber.  The list includes all records from the file that match the values specified on the commonObject parameter.
	/// </summary>
	/// <param name="commonObject">Contains values to be used for the LapSets object data filter.</param>
	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the records, if any match the commonObject criteria.</param>
	/// <returns>Returns a List(of LapSets) containing 0 or more LapSets objects.</returns>
	public List<LapSets> GetList(LapSets commonObject, short keyNumber)
    {
        // -1 means every record in key 0 order. 0 and 1 filter on those keys. Other non-negative
        // keys are rejected only after a first record has been read, so on an empty result they
        // return an empty list without throwing.
        if (keyNumber < -1)
        {
            throw new ArgumentOutOfRangeException("keyNumber");
        }
        List<LapSets> list = new List<LapSets>();
        bool isMatch = true;
        // With -1 the scan never reads commonObject, so it may be null only in that case.
        if (keyNumber == -1)
        {
            _btrStatus = _datFile.GetFirst(0);
        }
        else
        {
			//record required for key-based matching
            if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            // GetGreaterOrEqual takes its starting key value from the record buffer, so the scan
            // begins at the first record whose key is not below the filter values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer; //key-relevant field is populated for GetGreaterOrEqual operation
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
        }
        // The scan relies on key order. It stops at the first record that fails the filter instead
        // of skipping it, so any matching record that sorts after a mismatch is not returned.
        while (_btrStatus == BtrStatus.Normal && isMatch)
        {
            using (LapSets dataInRecord = new LapSets())
            {
                dataInRecord.tRecBuffer = _datFile.Record.ValueRaw;
            switch (keyNumber)
            {
                case -1:
                    //all records should qualify if the key is set to '-1', so no "if" blocks are required
                    {
                    LapSets newCmnFile = GetRecordData();
                    list.Add(newCmnFile);
                    }
                break;
				case 0:
					// AgencyCode must always match. The other fields are compared only when the
					// filter value is non-blank, so a blank field acts as a wildcard. All
					// comparisons ignore case and surrounding spaces. For example, a filter of "
					// abc " matches a stored "ABC".
					if (dataInRecord.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
					{
						if (dataInRecord.UserID.Trim().ToUpper() != commonObject.UserID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.UserID.Trim()))
						{
							isMatch = false;
							// Setting isMatch to false leaves the switch and ends the while loop
							// at the next check.
							break;
						}
						if (dataInRecord.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.System.Trim()))
						{
							isMatch = false;
							break;
						}
						if (dataInRecord.SettingID.Trim().ToUpper() != commonObject.SettingID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SettingID.Trim()))
						{
							isMatch = false;
							break;
						}
						if (dataInRecord.SeqOrCode.Trim().ToUpper() != commonObject.SeqOrCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqOrCode.Trim()))
						{
							isMatch = false;
							break;
						}
						{
						LapSets newCmnFile = GetRecordData();
						list.Add(newCmnFile);
						}
					}
					else
					{
						isMatch = false;
					}
				break;
				case 1:
					// ModifiedDate must always match. ModifiedTime is compared only when the
					// filter gives one, so a date alone returns every record for that date.
					if (dataInRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
					{
						if (dataInRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
						{
							isMatch = false;
							break;
						}
						{
						LapSets newCmnFile = GetRecordData();
						list.Add(newCmnFile);
						}
					}
					else
					{
						isMatch = false;
					}
				break;
                default:
                    throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
		    }
            }
            //a Btrieve error simply means "no more records!"
            if (keyNumber == -1)
            {
                // The -1 scan started with GetFirst on key 0, so it must continue on the same
                // index to keep the order.
                _btrStatus = _datFile.GetNext((short)KeyNumber.Key00);//"All" records list
            }
            else
            {
                // Continues along the same index used to position the scan, so the
                // stop-on-mismatch rule holds.
                _btrStatus = _datFile.GetNext(keyNumber);//specified index
            }
        }
        return list;
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus GetNext(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, if it exists.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus GetPrevious(ref LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

	/// <summary>
	/// Attempts to retrieve the current bookmark from the file and populate the commonObject object.  If a bookmark has not been set, it returns BtrStatus.KeyValueNotFound
	/// </summary>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
	public BtrStatus GoToBookMark(ref LapSets commonObject)
    {
        // When no bookmark is set, the object is left unchanged and KeyValueNotFound is returned
        // without calling the file.
        if (_datFile.BookmarkIsSet)
        {
            _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
            if (_btrStatus == BtrStatus.Normal)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;//populate the object
            }
            else
            {
                // Clears the object when the bookmarked record cannot be read, the same as the
                // other read methods.
                commonObject.tClearRec();//in error condition, clear the object
            }
        }
        else
        {
            _btrStatus = BtrStatus.KeyValueNotFound;
        }
        return _btrStatus;
    }

	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus StepFirst(ref LapSets commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus StepLast(ref LapSets commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus StepNext(ref LapSets commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus StepPrevious(ref LapSets commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    private LapSets GetRecordData()
    {
        LapSets dataInRecord = new LapSets();
        {
        dataInRecord.tRecBuffer = _datFile.Record.ValueRaw;
        return dataInRecord;
    }
    }

    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LapSets commonObject, short keyNumber = 0)
    {
		//record required for all 'GET' operations (ripping off the actual data in the key(s), if necessary)
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        switch (operation)
        {
            case BtrOpCode.GetEqual:// 5 :
            _btrStatus = _datFile.GetEqual(keyNumber);
            break;

            case BtrOpCode.GetFirst:// 12 :
            _btrStatus = _datFile.GetFirst(keyNumber);
            break;

            case BtrOpCode.GetGreater:// 8 :
            _btrStatus = _datFile.GetGreater(keyNumber);
            break;

            case BtrOpCode.GetGreaterOrEqual:// 9 :
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            break;

            case BtrOpCode.GetLast:// 13 :
            _btrStatus = _datFile.GetLast(keyNumber);
            break;

            case BtrOpCode.GetLess:// 10 :
            _btrStatus = _datFile.GetLess(keyNumber);
            break;

            case BtrOpCode.GetLessOrEqual:// 11 :
            _btrStatus = _datFile.GetLessOrEqual(keyNumber);
            break;

            case BtrOpCode.GetNext:// 6 :
            _btrStatus = _datFile.GetNext(keyNumber);
            break;

            case BtrOpCode.GetPrevious:// 7 :
            _btrStatus = _datFile.GetPrevious(keyNumber);
            break;

            case BtrOpCode.StepFirst://33 :
            _btrStatus = _datFile.StepFirst();
            break;

            case BtrOpCode.StepLast://34 :
            _btrStatus = _datFile.StepLast();
            break;

            case BtrOpCode.StepNext: //24 :
            _btrStatus = _datFile.StepNext();
            break;

            case BtrOpCode.StepPrevious: //35 :
            _btrStatus = _datFile.StepPrevious();
            break;
        }
        // On any non-Normal status, including end of file, the object is cleared so the caller
        // never sees data from an earlier record.
        if (_btrStatus == BtrStatus.Normal)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;//populate the object
        }
        else
        {
            commonObject.tClearRec();//in error condition, clear the object
        }
        return _btrStatus;
    }
	#endregion
	#region Public Methods : Modification
	/// <param name="keyNumber">Specifies the key number of the index to be used on the "Exists" check that's performed before the object is deleted.</param>
	/// <returns>True if the record was deleted successfully; otherwise, False.</returns>
	public bool Delete(LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        // Exists runs GetEqual, which makes the matching record current. It also overwrites the
        // caller's object with the stored record, or clears it if nothing matches.
        if (Exists(ref commonObject, keyNumber))
        {
            // Removes whatever record is current, so nothing may reposition the file between the
            // lookup and this call.
            _btrStatus = DeleteLast(); // previous GetEqual operation supplies the correct record to be removed
            if (_btrStatus == BtrStatus.Normal)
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

	/// <summary>
	/// Inserts a new record into the database. This can fail if a record already in the database has a duplicated value in a non-duplicable key.
	/// </summary>
    /// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus Insert(ref LapSets commonObject)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Normal)
        {
            // Copies the buffer back after the insert so the object carries the control fields the
            // file filled in.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;//populate the object with control fields
        }
        return _btrStatus;
    }

	/// <summary>
	/// Determines whether a record exists that matches the specified key data and updates the record. If the record does not exist, a new record is inserted. Successful operation returns True, otherwise False.
	/// </summary>
	/// <param name="keyNumber">Specifies the key number of the index to be used on the "Exists" check that's performed before the object is inserted or updated.</param>
	/// <returns>True if the record was inserted or updated successfully; otherwise, False.</returns>
	public bool InsertOrUpdate(LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        // Exists writes the stored record into commonObject, or clears it on a miss. The copy
        // keeps the caller's values so that those values, not the fetched ones, are written.
        LapSets cmnCopy = new LapSets();
        cmnCopy.tRecBuffer = commonObject.tRecBuffer;
        if (Exists(ref commonObject, keyNumber))
        {
            // Update acts on the current record, which the successful GetEqual inside Exists has
            // just set.
            return (Update(ref cmnCopy) == BtrStatus.Normal);// rec local
        }
        else
        {
            return (Insert(ref cmnCopy) == BtrStatus.Normal);// rec local
        }
    }

	/// <summary>
	/// Locks the database for MultiRecord Locking, saves the record, then places a lock on the retrieved record.
	/// </summary>
    /// <param name="commonObject">Specifies the <b>LapSets</b> record to be saved.</param>
    /// <param name="keyNumber">Specifies the key number of the index to be used on the "Exists" check that's performed before the object is saved.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
	public BtrStatus SaveAndLockMulti(LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return Save(commonObject, keyNumber, BtrOpCode.InsertMultiRec);
    }

	/// <summary>
	/// Locks the database for Single Record Locking, saves the record, then places a lock on the retrieved record.
	/// </summary>
    /// <param name="commonObject">Specifies the <b>LapSets</b> record to be saved.</param>
	/// <param name="keyNumber">Specifies the key number of the index to be used on the "Exists" check that's performed before the object is saved.</param>
	/// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
    public BtrStatus SaveAndLockSingle(LapSets commonObject, short keyNumber = (short)KeyNumber.Key00)
    {
        return Save(commonObject, keyNumber, BtrOpCode.InsertSingleRec);
    }

	/// <summary>
	/// Updates the current record.
	/// </summary>
    /// <returns><b>BtrStatus.Normal</b> indicates that the record was retrieved successfully.</returns>
	public BtrStatus Update(ref LapSets commonObject)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.UpdateRecord(-1);
        if (_btrStatus == BtrStatus.Normal)
        {
            // Copies the buffer back so the object carries the control fields updated by the file.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;//populate the object with control fields
        }
        return _btrStatus;
    }
	#endregion

	#region Private Methods

    private BtrStatus Save(LapSets commonObject, short keyNumber = (short)KeyNumber.Key00, BtrOpCode lockType = BtrOpCode.Unused_NoOp)
    {
        // Unused_NoOp means save without locking. Only the two insert lock codes are accepted; any
        // other opcode is rejected before the buffer is touched.
        if (lockType != BtrOpCode.Unused_NoOp &&
            lockType != BtrOpCode.InsertSingleRec &&
            lockType != BtrOpCode.InsertMultiRec)
        {
            throw new ArgumentOutOfRangeException("lockType");
        }
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
		// Whether this updates or inserts depends on the status left by the previous operation on
		// this instance, not on a lookup here. To update an existing record, a successful Get on
		// that record must come just before the save, so that it is the current record.
		if (_btrStatus == BtrStatus.Normal)
		{
			_btrStatus = _datFile.UpdateRecord(-1);
		}
        else
        {
            // Any non-Normal prior status leads here, including a failed lookup. If a record with
            // the same unique key already exists, the insert fails and its status is returned.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Normal)
            {
                // The lock call below overwrites _btrStatus, so after an insert with locking, the
                // status returned is the lock's, not the insert's. The lock call can also throw
                // RecordLockedException.
                switch (lockType)
                {
                    case BtrOpCode.InsertSingleRec:
                        {
                        LockSingleRecord(ref commonObject, keyNumber);
                        break; 
                        }
                    case BtrOpCode.InsertMultiRec:
                        {
                        LockMultiRecord(ref commonObject, keyNumber);
                        break; 
                        }
                    default:
                    break;
                }
            }
        }
        return _btrStatus;
    }
	#endregion

	#region Published Methods

	/// <summary>
	/// Retrieves the record specified by the current key value, after locking the database and setting the lock for MultiRecord Locking.
	/// </summary>
	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, after it's locked for editing.</param>
	/// <returns>True if the record was retrieved and locked for multirecord editing successfully; otherwise, False.</returns>
	public bool LockMultiRecord(ref LapSets commonObject, short keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockMultiRecord(keyNumber);
        // The object takes the buffer contents even when locking fails, so on failure it may not
        // hold the requested record.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;//populate the object, REGARDLESS of actual status
        // A record held by another user is reported by throwing, not by returning false. False
        // means some other non-Normal status.
        if (this.RecordWasLocked)
        {
			//INFORM CALLER OF UNEXPECTED BY-DESIGN CONDITION
			throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
        }
        return (_btrStatus == BtrStatus.Normal);
    }

	/// <summary>
	/// Retrieves the record specified by the current key value, after locking the database and setting the lock for Single Record Locking.
	/// </summary>
	/// <param name="keyNumber">Specifies the key number of the index to be used when it retrieves the record, after it's locked for editing.</param>
	/// <returns>True if the record was retrieved and locked for single record editing successfully; otherwise, False.</returns>
	public bool LockSingleRecord(ref LapSets commonObject, short keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockSingleRecord(keyNumber);
        // The object takes the buffer contents even when locking fails, so on failure it may not
        // hold the requested record.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;//populate the object, REGARDLESS of actual status
        // A record held by another user is reported by throwing, not by returning false. False
        // means some other non-Normal status.
        if (this.RecordWasLocked)
        {
			//INFORM CALLER OF UNEXPECTED BY-DESIGN CONDITION
			throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
        }
        return (_btrStatus == BtrStatus.Normal);
    }
	#endregion
}
}
