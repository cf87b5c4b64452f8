/*
 * Reads and writes ListKey records in a keyed data file through the base class's _datFile and
 * _btrStatus. Most methods copy the object's tRecBuffer into _datFile.Record, make one file call,
 * keep the result in _btrStatus, and on success copy the record buffer back into the object. The
 * positioning reads all go through ExecuteBtrieveGetOperation, which clears the object with
 * tClearRec when a read fails. GetList repeats GetNext to gather consecutive matching records.
 * Delete and InsertOrUpdate run Exists first, and Save chooses update or insert from whatever
 * status the previous call left in _btrStatus.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using QuaveVik.Zalvero.Common;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;

	public class ListKeyDALC : _BaseDALC
	{
		/// <summary>
		/// Default lockType for Save, and one of the three values Save accepts.
		/// </summary>
		private const BtrOpCode NoLock = BtrOpCode.None;

		public ListKeyDALC()
		{
		}

		/// <summary>
		/// Opens the file straight away: a FileNotFound status becomes FileNotFoundException and
		/// any other non-OK status becomes IOException carrying that status.
		/// </summary>
		public ListKeyDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (this._btrStatus)
			{
			case BtrStatus.BtrOk:
				break;

			case BtrStatus.FileNotFound:
				throw new FileNotFoundException("Could not find DAT file.", datFileName);

			default:
				throw new IOException(string.Concat(new object[] { "Unable to open file '", datFileName, "'.  LastStatus = '", this._btrStatus, "'" }));
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			int numBuffers = 0x1e;
			int lockTimeout = 0x26;
			int maximumUsers = 0x2a;
			int reorganizeTimeStamps = -1;
			int dateFormat = 0x31;
			int timeSeparator = 0x39;
			int numberFormat = 0x3d;
			int loginSeconds = -1;
			// The eight fixed settings go unchanged to the base OpenFile, and the status is kept
			// in _btrStatus as well as returned, so the constructor's switch can read it.
			this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, numBuffers, lockTimeout, maximumUsers, reorganizeTimeStamps, dateFormat, timeSeparator, numberFormat, loginSeconds);
			return this._btrStatus;
		}

		/// <summary>
		/// Same as Get, so it also fills commonObject on a hit or clears it on a miss.
		/// </summary>
		public bool Exists(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.Get(ref commonObject, keyNumber);
		}

		public bool Get(ref ListKey commonObject, short keyNumber = 0)
		{
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.BtrOk);
		}

		public BtrStatus GetEqual(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// keyNumber -1 lists every record from the first in key 0 order, and commonObject may then
		/// be null. Key 0 collects records matching ID plus any non-blank Seq, ContactNum and List.
		/// Key 1 collects records matching List. Comparisons trim and upper-case both sides, so "
		/// abc" matches "ABC". An empty list comes back when the first read fails.
		/// </summary>
		public List<ListKey> GetList(ListKey commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<ListKey> list = new List<ListKey>();
			bool keepGoing = true;
			if (keyNumber == -1)
			{
				this._btrStatus = this._datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// The search values come from commonObject's buffer, and GetGreaterOrEqual lands
				// on the first record at or after them in that key.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}
			// Ends on the first non-OK status, such as running past the last record, or after a
			// record fails to match. Because the key is ordered, the matches run together.
			while (true)
			{
				if (this._btrStatus != BtrStatus.BtrOk)
				{
					break;
				}
				if (!keepGoing)
				{
					break;
				}
				// key only serves for comparison and is disposed each pass. The list gets fresh
				// copies from GetRecordData.
				using (ListKey key = new ListKey())
				{
					key.tRecBuffer = this._datFile.Record.ValueRaw;
					if (keyNumber == -1)
					{
						ListKey recordData = this.GetRecordData();
						list.Add(recordData);
					}
					else
					{
						// A keyNumber other than -1, 0 or 1 throws only here, once a first record
						// has been read, so a file with no record at or after the search values
						// returns an empty list instead.
						if (keyNumber != 0)
						{
							if (keyNumber != 1)
							{
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
							}
							if (key.List.Trim().ToUpper() != commonObject.List.Trim().ToUpper())
							{
								keepGoing = false;
							}
							else
							{
								ListKey recordData = this.GetRecordData();
								list.Add(recordData);
							}
						}
						else if ((key.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()) || (!string.IsNullOrEmpty(commonObject.Seq.Trim()) && (key.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper())))
						{
							// ID always has to match. Seq is checked only when the caller gave
							// one, so a blank Seq matches every sequence for that ID.
							keepGoing = false;
						}
						else if (!string.IsNullOrEmpty(commonObject.ContactNum.Trim()) && (key.ContactNum.Trim().ToUpper() != commonObject.ContactNum.Trim().ToUpper()))
						{
							keepGoing = false;
						}
						else if (!string.IsNullOrEmpty(commonObject.List.Trim()) && (key.List.Trim().ToUpper() != commonObject.List.Trim().ToUpper()))
						{
							keepGoing = false;
						}
						else
						{
							ListKey recordData = this.GetRecordData();
							list.Add(recordData);
						}
					}
				}
				// Both branches advance. The -1 scan stays on key 0 so the order matches its
				// GetFirst(0) start.
				if (keyNumber == -1)
				{
					this._btrStatus = this._datFile.GetNext(0);
					continue;
				}
				this._btrStatus = this._datFile.GetNext(keyNumber);
			}
			return list;
		}

		public BtrStatus GetNext(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref ListKey commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Reads the record saved in the file's bookmark with that bookmark's key. The caller's
		/// buffer is not sent, and it is overwritten on success or cleared on failure.
		/// </summary>
		public BtrStatus GoToBookMark(ref ListKey commonObject)
		{
			if (this._datFile.BookmarkIsSet)
			{
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (this._btrStatus == BtrStatus.BtrOk)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return this._btrStatus;
			}
			// With no bookmark set, no file call is made and InvalidPosition is reported.
			this._btrStatus = BtrStatus.InvalidPosition;
			return this._btrStatus;
		}

		public BtrStatus StepFirst(ref ListKey commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast(ref ListKey commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext(ref ListKey commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious(ref ListKey commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Returns a separate ListKey holding the current record buffer, so list entries do not
		/// share the disposed comparison key.
		/// </summary>
		private ListKey GetRecordData()
		{
			ListKey key = new ListKey();
			key.tRecBuffer = this._datFile.Record.ValueRaw;
			return key;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ListKey commonObject, short keyNumber = 0)
		{
			// The caller's buffer supplies the key values for the Get operations. The Step
			// operations take no key number.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
			case BtrOpCode.GetEqual:
				this._btrStatus = this._datFile.GetEqual(keyNumber);
				break;

			case BtrOpCode.GetGreater:
				this._btrStatus = this._datFile.GetGreater(keyNumber);
				break;

			case BtrOpCode.GetGreaterOrEqual:
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
				break;

			case BtrOpCode.GetLess:
				this._btrStatus = this._datFile.GetLess(keyNumber);
				break;

			case BtrOpCode.GetLessOrEqual:
				this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
				break;

			case BtrOpCode.GetFirst:
				this._btrStatus = this._datFile.GetFirst(keyNumber);
				break;

			case BtrOpCode.GetLast:
				this._btrStatus = this._datFile.GetLast(keyNumber);
				break;

			case BtrOpCode.GetNext:
				this._btrStatus = this._datFile.GetNext(keyNumber);
				break;

			case BtrOpCode.GetPrevious:
				this._btrStatus = this._datFile.GetPrevious(keyNumber);
				break;

			case BtrOpCode.StepFirst:
				this._btrStatus = this._datFile.StepFirst();
				break;

			case BtrOpCode.StepLast:
				this._btrStatus = this._datFile.StepLast();
				break;

			case BtrOpCode.StepNext:
				this._btrStatus = this._datFile.StepNext();
				break;

			case BtrOpCode.StepPrevious:
				this._btrStatus = this._datFile.StepPrevious();
				break;
			}
			// On failure the object is cleared, so callers must not rely on its old contents after
			// a miss.
			if (this._btrStatus == BtrStatus.BtrOk)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Exists both checks for the record and reads it. DeleteLast runs only after that read
		/// succeeds. If the record is missing, the result is false with no delete attempted.
		/// </summary>
		public bool Delete(ListKey commonObject, short keyNumber = 0)
		{
			bool returnValue;
			if (!this.Exists(ref commonObject, keyNumber))
			{
				return false;
			}
			this._btrStatus = this.DeleteLast();
			if (this._btrStatus == BtrStatus.BtrOk)
			{
				returnValue = true;
			}
			else
			{
				returnValue = false;
			}
			return returnValue;
		}

		/// <summary>
		/// The buffer is copied back only on success, so a failed insert leaves commonObject
		/// unchanged.
		/// </summary>
		public BtrStatus Insert(ref ListKey commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();
			if (this._btrStatus == BtrStatus.BtrOk)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		public bool InsertOrUpdate(ListKey commonObject, short keyNumber = 0)
		{
			// Exists clears commonObject on a miss. This copy keeps the caller's data for the
			// Insert that follows.
			ListKey key = new ListKey {
				tRecBuffer = commonObject.tRecBuffer
			};
			// A hit leaves the file on the found record, which the following Update rewrites.
			if (this.Exists(ref commonObject, keyNumber))
			{
				return (this.Update(ref key) == BtrStatus.BtrOk);
			}
			return (this.Insert(ref key) == BtrStatus.BtrOk);
		}

		/// <summary>
		/// Both SaveAndLock methods route through Save. The lock applies only when Save inserts a
		/// new record.
		/// </summary>
		public BtrStatus SaveAndLockMulti(ListKey commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.GetCurrent_LockMulti);
		}

		public BtrStatus SaveAndLockSingle(ListKey commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.GetCurrent_LockSingle);
		}

		public BtrStatus Update(ref ListKey commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Rewrites the record at the current position, so a successful read of the same record
			// should come first.
			this._btrStatus = this._datFile.UpdateRecord(-1);
			if (this._btrStatus == BtrStatus.BtrOk)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Unlike Update and Insert, Save does not check for the record. It updates when the last
		/// status in _btrStatus was OK, and inserts otherwise. For example, a failed GetEqual
		/// followed by Save inserts the record.
		/// </summary>
		private BtrStatus Save(ListKey commonObject, short keyNumber = 0, BtrOpCode lockType = NoLock)
		{
			// Only NoLock or the two GetCurrent lock codes are accepted. Any other code throws
			// before the file is touched.
			if ((lockType != NoLock) && (lockType != BtrOpCode.GetCurrent_LockSingle) && (lockType != BtrOpCode.GetCurrent_LockMulti))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (this._btrStatus == BtrStatus.BtrOk)
			{
				this._btrStatus = this._datFile.UpdateRecord(-1);
			}
			else
			{
				this._btrStatus = this._datFile.InsertRecord();
				if (this._btrStatus == BtrStatus.BtrOk)
				{
					// The lock methods overwrite _btrStatus, so after a locked insert the returned
					// status is the lock result.
					if (lockType == BtrOpCode.GetCurrent_LockSingle)
					{
						this.LockSingleRecord(ref commonObject, keyNumber);
					}
					else if (lockType == BtrOpCode.GetCurrent_LockMulti)
					{
						this.LockMultiRecord(ref commonObject, keyNumber);
					}
				}
			}
			return this._btrStatus;
		}

		public bool LockMultiRecord(ref ListKey commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status. A lock refused because the record or
			// file is in use throws RecordLockedException instead of returning false.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			if (base.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.BtrOk);
		}

		public bool LockSingleRecord(ref ListKey commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Same sequence as LockMultiRecord, using the single-record lock.
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			if (base.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.BtrOk);
		}
	}
}
