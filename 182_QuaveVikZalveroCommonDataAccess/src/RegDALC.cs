using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class RegDALC : _BaseDALC
	{
		/// <summary>
		/// This constructor opens no file; OpenFile must be called before any other member.
		/// </summary>
		public RegDALC()
		{
		}

		/// <summary>
		/// Opening happens here, so a constructed instance is ready for use. A missing file throws
		/// FileNotFoundException; any other non-zero status throws IOException carrying the status.
		/// </summary>
		public RegDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
					   int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		#region Initialization Methods

		/// <summary>
		/// Open an instance of a DAT file.
		/// </summary>
		/// <param name="datFileName">Specifies the logical filepath to the DAT file. Note that this is the filepath if the DAT file component is residing on the TSS.
		/// If residing on the client then the physical filepath would need to be used.</param>
		/// <param name="accessMode">The access mode can have the following values:
		/// 0=Normal (unspecified record locking)
		/// -1=Manual Lock
		/// -2=Accelerated
		/// -3=Exclusive
		/// </param>
		/// <param name="cacheTimeout">This value specifies the time (in seconds) of how long a data file should be held in cache after it is released by the user.</param>
		/// <param name="enableTimestamp">If flag is true, this will enable the DAT file to automatically update timestamps for new and modified records.</param>
		/// <param name="userId">value that will be used to populate the 'UserId' field when a record is created or modified.</param>
		/// <param name="systemId">value that will be used to populate the 'SystemId' field when a record is created or modified.</param>
		/// <returns>BtrStatus value</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
								  bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{

			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		#endregion


		#region GET Methods
		/// <summary>
		/// This is the same read as Get, so it also replaces or clears commonObject.
		/// </summary>
		public bool Exists(ref Reg commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Only success or failure is returned; the exact status stays in _btrStatus for Save and
		/// other callers.
		/// </summary>
		public bool Get(ref Reg commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		public BtrStatus GetEqual(ref Reg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref Reg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref Reg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref Reg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref Reg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref Reg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref Reg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// keyNumber -1 returns every record in key 0 order with no filtering, and commonObject may
		/// then be null. Keys 0 to 6 start at the first record greater than or equal to
		/// commonObject's key value.
		/// </summary>
		public List<Reg> GetList(Reg commonObject, short keyNumber)
		{
			// Keys above 6 pass this check and are rejected in the switch below.
			if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

			var list = new List<Reg>();
			bool addItemToList = true;

			// The key -1 scan always walks key path 0.
			if (keyNumber == -1)
				_btrStatus = _datFile.GetFirst(0);
			else
			{
				if (commonObject == null) throw new ArgumentNullException("commonObject");

				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Records arrive in key order, so matches are contiguous. The first record that fails
			// any check ends the whole scan; later records are not examined.
			while (_btrStatus == BtrStatus.NoError && addItemToList)
			{
				using (var tmpCommonObject = new Reg())
				{
					// Populate our temporary CO object with the DAT buffer
					tmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

					// Check to see if it's a valid item
					switch (keyNumber)
					{
						case -1:
							list.Add(GetRecordData());
							break;
						case 0:
							// KeyPath #0 = RegistrationCategory + RegistrationNum
							if (tmpCommonObject.RegistrationCategory.Trim().ToUpper() != commonObject.RegistrationCategory.Trim().ToUpper())
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.RegistrationNum.Trim().ToUpper() != commonObject.RegistrationNum.Trim().ToUpper() && commonObject.RegistrationNum.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else
							{
								list.Add(GetRecordData());
							}
							break;
						case 1:
							// KeyPath #1 = LastName
							if (tmpCommonObject.LastName.Trim().ToUpper() != commonObject.LastName.Trim().ToUpper())
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.RegistrationCategory.Trim().ToUpper() != commonObject.RegistrationCategory.Trim().ToUpper() && commonObject.RegistrationCategory.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else
							{
								list.Add(GetRecordData());
							}
							break;
						case 2:
							// KeyPath #2 = SSN
							if (tmpCommonObject.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper())
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.RegistrationCategory.Trim().ToUpper() != commonObject.RegistrationCategory.Trim().ToUpper() && commonObject.RegistrationCategory.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else
							{
								list.Add(GetRecordData());
							}
							break;
						case 3:
							// KeyPath #3 = Troop + Barracks + PurchaseDate + RegistrationCategory
							if (tmpCommonObject.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper())
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && commonObject.Barracks.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.PurchaseDate.Trim().ToUpper() != commonObject.PurchaseDate.Trim().ToUpper() && commonObject.PurchaseDate.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.RegistrationCategory.Trim().ToUpper() != commonObject.RegistrationCategory.Trim().ToUpper() && commonObject.RegistrationCategory.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else
							{
								list.Add(GetRecordData());
							}
							break;
						case 4:
							// KeyPath #4 = Troop + Barracks + ExpDate + RegistrationCategory
							if (tmpCommonObject.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper())
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && commonObject.Barracks.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.ExpDate.Trim().ToUpper() != commonObject.ExpDate.Trim().ToUpper() && commonObject.ExpDate.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.RegistrationCategory.Trim().ToUpper() != commonObject.RegistrationCategory.Trim().ToUpper() && commonObject.RegistrationCategory.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else
							{
								list.Add(GetRecordData());
							}
							break;
						case 5:
							// KeyPath #5 = PurchaseDate + RegistrationCategory
							if (tmpCommonObject.PurchaseDate.Trim().ToUpper() != commonObject.PurchaseDate.Trim().ToUpper())
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.RegistrationCategory.Trim().ToUpper() != commonObject.RegistrationCategory.Trim().ToUpper() && commonObject.RegistrationCategory.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else
							{
								list.Add(GetRecordData());
							}
							break;
						case 6:
							// KeyPath #6 = RegistrationCategory + ExpDate
							if (tmpCommonObject.ExpDate.Trim().ToUpper() != commonObject.ExpDate.Trim().ToUpper())
							{
								addItemToList = false;
							}
							else if (tmpCommonObject.RegistrationCategory.Trim().ToUpper() != commonObject.RegistrationCategory.Trim().ToUpper() && commonObject.RegistrationCategory.Trim() != string.Empty)
							{
								addItemToList = false;
							}
							else
							{
								list.Add(GetRecordData());
							}
							break;
						default:
							// This is reached only after a record was read. If the first
							// positioning call fails, an unsupported key number returns an empty
							// list instead of throwing.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Advancing must use the same key path as the initial positioning, or the order
				// and the contiguity the checks rely on are lost.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}

			return list;
		}

		public BtrStatus GetNext(ref Reg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref Reg commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref Reg commonObject)
		{
			// When no bookmark is set, commonObject is left untouched and BookmarkNotSet is
			// returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					// Clear out our common object just to make sure we don't use the wrong data.
					commonObject.tClearRec();

				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.BookmarkNotSet;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref Reg commonObject)
		{
			// Given the unique nature of step functions, use this every time instead of checking for existence.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast(ref Reg commonObject)
		{
			// Given the unique nature of step functions, use this every time instead of checking for existence.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext(ref Reg commonObject)
		{
			// Given the unique nature of step functions, use this every time instead of checking for existence.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious(ref Reg commonObject)
		{
			// Given the unique nature of step functions, use this every time instead of checking for existence.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		private Reg GetRecordData()
		{
			var co = new Reg();
			co.tRecBuffer = _datFile.Record.ValueRaw;

			return co;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Reg commonObject, short keyNumber = 0)
		{
			// The buffer goes in first because the key-based Get operations read their search key
			// from it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			#region Execute Btrieve Operation
			// An opcode not listed here leaves _btrStatus as the previous operation set it, and
			// that stale status decides the result below.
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
			#endregion

			#region Return Results
			// After a failure the object is cleared, so callers must check the status rather than
			// reuse the object's old contents.
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				// Clear out our common object just to make sure we don't use the wrong data.
				commonObject.tClearRec();

			return _btrStatus;
			#endregion
		}
		#endregion

		#region INSERT/UPDATE Methods

		public bool Delete(Reg commonObject, short keyNumber = 0)
		{
			// Exists must run first: it loads the matching record and fails when none matches. It
			// also replaces or clears the caller's object, even when this returns false.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return _btrStatus == BtrStatus.NoError;
			}
			else
				return false;
		}

		public BtrStatus Insert(ref Reg commonObject)
		{
			// Set the DAT object to use the values from commonObject
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Attempt to insert the Reg 
			_btrStatus = _datFile.InsertRecord();

			// Set the common object to use data from the DAT buffer.
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		public bool InsertOrUpdate(Reg commonObject, short keyNumber = 0)
		{
			// The copy is taken first because Exists overwrites commonObject with the stored
			// record, or clears it when nothing matches. The copy keeps the caller's values for
			// the write.
			var tmpCommonObject = new Reg();
			tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
				return Update(ref tmpCommonObject) == BtrStatus.NoError;
			else
				return Insert(ref tmpCommonObject) == BtrStatus.NoError;
		}

		public BtrStatus SaveAndLockMulti(Reg commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
		}

		public BtrStatus SaveAndLockSingle(Reg commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
		}

		public BtrStatus Update(ref Reg commonObject)
		{
			// Set the DAT object to use the values from commonObject
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Attempt to update the Reg 
			_btrStatus = _datFile.UpdateRecord();

			// Set the common object to use data from the DAT buffer.
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// Whether to update or insert is decided by _btrStatus as left by the previous call on
		/// this instance, not by a lookup here. Run a Get for this record immediately before
		/// saving; a failed or missing lookup leads to an insert. A lock is taken only after a
		/// successful insert, never after an update.
		/// </summary>
		private BtrStatus Save(Reg commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
		{
			// Unknown means save without locking. Any other opcode is rejected before the DAT
			// buffer is touched.
			if (lockType != BtrOpCode.Unknown && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock) throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Check if record exists
			if (_btrStatus == BtrStatus.NoError)
				_btrStatus = _datFile.UpdateRecord();
			else
			{ // Record doesn't exist so insert it
				_btrStatus = _datFile.InsertRecord();
				// Check to see if we need to lock the record after inserting it
				if (_btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.SingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		#endregion

		#region Record/File Locking Methods
		public bool LockMultiRecord(ref Reg commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whether or not the lock succeeded.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock held elsewhere raises RecordLockedException instead of returning false. Other
			// failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}

		public bool LockSingleRecord(ref Reg commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}
		#endregion
	}
}
