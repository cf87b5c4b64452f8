/*
 * Wraps one data file of VendorLc records: it opens the file, reads records by key or in physical
 * order, lists records that share a key value, and inserts, updates, deletes and locks records.
 * Every operation goes through the inherited _datFile. The caller's VendorLc.tRecBuffer is copied
 * into _datFile.Record.ValueRaw before a call, and the result is copied back afterwards. Each call
 * stores its outcome in the shared _btrStatus field. Save reads that field to choose between
 * update and insert, so what it does depends on the call made just before it.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class VendorLcDALC : _BaseDALC
	{
		/// <summary>
		/// Key numbers for this file. GetAllRecords (-1) is a GetList mode rather than a real
		/// index, and NoAutoUpdate (-1) is the value passed to UpdateRecord.
		/// </summary>
		private static class BtrKeyNumbers { internal const short GetAllRecords = -1, NoAutoUpdate = -1, VendorLc_vk_VendorID = 0, VendorLc_vk_LicenseNum = 1, VendorLc_vk_ModifiedDate = 2; }
		#region Constructors and OpenFile()/CloseFile()

		public VendorLcDALC()
		{

		}



		/// <summary>
		/// Opens the file straight away and turns any status other than Ok into an exception, so a
		/// constructed instance always has an open file.
		/// </summary>
		public VendorLcDALC(string datFileName,
					string userId = " ", 
					bool enableTimestamp = true,
					BtrFileMode accessMode = BtrFileMode.Normal,
					int cacheTimeout = -1,
					string systemId = " ")
		{
			// This call sets _btrStatus, which the switch below checks.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);	//open file, set _Status.

			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					break;
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		




		/// <summary>
		/// Passes the fixed numeric arguments below to the base OpenFile overload and keeps the
		/// status in _btrStatus as well as returning it.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(string datFileName, 
												QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = BtrFileMode.Normal, 
												int cacheTimeout = -1,
												bool enableTimestamp = true,
												string userId = " ", 
												string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 139, 147, 151, -1, 158, 166, 170, -1);

			return _btrStatus;		//02/05/2010, Still need to track status.
		}

		#endregion







		/// <summary>
		/// Same as Get. On a miss the caller's object is cleared, because the lookup goes through
		/// ExecuteBtrieveGetOperation.
		/// </summary>
		public bool Exists(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}



		/// <summary>
		/// The key fields must already be set in commonObject, because its buffer is copied into
		/// the file record before the lookup.
		/// </summary>
		public BtrStatus GetEqual(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}


		public BtrStatus GetFirst(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}



		public BtrStatus GetGreater(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}



		public BtrStatus GetGreaterOrEqual(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}



		public BtrStatus GetLast(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}



		public BtrStatus GetLess(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}



		public BtrStatus GetLessOrEqual(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}



		/// <summary>
		/// Returns the records whose key fields match commonObject, in key order, and stops at the
		/// first record that does not match. With keyNumber -1 it returns every record in key 0
		/// order and ignores commonObject.
		/// </summary>
		public List<VendorLc> GetList(VendorLc commonObject, short keyNumber)
		{
			// Any value below -1 is rejected here. Values above 2 are rejected only when the first
			// read succeeds and the switch reaches its default case.
			if (keyNumber < BtrKeyNumbers.GetAllRecords)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<VendorLc> returnData = new List<VendorLc>();
			bool matchFound = true;

			#region load commonObject if keyNumber is not -1
			if (keyNumber == BtrKeyNumbers.GetAllRecords)
			{
				// With no filter, the scan starts at the first record by key 0.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Puts the caller's key value in the record buffer and positions at the first
				// record whose key is at least that value. Scanning ahead from there with GetNext
				// reaches every matching record.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			#endregion



			// Runs until a read fails, for example at end of file, or a record stops matching. If
			// the first read fails, the list comes back empty.
			for (; ((_btrStatus == BtrStatus.Ok) && (matchFound == true)); )
			{
				using (VendorLc tempCommonData = new VendorLc())
				{
					// A throwaway copy used only to compare fields. The record added to the list
					// comes from GetRecordData.
					tempCommonData.tRecBuffer = _datFile.Record.ValueRaw;

					#region compare current record with commonObject (if necessary)
					switch (keyNumber)
					{
						case BtrKeyNumbers.GetAllRecords:
							// special case for gettinging all records, always match, never break.
							returnData.Add(GetRecordData());
							break;

						case BtrKeyNumbers.VendorLc_vk_VendorID:
							// Fields are compared after Trim and ToUpper, so " a1" and "A1" match.
							if (tempCommonData.VendorID.Trim().ToUpper() == commonObject.VendorID.Trim().ToUpper())
							{
								// VendorEmSeq and LicenseType narrow the match only when the
								// caller set them. For example, VendorID "A1" with a blank
								// LicenseType returns every A1 record. A record that differs on
								// one of these fields ends the whole scan; it is not just skipped.
								if (tempCommonData.VendorEmSeq.Trim().ToUpper() != commonObject.VendorEmSeq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.VendorEmSeq.Trim()))
								{
									matchFound = false;
								}
								else if (tempCommonData.LicenseType.Trim().ToUpper() != commonObject.LicenseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LicenseType.Trim()))
								{
									matchFound = false;
								}
								else
								{
									returnData.Add(GetRecordData());
								}
							}
							else
							{
								matchFound = false;
							}
							break;

						case BtrKeyNumbers.VendorLc_vk_LicenseNum:
							if (tempCommonData.LicenseNum.Trim().ToUpper() == commonObject.LicenseNum.Trim().ToUpper())
							{
								returnData.Add(GetRecordData());
							}
							else
							{
								matchFound = false;
							}
							break;

						case BtrKeyNumbers.VendorLc_vk_ModifiedDate:
							if (tempCommonData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								// ModifiedTime is checked only when the caller supplied one. A
								// mismatch ends the scan, as above.
								if (tempCommonData.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									matchFound = false;
								}
								else
								{
									returnData.Add(GetRecordData());
								}
							}
							else
							{
								matchFound = false;
							}
							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
					#endregion
				}

				#region get the next / previous record

				if (keyNumber == BtrKeyNumbers.GetAllRecords)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					// Moves forward along the same key used to start the scan, so matching records
					// stay contiguous.
					_btrStatus = _datFile.GetNext(keyNumber);
				}

				#endregion
			}

			return returnData;
		}



		public BtrStatus GetNext(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}


		public BtrStatus GetPrevious(ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		
		
		/// <summary>
		/// Reads the record saved by the bookmark through GetDirect, using the key stored with the
		/// bookmark.
		/// </summary>
		public BtrStatus GoToBookMark(ref VendorLc commonObject)
		{

			// check if bookmark is set

			if (_datFile.BookmarkIsSet)
			{
				// get record using bookmark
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
			else
			{
				// With no bookmark set, commonObject is left unchanged and the status is set to
				// InvalidPositionBlock.
				_btrStatus = BtrStatus.InvalidPositionBlock;
				return _btrStatus;
			}
		}
		


		public BtrStatus StepFirst(ref VendorLc commonObject)
		{
			// Step operations ignore the key number. Key 0 is passed only to fill the helper's
			// parameter.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, BtrKeyNumbers.VendorLc_vk_VendorID);
		}



		public BtrStatus StepLast(ref VendorLc commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, BtrKeyNumbers.VendorLc_vk_VendorID);
		}



		public BtrStatus StepNext(ref VendorLc commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, BtrKeyNumbers.VendorLc_vk_VendorID);
		}



		public BtrStatus StepPrevious(ref VendorLc commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, BtrKeyNumbers.VendorLc_vk_VendorID);
		}



		#region helper methods to create common data object


		/// <summary>
		/// Builds a new VendorLc from the current record buffer, so each list entry holds its own
		/// data.
		/// </summary>
		private VendorLc GetRecordData()
		{
			VendorLc tempCommonData = new VendorLc();
			tempCommonData.tRecBuffer = _datFile.Record.ValueRaw;
			return tempCommonData;
		}


		/// <summary>
		/// Used by every Get and Step method. On success the caller receives the fetched record; on
		/// failure its object is cleared with tClearRec.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VendorLc commonObject, short keyNumber = BtrKeyNumbers.VendorLc_vk_VendorID)
		{
			// Gives the Get operations the caller's key value to search on.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// There is no default case, so an op code not listed here leaves _btrStatus as the
			// previous call left it.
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


		#endregion






		/// <summary>
		/// Looks the record up by keyNumber and calls DeleteLast only if the lookup succeeds.
		/// Returns false both when no record is found and when the delete fails.
		/// </summary>
		public bool Delete(VendorLc commonObject, short keyNumber = 0)
		{
			// A failed lookup also clears commonObject.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Ok)
				{
					return  true;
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




		public BtrStatus Insert(ref VendorLc commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			// On success the caller's buffer is refreshed from the record as the file returned it.
			if (_btrStatus == BtrStatus.Ok)	//02/05/2010, Pulled in from TIPS.
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}





		/// <summary>
		/// The copy is taken first because Exists clears commonObject on a miss. Without it, Insert
		/// would write a blank record.
		/// </summary>
		public bool InsertOrUpdate(VendorLc commonObject, short keyNumber = 0)
		{
			VendorLc tempName = new VendorLc();
			tempName.tRecBuffer = commonObject.tRecBuffer;
			
			if (Exists(ref commonObject, keyNumber))
			{
				// Updates the record that Exists just positioned on.
				return (Update(ref tempName) == BtrStatus.Ok);
			}
			else
			{
				return (Insert(ref tempName) == BtrStatus.Ok);
			}
		}

		/// <summary>
		/// Saves, and after an insert locks the record with LockMultiRecord. After an update, no
		/// lock is taken.
		/// </summary>
		public BtrStatus SaveAndLockMulti(VendorLc commonObject, short keyNumber = 0)
		{
			return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockMultiSingle);
		}


		public BtrStatus SaveAndLockSingle(VendorLc commonObject, short keyNumber = 0)
		{
			return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockSingleWait);
		}

		public BtrStatus Update(ref VendorLc commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// NoAutoUpdate (-1) is passed as the key number.
			_btrStatus = _datFile.UpdateRecord(BtrKeyNumbers.NoAutoUpdate);

			if (_btrStatus == BtrStatus.Ok)	//02/05/2010,  Pulled in from TIPS.
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}


		/// <summary>
		/// Chooses between update and insert from _btrStatus as left by the caller's previous
		/// operation. Ok means update the current record; any other value means insert.
		/// </summary>
		private BtrStatus Save(VendorLc commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None and the two lock op codes used by the public wrappers are accepted.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleWait && lockType != BtrOpCode.LockMultiSingle)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord(BtrKeyNumbers.NoAutoUpdate);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				// The lock is taken only after a successful insert, using keyNumber and
				// commonObject's key value.
				if (_btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
						case BtrOpCode.LockSingleWait:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMultiSingle:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}


		#region record locking



		/// <summary>
		/// The record buffer is copied back to the caller whatever the status.
		/// RecordLockedException is thrown when RecordWasLocked reports a lock held elsewhere;
		/// otherwise the result is true only for Ok.
		/// </summary>
		public bool LockMultiRecord(ref VendorLc commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return  _btrStatus == BtrStatus.Ok;
		}


		/// <summary>
		/// Same flow as LockMultiRecord, but uses the file's single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref VendorLc commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Ok;
		}

		#endregion
	}
}
