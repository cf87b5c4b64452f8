/*
 * Reads and writes AccDiagT records in a DAT file opened through the base _BaseDALC, by moving
 * each object's tRecBuffer into the shared _datFile.Record.ValueRaw buffer before a file call and
 * back out afterwards. Most single-record reads go through ExecuteBtrieveGetOperation, which
 * copies the buffer in, runs one positioning call, then refreshes the object on success or clears
 * it on failure. Every operation stores its result in the shared _btrStatus field, and Save
 * chooses between update and insert from the status left by whatever ran before it, so call order
 * matters. GetList scans forward along a key from a starting point and collects records while the
 * key fields still match.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// One instance wraps one open file, and its record buffer and _btrStatus are shared by all
	/// methods, so interleaved call sequences on the same instance overwrite each other's state.
	/// </summary>
	public class AccDiagTDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// Default empty constructor
		/// </summary>
		public AccDiagTDALC()
		{
		} // end AccDiagTDALC()


		/// <summary>
		/// Constructor that takes the filename of the file to open.
		/// </summary>
		/// <exception cref="System.IO.FileNotFoundException">If the DAT file cannot be found.</exception>
		/// <exception cref="System.IO.IOException">If the filename or path specified is not valid.</exception>
		public AccDiagTDALC(
			string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.ReadWriteNoLockingNoCreate,
			int cacheTimeout = -1,
			string systemId = " "
			)
		{
			// The file is opened at construction, and any status other than NotError becomes an
			// exception, so a constructed instance always has an open file; the parameterless
			// constructor leaves opening to a later OpenFile call.
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			if (this._btrStatus != BtrStatus.NotError)
			{
				// FileNotFound gets its own exception type carrying the file name; every other
				// failure status becomes an IOException with the status name in its message.
				if (this._btrStatus == BtrStatus.FileNotFound)
				{
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				}
				else
				{
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
				}
			}
		} // end AccDiagTDALC( p1, p2, p3, p4, p5, p6)

		#endregion Constructors


		#region Methods

		public BtrStatus OpenFile(
			string datFileName,
			BtrFileMode accessMode = BtrFileMode.ReadWriteNoLockingNoCreate,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ",
			string systemId = " "
			)
		{
			// The status is kept in _btrStatus as well as returned, so callers and later methods
			// can read it.
			this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 23, 31, 35, -1);
			return this._btrStatus;
		} // end OpenFile( p1, p2, p3, p4, p5, p6)


		public bool Exists(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			// Exists is only an equal-key lookup, so it changes the passed object: on a hit its
			// buffer is replaced with the stored record, on a miss it is cleared by tClearRec.
			return this.Get(ref commonObject, keyNumber);
		} // end Exists()


		public bool Get(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			// Any status other than NotError gives false, not only a missing record.
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NotError);
		} // end Get( p1, p2)


		public BtrStatus GetEqual(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			// The key fields must already be set in commonObject, because its buffer is copied
			// into the file record before the lookup.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		} // end GetEqual( p1, p2)


		public BtrStatus GetFirst(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		} // end GetFirst( p1, p2)


		public BtrStatus GetGreater(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		} // end GetGreater( p1, p2)


		public BtrStatus GetGreaterOrEqual(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		} // end GetGreaterOrEqual( p1, p2)


		public BtrStatus GetLast(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		} // end GetLast( p1, p2)


		public BtrStatus GetLess(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		} // end GetLess( p1, p2)


		public BtrStatus GetLessOrEqual(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		} // end GetLessOrEqual( p1, p2)


		public List<AccDiagT> GetList(
			AccDiagT commonObject,
			short keyNumber
			)
		{
			// keyNumber -1 means a full scan in key 0 order, and commonObject is then never read
			// and may be null; values below -1 are rejected here, while values above 2 only throw
			// once the first positioning succeeds, so an empty file or no record at or past the
			// key returns an empty list instead.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<AccDiagT> list = new List<AccDiagT>();
			bool isRecordMatch = true;

			if (keyNumber == -1)
			{
				this._btrStatus = this._datFile.GetFirst(0);
			}
			else if (commonObject == null)
			{
				throw new ArgumentNullException("commonObject");
			}
			else
			{
				// The search values seed the record buffer so GetGreaterOrEqual lands on the first
				// record whose key is at or after them, which is the first possible match.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			// The scan stops at the first record that does not match or at any failing status,
			// such as reaching the end of the file; it never skips a non-matching record, so it
			// relies on matching records sitting next to each other in key order.
			while ((this._btrStatus == BtrStatus.NotError) && (isRecordMatch))
			{
				// commonObject2 is only a scratch view of the current record for field comparisons
				// and is disposed each pass; the list entries are separate objects built by
				// GetRecordData.
				using (AccDiagT commonObject2 = new AccDiagT())
				{
					// Copy the buffer to avoid modifying the 'commonObject'
					commonObject2.tRecBuffer = this._datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							list.Add(this.GetRecordData());
							break;

						case 0:
							// Matching ignores case and surrounding spaces, so a search
							// TemplateNum of "ab " matches a stored " AB".
							if (commonObject2.TemplateNum.Trim().ToUpper().Equals(commonObject.TemplateNum.Trim().ToUpper()))
							{
								list.Add(this.GetRecordData());
							}
							else
							{
								isRecordMatch = false;
							}
							break;

						case 1:
							// ModifiedDate must match; ModifiedTime narrows the match only when
							// the search time is non-blank, so a blank time collects every record
							// for that date, while a set time ends the scan at the first record on
							// that date with a different time.
							if (commonObject2.ModifiedDate.Trim().ToUpper().Equals(commonObject.ModifiedDate.Trim().ToUpper()))
							{
								if ((!commonObject2.ModifiedTime.Trim().ToUpper().Equals(commonObject.ModifiedTime.Trim().ToUpper())) &&
									(!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
									)
								{
									isRecordMatch = false;
									// This break only leaves the switch; the cleared isRecordMatch
									// is what ends the loop.
									break;
								}

								list.Add(this.GetRecordData());
							}
							else
							{
								isRecordMatch = false;
							}
							break;

						case 2:
							// AorI must match, and TemplateNum narrows the result only when the
							// search value is non-blank, as with the time on key 1.
							if (commonObject2.AorI.Trim().ToUpper().Equals(commonObject.AorI.Trim().ToUpper()))
							{
								if ((!commonObject2.TemplateNum.Trim().ToUpper().Equals(commonObject.TemplateNum.Trim().ToUpper())) &&
									(!String.IsNullOrEmpty(commonObject.TemplateNum.Trim()))
									)
								{
									isRecordMatch = false;
									break;
								}

								list.Add(this.GetRecordData());
							}
							else
							{
								isRecordMatch = false;
							}
							break;

						default:
							throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					} // end switch(keyNumber)
				} // end using(AccDiagT commonObject2 = new AccDiagT())

				// The next read follows the same key the scan was positioned on, with key 0
				// standing in for the full scan, so the list order follows that index.
				if (keyNumber == -1)
				{
					this._btrStatus = this._datFile.GetNext(0);
				}
				else
				{
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}
			} // end while( (this._btrStatus == BtrStatus.NotError) && (isRecordMatch) )

			return list;
		} // end GetList( p1, p2)


		public BtrStatus GetNext(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		} // end GetNext( p1, p2)


		public BtrStatus GetPrevious(
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		} // end GetPrevious( p1, p2)


		public BtrStatus GoToBookMark(
			ref AccDiagT commonObject
			)
		{
			// The position is restored from the bookmark and bookmark key held on _datFile; with
			// no bookmark the result is BookMarkError and commonObject is left untouched.
			if (this._datFile.BookmarkIsSet)
			{
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (this._btrStatus == Enumerations.BtrStatus.NotError)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}

				return this._btrStatus;
			} // end if(this._datFile.BookMarkIsSet)
			else
			{
				this._btrStatus = BtrStatus.BookMarkError;
				return this._btrStatus;
			} // end else if(this._datFile.BookMarkIsSet)
		} // end GoToBookMark( p1)


		public BtrStatus StepFirst(
			ref AccDiagT commonObject
			)
		{
			// The step cases in ExecuteBtrieveGetOperation call the file without a key, so the 0
			// passed here has no effect.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		} // end StepFirst( p1)


		public BtrStatus StepLast(
			ref AccDiagT commonObject
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		} // end StepLast( p1)


		public BtrStatus StepNext(
			ref AccDiagT commonObject
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		} // end StepNext( p1)


		public BtrStatus StepPrevious(
			ref AccDiagT commonObject
			)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		} // end StepPrevious( p1)


		private AccDiagT GetRecordData()
		{
			// Each call yields a new AccDiagT holding the current record buffer, so list entries
			// do not share the scratch object.
			AccDiagT commonObject = new AccDiagT();
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			return commonObject;
		} // end GetRecordData()



		private BtrStatus ExecuteBtrieveGetOperation(
			BtrOpCode operation,
			ref AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			// The buffer goes in first because the keyed gets take their search values from it; an
			// operation not listed below makes no file call, and the previous _btrStatus then
			// decides whether the buffer is copied back.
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
			} // end switch( operation )


			// After a failed read the object is cleared, so the caller's original key values are
			// gone and must be set again before retrying.
			if (this._btrStatus == BtrStatus.NotError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return this._btrStatus;
		} // end ExecuteBtrieveOperation( p1, p2, p3)


		public bool Delete(
			AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			// DeleteLast runs only after the equal lookup succeeds; the lookup also overwrites or
			// clears the passed object, and the caller sees that because the reference still
			// points to the same object.
			if (this.Exists(ref commonObject, keyNumber))
			{
				this._btrStatus = this.DeleteLast();
				return (this._btrStatus == BtrStatus.NotError);
			}
			else
			{
				return false;
			}
		} // end Delete( p1, p2)


		public BtrStatus Insert(
			ref AccDiagT commonObject
			)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();
			// On failure the object keeps the values the caller supplied.
			if (this._btrStatus == Enumerations.BtrStatus.NotError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		} // end Insert( p1)


		public bool InsertOrUpdate(
			AccDiagT commonObject,
			short keyNumber = 0
			)
		{
			AccDiagT commonObjectTemp = new AccDiagT();
			commonObjectTemp.tRecBuffer = commonObject.tRecBuffer;

			// 8/5/2012:  bugfix:  this code has to be in parenthesis as the 'Exists()' method
			//	does not consume the 'commonObjectTemp' object, just the original 'commonObject'
			if (this.Exists(ref commonObject, keyNumber))
			{
				// Update runs straight after the successful lookup, with the caller's values saved
				// in commonObjectTemp.
				return (this.Update(ref commonObjectTemp) == Enumerations.BtrStatus.NotError);
			} // end if(this.Exists(p1, p2))
			else
			{
				return (this.Insert(ref commonObjectTemp) == Enumerations.BtrStatus.NotError);
			} // end else if(this.Exists(p1, p2))
		} // end InsertOrUpdate( p1, p2)


        public BtrStatus SaveAndLockMulti(AccDiagT commonObject, short keyNumber = 0)
        {
            // The lock is requested only when Save takes the insert path.
            return this.Save(commonObject, keyNumber, BtrOpCode.MultipleWait);
        }


        public BtrStatus SaveAndLockSingle(AccDiagT commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleWait);
        }


        public BtrStatus Update(
			ref AccDiagT commonObject
			)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update does no lookup of its own before calling UpdateRecord.
			this._btrStatus = this._datFile.UpdateRecord(-1);
			if (this._btrStatus == Enumerations.BtrStatus.NotError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		} // end Update( p1)


		private BtrStatus Save(
			AccDiagT commonObject,
			short keyNumber = 0,
			BtrOpCode lockType = BtrOpCode.GenericOperation
			)
		{
			// Only these three lock types are accepted; anything else throws before the file is
			// touched.
			if ((lockType != BtrOpCode.GenericOperation) && (lockType != BtrOpCode.SingleWait) && (lockType != BtrOpCode.MultipleWait))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// 5/27/2013:  bugfix:  don't want to call 'Exists()' because it will consume
			//	the 'commonObject's recBuffer!
			if (this._btrStatus == BtrStatus.NotError)
			{
				this._btrStatus = this._datFile.UpdateRecord(-1);
			} // end if(this._btrStatus == BtrStatus.NotError)
			else
			{
				this._btrStatus = this._datFile.InsertRecord();
				if (this._btrStatus == Enumerations.BtrStatus.NotError)
				{
					// The lock follows only a successful insert, and GenericOperation inserts
					// without one; the lock call overwrites _btrStatus, so the status returned is
					// the lock's, and the lock methods may throw RecordLockedException.
					switch (lockType)
					{
						case BtrOpCode.SingleWait:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultipleWait:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					} // end switch(lockType)
				} // end if(this._btrStatus == Enumerations.BtrStatus.NotError)
			} // end else if(this._btrStatus == BtrStatus.NotError)

			return this._btrStatus;
		} // end Save( p1, p2, p3)


		public bool LockMultiRecord(
			ref AccDiagT commonObject,
			short keyNumber
			)
		{
			// Unlike the get methods, the buffer is copied back whatever the status, so a failed
			// lock does not clear the object.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			// When the base class's RecordWasLocked flag is set, an exception is thrown instead of
			// returning false.
			if (this.RecordWasLocked == true)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == Enumerations.BtrStatus.NotError);
		} // end LockMultiRecord( p1, p2)


		public bool LockSingleRecord(
			ref AccDiagT commonObject,
			short keyNumber
			)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Follows the same pattern as LockMultiRecord but requests a single-record lock; the
			// buffer is copied back whatever the result, and RecordWasLocked still triggers the
			// exception.
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			if (this.RecordWasLocked == true)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == Enumerations.BtrStatus.NotError);
		} // end LockSingleRecord( p1, p2)


		#endregion Methods
	} // end class AccDiagTDALC
} // end namespace QuaveVik.Zalvero.Common.DataAccess
