/*
 * Wraps a keyed record file of Nodes records behind typed read, scan, write and lock methods. Most
 * methods copy the object's raw buffer (tRecBuffer) into the shared _datFile record, make one file
 * call, store the result in _btrStatus, and on success copy the buffer back into the caller's
 * object. _btrStatus is state shared between calls: Save picks update or insert from the status
 * left by the previous call, and Delete relies on Exists leaving the file positioned on the
 * record. GetList walks a key path from a starting position and collects copies while the key
 * fields still match.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class NodesDALC : _BaseDALC
	{
		public NodesDALC()  {  }
		public NodesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Reader, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay: break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.FileNotFound:
				throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
				throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(string datFileName, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Reader, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Forwards to the base overload with all eight trailing arguments set to -1. The
			// status is kept in _btrStatus so that later calls such as Save can see it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}
		/// <summary>
		/// Performs a real GetEqual rather than a side-effect-free check. On success the file is
		/// positioned on the match and commonObject is overwritten with the stored record. On
		/// failure commonObject is cleared.
		/// </summary>
		public bool Exists(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return Get(ref commonObject, keyNumber);
		}
		public bool Get(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			// Every non-Okay status becomes false, errors as well as "not found", so callers that
			// need the reason must call GetEqual instead.
			return GetEqual(ref commonObject, keyNumber) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay;
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetEqual(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Equal, ref commonObject, keyNumber);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.FirstRecord, ref commonObject, keyNumber);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreater(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Greater, ref commonObject, keyNumber);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GreaterOrEqual, ref commonObject, keyNumber);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LastRecord, ref commonObject, keyNumber);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLess(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Less, ref commonObject, keyNumber);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LessOrEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		/// keyNumber -1 returns every record in file order, with no filter. Keys 0 and 1 start at
		/// the caller's key and compare Towncode, then the other two fields in key order; a blank
		/// field in commonObject matches anything. The first mismatch ends the scan, so only a
		/// contiguous run is returned. Example: with key 0, Towncode "ab", Nodenumber blank and
		/// Roadname "Main", records are kept while the trimmed, upper-cased Towncode is "AB" and
		/// Roadname is "MAIN". The first record with another road stops the scan, even if later
		/// records match again.
		/// </summary>
		public System.Collections.Generic.List<QuaveVik.Zalvero.Common.Objects.Nodes> GetList(QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber)
		{
			// Values above 1 pass this check. They reach the ArgumentException in the switch only
			// if the first read succeeds; otherwise an empty list is returned.
			if (keyNumber < -1)
			{
				throw new System.ArgumentOutOfRangeException("keyNumber");
			}
			var returnValue = new System.Collections.Generic.List<QuaveVik.Zalvero.Common.Objects.Nodes>();
			bool keepLooking = true;
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else {
				// commonObject is needed only for filtered keys; the -1 path never reads it.
				if (object.ReferenceEquals(commonObject, null)) {
					throw new System.ArgumentNullException("commonObject");
				}
				// The caller's buffer supplies the key value, so the scan starts at the first
				// record whose key is greater than or equal to it.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay && keepLooking)
			{
				// workingRec is only compared and then disposed. Each list entry is a separate
				// object built by GetRecordData.
				using (var workingRec = new QuaveVik.Zalvero.Common.Objects.Nodes())
				{
				workingRec.tRecBuffer = _datFile.Record.ValueRaw;
				switch (keyNumber)
				{
					case -1:
					{ var recData = GetRecordData();
					returnValue.Add(recData);
					}
					break;	
					case 0:
					if (workingRec.Towncode.Trim().ToUpper() == commonObject.Towncode.Trim().ToUpper())
					{
						if (workingRec.Nodenumber.Trim().ToUpper() != commonObject.Nodenumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Nodenumber.Trim()))
						{
							keepLooking = false;
							// This break leaves only the switch. The while loop ends once
							// keepLooking is checked, but the GetNext below still runs first, so
							// the file position and _btrStatus afterwards reflect that extra read.
							break;
						}
						
						if (workingRec.Roadname.Trim().ToUpper() != commonObject.Roadname.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Roadname.Trim()))
						{
							keepLooking = false;
							break;
						}
						{ var recData = GetRecordData();
						returnValue.Add(recData);
						}
					}
					else
					{
						keepLooking = false;
					}
					break;	
					case 1:
					if (workingRec.Towncode.Trim().ToUpper() == commonObject.Towncode.Trim().ToUpper())
					{
						if (workingRec.Roadname.Trim().ToUpper() != commonObject.Roadname.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Roadname.Trim()))
						{
							keepLooking = false;
							break;
						}
						
						if (workingRec.Nodenumber.Trim().ToUpper() != commonObject.Nodenumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Nodenumber.Trim()))
						{
							keepLooking = false;
							break;
						}
						{ var recData = GetRecordData();
						returnValue.Add(recData);
						}
					}
					else
					{
						keepLooking = false;
					}
					break;	
					default:
					throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
				}
				}
				// Advances along the same path used to start: the unkeyed GetNext for -1, the
				// key's path otherwise.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else {
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return returnValue;
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.NextRecord, ref commonObject, keyNumber);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetPrevious(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.PreviousRecord, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Uses a bookmark held by _datFile. Without one, it makes no file call, leaves
		/// commonObject untouched and reports NoCurrency.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GoToBookMark(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				// Reads the record directly from the saved position along the key stored with the
				// bookmark.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else {
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = QuaveVik.Zalvero.Common.Enumerations.BtrStatus.NoCurrency;
			return _btrStatus;
		}
		/// <summary>
		/// The Step methods pass no key; the default 0 is not used by the step calls, but the
		/// caller's buffer is still copied in first.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepFirst(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.ReadFirstRecordUsingCurrentKeyPath, ref commonObject);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepLast(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.ReadLastRecordUsingCurrentKeyPath, ref commonObject);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepNext(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.ReadNextRecordUsingCurrentKeyPath, ref commonObject);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepPrevious(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.ReadPreviousRecordUsingCurrentKeyPath, ref commonObject);
		}
		/// <summary>
		/// Builds a new Nodes object from the current record buffer, so entries in a list never
		/// share one object.
		/// </summary>
		QuaveVik.Zalvero.Common.Objects.Nodes GetRecordData()
		{
			{ var recordObject = new QuaveVik.Zalvero.Common.Objects.Nodes();
			recordObject.tRecBuffer = _datFile.Record.ValueRaw;
			return recordObject;
			}
		}
		/// <summary>
		/// Central read path shared by every Get, Step, Exists and Delete lookup. On success the
		/// caller's object receives the record that was read; on any other status it is cleared. An
		/// opcode with no case here makes no file call, and the copy-back or clear then follows
		/// whatever _btrStatus already held.
		/// </summary>
		QuaveVik.Zalvero.Common.Enumerations.BtrStatus ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			// For the comparison reads, the key value is taken from this buffer, so the caller
			// must fill the key fields before calling.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Equal:
				_btrStatus = _datFile.GetEqual(keyNumber);
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.FirstRecord:
				_btrStatus = _datFile.GetFirst(keyNumber);
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Greater:
				_btrStatus = _datFile.GetGreater(keyNumber);
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GreaterOrEqual:
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LastRecord:
				_btrStatus = _datFile.GetLast(keyNumber);
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Less:
				_btrStatus = _datFile.GetLess(keyNumber);
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LessOrEqual:
				_btrStatus = _datFile.GetLessOrEqual(keyNumber);
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.NextRecord:
				_btrStatus = _datFile.GetNext(keyNumber);
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.PreviousRecord:
				_btrStatus = _datFile.GetPrevious(keyNumber);
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.ReadFirstRecordUsingCurrentKeyPath:
				_btrStatus = _datFile.StepFirst();
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.ReadLastRecordUsingCurrentKeyPath:
				_btrStatus = _datFile.StepLast();
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.ReadNextRecordUsingCurrentKeyPath:
				_btrStatus = _datFile.StepNext();
				break;	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.ReadPreviousRecordUsingCurrentKeyPath:
				_btrStatus = _datFile.StepPrevious();
				break;
			}
			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else {
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		/// <summary>
		/// Exists positions the file on the record matching the key, and DeleteLast then acts on
		/// that record. Exists also overwrites the caller's object with the stored record, or
		/// clears it when nothing matches.
		/// </summary>
		public bool Delete(QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay)
				{
					return true;
				}
				else {
					return false;
				}
			}
			else {
				return false;
			}
		}
		/// <summary>
		/// The buffer is copied back only on success, so any changes the file call makes to the
		/// record reach the caller. A failed insert leaves the caller's object as it was.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			// The snapshot is taken before Exists because Exists overwrites or clears
			// commonObject. Update or Insert must write the caller's original values, not the
			// looked-up ones.
			var workingRec = new QuaveVik.Zalvero.Common.Objects.Nodes() {tRecBuffer = commonObject.tRecBuffer};
			if (Exists(ref commonObject, keyNumber))
			{
				// Update relies on the position that the successful Exists lookup just set.
				return Update(ref workingRec) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay;
			}
			else {
				return Insert(ref workingRec) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay;
			}
		}
		/// <summary>
		/// The opcode is used only as a marker to choose which lock Save takes after a successful
		/// insert; the same applies to SaveAndLockSingle.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockMulti(QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return Save(commonObject, keyNumber, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.InsertAndKeepPosition);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockSingle(QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0)
		{
			return Save(commonObject, keyNumber, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.InsertWithSingleWaitLock);
		}
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		/// <summary>
		/// Chooses between update and insert from the _btrStatus left by the previous call, not
		/// from a lookup of its own, so a positioning read such as Get should run just before.
		/// Example: after Get returns Okay, Save updates the record with no lock. After Get fails,
		/// it inserts and then takes the requested lock.
		/// </summary>
		QuaveVik.Zalvero.Common.Enumerations.BtrStatus Save(QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber = 0x0, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode lockType = (QuaveVik.Zalvero.Common.Enumerations.BtrOpCode)(-1))
		{
			// The only values accepted are -1 (no lock) and the two insert opcodes.
			if (lockType != (QuaveVik.Zalvero.Common.Enumerations.BtrOpCode)(-1) && lockType != QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.InsertWithSingleWaitLock && lockType != QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.InsertAndKeepPosition)
			{
				throw new System.ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else {
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay)
				{
					switch (lockType)
					{
						case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.InsertWithSingleWaitLock:
						// The lock call overwrites _btrStatus with its own result and can throw
						// RecordLockedException even though the insert succeeded.
						LockSingleRecord(ref commonObject, keyNumber);
						break;	
						case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.InsertAndKeepPosition:
						LockMultiRecord(ref commonObject, keyNumber);
						break;
					}
				}
			}
			return _btrStatus;
		}
		/// <summary>
		/// Unlike the read paths, this copies the buffer back whatever the status. If
		/// RecordWasLocked is true after the call, it throws instead of returning false; otherwise
		/// it returns whether the lock call gave Okay.
		/// </summary>
		public bool LockMultiRecord(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new QuaveVik.Zalvero.Common.DataAccess.RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			else {
				return _btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay;
			}
		}
		/// <summary>
		/// Follows the same copy, throw and return rules as LockMultiRecord, but takes the
		/// single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref QuaveVik.Zalvero.Common.Objects.Nodes commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new QuaveVik.Zalvero.Common.DataAccess.RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			else {
				return _btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Okay;
			}
		}
	}
}
