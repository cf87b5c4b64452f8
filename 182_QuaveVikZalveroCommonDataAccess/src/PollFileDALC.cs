using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class PollFileDALC : _BaseDALC
	{
		public PollFileDALC ()
		{
		}

		public PollFileDALC (string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			this.OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Open failures throw, so a constructed instance always has the file open. A missing
			// file raises FileNotFoundException, and any other status raises IOException with the
			// status in the message.
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException ("Could not find DAT file.", datFileName);
				default:
					throw new IOException ("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString () + "'");
			}
		}

		public BtrStatus OpenFile (string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", 
			string systemId = " ")
		{
			_btrStatus = OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}
		/// <returns>TRUE - if file record exists for the key specified</returns>
		public Boolean Exists (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return Get (ref commonObject, keyNumber);
		}

		/// <summary>
		/// Attempt to retrieve a record from the data file using the specified key buffer and key number.
		/// </summary>
		/// <returns>True if record was retrieved successfully</returns>
		public Boolean Get (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			// Every status other than NoError becomes false, and the exact status stays in
			// _btrStatus.
			return GetEqual (ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		public BtrStatus GetEqual (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		public List<Objects.PollFile> GetList (Objects.PollFile commonObject, short keyNumber)
		{
			// With -1, every record is read from GetFirst onward with no filter. With 0, reading
			// starts at the first key at or above commonObject and the results are filtered below.
			// Other key numbers pass this check but throw once a record has been read. If
			// positioning fails first, an empty list is returned instead.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException ("keyNumber");
			
			Boolean datesAreInRange = true;
			var list = new List<Objects.PollFile> ();
			// Only the keyed path reads commonObject, so with -1 it may be null.
			if (keyNumber >= 0) {
				if (commonObject == null)
					throw new ArgumentNullException ("commonObject");

				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual (keyNumber);
			} else
				this._btrStatus = this._datFile.GetFirst ();

			while (this._btrStatus == BtrStatus.NoError && datesAreInRange) {
				using (var currentCommonObject = new Objects.PollFile ()) {
					currentCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;
					switch (keyNumber) {
						case -1:
							list.Add (this.GetRecordData ());
							break;
						case 0:
							// A record matches when Action is equal, when CaseNum is equal unless
							// the filter CaseNum is blank, and when Seq is equal unless the filter
							// Seq is blank. All comparisons ignore case and surrounding spaces.
							// The first mismatch ends the loop, so only the unbroken run of
							// matches right after the start position is returned.
							if (
								(currentCommonObject.Action.Trim().ToUpper() != commonObject.Action.Trim().ToUpper() ||
								currentCommonObject.CaseNum.Trim().ToUpper() != commonObject.CaseNum.Trim().ToUpper() && !String.IsNullOrEmpty (commonObject.CaseNum.Trim ()) ||
								(!String.IsNullOrEmpty (commonObject.Seq.Trim ()) && currentCommonObject.Seq.Trim ().ToUpper () != commonObject.Seq.Trim ().ToUpper ())))
							{
								datesAreInRange = false;
							} else
								list.Add (this.GetRecordData ());//Got one.
							break;

						default:
							throw new ArgumentException ("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString () + "]");
					}

					// Each step uses the same keyed or unkeyed path as the positioning call, so
					// the walk keeps a single order.
					if (keyNumber >= 0)
						this._btrStatus = this._datFile.GetNext (keyNumber);
					else
						this._btrStatus = this._datFile.GetNext ();
				}
			}
			return list;
		}

		public BtrStatus GetNext (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious (ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a record from disk based on its physical location in the file.
		/// </summary>
		/// <returns>NoError if record was retrieved successfully.</returns>
		public BtrStatus GoToBookMark (ref Objects.PollFile commonObject)
		{
			// When no bookmark is set, the status becomes NotPositioned and commonObject is left
			// unchanged.
			if (this._datFile.BookmarkIsSet) {
				this._btrStatus = this._datFile.GetDirect (this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (this._btrStatus == BtrStatus.NoError)
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				else
					commonObject.tClearRec ();

				return this._btrStatus;
			} else {
				this._btrStatus = BtrStatus.NotPositioned;
				return this._btrStatus;
			}
		}

		/// <summary>
		/// Retrieve the first record in the file based on 'Step' order.
		/// </summary>
		public BtrStatus StepFirst (ref Objects.PollFile commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Retrieve the last record in the file based on 'Step' order.
		/// </summary>
		public BtrStatus StepLast (ref Objects.PollFile commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Retrieve the next record in the file based on 'Step' order.
		/// </summary>
		public BtrStatus StepNext (ref Objects.PollFile commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Retrieve the previous record in the file based on 'Step' order.
		/// </summary>
		public BtrStatus StepPrevious (ref Objects.PollFile commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepPrevious, ref commonObject);
		}

		private Objects.PollFile GetRecordData ()
		{
			var row = new Objects.PollFile ();
			row.tRecBuffer = this._datFile.Record.ValueRaw;
			return row;
		}

		private BtrStatus ExecuteBtrieveGetOperation (BtrOpCode operation, ref Objects.PollFile commonObject, short keyNumber = 0)
		{
			// The key buffer comes from commonObject, so it must hold the key values for keyed
			// reads. The Step operations ignore keyNumber.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation) {
				case BtrOpCode.GetEqual:
					this._btrStatus = this._datFile.GetEqual (keyNumber);
					break;
				case BtrOpCode.GetFirst:
					this._btrStatus = this._datFile.GetFirst (keyNumber);
					break;
				case BtrOpCode.GetGreater:
					this._btrStatus = this._datFile.GetGreater (keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual:
					this._btrStatus = this._datFile.GetGreaterOrEqual (keyNumber);
					break;
				case BtrOpCode.GetLast:
					this._btrStatus = this._datFile.GetLast (keyNumber);
					break;
				case BtrOpCode.GetLess:
					this._btrStatus = this._datFile.GetLess (keyNumber);
					break;
				case BtrOpCode.GetLessOrEqual:
					this._btrStatus = this._datFile.GetLessOrEqual (keyNumber);
					break;
				case BtrOpCode.GetNext:
					this._btrStatus = this._datFile.GetNext (keyNumber);
					break;
				case BtrOpCode.GetPrevious:
					this._btrStatus = this._datFile.GetPrevious (keyNumber);
					break;
				case BtrOpCode.StepFirst:
					this._btrStatus = this._datFile.StepFirst ();
					break;
				case BtrOpCode.StepLast:
					this._btrStatus = this._datFile.StepLast ();
					break;
				case BtrOpCode.StepNext:
					this._btrStatus = this._datFile.StepNext ();
					break;
				case BtrOpCode.StepPrevious:
					this._btrStatus = this._datFile.StepPrevious ();
					break;
			}
			// On failure the caller's object is cleared and its key values are lost. On success it
			// holds the whole stored record.
			if (this._btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			else
				commonObject.tClearRec ();

			return this._btrStatus;
		}
		/// <summary>
		/// Deletes a record from the data file using the provided key buffer and key number.
		/// The record is NOT filled with zeros because it may be needed for updating PBUs, etc.
		/// </summary>
		/// <returns>True if an operation was performed.</returns>
		public Boolean Delete (Objects.PollFile commonObject, short keyNumber = 0)
		{
			// Exists positions on the matching record, and DeleteLast removes it. When nothing
			// matches, nothing is deleted and false is returned.
			if (Exists (ref commonObject, keyNumber)) {
				this._btrStatus = DeleteLast ();
				if (this._btrStatus == BtrStatus.NoError)
					return true;
				else
					return false;
			} else
				return false;
		}

		/// <summary>
		/// Inserts a record in the data file using the provided key buffer and to record values.
		/// </summary>
		public BtrStatus Insert (ref Objects.PollFile commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord ();
			// On failure commonObject keeps the values that were passed in.
			if (this._btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			return this._btrStatus;
		}



		/// <summary>
		/// Attempts to find the specified record on disk and updates that record.  If the record is not found it gets inserted.
		/// </summary>
		public Boolean InsertOrUpdate (Objects.PollFile commonObject, short keyNumber = 0)
		{
			Objects.PollFile workFile = new Objects.PollFile ();
			// The copy is taken first because Exists overwrites commonObject with the stored
			// record, or clears it when none is found. Without the copy the caller's values would
			// be lost.
			workFile.tRecBuffer = commonObject.tRecBuffer;
			// Update writes to the record that the GetEqual inside Exists positioned on.
			if (Exists (ref commonObject, keyNumber))
				return (Update (ref workFile) == BtrStatus.NoError);
			else
				return (Insert (ref workFile) == BtrStatus.NoError);
		}

		/// <summary>
		/// Updates the current record if the last operation succeeded, otherwise inserts it and places a multi-record lock on it.
		/// </summary>
		public BtrStatus SaveAndLockMulti (Objects.PollFile commonObject, short keyNumber = 0)
		{
			return Save (commonObject, keyNumber, BtrOpCode.GetEqualWithMultiLock);
		}

		/// <summary>
		/// Updates the current record if the last operation succeeded, otherwise inserts it and places a single-record lock on it.
		/// </summary>
		public BtrStatus SaveAndLockSingle (Objects.PollFile commonObject, short keyNumber = 0)
		{
			return Save (commonObject, keyNumber, BtrOpCode.GetEqualWithSingleLock);
		}

		/// <summary>
		/// Updates a record in the data file with the data found in the provided key buffer and to record values.
		/// </summary>
		public BtrStatus Update (ref Objects.PollFile commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			this._btrStatus = this._datFile.UpdateRecord ();
			if (this._btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			return this._btrStatus;
		}

		/// <summary>
		/// Updates the current record if the last operation succeeded, otherwise inserts it.
		/// </summary>
		private BtrStatus Save (Objects.PollFile commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only no lock, a single lock or a multi lock is accepted. Anything else throws before
			// the file is touched.
			switch (lockType) {
				case BtrOpCode.None:
				case BtrOpCode.GetEqualWithSingleLock:
				case BtrOpCode.GetEqualWithMultiLock:
					break;
				default:
					throw new ArgumentOutOfRangeException ("lockType");
			}
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The branch follows the status left by the previous call on this object, so a keyed
			// read should come first. Success means a record is positioned and gets updated. Any
			// other status means the record is inserted.
			if (this._btrStatus == BtrStatus.NoError)
				this._btrStatus = this._datFile.UpdateRecord ();
			else {
				this._btrStatus = this._datFile.InsertRecord ();
				// A lock is only taken after an insert. An updated record keeps whatever lock the
				// earlier read placed on it.
				if (this._btrStatus == BtrStatus.NoError) {
					switch (lockType) {
						case BtrOpCode.GetEqualWithSingleLock:
							LockSingleRecord (ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetEqualWithMultiLock:
							LockMultiRecord (ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Attempts to lock the specified record for editing by other users of the multi-user data files.
		/// </summary>
		public Boolean LockMultiRecord (ref Objects.PollFile commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord (keyNumber);
			// The buffer is copied back whether or not the lock succeeded.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			// When RecordWasLocked is set, a RecordLockedException is thrown instead of returning
			// false. Other failures return false.
			if (RecordWasLocked)
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (this._btrStatus == BtrStatus.NoError);
		}

		/// <summary>
		/// Attempts to lock the specified record for editing by other users of the multi-user data files.
		/// </summary>
		public Boolean LockSingleRecord (ref Objects.PollFile commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockSingleRecord (keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			if (RecordWasLocked)
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (this._btrStatus == BtrStatus.NoError);
		}
	}
}
