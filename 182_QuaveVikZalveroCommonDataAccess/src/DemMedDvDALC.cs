using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class DemMedDvDALC : _BaseDALC
	{
		#region Constructors
	
		public DemMedDvDALC() : base()
		{
		}

		/// <summary>
		/// Passthrough Constructor.  This is used by the rest of the code to facilitate data sharing between systems.
		/// </summary>
		/// <param name="datFileName">Name of the DAT file to open.</param>
		/// <param name="userId">ID of the user opening the DAT file.</param>
		/// <param name="enableTimestamp">Timestamp flag of the user opening the DAT file.</param>
		/// <param name="accessMode">Access mode the DAT file is to be opened with.</param>
		/// <param name="cacheTimeout">Cache timeout, in seconds of the source the DAT file is to be located.</param>
		/// <param name="systemId">Unique system ID that has accessed the DAT file.</param>
		public DemMedDvDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// A missing file surfaces as FileNotFoundException; any other failed open as
			// IOException carrying the status.
			switch (_btrStatus)
			{
				case BtrStatus.Success: break;
				case BtrStatus.FileNotFound: throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default: throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#endregion

		#region Operation Methods

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The fixed numbers describe this file's record layout and must match the stored file.
			_btrStatus = base.OpenFile(
				datFileName,
				accessMode,
				cacheTimeout,
				enableTimestamp,
				userId,
				systemId,
				237,
				245,
				249,
				-1,
				256,
				264,
				268,
				-1
			);
			return _btrStatus;
		}

		/// <summary>Determine if a Record exists in the TextFile</summary>
		/// <param name="commonObject">The <see cref="Common.Objects.DemMedDv"/> to be passed to the Database</param>
		/// <param name="keyNumber">The Key Number on which to Perform the operation</param>
		/// <returns>True if record exists otherwise, false;</returns>		
		public bool Exists(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			// Same as Get, so a hit fills commonObject and a miss clears it.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>Get a Record from the TextFile</summary>
		/// <param name="commonObject">The <see cref="Common.Objects.DemMedDv"/> to be passed to the Database</param>
		/// <param name="keyNumber">The Key Number on which to Perform the operation</param>
		/// <returns>True if operation successful otherwise, false;</returns>
		public bool Get(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		/// <summary>Get a Record from the TextFile</summary>
		/// <param name="commonObject">The <see cref="Common.Objects.DemMedDv"/> to be passed to the Database</param>
		/// <param name="keyNumber">The Key Number on which to Perform the operation</param>
		/// <returns>True if operation successful otherwise, false;</returns>
		public BtrStatus GetEqual(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		public List<DemMedDv> GetList(DemMedDv commonObject, Int16 keyNumber)
		{
			// Only -1 and keys 0 and 1 are handled; below -1 fails at once.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<DemMedDv> commonObjects = new List<DemMedDv>();
			bool isOk = true;

			// Key -1 lists the whole file in key 0 order with no filtering, and commonObject may
			// then be null.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
			
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == BtrStatus.Success && isOk)
			{
				using (DemMedDv tempObject = new DemMedDv())
				{
					tempObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							commonObjects.Add(GetRecordData());
							break;
						case 0:
							// Stops at the first record of another agency. A blank deviceID
							// matches every device of the agency, so agency "ab" with no device
							// returns all records whose agency trims and upper-cases to "AB".
							if (tempObject.AgencyCode.Trim().ToUpper() == (commonObject.AgencyCode).Trim().ToUpper())
							{
								// Comparisons ignore case and surrounding spaces; with a deviceID
								// given, the walk ends at the first different device.
								if (tempObject.deviceID.Trim().ToUpper() != commonObject.deviceID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.deviceID.Trim()))
								{ isOk = false; }
								else
								{
									commonObjects.Add(GetRecordData());
								}
							}
							else
							{ isOk = false; }
							break;
						case 1:
							// Same rule as key 0, using modifiedDate and then modifiedTime.
							if (tempObject.modifiedDate.Trim().ToUpper() == (commonObject.modifiedDate).Trim().ToUpper())
							{
								if (tempObject.modifiedTime.Trim().ToUpper() != commonObject.modifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.modifiedTime.Trim()))
								{ isOk = false; }
								else
								{
									commonObjects.Add(GetRecordData());
								}
							}
							else
							{ isOk = false; }
							break;
						// An unsupported key throws only once a record has been read; if the first
						// seek fails, an empty list is returned instead.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
				if (keyNumber == -1)
				{ _btrStatus = _datFile.GetNext(0); }
				else
				{ _btrStatus = _datFile.GetNext(keyNumber); }
			}
			return commonObjects;
		}

		public BtrStatus GetNext(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref DemMedDv commonObject)
		{
			// Without a bookmark this returns InvalidPositionBlock and leaves commonObject
			// untouched.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{ commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
				else
				{ commonObject.tClearRec(); }
				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.InvalidPositionBlock;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref DemMedDv commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref DemMedDv commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref DemMedDv commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref DemMedDv commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private DemMedDv GetRecordData()
		{
			DemMedDv commonObject = new DemMedDv();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>Execute a Btrieve Get Operation</summary>
		/// <param name="operation">The <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrOpCode"/> to execute</param>
		/// <param name="commonObject">The <see cref="Common.Objects.DemMedDv"/> to be passed to the Database</param>
		/// <param name="keyNumber">The Key Number on which to Perform the operation</param>
		/// <returns>The <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> of the function</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemMedDv commonObject, Int16 keyNumber = 0)
		{
			// The object's buffer supplies the key values the search starts from.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
				case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
				case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
				case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
				case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
				case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
				case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
				case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
				case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
				// Step operations walk physical order and ignore keyNumber.
				case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
				case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
				case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
				case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
			}
			// On a miss the caller's object is cleared, so the key values it carried in are lost;
			// callers retrying a lookup must set them again.
			if (_btrStatus == BtrStatus.Success)
			{ commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
			else
			{ commonObject.tClearRec(); }
		
			return _btrStatus;
		}

		#endregion

		#region Modified Common Helpers

		#region Deleting

		/// <summary>
		/// Deletes any record that was identified by the specified commonObject in the specified key.
		/// </summary>
		/// <param name="commonObject">Common object who's corresponding "live" record is to be deleted.</param>
		/// <param name="keyNumber">Key number of the commonObject to be deleted.</param>
		/// <returns>True if the commonObject has been deleted, otherwise false.</returns>
		public Boolean Delete(DemMedDv commonObject, Int16 keyNumber = 0)
		{
		// The lookup positions the file on the matching record before DeleteLast. On a miss
		// nothing is deleted, false is returned and the caller's object is cleared.
		if (Exists(ref commonObject, keyNumber))
			{
			_btrStatus = DeleteLast();
			if (_btrStatus == BtrStatus.Success)
				{ return true; }
			else
				{ return false; }
		}
		else
		{ return false; }
		}

		#endregion

		#region Inserting

		public BtrStatus Insert(ref DemMedDv commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// On failure the object keeps the values it was given rather than being cleared as a
			// failed read is.
			if (_btrStatus == BtrStatus.Success)
			{ commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
			return _btrStatus;
		}

		public Boolean InsertOrUpdate(DemMedDv commonObject, Int16 keyNumber = 0)
		{
			// Exists overwrites commonObject with the stored record on a hit and clears it on a
			// miss, so the caller's data is copied first and c is what gets written.
			DemMedDv c = new DemMedDv();
			c.tRecBuffer = commonObject.tRecBuffer;
		
			if (Exists(ref commonObject, keyNumber))
				{ return (Update(ref c) == BtrStatus.Success); }
			else
				{ return (Insert(ref c) == BtrStatus.Success); }
		}

		public BtrStatus SaveAndLockMulti(DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateMultiLock);
		}

		public BtrStatus SaveAndLockSingle(DemMedDv commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateSingleLock);
		}

		#endregion

		#region Updating

		public BtrStatus Update(ref DemMedDv commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			// On failure the object keeps the values it was given rather than being cleared as a
			// failed read is.
			if (_btrStatus == BtrStatus.Success)
			{ commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
			return _btrStatus;
		}

		#endregion

		#region Generic Save & Locking Methods

		private BtrStatus Save(DemMedDv commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Accepts only the no-lock default of -1 or one of the two insert-or-update lock
			// codes.
			if ((int)lockType != -1 && lockType != BtrOpCode.InsertOrUpdateSingleLock && lockType != BtrOpCode.InsertOrUpdateMultiLock)
				{ throw new ArgumentOutOfRangeException("lockType"); }

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			{
				// Chooses update or insert from the status left by the previous operation on this
				// instance, so the record must have just been read successfully (for example by
				// Get) for an update to happen.
				if (_btrStatus == BtrStatus.Success)
				{ _btrStatus = _datFile.UpdateRecord(-1); }
				else
				{
					_btrStatus = _datFile.InsertRecord();
					if (_btrStatus == BtrStatus.Success)
					{
						switch (lockType)
						{
							case BtrOpCode.InsertOrUpdateSingleLock:
								LockSingleRecord(ref commonObject, keyNumber);
								break;
							case BtrOpCode.InsertOrUpdateMultiLock:
								LockMultiRecord(ref commonObject, keyNumber);
								break;
							default:
								break;
						}
					}
				}
			}
			return _btrStatus;
		}

		public Boolean LockMultiRecord(ref DemMedDv commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so the object reflects what the lock
			// call left in the record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere raises RecordLockedException instead of returning false.
			if (RecordWasLocked)
			{ throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
		
			return (_btrStatus == BtrStatus.Success);
		}

		public Boolean LockSingleRecord(ref DemMedDv commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere raises RecordLockedException instead of returning false.
			if (RecordWasLocked)
			{ throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
		
			return (_btrStatus == BtrStatus.Success);
		}

		#endregion

		#endregion
	}
}
