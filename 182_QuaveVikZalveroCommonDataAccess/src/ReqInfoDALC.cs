/*
 * Reads and writes ReqInfo records in a keyed data file through the base class's shared record
 * buffer and its last status, _btrStatus. Each call copies the object's tRecBuffer into
 * _datFile.Record.ValueRaw, runs one file operation, then copies the buffer back or clears the
 * object, depending on the status. Many steps depend on the file's current position or on the
 * status left by the previous call. Exists must run before Delete and InsertOrUpdate, and Save
 * must follow a lookup so it can choose between update and insert. GetList positions on a key and
 * reads forward until a record stops matching the search object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class ReqInfoDALC : _BaseDALC
	{
		#region Constructors
		public ReqInfoDALC()
		{
		}

		/// <summary>
		/// Opens the file straight away. FileNotFound becomes FileNotFoundException, and any other
		/// status apart from Success becomes IOException with that status in the message, so a
		/// constructed instance always has an open file.
		/// </summary>
		public ReqInfoDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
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
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}
		#endregion

		#region Methods
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is stored as well as returned, so later calls such as Save read the
			// outcome of the open.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 10, 18, 22, -1, 26, 34, 38, -1);
			return (_btrStatus);
		}

		/// <summary>
		/// Same as Get. On a hit the stored record replaces commonObject's contents; on a miss
		/// commonObject is cleared, so callers lose the values they passed in.
		/// </summary>
		public bool Exists(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (Get(ref commonObject, keyNumber));
		}

		public bool Get(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		public BtrStatus GetEqual(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
		}

		public BtrStatus GetFirst(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
		}

		public BtrStatus GetGreater(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
		}

		public BtrStatus GetGreaterOrEqual(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
		}

		public BtrStatus GetLast(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
		}

		public BtrStatus GetLess(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
		}

		public BtrStatus GetLessOrEqual(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// keyNumber -1 walks the whole file in key 0 order from the first record and ignores
		/// commonObject. Keys 0 to 2 start at the first record greater than or equal to
		/// commonObject on that key. They then read forward and stop at the first record that fails
		/// the filter, without skipping over it.
		/// </summary>
		public List<ReqInfo> GetList(ReqInfo commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var l = new List<ReqInfo>();
			var includeItem = true;

			// Only this branch accepts a null commonObject.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// Loading the search object into the buffer makes its key fields the starting
				// point for GetGreaterOrEqual.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.Success && includeItem)
			{
				// c is only used for comparing fields. The list receives separate objects built by
				// GetRecordData from the same buffer.
				using (var c = new ReqInfo())
				{
					c.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
						{
							//Adds every record from the database

							l.Add(GetRecordData());
							break;
						}
						// The comparison trims and uppercases both sides, so a stored "ab "
						// matches a search value of "AB".
						case 0:
						{
							//ReqInfoId Filter:

							if (c.ReqInfoID.Trim().ToUpper() == commonObject.ReqInfoID.Trim().ToUpper())
							{
								l.Add(GetRecordData());
							}
							else
							{
								includeItem = false;
							}
							break;
						}
						// Collects records sharing NewReqID. A blank InfoType in the search object
						// acts as a wildcard. With a non-blank InfoType, the scan stops at the
						// first record whose type differs, even if later records with the same
						// NewReqID have that type.
						case 1:
							// Used to get all records of a certain type from the new requirements CAD table
							if (c.NewReqID.Trim().ToUpper() == commonObject.NewReqID.Trim().ToUpper())
							{
								if (c.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.InfoType.Trim()) )
								{
									includeItem = false;
									break;
								}
								l.Add(GetRecordData());
							}
							else
							{
								includeItem = false;
							}
							break;
						// Like key 1, but ReqInfoID is also checked, and a blank ReqInfoID also
						// acts as a wildcard. For example, NewReqID "R1", InfoType "", ReqInfoID
						// "" returns every consecutive "R1" record.
						case 2:
							//Used to get a specific requirements record from the new requirements CAD table
							if (c.NewReqID.Trim().ToUpper() == commonObject.NewReqID.Trim().ToUpper())
							{
								if (c.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.InfoType.Trim()) )
								{
									includeItem = false;
									break;
								}
                                if (c.ReqInfoID.Trim().ToUpper() != commonObject.ReqInfoID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ReqInfoID.Trim()))
                                {
                                    includeItem = false;
                                    break;
                                }
								l.Add(GetRecordData());
							}
							else
							{
								includeItem = false;
							}
							break;

						// Reached only after a record was read. If the initial positioning fails,
						// an unsupported key returns an empty list instead of throwing.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Reads forward on the same key that positioned the scan, so the filter sees
				// records in that key's order.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return (l);
		}

		public BtrStatus GetNext(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
		}

		public BtrStatus GetPrevious(ref ReqInfo commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Reads the record stored at the file's bookmark using the key it was taken with. When no
		/// bookmark is set, commonObject is left untouched and BookmarkNotDefined is returned.
		/// </summary>
		public BtrStatus GoToBookMark(ref ReqInfo commonObject)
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

			_btrStatus = BtrStatus.BookmarkNotDefined;
			return (_btrStatus);
		}

		public BtrStatus StepFirst(ref ReqInfo commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
		}

		public BtrStatus StepLast(ref ReqInfo commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
		}

		public BtrStatus StepNext(ref ReqInfo commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
		}

		public BtrStatus StepPrevious(ref ReqInfo commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Each call builds a new object, so entries added to a list don't share state with later
		/// reads.
		/// </summary>
		private ReqInfo GetRecordData()
		{
			var o = new ReqInfo();
			o.tRecBuffer = _datFile.Record.ValueRaw;
			return (o);
		}

		/// <summary>
		/// Copying the object into the buffer first makes its key fields the search value for the
		/// Get operations. The Step operations ignore keyNumber and move in physical order.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ReqInfo commonObject, short keyNumber = 0)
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
				// An opcode not listed here leaves _btrStatus as the previous call set it. The
				// copy-back or clear below then follows that older status.
				default:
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
		#endregion

		#region Write Methods
		/// <summary>
		/// DeleteLast runs only after Exists found the record with keyNumber, so the file is
		/// positioned on it. A miss returns false without touching the file.
		/// </summary>
		public bool Delete(ReqInfo commonObject, short keyNumber = 0)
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
			else
			{
				return false;
			}
		}

		/// <summary>
		/// commonObject is updated from the buffer only on success. On failure it keeps the
		/// caller's values.
		/// </summary>
		public BtrStatus Insert(ref ReqInfo commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return (_btrStatus);
		}

		/// <summary>
		/// The caller's buffer is copied into o before Exists, because Exists overwrites or clears
		/// commonObject. Update then rewrites the record Exists just positioned on, using o's
		/// values.
		/// </summary>
		public bool InsertOrUpdate(ReqInfo commonObject, short keyNumber = 0)
		{
			var o = new ReqInfo();
			o.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref o) == BtrStatus.Success);
			}
			return (Insert(ref o) == BtrStatus.Success);
		}

		public BtrStatus SaveAndLockMulti(ReqInfo commonObject, short keyNumber = 0)
		{
			return (Save(commonObject, keyNumber, BtrOpCode.InsertAndMultiLock));
		}

		public BtrStatus SaveAndLockSingle(ReqInfo commonObject, short keyNumber = 0)
		{
			return (Save(commonObject, keyNumber, BtrOpCode.InsertAndSingleLock));
		}

		public BtrStatus Update(ref ReqInfo commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The record written is the one at the file's current position, so a successful Get or
			// Exists is expected first.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return (_btrStatus);
		}

		/// <summary>
		/// Only Unknown and the two insert-and-lock codes are accepted. keyNumber is used only for
		/// the lock after an insert.
		/// </summary>
		private BtrStatus Save(ReqInfo commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
		{
			if (lockType != BtrOpCode.Unknown && lockType != BtrOpCode.InsertAndSingleLock && lockType != BtrOpCode.InsertAndMultiLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice rests on the status left by the previous call. After a successful Get,
			// the current record is updated; after a miss or any failure, the object is inserted.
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
						case BtrOpCode.InsertAndSingleLock:
							// A lock is taken only after a new record is inserted, never after an
							// update.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.InsertAndMultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return (_btrStatus);
		}
			#endregion	
		#region  Lock Methods
		/// <summary>
		/// The buffer is copied back whatever the status, so commonObject reflects the record read
		/// under the lock. RecordWasLocked turns an in-use record into a RecordLockedException
		/// instead of a false return.
		/// </summary>
		public bool LockMultiRecord(ref ReqInfo commonObject, short keyNumber)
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
		/// Same as LockMultiRecord but asks the file for a single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref ReqInfo commonObject, short keyNumber)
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
		#endregion
	}
}
