using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class CellHistDALC : _BaseDALC
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CellHist"/> DALC.
		/// </summary>
		public CellHistDALC()
			: base()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="CellHist"/> DALC.
		/// </summary>
		/// <param name="datFileName">The corresponding file name of the DAT file.</param>
		/// <param name="userId">The ID for the act of accessing the DAT file.</param>
		/// <param name="enableTimestamp">Whether or not timestamps should be updated when records are inserted or updated.</param>
		/// <param name="accessMode">The access type used for opening the file. (Normal or Accelerated)</param>
		/// <param name="cacheTimeout">The number of seconds to cache the DAT File in memory before releasing the resource.</param>
		/// <param name="systemId">The ID of the physical system accessing the DAT file.</param>
		public CellHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// A missing file gets its own exception type so that callers can handle it apart from
			// other open failures. Any other status is reported together with the file name.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Opens a DAT file using the provided parameters and with the correct key information for this DALC.
		/// </summary>
		/// <param name="datFileName">The corresponding file name of the DAT file.</param>
		/// <param name="accessMode">The access type used for opening the file. (Normal or Accelerated)</param>
		/// <param name="cacheTimeout">The number of seconds to cache the DAT File in memory before releasing the resource.</param>
		/// <param name="enableTimestamp">Whether or not timestamps should be updated when records are inserted or updated.</param>
		/// <param name="userId">The ID for the act of accessing the DAT file.</param>
		/// <param name="systemId">The ID of the physical system accessing the DAT file.</param>
		/// <returns></returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The values after systemId are fixed for this DALC and are not exposed to callers.
			// They are passed unchanged to the base OpenFile in this order.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
								  145,
								  153,
								  157,
								  -1,
								  164,
								  172,
								  26,
								  -1);
			// The status is also kept in _btrStatus, which the constructor inspects right after
			// this call.
			return _btrStatus;
		}

		#region Utility Methods

		/// <summary>
		/// Checks to see if a record exists in the DAT file associated with this DALC.
		/// </summary>
		/// <param name="commonObject">The CellHist object used to find the record.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>True if the record was found, otherwise false.</returns>
		public bool Exists(ref CellHist commonObject, short keyNumber = 0)
		{
			// This is not read-only: like Get, it moves the file position and overwrites or clears
			// commonObject.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Finds a record in the DAT file associated with this DALC.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>True if the record was found, otherwise false.</returns>
		public bool Get(ref CellHist commonObject, short keyNumber = 0)
		{
			// Every status other than Success becomes false, so a missing record and a file error
			// cannot be told apart here. Check the returned status from GetEqual when that
			// matters.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		/// <summary>
		/// Executes the BtrieveGetOperation for users of CellHist DALCs
		/// </summary>
		/// <param name="commonObject">The CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus GetEqual(ref CellHist commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Finds the first record in the DAT file associated with this DALC.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus GetFirst(ref CellHist commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Finds the first record greater the provided by the refrenced CellHist object's original key values.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus GetGreater(ref CellHist commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Finds the first record equal or greater the provided by the refrenced CellHist object's original key values.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus GetGreaterOrEqual(ref CellHist commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Finds the last record in the DAT file associated with this DALC.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus GetLast(ref CellHist commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Finds the last record less the provided by the refrenced CellHist object's original key values.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus GetLess(ref CellHist commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Finds the last record equal or less the provided by the refrenced CellHist object's original key values.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus GetLessOrEqual(ref CellHist commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// A convenience method for retrieving a list of records matching the provided CellHist object on the provided key.
		/// </summary>
		/// <param name="commonObject">The CellHist object used to find the record.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A List of CellHist objects.  If empty, no records were returned from the file.</returns>
		public List<CellHist> GetList(CellHist commonObject, short keyNumber)
		{
			// -1 is the only negative key number allowed.
			if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
			List<CellHist> retVal = new List<CellHist>();
			bool returnValuesMatched = true;
			#region Find the first record to match on
			// Key -1 lists every record in key 0 order with no filtering. commonObject is not read
			// in this case and may be null.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(Convert.ToInt16(0));
			}
			else
			{
				// commonObject is required for every key except -1, because its fields supply the
				// start position and the match values.
				if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
				// GetGreaterOrEqual reads its key value from the record buffer, so the search
				// object's data must be loaded first.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			#endregion
			while (_btrStatus == BtrStatus.Success)
			{
				using (CellHist returnData = new CellHist())
				{
					#region Find all other records matching the search criteria.
					returnData.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							#region Key -1
							retVal.Add(GetRecordData());
							#endregion
							break;
						case 0:
							#region Key 0
							// Comparisons are trimmed and case-insensitive, so "ab " matches "AB".
							// Every compared field on both objects must be non-null, or Trim
							// throws.
							if (returnData.AssignNum.Trim().ToUpper() != commonObject.AssignNum.Trim().ToUpper())
							{
								returnValuesMatched = false;
							}
							else
							{
								retVal.Add(GetRecordData());
							}
							#endregion
							break;
						case 1:
							#region Key 1
							if (returnData.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper())
							{
								returnValuesMatched = false;
							}
							else
							{
								retVal.Add(GetRecordData());
							}
							#endregion
							break;
						case 2:
							#region Key 2
							if (returnData.CurrentLocationY.Trim().ToUpper() != commonObject.CurrentLocationY.Trim().ToUpper())
							{
								returnValuesMatched = false;
							}
							else
							{
								// The second field is optional: if the search value is blank after
								// trimming, any stored value matches. For example, ActiveRiskY ""
								// with CurrentLocationY "A" accepts every record with location "A"
								// until the first record with a different location.
								if (returnData.ActiveRiskY.Trim().ToUpper() != commonObject.ActiveRiskY.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.ActiveRiskY.Trim()))
								{
									returnValuesMatched = false;
								}
								else
								{
									retVal.Add(GetRecordData());
								}
							}
							#endregion
							break;
						case 3:
							#region Key 3
							if (returnData.CurrentLocationY.Trim().ToUpper() != commonObject.CurrentLocationY.Trim().ToUpper())
							{
								returnValuesMatched = false;
							}
							else
							{
								if (returnData.SegregationInEffectY.Trim().ToUpper() != commonObject.SegregationInEffectY.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.SegregationInEffectY.Trim()))
								{
									returnValuesMatched = false;
								}
								else
								{
									retVal.Add(GetRecordData());
								}
							}
							#endregion
							break;
						case 4:
							#region Key 4
							if (returnData.CurrentLocationY.Trim().ToUpper() != commonObject.CurrentLocationY.Trim().ToUpper())
							{
								returnValuesMatched = false;
							}
							else
							{
								if (returnData.OnWatchY.Trim().ToUpper() != commonObject.OnWatchY.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.OnWatchY.Trim()))
								{
									returnValuesMatched = false;
								}
								else
								{
									retVal.Add(GetRecordData());
								}
							}
							#endregion
							break;
						case 5:
							#region Key 5
							if (returnData.CellNum.Trim().ToUpper() != commonObject.CellNum.Trim().ToUpper())
							{
								returnValuesMatched = false;
							}
							else
							{
								if (returnData.MoveInDate.Trim().ToUpper() != commonObject.MoveInDate.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.MoveInDate.Trim()))
								{
									returnValuesMatched = false;
								}
								else
								{
									retVal.Add(GetRecordData());
								}
							}
							#endregion
							break;
						case 6:
							#region Key 6
							if (returnData.CurrentLocationY.Trim().ToUpper() != commonObject.CurrentLocationY.Trim().ToUpper())
							{
								returnValuesMatched = false;
							}
							else
							{
								if (returnData.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.SSN.Trim()))
								{
									returnValuesMatched = false;
								}
								else
								{
									retVal.Add(GetRecordData());
								}
							}
							#endregion
							break;
						case 7:
							#region Key 7
							if (returnData.CurrentLocationY.Trim().ToUpper() != commonObject.CurrentLocationY.Trim().ToUpper())
							{
								returnValuesMatched = false;
							}
							else
							{
								if (returnData.CellNum.Trim().ToUpper() != commonObject.CellNum.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.CellNum.Trim()))
								{
									returnValuesMatched = false;
								}
								else
								{
									retVal.Add(GetRecordData());
								}
							}
							#endregion
							break;
						default:
							// Key numbers above 7 are rejected only once a record has been read.
							// When the positioning call finds nothing, an empty list is returned
							// without an exception.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
					#endregion
				}
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(Convert.ToInt16(0));
				}
				else
				{
					// The scan follows the same key it was positioned on, so the match checks see
					// records in that key's order.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
				if (_btrStatus != BtrStatus.Success)
				{
					break;
				}
				// A non-matching record ends the scan instead of being skipped. The result is
				// therefore the unbroken run of matches starting at the GetGreaterOrEqual
				// position. GetNext has already moved past that record before the loop exits.
				if (!returnValuesMatched)
				{
					break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Moves the DAT file's internal pointer to the next record in the file (Key Order).
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus GetNext(ref CellHist commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Moves the DAT file's internal pointer to the previous record in the file (Key Order).
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus GetPrevious(ref CellHist commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Jumps directly to the referenced record by comparing the provide commonObject's bookmark value.
		/// </summary>
		/// <param name="commonObject">The CellHist object used to find the record.</param>
		/// <returns>A valid BtrStatus.</returns>
		/// <remarks>Btrieve LastStatus will not be properly set by this function.  Use the return BtrStatus to verify this function call.</remarks>
		public BtrStatus GoToBookMark(ref CellHist commonObject)
		{
			// With no bookmark set, commonObject is left untouched and InvalidPositioning is
			// returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// As with the other reads, a failed jump clears the object.
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.InvalidPositioning;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Moves the DAT file's internal pointer to the first record in the file (Physical Order).
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus StepFirst(ref CellHist commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Moves the DAT file's internal pointer to the last record in the file (Physical Order).
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus StepLast(ref CellHist commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Moves the DAT file's internal pointer to the next record in the file (Physical Order).
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus StepNext(ref CellHist commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Moves the DAT file's internal pointer to the previous record in the file (Physical Order).
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object that should be populated after the record has been found.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus StepPrevious(ref CellHist commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// A convenience method used by GetList, GetXXX methods.
		/// </summary>
		/// <returns>A populated CellHist object.</returns>
		private CellHist GetRecordData()
		{
			// Copies the current record buffer into a new CellHist.
			CellHist retObj = new CellHist();
			retObj.tRecBuffer = _datFile.Record.ValueRaw;
			return retObj;
		}

		/// <summary>
		/// Handles the various get operations that can be performed through the DAT file.
		/// </summary>
		/// <param name="operation">One of the BtrOpCode operations used for Getting information from DAT files.</param>
		/// <param name="commonObject">The CellHist object populated with key values.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CellHist commonObject, short keyNumber = 0)
		{
			// Keyed operations take their search values from the record buffer, so it is loaded
			// before every operation. Step operations ignore keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber); break;
				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber); break;
				case BtrOpCode.GetGreater:
					_btrStatus = _datFile.GetGreater(keyNumber); break;
				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber); break;
				case BtrOpCode.GetLess:
					_btrStatus = _datFile.GetLess(keyNumber); break;
				case BtrOpCode.GetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
				case BtrOpCode.GetNext:
					_btrStatus = _datFile.GetNext(keyNumber); break;
				case BtrOpCode.GetPrevious:
					_btrStatus = _datFile.GetPrevious(keyNumber); break;
				case BtrOpCode.StepFirst:
					_btrStatus = _datFile.StepFirst(); break;
				case BtrOpCode.StepLast:
					_btrStatus = _datFile.StepLast(); break;
				case BtrOpCode.StepNext:
					_btrStatus = _datFile.StepNext(); break;
				case BtrOpCode.StepPrevious:
					_btrStatus = _datFile.StepPrevious(); break;
			}
			if (_btrStatus == BtrStatus.Success)
			{
				// On success the object takes the found record, replacing the key values it was
				// searched with.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On any failure the object is cleared, so callers never keep data from an earlier
				// record after a miss or an error.
				commonObject.tClearRec();
			}
			return _btrStatus;
		}

		#endregion

		#region Data Modification Methods

		/// <summary>
		/// Deletes a found record from the DAT file.
		/// </summary>
		/// <param name="commonObject">The CellHist object populated with key values.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>True if the record was deleted, otherwise false.</returns>
		public bool Delete(CellHist commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record through GetEqual, and DeleteLast
			// runs only after a match. Because CellHist is a reference type, the caller's object
			// is also filled with the stored record on a hit, or cleared on a miss.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
					return true;
				else
					return false;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Inserts the CellHist object as a new record to the DAT file.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object to be inserted.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus Insert(ref CellHist commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				// The buffer is copied back only on success, so the object reflects the record as
				// the file holds it after the write. On failure the object keeps its own values.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts the provided CellHist object if it doesn't exist; otherwise, it is updated.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object to be inserted.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>True if the record is successfully saved, otherwise false.</returns>
		public bool InsertOrUpdate(CellHist commonObject, short keyNumber = 0)
		{
			CellHist tmp = new CellHist();
			// The copy is taken before Exists, because Exists overwrites commonObject's buffer
			// with the stored record on a hit and clears it on a miss. The copy keeps the caller's
			// values so they are what gets written.
			tmp.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				// Update writes the record Exists just positioned on, so no other file call may
				// run between the two.
				return Update(ref tmp) == BtrStatus.Success;
			}
			else
			{
				return Insert(ref tmp) == BtrStatus.Success;
			}
		}

		/// <summary>
		/// Saves and locks (using LockMultiRecord) the data contained within the CellHist object.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object to be saved/updated.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus SaveAndLockMulti(CellHist commonObject, short keyNumber = 0)
		{
			// Same rules as Save: the lock is applied only when Save inserts.
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
		}

		/// <summary>
		/// Saves and locks (using LockSingleRecord) the data contained within the CellHist object.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object to be saved/updated.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus SaveAndLockSingle(CellHist commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.BSingleWait);
		}

		/// <summary>
		/// Updates an existing CellHist record in the DAT file.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object to be used for updating the data.</param>
		/// <returns>A valid BtrStatus.</returns>
		public BtrStatus Update(ref CellHist commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				// Same rule as Insert: the object is refreshed only when the update succeeds.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts or updates the CellHist object in the DAT file and optionally locks the record after a successful write operation.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object to be updated.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <param name="lockType">The type of record lock to initialize.  If -1, no lock will occur.</param>
		/// <returns>A valid BtrStatus.</returns>
		private BtrStatus Save(CellHist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// BtrOpCode.None is the "no lock" value. BSingleWait and LockMultiRecord are the only
			// lock requests accepted.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.BSingleWait && lockType != BtrOpCode.LockMultiRecord)
				throw new ArgumentOutOfRangeException("lockType");
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save picks update or insert from the _btrStatus left by whatever call ran before it
			// on this DALC. If that call succeeded, the current record is updated and no lock is
			// taken. Otherwise a new record is inserted. Callers should position on the record
			// first, for example with Get or Exists, so that this status means what they intend.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// A lock is taken only after a successful insert. Its status replaces the
					// insert's status in _btrStatus, so the return value reports the lock rather
					// than the write.
					switch (lockType)
					{
						case BtrOpCode.BSingleWait:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMultiRecord:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		#endregion

		#region Btrieve Record Locking Methods

		/// <summary>
		/// Locks the record found via commonObject and marks it for multi editing.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object to be locked.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>True if the record is found and successfully locked, otherwise false.</returns>
		public bool LockMultiRecord(ref CellHist commonObject, short keyNumber)
		{
			// The lock call positions by the key value in the buffer, so the object's key fields
			// choose the record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record held elsewhere raises RecordLockedException rather than returning false.
			// False means any other failure. The buffer has already been copied back by this
			// point, even when the lock failed.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// Locks the record found via commonObject and marks it for single editing.
		/// </summary>
		/// <param name="commonObject">A reference to the CellHist object to be locked.</param>
		/// <param name="keyNumber">The key number of the key/index to search on.</param>
		/// <returns>True if the record is found and successfully locked, otherwise false.</returns>
		public bool LockSingleRecord(ref CellHist commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Success;
		}

		#endregion
	}
}
