using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

// WARNING!: DO NOT DIRECTLY EDIT THIS FILE.
// IF CHANGES ARE NEEDED, EDIT THE TEMPLATE FILE AND RE-BUILD THIS FILE FROM IT.
// THIS ENSURES YOUR CHANGES WILL NOT BE OVERWRITTEN BY A NEW BUILD. 

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary> Summary description for Mpsd01DALC. </summary>
	public class Mpsd01DALC : _BaseDALC
	{
		#region Constructors

		/// <summary> Mpsd01 Utility Class constructor </summary>
		public Mpsd01DALC()
		{
		}

		/// <summary>
		/// Mpsd01 Utility Class constructor
		/// </summary>
		/// <param name="datFileName">'Full path filename of data file for this class'</param>
		/// <param name="userId">'Current processes UserID'</param>
		/// <param name="enableTimestamp">'Turns off timestamp bit in file level operations'</param>
		/// <param name="accessMode">'Standard Btrieve file access mode'</param>
		/// <param name="cacheTimeout">'Specifies number of seconds files are to be left open; disable is set to -1'</param>
		/// <param name="systemId">'Default Adapter SystemID'</param>
		public Mpsd01DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				// A missing file is reported separately so callers can tell it apart from other
				// open failures. Every other non-success status becomes an IOException that
				// includes the status.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}
 
		#endregion

		#region File Control

		/// <param name="datFileName">'Full filespec and data file name'</param>
		/// <param name="accessMode">'Btrieve file access mode'</param>
		/// <param name="cacheTimeout">'Number of seconds the file remains open'</param>
		/// <param name="enableTimestamp">'Sets or clears Btrieve timestamp bit, based on this bool value'</param>
		/// <param name="userId">'Current processes UserID'</param>
		/// <param name="systemId">'Current processes UserWorkstation'</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// This passes the caller's settings through to the base overload with fixed values for
			// the remaining arguments.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		#endregion

		#region 'Get' Methods

		/// <summary> Return True if keyed object is found. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the search should follow'</param>
		/// <returns>'True if object exists'</returns>
		public bool Exists(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary> Return True if record is retrieved. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the search should follow'</param>
		/// <returns>'True if object is acquired'</returns>
		public bool Get(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			// Any status other than Success, not only not-found, gives false. Exists also
			// overwrites commonObject with the stored record on a hit and clears it on a miss.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		/// <summary> Returns the record that has the same key values as the Data File Buffer (DFB). </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus GetEqual(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary> Returns the first record in the DAT files order. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus GetFirst(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary> (Key) - Returns the record that has a key that is higher than the one currently referenced. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus GetGreater(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary> (Key) - Returns the record that has a key that is equal to or greater than the one currently held in the Data File Buffer. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus GetGreaterOrEqual(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary> Returns the last record in the DAT files order. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus GetLast(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary> (Key) - Returns the record that has a key that is lower than the one currently referenced. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus GetLess(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary> (Key) - Returns the record that has a key that is equal to or lower than the one currently held in the Data File Buffer. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus GetLessOrEqual(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary> Returns a List of _ComObj class instance objects who match the search criteria. A blank list is returned if no objects are found. </summary>
		/// <param name="commonObject">_ComObj class instance object to compare</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'List of objects found'</returns>
		public List<Mpsd01> GetList(Mpsd01 commonObject, short keyNumber)
		{
			// The value -1 means every record, read along key 0. Any value below it is rejected
			// before the file is touched.
			if (keyNumber < -1)
			{
				throw new System.ArgumentOutOfRangeException("keyNumber");
			}
            
			var assemblyList = new List<Mpsd01>();
			bool blcomparisonPassed = true;

			// Reading all records always starts from the first record on key 0.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// A null search object is accepted only for the all-records case, where it is
				// never read.
				if(commonObject == null)
				{
					throw new System.ArgumentNullException("commonObject");
				}
				// The search object's buffer supplies the starting key, so the scan begins at the
				// first record at or after it.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
						
			while (_btrStatus == BtrStatus.Success && blcomparisonPassed)
			{
				using (var memObj = new Mpsd01 { tRecBuffer = _datFile.Record.ValueRaw })
				{
					switch (keyNumber)
					{
						case -1: // ALL RECORDS
							assemblyList.Add(this.GetRecordData());
							break;
                        
						case 0:
							// Troop is always required to match after trimming and upper-casing.
							// The first record with another Troop ends the list, so a blank Troop
							// in the search object only matches stored records whose Troop trims
							// to blank.
							if (memObj.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
                                // A blank field in the search object matches anything, but a
                                // non-blank field that differs ends the whole scan, not just this
                                // record. The inner break leaves the switch before the add, and
                                // the flag stops the loop. For example, with Troop and ForYear set
                                // and the rest blank, records are collected until the first one
                                // whose year differs, in key 0 order.
                                if (memObj.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    blcomparisonPassed = false;
                                    break;
                                }
                                if (memObj.ForYear.Trim().ToUpper() != commonObject.ForYear.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForYear.Trim()))
                                {
                                    blcomparisonPassed = false;
                                    break;
                                }
                                if (memObj.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                                {
                                    blcomparisonPassed = false;
                                    break;
                                }
                                if (memObj.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Reason.Trim()))
                                {
                                    blcomparisonPassed = false;
                                    break;
                                }
                                if (memObj.Service.Trim().ToUpper() != commonObject.Service.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Service.Trim()))
                                {
                                    blcomparisonPassed = false;
                                    break;
                                }
                                if (memObj.Zone.Trim().ToUpper() != commonObject.Zone.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Zone.Trim()))
                                {
                                    blcomparisonPassed = false;
                                    break;
                                }
                                if (memObj.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
                                    blcomparisonPassed = false;
                                    break;
                                }
								assemblyList.Add(this.GetRecordData());
							}
							else
							{
								blcomparisonPassed = false;
							}
							break;
                            
						case 1:
                            // Key 1 follows the same rule as key 0: ForYear must match, ForMonth
                            // is a wildcard when blank, and the first mismatch ends the scan.
                            if (memObj.ForYear.Trim().ToUpper() == commonObject.ForYear.Trim().ToUpper())
							{
                                if (memObj.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                                {
                                    blcomparisonPassed = false;
                                    break;
                                }
								assemblyList.Add(this.GetRecordData());
							}
							else
							{
								blcomparisonPassed = false;
							}
							break;

						default:
							// This is reached only once a record has been read. An unsupported key
							// number on an empty file, or one with no record at or after the
							// search key, returns an empty list instead of throwing.
							throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Get next record. Always use 0 (zero) when reading all records, so we get record zero,
				// which is the Btrieve Data Record. This is also compatible with Btrieve running directly
				// under Windows Vista.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					// The scan continues along the same key it started on, so records arrive in
					// the order the field comparisons above assume.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return assemblyList;
		}

		/// <summary> Returns the next object in the DAT files order, based on current order.</summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus GetNext(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary> Returns the previous object in the DAT files order, based on current order.</summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus GetPrevious(ref Mpsd01 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <returns>'Btrieve status code'</returns>
		public BtrStatus GoToBookMark(ref Mpsd01 commonObject)
		{
			// If no bookmark is set, this returns InvalidPositioning and leaves both the file and
			// commonObject untouched.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// On a failed jump the caller's object is cleared, the same as a failed Get.
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.InvalidPositioning;
				return _btrStatus;
			}
		}

		/// <summary> Logically grab the first record of the data file. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus StepFirst(ref Mpsd01 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0); // for a step operation, keynumber is always set to zero, since we are acquiring the data record and not an index.
		}

		/// <summary> Logically grab the last record if the data file. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus StepLast(ref Mpsd01 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0); 
		}

		/// <summary> Logically grab the next record if the data file. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus StepNext(ref Mpsd01 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary> Logically grab the previous record if the data file. </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <returns>'0 - if object found'</returns>
		public BtrStatus StepPrevious(ref Mpsd01 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0); 
		}

		private Mpsd01 GetRecordData()
		{
			var newCommonObject = new Mpsd01 {tRecBuffer = _datFile.Record.ValueRaw};
			return (newCommonObject);
		}
        
		/// <summary> Internal method to assist GET operations on Btrieve data files </summary>
		/// <param name="operation">'Actual BtrOpCode value of the operation to execute'</param>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mpsd01 commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because Btrieve takes the search key from the
			// data buffer. On any failure the caller's object is cleared, so the search values it
			// held are lost.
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
			if (_btrStatus == BtrStatus.Success)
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

		#region Modification Methods (Delete / Insert / Save / Update)
		#region Overloaded Delete Methods

		public bool Delete(Mpsd01 commonObject, short keyNumber = 0)
		{
			// Delete depends on Exists having just positioned the file on the matching record. A
			// miss or any non-success read returns false without deleting anything.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Success)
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

		public BtrStatus Insert(ref Mpsd01 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			// leave no trace commit change back to dfb
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <param name="commonObject">'_ComObj class instance object to contain to the inserted record'</param>
		/// <param name="keyNumber">'Key buffer the operation should follow'</param>
		/// <returns>'True if Insert or Update was successful; False if Insert or Update operation failed'</returns>
		public bool InsertOrUpdate(Mpsd01 commonObject, short keyNumber = 0)
		{
			// The buffer is copied before Exists runs, because Exists overwrites commonObject with
			// the stored record on a hit and clears it on a miss. The copy keeps the caller's new
			// values for the update or insert, and commonObject keeps what the lookup left.
			var tempObject = new Mpsd01();
			tempObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return Update(ref tempObject) == BtrStatus.Success;
			}
			else
			{
				return Insert(ref tempObject) == BtrStatus.Success;
			}
		}

		public BtrStatus SaveAndLockMulti(Mpsd01 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMulti);
		}

		public BtrStatus SaveAndLockSingle(Mpsd01 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
		}

		public BtrStatus Update(ref Mpsd01 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// use position block, if it is set...
			_btrStatus = _datFile.UpdateRecord(-1);
			
			// leave no trace commit change back to dfb
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		private BtrStatus Save(Mpsd01 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NullOperation)
		{
			// Only these three lock modes are accepted. NullOperation saves without taking a lock.
			if ((lockType != BtrOpCode.NullOperation) &&
				(lockType != BtrOpCode.GetEqualAndLockSingle) &&
				(lockType != BtrOpCode.GetEqualAndLockMulti))
			{
				throw new System.ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Save record...
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1); // regardless of other state, update must only use a position block...
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				// A lock is taken only after a successful insert. The update branch never locks.
				if (_btrStatus == BtrStatus.Success)
				{
					switch (lockType)
					{
						case BtrOpCode.GetEqualAndLockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.GetEqualAndLockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}


			}

			return _btrStatus;
		}
		#endregion

		#region Public Btrieve Record Locking Methods

		/// <summary> LockMultiRecord </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the method should follow'</param>
		/// <returns>'True if record locked'</returns>
		public bool LockMultiRecord(ref Mpsd01 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whether or not the lock succeeded. The lock stays held in
			// Btrieve after this method returns.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw; // must leave no trace in class (record remains locked in Btrieve, but not associated in class)
			// A record or file held by another user raises RecordLockedException instead of
			// returning false. Other failure statuses return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Success);
		}

		/// <summary> LockSingleRecord </summary>
		/// <param name="commonObject">'_ComObj class instance object to compare and hold any returned record'</param>
		/// <param name="keyNumber">'Key buffer the function should follow'</param>
		/// <returns>'True if record locked'</returns>
		public bool LockSingleRecord(ref Mpsd01 commonObject, short keyNumber) 
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw; // must leave no trace in class (record remains locked in Btrieve, but not associated in class)

			// A record or file held by another user raises RecordLockedException. Any other
			// non-success status returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Success);
		}
		#endregion
	}
}
