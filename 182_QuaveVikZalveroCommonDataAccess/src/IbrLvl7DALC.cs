namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Common.Enumerations;
	
	
	/// <summary>
	/// This class allows plain old C# object access to the IBRLVL7.DAT Btrieve data file.  Properties from PrelimIbrLvl7 and
	/// methods from this class closely represent standard Btrieve Operations and data file definition record fields defined 
	/// for this file.
	/// For more information about this file and all fields within view IBRLVL7_DDF.PDF or later file version.
	/// </summary>
	public class IbrLvl7DALC: _BaseDALC
	{
		public IbrLvl7DALC()
		{
		}
		
		/// <summary>
		/// Convenience method constructor.  Will call OpenFile() method upon return and throw appropriate
		/// exception if status is anything other than 0 = B_NO_ERROR.  Use default constructor and call
		/// OpenFile() directly if further error checking of opening status is required.
		/// </summary>
		public IbrLvl7DALC(string datFileName, string userId = " ", bool enableTimestamp = true, 
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile stores the status in _btrStatus, which the switch below reads.
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (this._btrStatus)
			{
				case BtrStatus.NoError:
					break;
				// A missing file gets its own exception type so callers can tell it apart from
				// other open failures, which all become IOException with the status text.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" 
						+ this._btrStatus.ToString() + "'");
			}
		}
		
		#region Btrieve I/O Methods

		public BtrStatus OpenFile(string datFileName, 
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, 
			string userId = " ", string systemId = " ")
		{
			// The status is kept in _btrStatus as well as returned. Save reads it to pick update
			// or insert, so opening leaves NoError and a first Save updates.
			this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			return this._btrStatus;
		}

		/// <summary>
		/// Passed in record is not affected.
		/// </summary>
		public bool Exists(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.Get(ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Passed in commonObject will be changed to the requested record data
		/// if found; otherwise passed in record is not affected.
		/// </summary>
		public bool Get(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			// Only NoError counts as found; any other status, including an I/O error, reads as
			// false.
			return (this.GetEqual(ref commonObject, keyNumber)==BtrStatus.NoError);
		}
		
		/// <summary>
		/// Passed in commonObject will be changed to the requested record data
		/// if found; otherwise passed in record is not affected.
		/// </summary>
		public BtrStatus GetEqual(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrievePetCode_GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Passed in commonObject will be changed to the first record encountered
		/// if found; otherwise passed in record is not affected.  The purpose of
		/// this method is to allow the caller to retrieve the first record in order
		/// based on the key provided.
		/// </summary>
		public BtrStatus GetFirst(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrievePetCode_GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Passed in commonObject will be changed to the requested record data
		/// if found; otherwise passed in record is not affected.
		/// </summary>
		public BtrStatus GetGreater(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrievePetCode_GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Passed in commonObject will be changed to the requested record data
		/// if found; otherwise passed in record is not affected.
		/// </summary>
		public BtrStatus GetGreaterOrEqual(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrievePetCode_GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Passed in commonObject will be changed to the last record encountered
		/// if found; otherwise passed in record is not affected.  The purpose of
		/// this method is to allow the caller to retrieve the last record in order
		/// based on the key provided.
		/// </summary>
		public BtrStatus GetLast(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrievePetCode_GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Passed in commonObject will be changed to the requested record data
		/// if found; otherwise passed in record is not affected.
		/// </summary>
		public BtrStatus GetLess(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrievePetCode_GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Passed in commonObject will be changed to the requested record data
		/// if found; otherwise passed in record is not affected.
		/// </summary>
		public BtrStatus GetLessOrEqual(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrievePetCode_GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a list of objects based upon the valued populated in the commonObject.
		/// Numeric and date values less than 1 or that are null (for dates) will be
		/// ignored as will blank string values.  If no matching record is found, the 
		/// returned list will be empty and Count = 0.
		/// 
		/// Note that the list returned is not ordered in any manner; it will be 
		/// completely dependent on the keyNumber passed in.  Also, the keyNumber passed
		/// in only determines the order of search, i.e. the order in which the data was
		/// returned leaving the calling application to determine if the data matches the
		/// required criteria, so caveat emptor!
		/// </summary>
		public List<IbrLvl7> GetList(IbrLvl7 commonObject, short keyNumber)
		{
			// A value of -1 lists the whole file. Values below -1 are rejected here. Values above
			// 2 throw only from the switch default, after a record is found, so an empty file or a
			// miss returns an empty list.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			
			List<IbrLvl7> result = new List<IbrLvl7>();
			bool validRecord = true;
		
			if (keyNumber == -1)	//iterate through the entire data file
			{
				// The whole-file listing needs no starting values, because GetFirst takes the
				// first record on key 0.
				this._btrStatus = this._datFile.GetFirst(0);
			}
			else if (commonObject==null)
			{
				throw new ArgumentNullException("commonObject");
			}
			else
			{
				// The record buffer is seeded with the caller's values so that GetGreaterOrEqual
				// starts at the first key not below them.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}
			
			// Matching records sit together in key order from the GetGreaterOrEqual start, so the
			// first mismatch ends the search. GetNext still runs once after validRecord turns
			// false, so the cursor ends one record past the last match.
			while (this._btrStatus == BtrStatus.NoError && validRecord)
			{
				// returnedRecord is used only for the comparisons. The list gets separate objects
				// from GetRecordData.
				using (IbrLvl7 returnedRecord = new IbrLvl7())
				{
					returnedRecord.tRecBuffer = this._datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							result.Add(this.GetRecordData());
						break;
					
						// A blank ArrestNumber or SequenceNumber in commonObject matches any
						// value. ORINumber is always compared. Every comparison is trimmed and
						// upper-cased, so " ab " matches "AB".
						case 0:
							if (returnedRecord.ORINumber.Trim().ToUpper()==commonObject.ORINumber.Trim().ToUpper())
							{
								if (returnedRecord.ArrestNumber.Trim().ToUpper()!=commonObject.ArrestNumber.Trim().ToUpper()
								    && !String.IsNullOrEmpty(commonObject.ArrestNumber.Trim()))
								{
									validRecord = false;
									// This break leaves only the switch. The loop stops because
									// validRecord is now false.
									break;
								}

								if (returnedRecord.SequenceNumber.Trim().ToUpper()!=commonObject.SequenceNumber.Trim().ToUpper()
								    && !String.IsNullOrEmpty(commonObject.SequenceNumber.Trim()))
								{
									validRecord = false;
									break;
								}
								
								result.Add(this.GetRecordData());
							}
							else
							{
								validRecord = false;
							}
						break;
					
						// On key 1 only ArrestDate is compared, and a blank value in commonObject
						// matches only blank dates.
						case 1:
							if (returnedRecord.ArrestDate.Trim().ToUpper()==commonObject.ArrestDate.Trim().ToUpper())
							{
								result.Add(this.GetRecordData());
							}
							else
							{
								validRecord = false;
							}
						break;
					
						// A blank ArrestDate matches any date under the same ORINumber.
						case 2:
							if (returnedRecord.ORINumber.Trim().ToUpper()==commonObject.ORINumber.Trim().ToUpper())
							{
								
								if (returnedRecord.ArrestDate.Trim().ToUpper()!=commonObject.ArrestDate.Trim().ToUpper()
								    && !String.IsNullOrEmpty(commonObject.ArrestDate.Trim())) 
								{
									validRecord = false;
									break;
								}
								result.Add(this.GetRecordData());
							}
							else
							{
								validRecord = false;
							}
						break;
					
						default:
							throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + 
						                                                keyNumber.ToString() + "]");
					}
				}
				
				// The whole-file listing walks key 0, matching the GetFirst(0) that started it.
				if (keyNumber == -1)
				{
					this._btrStatus = this._datFile.GetNext(0);

				}
				else
				{
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}

			}
			return result;
		}
	
		/// <summary>
		/// Passed in commonObject will be changed to the requested record data
		/// if found; otherwise passed in record is not affected.
		/// </summary>
		public BtrStatus GetNext(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrievePetCode_GetNext, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Passed in commonObject will be changed to the requested record data
		/// if found; otherwise passed in record is not affected.
		/// </summary>
		public BtrStatus GetPrevious(ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrievePetCode_GetPrevious, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Passed in commonObject will be changed to the bookmarked record data
		/// if found; otherwise passed in commonObject will be cleared if a bookmark
		/// was set but no record was found.  If no bookmark was previously set, then
		/// failure code is BtrStatus.BookmarkNotSet and passed in record will be unaffected.
		/// </summary>
		public BtrStatus GoToBookMark(ref IbrLvl7 commonObject)
		{
			// GetDirect returns to the saved position, using the key recorded with the bookmark,
			// so the caller's key choice plays no part.
			if (this._datFile.BookmarkIsSet)
			{
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

				if (this._btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					// A set bookmark whose record can no longer be read clears the caller's
					// object. With no bookmark set, the object is left untouched.
					commonObject.tClearRec();
				}
				return this._btrStatus;
			}

			// The status is recorded in _btrStatus too, so a following Save sees a non-NoError
			// status and inserts.
			this._btrStatus = BtrStatus.BookmarkNotSet;
			return this._btrStatus;
		}
		
		/// <summary>
		/// Execute Step on the data file; it does not take a key number parameter
		/// because the cursor position follows the order in which the records are 
		/// physically stored, Insert order, so no key order is supported by this method.
		/// If your data file contains variable length records you may experience 
		/// inconsistant behaviour with this method, so use caution.
		/// </summary>
		public BtrStatus StepFirst(ref IbrLvl7 commonObject)
		{
			// Step operations follow physical order, so the key-order Get methods cannot continue
			// from a Step position.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}
		
		/// <summary>
		/// Execute StepLast on the data file; it does not take a key number parameter
		/// because the cursor position follows the order in which the records are 
		/// physically stored, Insert order, so no key order is supported by this method.
		/// If your data file contains variable length records you may experience 
		/// inconsistant behaviour with this method, so use caution.
		/// </summary>
		public BtrStatus StepLast(ref IbrLvl7 commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		
		/// <summary>
		/// Execute StepNext on the data file; it does not take a key number parameter
		/// because the cursor position follows the order in which the records are 
		/// physically stored, Insert order, so no key order is supported by this method.
		/// If your data file contains variable length records you may experience 
		/// inconsistant behaviour with this method, so use caution.
		/// </summary>
		public BtrStatus StepNext(ref IbrLvl7 commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		
		/// <summary>
		/// Execute StepPrevious on the data file; it does not take a key number parameter
		/// because the cursor position follows the order in which the records are 
		/// physically stored, Insert order, so no key order is supported by this method.
		/// If your data file contains variable length records you may experience 
		/// inconsistant behaviour with this method, so use caution.
		/// </summary>
		public BtrStatus StepPrevious(ref IbrLvl7 commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		
		private IbrLvl7 GetRecordData()
		{
			// The object receives a copy of the current record buffer, the one the last successful
			// read left in the file.
			IbrLvl7 result = new IbrLvl7();
			result.tRecBuffer = this._datFile.Record.ValueRaw;
			return result;
		}
		
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrLvl7 commonObject, short keyNumber = 0)
		{
			// Get operations read their key values from the record buffer, so it must be loaded
			// before the call. Step operations ignore it and keyNumber.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// An operation not listed leaves _btrStatus as the previous call set it.
			switch (operation)
			{
				case BtrOpCode.BtrievePetCode_GetEqual:
					this._btrStatus = this._datFile.GetEqual(keyNumber);
					break;
					
				case BtrOpCode.BtrievePetCode_GetFirst:
					this._btrStatus = this._datFile.GetFirst(keyNumber);
					break;

				case BtrOpCode.BtrievePetCode_GetGreater:
					this._btrStatus = this._datFile.GetGreater(keyNumber);
					break;

				case BtrOpCode.BtrievePetCode_GetGreaterOrEqual:
					this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
					break;

				case BtrOpCode.BtrievePetCode_GetLast:
					this._btrStatus = this._datFile.GetLast(keyNumber);
					break;

				case BtrOpCode.BtrievePetCode_GetLess:
					this._btrStatus = this._datFile.GetLess(keyNumber);
					break;

				case BtrOpCode.BtrievePetCode_GetLessOrEqual:
					this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
					break;

				case BtrOpCode.BtrievePetCode_GetNext:
					this._btrStatus = this._datFile.GetNext(keyNumber);
					break;

				case BtrOpCode.BtrievePetCode_GetPrevious:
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
			}
			
			// On failure the caller's object is cleared rather than left as it was, for every Get
			// and Step method routed here, including Exists and Get.
			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			
			return this._btrStatus;
		}
				
		/// <summary>
		/// Delete the record that matches the data in the passed-in object.  Record must be locked first,
		/// or you can simply call Save() with SaveRecordLock = SingleWait or MultiWait to cause it to lock
		/// the record prior to saving, but this is desireable because the object data will not be changed.  This
		/// function returns whether the specified record has been deleted; if result = Btrieve status code
		/// is is 0 = B_NO_ERROR and true is returned.  A prior insert, update, or delete have been issued and 
		/// not committed, rollback is already in progress so return value is false.  In all other cases false
		/// is returned.
		/// </summary>
		public bool Delete(IbrLvl7 commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matched record, and DeleteLast acts on that
			// position. The caller's object contents are replaced by the stored record, or cleared
			// on a miss, because Exists writes through to the same instance.
			if (this.Exists(ref commonObject, keyNumber))
			{
				this._btrStatus = this.DeleteLast();
				if (this._btrStatus == BtrStatus.NoError)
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
		/// Insert a record represented by the passed-in object into the data file.  If no locking has been previously
		/// performed the data file it will be done automatically for this operation only.  Please note the commonObject 
		/// that you pass in will be changed to the most recent data values in the file, i.e. if the 
		/// object already exists in the Btrieve Data File then your object will also be changed to the data currently 
		/// in the file.
		/// </summary>
		public BtrStatus Insert(ref IbrLvl7 commonObject)
		{
			// Insert reads the whole record from the buffer. The caller's object is refreshed only
			// when the insert succeeds.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();
			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			
			return this._btrStatus;
		}
		
		/// <summary>
		/// Updates the record matching the passed-in object on the given key if it exists, otherwise
		/// inserts it.  Returns true when the update or insert succeeded.
		/// </summary>
		public bool InsertOrUpdate(IbrLvl7 commonObject, short keyNumber = 0)
		{
			// Exists passes commonObject through GetEqual, which overwrites it with the stored
			// record on a match and clears it on a miss. This copy keeps the caller's values so
			// that they are what gets saved.
			IbrLvl7 recordToSave = new IbrLvl7();
			recordToSave.tRecBuffer = commonObject.tRecBuffer;
			
			// A match also positions the file on that record, so the Update that follows acts on
			// it.
			if (this.Exists(ref commonObject, keyNumber))
			{
				return (this.Update(ref recordToSave) == BtrStatus.NoError);
			}
			
			return (this.Insert(ref recordToSave) == BtrStatus.NoError);
		}
		
		/// <summary>
		/// If a record has already been locked (SaveAndLockMulti/Single or LockMulti/SingleRecord has been called with true)
		/// coming in to this method then SaveAndLock behaviour is replaced by a call to only Update().  Consequently it is
		/// the responsibility of the caller to unlock the records when finished by a call to Do_Unlock_Multi/SingleRecord().
		/// If no record has previously been locked then SaveAndLock behaviour will work as specified.
		/// 
		/// If already-open record was locked pleaseUnlockWhenDone must be set to TRUE and Do_Save() will handle unlocking
		/// the single record internally, otherwise caller must call Do_Unlock_SingleRecord() when finished with 
		/// the record, typically upon application exit.  Error checking should be performed to handle multiple processes
		/// attempting to update or perform a read-lock on a persistent record, which is upon setting/locking a record in
		/// the data dictionary (DDF) row for a record; the default is to Wait-Lock for a specified number of times before 
		/// returning a record locked-out error, Btrieve.StatusCodes_EXTENDED.RecordInUse is return in this case.
		/// 
		/// Default behaviours are ok in a single-user mode (such as for User Equipment
		/// single data file app) but for a server-based application, multi-user, you may want to insert and do further
		/// checking on the record to ensure another process did not insert a record while this instance was determining
		/// to insert or update.  Also, you may want to implement a row-key lock manually within a transaction or 
		/// begin/end transaction for a data file, what is the purpose of the Do_Lock_SingleRecord().  Use of this
		/// function should be evaluated carefully by the developer, there could be a simpler and more efficient way
		/// of performing Insert/Update locking.
		/// 
		/// Probably the best way for a multi-user database application server to maintain integrity is to implement
		/// a single row-key, or reserved data dictionary (DDF) row to serve as a simple lock; a single shared Btrieve
		/// file could implement this behaviour.  This is provided in a much simpler case (row-level locking) such as
		/// is the case for Btrieve.  A lock table, separate than database, could be implemented for finer granularity (table/row lock)
		/// with transaction read/write.  Look to features of a RDBMS SQL server for methods of row-locking behaviour.
		/// 
		/// Please note the commonObject that you pass in will be changed to the most recent data values in the file,
		/// i.e. if the object already exists in the Btrieve Data File then your object will also be changed to the
		/// data currently in the file.
		/// </summary>
		public BtrStatus SaveAndLockMulti(IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.BtrievePetCodeEXT_WaitLockMultiRecordChkExists);
		}
		
		/// <summary>
		/// If a record has already been locked (SaveAndLockMulti/Single or LockMulti/SingleRecord has been called with true)
		/// coming in to this method then SaveAndLock behaviour is replaced by a call to only Update().  Consequently it is
		/// the responsibility of the caller to unlock the records when finished by a call to Do_Unlock_Multi/SingleRecord().
		/// If no record has previously been locked then SaveAndLock behaviour will work as specified.
		/// 
		/// If already-open record was locked pleaseUnlockWhenDone must be set to TRUE and Do_Save() will handle unlocking
		/// the single record internally, otherwise caller must call Do_Unlock_SingleRecord() when finished with 
		/// the record, typically upon application exit.  Error checking should be performed to handle multiple processes
		/// attempting to update or perform a read-lock on a persistent record, which is upon setting/locking a record in
		/// the data dictionary (DDF) row for a record; the default is to Wait-Lock for a specified number of times before 
		/// returning a record locked-out error, Btrieve.StatusCodes_EXTENDED.RecordInUse is return in this case.
		/// 
		/// Default behaviours are ok in a single-user mode (such as for User Equipment
		/// single data file app) but for a server-based application, multi-user, you may want to insert and do further
		/// checking on the record to ensure another process did not insert a record while this instance was determining
		/// to insert or update.  Also, you may want to implement a row-key lock manually within a transaction or 
		/// begin/end transaction for a data file, what is the purpose of the Do_Lock_SingleRecord().  Use of this
		/// function should be evaluated carefully by the developer, there could be a simpler and more efficient way
		/// of performing Insert/Update locking.
		/// 
		/// Probably the best way for a multi-user database application server to maintain integrity is to implement
		/// a single row-key, or reserved data dictionary (DDF) row to serve as a simple lock; a single shared Btrieve
		/// file could implement this behaviour.  This is provided in a much simpler case (row-level locking) such as
		/// is the case for Btrieve.  A lock table, separate than database, could be implemented for finer granularity (table/row lock)
		/// with transaction read/write.  Look to features of a RDBMS SQL server for methods of row-locking behaviour.
		/// 
		/// Please note the commonObject that you pass in will be changed to the most recent data values in the file,
		/// i.e. if the object already exists in the Btrieve Data File then your object will also be changed to the
		/// data currently in the file.
		/// </summary>
		public BtrStatus SaveAndLockSingle(IbrLvl7 commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.BtrievePetCodeEXT_WaitLockSingleRecordChkExists);
		}
		
		/// <summary>
		/// Update a record represented by the passed-in object into the data file.  If no locking has been previously
		/// performed the data file it will be done automatically for this operation only.  Please note the commonObject 
		/// that you pass in will be changed to the most recent data values in the file, i.e. if the 
		/// object already exists in the Btrieve Data File then your object will also be changed to the data currently 
		/// in the file.
		/// </summary>
		public BtrStatus Update(ref IbrLvl7 commonObject)
		{
			// Update acts on the record the file is currently positioned on, so a Get, Exists or
			// lock on it must come first.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.UpdateRecord(-1);
			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}
		
		private BtrStatus Save(IbrLvl7 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// A value of -1 means save without locking. Only the two wait-lock codes are otherwise
			// accepted.
			if (lockType != BtrOpCode.None
			    && lockType != BtrOpCode.BtrievePetCodeEXT_WaitLockSingleRecordChkExists
			    && lockType != BtrOpCode.BtrievePetCodeEXT_WaitLockMultiRecordChkExists)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// The choice between update and insert rests on the status left by whatever operation
			// ran last on this instance, such as an Exists or Get call. NoError means update the
			// positioned record; any other status, such as a miss or a failed open, means insert.
			if (this._btrStatus == BtrStatus.NoError)
			{
				this._btrStatus = this._datFile.UpdateRecord(-1);
			}
			else
			{
				this._btrStatus = this._datFile.InsertRecord();
				if (this._btrStatus == BtrStatus.NoError)
				{
					// Locking follows only a successful insert; the update path never locks. The
					// lock call overwrites _btrStatus, so after an insert Save returns the lock
					// status. A lock conflict surfaces as RecordLockedException.
					switch (lockType)
					{
						case BtrOpCode.BtrievePetCodeEXT_WaitLockSingleRecordChkExists:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.BtrievePetCodeEXT_WaitLockMultiRecordChkExists:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}
			
			return this._btrStatus;
		}

		/// <summary>Lock multiple records where one process waits for release if another is updating.
		/// An error results in a failure to lock if no record with the commonObject.tRecBuffer supplied exists
		/// in the file -- specified by the keyNumber.  This method can be outside Btrieve transaction.  
		/// If you are saving, consider using SaveAndLockMulti() instead of this method; or first call Exists,
		/// then use Save()/SaveAndLockMulti() instead of UpdateMulti/SingleRecord -- this is best.</summary>
		public bool LockMultiRecord(ref IbrLvl7 commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The buffer is copied back whatever the status, so commonObject may change even when
			// the lock fails.
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			
			// A record held by another process throws here instead of returning false. False is
			// left for other failures, such as no record on the key.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", 
				                                "", "", 0);
			}
			
			return (this._btrStatus == BtrStatus.NoError);
		}

		/// <summary>Lock a singlerecord where one process waits for release if another is updating.
		/// An error results in a failure to lock if no record with the commonObject.tRecBuffer supplied exists
		/// in the file -- specified by the keyNumber.  This method can be outside Btrieve transaction.
		/// If you are saving, consider using SaveAndLockSingle() instead of this method; or first call Exists,
		/// then use Save()/SaveAndLockSingle() instead of UpdateSingleRecord -- this is best.</summary>
		public bool LockSingleRecord(ref IbrLvl7 commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The buffer is copied back whatever the status, so commonObject may change even when
			// the lock fails.
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			
			// A record held by another process throws here instead of returning false. False is
			// left for other failures.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", 
				                                "", "", 0);
			}
			
			return (this._btrStatus == BtrStatus.NoError);
		}
		#endregion	
	}
}
