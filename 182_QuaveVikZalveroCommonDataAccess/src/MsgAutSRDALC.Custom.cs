using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// This is the data operation and control class for the MsgAutSR table.  This class can be
	/// used with any btrieve data file holding this table.
	/// </summary>
	/// <remarks>
	/// Struct: 'MsgAutSR'
	/// </remarks>
	public class MsgAutSRDALC : _BaseDALC
	{
		public MsgAutSRDALC()
		{
		}

		/// <summary>
		/// Creates the class and opens the specified btrieve data file.
		/// </summary>
		/// <param name="datFileName">The name of the btrieve data file to operate against.</param>
    /// <param name="userId">The user's ID that is/was last changed.  Maximum of 32 characters.</param>
    /// <param name="enableTimestamp">When TRUE, the last user and date/time stamp are recorded
    /// along with the last table to receive modification.</param>
		/// <param name="accessMode">[OPTIONAL] Override the default btrieve data file access mode.</param>
    /// <param name="cacheTimeout">
    /// [OPTIONAL] Specify the cache timeout value (how long to hold the current
    /// version of the data before refreshing).  Default value is -1.
    /// Parameter is measured in seconds.</param>
    /// <param name="systemId">
    /// The assembly name that this class derives/belongs to.  Maximum of 32 characters.</param>
    /// <exception cref="IOException">File specified could not be opened.</exception>
    /// <exception cref="FileNotFoundException">File specified was not found.</exception>
		public MsgAutSRDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
      BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
      string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// The constructor cannot return a status, so any result other than Ok becomes an
			// exception. A missing file gets its own exception type, carrying the file name.
			switch(_btrStatus)
			{
				case BtrStatus.Ok:
					return;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
          throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '"
                                + _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Opens the specified btrieve data file.
		/// </summary>
    ///	<param name="datFileName">The name of the btrieve data file to operate against.</param>
    /// <param name="userId">The user's ID that is/was last changed.  Maximum of 32 characters.</param>
    /// <param name="enableTimestamp">When TRUE, the last user and date/time stamp are recorded
    /// along with the last table to receive modification.</param>
    /// <param name="accessMode">[OPTIONAL] Override the default btrieve data file access mode.</param>
    /// <param name="cacheTimeout">
    /// [OPTIONAL] Specify the cache timeout value (how long to hold the current
    /// version of the data before refreshing).  Default value is -1.
    /// Parameter is measured in seconds.</param>
    /// <param name="systemId">
    /// The assembly name that this class derives/belongs to.  Maximum of 32 characters.</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
      int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
		  // The fixed numeric arguments belong to this table's layout and are passed through
		  // unchanged to the base OpenFile.
		  _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
		                        35, 43, 28, -1, 54, 62, 47, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Works as a boolean (alternative version) for GetEqual() function.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
		public bool Exists(ref MsgAutSR commonObject, short keyNumber = 0)
		{
			// Identical to Get. On success commonObject holds the stored record; on failure it is
			// cleared.
			return Get(ref commonObject, keyNumber);
		}

    /// <summary>
    /// Works as a boolean (alternative version) for GetEqual() function.
    /// </summary>
    /// <remarks>
    /// This is passed by reference to save on all creating and destroying of classes.
    /// </remarks>
    public bool Get(ref MsgAutSR commonObject, short keyNumber = 0)
    {
      // Any status other than Ok, including not found, gives false; the exact status stays in
      // _btrStatus.
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
    }

		/// <summary>
		/// Returns the record with keys equal to those specified in commonObject if the
		/// record is located.
		/// Returns Standard Btrieve Result Set.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
		public BtrStatus GetEqual(ref MsgAutSR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

    /// <summary>
    /// Returns the data for the first record of the specified index.
    /// Returns Standard Btrieve Result Set.
    /// </summary>
    /// <remarks>
    /// This is passed by reference to save on all creating and destroying of classes.
    /// </remarks>
    public BtrStatus GetFirst(ref MsgAutSR commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

		/// <summary>
		/// Returns the first record on the file that is greater than the one specified in
		/// the commonObject parameter.
		/// Returns Standard Btrieve Result Set.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
		public BtrStatus GetGreater(ref MsgAutSR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record on the file that is greater than or equal to the one specified in
		/// the commonObject parameter.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
		public BtrStatus GetGreaterOrEqual(ref MsgAutSR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

    /// <summary>
    /// Returns the last record of the specified Key Number (index).  Any returned record is
    /// copied into the passed parameter commonObject.
    /// </summary>
    /// <param name="commonObject">Any record is copied into this.</param>
    /// <param name="keyNumber">(optional) The specific index that is to be retrieved.</param>
    public BtrStatus GetLast(ref MsgAutSR commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

		/// <summary>
		/// Returns the first record on the file that is less than the one specified in
		/// the commonObject parameter.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
		public BtrStatus GetLess(ref MsgAutSR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record on the file that is less than or equal to the one specified in
		/// the commonObject parameter.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
		public BtrStatus GetLessOrEqual(ref MsgAutSR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject,
			                                  keyNumber);
		}

		/// <summary>
		/// Core function to return a list of objects using the specified parameters (object
		/// and key number).
		/// Use keyNumber of -1 to return a full list of all MsgAutSR objects loaded in the data
		/// file.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Identified parameter is null and required to continue operation.</exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// Identified parameter is outside of acceptable range.</exception>
    /// <remarks><para>
    /// Key 0 matches <b>AutoID</b> and, when given, <b>SRA</b>; key 1 matches <b>AutoID</b>.</para>
		/// </remarks>
		public List<MsgAutSR> GetList(MsgAutSR commonObject, short keyNumber)
		{
			// -1 means every record in the file. Values below it are rejected; values above 1 are
			// caught in the loop.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			var list = new List<MsgAutSR>();
			bool isOk = true;
			if (keyNumber == -1)
			{
				// The full listing uses neither commonObject nor its key, so commonObject may be
				// null here.
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// The search key values come from commonObject's buffer, so the starting record is
				// the first one at or after that key.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			// isOk is cleared by a key mismatch and ends the scan; a status other than Ok, such as
			// end of file, ends it too.
			while ((_btrStatus == BtrStatus.Ok) && (isOk))
			{
				using(var lookupObject = new MsgAutSR())
				{
					lookupObject.tRecBuffer = _datFile.Record.ValueRaw;
					// Key numbers are checked only here, inside the loop. A key above 1 therefore
					// throws only if a first record was found; otherwise an empty list is
					// returned.
					switch(keyNumber)
					{
            case -1:
              var tmpRecordData = GetRecordData();
              {
                list.Add(tmpRecordData);
              }
              break;
            case 0:
              // The loop stops at the first record whose key fields differ. This relies on the key
              // order keeping all matching records together after the GetGreaterOrEqual start.
              // Comparisons ignore case and surrounding blanks.
              if (lookupObject.AutoID.Trim().ToUpper() != commonObject.AutoID.Trim().ToUpper())
              {
                isOk = false;
                break;
              }
              // An empty or blank SRA in commonObject matches every SRA for the AutoID. A given
              // SRA must match exactly, apart from case and blanks.
              if ((lookupObject.SRA.Trim().ToUpper() != commonObject.SRA.Trim().ToUpper()) &&
                  (!string.IsNullOrEmpty(commonObject.SRA.Trim())))
              {
                isOk = false;
                break;
              }
              tmpRecordData = GetRecordData();
              {
                list.Add(tmpRecordData);
              }
              break;
            case 1:
              if (lookupObject.AutoID.Trim().ToUpper() != commonObject.AutoID.Trim().ToUpper())
              {
                isOk = false;
                break;
              }
              tmpRecordData = GetRecordData();
              {
                list.Add(tmpRecordData);
              }
					    break;
					  default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                          keyNumber.ToString() + "]");
					}
				}
				// Each next call must use the same key as the starting call. The -1 case pairs the
				// keyless GetFirst with the keyless GetNext.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
		  return list;
		}

		/// <summary>
		/// Returns the next record in the file based upon the specified index parameter.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
		public BtrStatus GetNext(ref MsgAutSR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the previous record in the file based upon the specified index parameter.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
		public BtrStatus GetPrevious(ref MsgAutSR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record at the bookmark set on the data file.  When no bookmark is set,
		/// the status is set to NotAPositionBlock.
		/// </summary>
    public BtrStatus GoToBookMark(ref MsgAutSR commonObject)
    {
      // The bookmark is a position, not a key, so the caller's buffer is not loaded first. Only
      // the fetched record or a cleared object is returned.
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
      // This status is set without any call to the file when no bookmark exists.
      _btrStatus = BtrStatus.NotAPositionBlock;
      return _btrStatus;
    }

    /// <summary>
    /// Sets the current record inside the buffer and dat file to the very first record on the file.
    /// </summary>
    public BtrStatus StepFirst(ref MsgAutSR commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    /// <summary>
    /// Sets the current record inside the buffer and dat file to the very last record on the file.
    /// </summary>
    public BtrStatus StepLast(ref MsgAutSR commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    /// <summary>
    /// Sets the current record inside the buffer and dat file to the next record on the file.
    /// </summary>
    public BtrStatus StepNext(ref MsgAutSR commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    /// <summary>
    /// Sets the current record inside the buffer and dat file to the previous record on the file.
    /// </summary>
    public BtrStatus StepPrevious(ref MsgAutSR commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

		/// <summary>
		/// Copies the current record of the data file into a new MsgAutSR object.
		/// </summary>
		private MsgAutSR GetRecordData()
		{
			var lookupObject = new MsgAutSR();
			{
				lookupObject.tRecBuffer = _datFile.Record.ValueRaw;
				return lookupObject;
			}
		}

		/// <summary>
		/// Core GET operation used by all of the retrieval methods.  On failure the record is cleared.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgAutSR commonObject,
      short keyNumber = 0)
		{
			// Get operations read their key values from the record buffer, so the caller's buffer
			// is loaded before the call. Step operations take no key.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch(operation)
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
			// On failure the object is cleared rather than left with stale data, so callers can
			// test either the status or the record.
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
		/// Convenience function; locates the record and returns the result of DeleteLast().
		/// </summary>
		/// <remarks>
		/// Return True for BtrStatus.Ok, otherwise False.
		/// </remarks>
		public bool Delete(MsgAutSR commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				// DeleteLast removes the record that Exists has just made current. If the lookup
				// fails, nothing is deleted.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Operational call to add a new record to the underlying btrieve dat file.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
    public BtrStatus Insert(ref MsgAutSR commonObject)
		{
			// Update and insert write whatever is in the record buffer, so the caller's data is
			// loaded first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if(_btrStatus == BtrStatus.Ok)
			{
				// The buffer is refreshed only on success, so after a failed insert the caller
				// keeps the values it passed in.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Convenience function that updates the record when it exists and inserts it otherwise.
		/// </summary>
		/// <remarks>
		/// Return True for BtrStatus.Ok, otherwise False.
		/// </remarks>
		public bool InsertOrUpdate(MsgAutSR commonObject, short keyNumber = 0)
		{
			// Exists overwrites commonObject's buffer with the stored record on success and clears
			// it on failure. Copying the buffer first keeps the caller's values for the update or
			// insert.
			var newObject = new MsgAutSR {tRecBuffer = commonObject.tRecBuffer};
			if (Exists(ref commonObject, keyNumber))
			{
        // Update acts on the record that Exists has just made current.
        return (Update(ref newObject) == BtrStatus.Ok);
			}
			return (Insert(ref newObject) == BtrStatus.Ok);
		}

		/// <summary>
		/// Saves (Update/Insert) the data using a Lock Mode of MultipleWithWait.
		/// </summary>
    public BtrStatus SaveAndLockMulti(MsgAutSR commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultipleWithLockWait);
		}

		/// <summary>
		/// Saves (Update/Insert) the data using a Lock Mode of SingleWithWait.
		/// </summary>
    public BtrStatus SaveAndLockSingle(MsgAutSR commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleWithLockWait);
		}

		/// <summary>
		/// Operation to update an existing record to the underlying btrieve dat file.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
    public BtrStatus Update(ref MsgAutSR commonObject)
		{
			// UpdateRecord writes the buffer over the current record, so a prior Get must have
			// positioned the file.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if(_btrStatus == BtrStatus.Ok)
			{
        // The buffer is refreshed only on success, so after a failed update the caller keeps the
        // values it passed in.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

    /// <summary>
    /// Operational call to save a record to the underlying DAT file.  Updates the record when the
    /// last operation succeeded, otherwise inserts it and applies the requested lock.
    /// </summary>
    private BtrStatus Save(MsgAutSR commonObject, short keyNumber = 0,
      BtrOpCode lockType = BtrOpCode.Undefined)
		{
			// Only no lock, single-wait and multiple-wait are accepted; any other op code is
			// rejected before the file is touched.
			if ((lockType != BtrOpCode.Undefined) && (lockType != BtrOpCode.SingleWithLockWait)
          && (lockType != BtrOpCode.MultipleWithLockWait))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update or insert is chosen from the status left by the previous call on this object,
			// not by a fresh lookup. A successful Get must come just before, so that the record to
			// update is the current one; any other status leads to an insert.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					// A lock is requested only after a fresh insert, and the lock call overwrites
					// _btrStatus, so Save then returns the lock's status rather than the insert's.
					// keyNumber is used only here.
					switch(lockType)
					{
            case BtrOpCode.SingleWithLockWait:
              LockSingleRecord(ref commonObject, keyNumber);
						  break;
						case BtrOpCode.MultipleWithLockWait:
              LockMultiRecord(ref commonObject, keyNumber);
						  break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Operation to lock a record in a multiple read/write mode to the underlying btrieve dat file.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
    /// <exception cref="RecordLockedException">Specified record or DAT file is in use by another resource.</exception>
    public bool LockMultiRecord(ref MsgAutSR commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      // The buffer is copied back whatever the status. A record held elsewhere raises
      // RecordLockedException instead of returning false.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
          "", "", 0);
			}
      return _btrStatus == BtrStatus.Ok;
    }

		/// <summary>
		/// Operation to lock a record in a single read/write mode to the underlying btrieve dat file.
		/// </summary>
		/// <remarks>
		/// This is passed by reference to save on all creating and destroying of classes.
		/// </remarks>
    /// <exception cref="RecordLockedException">Specified record or DAT file is in use by another resource.</exception>
    public bool LockSingleRecord(ref MsgAutSR commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      // The buffer is copied back whatever the status. A record held elsewhere raises
      // RecordLockedException instead of returning false.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
          "", "", 0);
			}
      return _btrStatus == BtrStatus.Ok;
    }
	}
}
