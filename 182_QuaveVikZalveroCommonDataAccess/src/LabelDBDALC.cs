/*
 * Reads, writes and locks LabelDB records in one opened DAT file. Most methods copy the object's
 * tRecBuffer into _datFile.Record.ValueRaw, call the file, then copy the file's record back into
 * the object. Every call stores its result in the shared _btrStatus field, and Save picks update
 * or insert from that field, so the order of calls matters. All keyed and step reads run through
 * ExecuteBtrieveGetOperation. Exists, Get, Delete and InsertOrUpdate all start with a GetEqual
 * lookup, and GetList walks the file into a list of new objects.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	public class LabelDBDALC : _BaseDALC
	{
		//*****************************Constructors*****************************//
		#region Constructors

		public LabelDBDALC()
		{
		}

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception. A FileNotFound status
		/// gives FileNotFoundException, and any other status except NoError gives IOException with
		/// that status in the message.
		/// </summary>
		public LabelDBDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion Constructors


		//*******************************Properties*******************************//
		#region Properties
		#endregion Properties


		//********************************Methods*********************************//
		#region Methods

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is stored so the constructor's switch can read it after this call
			// returns.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			return _btrStatus;
		}

		/// <summary>
		/// Behaves the same as Get: on a hit commonObject holds the stored record, and on a miss it
		/// is cleared.
		/// </summary>
		public bool Exists(ref LabelDB commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref LabelDB commonObject, short keyNumber = 0)
		{
			// True only for NoError. Any other status, not-found included, gives false and leaves
			// commonObject cleared.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}


		public BtrStatus GetEqual(ref LabelDB commonObject, short keyNumber = 0)
		{
			// The key fields already in commonObject's buffer are the search value for keyNumber.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref LabelDB commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref LabelDB commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref LabelDB commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref LabelDB commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref LabelDB commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref LabelDB commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		public List<LabelDB> GetList(LabelDB commonObject, short keyNumber)
		{
			// A keyNumber of -1 returns the whole file, and anything below -1 is rejected here.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<LabelDB> commonObjectList = new List<LabelDB>();
			bool compare = true;

			if (keyNumber == -1)
			{
				// This path reads the first record on key 0 and later calls GetNext with no key,
				// so commonObject is never read and may be null.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// The caller's buffer seeds the search, so the walk starts at the first record
				// whose key is at or after it.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.NoError && compare)
			{
				using (LabelDB tempObject = new LabelDB())
				{
					tempObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							// GetRecordData builds a fresh object from the current record, so each
							// list entry is separate from tempObject, which is disposed when the
							// using block ends.
							commonObjectList.Add(GetRecordData());
							break;

						case 0:
							// Both sides are trimmed and upper-cased, so " ab " matches "AB". The
							// first record that does not match sets compare to false and ends the
							// walk.
							if (tempObject.StyleNumber.Trim().ToUpper() == commonObject.StyleNumber.Trim().ToUpper())
							{
								commonObjectList.Add(GetRecordData());
							}
							else
							{
								compare = false;
							}
							break;

						default:
							// Any key other than -1 or 0 throws, but only once a record has been
							// read. If the first read fails, an empty list is returned without
							// error.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// The loop stops at the first status other than NoError, and that status stays in
				// _btrStatus for the caller.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return commonObjectList;
		}


		public BtrStatus GetNext(ref LabelDB commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref LabelDB commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}


		public BtrStatus GoToBookMark(ref LabelDB commonObject)
		{
			// The stored bookmark is read back with the key it was recorded on.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}

				return _btrStatus;
			}

			// With no bookmark set, commonObject is left as it was and the file is not read.
			_btrStatus = BtrStatus.BookmarkNotSet;
			return _btrStatus;
		}


		public BtrStatus StepFirst(ref LabelDB commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref LabelDB commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref LabelDB commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref LabelDB commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}



		//Private Methods

		private LabelDB GetRecordData()
		{
			LabelDB commonObject = new LabelDB();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}


		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LabelDB commonObject, short keyNumber = 0)
		{
			// The object's buffer goes into the file first, because keyed operations take their
			// search value from it.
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


				// Step operations ignore keyNumber.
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

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// After any failure the object is cleared, so its key values cannot be reused for
				// a retry without refilling them.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}



		//*******************************Save Operations*******************************//
		//Delete Methods

		public bool Delete(LabelDB commonObject, short keyNumber = 0)
		{
			// The record must first be found by GetEqual on keyNumber. On a miss nothing is
			// deleted and false is returned. The caller's object is loaded or cleared by that
			// lookup.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return _btrStatus == BtrStatus.NoError;
			}
			else
			{
				return false;
			}
		}


		//Insert Methods

		public BtrStatus Insert(ref LabelDB commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.NoError)
			{
				// On failure commonObject keeps what the caller passed, whereas the Get methods
				// clear it.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}


		//InsertOrUpdate Methods

		public bool InsertOrUpdate(LabelDB commonObject, short keyNumber = 0)
		{
			LabelDB newObject = new LabelDB();
			// newObject is given the caller's buffer before Exists runs. Exists loads the stored
			// record into commonObject on a hit and clears it on a miss, and the update or insert
			// then uses newObject.
			newObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return Update(ref newObject) == BtrStatus.NoError;
			}
			else
			{
				return Insert(ref newObject) == BtrStatus.NoError;
			}
		}


		//SaveAndLockMulti Methods

		public BtrStatus SaveAndLockMulti(LabelDB commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}


		//SaveAndLockSingle Methods

		public BtrStatus SaveAndLockSingle(LabelDB commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}


		//Update Methods

		public BtrStatus Update(ref LabelDB commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.UpdateRecord();

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}



		//Private Save Methods

		private BtrStatus Save(LabelDB commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOperation)
		{
			// Only NoOperation, LockSingle and LockMulti are accepted.
			if (lockType != BtrOpCode.NoOperation && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Update or insert is chosen from the status left by the previous call on this
			// instance, not by a lookup here. For example, after a GetEqual that failed,
			// SaveAndLockSingle inserts and then locks.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// A lock is taken only after a new insert. On the update path, keyNumber and
					// lockType have no effect.
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}


		//Locking Methods

		public bool LockMultiRecord(ref LabelDB commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The file's buffer is copied back to the object whatever the lock status was.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				// A lock refused because the record is in use throws instead of returning false.
				// When reached from Save, the record inserted just before stays in the file.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return _btrStatus == BtrStatus.NoError;
		}

		public bool LockSingleRecord(ref LabelDB commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return _btrStatus == BtrStatus.NoError;
		}
		#endregion Methods
	}
}
