using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for N5_10 records in one Btrieve file. Every operation stores its result in
	/// _btrStatus, and Save depends on the status left by the call made before it.
	/// </summary>
	public class N5_10DALC : _BaseDALC
	{
		#region ctor

		public N5_10DALC()
		{
		}

		/// <summary>
		/// Opens the file during construction and throws instead of returning a status:
		/// FileNotFoundException when the file is absent, and IOException carrying the status for
		/// any other failure.
		/// </summary>
		public N5_10DALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			//Open zalvero db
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

		#region Open

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
			bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			return _btrStatus;
		}

		#endregion

		#region Exists

		/// <summary>
		/// Uses the most efficient method available to determine if a commonObject exists within a DAT file.
		/// </summary>
		/// <param name="commonObject">The common object to search for.</param>
		/// <param name="keyNumber">The key that should be used for the search.</param>
		/// <returns>Returns true if the record exists, otherwise false.</returns>
		public bool Exists(ref N5_10 commonObject, short keyNumber = 0)
		{
			// This is a full keyed read, so commonObject is overwritten with the stored record on
			// success and cleared on failure. It also positions the file on that record.
			return Get(ref commonObject, keyNumber);
		}

		#endregion

		#region Get

		/// <summary>
		/// Uses the most efficient method available to retieve a commonObject within a DAT file.
		/// </summary>
		/// <param name="commonObject">The common object to search for.</param>
		/// <param name="keyNumber">The key that should be used for the search.</param>
		/// <returns>Returns true if the commonObject retieved successfully, otherwise false.</returns>
		public bool Get(ref N5_10 commonObject, short keyNumber = 0)
		{
			// Not-found and every other error both give false. Callers who need the reason should
			// call GetEqual and read the status.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		#endregion

		public BtrStatus GetEqual(ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns all of the objects that match any populated fields in commonObject via keyNumber
		/// </summary>
		/// <param name="commonObject">Ignored when keyNumber is -1.  Otherwise all non-blank properties within this object will be used as the search criteria.</param>
		/// <param name="keyNumber">The index that will be searched.  If -1 is specified, all objects will be returned in physical order.  -1 will ignore commonObject.</param>
		/// <exception cref="ArgumentNullException">Thrown if commonObject is null and keyNumber is not -1.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Thrown if keyNumber is less than -1.</exception>
		public List<N5_10> GetList(N5_10 commonObject, Int16 keyNumber)
		{
			// -1 means physical order. Only keys 0 and 1 have matching rules. Any larger key
			// throws only once a record has been read, so an empty or exhausted file returns an
			// empty list without an exception.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<N5_10> objectList = new List<N5_10>();
			bool isGoodRecord = true;

			if (keyNumber == -1)
				_btrStatus = _datFile.GetFirst();
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
				// The scan starts at the first key value greater than or equal to the criteria in
				// commonObject's buffer.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The next record is fetched before the match result is checked, so the file is left
			// positioned one record past the one that ended the list.
			while (_btrStatus == BtrStatus.Success)
			{
				using (N5_10 tempCO = new N5_10())
				{
					tempCO.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							objectList.Add(GetRecordData());
							break;

                        //i2 key 0
                        case 0:
                            // DeptState must always match, and a blank DeptState only matches a
                            // blank one. Every other field acts as a wildcard when it is blank
                            // after trimming. Comparisons ignore case and surrounding spaces. For
                            // example, criteria DeptState "ny" and IncidentNum "123", with the
                            // other fields blank, match a record holding " NY ", any FDID and
                            // "123".
                            if (tempCO.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                // This break leaves only the switch. Setting isGoodRecord to false
                                // then stops the whole loop, so the first record that fails any
                                // populated criterion ends the list, even if later records would
                                // match.
                                if (tempCO.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                if (tempCO.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                if (tempCO.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                if (tempCO.AppID.Trim().ToUpper() != commonObject.AppID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AppID.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                if (tempCO.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                objectList.Add(GetRecordData());
                            }
                            else
                            {
                                isGoodRecord = false;
                            }
                            break;

                        //i2 key 1
                        case 1:
                            // Same rules as key 0, with SeqDate and SeqTime checked in place of
                            // ID.
                            if (tempCO.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                if (tempCO.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                if (tempCO.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                if (tempCO.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                if (tempCO.AppID.Trim().ToUpper() != commonObject.AppID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AppID.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                if (tempCO.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqDate.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                if (tempCO.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqTime.Trim()))
                                {
                                    isGoodRecord = false;
                                    break;
                                }
                                objectList.Add(GetRecordData());
                            }
                            else
                            {
                                isGoodRecord = false;
                            }
                            break;

                        default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				//if we are going through the entire file, do getnext
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext();
				else
					_btrStatus = _datFile.GetNext(keyNumber);

				//break if the record doesn't match the getlist criteria
				if (!isGoodRecord)
					break;
			}
			return objectList;
		}

		#region GetNext

		public BtrStatus GetNext(ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		#endregion

		#region GoToBookMark

		/// <summary>
		/// Uses the most efficient method available to obtain the last object referred to by a call to Exists, Get, GetFirst, GetLast, GetNext, or GetPrevious
		/// within a DAT file.  The file must be open in Normal mode and the record must not have been deleted since the bookmark was set.
		/// </summary>
		/// <param name="commonObject">N5_10 object that will be filled in with the requested record.</param>
		/// <returns>Returns the status of the operation.</returns>
		public BtrStatus GoToBookMark(ref N5_10 commonObject)
		{
			// Without a bookmark, UnknownError is returned and commonObject is left untouched.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();

				return _btrStatus;
			}
			_btrStatus = BtrStatus.UnknownError;
			return _btrStatus;
		}

		#endregion

		#region StepFirst

		/// <summary>
		/// Step operations move through the file in physical order and use no key.
		/// </summary>
		public BtrStatus StepFirst(ref N5_10 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		#endregion

		#region StepLast

		public BtrStatus StepLast(ref N5_10 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		#endregion

		#region StepNext

		public BtrStatus StepNext(ref N5_10 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		#endregion

		#region StepPrevious

		public BtrStatus StepPrevious(ref N5_10 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		#endregion

		/// <summary>
		/// Copies the current record buffer into a new N5_10.
		/// </summary>
		private N5_10 GetRecordData()
		{
			N5_10 commonObject = new N5_10();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_10 commonObject, Int16 keyNumber = 0)
		{
			// Keyed reads take the key value from the record buffer, so the caller's buffer is
			// loaded first. Step operations ignore keyNumber.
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
			// On failure the object is cleared, so the caller never keeps its search criteria or
			// an earlier record as if they had just been read.
			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
		}

		#region Delete

		/// <summary>
		/// Uses the Exists call to determine if a common object exists, and if it does, then DeleteLast is called.
		/// </summary>
		/// <param name="commonObject">The common object to delete.</param>
		/// <param name="keyNumber">The key used in the existence check.</param>
		/// <returns>True if the object was deleted successfully, otherwise false.</returns>
		public bool Delete(N5_10 commonObject, Int16 keyNumber = 0)
		{
			// Exists positions the file on the matched record, which DeleteLast then removes.
			// commonObject is overwritten or cleared by that read.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
					return true;
				else
					return false;
			}
			return false;
		}

		#endregion

		#region Insert

		public BtrStatus Insert(ref N5_10 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		public bool InsertOrUpdate(N5_10 commonObject, Int16 keyNumber = 0)
		{
			N5_10 tempcommonObject = new N5_10();
			// Exists overwrites commonObject with the stored record or clears it, so the caller's
			// data is copied first and the copy is what gets written. Update writes to the record
			// that Exists positioned on.
			tempcommonObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref tempcommonObject) == BtrStatus.Success);
			else
				return (Insert(ref tempcommonObject) == BtrStatus.Success);
		}

		#endregion

		#region Save

		public BtrStatus SaveAndLockMulti(N5_10 commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.InsertMultiLock);
		}

		public BtrStatus SaveAndLockSingle(N5_10 commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.InsertSingleLock);
		}

		#endregion

		#region Update

		public BtrStatus Update(ref N5_10 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		#endregion

		#region Lock Helpers

		/// <summary>
		/// Update or insert is chosen from the status of the previous operation, not from a lookup
		/// done here. A successful Get or Exists for the same record must be called immediately
		/// before. keyNumber is used only for the lock.
		/// </summary>
		private BtrStatus Save(N5_10 commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.InsertSingleLock && lockType != BtrOpCode.InsertMultiLock)
				throw new ArgumentOutOfRangeException("lockType");

			//set rec to the datafile prop
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//see if this is part of an existing record
			if (_btrStatus == BtrStatus.Success)
			{
				//now update the record
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				//now insert the record
				_btrStatus = _datFile.InsertRecord();

				// Locking follows only a successful insert. The update path never locks.
				if (_btrStatus == BtrStatus.Success)
				{
					switch (lockType)
					{
						case BtrOpCode.InsertSingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.InsertMultiLock:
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
		/// Locks a record in Multi-User mode
		/// </summary>
		/// <param name="commonObject">The N5_10 object to lock.</param>
		/// <param name="keyNumber">The key used to find the record about to be locked.</param>
		/// <returns>True if the record was locked successfully, otherwise false.</returns>
		/// <exception cref="RecordLockedException">Thrown when the record is already locked by another user.</exception>
		public bool LockMultiRecord(ref N5_10 commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the outcome of the lock.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock held by another user throws rather than returning false. Any other failure
			// returns false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (_btrStatus == BtrStatus.Success);
		}

		/// <summary>
		/// Locks a record in Single-User mode
		/// </summary>
		/// <param name="commonObject">The N5_10 object to lock.</param>
		/// <param name="keyNumber">The key used to find the record about to be locked.</param>
		/// <returns>True if the record was locked successfully, otherwise false.</returns>
		/// <exception cref="RecordLockedException">Thrown when the record is already locked by another user.</exception>
		public bool LockSingleRecord(ref N5_10 commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as LockMultiRecord: a record held by another user throws, and other
			// failures return false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (_btrStatus == BtrStatus.Success);
		}

		#endregion
	}
}
