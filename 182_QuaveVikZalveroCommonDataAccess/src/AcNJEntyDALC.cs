/*
 * Wraps a Btrieve-style data file of AcNJEnty records, opened through the base class, with keyed
 * lookups, physical steps, bookmark returns, list reads, inserts, updates, deletes and locks. Each
 * operation copies the caller's record buffer into the shared _datFile.Record, runs one file call,
 * and copies the record back into the object on success. The last result is kept in _btrStatus,
 * and Save reads that field, so the call made just before Save decides whether it updates or
 * inserts. A file must be opened, through the constructor or OpenFile, before any other method is
 * used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
namespace QuaveVik.Zalvero.Common.DataAccess
{
	// ReSharper disable InconsistentNaming
	// ReSharper disable ConvertToConstant
	public class AcNJEntyDALC : _BaseDALC
	{
		public AcNJEntyDALC() { }

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception: FileNotFoundException
		/// when the status is FileNotFound, IOException carrying the status text for any other
		/// failure.
		/// </summary>
		public AcNJEntyDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
		                    int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			if (_btrStatus != BtrStatus.Success)
			{
				if (_btrStatus == BtrStatus.FileNotFound)
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				else
					throw new IOException(
						string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName,
						              _btrStatus.ToString()));
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
		                          bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The fixed numeric arguments are passed to the base open exactly as written, and the
			// returned status is also stored for later calls.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 336, 344,
			                           348, -1, 355, 363, 367, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Shares Get's side effect: on a hit the object is overwritten with the stored record, and
		/// on a miss it is cleared.
		/// </summary>
		public bool Exists(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		public BtrStatus GetEqual(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstKey, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLastKey, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Collects records into a new list. With keyNumber -1 the whole file is read along key 0.
		/// With 0 the read starts at the caller's key and continues while AccidentNum matches,
		/// ignoring case and outer spaces. When the caller's EntityNum is not blank, EntityNum must
		/// match too. Any other key throws, but only once a first record has been found; otherwise
		/// the list comes back empty.
		/// </summary>
		public List<AcNJEnty> GetList(AcNJEnty commonObject, short keyNumber)
		{
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");
			List<AcNJEnty> returnList = new List<AcNJEnty>();
			// Stays true while records still match, and the first mismatch ends the loop.
			bool isIncorrectRec = true;


			if (keyNumber == -1)
				_btrStatus = _datFile.GetFirst(0);
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
				// The caller's buffer acts as the search key for the first greater-or-equal read.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == BtrStatus.Success && isIncorrectRec)
			{
				if (isIncorrectRec == true)
				{
					using (AcNJEnty tmpAcNJEnty = new AcNJEnty())
					{
						tmpAcNJEnty.tRecBuffer = _datFile.Record.ValueRaw;
						switch (keyNumber)
						{
							case -1:
								returnList.Add(GetRecordData());
								break;
							case 0:
								// For example, a stored "ab12 " matches a requested "AB12" after
								// Trim and ToUpper, so the record is added.
								if (tmpAcNJEnty.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
								{
									if (tmpAcNJEnty.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper() &&
									    !string.IsNullOrEmpty(commonObject.EntityNum.Trim()))
										isIncorrectRec = false;
									else
										returnList.Add(GetRecordData());
								}
								else
									isIncorrectRec = false;
								break;
							default:
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
						}
					}
				}
				// Advances along the same key used for the first read, so the rows come back in
				// that key's order.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}
			return returnList;
		}

		public BtrStatus GetNext(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref AcNJEnty commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Reads the record saved by the file's bookmark, using the key stored with it. With no
		/// bookmark set, the file is not touched and BookmarkNotSet is returned.
		/// </summary>
		public BtrStatus GoToBookMark(ref AcNJEnty commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();
				return _btrStatus;
			}
			_btrStatus = BtrStatus.BookmarkNotSet;
			return _btrStatus;
		}

		public BtrStatus StepFirst(ref AcNJEnty commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref AcNJEnty commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref AcNJEnty commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref AcNJEnty commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Builds a new object for each record, so the list entries never share a buffer with the
		/// loop's temporary object.
		/// </summary>
		private AcNJEnty GetRecordData()
		{
			AcNJEnty returnAcNJEnty = new AcNJEnty();
			returnAcNJEnty.tRecBuffer = _datFile.Record.ValueRaw;
			return returnAcNJEnty;
		}

		/// <summary>
		/// Loads the caller's buffer first, because keyed reads use it as the key. Step operations
		/// ignore keyNumber. An opcode not listed leaves _btrStatus as it was. On failure the
		/// object is cleared, so the caller never keeps data from an earlier record.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcNJEnty commonObject, short keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirstKey:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLastKey:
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

			if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();
			return _btrStatus;
		}

		/// <summary>
		/// Deletes only after an equal-key read on keyNumber succeeds. That read also overwrites
		/// commonObject with the stored record.
		/// </summary>
		public bool Delete(AcNJEnty commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
					return true;
				return false;
			}
			return false;
		}

		/// <summary>
		/// On success the buffer is copied back, so any changes the file made to the record reach
		/// the caller.
		/// </summary>
		public BtrStatus Insert(ref AcNJEnty commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success) 
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		public bool InsertOrUpdate(AcNJEnty commonObject, short keyNumber = 0)
		{
			// Takes a copy first, because Exists overwrites or clears commonObject. The copy keeps
			// the caller's data for the write that follows.
			AcNJEnty tmpcommonObject = new AcNJEnty();
			tmpcommonObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref tmpcommonObject) == BtrStatus.Success);
			else
				return (Insert(ref tmpcommonObject) == BtrStatus.Success);
		}

		public BtrStatus SaveAndLockMulti(AcNJEnty commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMult);
		}

		public BtrStatus SaveAndLockSingle(AcNJEnty commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		public BtrStatus Update(ref AcNJEnty commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The -1 argument is passed to the file's update as given.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}


		/// <summary>
		/// Chooses between update and insert from the status left by the previous call, not from a
		/// lookup made here. Locking is attempted only after a successful insert. The lock call's
		/// result replaces _btrStatus, and that value is returned.
		/// </summary>
		private BtrStatus Save(AcNJEnty commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None, LockSingle and LockMult are accepted. Any other opcode is rejected before
			// the file is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMult)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Success)
				_btrStatus = _datFile.UpdateRecord(-1);
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMult:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Copies the buffer back whatever the status. When the base reports RecordWasLocked, it
		/// throws RecordLockedException instead of returning false.
		/// </summary>
		public bool LockMultiRecord(ref AcNJEnty commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// Works like LockMultiRecord but calls the file's single-record lock, with the same
		/// copy-back and the same exception when the record was locked.
		/// </summary>
		public bool LockSingleRecord(ref AcNJEnty commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.Success;
		}
	}
	// ReSharper restore InconsistentNaming
	// ReSharper restore ConvertToConstant
}
