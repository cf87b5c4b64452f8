/*
 * Wraps one record file of CallEMD records with typed lookup, listing, insert, update, delete and
 * lock calls. Nearly every method follows the same pattern: it copies the caller's CallEMD buffer
 * into the shared record buffer of _datFile, runs one engine operation, and stores the result in
 * _btrStatus. On success it copies the record buffer back into the caller's object; on a failed
 * read it clears that object. Because _btrStatus and the file position persist between calls, call
 * order matters: Save chooses between update and insert from the status the previous operation
 * left, and GetNext, GetPrevious and Delete act relative to the last record located.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
	#region [Using]
	#region [.NET]
	using System;
	using System.Collections.Generic;
	using System.IO;
	#endregion
	#region [QuaveVik]
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	#endregion
	#endregion

	public class CallEMDDALC : _BaseDALC
	{
		/// <summary>
		/// List (-1) is not a real file key: GetList uses it to mean every record, read in key 0
		/// order; Primary (0) is the key GetList filters by CallNumber.
		/// </summary>
		private enum KeysCallEMD : short { List = -1, Primary = 0 }
		#region [Methods.Constructors]
		/// <summary>
		/// This constructor does not call OpenFile, so opening the file is left to a later call.
		/// </summary>
		public CallEMDDALC()
		{
			// Default Constructor -- Required for DALCs that should be instantiated from within the scope of this dll
		}
		/// <summary>
		/// Opens the file at once and turns a non-Okay status into an exception, so a constructed
		/// instance has already opened the file successfully.
		/// </summary>
		public CallEMDDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			#region [OpenFile / Validate File Open]
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// FileNotFound gets its own exception type; any other non-Okay status becomes an
			// IOException whose message includes the status.
			switch (this._btrStatus)
			{
				case BtrStatus.Okay:
					// Valid file found at path, continue constructor.
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException(string.Concat("Unable to open file '", datFileName, "'.  LastStatus = '", this._btrStatus.ToString(), "'"));
			}
			#endregion OpenFile / Validate File Open
		}
		#endregion Methods.Constructors

		#region [Methods.Public]
		#region [Methods.Public._BaseDALC]
		/// <summary>
		/// Forwards to the base OpenFile overload with a fixed list of integer arguments for this
		/// record layout, and also keeps the status in _btrStatus for later checks.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			#region [OpenFile]
			this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 16, 24, 28, -1, 35, 43, 47, -1);
			return _btrStatus;
			#endregion OpenFile
		}
		#endregion Methods.Public._BaseDALC
		#region [Methods.Public.Queries]
		#region [Exists]
		/// <summary>
		/// Equivalent to passing Operation Get=0|Equal
		/// </summary>
		public bool Exists(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			// This is a read, not a pure test: on a hit commonObject is overwritten with the
			// stored record, and on a miss it is cleared.
			return this.Get(ref commonObject, keyNumber);
		}
		#endregion Exists
		#region [Get]
		/// <summary>
		/// Equivalent to passing Operation GetEqual=0
		/// </summary>
		public bool Get(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			// Returns true only for Okay; any other status, whether not found or an engine error,
			// gives false, and the exact code stays in _btrStatus.
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
		}
		public BtrStatus GetEqual(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		public BtrStatus GetFirst(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreater(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreaterOrEqual(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		public BtrStatus GetLast(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		public BtrStatus GetLess(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		public BtrStatus GetLessOrEqual(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		/// keyNumber -1 lists the whole file; keyNumber 0 lists the run of records whose CallNumber
		/// matches commonObject's, ignoring case and surrounding spaces. Any other non-negative key
		/// passes the range check but throws ArgumentException inside the loop, and only when the
		/// first positioning returned Okay; otherwise an empty list comes back.
		/// </summary>
		public List<CallEMD> GetList(CallEMD commonObject, short keyNumber)
		{
			#region [Exceptions.Initialize]
			// Rejects anything below -1, for example -2, before the file is touched.
			if (keyNumber < (short)KeysCallEMD.List)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			#endregion Exceptions.Initialize

			// Initialize the return types
			List<CallEMD> returnValues = new List<CallEMD>();
			bool conditionsAreGood = true;

			#region [Move Cursor to First Record]
			// Listing everything ignores commonObject, so it may be null on this path only.
			if (keyNumber == (short)KeysCallEMD.List)
			{
				// We are getting all records so move the file cursor to the first record.
				this._btrStatus = this._datFile.GetFirst(0);
			}
			else
			{
				#region [Exceptions.Initialize]
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				#endregion Exceptions.Initialize

				// Set the internal btrieve records buffer to the provided common object
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Positions on the first record whose key value is at least the caller's, so the
				// matching run begins here when one exists.
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}
			#endregion [Move Cursor to First Record]

			while (this._btrStatus == BtrStatus.Okay && conditionsAreGood)
			{
				// The temporary object is disposed after each pass, so the list receives separate
				// copies made by GetRecordData instead of this instance.
				using (CallEMD tempCommonObject = new CallEMD())
				{
					// Move the recent record to the common object
					tempCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;

					#region [Filter Callback]
					switch (keyNumber)
					{
						case (short)KeysCallEMD.List:
							// Returning a full list -- just add the call to the list.
							returnValues.Add(this.GetRecordData());
							break;
						// Example: key 0 records in order "A1", " a1 ", "B2" with a search for
						// "a1" add the first two, then "B2" ends the loop. The loop relies on the
						// key order to keep matching records together, because it stops at the
						// first mismatch.
						case (short)KeysCallEMD.Primary:
							#region [Filter | CallNumber]
							// Create a callback function with key CallNumber -- Check CallNumber value equality!
							if (tempCommonObject.CallNumber.Trim().ToUpper() == commonObject.CallNumber.Trim().ToUpper())	// Case 1 - Limiters are equal.
							{
								returnValues.Add(this.GetRecordData());
							}
							else
							{
								conditionsAreGood = false;
							}
							break;
						#endregion Filter | CallNumber
						#region [Exception]
						default:
							throw new ArgumentException(string.Concat("Invalid keyNumber parameter specified.  Key[", keyNumber.ToString(), "]"));
						#endregion Exception
					}
					#endregion Filter Callback
				}

				#region [Get Record]
				// Move the file to the next record
				if (keyNumber == (short)KeysCallEMD.List)
				{
					// The full listing moves along key 0, the same key used by the GetFirst call
					// that started it.
					this._btrStatus = this._datFile.GetNext(0);
				}
				else
				{
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}
				#endregion
			}

			#region [Prepare Return Value]
			return returnValues;
			#endregion Prepare Return Value
		}
		public BtrStatus GetNext(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		public BtrStatus GetPrevious(ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Restores the position saved as Bookmark and BookmarkKey by reading that record directly.
		/// </summary>
		public BtrStatus GoToBookMark(ref CallEMD commonObject)
		{
			#region [Restore Bookmark]
			if (this._datFile.BookmarkIsSet)
			{
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
			}
			else
			{
				// No bookmark to restore to. Return Position error btrieve code.
				this._btrStatus = BtrStatus.NoCurrencyError;
				// This return skips the copy-or-clear step below, so commonObject keeps its old
				// contents when no bookmark is set.
				return this._btrStatus;
			}
			#endregion Restore Bookmark

			#region [Validate Status Allows Data Retrieval]
			switch (this._btrStatus)
			{
				case BtrStatus.Okay:
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
					break;
				default:
					commonObject.tClearRec();
					break;
			}
			return this._btrStatus;
			#endregion Validate Status Allows Data Retrieval
		}
		#endregion Get
		#region [StepOperations]
		/// <summary>
		/// Step operations move in the file's physical order. The 0 passed here is not used,
		/// because the step branches of ExecuteBtrieveGetOperation ignore the key.
		/// </summary>
		public BtrStatus StepFirst(ref CallEMD commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		public BtrStatus StepLast(ref CallEMD commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}
		public BtrStatus StepNext(ref CallEMD commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		public BtrStatus StepPrevious(ref CallEMD commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		#endregion StepOperations
		#endregion Methods.Public.Queries
		#region [Methods.Public.WriteOps]
		#region [Delete]
		/// <summary>
		/// Exists both finds the record and positions the file on it, so DeleteLast then acts on
		/// that record. The method returns false both when nothing matches and when the delete
		/// itself fails; _btrStatus tells the two apart.
		/// </summary>
		public bool Delete(CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			#region [Valid Precondition]
			if (this.Exists(ref commonObject, keyNumber))
			{
				// Delete the located record.
				this._btrStatus = this.DeleteLast();
				if (this._btrStatus == BtrStatus.Okay)
				{
					return true;
				}
				return false;
			}
			// Exists(...) call failed prior to delete execution.
			return false;
			#endregion Valid Precondition
		}
		#endregion Delete
		#region [Insert]
		public BtrStatus Insert(ref CallEMD commonObject)
		{
			#region [Pack Child Data into Record Buffer]
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			#endregion Pack Child Data into Record Buffer

			this._btrStatus = this._datFile.InsertRecord();
			#region [Validate Changes]
			if (this._btrStatus == BtrStatus.Okay)
			{
				// Keep common and child synced to prevent error due to winding up with identical commonobject.callid(s) in the same dataset.
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			#endregion Validate Changes
			return _btrStatus;
		}
		/// <summary>
		/// The clone is taken first because Exists replaces commonObject's buffer with the stored
		/// record on a hit and clears it on a miss. The clone still holds the caller's values for
		/// the write that follows.
		/// </summary>
		public bool InsertOrUpdate(CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			CallEMD clone = new CallEMD();
			clone.tRecBuffer = commonObject.tRecBuffer;
			if (this.Exists(ref commonObject, keyNumber))
			{
				// Exists has just positioned the file on the matching record, and Update writes
				// over that position.
				return this.Update(ref clone) == BtrStatus.Okay;
			}
			return this.Insert(ref clone) == BtrStatus.Okay;
		}
		/// <summary>
		/// Both public Save entry points call Save with a lock code, so the lock runs after a
		/// successful insert.
		/// </summary>
		public BtrStatus SaveAndLockMulti(CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.InsertAndLockMultiPlaceRequested);
		}
		public BtrStatus SaveAndLockSingle(CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.InsertAndLockSingle);
		}
		#endregion Insert
		#region [Update]
		public BtrStatus Update(ref CallEMD commonObject)
		{
			#region [Pack Child Data into Record Buffer]
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			#endregion Pack Child Data into Record Buffer

			// A successful update also reaches the caller's object, so any changes the engine made
			// to the stored record are seen there.
			this._btrStatus = this._datFile.UpdateRecord(-1);
			#region [Validate Changes]
			if (this._btrStatus == BtrStatus.Okay)
			{
				// Keep common and child synced to prevent error due to winding up with identical commonobject.callid(s) in the same dataset.
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			#endregion Validate Changes
			return _btrStatus;
		}
		#endregion Update
		#region [Save]
		/// <summary>
		/// The status must already reflect a lookup of this record: Okay from a preceding Get or
		/// Exists means update, anything else means insert.
		/// </summary>
		private BtrStatus Save(CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary, BtrOpCode lockType = BtrOpCode.None)
		{
			#region [Validate lockType]
			// BtrOpCode.None means save without locking. Any other code besides the two
			// insert-and-lock codes is rejected.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.InsertAndLockSingle && lockType != BtrOpCode.InsertAndLockMultiPlaceRequested)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			#endregion Validate lockType

			#region [Pack Child Data into Record Buffer]
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			#endregion Pack Child Data into Record Buffer

			#region [Save]
			// This branch reads the status of whatever operation ran last on this instance, so the
			// record should be located immediately before Save.
			if (this._btrStatus == BtrStatus.Okay)
			{
				// Existing Record -- Overwrite existing contents with DALC values. (Single User)
				this._btrStatus = this._datFile.UpdateRecord(-1);
			}
			else
			{
				// New Record Insert or Invalid since existence validation has not been performed.
				this._btrStatus = this._datFile.InsertRecord();
				if (this._btrStatus == BtrStatus.Okay)
				{
					// A lock call overwrites _btrStatus, so the status returned below is the lock
					// result and not the insert result, and a lock conflict surfaces as a
					// RecordLockedException.
					switch (lockType)
					{
						case BtrOpCode.InsertAndLockSingle:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.InsertAndLockMultiPlaceRequested:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							// Leave Single User mode.
							break;
					}
				}
			}
			#endregion Save

			return this._btrStatus;
		}
		#endregion Save
		#region [Locking]
		#region [Locking.Multi]
		/// <exception cref="RecordLockedException"></exception>
		public bool LockMultiRecord(ref CallEMD commonObject, short keyNumber)
		{
			#region [Pack Child Data into Record Buffer]
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			#endregion Pack Child Data into Record Buffer

			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			#region [2CO: SyncChanges!]
			// The copy-back happens before the lock check, so the caller's object matches the
			// record buffer even when an exception follows.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			#endregion 2CO: SyncChanges!

			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.Okay);
		}
		#endregion Locking.Multi
		#region [Locking.Single]
		/// <exception cref="RecordLockedException"></exception>
		public bool LockSingleRecord(ref CallEMD commonObject, short keyNumber)
		{
			#region [Pack Child Data into Record Buffer]
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			#endregion Pack Child Data into Record Buffer

			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			#region [2CO: SyncChanges!]
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			#endregion 2CO: SyncChanges!

			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.Okay);
		}
		#endregion Locking.Single
		#endregion Locking
		#endregion Methods.Public.WriteOps
		#endregion //!Methods.Public
		#region [Methods.Protected]
		#region [Methods.Protected.GetOperations]
		/// <summary>
		/// Builds a new CallEMD from the current record buffer, so each list entry is its own
		/// object, apart from the temporary one GetList disposes.
		/// </summary>
		private CallEMD GetRecordData()
		{
			CallEMD oGetData = new CallEMD();
			oGetData.tRecBuffer = this._datFile.Record.ValueRaw;
			return oGetData;
		}
		#region [ExecuteBtrieveGetOperation]
		/// <summary>
		/// The central read routine behind every Get and Step method. Key-based reads search with
		/// the key values packed from commonObject, so the caller fills in the key fields before
		/// calling.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CallEMD commonObject, short keyNumber = (short)KeysCallEMD.Primary)
		{
			#region [Pack Child Data into Record Buffer]
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			#endregion Pack Child Data into Record Buffer

			#region [Operation]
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
				// An unrecognized operation leaves _btrStatus as the previous call set it, and the
				// copy-or-clear step below then acts on that older status.
				default:
					// Invalid GetOperation
					break;
			}
			#endregion Operation

			#region [Retrieve Data]
			// Only an Okay status copies the record into commonObject; every other status clears
			// it, so a caller never keeps stale field values after a failed read.
			switch (this._btrStatus)
			{
				case BtrStatus.Okay:
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
					break;
				default:
					commonObject.tClearRec();
					break;
			}
			return this._btrStatus;
			#endregion Retrieve Data
		}
		#endregion ExecuteBtrieveGetOperation
		#endregion Methods.Protected.GetOperations
		#endregion Methods.Protected
	}
}
