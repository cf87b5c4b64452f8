/*
 * Reads and writes Mlogexp records in a Btrieve-style data file. Every call copies the object's
 * raw buffer (tRecBuffer) into the shared _datFile record, runs one file operation and stores its
 * result in _btrStatus. Key-based and step reads go through ExecuteBtrieveGetOperation, which
 * copies the record back on success and clears the object on failure. GetList positions on a key
 * and walks forward, stopping at the first record whose key fields no longer match. The file must
 * be opened first, and Save and Delete depend on the status and position left by an earlier
 * lookup, so the order of calls matters.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	/// <summary>
	/// _btrStatus and _datFile come from _BaseDALC and are shared by every method, so each call
	/// overwrites the status left by the previous one.
	/// </summary>
	public class MlogexpDALC : _BaseDALC
	{
		#region Constructors
		public MlogexpDALC()
		{
			//do nothing
		}

		/// <summary>
		/// Turns the open status into exceptions: FileNotFound becomes FileNotFoundException, and
		/// any other non-success status becomes an IOException naming the status. The defaults for
		/// userId and systemId are a single space, not an empty string.
		/// </summary>
		public MlogexpDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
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
		#endregion Constructors

		#region OpenFile
		/// <summary>
		/// Forwards to the base overload with -1 for the eight trailing arguments, and also keeps
		/// the result in _btrStatus.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}
		#endregion OpenFile

		#region Exists
		/// <summary>
		/// Exists changes its argument. Through GetEqual, a hit fills commonObject with the stored
		/// record and a miss clears it.
		/// </summary>
		public bool Exists(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}
		#endregion Exists

		#region Get
		public bool Get(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		/// <summary>
		/// The key fields already set in commonObject's buffer are the search value for the chosen
		/// key.
		/// </summary>
		public BtrStatus GetEqual(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetGT, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetGE, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetLT, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetLE, ref commonObject, keyNumber);
		}

		/// <summary>
		/// keyNumber -1 lists every record in key 0 order and needs no object. Keys 0 to 4 start at
		/// the first record greater than or equal to the object's key values and scan forward.
		/// Values below -1 throw at once. Values above 4 throw only once a record has been read, so
		/// on an empty file or a failed start they return an empty list.
		/// </summary>
		public List<Mlogexp> GetList(Mlogexp commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			//Get the list
			List<Mlogexp> objectList = new List<Mlogexp>();

			//Extra filtering that Btrieve can't handle
			bool addRecord = true;
			if (keyNumber == -1)
			{
				//Supports filtering calls where there is no passed object.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The object's buffer supplies the key values from which GetGreaterOrEqual starts.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.Success && addRecord == true)
			{
				//While we're gettting records, we need to determine if the record should be added to the list.
				//For each potential Key, we will need to do some additional record filtering
				using (Mlogexp currentRecord = new Mlogexp())
				{
					// currentRecord is used only for comparison and is disposed each pass; the
					// list gets a separate copy from GetRecordData.
					currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						#region Key -1 - ALL Records

						case -1:
							objectList.Add(GetRecordData());
							break;
						#endregion Key -1

						#region Key 0 - Mlogexp_K1_MsgLogDateTimeServer

						case 0:
							// Comparisons are trimmed and upper-cased, so they ignore case and
							// padding. The server ID must always match, while date and time filter
							// only when they are non-blank in commonObject. For example, with
							// server "A" and a blank date and time, records are collected until
							// the first one from another server.
							if (currentRecord.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
							{
								if (currentRecord.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
								{
									addRecord = false;
									// This break leaves only the switch; the while loop then stops
									// because addRecord is false.
									break;
								}
								if (currentRecord.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
								{
									addRecord = false;
									break;
								}
								objectList.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						#endregion Key 0

						#region Key 1 - Mlogexp_K2_MsgLogDateTimeServerPersonnel

						// Same as key 0, plus a PersonnelID filter that applies only when the
						// search value is non-blank.
						case 1:
							if (currentRecord.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
							{
								if (currentRecord.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
								{
									addRecord = false;
									break;
								}

								if (currentRecord.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
								{
									addRecord = false;
									break;
								}

								if (currentRecord.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PersonnelID.Trim()))
								{
									addRecord = false;
									break;
								}

								objectList.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						#endregion Key 1

						#region Key 2 - Mlogexp_K3_MsgLogDateTimeServerDevice

						// Same as key 0, plus a DeviceIDFrom filter that applies only when the
						// search value is non-blank.
						case 2:
							if (currentRecord.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
							{
								if (currentRecord.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
								{
									addRecord = false;
									break;
								}

								if (currentRecord.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
								{
									addRecord = false;
									break;
								}

								if (currentRecord.DeviceIDFrom.Trim().ToUpper() != commonObject.DeviceIDFrom.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeviceIDFrom.Trim()))
								{
									addRecord = false;
									break;
								}

								objectList.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						#endregion Key 2

						#region Key 3 - Mlogexp_K4_MsgLogDateTimeServerMsgType

						// Same as key 0, plus a MessageType filter that applies only when the
						// search value is non-blank.
						case 3:
							if (currentRecord.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper())
							{
								if (currentRecord.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
								{
									addRecord = false;
									break;
								}

								if (currentRecord.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
								{
									addRecord = false;
									break;
								}

								if (currentRecord.MessageType.Trim().ToUpper() != commonObject.MessageType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MessageType.Trim()))
								{
									addRecord = false;
									break;
								}

								objectList.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						#endregion Key 3

						#region Key 4 - Mlogexp_K5_AutoIncID

						// AutoIncID must match exactly; unlike the other keys, a blank search
						// value matches only blank records.
						case 4:
							if (currentRecord.AutoIncID.Trim().ToUpper() == commonObject.AutoIncID.Trim().ToUpper())
							{
								objectList.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						#endregion Key 4

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
				// The scan advances along the same key it was positioned on; -1 uses key 0 to
				// match the GetFirst(0) call.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return objectList;
		}

		public BtrStatus GetNext(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref Mlogexp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvGetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Reads the record at the base class's bookmark address using its key. If no bookmark is
		/// set, it returns InvalidRecordAddress and leaves commonObject untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref Mlogexp commonObject)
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
				return _btrStatus;
			}
			_btrStatus = BtrStatus.InvalidRecordAddress;
			return _btrStatus;
		}

		/// <summary>
		/// The Step operations take no key and fall back to the default keyNumber of 0, which the
		/// Step cases never pass to the file.
		/// </summary>
		public BtrStatus StepFirst(ref Mlogexp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvStepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref Mlogexp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvStepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref Mlogexp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvStepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref Mlogexp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrvStepPrevious, ref commonObject);
		}
		#endregion Get

		#region Support
		private Mlogexp GetRecordData()
		{
			Mlogexp mlogexp = new Mlogexp();
			mlogexp.tRecBuffer = _datFile.Record.ValueRaw;
			return mlogexp;
		}

		/// <summary>
		/// The buffer is copied in first so key-based operations have their search values; the Step
		/// operations ignore it.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mlogexp commonObject, short keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				#region GetEqual
				case BtrOpCode.BtrvGetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				#endregion GetEqual

				#region GetFirst
				case BtrOpCode.BtrvGetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				#endregion GetFirst

				#region GetGreater
				case BtrOpCode.BtrvGetGT:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				#endregion GetGreater

				#region GetGreaterOrEqual
				case BtrOpCode.BtrvGetGE:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				#endregion GetGreaterOrEqual

				#region GetLast
				case BtrOpCode.BtrvGetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				#endregion GetLast

				#region GetLess
				case BtrOpCode.BtrvGetLT:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				#endregion GetLess

				#region GetLessOrEqual
				case BtrOpCode.BtrvGetLE:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				#endregion GetLessOrEqual

				#region GetNext
				case BtrOpCode.BtrvGetNext:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				#endregion GetNext

				#region GetPrevious
				case BtrOpCode.BtrvGetPrevious:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				#endregion GetPrevious

				#region StepFirst
				case BtrOpCode.BtrvStepFirst:
					_btrStatus = _datFile.StepFirst();
					break;
				#endregion StepFirst

				#region StepLast
				case BtrOpCode.BtrvStepLast:
					_btrStatus = _datFile.StepLast();
					break;
				#endregion StepLast

				#region StepNext
				case BtrOpCode.BtrvStepNext:
					_btrStatus = _datFile.StepNext();
					break;
				#endregion StepNext

				#region Step Previous
				case BtrOpCode.BtrvStepPrevious:
					_btrStatus = _datFile.StepPrevious();
					break;
					#endregion Step Previous
			}
			// On failure the object is cleared, so the caller loses the search values it passed
			// in.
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
		#endregion Support

		#region Operations

		#region Delete

		/// <summary>
		/// Exists fills or clears the caller's object. The method returns false both when no record
		/// matches and when DeleteLast fails; only _btrStatus tells the two apart.
		/// </summary>
		public bool Delete(Mlogexp commonObject, short keyNumber = 0)
		{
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
		#endregion Delete

		#region Insert

		/// <summary>
		/// On success the file's record buffer is copied back, so any values the file set during
		/// the insert reach the caller.
		/// </summary>
		public BtrStatus Insert(ref Mlogexp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// The caller's values are copied into a separate record first, because Exists overwrites
		/// commonObject with the stored record or clears it. Update then writes at the position
		/// Exists found.
		/// </summary>
		public bool InsertOrUpdate(Mlogexp commonObject, short keyNumber = 0)
		{
			Mlogexp record = new Mlogexp();
			record.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref record) == BtrStatus.Success);
			}
			return (Insert(ref record) == BtrStatus.Success);
		}
		#endregion Insert

		#region Save
		/// <summary>
		/// Save chooses between update and insert from the _btrStatus left by the previous call, so
		/// a lookup such as Get should run just before this.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Mlogexp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.BtrvMultiLock);
		}

		/// <summary>
		/// Same as SaveAndLockMulti but takes a single-record lock after an insert.
		/// </summary>
		public BtrStatus SaveAndLockSingle(Mlogexp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.BtrvSingleLock);
		}
		#endregion Save

		#region Update
		public BtrStatus Update(ref Mlogexp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#endregion Update

		#endregion Operations

		#region Support Methods
		/// <summary>
		/// Only the three lock op codes are accepted. A successful prior status leads to an update;
		/// anything else leads to an insert. A lock is taken only after a successful insert, never
		/// after an update, and the lock call's status replaces the insert status in the return
		/// value.
		/// </summary>
		private BtrStatus Save(Mlogexp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BtrvNoLock)
		{
			if (lockType != BtrOpCode.BtrvNoLock && lockType != BtrOpCode.BtrvSingleLock && lockType != BtrOpCode.BtrvMultiLock)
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
					switch (lockType)
					{
						case BtrOpCode.BtrvSingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.BtrvMultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		#endregion Support Methods

		#region Record and File Locking
		/// <summary>
		/// Unlike the get operations, the buffer is copied back whether or not the lock succeeded.
		/// </summary>
		public bool LockMultiRecord(ref Mlogexp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record locked elsewhere raises RecordLockedException instead of returning false;
			// other failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return (_btrStatus == BtrStatus.Success);
			}
		}

		/// <summary>
		/// Same flow as LockMultiRecord but asks the file for a single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref Mlogexp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return (_btrStatus == BtrStatus.Success);
			}
		}
		#endregion Record and File Locking
	}
}
