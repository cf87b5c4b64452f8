/*
 * Reads and writes Veh records in one record file through the inherited _datFile and _btrStatus,
 * which every method shares. Each operation copies the caller's Veh buffer into _datFile.Record,
 * runs one file call, stores its status in _btrStatus and, on success, copies the record back into
 * the Veh. Because _btrStatus persists between calls, call order matters: Save chooses update or
 * insert from the status left by whatever ran just before it. Delete and InsertOrUpdate run an
 * equality lookup before they change anything. GetList walks a key forward and collects each
 * matching record into a new Veh.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class VehDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// Opens nothing itself, while every other member works on _datFile, which this class sets
		/// up only through OpenFile.
		/// </summary>
		public VehDALC()
		{
		}

		/// <summary>
		/// Opens the file during construction and turns a failed open into an exception, so a
		/// constructed instance has an opened file. A missing file gives FileNotFoundException, and
		/// any other non-success status gives an IOException that names the status. The userId and
		/// systemId defaults are a single space.
		/// </summary>
		public VehDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
						_btrStatus.ToString() + "'"));
			}
		}

		#endregion Constructors


		#region Btrieve Specific Operations

		#region Controls


		/// <summary>
		/// Passes the caller's options to the inherited OpenFile overload together with this record
		/// type's fixed list of numeric arguments, and keeps the result in _btrStatus. Unlike the
		/// constructor it throws nothing on failure, so the caller must check the returned status.
		/// </summary>
		public BtrStatus OpenFile(string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,
			string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
				684, 692, 696, -1, 703,
				711, 715, -1);

			return _btrStatus;
		}

		#endregion Controls


		#region Retrieval Methods
		/// <summary>
		/// Same as Get. On a hit the Veh holds the stored record and on a miss it is cleared, so a
		/// caller that wants only a yes or no should pass a copy.
		/// </summary>
		public bool Exists(ref Veh commonObject, short keyNumber = 0) { return (Get(ref commonObject, keyNumber)); }
		/// <summary>
		/// True when GetEqual's status has the underlying value zero, because the literal 0
		/// converts to the enum type.
		/// </summary>
		public bool Get(ref Veh commonObject, short keyNumber = 0) { return (GetEqual(ref commonObject, keyNumber) == 0); }
		public BtrStatus GetEqual(ref Veh commonObject, short keyNumber = 0) { return (ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber)); }
		public BtrStatus GetFirst(ref Veh commonObject, short keyNumber = 0) { return (ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber)); }
		public BtrStatus GetGreater(ref Veh commonObject, short keyNumber = 0) { return (ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber)); }
		public BtrStatus GetGreaterOrEqual(ref Veh commonObject, short keyNumber = 0) { return (ExecuteBtrieveGetOperation(BtrOpCode.Get_GreaterOrEqual, ref commonObject, keyNumber)); }
		public BtrStatus GetLast(ref Veh commonObject, short keyNumber = 0) { return (ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber)); }
		public BtrStatus GetLess(ref Veh commonObject, short keyNumber = 0) { return (ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber)); }
		public BtrStatus GetLessOrEqual(ref Veh commonObject, short keyNumber = 0) { return (ExecuteBtrieveGetOperation(BtrOpCode.Get_LessOrEqual, ref commonObject, keyNumber)); }

		/// <summary>
		/// Reads forward along keyNumber, starting at the first key value at or after
		/// commonObject's buffer. Key -1 instead reads the whole file from its first record and
		/// ignores commonObject, which may then be null. A key below -1 throws at once, but a key
		/// above 7 throws only after a record has been read, so a failed first read returns an
		/// empty list. The list ends at the first non-matching record or failed read, and
		/// _btrStatus holds the last status.
		/// </summary>
		public List<Veh> GetList(Veh commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw (new ArgumentOutOfRangeException("keyNumber"));
			}

			List<Veh> returnData = new List<Veh>();
			bool retrieveData = true;

			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw (new ArgumentNullException("commonObject"));
				}

				// Loads the search values so GetGreaterOrEqual can position on them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.Success && retrieveData)
			{
				using (Veh tmpCommon = new Veh())
				{
					tmpCommon.tRecBuffer = _datFile.Record.ValueRaw;

					// For each key the leading field must equal the search object's value after
					// Trim and ToUpper, and a trailing field is checked only when the search value
					// is non-blank. For example, key 0 with Casenum "a1 " and a blank Seq takes
					// every consecutive record whose Casenum is "A1". With Seq "2", it stops at
					// the first A1 record whose Seq is not 2.
					switch (keyNumber)
					{
						case -1:
							{
								Veh data = GetRecordData();
								returnData.Add(data);
							}
							break;
						case 0:
							if (tmpCommon.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								if (tmpCommon.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									// This break leaves only the switch, not the loop. The read
									// below still runs once more before retrieveData ends the
									// loop, so _btrStatus afterwards reflects that extra read.
									retrieveData = false;
									break;
								}

								{
									Veh data = GetRecordData();
									returnData.Add(data);
								}
							}
							else
							{
								retrieveData = false;
							}
							break;
						case 1:
							if (tmpCommon.NIBRSPropertyCode.Trim().ToUpper() == commonObject.NIBRSPropertyCode.Trim().ToUpper())
							{
								{
									Veh data = GetRecordData();
									returnData.Add(data);
								}
							}
							else
							{
								retrieveData = false;
							}
							break;
						case 2:
							if (tmpCommon.OriginalCaseNum.Trim().ToUpper() == commonObject.OriginalCaseNum.Trim().ToUpper())
							{
								if (tmpCommon.OriginalCaseSeq.Trim().ToUpper() != commonObject.OriginalCaseSeq.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.OriginalCaseSeq.Trim()))
								{
									retrieveData = false;
									break;
								}

								{
									Veh data = GetRecordData();
									returnData.Add(data);
								}
							}
							else
							{
								retrieveData = false;
							}
							break;
						case 3:
							if (tmpCommon.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								if (tmpCommon.LinkedToOffense.Trim().ToUpper() != commonObject.LinkedToOffense.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.LinkedToOffense.Trim()))
								{
									retrieveData = false;
									break;
								}

								{
									Veh data = GetRecordData();
									returnData.Add(data);
								}
							}
							else
							{
								retrieveData = false;
							}
							break;
						case 4:
							if (tmpCommon.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								if (tmpCommon.LinkedToPersonType.Trim().ToUpper() != commonObject.LinkedToPersonType.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.LinkedToPersonType.Trim()))
								{
									retrieveData = false;
									break;
								}

								if (tmpCommon.LinkedToPerson.Trim().ToUpper() != commonObject.LinkedToPerson.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.LinkedToPerson.Trim()))
								{
									retrieveData = false;
									break;
								}

								{
									Veh data = GetRecordData();
									returnData.Add(data);
								}
							}
							else
							{
								retrieveData = false;
							}
							break;
						case 5:
							if (tmpCommon.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								if (tmpCommon.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									retrieveData = false;
									break;
								}

								if (tmpCommon.EnteredDate.Trim().ToUpper() != commonObject.EnteredDate.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.EnteredDate.Trim()))
								{
									retrieveData = false;
									break;
								}

								{
									Veh data = GetRecordData();
									returnData.Add(data);
								}
							}
							else
							{
								retrieveData = false;
							}
							break;
						case 6:
							if (tmpCommon.RegState.Trim().ToUpper() == commonObject.RegState.Trim().ToUpper())
							{
								if (tmpCommon.RegNum.Trim().ToUpper() != commonObject.RegNum.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.RegNum.Trim()))
								{
									retrieveData = false;
									break;
								}

								if (tmpCommon.PlateType.Trim().ToUpper() != commonObject.PlateType.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.PlateType.Trim()))
								{
									retrieveData = false;
									break;
								}

								{
									Veh data = GetRecordData();
									returnData.Add(data);
								}
							}
							else
							{
								retrieveData = false;
							}
							break;
						case 7:
							if (tmpCommon.VehYr.Trim().ToUpper() == commonObject.VehYr.Trim().ToUpper())
							{
								if (tmpCommon.Make.Trim().ToUpper() != commonObject.Make.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.Make.Trim()))
								{
									retrieveData = false;
									break;
								}

								if (tmpCommon.Style.Trim().ToUpper() != commonObject.Style.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.Style.Trim()))
								{
									retrieveData = false;
									break;
								}

								{
									Veh data = GetRecordData();
									returnData.Add(data);
								}
							}
							else
							{
								retrieveData = false;
							}
							break;
						// Reached only after a successful read, because the switch sits inside the
						// loop.
						default:
							throw (new ArgumentException(
								"Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]"));
					}
				}

				// Key -1 continues with the parameterless GetNext to match the parameterless
				// GetFirst above, while other keys continue along keyNumber.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return (returnData);
		}

		public BtrStatus GetNext(ref Veh commonObject, short keyNumber = 0) { return (ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber)); }
		public BtrStatus GetPrevious(ref Veh commonObject, short keyNumber = 0) { return (ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber)); }

		/// <summary>
		/// Re-reads the record saved as _datFile's bookmark, using its position and key. With no
		/// bookmark set it returns BookmarkNotSet and leaves commonObject untouched, and a failed
		/// read clears the object.
		/// </summary>
		public BtrStatus GoToBookMark(ref Veh commonObject)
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

				return (_btrStatus);
			}
			else
			{
				_btrStatus = BtrStatus.BookmarkNotSet;
				return (_btrStatus);
			}
		}

		/// <summary>
		/// The Step methods pass key 0, which ExecuteBtrieveGetOperation does not use for the step
		/// calls, since those take no key.
		/// </summary>
		public BtrStatus StepFirst(ref Veh commonObject) { return (ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject, 0)); }
		public BtrStatus StepLast(ref Veh commonObject) { return (ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject, 0)); }
		public BtrStatus StepNext(ref Veh commonObject) { return (ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject, 0)); }
		public BtrStatus StepPrevious(ref Veh commonObject) { return (ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject, 0)); }

		/// <summary>
		/// Builds a new Veh from the current record buffer. GetList's caller owns these objects,
		/// unlike tmpCommon, which is disposed on each pass.
		/// </summary>
		private Veh GetRecordData()
		{
			Veh data = new Veh();
			{
				data.tRecBuffer = _datFile.Record.ValueRaw;
				return (data);
			}
		}

		/// <summary>
		/// Shared by every single-record Get and Step method. The caller's buffer is loaded first
		/// because the keyed Gets read their search values from it. On success the found record
		/// replaces the caller's values, and on any other status tClearRec wipes them, so the
		/// search values are lost after a miss.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Veh commonObject, short keyNumber = 0)
		{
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
				case BtrOpCode.Get_GreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.Get_Last:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.Get_Less:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.Get_LessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.Get_Next:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.Get_Previous:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.Step_First:
					_btrStatus = _datFile.StepFirst();
					break;
				case BtrOpCode.Step_Last:
					_btrStatus = _datFile.StepLast();
					break;
				case BtrOpCode.Step_Next:
					_btrStatus = _datFile.StepNext();
					break;
				case BtrOpCode.Step_Previous:
					_btrStatus = _datFile.StepPrevious();
					break;
			}

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return (_btrStatus);
		}

		#endregion Retrieval Methods


		#region Update Methods
		/// <summary>
		/// commonObject is passed by value, but Exists writes into the same object, so the caller's
		/// Veh ends up holding the stored record or cleared. DeleteLast runs only after GetEqual
		/// finds a match. A false result covers both a miss and a failed delete, and the reason is
		/// left in _btrStatus.
		/// </summary>
		public bool Delete(Veh commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					return (true);
				}
				return (false);
			}
			return (false);
		}

		/// <summary>
		/// On success the record buffer is copied back into commonObject. On failure the object is
		/// left as given and only the status is returned.
		/// </summary>
		public BtrStatus Insert(ref Veh commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return (_btrStatus);
		}

		public bool InsertOrUpdate(Veh commonObject, short keyNumber = 0)
		{
			Veh tmpcommon = new Veh();
			// The buffer is copied first because Exists overwrites the object it is given with the
			// stored record, or clears it on a miss. The lookup uses the copy, so the caller's
			// object holds the values that were written.
			tmpcommon.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref tmpcommon, keyNumber))
			{
				// Update runs directly after the lookup has found the record, and a miss inserts
				// instead. Only a Success status counts as true.
				return (Update(ref commonObject) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref commonObject) == BtrStatus.Success);
			}
		}

		/// <summary>
		/// Both pass a lock opcode to Save, which applies the lock only when it inserts a new
		/// record; its update path locks nothing.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Veh commonObject, short keyNumber = 0) { return (Save(commonObject, keyNumber, BtrOpCode.Get_Lock)); }
		public BtrStatus SaveAndLockSingle(Veh commonObject, short keyNumber = 0) { return (Save(commonObject, keyNumber, BtrOpCode.Get_FirstLock)); }

		/// <summary>
		/// Uses the same buffer handling as Insert, but calls UpdateRecord.
		/// </summary>
		public BtrStatus Update(ref Veh commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return (_btrStatus);
		}

		/// <summary>
		/// Whether to update or insert depends on _btrStatus left by the previous call, so a Get
		/// for this record must come directly before Save. The value BtrOpCode.None means no lock.
		/// </summary>
		private BtrStatus Save(Veh commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// None, Get_FirstLock and Get_Lock are the only values accepted.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.Get_FirstLock && lockType != BtrOpCode.Get_Lock)
			{
				throw (new ArgumentOutOfRangeException("lockType"));
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (_btrStatus == BtrStatus.Success) //The record exists.
			{
				_btrStatus = _datFile.UpdateRecord(); //Update it.
			}
			else //The record doesn't exist.
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Success) //Make sure the insert succeeded.
				{
					// The lock method overwrites _btrStatus, so after an insert Save returns the
					// lock's status rather than the insert's. A RecordLockedException from the
					// lock reaches the caller.
					switch (lockType)
					{
						case BtrOpCode.Get_FirstLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.Get_Lock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}

				}
			}

			return (_btrStatus);
		}

		/// <summary>
		/// Loads the caller's buffer, requests the lock on keyNumber, and copies the record back
		/// whatever the status, unlike the Get methods, which clear on failure. If the inherited
		/// RecordWasLocked reports a conflict, it throws RecordLockedException. Otherwise it
		/// returns whether the status is Success.
		/// </summary>
		public bool LockMultiRecord(ref Veh commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}

		/// <summary>
		/// Follows the same steps as LockMultiRecord, using the single-record lock call.
		/// </summary>
		public bool LockSingleRecord(ref Veh commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}

		#endregion Update Methods

		#endregion Btrieve Specific Operations
	}
}
