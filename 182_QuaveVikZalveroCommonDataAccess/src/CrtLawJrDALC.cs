/*
 * Reads and writes records of a keyed DAT file as CrtLawJr objects, through the file handle
 * _datFile and the shared status field _btrStatus held by the base class. Almost every operation
 * copies the object's tRecBuffer into _datFile.Record.ValueRaw, calls the file, records the result
 * in _btrStatus and copies the buffer back. Reads clear the object on failure. Because _btrStatus
 * outlives each call, Save decides between update and insert from whatever the previous operation
 * left there. Delete and InsertOrUpdate first position the file with Exists and then act on that
 * record.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class CrtLawJrDALC : _BaseDALC
	{
		public CrtLawJrDALC ()
		{
		}

		/// <summary>
		/// Opens the file at once and turns the open status into exceptions: Ok returns normally,
		/// FileNotFound raises FileNotFoundException, and any other status raises IOException
		/// carrying the status name.
		/// </summary>
		public CrtLawJrDALC (string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			this.OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (base._btrStatus) {
				case BtrStatus.Ok:
				break;
				case BtrStatus.FileNotFound:
				throw new System.IO.FileNotFoundException ("Could not find DAT file.", datFileName);
				default:
				throw new System.IO.IOException ("Unable to open file '" + datFileName + "'.  LastStatus = '" + base._btrStatus.ToString () + "'");
			}
		}

		#region Public Methods
		public BtrStatus OpenFile (string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The trailing numeric arguments are fixed and do not depend on any of the caller's
			// parameters.
			this._btrStatus = base.OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 69, 77, 81, -1, 88, 96, 100, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Besides answering yes or no, this replaces the object's buffer with the stored record
		/// when found, or clears it when not found, and leaves the file positioned for a following
		/// update or delete.
		/// </summary>
		public bool Exists (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return Get (ref commonObject, keyNumber);
		}

		public bool Get (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			// True only when GetEqual returns the status whose value is zero; any other status,
			// including not found, gives false.
			return (GetEqual (ref commonObject, keyNumber) == 0);
		}

		public BtrStatus GetEqual (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Returns a run of consecutive records. Key -1 reads every record from the first. Keys 0,
        /// 1 and 2 start at the first record whose key is greater than or equal to the object's key
        /// and keep collecting while the fields match. Fields are compared trimmed and
        /// case-insensitively, and blank fields after the first act as wildcards. Example:
        /// CourtCode "ab" with a blank Chapter collects every record whose CourtCode is "AB" and
        /// stops at the first different CourtCode.
        /// </summary>
        public List<CrtLawJr> GetList(CrtLawJr commonObject, short keyNumber)
		{
			// A key above 2 is only rejected inside the loop, so if the first read fails an empty
			// list is returned instead of an exception.
			if(keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");
			
			var retObject = new List<CrtLawJr>();
			bool addToList = true;

			if(keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if(commonObject == null)
					throw new ArgumentNullException("commonObject");
				
				// Loads the object's key values so GetGreaterOrEqual starts the scan at that key.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual (keyNumber);
			}
			
			while (_btrStatus == BtrStatus.Ok && addToList == true)
			{
				// fileObject only supplies the values to compare and is disposed each pass;
				// GetRecordData creates the instances that are stored in the list.
				using (var fileObject = new CrtLawJr())
				{
					fileObject.tRecBuffer = this._datFile.Record.ValueRaw;
					switch (keyNumber)
					{
					case -1:			// Retrieve all records
                        retObject.Add(GetRecordData());
					break;

						case 0:			// Primary Key = CourtCode + Chapter + Section + Seq + CourtJur
						if (fileObject.CourtCode.Trim().ToUpper() == commonObject.CourtCode.Trim().ToUpper())
						{
							// A mismatch on any non-blank field ends the whole scan rather than
							// skipping that one record.
							if (fileObject.Chapter.Trim().ToUpper() != commonObject.Chapter.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Chapter.Trim()))
							{
								addToList = false;
								break;
							}
							if (fileObject.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Section.Trim()))
							{
								addToList = false;
								break;
							}
							if (fileObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
							{
								addToList = false;
								break;
							}
							if (fileObject.CourtJur.Trim().ToUpper() != commonObject.CourtJur.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CourtJur.Trim()))
							{
								addToList = false;
								break;
							}
						    retObject.Add(GetRecordData());
                            break;
						}
						// Leading key field differs, so no later record in key order can match.
						addToList = false;
						break;

					case 1:		// Alternate Key = ModifiedDate + ModifiedTime
						if (fileObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
						{
							if (fileObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
							{
								addToList = false;
								break;
							}
						    retObject.Add(GetRecordData());
                            break;
						}
						addToList = false;
						break;

					case 2:		// Alternate Key = CourtJur
						if (fileObject.CourtJur.Trim().ToUpper() == commonObject.CourtJur.Trim().ToUpper())
						{
						    retObject.Add(GetRecordData());
                            break;
						}
						addToList = false;
						break;

					default:
						throw new ArgumentException ("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString () + "]");
					}

				}
				
				// Read the next record
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext ();
				else
					_btrStatus = _datFile.GetNext (keyNumber);
			}
			// Whatever status ended the loop stays in _btrStatus for the caller to inspect.
			return retObject;
		}

		public BtrStatus GetNext (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious (ref CrtLawJr commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Jumps to the record saved in the file's bookmark. If no bookmark is set, the result is
		/// PositionFailure and the object is left unchanged.
		/// </summary>
		public BtrStatus GoToBookMark (ref CrtLawJr commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect (_datFile.Bookmark, _datFile.BookmarkKey);				
				
				if (_btrStatus == BtrStatus.Ok)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();

				return _btrStatus;
			}
			else
				return (_btrStatus = BtrStatus.PositionFailure);
		}

		/// <summary>
		/// Step operations walk the file without a key, so the 0 passed here has no effect.
		/// </summary>
		public BtrStatus StepFirst (ref CrtLawJr commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast (ref CrtLawJr commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext (ref CrtLawJr commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious (ref CrtLawJr commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Builds a separate object from the current buffer so that each list entry holds its own
		/// record data.
		/// </summary>
		private CrtLawJr GetRecordData()
		{
			var commonObject = new CrtLawJr();
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		/// Loads the object's buffer first because keyed operations take their key values from it.
		/// The object is then refreshed with the found record or cleared, so a failed search also
		/// erases the key the caller supplied.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation (BtrOpCode operation, ref CrtLawJr commonObject, short keyNumber = 0)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			switch (operation)
			{
			case BtrOpCode.GetEqual:
				this._btrStatus = _datFile.GetEqual (keyNumber);
				break;
			case BtrOpCode.GetFirst:
				this._btrStatus = _datFile.GetFirst (keyNumber);
				break;
			case BtrOpCode.GetGreater:
				this._btrStatus = _datFile.GetGreater (keyNumber);
				break;
			case BtrOpCode.GetGreaterOrEqual:
				this._btrStatus = _datFile.GetGreaterOrEqual (keyNumber);
				break;
			case BtrOpCode.GetLast:
				this._btrStatus = _datFile.GetLast (keyNumber);
				break;
			case BtrOpCode.GetLess:
				this._btrStatus = _datFile.GetLess (keyNumber);
				break;
			case BtrOpCode.GetLessOrEqual:
				this._btrStatus = _datFile.GetLessOrEqual (keyNumber);
				break;
			case BtrOpCode.GetNext:
				this._btrStatus = _datFile.GetNext (keyNumber);
				break;
			case BtrOpCode.GetPrevious:
				this._btrStatus = _datFile.GetPrevious (keyNumber);
				break;
			case BtrOpCode.StepFirst:
				this._btrStatus = _datFile.StepFirst ();
				break;
			case BtrOpCode.StepLast:
				this._btrStatus = _datFile.StepLast ();
				break;
			case BtrOpCode.StepNext:
				this._btrStatus = _datFile.StepNext ();
				break;
			case BtrOpCode.StepPrevious:
				this._btrStatus = _datFile.StepPrevious ();
				break;
			}
			
			if (this._btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();
			
			return this._btrStatus;
		}
		#endregion

		#region Saves 

		/// <summary>
		/// Exists positions the file on the matching record and DeleteLast removes it. When nothing
		/// matches, false is returned and the caller's object has already been cleared.
		/// </summary>
		public bool Delete(CrtLawJr commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = base.DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
					return true;
				else
					return false;
			}
			else
			{
				return false;
			}
		}
		#endregion

		#region Public Save Methods
		public BtrStatus Insert (ref CrtLawJr commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord ();
			
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			return _btrStatus;			
		}

		/// <summary>
		/// The buffer is copied before Exists, because Exists overwrites or clears commonObject.
		/// The update or insert then writes the caller's original data, and an update lands on the
		/// record Exists just found.
		/// </summary>
		public bool InsertOrUpdate (CrtLawJr commonObject, short keyNumber = 0)
		{
			CrtLawJr localObject = new CrtLawJr
			{
				tRecBuffer = commonObject.tRecBuffer
			};
			
			// Check for existance
			if (Exists (ref commonObject, keyNumber))
			{
				return (Update (ref localObject) == BtrStatus.Ok ? true : false);
			}
			else
			{
				return (Insert (ref localObject) == BtrStatus.Ok ? true : false);
			}
		}
		/// <summary>
		/// Saves and, when a new record was inserted, applies a multiple-record lock.
		/// </summary>
		public BtrStatus SaveAndLockMulti (CrtLawJr commonObject, short keyNumber = 0)
		{
			return Save (commonObject, keyNumber, BtrOpCode.UpdateMultiLockContraintRec);
		}

		/// <summary>
		/// Saves and, when a new record was inserted, applies a single-record lock.
		/// </summary>
		public BtrStatus SaveAndLockSingle (CrtLawJr commonObject, short keyNumber = 0)
		{
			return Save (commonObject, keyNumber, BtrOpCode.UpdateLockRec);
		}

		/// <summary>
		/// Updates the record at the file's current position, so a successful read of that record
		/// must come first.
		/// </summary>
		public BtrStatus Update (ref CrtLawJr commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			_btrStatus = _datFile.UpdateRecord ();
			
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// Chooses the write from _btrStatus left by the previous call. After a read that returned
		/// Ok it updates; after any failure it inserts. A lock is only taken on the insert path.
		/// </summary>
		private BtrStatus Save (CrtLawJr commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None and the two lock codes are accepted.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.UpdateLockRec && lockType != BtrOpCode.UpdateMultiLockContraintRec)
				throw new ArgumentOutOfRangeException ("lockType");
			
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// If we have a valid lookup, update it
			if (_btrStatus == BtrStatus.Ok)
			{
				// Update the Record
				_btrStatus = _datFile.UpdateRecord ();
			}
			else
			{
				// Insert a new record
				_btrStatus = _datFile.InsertRecord ();
				
				// Lock the record as necessary
				if (_btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
					case BtrOpCode.UpdateLockRec:
						// The lock call overwrites _btrStatus, so Save then returns the lock's
						// status rather than the insert's, and a held lock raises
						// RecordLockedException.
						LockSingleRecord (ref commonObject, keyNumber);
					break;
							
					case BtrOpCode.UpdateMultiLockContraintRec:
						LockMultiRecord (ref commonObject, keyNumber);
					break;
					}
				}
			}
			return _btrStatus;
		}
		#endregion

		#region Public Record Lock Methods
		/// <summary>
		/// Unlike the read helpers, the buffer is copied back whatever the status. RecordWasLocked
		/// turns a lock held elsewhere into RecordLockedException, and other failures give false.
		/// </summary>
		public bool LockMultiRecord (ref CrtLawJr commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord (keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			if (RecordWasLocked)
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.", "", "", 0);
			
			return (_btrStatus == BtrStatus.Ok ? true : false);
		}

		/// <summary>
		/// Same pattern as LockMultiRecord but takes a single-record lock: buffer copied back
		/// regardless, held lock raises RecordLockedException, and only Ok returns true.
		/// </summary>
		public bool LockSingleRecord (ref CrtLawJr commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord (keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			if (RecordWasLocked)
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.", "", "", 0);
			
			return (_btrStatus == BtrStatus.Ok ? true : false);
		}
		#endregion
	}
}
