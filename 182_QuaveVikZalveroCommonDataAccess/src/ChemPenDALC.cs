using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class ChemPenDALC : _BaseDALC
	{
		#region Public Methods

		public ChemPenDALC() : base()
		{
			// default
		}

		public ChemPenDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Read, Int32 cacheTimeout = -1, String systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Any status other than Ok makes construction fail. A missing file gets its own
			// exception type so callers can tell it apart from other open errors.
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException(@"Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		/// <summary>
		/// Opens the ChemPen DAT file specified
		/// </summary>
		/// <param name="datFileName">File to open</param>
		/// <param name="accessMode">Mode to use for opening the file.  [Default -> Read]</param>
		/// <param name="cacheTimeout">Timeout to use when buffering records.  [Default -> All File Settings - Configured Network Response Time]</param>
		/// <param name="enableTimestamp">Flag indicating if the file should attempt to set the timestamp field if it exists. [Default -> True]</param>
		/// <param name="userId">User ID to set in the Timestamp fields, if they exist. [Default -> " "]</param>
		/// <param name="systemId">System ID to set in the Timestamp fields, if they exist. [Default -> " "]</param>
		public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Read, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 13, 21, 25, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Checks to see if the record pointed to by the CommonObject exists.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>True or False</returns>
		public Boolean Exists(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (Get(ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieve a record from the datfile.
		/// <para>This method perfoms the same operation as 'GetEqual'</para>
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>True or False</returns>
		public Boolean Get(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			// Any status other than Ok gives false, so a read error looks the same as a missing
			// record.
			return (GetEqual(ref commonObject, keyNumber) == 0);
		}

		/// <summary>
		/// Retrieve a record from the datfile.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GetEqual(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieve the first record from the datfile.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GetFirst(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieve a record from the datfile, that is greater than the element specified.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GetGreater(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieve a record from the datfile, that is greater than or equal to the element specified.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.Get_GreaterOrEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieve the last record from the datfile.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GetLast(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieve a record from the datfile, that is less than the element specified.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GetLess(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieve a record from the datfile, that is less than or equal to the element specified.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GetLessOrEqual(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.Get_LessOrEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Returns a List of all records matching the given object and key number.
		/// </summary>
		/// <param name="commonObject">Common object as a wildcard to match all records.</param>
		/// <param name="keyNumber">Key number to match.  Set to -1 to indicate all records.</param>
		/// <returns>List&lt;ChemPen></returns>
		public List<ChemPen> GetList(ChemPen commonObject, Int16 keyNumber)
		{
			// Validate input
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			Boolean onPrimaryKey = true;
			var rVal = new List<ChemPen>();

			// Processing can be on any key - we set the lastStatus in either case and then proceed.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// Validate input
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// Seed the record buffer with the criteria so GetGreaterOrEqual positions on the
				// first record whose key is at or past them. When keyNumber is -1 the criteria are
				// never read, so commonObject may then be null.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The scan stops at the first non-Ok read or once a record no longer matches. An empty
			// or exhausted file therefore returns an empty list rather than throwing.
			while (_btrStatus == BtrStatus.Ok && onPrimaryKey == true)
			{
				using (var critereaObject = new ChemPen())
				{
					critereaObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							rVal.Add(GetRecordData());
							break;

						case 0:
							// Comparison is trimmed and case-insensitive. For example, criteria
							// NOAA "abc " with a blank MaterialCode collect every record whose
							// NOAA reads "ABC" and stop at the first one that differs.
							if (critereaObject.NOAA.Trim().ToUpper() == commonObject.NOAA.Trim().ToUpper())
							{
								// A blank MaterialCode in the criteria acts as a wildcard. A
								// non-blank one ends the scan at the first record with the same
								// NOAA but a different code.
								if ((critereaObject.MaterialCode.Trim().ToUpper() != commonObject.MaterialCode.Trim().ToUpper()) && (commonObject.MaterialCode.Trim().Length != 0) )
								{
									onPrimaryKey = false;
									// This break only leaves the switch. Clearing onPrimaryKey is
									// what ends the loop, after one more GetNext.
									break;
								}

								rVal.Add(GetRecordData());
							}
							else
							{
								onPrimaryKey = false;
							}
							break;

						case 1:
							if (critereaObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								// A blank ModifiedTime matches every record on the given
								// ModifiedDate. A non-blank one ends the scan at the first record
								// with a different time.
								if ((critereaObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (commonObject.ModifiedTime.Trim().Length != 0))
								{
									onPrimaryKey = false;
									break;
								}

								rVal.Add(GetRecordData());
							}
							else
							{
								onPrimaryKey = false;
							}
							break;

						default:
							// This runs only after a successful positioned read. A key above 1
							// with no record at or past the criteria returns an empty list instead
							// of throwing.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// With keyNumber -1 the walk follows key 0 order from the first record.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return rVal;
		}


		/// <summary>
		/// Retrieve a record from the datfile, occurring after the specified element.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GetNext(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieve a record from the datfile, occurring before the specified element.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GetPrevious(ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieve a record from the datfile, identified previously by the GetPosition method.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject to point to the record.</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus GoToBookMark(ref ChemPen commonObject)
		{
			// The bookmark and its key come from the file. commonObject supplies nothing for the
			// lookup and only receives the result.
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

			// With no bookmark set, this status is returned and commonObject is left unchanged.
			_btrStatus = BtrStatus.ParameterListAddressError;
			return _btrStatus;
		}


		/// <summary>
		/// Retrieve the first available record from the datfile, ignoring indexed key path.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus StepFirst(ref ChemPen commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
		}


		/// <summary>
		/// Retrieve the last available record from the datfile, ignoring indexed key path.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus StepLast(ref ChemPen commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
		}


		/// <summary>
		/// Retrieve the next available record from the datfile, ignoring indexed key path.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus StepNext(ref ChemPen commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject)); 
		}


		/// <summary>
		/// Retrieve the previous available record from the datfile, ignoring indexed key path.
		/// </summary>
		/// <param name="commonObject">Empty CommonObject set up to point to a record in the datFile.</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus StepPrevious(ref ChemPen commonObject)
		{
			return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepBack, ref commonObject));
		}


		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// This helper method will retrieve a new ChemPen object from the current recordbuffer.
		/// </summary>
		/// <returns></returns>
		private ChemPen GetRecordData()
		{
			var newObject = new ChemPen();
			newObject.tRecBuffer = _datFile.Record.ValueRaw;
			return newObject;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ChemPen commonObject, Int16 keyNumber = 0)
		{
			// Load the caller's buffer first, because the keyed operations take their key values
			// from the record buffer. The Step operations ignore both the key and these values.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.Get_Equal:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.Get_First:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.Get_Greater:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.Get_GreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.Get_Last:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.Get_Less:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.Get_LessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.Get_Next:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.Get_Previous:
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
				case BtrOpCode.StepBack:
					_btrStatus = _datFile.StepPrevious();
					break;
			}

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// Clear the object on failure so the caller never keeps data from an earlier read.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
		
		#endregion Private Methods

		#region Additional Methods

		/// <summary>
		/// Deletes the last record read by Btrieve or the object specified.
		/// </summary>
		/// <param name="commonObject">Common object containing data identifying the record(s) to delete.</param>
		/// <returns>True or False indicating the result of the operation.</returns>
		public Boolean Delete(ChemPen commonObject, Int16 keyNumber = 0)
		{
			// Exists positions the file on the matching record, and DeleteLast acts on that
			// position. The two calls must stay in this order with no other read between them.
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

		/// <summary>
		/// Inserts a new record into the datfile from the object specified.
		/// </summary>
		/// <param name="commonObject">Common object containing values to insert.</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus Insert(ref ChemPen commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			// The caller's object is refreshed only on success. On failure it keeps its own values
			// and is not cleared, unlike after a failed read.
			if (_btrStatus == BtrStatus.Ok)
            {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Update a record in the datfile from the object specified.
		/// <para>Will perform an Insert or update based on the Exists method.</para>
		/// </summary>
		/// <param name="commonObject">Common object containing values to udpate.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns>True or False indicating the result of the operation.</returns>
		public Boolean InsertOrUpdate(ChemPen commonObject, Int16 keyNumber = 0)
		{
			ChemPen tmp = new ChemPen();
			// Copy the caller's values before Exists runs. Exists overwrites commonObject with the
			// stored record on a hit and clears it on a miss, so only the copy still holds the
			// values to write.
			tmp.tRecBuffer = commonObject.tRecBuffer;
				
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref tmp) == BtrStatus.Ok);
			}
			else
			{
				return (Insert(ref tmp) == BtrStatus.Ok);
			}
		}

		/// <summary>
		/// Saves a record from the object specified and locks the records.
		/// </summary>
		/// <param name="commonObject">Object containing the data to save to the file.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns></returns>
		public BtrStatus SaveAndLockMulti(ChemPen commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Locking_Multi);
		}

		/// <summary>
		/// Saves a record from the object specified and locks the record.
		/// </summary>
		/// <param name="commonObject">Object containing the data to save to the file.</param>
		/// <param name="keyNumber">Index Key. [Default -> 0]</param>
		/// <returns></returns>
		public BtrStatus SaveAndLockSingle(ChemPen commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Locking_Single);
		}

		/// <summary>
		/// Update a record in the datfile from the object specified.
		/// </summary>
		/// <param name="commonObject">Common object containing values to udpate.</param>
		/// <returns>BtrStatus object indicating the result of the operation.</returns>
		public BtrStatus Update(ref ChemPen commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();

			// On failure commonObject keeps the values the caller passed in.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}


		#endregion Additional Methods

		#region Private Locking Method

		private BtrStatus Save(ChemPen commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.DefaultCall)
		{
			// Only these three lock modes are accepted, and any other opcode throws before the
			// file is touched.
			if ((lockType != BtrOpCode.DefaultCall) &&
				(lockType != BtrOpCode.Locking_Single) &&
				(lockType != BtrOpCode.Locking_Multi))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			
			// By default, base update on whether the record currently exists..
			if (_btrStatus == BtrStatus.Ok)
			{
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				// First of all perform an insert
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
						case BtrOpCode.Locking_Single:
							// The lock call replaces _btrStatus, so the value returned reflects
							// the lock rather than the insert.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.Locking_Multi:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		public Boolean LockMultiRecord(ref ChemPen commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			
			// The buffer is copied back whether or not the lock succeeded.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record held by another user raises RecordLockedException rather than returning
			// false. Any other failure returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return (_btrStatus == BtrStatus.Ok);
		}

		public Boolean LockSingleRecord(ref ChemPen commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return (_btrStatus == BtrStatus.Ok);
		}


		#endregion

    }
}
