/*
 * Wraps one keyed record file for IbrErExp records, moving each record between the object's
 * tRecBuffer and the file's Record.ValueRaw. Every operation stores its result in the shared
 * _btrStatus, and later calls read it: Save chooses between update and insert from it, and the
 * lock methods check RecordWasLocked after it is set. The single-record reads, the steps, the
 * bookmark jump and the inserts and updates copy the record back into the caller's object when
 * they succeed. GetList does a filtered scan along one key and returns new objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class IbrErExpDALC : _BaseDALC
	{
		#region Constructors
		public IbrErExpDALC()
		{
		}

		/// <summary>
		/// Opens the file at once. Only a Noerror status leaves a usable object; a missing file
		/// throws FileNotFoundException, and any other status throws IOException with that status
		/// in the message.
		/// </summary>
		public IbrErExpDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.Noerror:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		#region Methods

		#region Base Method Overrides
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Passes -1 for each of the eight extra integer arguments of the base overload and
			// keeps the result in _btrStatus for later calls.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}
		#endregion

		#region BtrGet type Methods
		/// <summary>
		/// Goes through Get and GetEqual, so a record that is found replaces the buffer of
		/// commonObject, and a miss clears it.
		/// </summary>
		public bool Exists(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Noerror;
		}

		public BtrStatus GetEqual(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// A keyNumber of -1 returns every record in key 0 order. Keys 0 to 2 first seek
		/// GetGreaterOrEqual with commonObject as the search value, then read forward until a
		/// record fails the match. Values below -1 throw before any read. Values above 2 throw only
		/// if the first read succeeds; otherwise an empty list comes back.
		/// </summary>
		public List<IbrErExp> GetList(IbrErExp commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			// Set to false by the first record that does not match. This ends the loop after the
			// GetNext that follows that record.
			bool isMatch = true;
			List<IbrErExp> list = new List<IbrErExp>();
			if (keyNumber == -1)
			{
				// A full scan ignores commonObject, so it may be null only in this case.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// Loads the caller's buffer so the seek uses its key fields as the starting value.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == BtrStatus.Noerror)
			{
				// A temporary object is used only to read this record's fields for the comparison.
				// It is disposed at the end of each pass.
				using (IbrErExp compareRecord = new IbrErExp())
				{
					compareRecord.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							{
								list.Add(GetRecordData());
								break;
							}
						case 0:
							{
								// Comparisons ignore case and surrounding blanks. The break leaves
								// the switch with isMatch still true, so the scan goes on.
								if (compareRecord.ExportID.Trim().ToUpper() == commonObject.ExportID.Trim().ToUpper())
								{
									list.Add(GetRecordData());
									break;
								}
								isMatch = false;
								break;
							}
						case 1:
							{
								// OriNumber must always match. CaseNumber, ExportDate, ExportTime
								// and ExportType filter only when they are non-blank on
								// commonObject. For example, OriNumber "A1" with every other field
								// blank lists each record for A1 that follows in key order. A
								// record that fails one of these filters ends the scan; it is not
								// skipped.
								if (compareRecord.OriNumber.Trim().ToUpper() == commonObject.OriNumber.Trim().ToUpper())
								{
									if (compareRecord.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
									{
										isMatch = false;
										break;
									}
									if (compareRecord.ExportDate.Trim().ToUpper() != commonObject.ExportDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ExportDate.Trim()))
									{
										isMatch = false;
										break;
									}
									if (compareRecord.ExportTime.Trim().ToUpper() != commonObject.ExportTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ExportTime.Trim()))
									{
										isMatch = false;
										break;
									}
									if (compareRecord.ExportType.Trim().ToUpper() != commonObject.ExportType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ExportType.Trim()))
									{
										isMatch = false;
										break;
									}
									list.Add(GetRecordData());
									break;
								}
								isMatch = false;
								break;
							}
						case 2:
							{
								if (compareRecord.ErrorID.Trim().ToUpper() == commonObject.ErrorID.Trim().ToUpper())
								{
									list.Add(GetRecordData());
									break;
								}
								isMatch = false;
								break;
							}
						default:
							{
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
							}
					}
				}
				// Walks the same key used for the seek so that records come in key order. A full
				// scan walks key 0.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
				// The loop goes on only when the read succeeded and the last record matched. When
				// the read fails or a record does not match, the loop exits, and _btrStatus keeps
				// that last result.
				if (_btrStatus == BtrStatus.Noerror && isMatch)
				{
					continue;
				}
				break;
			}
			return list;
		}

		public BtrStatus GetNext(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref IbrErExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		#endregion

		#region BtrStep type Methods
		/// <summary>
		/// Returns InvalidPositioning without touching commonObject when no bookmark is set.
		/// Otherwise it reads the bookmarked record along the key saved with the bookmark.
		/// </summary>
		public BtrStatus GoToBookMark(ref IbrErExp commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Noerror)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.InvalidPositioning;
			return _btrStatus;
		}

		public BtrStatus StepFirst(ref IbrErExp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast(ref IbrErExp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext(ref IbrErExp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious(ref IbrErExp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		#endregion

		#region Helper Methods for the BtrGet and BtrStep Methods
		/// <summary>
		/// Builds a fresh object from the current record so that each list entry has its own
		/// instance.
		/// </summary>
		private IbrErExp GetRecordData()
		{
			IbrErExp commonObject = new IbrErExp();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		/// The caller's buffer is sent as the key value for the keyed reads. On success the record
		/// that was read replaces that buffer; on any other status the object is cleared, so a
		/// failed read never leaves stale data. The Step operations do not pass keyNumber on.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrErExp commonObject, short keyNumber = 0)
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
			if (_btrStatus == BtrStatus.Noerror)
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

		#region BtrDelete, BtrInsert, BtrSave, BtrUpdate Methods
		/// <summary>
		/// Exists does a GetEqual first, so DeleteLast runs only after that read succeeds. The
		/// buffer of commonObject is replaced by the stored record, or cleared on a miss.
		/// </summary>
		public bool Delete(IbrErExp commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Noerror)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		public BtrStatus Insert(ref IbrErExp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Noerror)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// newCommonObject takes the caller's buffer before Exists runs, because Exists rewrites or
		/// clears commonObject's buffer. The update or the insert is then sent from
		/// newCommonObject. Update relies on the GetEqual that Exists just did.
		/// </summary>
		public bool InsertOrUpdate(IbrErExp commonObject, short keyNumber = 0)
		{
			IbrErExp newCommonObject = new IbrErExp();
			newCommonObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				return Update(ref newCommonObject) == BtrStatus.Noerror;
			}
			return Insert(ref newCommonObject) == BtrStatus.Noerror;
		}

		/// <summary>
		/// Both Save wrappers depend on the _btrStatus left by the previous call. A preceding
		/// GetEqual for the same key decides whether the record is updated or inserted.
		/// </summary>
		public BtrStatus SaveAndLockMulti(IbrErExp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiLock);
		}

		public BtrStatus SaveAndLockSingle(IbrErExp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleLock);
		}

		/// <summary>
		/// Passes -1 for the key and writes to the record the file is positioned on, so a
		/// successful read of that record must come first.
		/// </summary>
		public BtrStatus Update(ref IbrErExp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Noerror)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#endregion

		#region Helper Methods for the BtrDelete, BtrInsert, BtrSave, BtrUpdate Methods
		/// <summary>
		/// Only Undefined and the two GetEqual lock codes are accepted. With a Noerror status from
		/// the previous operation, the record is updated in place and no lock is taken. With any
		/// other status, the record is inserted and then locked by the chosen mode; Undefined skips
		/// the lock. The return value is the insert or update status, not the lock result.
		/// </summary>
		private BtrStatus Save(IbrErExp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.GetEqualWithSingleLock && lockType != BtrOpCode.GetEqualWithMultiLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Noerror)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Noerror)
				{
					switch (lockType)
					{
						case BtrOpCode.GetEqualWithSingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetEqualWithMultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}
		#endregion

		#region BtrMod type Methods
		public bool LockMultiRecord(ref IbrErExp commonObject, short keyNumber)
		{
			// The buffer is copied back whatever the status, so a failed lock can still change
			// commonObject.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A status showing that the record was in use becomes RecordLockedException instead of
			// a false return. Other failures only return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Noerror;
		}

		public bool LockSingleRecord(ref IbrErExp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// Same rule as LockMultiRecord: if the record was in use, RecordLockedException is
			// thrown; other failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Noerror;
		}
		#endregion

		#endregion
	}
}
