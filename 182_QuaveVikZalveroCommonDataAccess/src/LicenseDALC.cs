using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class LicenseDALC : _BaseDALC
	{
		#region constructors

		public LicenseDALC()
		{
		}

		public LicenseDALC(
			string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			string systemId = " ")
		{
			// Open the file and store the status for access by the client
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// The status is checked here because a constructor cannot return it. A missing file
			// gets its own exception type, and every other failure becomes an IOException that
			// carries the status.
			if (_btrStatus != BtrStatus.Success)
			{
				switch (_btrStatus)
				{
					case BtrStatus.FileNotFound:
						throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
						default:
						throw new System.IO.IOException("Unable to open file \'" + datFileName + "\'.  LastStatus = \'" + _btrStatus.ToString() + "\'");
				}
			}
		}
		#endregion

		#region Database Operations

		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(
			string datFileName, 
			QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ",
			string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName,
										accessMode,
										cacheTimeout,
										enableTimestamp,
										userId,
										systemId,
										34,
										42,
										46,
										-1,
										53,
										61,
										65,
										-1);
			return _btrStatus;
		}

		/// <summary>
		/// Executes a physical Btrieve GetEqual using the primary key 
		/// (License_Num - from the "License" meta key) and determines whether a License object exists.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		public bool Exists(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			// This has the same effect as Get: on success the file is positioned and commonObject
			// is filled, and on a miss commonObject is cleared.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Attempts to retrieve a physical equal using the vsam key (License_Num
		/// - from the "License" meta key) from Btrieve and returns
		/// false if a <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> of
		/// BtrStatus.Success was not returned.  True will be returned
		/// if the operation was successful.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		/// <returns>
		/// Returns true or false
		/// </returns>
		public bool Get(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		/// <summary>
		/// Executes a physical Btrieve GetEqual operation using the primary key (License_Num
		/// - from the "License" meta key).  When using search, the caller
		/// should use the output commonObject parameter to reference the current
		/// object.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetEqual(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.EqualKey, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes a physical Btrieve GetFirst operation using the primary key (License_Num
		/// - from the "License" meta key).  When using search, the caller
		/// should use the output commonObject parameter to reference the current
		/// object.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.First, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes a physical Btrieve GetGreater operation using the primary key (License_Num
		/// - from the "License" meta key).  When using search, the caller
		/// should use the output commonObject parameter to reference the current
		/// object.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreater(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GreaterThan, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes a physical Btrieve GetGreaterOrEqual using the primary key (License_Num
		/// - from the "License" meta key).  When using search, the caller
		/// should use the output commonObject parameter to reference the current
		/// object.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GreaterThanOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes a physical Btrieve GetLast operation using the primary key (License_Num
		/// - from the "License" meta key).  When using search, the caller
		/// should use the output commonObject parameter to reference the current
		/// object.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLast(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Last, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes a physical Btrieve GetLess operation using the primary key (License_Num
		/// - from the "License" meta key).  When using search, the caller
		/// should use the output commonObject parameter to reference the current
		/// object.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLess(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LessThan, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes a physical Btrieve GetLessOrEqual operation using the primary key (License_Num
		/// - from the "License" meta key).  When using search, the caller
		/// should use the output commonObject parameter to reference the current
		/// object.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LessThanOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes a baseDatFile.GetGreaterOrEqual followed by GetNext calls to compile a
		/// List of License objects whose key values match the commonObject, stopping at the
		/// first record that does not match.  If the keyNumber parameter is set to -1, it will call GetFirst/GetNext
		/// to return all records from the 0 key.
		/// 
		/// File/record associations:
		/// License.DAT
		/// </summary>
		public List<License> GetList(License commonObject, short keyNumber)
		{
			// -1 means walk every record by key 0. Anything lower is rejected before the file is
			// touched.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			// Records come back in key order, so every match for the search value lies in one
			// unbroken run. The loop stops at the first record outside that run.
			List<License> results = new List<License>();
			bool isValid = true;
			
			// With -1, commonObject is never read, so it may be null and every record is returned
			// in key 0 order.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// For a real key, the search value is taken from commonObject's record buffer.
				if ((commonObject as License) == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// Load in the initial values and capture the first record in the list.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// This positions on the first record whose key is equal to or after the search
				// value. If no such record exists, the loop is skipped and an empty list comes
				// back.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == BtrStatus.Success && isValid)
			{
				using (var curObject = new License())
				{
					curObject.tRecBuffer = _datFile.Record.ValueRaw;

					// All comparisons ignore surrounding spaces and letter case, so "ab " matches
					// "AB".
					switch (keyNumber)
					{
						case -1:
							results.Add(GetRecordData());
							break;
						
						case 0:
							if (curObject.LicenseNum.Trim().ToUpper() == commonObject.LicenseNum.Trim().ToUpper())
							{
								results.Add(GetRecordData());
							}
							else
							{
								isValid = false;
							}
							break;
						
						case 1:
							if (curObject.LicenseType.Trim().ToUpper() == commonObject.LicenseType.Trim().ToUpper())
							{
								results.Add(GetRecordData());
							}
							else
							{
								isValid = false;
							}
							break;
						
						case 2:
							if (curObject.SystemCode.Trim().ToUpper() == commonObject.SystemCode.Trim().ToUpper()) 
							{
								// A blank SerialNum acts as a wildcard. For example, SystemCode
								// "X1" with SerialNum "" returns every record with system code X1,
								// but SerialNum "7" stops at the first X1 record whose serial
								// differs.
								if ((curObject.SerialNum.Trim().ToUpper() != commonObject.SerialNum.Trim().ToUpper()) &&	!string.IsNullOrEmpty(commonObject.SerialNum.Trim())) 
								{
									isValid = false;
								}
								else 
								{
									results.Add(GetRecordData());
								}
							}
							else
							{
								isValid = false;
							}
							break;
						
						case 3:
							if (curObject.DatePurchased.Trim().ToUpper() == commonObject.DatePurchased.Trim().ToUpper())
							{
								results.Add(GetRecordData());
							}
							else
							{
								isValid = false;
							}
							break;
						
						case 4:
							if (curObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()) 
							{
								// A blank ModifiedTime matches every time on the given
								// ModifiedDate.
								if ((curObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) &&	!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())) 
								{
									isValid = false;
								}
								else 
								{
									results.Add(GetRecordData());
								}
							}
							else
							{
								isValid = false;
							}
							break;
						
						case 5:
							if (curObject.LicenseType.Trim().ToUpper() == commonObject.LicenseType.Trim().ToUpper()) 
							{
								// A blank SystemCode or SerialNum matches any value. A given value
								// must match exactly after trimming and upper-casing.
								if ((curObject.SystemCode.Trim().ToUpper() != commonObject.SystemCode.Trim().ToUpper()) &&	!string.IsNullOrEmpty(commonObject.SystemCode.Trim())) 
								{
									isValid = false;
								}
								else if ((curObject.SerialNum.Trim().ToUpper() != commonObject.SerialNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SerialNum.Trim()))
								{
									isValid = false;
								}
								else 
								{
									results.Add(GetRecordData());
								}
							}
							else
							{
								isValid = false;
							}
							break;
						
						default:
							// Key numbers above 5 throw only once a record has been read. If the
							// first read fails, the result is an empty list and no exception is
							// thrown.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				
				// Get the next object in the list 
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return results;
		}

		/// <summary>
		/// This continues from the current position on keyNumber, so a Get on the same key must
		/// have positioned the file first.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetNext(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Next, ref commonObject, keyNumber);
		}

		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetPrevious(ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Previous, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves a record stored in a DALC's BaseDATFile object, based on a physically stored bookmark address.
		/// This method should be called after using a baseFile operation such as GetFirst, GetLast, or GetEqual.
		/// Example usages:  Used to refetch a record from the data file for editing.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GoToBookMark(ref License commonObject)
		{
			// Without a bookmark, the file is not touched and commonObject is left as it was.
			if (_datFile.BookmarkIsSet)
			{
				// The record is fetched again by its stored position and key, so it reflects
				// changes made by other users since it was first read.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
			else
			{
				_btrStatus = BtrStatus.BookmarkNotSet;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Step operations follow physical record order and use no key, so the order does not match
		/// any key.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepFirst(ref License commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepFirst, ref commonObject);
		}
		
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepLast(ref License commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepLast, ref commonObject);
		}

		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepNext(ref License commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepNext, ref commonObject);
		}

		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepPrevious(ref License commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion
	
		#region Private Methods
		
		/// <summary>
		/// This builds a License from the record buffer as it stands, so it must be called before
		/// the next file operation replaces the buffer.
		/// </summary>
		private License GetRecordData()
		{
			License result = new License();
			result.tRecBuffer = _datFile.Record.ValueRaw;
			return result;
		}

		/// <summary>
		/// This method will perform a basic ExecuteBtrieveTransaction for the commonObject's record buffer 
		/// and return the value in the commonObject parameter.  If a record is not successfully returned, 
		/// the commonObject's record is emptied.
		/// </summary>
        private QuaveVik.Zalvero.Common.Enumerations.BtrStatus ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode operation, ref License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
        {
			// Equal, Greater and Less searches take their key value from the caller's record, so
			// it is loaded before any get.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// An operation with no case here leaves _btrStatus as the previous call set it, and
			// that status decides the copy or clear below.
			switch (operation)
			{
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.EqualKey:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.First:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GreaterThan:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GreaterThanOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Last:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LessThan:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LessThanOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Next:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.Previous:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepFirst:
					_btrStatus = _datFile.StepFirst();
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepLast:
					_btrStatus = _datFile.StepLast();
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepNext:
					_btrStatus = _datFile.StepNext();
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepPrevious:
					_btrStatus = _datFile.StepPrevious();
					break;
			}
			// On any failure commonObject is cleared, so the caller's search values are lost and
			// must be set again before retrying.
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

		#region Update Methods
		public bool Delete(License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			// The lookup positions the file on the matching record. DeleteLast relies on that
			// lookup being the last file operation before it.
			if (this.Exists(ref commonObject, keyNumber))
			{
				// Delete the record and return the result of the delete.
				_btrStatus = this.DeleteLast();
				if(_btrStatus == BtrStatus.Success)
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
		
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Insert(ref License commonObject)
		{
			// On success the buffer is copied back, so the caller sees the record as the file
			// layer left it after the insert.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success) 
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		
		public bool InsertOrUpdate(License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			// Exists takes commonObject by ref and overwrites it with the stored record, or clears
			// it on a miss. The copy keeps the caller's values so that they are what gets written.
			License tempObject = new License();
			tempObject.tRecBuffer = commonObject.tRecBuffer;
			if (this.Exists(ref commonObject, keyNumber))
			{
				// The commonObject already exists, so do an update.
				return (this.Update(ref tempObject) == BtrStatus.Success);
			}
			else
			{
				// Does not exist in Btrieve, so do an insert.
				return (this.Insert(ref tempObject) == BtrStatus.Success);
			}
		}

		/// <summary>
		/// Attempts to lock a multi-lock record indicated by the BtrOpCode.MultiLockBias constant.
		/// If the record does not exist, it will attempt to save/insert the commonObject (if Exists() == false)
		/// </summary>
		public BtrStatus SaveAndLockMulti(License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLockBias);
		}

		/// <summary>
		/// Attempts to lock a single record indicated by the BtrOpCode.SingleLockBias constant.
		/// If the record does not exist, it will attempt to save/insert the commonObject (if Exists() == false)
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockSingle(License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleLockBias);
		}
		
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Update(ref License commonObject)
		{
			// This writes to the record the file is currently positioned on, so a Get or lock on
			// that record must come first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success) 
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// The choice between update and insert follows _btrStatus as left by the last call made on
		/// this instance, so a successful Get or Exists must run just before this to get an update.
		/// Any other status, including an error, leads to an insert. lockType All saves without
		/// locking.
		/// </summary>
		private BtrStatus Save(License commonObject, short keyNumber = (short)QuaveVik.Zalvero.Common.Enumerations.BtrLicense.DefKeyLicNum, BtrOpCode lockType = BtrOpCode.All)
		{
			if(((lockType != BtrOpCode.All) && (lockType != BtrOpCode.SingleLockBias) && (lockType != BtrOpCode.MultiLockBias)))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The update path writes over the record the file is currently positioned on. It is
			// never followed by a lock, whatever lockType is.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// Does not exist in Btrieve, so do an insert.
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// A lock is taken only after a successful insert. The lock calls can throw
					// RecordLockedException, but their result does not change the status returned
					// here.
					switch (lockType)
					{
						case BtrOpCode.SingleLockBias :
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultiLockBias :
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// This method sends a Btrieve Lock(Multi) Record command to the data file.  
		/// This locks records being used in a multi-user environment.
		/// NOTE:
		/// keyNumber is populated when accessing a file using Get() methods, allowing the locked 
		/// record to be refreshed using the GoToBookMark() method.
		/// </summary>
		public bool LockMultiRecord(ref License commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject holds whatever the
			// lock call left in the record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file held by another user raises RecordLockedException rather than
			// returning false. A false return covers other failures.
			if (RecordWasLocked) // Actual physical lock test, not rely on stat only
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return ( _btrStatus == BtrStatus.Success );
		}

		/// <summary>
		/// This method sends a Btrieve LockSingle Record command to the data file.  
		/// This locks non-multi-user records (where the only record that is locked is the one you are accessing) 
		/// for editing.
		/// NOTE:
		/// keyNumber is populated when accessing a file using Get() methods, allowing the locked 
		/// record to be refreshed using the GoToBookMark() method.
		/// </summary>
		public bool LockSingleRecord(ref License commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file held by another user raises RecordLockedException rather than
			// returning false.
			if (RecordWasLocked) // Actual physical lock test, not rely on stat only
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return ( _btrStatus == BtrStatus.Success );
		}
		#endregion
	}
}
