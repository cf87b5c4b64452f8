using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class SwVendorDALC : _BaseDALC
	{
		#region DataAccess Object Constructor/Destructor

		public SwVendorDALC()
		{
		}

		public SwVendorDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// A missing file and other open failures throw different exceptions, so a caller can
			// tell them apart. An instance built by this constructor has opened its file
			// successfully.
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.IoFileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}

		}

		#endregion

		#region Public Methods and Properties

		/// <summary>
		/// Opens the file with the passed filename.
		/// </summary>
		/// <param name="systemId">THe 3 byte Tracking History System Id.  If specified, will always be used.</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
             return _btrStatus;
        }

		/// <summary>
		/// Checks to see if the passed object exists in the system based on the key specified.
		/// </summary>
		/// <param name="commonObject">The object to retrieve.</param>
		/// <returns>True if the object is found, false if not.</returns>
		public bool Exists(ref SwVendor commonObject, short keyNumber = 0)
		{
			// Same as Get: on success commonObject is overwritten with the stored record, and on
			// failure it is cleared.
			return this.Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Checks to see if the passed object exists in the system based on the key specified.
		/// </summary>
		/// <param name="commonObject">The object to retrieve.</param>
		/// <returns>True if the object is found, false if not.</returns>
		public bool Get(ref SwVendor commonObject, short keyNumber = 0)
		{
			// Any failing status, I/O errors included, reads as false, the same as a missing
			// record.
			return (GetEqual(ref commonObject, keyNumber) == 0);
		}

		public BtrStatus GetEqual(ref SwVendor commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref SwVendor commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref SwVendor commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref SwVendor commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref SwVendor commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref SwVendor commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref SwVendor commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///   Runs a query on the DAT file based on the criteria passed as the Object.
		///   To return all records in the file, pass -1 for keyNumber.
		/// </summary>
		/// <param name="commonObject">This object can be loaded with sample data to pass int the server.</param>
		/// <param name="keyNumber">The key number that should be used for passing the query to the BtrieveDLL.</param>
		/// <returns>The list of found objects that match the query.</returns>  
		public List<SwVendor> GetList(SwVendor commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				// -1 means all records; other negatives are rejected here.
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<SwVendor> returnList = new List<SwVendor>();
			bool checkedFieldsMatch = true;
			
			// With -1 every record is returned in key 0 order and commonObject is never read, so
			// it may be null.
			if (keyNumber == -1) // Get All Records
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				_datFile.Record.ValueRaw = commonObject.tRecBuffer; // Get the Raw Record data from the commonObject and stuff it into the Btrieve File Object
				// Positions on the first record whose key is at or after the sample's key. The
				// loop below keeps only exact matches.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber); // Find the first occurrence of the passed Key/Index in the file
			}

			while (_btrStatus == BtrStatus.NoError)
			{
				// First we'll check the fields and see if they exactly match what we are looking for. Since Btrieve only lets us use GTE for getting multiple records
				// in a key/index, we have to still check some fields to make sure we return a List with only what they are looking for
				using (SwVendor checkRetrievedCommonObject = new SwVendor())
				{
					checkRetrievedCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
					// Only keys 0 and 1 are filtered. Any other key throws here, but only once a
					// record is found; if the first read fails the list comes back empty.
					switch (keyNumber)
					{
						case -1:
							returnList.Add(this.GetRecordData());  // Grab the Raw data from the record which should always have the data we are looking for ATM

							break;
						case 0:		                        // SwVendor_k0_VendorID
							// Ids match ignoring case and surrounding spaces, so a padded stored
							// field matches a trimmed search value.
							if (checkRetrievedCommonObject.VendorID.Trim().ToUpper() == commonObject.VendorID.Trim().ToUpper())
							{
								returnList.Add(this.GetRecordData());  // Grab the Raw data from the record which should always have the data we are looking for ATM
							}
							else
							{
								checkedFieldsMatch = false;
							}
							break;
						case 1:		                        // SwVendor_k1_VendorNam
							if (checkRetrievedCommonObject.VendorName.Trim().ToUpper() == commonObject.VendorName.Trim().ToUpper())
							{
								returnList.Add(this.GetRecordData());  // Grab the Raw data from the record which should always have the data we are looking for ATM
							}
							else
							{
								checkedFieldsMatch = false;
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber); // Get the next matching record based on the original key/index
				}
				// Records on a key come back in key order, so once one fails the trimmed,
				// case-insensitive match no later one can match and the scan stops.
				if (!checkedFieldsMatch)
				{
					break;
				}
			}

			return returnList;
		}

		public BtrStatus GetNext(ref SwVendor commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref SwVendor commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		// Lets the user get back to the bookmark that was set in the last get.  If another get is run won't go back to the bookmark
		public BtrStatus GoToBookMark(ref SwVendor commonObject)
		{
			// Without a bookmark, commonObject is left untouched and BookmarkError is returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw; // Grab the Raw data from the record which should always have the data we are looking for ATM
				}
				else
				{
					commonObject.tClearRec();
				}

				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.BookmarkError;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref SwVendor commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref SwVendor commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref SwVendor commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref SwVendor commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}


		#endregion

		#region Private Methods and Functions

		private SwVendor GetRecordData()
		{
			SwVendor retrievedCommonObject = new SwVendor();
			retrievedCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return retrievedCommonObject;
		}

		#region GET operations

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SwVendor commonObject, short keyNumber = 0)
		{
			// The buffer is loaded from commonObject first so key-based gets take their key value
			// from it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Op codes not listed here leave _btrStatus at the value from the previous call.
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
				// Step operations move in physical file order and ignore keyNumber.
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

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw; // Grab the Raw data from the record which should always have the data we are looking for ATM
			}
			else
			{
				// On failure commonObject is cleared rather than left holding the sample, so a
				// caller that wants to retry must keep its own copy.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion

		#region Delete/Insert/Update methods

		/// <summary>
		/// First checks to see if the record exists and then deletes that matching record.
		/// </summary>
		/// <param name="commonObject">The information to use for looking up the record to delete.</param>
		/// <returns>True if the call was successfull.  False if not.</returns>
		public bool Delete(SwVendor commonObject, short keyNumber = 0)
		{
			if (this.Exists(ref commonObject, keyNumber))
			{
				// Runs only after Exists found the record by key; a miss returns false without
				// deleting anything.
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.NoError)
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
	
		/// <summary>
		/// Does an insert operation on the current file wrt the given object, and returns the result of the Btrieve call.
		/// </summary>
		/// <param name="commonObject">The common object->database object that represents the record to be inserted into the table.</param>
		/// <returns>The result of the btrieveobject.Insert method call</returns>
		public BtrStatus Insert(ref SwVendor commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public bool InsertOrUpdate(SwVendor commonObject, short keyNumber = 0)
		{
			// The copy keeps the caller's data, because Exists overwrites commonObject with the
			// stored record on a hit and clears it on a miss. Update and Insert then write the
			// copy, not commonObject.
			SwVendor workingObject = new SwVendor();
			workingObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref workingObject) == BtrStatus.NoError);
			}
			else
			{
				return (Insert(ref workingObject) == BtrStatus.NoError);
			}

		}

		/// <summary>
		/// Updates the existing record represented by the common object
		/// </summary>
		public BtrStatus Update(ref SwVendor commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public BtrStatus SaveAndLockMulti(SwVendor commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		public BtrStatus SaveAndLockSingle(SwVendor commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>
		/// Saves the record.  This will either be an Insert or Update operation depending on the status of the record and commonObject state.
		/// If lockType is LockSingle or LockMulti the record is locked as well.
		/// </summary>
		/// <param name="commonObject">The SwVendor object that will be inserted or updated in the DAT file.</param>
		/// <param name="keyNumber">The DAT file key/index to work with.  Only used for locking the correct record after an insert.</param>
		/// <param name="lockType">LockSingle to attempt to do a LockSingle after insert or LockMulti to attempt a LockMulti after an insert.  Anything else will not attempt a lock.</param>
		private BtrStatus Save(SwVendor commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NONE)
		{
			if ((lockType != BtrOpCode.NONE) &&
				(lockType != BtrOpCode.LockSingle) &&
				(lockType != BtrOpCode.LockMulti))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on the status left by the previous call
			// on this object. After a successful get it updates; after any failure, including a
			// not-found lookup, it inserts.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// A lock is only tried after an insert, never after an update. A failed lock
					// sets _btrStatus, which is what this method then returns.
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMulti:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Locks the record and returns whether the lock was successful.
		/// Throws a RecordLockedException if the record is in use.
		/// </summary>
		public bool LockMultiRecord(ref SwVendor commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere throws instead of returning false. Any other lock failure
			// returns false, with the status in _btrStatus.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}

		/// <summary>
		///  Locks the record and returns whether the lock was successful.
		///  Throws a RecordLockedException if the record is in use.
		/// </summary>
		public bool LockSingleRecord(ref SwVendor commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}
		#endregion
		#endregion
	}
}
