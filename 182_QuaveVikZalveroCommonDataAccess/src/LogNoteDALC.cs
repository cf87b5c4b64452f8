using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for LogNote records in a keyed record file. Every operation stores its status in
	/// _btrStatus, and later calls such as Save read it, so call order on one instance matters.
	/// </summary>
	public class LogNoteDALC : _BaseDALC
	{
	#region Constructors

		/// <summary>
		/// Constructor - If used, Struct MUST then call OpenFile()
		/// </summary>
		public LogNoteDALC()
		{
		}

		/// <summary>
		/// Constructor - Opens specified dat
		/// </summary>
		/// <param name="datFileName">Filename and Path</param>
		/// <param name="accessMode">Read-Only or Normal</param>
		/// <param name="cacheTimeout">Cache Timeout is in seconds.
		///		<br>Specify -1 for Default Value (assigned within Constructor).
		///		<br>Specify 0 for No Caching.
		///		<br>Specify 1 to infinity for number of seconds to cache data.
		///		<br>Cached data is shared across the application.
		///		<br>If one user updates the info, it is changed for entire application.
		/// </param>
		/// <param name="enableTimestamp">true = use [TimeStamp], false = do not use [TimeStamp]</param>
		/// <param name="userId">Stored in [TimeStamp]</param>
		/// <param name="systemId">Stored in [TimeStamp]</param>
		/// <exception cref="FileNotFoundException">Exception is thrown if DAT was not found</exception>
		/// <exception cref="IOException">Exception is thrown if error opening DAT</exception>
		public LogNoteDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// OpenFile stores its status, so a missing file surfaces as FileNotFoundException and
			// any other non-Okay status as IOException. No half-open object is returned.
			switch (_btrStatus)
			{
				case BtrStatus.FileNotFound:
					{
						throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
					}
				default:
					{
						if (_btrStatus != BtrStatus.Okay)
						{
							throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
						}
						break;
					}
			}
		}
	#endregion Constructors

		#region Opening & Closing

		/// <summary>
		/// Open DAT
		///
		/// If passed arguments are NOT specified, default behavior will be assigned.
		/// </summary>
		/// <param name="datFileName">File Name -- REQUIRED</param>
		/// <param name="accessMode">Read-Only or Normal</param>
		/// <param name="cacheTimeout">Cache Timeout is in seconds.
		///		<br>Specify -1 for Default Value (assigned within Constructor).
		///		<br>Specify 0 for No Caching.
		///		<br>Specify 1 to infinity for number of seconds to cache data.
		///		<br>Cached data is shared across the application.
		///		<br>If one user updates the info, it is changed for entire application.
		/// </param>
		/// <param name="enableTimestamp">true = use [TimeStamp], false = do not use [TimeStamp]</param>
		/// <param name="userId">Stored in [TimeStamp]</param>
		/// <param name="systemId">Stored in [TimeStamp]</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// These layout values are fixed for this file, and every open goes through here. The
			// status is kept so the constructor and Save can read it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,		// User Arguments
				 167,	// record length				
				 175,	// page size					
				 179,	// number keys					
				 -1,	// index balancing
				 186,	// reserved 0
				 194,	// deletion record address
				 198,	// reserved 1
				-1	// reserved 2
				);

			return _btrStatus;
		}
		#endregion Opening & Closing

		#region SEARCH METHODS

		/// <summary>
		/// Exists - Not to be used to update the tRecBuffer
		/// </summary>
		/// <param name="commonObject">Populated Common Struct Object</param>
		/// <param name="keyNumber">Key Number to use for Key Value comparison</param>
		/// <returns>true = Record Exists, false = Does Not Exist</returns>
		public bool Exists(ref LogNote commonObject, short keyNumber = 0)
		{
			// The found record overwrites commonObject, and a miss clears it, so a caller keeping
			// search values must pass a copy. On a hit the file is positioned on that record.
			return (Get(ref commonObject, keyNumber));
		}

		/// <summary>
		/// Get() is GetEqual()
		/// <br>Not to be used to update tRecBuffer.</br>
		/// </summary>
		/// <param name="commonObject">Common Struct</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>true = record found, false = not found.</returns>
		public new bool Get(ref LogNote commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
		}

		/// <summary>
		/// Not to be used to update tRecBuffer.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		public new BtrStatus GetEqual(ref LogNote commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Not to be used to update tRecBuffer.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		public new BtrStatus GetFirst(ref LogNote commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Not to be used to update tRecBuffer.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		public new BtrStatus GetGreater(ref LogNote commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Not to be used to update tRecBuffer.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		public new BtrStatus GetGreaterOrEqual(ref LogNote commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Not to be used to update tRecBuffer.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		public new BtrStatus GetLast(ref LogNote commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Not to be used to update tRecBuffer.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		public new BtrStatus GetLess(ref LogNote commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Not to be used to update tRecBuffer.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		public new BtrStatus GetLessOrEqual(ref LogNote commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Not to be used to update tRecBuffer.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation; -1 loops over all records.</param>
		/// <returns>Common Struct List.</returns>
		public new List<LogNote> GetList(LogNote commonObject, short keyNumber)
		{
			// keyNumber -1 reads every record in key 0 order and ignores commonObject, so it may
			// then be null. Keys 0 and 1 need commonObject as the start key and filter.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var result = new List<LogNote>();

			var includeRecord = true;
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

				// The caller's key fields go into the record buffer so GetGreaterOrEqual starts at
				// the first record at or after them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The scan ends at the first record that fails any filter, not only the leading key
			// field. A filter on a later field, with an earlier one left blank, can end the scan
			// before every match is reached.
			while (_btrStatus == BtrStatus.Okay
					&& (includeRecord))
			{
				includeRecord = true;
				using (var dataFileRecord = new LogNote())
				{
					// This copy is used only for the filter tests; the list gets a separate object
					// from GetRecordData.
					dataFileRecord.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							result.Add(GetRecordData());
							break;

						case 0:
							// Troop must always match, so a blank Troop matches only blank Troops.
							// Every comparison trims and upper-cases both sides, so "a1 " equals
							// "A1".
							if (dataFileRecord.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper()) { includeRecord = false; }
							else
							{
								// A blank or all-space filter field matches any stored value; a
								// filled one must match exactly after trim and case folding.
								if ((dataFileRecord.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Barracks.Trim()))) { includeRecord = false; }
								else
								{
									if ((dataFileRecord.NoteDate.Trim().ToUpper() != commonObject.NoteDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.NoteDate.Trim()))) { includeRecord = false; }
									else
									{
										if ((dataFileRecord.NoteType.Trim().ToUpper() != commonObject.NoteType.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.NoteType.Trim()))) { includeRecord = false; }
										else
										{
											if ((dataFileRecord.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Jur.Trim()))) { includeRecord = false; }
											else
											{
												if ((dataFileRecord.BlankorTime.Trim().ToUpper() != commonObject.BlankorTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.BlankorTime.Trim()))) { includeRecord = false; }
												else
												{
													if ((dataFileRecord.Zone.Trim().ToUpper() != commonObject.Zone.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Zone.Trim()))) { includeRecord = false; }
													else
													{
														if ((dataFileRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Seq.Trim()))) { includeRecord = false; }
														else
														{
															result.Add(GetRecordData());
														}
													}
												}
											}
										}
									}
								}
							}
							break;

						case 1:
							// Key 1 needs SearchDate to match; Troop and Barracks narrow the
							// result only when they are filled.
							if (dataFileRecord.SearchDate.Trim().ToUpper() != commonObject.SearchDate.Trim().ToUpper()) { includeRecord = false; }
							else
							{
								if ((dataFileRecord.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Troop.Trim()))) { includeRecord = false; }
								else
								{
									if ((dataFileRecord.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Barracks.Trim()))) { includeRecord = false; }
									else
									{
										result.Add(GetRecordData());
									}
								}
							}
							break;

						// This throws only once a record has been read. For a key above 1 on an
						// empty file, or with no record at or past the start key, an empty list
						// comes back instead.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// The cursor moves along the same key that started the search, so results keep
				// that key's order.
				_btrStatus = keyNumber == -1 ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
			}

			return result;
		}

		/// <summary>
		/// Use this to step to the next record as specified by the specified key.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus GetNext(ref LogNote commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Step to the previous record previously specified by the specified key.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus GetPrevious(ref LogNote commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Use this to move the record cursor directly to the Bookmark
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus GoToBookMark(ref LogNote commonObject)
		{
			// With no bookmark set, this returns InvalidRecordAddress and leaves commonObject
			// untouched. Otherwise the record is read directly with the key saved alongside the
			// bookmark.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Okay)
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
		/// Move to the first record in physical order.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus StepFirst(ref LogNote commonObject)
		{
			// Physical order ignores keys; the 0 passed here only fills the parameter.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		/// Move to the last record in physical order.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus StepLast(ref LogNote commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// Move to the next record in physical order.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus StepNext(ref LogNote commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		/// Move to the previous record in physical order.
		/// </summary>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus StepPrevious(ref LogNote commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Returns a new LogNote holding the record at the current position.
		/// </summary>
		private LogNote GetRecordData()
		{
			var result = new LogNote();
			result.tRecBuffer = _datFile.Record.ValueRaw;
			return result;
		}

		/// <summary>
		/// Main Data Access Method for Getting Records - Used by other methods to execute read operations
		/// </summary>
		/// <param name="operation">BtrOpCode Operation to execute</param>
		/// <param name="commonObject">Key Fields to Search With</param>
		/// <param name="keyNumber">The key to use for the search operation.</param>
		/// <returns>Btrieve Status Code</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LogNote commonObject, short keyNumber = 0)
		{
			// The caller's fields become the key buffer for the Get operations. The Next, Previous
			// and Step operations continue from the position left by the previous call.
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

			// On any failure the caller's object is cleared, so the key values passed in are lost
			// after a miss.
			if (_btrStatus == BtrStatus.Okay)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion SEARCH METHODS

		#region INSERT/UPDATE/DELETE METHODS

		/// <summary>
		/// Delete the record found with Get.
		/// </summary>
		/// <param name="commonObject">Common Struct</param>
		/// <param name="keyNumber">Key Number to use for Search(uses Get to find row)</param>
		/// <returns>true = success; false = failed</returns>
		public bool Delete(LogNote commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record before the delete. When nothing
			// matches, false is returned and no delete is attempted.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				return (_btrStatus == BtrStatus.Okay);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Insert data into the data file.
		/// </summary>
		/// <param name="commonObject">Common Struct</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus Insert(ref LogNote commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Okay)
			{
				// The buffer is read back after the insert so the caller sees what the file
				// stored.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Insert Or Update record
		/// </summary>
		/// <param name="commonObject">Common Struct</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>true = success; false = failure</returns>
		public bool InsertOrUpdate(LogNote commonObject, short keyNumber = 0)
		{
			// The caller's values are placed in a second LogNote before Exists runs, because
			// Exists rewrites commonObject with the stored record on a hit and clears it on a
			// miss. The save then uses the caller's values, not the stored ones.
			var updateCommonObject = new LogNote();
			updateCommonObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update works on the current position, which the successful Exists just set to
				// the matching record.
				return (Update(ref updateCommonObject) == BtrStatus.Okay);
			}
			else
			{
				return (Insert(ref updateCommonObject) == BtrStatus.Okay);
			}
		}

		/// <summary>
		/// Save Record With Multi Record Lock (Get Record Lock on save, no edit for other users)
		/// </summary>
		/// <param name="commonObject">Common Structure</param>
		/// <param name="keyNumber">Key Number to update</param>
		/// <returns>BtrStatus OpCode (0= success; all other numbers indicate failure)</returns>
		public BtrStatus SaveAndLockMulti(LogNote commonObject, short keyNumber = 0)
		{
			// The multi-record lock applies only when Save takes the insert path.
			return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
		}

		/// <summary>
		/// Save Record With Single Record Lock (Get Record Lock on save, no edit for other users)
		/// </summary>
		/// <param name="commonObject">Common Structure</param>
		/// <param name="keyNumber">Key Number to update</param>
		/// <returns>BtrStatus OpCode (0= success; all other numbers indicate failure)</returns>
		public BtrStatus SaveAndLockSingle(LogNote commonObject, short keyNumber = 0)
		{
			// The single-record lock applies only when Save takes the insert path.
			return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
		}

		/// <summary>
		/// Update the current record that was obtained with Get
		/// </summary>
		/// <param name="commonObject">Common Struct</param>
		/// <returns>Btrieve Status Code</returns>
		public BtrStatus Update(ref LogNote commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This updates the record at the current position, so a successful Get or lock on the
			// same record must come just before.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Okay)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Save Method - Used by other public/interface methods
		/// </summary>
		/// <param name="commonObject">Common Structure</param>
		/// <param name="keyNumber">Key Number</param>
		/// <param name="lockType">BtrOpCode Lock type (Multi or Single; otherwise no lock)</param>
		/// <returns>Btrieve Status Code</returns>
		private BtrStatus Save(LogNote commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.InvalidInit)
		{
			if ((lockType != BtrOpCode.InvalidInit) && (lockType != BtrOpCode.SingleLock) && (lockType != BtrOpCode.MultiLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save picks update or insert from the status left by the previous call on this
			// instance, not from the record itself. A successful Get just before makes it an
			// update. Any failed earlier call, including a miss, makes it an insert.
			if (_btrStatus == BtrStatus.Okay)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Okay)
				{
					// A lock is taken only after a successful insert; an update leaves the record
					// unlocked. An invalid lock type is rejected before the file is touched.
					switch (lockType)
					{
						case BtrOpCode.SingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;

						default:
							break;
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Locks one or more records in the file until all position blocks
		/// for this file are completed.  This provides a lock that is reentrant.
		/// The current thread/client can write to the locked record and other
		/// threads/clients will receive 85/0x55 Record in use error if they
		/// attempt to update the record until the lock is released.
		/// </summary>
		/// <param name="commonObject">Common Struct</param>
		/// <param name="keyNumber">Key Number to use when locking (ignored by Btrieve if not applicable)</param>
		/// <returns>Lock Success/Failed</returns>
		/// <exception cref="RecordLockedException">Exception is thrown if Record is locked</exception>
		public bool LockMultiRecord(ref LogNote commonObject, short keyNumber)
		{
			// The caller's buffer is replaced with what the lock call returns, even when the lock
			// fails.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file held by another user raises RecordLockedException instead of
			// returning false. Other failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Okay);
		}

		/// <summary>
		/// Locks one or more records in the file until a terminating locking
		/// action is performed.  This is not a reentrant lock -- the locking
		/// thread/client can not update the locked record or modify any other
		/// records until the lock is released.
		/// </summary>
		/// <param name="commonObject">Common Struct</param>
		/// <param name="keyNumber">Key Number to use when locking (ignored by Btrieve if not applicable)</param>
		/// <returns>Lock Success/Failed</returns>
		/// <exception cref="RecordLockedException">Exception is thrown if Record is locked</exception>
		public bool LockSingleRecord(ref LogNote commonObject, short keyNumber)
		{
			// Same flow as LockMultiRecord, but the lock is not reentrant, so this client cannot
			// update the record while holding it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Okay);
		}

		#endregion INSERT/UPDATE/DELETE METHODS
	}
}
