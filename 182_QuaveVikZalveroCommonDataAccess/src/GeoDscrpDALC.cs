using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{

	/// <summary>
	/// Description for GeoDscrpDalc.
	/// </summary>
	public class GeoDscrpDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// No file is opened here, so OpenFile must be called before any other member.
		/// </summary>
		public GeoDscrpDALC()
		{
		}

		public GeoDscrpDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Any status other than NoError throws, so an instance built with this constructor
			// always has its file open. A missing file gives FileNotFoundException and every other
			// failure gives IOException with the status.
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}
		#endregion Constructors

		#region DatFile Access Methods

		/// <summary>
		/// Call to open a Btrieve file.
		/// </summary>
		/// <param name="accessMode"></param>
		/// <param name="datFileName"></param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 62, 70, 76, -1);
			return _btrStatus;
		}
		#endregion DatFile Access Methods

		#region CRUD Methods

		/// <summary>
		/// Will retrieve a copy of the data and load the (GeoDscrp) instance with the retrieved data.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public Boolean Exists(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			// Same as Get, so this is not a pure check: a hit overwrites commonObject with the
			// stored record and a miss clears it.
			return Get(ref commonObject, keyNumber);
		}			

		/// <summary>
		/// Will retreive the exact record specified by the key passed in.  If no exact match is found, the file position and contents will not change, and an error is returned.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public Boolean Get(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}			

		/// <summary>
		/// Will retreive the exact record specified by the key passed in.  If no exact match is found, the file position and contents will not change, and an error is returned.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetEqual(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the 1st record, based on the key pass in.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetFirst(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the next record greater than the key value passed in.  If no record matches, the file position and contents will not change, and error is returned.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetGreater(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record greater than or equal to the key value passed in.  If none is found, the file position and contents will not change, and an error is returned.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetGreaterOrEqual(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last record based on the key pass in.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetLast(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the next record less than the key value passed in. If no record matches, the file position and contents will not change, and error is returned.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetLess(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the next record less than or equal to the key value passed in.  If none is found, the file position and contents will not change, and an error is returned.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetLessOrEqual(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		public List<GeoDscrp> GetList(GeoDscrp commonObject, Int16 keyNumber)
		{
			// -1 lists every record in key 0 order with no filter, 0 filters by area and street, 1
			// by modification date and time. Values below -1 are rejected here. Other values throw
			// only once a first record is found, so an empty file or no record at or after the key
			// gives an empty list.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");
			List<GeoDscrp> currentList = new List<GeoDscrp>();

			Boolean addRecord = true;
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// A filter object is needed only when a key is given; the -1 listing never reads
				// it.
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// The scan starts at the first record whose key is greater than or equal to the
				// filter's key fields. Records come in key order after that, so the first record
				// that fails the filter ends the whole scan instead of being skipped.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == BtrStatus.NoError && addRecord)
			{
				using (GeoDscrp cObj = new GeoDscrp())
				{
					cObj.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							if (addRecord)
								currentList.Add(GetRecordData());
							break;
						case 0:
							// Comparisons ignore case and surrounding spaces. Jurisdiction must
							// always match, while a blank street name, suffix, direction or
							// discrepancy code in the filter matches any value.
							if (cObj.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
							{
								if ((cObj.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.StreetName.Trim())))
								{
									addRecord = false;
									break;
								}
								if ((cObj.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.StreetSuf.Trim())))
								{
									addRecord = false;
									break;
								}
								if ((cObj.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.StreetPreDir.Trim())))
								{
									addRecord = false;
									break;
								}
								if ((cObj.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.StreetPostDir.Trim())))
								{
									addRecord = false;
									break;
								}
								if ((cObj.DiscrepencyCode.Trim().ToUpper() != commonObject.DiscrepencyCode.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.DiscrepencyCode.Trim())))
								{
									addRecord = false;
									break;
								}
								if (addRecord)
									currentList.Add(GetRecordData());
							}
							else
								addRecord = false;
							break;
						case 1:
							// The modified date must match, while a blank modified time in the
							// filter matches any time.
							if (cObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if ((cObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
								{
									addRecord = false;
									break;
								}
								if (addRecord)
									currentList.Add(GetRecordData());
							}
							else
								addRecord = false;
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				// The read that continues must use the same key the scan started on. Otherwise the
				// order, and with it the early stop, would no longer hold.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}
			return currentList;
		}

		/// <summary>
		/// Will get the next record in key order, beginning from the current position of the file.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetNext(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous record in key order from the current position of the file.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetPrevious(ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref GeoDscrp commonObject)
		{
			// With no bookmark set, InvalidRecordAddress is returned and commonObject is left
			// untouched.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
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
				_btrStatus = BtrStatus.InvalidRecordAddress;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref GeoDscrp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref GeoDscrp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Will get the record at the current tracking position and then advance by one record in physical order from the tracking location.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepNext(ref GeoDscrp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Will get the current record in physical order and then move the file position pointer back by one record.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepPrevious(ref GeoDscrp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private GeoDscrp GetRecordData()
		{
			GeoDscrp internalObject = new GeoDscrp();
			internalObject.tRecBuffer = _datFile.Record.ValueRaw;
			return internalObject;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			// The buffer is loaded before the call because the keyed reads take their search
			// values from it.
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

			// On success the object takes the record that was read. On any failure, including end
			// of file, it is cleared, so callers must check the status before using its fields.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// Call to delete a record from the file.  Will return false if the record cannot be located.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public Boolean Delete(GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				// DeleteLast removes the record that Exists has just positioned on, so the lookup
				// must come first and succeed.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Call to insert a record into the file.
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus Insert(ref GeoDscrp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// On failure commonObject is left exactly as passed in.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Will check to see if the record exists and then either perform an insert or update into the DAT file.  
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public Boolean InsertOrUpdate(GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			GeoDscrp copiedObject = new GeoDscrp();
			copiedObject.tRecBuffer = commonObject.tRecBuffer;
			// Exists loads the stored record into commonObject on a hit and clears it on a miss,
			// so the caller's values are taken into copiedObject first and that copy is what gets
			// written.
			if (Exists(ref commonObject, keyNumber))
				return Update(ref copiedObject) == BtrStatus.NoError;
			else
				return Insert(ref copiedObject) == BtrStatus.NoError;
		}

		/// <summary>
		/// Saves the commonobject using the multi-instance lock passed in.  If the record is new, it will attempt to insert a new record, and upon success, will obtain a multi-lock for the record.
		/// Otherwise, it will check for a valid lock and update the record instead.  Throws exception if the record cannot be locked.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus SaveAndLockMulti(GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiInstance);
		}

		/// <summary>
		/// Saves the commonobject using the single user lock.  If the record is new, it will attempt to insert a new record, and upon success, will obtain a single-user lock for the record.
		/// Otherwise, it will check for a valid lock and update the record instead.  Throws exception if the record cannot be locked.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus SaveAndLockSingle(GeoDscrp commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Lock);
		}

		/// <summary>
		/// Call to update a record in the file.
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus Update(ref GeoDscrp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update acts on the current record, so a read or lock of that record must come first.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#endregion CRUD Methods

		#region Private Methods

		/// <summary>
		/// Saves the commonobject and optionally locks the record (performing an insert or update as necessary).  Returns the status of the save.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <param name="lockType"></param>
		private BtrStatus Save(GeoDscrp commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.DEFAULT)
		{
			// Only no lock, a single lock or a multi-instance lock are accepted.
			if (lockType != BtrOpCode.DEFAULT && lockType != BtrOpCode.Lock && lockType != BtrOpCode.LockMultiInstance)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Insert or update is chosen from the status left by the previous call on this
			// instance, not from a fresh lookup. A successful read just before leads to an update
			// of the positioned record; any earlier failure leads to an insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.Lock:
							// A lock is taken only after a successful insert. An update path
							// leaves locking to the caller, and a failed lock here throws.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMultiInstance:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		public Boolean LockMultiRecord(ref GeoDscrp commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock held by another user raises an exception instead of returning false; false
			// means some other failure. The buffer is copied back to commonObject even when the
			// lock fails.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return (_btrStatus == BtrStatus.NoError);
		}

		public Boolean LockSingleRecord(ref GeoDscrp commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return (_btrStatus == BtrStatus.NoError);
		}
		#endregion Private Methods
	}
}
