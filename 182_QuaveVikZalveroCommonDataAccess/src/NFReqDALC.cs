namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using QuaveVik.Zalvero.Common;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	/// <summary>
	/// One instance holds one open file, one current position and one last status in _btrStatus.
	/// Every method overwrites that status, and Save and Delete rely on the position and status
	/// left by the call before them, so the order of calls on an instance matters.
	/// </summary>
	public class NFReqDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		///	Construct this data access layer component.
		/// </summary>
		public NFReqDALC()
		{
		}

		/// <summary>
		///	Construct this data access layer component taking paramaters for opening the file.
		/// </summary>
		public NFReqDALC(string datFileName, string userId = " ",
			bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			string systemId = " ")
			: base()
		{
			// A failed open throws rather than leaving an unusable object. A missing file gets its
			// own exception type, so callers can tell it apart from other open errors.
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (this._btrStatus)
			{
				case BtrStatus.Success:
					break;

				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  " +
						"LastStatus = '" + this._btrStatus.ToString() + "'");
			}

		}
		
		#endregion
		#region Public Methods
		#region Start File Open/Opening Methods

		/// <summary>
		///	Opens a BTrieve .DAT file using the information specified.
		/// </summary>
		/// <param name="datFileName">The URL for the requested .DAT file.</param>
		/// <param name="accessMode">The access mode for the file being opened.</param>
		/// <param name="cacheTimeout">The cache timeout for the file being opened.</param>
		/// <param name="enableTimestamp">Whether or not to enable/disable timestamp creation/updating on records in the file being opened.</param>
		/// <param name="userId">The current user's id.</param>
		/// <param name="systemId">The current system id.</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1, bool enableTimestamp = true,
			string userId = " ", string systemId = " ")
		{
			// The eight trailing values are passed to the base unchanged. The status is stored as
			// well as returned, so a later Save treats a successful open like a successful read.
			this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
				338, 346, 354, -1, 358, 366, 374, -1);
			return this._btrStatus;
		}

		#endregion


		#region Start Get Methods

		/// <summary>
		///	Returns a true/false value indicating whether or not the record exists.
		/// </summary>
		public bool Exists(ref NFReq commonObject, short keyNumber = 0)
		{
			// This is a full GetEqual read. It moves the file position and overwrites commonObject
			// with the stored record, or clears it when nothing matches.
			return this.Get(ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns a true/false value indicating whether or not the record could be read.
		/// </summary>
		public bool Get(ref NFReq commonObject, short keyNumber = 0)
		{
			BtrStatus result = this.GetEqual(ref commonObject, keyNumber);
			return (result == BtrStatus.Success);
		}

		/// <summary>
		///	Returns the record that matches the given key.
		/// </summary>
		public BtrStatus GetEqual(ref NFReq commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns the first record in the file.
		/// </summary>
		public BtrStatus GetFirst(ref NFReq commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns the first record whose key value is greater than the value specified.
		/// </summary>
		public BtrStatus GetGreater(ref NFReq commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns the first record whose key value is greater than or equal to the value specified.
		/// </summary>
		public BtrStatus GetGreaterOrEqual(ref NFReq commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns the last record in the file.
		/// </summary>
		public BtrStatus GetLast(ref NFReq commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns the first record whose key value is less than the value specified.
		/// </summary>
		public BtrStatus GetLess(ref NFReq commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns the first record whose key value is less than or equal to the value specified.
		/// </summary>
		public BtrStatus GetLessOrEqual(ref NFReq commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns a List(Of _BaseCommonDataObject) containing the
		///	records that match the criteria specified by commonObject.
		/// Key number -1 returns all records.
		/// Key number 0 matches on NFReqID.
		/// </summary>
		public List<NFReq> GetList(NFReq commonObject, short keyNumber)
		{
			// Only -1 and 0 are handled. Values below -1 throw here. Any other key throws at the
			// default case, but only once positioning finds a record, so a key past the end of the
			// file returns an empty list without error.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<NFReq> results = new List<NFReq>();
			bool match = true;

			// Clear any position that might already be established.
			if (keyNumber == -1)
			{
				// Non-keyed gets, get all records from first to last.
				this._btrStatus = this._datFile.GetFirst(0);
			}
			else
			{
				// Keyed gets, start at the first instance of the key (fields) given.
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				// The key fields in commonObject become the search value. GetGreaterOrEqual lands
				// on the first candidate, and records then arrive in key order, so the first
				// NFReqID that differs ends the scan. The comparison ignores case and surrounding
				// blanks, so "ab1 " matches "AB1".
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			while (this._btrStatus == BtrStatus.Success)
			{
				using (NFReq record = new NFReq())
				{
					// This object is used only for the NFReqID comparison. Each result gets its
					// own object from GetRecordData.
					record.tRecBuffer = this._datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							// Just get all records from first to last. (No searching requried.)
							results.Add(this.GetRecordData());
							break;
						case 0:
							// Key 0 contains NFReqID.
							if (record.NFReqID.Trim().ToUpper() == commonObject.NFReqID.Trim().ToUpper())
							{
								results.Add(this.GetRecordData());
							}
							else
							{
								// Need to leave the while loop, since no more matches are expected.
								match = false;
							}
							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// Get the data for the next record.
				if (keyNumber == -1)
				{
					// Key -1 still walks key 0, since GetFirst(0) started there, so the full list
					// comes back in key 0 order.
					this._btrStatus = this._datFile.GetNext(0);
				}
				else
				{
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}

				// If there was a failure, leave the while loop.
				if ((this._btrStatus != BtrStatus.Success) || (!match))
					break;

			} // While dbStatus is BtrStatus.Success

			return results;
		}
		
		/// <summary>
		///	Returns the next record in the file.
		/// </summary>
		public BtrStatus GetNext(ref NFReq commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns the previous record in the file.
		/// </summary>
		public BtrStatus GetPrevious(ref NFReq commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		///	Returns the record previously bookmarked using this._datFile.Bookmark.
		/// </summary>
		public BtrStatus GoToBookMark(ref NFReq commonObject)
		{
			// With no bookmark set, the file is not touched, commonObject is left as it was, and
			// InvalidRecordAddress is returned.
			if (this._datFile.BookmarkIsSet)
			{
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (this._btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}

				return this._btrStatus;
			}
			else
			{
				this._btrStatus = BtrStatus.InvalidRecordAddress;
				return this._btrStatus;
			}
		}

		/// <summary>
		///	Returns the first record in the file.
		/// Step methods do not read the values from the physical DAT file. Step methods do not
		/// require that a GetXXXX operation be performed prior to using the method, and do not
		/// reset the position in the file. Upon completion of a Step operation, the position
		/// of the file is not known.
		/// </summary>
		public BtrStatus StepFirst(ref NFReq commonObject)
		{
			// Step operations take no key. The 0 only fills the parameter.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		///	Returns the last record in the file.
		/// Step methods do not read the values from the physical DAT file. Step methods do not
		/// require that a GetXXXX operation be performed prior to using the method, and do not
		/// reset the position in the file. Upon completion of a Step operation, the position
		/// of the file is not known.
		/// </summary>
		public BtrStatus StepLast(ref NFReq commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		///	Returns the next record in the file.
		/// Step methods do not read the values from the physical DAT file. Step methods do not
		/// require that a GetXXXX operation be performed prior to using the method, and do not
		/// reset the position in the file. Upon completion of a Step operation, the position
		/// of the file is not known.
		/// </summary>
		public BtrStatus StepNext(ref NFReq commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		///	Returns the previous record in the file.
		/// Step methods do not read the values from the physical DAT file. Step methods do not
		/// require that a GetXXXX operation be performed prior to using the method, and do not
		/// reset the position in the file. Upon completion of a Step operation, the position
		/// of the file is not known.
		/// </summary>
		public BtrStatus StepPrevious(ref NFReq commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		///	Returns a populated data object for the current record.
		/// </summary>
		private NFReq GetRecordData()
		{
			NFReq commonObject = new NFReq();
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		///	Executes the Btrieve operation specified, returning the results in commonObject.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NFReq commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first so its key fields act as the search value. On
			// any failure the caller's object is cleared, so the key it held is gone afterwards.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual:
					this._btrStatus = this._datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					this._btrStatus = this._datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater:
					this._btrStatus = this._datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual:
					this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					this._btrStatus = this._datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLess:
					this._btrStatus = this._datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessOrEqual:
					this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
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
				default:
					break;
			}

			if (this._btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return this._btrStatus;
		}

		#endregion
		#region Start Delete Methods

		/// <summary>
		///	Attempts to read and then delete a NFReq.
		/// </summary>
		/// <returns>True if the record is deleted, otherwise false.</returns>
		public bool Delete(NFReq commonObject, short keyNumber = 0)
		{

			if (this.Exists(ref commonObject, keyNumber))
			{
				// Exists has just positioned the file on the matched record, and DeleteLast
				// follows with no other file call in between.
				this._btrStatus = this.DeleteLast();

				if (this._btrStatus == BtrStatus.Success)
				{
					return true;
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

		#endregion
		#region Start Insert Methods

		/// <summary>
		///	Saves a NFReq that has not been previously saved in the ZALVERO database.
		///	Returns BtrStatus.  In addition, the commonObject will have any identity and
		///	timestamp fields set to their correct values.
		/// </summary>
		/// <returns>BtrStatus.Success if the record was inserted, otherwise any other status.</returns>
		public BtrStatus Insert(ref NFReq commonObject)
		{
			// On success the stored buffer is copied back, so values set while writing, such as
			// timestamps, reach the caller. On failure commonObject keeps what was passed in.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();

			if (this._btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}

		#endregion
		#region Start InsertOrUpdate Methods

		/// <summary>
		///	Performs an Insert or Update as needed based on whether or not the record exists already.
		/// </summary>
		/// <returns>True if the record was inserted or updated as requested, otherwise false.</returns>
		public bool InsertOrUpdate(NFReq commonObject, short keyNumber = 0)
		{
			NFReq objToInsertOrUpdate = new NFReq();
			// Exists rewrites commonObject's buffer from the file, or clears it when nothing
			// matches. So the caller's values are first moved to a separate object, and that
			// object is what gets written. The caller's own object is left holding the stored
			// record, or cleared.
			objToInsertOrUpdate.tRecBuffer = commonObject.tRecBuffer;

			if (this.Exists(ref commonObject, keyNumber))
			{
				return this.Update(ref objToInsertOrUpdate) == BtrStatus.Success;
			}
			else
			{
				return Insert(ref objToInsertOrUpdate) == BtrStatus.Success;
			}
		}

		#endregion
		#region Start Save Methods

		/// <summary>
		///	Updates or Inserts the data provided.  The record is locked using the Multi lock method.
		/// The record must be unlocked before the next read/write operation is performed.
		///
		/// * IMPORTANT NOTE:  The record must be read using a GetXXX() along with a lock in order for the record to be updated.
		/// If the last read failed, the record will be inserted with a separate Btrieve operation.
		/// </summary>
		public BtrStatus SaveAndLockMulti(NFReq commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
		}

		/// <summary>
		///	Updates or Inserts the data provided.  The record is locked using the Single lock method.
		/// The record must be unlocked before the next read/write operation is performed.
		///
		/// * IMPORTANT NOTE:  The record must be read using a GetXXX() along with a lock in order for the record to be updated.
		/// If the last read failed, the record will be inserted with a separate Btrieve operation.
		/// </summary>
		public BtrStatus SaveAndLockSingle(NFReq commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
		}

		#endregion
		#region Start Update Methods

		/// <summary>
		///	Saves a NFReq that has been previously saved in the ZALVERO database.
		///	Returns BtrStatus.  In addition, the timestamp fields can be
		///	changed after this call.
		/// </summary>
		/// <returns>BtrStatus.Success if the record was updated, otherwise any other status.</returns>
		public BtrStatus Update(ref NFReq commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This rewrites the record at the current file position, so a Get on the same record
			// must come before this call.
			this._btrStatus = this._datFile.UpdateRecord(-1);

			if (this._btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}
		
		#endregion

		/// <summary>
		///	Updates or Inserts the data provided.  The lockType parameter is used to determine which
		/// lock to use when performing the optional lock after an insert.
		///
		/// * IMPORTANT NOTE:  The record must be read using a GetXXX() along with a lock in order for the record to be updated.
		/// If the last read failed, the record will be inserted with a separate Btrieve operation.
		/// </summary>
		private BtrStatus Save(NFReq commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only -1 (no lock), LockSingleRecord or LockMultiRecord are accepted.
			if (((int)lockType != -1) && ((int)lockType != (int)BtrOpCode.LockSingleRecord) && ((int)lockType != (int)BtrOpCode.LockMultiRecord))
				throw new ArgumentOutOfRangeException("lockType");

			// Whether this updates or inserts depends only on _btrStatus, which holds the result
			// of whatever call last ran on this object, not just a locked read. A successful
			// OpenFile or any other successful call leads to UpdateRecord. Any failed call, even
			// an earlier failed insert, leads to InsertRecord.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Update if the last read succeeded, otherwise insert & lock.
			if (this._btrStatus == BtrStatus.Success)
			{
				this._btrStatus = this._datFile.UpdateRecord(-1);
			}
			else
			{
				this._btrStatus = this._datFile.InsertRecord();

				// The rest of the code can be skipped if the insert failed.
				if (this._btrStatus == BtrStatus.Success)
				{
					// The lock re-reads the new record by keyNumber, using the key fields in
					// commonObject. Its status replaces the insert's, so Save returns the lock
					// result. A lock conflict throws RecordLockedException even though the insert
					// has already been written. The update branch takes no lock.
					switch (lockType)
					{
						case BtrOpCode.LockSingleRecord:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMultiRecord:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;

						default:
						break;
					}
				}

			}

			return this._btrStatus;
		}

		#endregion
		#region Start Lock Methods

		/// <summary>
		///	Attempts to obtain a lock by reading the record queried for in commonObject.  The record
		/// and file lock is obtained until an unlock/release occurs.  If the lock fails,
		/// a RecordLockedException will be thrown.
		///
		/// *IMPORTANT NOTE:  This method locks the record and file in such a way that
		/// no other customer can obtain a lock until it is released by the current customer.
		/// </summary>
		public bool LockMultiRecord(ref NFReq commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// The buffer is copied back before this check, so on a lock conflict the caller's
			// object already holds whatever the file returned when the exception is thrown.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (this._btrStatus == BtrStatus.Success);
		}

		/// <summary>
		///	Attempts to obtain a lock by reading the record queried for in commonObject.  The record
		/// lock is obtained until an unlock/release occurs.  If the lock fails,
		/// a RecordLockedException will be thrown.
		/// </summary>
		public bool LockSingleRecord(ref NFReq commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (this._btrStatus == BtrStatus.Success);
		}



		#endregion
	}
}
