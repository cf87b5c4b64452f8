/*
 * Reads and writes AcMAProp records in a data file through the base class's shared _datFile and
 * _btrStatus. Most operations copy the object's tRecBuffer into _datFile.Record.ValueRaw, run one
 * file call, then copy the resulting buffer back on success or clear the object on failure. Most
 * methods overwrite _btrStatus, and Save branches on whatever status the previous call left, so
 * the order of calls matters. The file must be opened by the constructor or OpenFile before any
 * other method is used.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class AcMAPropDALC : _BaseDALC
	{
		public AcMAPropDALC()
		{
		}

		/// <summary>
		/// Opens the file at once and turns any non-success status into an exception: FileNotFound
		/// becomes FileNotFoundException, and every other status becomes IOException naming the
		/// status.
		/// </summary>
		public AcMAPropDALC(string datFileName, string userId = " ",
							bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
							int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#region Opening the DAT File

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
						   bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Stored as well as returned so that later calls, and Save's update-or-insert choice,
			// see the open result.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			return _btrStatus;
		}

		#endregion 

		/// <summary>
		/// Same as Get. Because commonObject is passed by ref, a hit replaces its fields with the
		/// stored record and a miss clears them.
		/// </summary>
		public bool Exists(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		public BtrStatus GetEqual(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}


		public BtrStatus GetLess(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}


		#region Get the entire list

		/// <summary>
		/// keyNumber -1 walks the whole file from the first record on key 0 and returns every
		/// record. keyNumber 0 starts at the first record at or after commonObject's key 0 and
		/// collects while AccidentNum matches, trimmed and case-insensitive. For example,
		/// AccidentNum "a12 " with a blank OtherPropertyNum gathers every "A12" record. Other
		/// values of -1 or higher throw ArgumentException once a record is found, but return an
		/// empty list if the start read fails. Values below -1 throw ArgumentOutOfRangeException.
		/// </summary>
		public List<AcMAProp> GetList(AcMAProp commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<AcMAProp> list = new List<AcMAProp>();
			bool flagToKeep = true;

			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// commonObject is needed only on the keyed path; with -1 it may be null.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				else
				{
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				}
			}

			while (_btrStatus == BtrStatus.Success && flagToKeep == true)
			{
				// localInstance exists only for the comparisons and is disposed each pass. Each
				// list entry is a separate object built by GetRecordData.
				using (AcMAProp localInstance = new AcMAProp())
				{
					localInstance.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							list.Add(GetRecordData());
							break;
						case 0:
							if (localInstance.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
							{
								// A blank OtherPropertyNum on the search object matches any
								// property number. A non-blank one ends the scan at the first
								// record with a different number.
								if (localInstance.OtherPropertyNum.Trim().ToUpper() != commonObject.OtherPropertyNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.OtherPropertyNum.Trim()))
								{
									flagToKeep = false;
								}
								else
								{
									list.Add(GetRecordData());
								}
							}
							else
							{
								flagToKeep = false;
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					} // END SWITCH
				} // END USING

				// Advances on the same key that positioned the scan. The loop ends at the first
				// non-success status, such as end of file.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}

			} // END WHILE

			return list;
		}

		#endregion 


		public BtrStatus GetNext(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref AcMAProp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref AcMAProp commonObject)
		{
			// With no bookmark set, this returns InvalidPosition and leaves commonObject
			// untouched.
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
			else
			{
				_btrStatus = BtrStatus.InvalidPosition;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref AcMAProp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast(ref AcMAProp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext(ref AcMAProp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious(ref AcMAProp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Builds a fresh object from the current record buffer, so list entries do not share state
		/// with the search object.
		/// </summary>
		private AcMAProp GetRecordData()
		{
			AcMAProp data = new AcMAProp();
			data.tRecBuffer = _datFile.Record.ValueRaw;
			return data;
		}

		/// <summary>
		/// Step operations ignore keyNumber and move in the file's physical order. Get operations
		/// follow the given key.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcMAProp commonObject, short keyNumber = 0)
		{
			// Loaded first so the positioning call starts from the caller's current record values.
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

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On failure the caller's object is cleared, so its fields must not be used
				// without checking the returned status.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}


		/// <summary>
		/// Exists positions the file on the matching record, and DeleteLast then removes that
		/// record. Returns false when no match is found or the delete fails.
		/// </summary>
		public bool Delete(AcMAProp commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return (_btrStatus == BtrStatus.Success) ? true : false;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The buffer is copied back only on success, because the file may fill in values during
		/// the insert.
		/// </summary>
		public BtrStatus Insert(ref AcMAProp commonObject)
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
		/// tempCommObj is filled from commonObject before Exists runs, because Exists replaces or
		/// clears commonObject's buffer. Update then writes over the record that Exists positioned
		/// on.
		/// </summary>
		public bool InsertOrUpdate(AcMAProp commonObject, short keyNumber = 0)		
		{
			AcMAProp tempCommObj = new AcMAProp();
			tempCommObj.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref tempCommObj) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref tempCommObj) == BtrStatus.Success);
			}
		}

		/// <summary>
		/// Saves the record; if the save inserts a new one, it then takes a multi-record lock on
		/// it.
		/// </summary>
		public BtrStatus SaveAndLockMulti(AcMAProp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetMultipleWithLock);
		}

		/// <summary>
		/// Saves the record; if the save inserts a new one, it then takes a single-record lock on
		/// it.
		/// </summary>
		public BtrStatus SaveAndLockSingle(AcMAProp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetDirectWithSingleWait);
		}

		/// <summary>
		/// Writes over the record the file is currently positioned on, so a successful Get must
		/// come first.
		/// </summary>
		public BtrStatus Update(ref AcMAProp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Only NotSet and the two lock opcodes are accepted. A Success status left by the previous
		/// call means the record was just read, so it is updated in place. Any other status leads
		/// to an insert. Locking happens only after a successful insert, never on the update path.
		/// </summary>
		private BtrStatus Save(AcMAProp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
		{
			if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.GetDirectWithSingleWait &&
				lockType != BtrOpCode.GetMultipleWithLock)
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
						case BtrOpCode.GetDirectWithSingleWait:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetMultipleWithLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}


		/// <summary>
		/// The buffer is copied back whatever the status. When the base class's RecordWasLocked
		/// reports true, this throws RecordLockedException instead of returning false.
		/// </summary>
		public bool LockMultiRecord(ref AcMAProp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", 
												"", "", 0);
			}
			
			return (_btrStatus == BtrStatus.Success);
			
		}

		/// <summary>
		/// Single-record counterpart of LockMultiRecord, with the same copy-back and the same
		/// exception.
		/// </summary>
		public bool LockSingleRecord(ref AcMAProp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
												"", "", 0);
			}
			
			return (_btrStatus == BtrStatus.Success);
		}
	}
}
