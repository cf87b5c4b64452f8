using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class MapDataDALC : _BaseDALC
	{
		#region Constructor(s)

		/// <summary>
		/// Creates a new instance of the MapDataDALC class.
		///<para>Default accessMode = BtrFileMode.ReadOnly</para>
		///<para>Default cacheTimeout = -1; Uses Client settings from ProviderSettings for PoolSize.</para>
		/// </summary>
		public MapDataDALC()
		{
		}

		/// <summary>Creates a new instance of the MapDataDALC class.</summary>
		/// <param name="datFileName">The Btrieve file name to open; MapData.dat.</param>
		/// <param name="accessMode">Accesses the DAT file in either Normal or ReadOnly mode.</param>
		/// <param name="cacheTimeout">Live versus Cache flag.</param>
		/// <param name="enableTimestamp">Enables timestamping of records.</param>
		/// <param name="userId">The user's ID performing tracked actions.</param>
		/// <param name="systemId">The system's name performing tracked actions.</param>
		public MapDataDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, string systemId = " ")
		{
			// Any status other than Ok throws, so a constructed instance always has the file open.
			// The parameter order differs from OpenFile: userId is second here, while accessMode
			// is second there.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			//General file error handling:
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion // Constructor(s)

		#region Public Methods

		/// <summary>
		/// Opens the specified Btrieve file and returns the <see cref="BtrStatus">Btrieve operation's status code</see> of the request.
		/// </summary>
		/// <param name="datFileName">The Btrieve file name to open.</param>
		/// <param name="accessMode">Accesses the DAT file in either Normal or ReadOnly mode.</param>
		/// <param name="cacheTimeout">Live versus Cache flag.</param>
		/// <param name="enableTimestamp">Enables timestamping of records.</param>
		/// <param name="userId">The user's ID performing tracked actions.</param>
		/// <param name="systemId">The system's name performing tracked actions.</param>
		/// <returns>A <see cref="BtrStatus">Btrieve status code</see> indicating success or failure.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 5,
				13, -1, -1, 128,
				136, 140, -1);

			// The status is also kept in _btrStatus because the constructor reads that field
			// rather than the return value.
			return _btrStatus;
		}

		/// <summary>
		/// Finds whether a record exists for the specified key.
		///<para>This method moves the cursor.  Use GetEqual to return record data.</para>
		/// </summary>
		/// <param name="commonObject">The object model to search for.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>True if the record exists; false otherwise.</returns>
		public bool Exists(ref MapData commonObject, short keyNumber = 0)
		{
			// This is not read-only: like any Get it moves the position and either overwrites or
			// clears commonObject.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves a single record by Point-To-Single-Record-Retrieval, locked for reads and reads.
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>True if the record is found.</returns>
		public bool Get(ref MapData commonObject, short keyNumber = 0)
		{
			// Any status other than Ok, including file errors, returns false; use GetEqual to tell
			// them apart.
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		/// <summary>
		/// This method is used to populate the object by Find Exact Match Retrieval, locked for reads and reads.
		///<para>Note: This method differs from Get because it returns the result BtrStatus code, allowing you</para>
		///<para>to handle multiple BtrStatus conditions.</para>
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GetEqual(ref MapData commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the first record matching the key by ordinal number, locked for reads and reads.
		/// This method is traditionally used to start a GetNext or GetPrevious loop.
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GetFirst(ref MapData commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method gets the next record on a greater than condition by Point-To-Single-Record-Retrieval, locked for reads and reads.
		///<para>Note: You can not maintain your position or cursor between sessions or instances of the program, etc.</para>
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GetGreater(ref MapData commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the record for the first key greater than or equal to the key specified by Point-To-Single-Record-Retrieval, locked for reads and reads.
		///<para>GetGreaterOrEqual (>=) is used to obtain an approximate match on the specified key.  You can not</para>
		///<para>maintain your position or cursor between sessions or instances of the program, etc.</para>
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GetGreaterOrEqual(ref MapData commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the last record matching the key by ordinal number, locked for reads and reads.
		///<para>This method is traditionally used to start a GetNext or GetPrevious loop.</para>
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GetLast(ref MapData commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method gets the next record on a less than condition by Point-To-Single-Record-Retrieval, locked for reads and reads.
		///<para>Note: You can not maintain your position or cursor between sessions or instances of the program, etc.</para>
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GetLess(ref MapData commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the first key less than or equal to the specified key for Point-To-Single-Record-Retrieval, locked for reads and reads.
		///<para>Note: You can not maintain your position or cursor between sessions or instances of the program, etc.</para>
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GetLessOrEqual(ref MapData commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the run of records that share a key with commonObject. keyNumber -1 reads every
		/// record along key 0 and ignores commonObject, which may then be null. Keys 0, 1 and 2
		/// start at the first key greater than or equal to commonObject's and stop at the first
		/// record that does not match. Values below -1 throw before any read. Values above 2 throw
		/// only once a record is found, so on an empty file they return an empty list.
		/// </summary>
		public List<MapData> GetList(MapData commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<MapData> list = new List<MapData>();
			bool bFlag = true;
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
				// The starting key is taken from this buffer, so the fields of the chosen key must
				// be filled before the call.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == BtrStatus.Ok)
			{
				using (MapData mapDatum = new MapData())
				{
					mapDatum.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
					case -1:
					{
						list.Add(GetRecordData());
						break;
					}
					case 0:
					{
						// The leading key field is always compared, so an empty CreatedDate
						// matches only records whose date is also empty. The later fields act as
						// wildcards when left blank in commonObject. All comparisons ignore
						// surrounding spaces and letter case, e.g. " ab" matches "AB".
						if (mapDatum.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper())
						{
							// break leaves only the switch; clearing bFlag ends the loop after the
							// next read.
							bFlag = false;
							break;
						}
						if (mapDatum.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
						{
							bFlag = false;
							break;
						}
						if (mapDatum.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.System.Trim()))
						{
							bFlag = false;
							break;
						}
						if (mapDatum.DataType.Trim().ToUpper() != commonObject.DataType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DataType.Trim()))
						{
							bFlag = false;
							break;
						}
						if (mapDatum.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ID.Trim()))
						{
							bFlag = false;
							break;
						}
						list.Add(GetRecordData());
						break;
					}
					case 1:
					{
						// AutoId is the only field compared for this key, even when blank.
						if (mapDatum.AutoId.Trim().ToUpper() != commonObject.AutoId.Trim().ToUpper())
						{
							bFlag = false;
							break;
						}
						list.Add(GetRecordData());
						break;
					}
					case 2:
					{
						// ModifiedDate is always compared, while a blank ModifiedTime matches any
						// time.
						if (mapDatum.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
						{
							bFlag = false;
							break;
						}
						if (mapDatum.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
						{
							bFlag = false;
							break;
						}
						list.Add(GetRecordData());
						break;
					}
					default:
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				// The next read happens even after a mismatch, so the position ends one record
				// past the first non-matching one. Key -1 reads along key 0 to continue the
				// GetFirst above.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
				if (_btrStatus != BtrStatus.Ok || !bFlag)
				{
					break;
				}
			}
			return list;
		}

		/// <summary>
		/// This method retrieves the next record by ordinal number, locked for reads and reads.
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GetNext(ref MapData commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the previous record by ordinal number, locked for reads and reads.
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GetPrevious(ref MapData commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method goes to a bookmarked location; Locked for reads and reads.
		/// </summary>
		/// <param name="commonObject">Object that is populated with the bookmarked record.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus GoToBookMark(ref MapData commonObject)
		{
			// With no bookmark set, the call returns InvalidPosition and leaves commonObject
			// untouched. With one, the record is read back along the key saved with the bookmark.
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
			_btrStatus = BtrStatus.InvalidPosition;
			return _btrStatus;
		}

		/// <summary>
		/// This method retrieves the first logical record in the key order, locked for reads and reads.
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus StepFirst(ref MapData commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// This method retrieves the last logical record in the key order, locked for reads and reads.
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus StepLast(ref MapData commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// This method retrieves the next logical record in the key order, locked for reads and reads.
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus StepNext(ref MapData commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// This method retrieves the previous record in the key order, locked for reads and reads.
		/// </summary>
		/// <param name="commonObject">The object to populate.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus StepPrevious(ref MapData commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion // Public Methods

		#region Private Members

		/// <summary>
		/// Builds a new MapData from the current record buffer, separate from the one used for
		/// comparing in GetList.
		/// </summary>
		private MapData GetRecordData()
		{
			return new MapData()
			{
				tRecBuffer = _datFile.Record.ValueRaw
			};
		}

		/// <summary>
		/// All single-record reads go through here, and the object's buffer is loaded first as the
		/// search key. On Ok the object receives the found record. On any other status it is
		/// cleared, so the caller's search values are lost. Step operations ignore keyNumber.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MapData commonObject, short keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual:
					{
						_btrStatus = _datFile.GetEqual(keyNumber);
						break;
					}
				case BtrOpCode.GetFirst:
					{
						_btrStatus = _datFile.GetFirst(keyNumber);
						break;
					}
				case BtrOpCode.GetGreater:
					{
						_btrStatus = _datFile.GetGreater(keyNumber);
						break;
					}
				case BtrOpCode.GetGreaterOrEqual:
					{
						_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
						break;
					}
				case BtrOpCode.GetLast:
					{
						_btrStatus = _datFile.GetLast(keyNumber);
						break;
					}
				case BtrOpCode.GetLess:
					{
						_btrStatus = _datFile.GetLess(keyNumber);
						break;
					}
				case BtrOpCode.GetLessOrEqual:
					{
						_btrStatus = _datFile.GetLessOrEqual(keyNumber);
						break;
					}
				case BtrOpCode.GetNext:
					{
						_btrStatus = _datFile.GetNext(keyNumber);
						break;
					}
				case BtrOpCode.GetPrevious:
					{
						_btrStatus = _datFile.GetPrevious(keyNumber);
						break;
					}
				case BtrOpCode.StepFirst:
					{
						_btrStatus = _datFile.StepFirst();
						break;
					}
				case BtrOpCode.StepLast:
					{
						_btrStatus = _datFile.StepLast();
						break;
					}
				case BtrOpCode.StepNext:
					{
						_btrStatus = _datFile.StepNext();
						break;
					}
				case BtrOpCode.StepPrevious:
					{
						_btrStatus = _datFile.StepPrevious();
						break;
					}
			}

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

		#endregion // Private Members

		#region Public Write Operations

		/// <summary>
		/// Deletes the record that matches the object model passed in its corresponding database file.
		/// </summary>
		/// <param name="commonObject">The object model to remove from the Btrieve file.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>True if the record existed and was deleted.</returns>
		public bool Delete(MapData commonObject, short keyNumber = 0)
		{
			// Exists must position the file on the matching record before DeleteLast runs. On a
			// miss nothing is deleted and false is returned.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>Inserts a new record based on the BtrieveComObject model passed in.</summary>
		/// <param name="commonObject">BtrieveComObject model to insert.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus Insert(ref MapData commonObject)
		{
			// On failure commonObject keeps its values, unlike the read methods, which clear it.
			// On Ok it takes the buffer as the store leaves it after the insert.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Performs an Update if the object Exists, or an Insert if it doesn't.
		/// </summary>
		/// <param name="commonObject">The object model to InsertOrUpdate.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>True if successful.</returns>
		public bool InsertOrUpdate(MapData commonObject, short keyNumber = 0)
		{
			// The buffer is copied first because Exists takes commonObject by ref and clears it
			// when no record is found. The copy keeps the caller's values for the insert.
			MapData mapDatum = new MapData()
			{
				tRecBuffer = commonObject.tRecBuffer
			};
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref mapDatum) == BtrStatus.Ok);
			}
			return (Insert(ref mapDatum) == BtrStatus.Ok);
		}

		/// <summary>
		/// Update/Insert BtrieveComObject model to its corresponding database file.  Locks record using LockMultiRecord.
		/// </summary>
		/// <param name="commonObject">BtrieveComObject model to save.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus SaveAndLockMulti(MapData commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>
		/// Update/Insert BtrieveComObject model to its corresponding database file.  Locks record using LockSingleRecord.
		/// </summary>
		/// <param name="commonObject">BtrieveComObject model to save.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus SaveAndLockSingle(MapData commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>Update BtrieveComObject model to its corresponding database file.</summary>
		/// <param name="commonObject">BtrieveComObject model to update.</param>
		/// <returns>A BtrStatus code indicating the success/failure state of the query.</returns>
		public BtrStatus Update(ref MapData commonObject)
		{
			// On failure commonObject keeps its values. On Ok it takes the buffer as the store
			// leaves it after the update.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Whether to update or insert is decided by the status left by the previous call on this
		/// instance. It does not do its own lookup. Ok updates and any other status inserts, so run
		/// Exists or a Get for the same record immediately before.
		/// </summary>
		private BtrStatus Save(MapData commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None, LockSingle and LockMulti are accepted; any other opcode throws before the
			// file is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					// Locking runs only on the insert path, so an update returns without taking a
					// lock. When a lock runs it overwrites _btrStatus, so the returned code is the
					// lock's status. A held lock raises RecordLockedException instead of
					// returning.
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
						{
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						}
						case BtrOpCode.LockMulti:
						{
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						}
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Locks MapDataDALC using Btrieve LockMultiRecord method.  Locked for reads and writes.
		/// </summary>
		/// <param name="commonObject">MapDataDALC record model to lock.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>True if the record was successfully locked.</returns>
		public bool LockMultiRecord(ref MapData commonObject, short keyNumber)
		{
			// The buffer is copied back whatever the status, unlike the reads, which clear the
			// object on failure. RecordWasLocked is checked before the status, so a held lock
			// throws instead of returning false.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Ok);
		}

		/// <summary>
		/// Locks MapDataDALC using Btrieve LockSingleRecord method.  Locked for reads and writes.
		/// </summary>
		/// <param name="commonObject">MapDataDALC record model to lock.</param>
		/// <param name="keyNumber">Zero-based index that indicates which key path to use.</param>
		/// <returns>True if the record was successfully locked.</returns>
		public bool LockSingleRecord(ref MapData commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Ok);
		}

		#endregion // Public Write Operations
	}
}
