/*
 * Wraps one Btrieve-style DAT file of Suicide records, moving each record's raw buffer between a
 * Suicide object and the file's current record. Almost every operation loads the caller's
 * tRecBuffer into _datFile.Record, runs one file call, stores the outcome in the shared _btrStatus
 * field, then copies the record back on success or clears the object on failure. Reads either
 * position by key (Get*) or walk physical order (Step*). Save depends on the status left by
 * whatever ran just before it, so that earlier call decides between update and insert.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class SuicideDALC : _BaseDALC
	{
		#region Constructors.
		public SuicideDALC() { }

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception, so a constructed
		/// instance is always backed by an open file. A missing file raises FileNotFoundException,
		/// and any other non-success status raises IOException with that status in the message.
		/// </summary>
		public SuicideDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ExclusiveWrite, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;

				case BtrStatus.FileNotFound:
					{
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					}

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		#region Openers and Closers.
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ExclusiveWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Passes the fixed numeric arguments to the base opener unchanged, and keeps the
			// resulting status in _btrStatus for later status checks.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 70, 78, 82, -1, 89, 97, 101, -1);
			return _btrStatus;
		}
		#endregion

		#region Getters.
		/// <summary>
		/// Same as Get. On a miss the object's buffer is cleared, because the shared get helper
		/// clears it on any failure.
		/// </summary>
		public bool Exists(ref Suicide commonObject, short keyNumber = 0)
		{
			return (Get(ref commonObject, keyNumber));
		}

		public bool Get(ref Suicide commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		public BtrStatus GetEqual(ref Suicide commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref Suicide commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref Suicide commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref Suicide commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref Suicide commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref Suicide commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref Suicide commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Builds a list in one of two ways. Key -1 returns every record in file order and ignores
		/// commonObject, which may then be null. Key 0 starts at the first record whose key is
		/// greater than or equal to commonObject's, and collects records while ArrestNum matches
		/// after trimming and upper-casing. Any other key of 0 or more throws ArgumentException,
		/// but only once a first record is read, so an empty result returns an empty list instead.
		/// </summary>
		public List<Suicide> GetList(Suicide commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Suicide> recordList = new List<Suicide>();

			bool addRecord = true;
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The key search reads its key value from the record buffer, so the caller's
				// buffer must be loaded first.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.Success)
			{
				using (Suicide tmpCommonObject = new Suicide())
				{
					tmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							{
								Suicide recordData = GetRecordData();
								{
									recordList.Add(recordData);
								}
							}
							break;

						case 0:
							{
								if (tmpCommonObject.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
								{
									Suicide recordData = GetRecordData();
									{
										recordList.Add(recordData);
									}
								}
								else
								{
									// A mismatch ends the run. Records are in key order, so no
									// later record can match.
									addRecord = false;
								}
							}
							break;

						default:
							{
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
							}
					}
				}

				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}

				// The next record has already been read at this point, and this check stops before
				// it is examined. A failed read ends the loop through the while condition instead.
				if ((_btrStatus == BtrStatus.Success) && !addRecord)
				{
					break;
				}
			}

			return recordList;
		}

		public BtrStatus GetNext(ref Suicide commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref Suicide commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref Suicide commonObject)
		{
			// Without a stored bookmark no direct read is attempted, and the object is left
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
				_btrStatus = BtrStatus.NoPositioninmg;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref Suicide commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref Suicide commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref Suicide commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref Suicide commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private Suicide GetRecordData()
		{
			Suicide retVal = new Suicide();
			{
				retVal.tRecBuffer = _datFile.Record.ValueRaw;
				return retVal;
			}
		}

		/// <summary>
		/// Shared path for all positioned and stepped reads. Get operations use the loaded buffer
		/// as the key to search from. The Step operations take no key, so keyNumber is not used for
		/// them.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Suicide commonObject, short keyNumber = 0)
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

			// The caller's object always ends up in step with the outcome: it holds the fetched
			// record on success and is cleared on failure.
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

		#region Deleters.
		/// <summary>
		/// Exists reads the record by key first, so DeleteLast runs directly after that read. A
		/// failed lookup returns false without attempting a delete.
		/// </summary>
		public bool Delete(Suicide commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return (_btrStatus == BtrStatus.Success);
			}
			else
			{
				return false;
			}
		}
		#endregion

		#region Inserters / Updaters.
		public BtrStatus Insert(ref Suicide commonObject)
		{
			// Unlike the reads, a failed insert leaves the caller's buffer as it was.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public bool InsertOrUpdate(Suicide commonObject, short keyNumber = 0)
		{
			Suicide tmpCommonObject = new Suicide();

			// The buffer is captured before Exists runs, because Exists overwrites commonObject's
			// buffer with the stored record or clears it. The captured values are what gets
			// written.
			tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref tmpCommonObject) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref tmpCommonObject) == BtrStatus.Success);
			}
		}

		public BtrStatus SaveAndLockMulti(Suicide commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetMultiple);
		}

		public BtrStatus SaveAndLockSingle(Suicide commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetSingle);
		}

		public BtrStatus Update(ref Suicide commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Only None, GetSingle and GetMultiple are accepted as lock kinds. Update or insert is
		/// chosen from _btrStatus as left by the previous operation. For example, a successful
		/// GetEqual before Save leads to an update, while a failed one leads to an insert.
		/// </summary>
		private BtrStatus Save(Suicide commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetSingle) && (lockType != BtrOpCode.GetMultiple))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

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
					// Locking is attempted only after a successful insert. The update path never
					// locks.
					switch (lockType)
					{
						case BtrOpCode.GetSingle:
							{
								LockSingleRecord(ref commonObject, keyNumber);
							}
							break;

						case BtrOpCode.GetMultiple:
							{
								LockMultiRecord(ref commonObject, keyNumber);
							}
							break;
					}
				}
			}

			return _btrStatus;
		}

		public bool LockMultiRecord(ref Suicide commonObject, short keyNumber)
		{
			// The buffer is copied back whatever the status, and a lock conflict reported by
			// RecordWasLocked is raised as RecordLockedException instead of returned as false.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return (_btrStatus == BtrStatus.Success);
		}

		public bool LockSingleRecord(ref Suicide commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Behaves like LockMultiRecord but calls the file's single-record lock.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return (_btrStatus == BtrStatus.Success);
		}
		#endregion
	}
}
