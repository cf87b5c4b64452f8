/*
 * Wraps one record file for Oldalarm objects, reached through the inherited _datFile, and offers
 * key and step reads, listing, inserting, updating, deleting and locking. Every method moves data
 * through the file's shared record buffer: it copies the object's tRecBuffer in, runs one file
 * call, and copies the buffer back out. Each call stores its result in the inherited _btrStatus,
 * and Save reads that field to choose between insert and update, so call order matters. Read
 * failures clear the caller's object, while failed writes leave it as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

// ReSharper disable CheckNamespace

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class OldalarmDALC : _BaseDALC
	{
		public OldalarmDALC() { }
		/// <summary>
		/// Opens the file at once and turns a failed open into an exception. A missing file raises
		/// FileNotFoundException, and any other non-Ok status raises IOException with the status in
		/// its message.
		/// </summary>
		public OldalarmDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					// Nothing to see...
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		/// <summary>
		/// Forwards to the base overload, passing -1 for its eight trailing arguments, and keeps
		/// the result in _btrStatus for later calls.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Same as Get: the lookup also positions the file on the match and loads it into the
		/// object, or clears the object on a miss.
		/// </summary>
		public bool Exists(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		public BtrStatus GetEqual(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Passing keyNumber -1 returns every record in file order. Passing 0 returns the run of
		/// records whose E1 matches commonObject.E1, starting from the first key greater than or
		/// equal to it. Any value below -1 throws before the file is touched.
		/// </summary>
		public List<Oldalarm> GetList(Oldalarm commonObject, Int16 keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			bool commonObjectIsMatch = true;
			var returnList = new List<Oldalarm>();

			if (keyNumber == -1)
			{
				// Reads the first record without a key, and the loop below then uses the keyless
				// GetNext, so records come back in file order.
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The search value comes from the caller's buffer, so commonObject must already
				// hold the key fields.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// If the first read fails, the loop never runs and an empty list is returned. For keys
			// above 0 this means no exception is thrown either.
			while (_btrStatus == BtrStatus.Ok && commonObjectIsMatch)
			{
				using (var tempTableRecord = new Oldalarm {tRecBuffer = _datFile.Record.ValueRaw})
				{
					commonObjectIsMatch = true;

					if (keyNumber == -1)
					{
						returnList.Add(GetRecordData());
					}
					else if (keyNumber == 0)
					{
						// Compares trimmed, upper-cased values, so " ab" matches "AB". Records
						// come back in key order, so the first mismatch ends the run and the loop
						// stops.
						if (tempTableRecord.E1.Trim().ToUpper() == commonObject.E1.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							commonObjectIsMatch = false;
						}
					}
					else
					{
						// Reached only after a successful first read, and only for keys other than
						// -1 and 0.
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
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
			}

			return returnList;
		}

		public BtrStatus GetNext(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Reads the bookmarked record directly, using the key number stored with the bookmark.
		/// </summary>
		public BtrStatus GoToBookMark(ref Oldalarm commonObject)
		{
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

			// No bookmark means no file call, and the object is left untouched.
			_btrStatus = BtrStatus.InvalidPosition;
			return _btrStatus;
		}

		public BtrStatus StepFirst(ref Oldalarm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref Oldalarm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref Oldalarm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref Oldalarm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private Oldalarm GetRecordData()
		{
			return new Oldalarm {tRecBuffer = _datFile.Record.ValueRaw};
		}

		/// <summary>
		/// Load the caller's buffer first, because key-based operations take their search value
		/// from it. The Step cases ignore keyNumber. An operation code not listed here runs no file
		/// call and returns the earlier _btrStatus, but the buffer copy below still happens.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Oldalarm commonObject, Int16 keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.RecordGetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.RecordGetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.RecordGetGreater:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.RecordGetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.RecordGetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.RecordGetLess:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.RecordGetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.RecordGetNext:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.RecordGetPrevious:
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

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On failure the object is cleared, so callers cannot mistake stale data for a
				// found record.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// Exists does a GetEqual on the key to position the file on the matching record, and
		/// DeleteLast then acts on that position. A missing record returns false without a delete
		/// attempt.
		/// </summary>
		public bool Delete(Oldalarm commonObject, Int16 keyNumber = 0)
		{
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

		/// <summary>
		/// On failure the object keeps its own buffer, unlike the read methods, which clear it.
		/// </summary>
		public BtrStatus Insert(ref Oldalarm commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public bool InsertOrUpdate(Oldalarm commonObject, Int16 keyNumber = 0)
		{
			var tmpCommonObject = new Oldalarm {tRecBuffer = commonObject.tRecBuffer};

			// Only this lookup's status chooses between Update and Insert. It runs on a copy, so
			// the caller's object is what gets written.
			if (Exists(ref tmpCommonObject, keyNumber))
			{
				return Update(ref commonObject) == BtrStatus.Ok;
			}
			else
			{
				return Insert(ref commonObject) == BtrStatus.Ok;
			}
		}

		/// <summary>
		/// Both SaveAndLock methods depend on _btrStatus left by the previous call: Ok means
		/// update, anything else means insert.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetFirstAndLock);
		}

		public BtrStatus SaveAndLockSingle(Oldalarm commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLock);
		}

		public BtrStatus Update(ref Oldalarm commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		private BtrStatus Save(Oldalarm commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// None is accepted here, but neither public caller passes it.
			if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetEqualAndLock) && (lockType != BtrOpCode.GetFirstAndLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// No lookup is made here. The branch uses whatever status the last operation on this
			// instance left behind, such as a preceding Get.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Ok)
				{
					// Locking follows only a successful insert, not an update. The lock call
					// overwrites _btrStatus, so the returned status is the lock's.
					switch (lockType)
					{
						case BtrOpCode.GetEqualAndLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetFirstAndLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		public bool LockMultiRecord(ref Oldalarm commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// Copies the buffer back whatever the status, so the object reflects the record as
			// locked or as returned by the file.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock held elsewhere becomes a RecordLockedException. Every other failure is
			// returned as false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return _btrStatus == BtrStatus.Ok;
			}
		}

		public bool LockSingleRecord(ref Oldalarm commonObject, Int16 keyNumber)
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
				return _btrStatus == BtrStatus.Ok;
			}
		}

	}

}
