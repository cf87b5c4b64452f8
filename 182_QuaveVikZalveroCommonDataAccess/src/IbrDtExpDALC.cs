namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using Enumerations;
	using Objects;
	
	using DAT = QuaveVik.Zalvero.Database;
	
	#region Class 'IbrDtExpDALC'

	/// <summary>
	/// IbrDtExp Data Access Layer Class.
	/// </summary>
	public class IbrDtExpDALC : _BaseDALC
	{
		#region Constructor(s)

		/// <summary>
		/// Class constructor.
		/// </summary>
		public IbrDtExpDALC()
		{
		}	
		
		/// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="datFileName">Name of the Btrieve data file.</param>
		/// <param name="userId">Optional 10 character user ID for audit trail (default: " ").</param>
		/// <param name="enableTimestamp">Optional enable audit data (default: <c>true</c>).</param>
		/// <param name="accessMode">Optional mode to open the Btrieve data file (default: <c>BtrFileMode.Undefined</c>).</param>
		/// <param name="cacheTimeout">Optional data cache (if any) timeout in milliseconds (default: <c>-1</c>).</param>
		/// <param name="systemId">Optional 10 character system ID for audit trail (default: " ").</param>
		public IbrDtExpDALC(string  datFileName, string userId = " ", bool    enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int     cacheTimeout = -1, string systemId = " ") 
        {
            // OpenFile leaves its result in _btrStatus, and that field decides below whether the
            // instance is usable. Anything but Success throws, so a constructed instance always
            // has its file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp,  userId, systemId);
            
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // OK..
                    break;
                
                case BtrStatus.FileNotFound:
                    // Throw FileNotFoundException..
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    
                default:
                    // Throw IOException..
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
		
		#endregion
		#region Method(s) (inherited)

		/// <summary>
		/// Opens a Btrieve data (.DAT) file.
		/// </summary> 
		/// <param name="datFileName">Name of the Btrieve data file.</param>
		/// <param name="accessMode">Optional mode to open the Btrieve data file (default: <c>BtrFileMode.Undefined</c>).</param>
		/// <param name="cacheTimeout">Optional data cache (if any) timeout in milliseconds (default: <c>-1</c>).</param>
		/// <param name="enableTimestamp">Optional enable audit data (default: <c>true</c>).</param>
		/// <param name="userId">Optional 10 character user ID for audit trail (default: " ").</param>
		/// <param name="systemId">Optional 10 character system ID for audit trail (default: " ").</param>
		/// <returns>The result of the operation.</returns> 
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, because later calls such as
            // Save branch on the status of the previous operation.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp,  userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

		#endregion		
		#region Method(s) (get record methods)

		/// <summary>
		/// Returns <c>true</c> if exists or <c>false</c> if doesn't.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns><c>true</c> if exists otherwise <c>false</c>.</returns>
		public bool Exists(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			// Exists is not read-only. Through GetEqual it overwrites the caller's buffer with the
			// stored record when one is found, and clears it when none is.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes a specific BtrOpCode.Get... method and returns <c>true</c> or <c>false</c>.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">The key index number to use.</param>
		/// <returns><c>true</c> or <c>false</c>.</returns>
		public bool Get(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}	

		/// <summary>
		/// Retrieves an IbrDtExp record by its key using the equal search operator.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GetEqual(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			// The search key values are taken from the caller's buffer. Fill in the fields of the
			// chosen key before calling.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first IbrDtExp record by its key.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GetFirst(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves an IbrDtExp record by its key using the greater than search operator.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GetGreater(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves an IbrDtExp record by its key using the greater than or equal search operator.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
			
		/// <summary>
		/// Retrieves the last IbrDtExp record by its key.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GetLast(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves an IbrDtExp record by its key using the less than search operator.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GetLess(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves an IbrDtExp record by its key using the less than or equal search operator.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GetLessOrEqual(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a List of IbrDtExp objects given an IbrDtExp and key number.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp used to find when keyNumber is 0 or greater, otherwise not needed.</param>
		/// <param name="keyNumber">The key number to use.  Specify -1 for all objects with no key number specified, 0 or greater otherwise.</param>
		/// <returns>The list of <see cref="IbrDtExp" /> objects.</returns>
		public List<IbrDtExp> GetList(IbrDtExp commonObject, short keyNumber)
		{
			// Only -1 and 0 or above are accepted. -1 means the whole file in key 0 order, with no
			// filter and with commonObject unused, so it may be null.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			
			// Create return object..
			List<IbrDtExp> objectList = new List<IbrDtExp>();

			// Create an include flag..
			bool includeRecord = true;

			// Get the first valid recort..
			if (keyNumber == -1)
			{		
				// No search buffer is needed here. The scan starts at the first record of key 0.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                
                // First use getGTOE to position memory cursor in Btrieve..
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// GetGreaterOrEqual only positions the cursor at the first key at or past the
				// search values. The landing record may not match, so each record is checked field
				// by field below.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Process the records..
			while (_btrStatus == BtrStatus.Success) 
			{
				// Create instance for processing..				
				using (IbrDtExp rec = new IbrDtExp())
				{
					// Get record buffer..
					rec.tRecBuffer = _datFile.Record.ValueRaw;
					
					// Include based on key number..
					switch (keyNumber)
					{
						case -1:
							objectList.Add(GetRecordData());
							break;
							
						case 0:
							// The comparison trims and upper-cases both sides, so " ab" and "AB"
							// count as equal.
							if (rec.ExportID.Trim().ToUpper() == commonObject.ExportID.Trim().ToUpper())
							{
							objectList.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 1:
							// OriNumber must always match. CaseNumber, ExportDate, ExportTime and
							// ExportType act as wildcards when they are blank in commonObject.
							if (rec.OriNumber.Trim().ToUpper() == commonObject.OriNumber.Trim().ToUpper())
							{
								if ((rec.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper())  
									&& (!String.IsNullOrEmpty(commonObject.CaseNumber.Trim())))
								{
									includeRecord = false;
									// This break leaves only the switch. includeRecord stays
									// false, so the loop ends after the next read.
									break;
								}
								
								if ((rec.ExportDate.Trim().ToUpper() != commonObject.ExportDate.Trim().ToUpper()) 
									&& (!String.IsNullOrEmpty(commonObject.ExportDate.Trim())))
								{
									includeRecord = false;
									break;
								}
								
								if ((rec.ExportTime.Trim().ToUpper() != commonObject.ExportTime.Trim().ToUpper()) 
									&& (!String.IsNullOrEmpty(commonObject.ExportTime.Trim())))
								{
									includeRecord = false;
									break;
								}
								
								if ((rec.ExportType.Trim().ToUpper() != commonObject.ExportType.Trim().ToUpper()) 
									&& (!String.IsNullOrEmpty(commonObject.ExportType.Trim())))
								{
									includeRecord = false;
									break;
								}
								
							objectList.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 2:
							if (rec.TransactionID.Trim().ToUpper() == commonObject.TransactionID.Trim().ToUpper())
							{
							objectList.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						default:
							// An unsupported key number only reaches this throw if positioning
							// returned Success. Otherwise the method returns an empty list.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
			
				// Get next valid record..
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			
				// End of file or any read error ends the list without an exception. The status
				// stays in _btrStatus.
				if (_btrStatus != BtrStatus.Success)
				{
					break;
				}

				// The scan stops at the first record that fails the filter, so only a run of
				// matches starting at the positioned record is returned. Example: with key 1,
				// OriNumber "A" and ExportType "X", records in key order typed X, Y, X give a list
				// of one.
				if (includeRecord)
				{
					continue;
				}

				break;
			}

			// return..			
			return objectList;
		}

		/// <summary>
		/// Retrieves the next IbrDtExp record by its key.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GetNext(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			// The cursor comes from the last positioning call on this file, so a Get or Step must
			// come first.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the previous IbrDtExp record by its key.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key index number to use when performing the operation (default: <c>0</c>).</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GetPrevious(ref IbrDtExp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Repositions record position to the bookmark record.
		/// </summary>
		/// <param name="commonObject">Fills in the common object if set.</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus GoToBookMark(ref IbrDtExp commonObject)
		{
			// Get record..
			if (_datFile.BookmarkIsSet)
			{
				// getDirect uses Bookmark..
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);					
				// On failure the caller's object is cleared rather than left holding stale data.
				if (_btrStatus == BtrStatus.Success)
				{
					// Populate common object..
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// Clear common object..
					commonObject.tClearRec();
				}

				// return..
				return _btrStatus;
			}
			else
			{
				// (Invalid file position.) - we don't expect to hit this at all..
				_btrStatus = BtrStatus.InvalidPosition;
				// An unset bookmark returns InvalidPosition without touching commonObject.
				return _btrStatus;
			}
		}

		/// <summary>
		/// Moves pointer to first record according to primary index and retrieves the record.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus StepFirst(ref IbrDtExp commonObject)
		{
			// The step operations called below take no key, so the 0 passed here is unused.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		/// Moves pointer to last record according to primary index and retrieves the record.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus StepLast(ref IbrDtExp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// Moves pointer to next record according to last GetStep Btrieve operation.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus StepNext(ref IbrDtExp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		/// Moves pointer to previous record according to last GetStep Btrieve operation.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus StepPrevious(ref IbrDtExp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Copies whatever record the file currently holds, so call it only right after a
		/// successful read.
		/// </summary>
		private IbrDtExp GetRecordData()
		{
			// Container to hold data when including in a List object..
			IbrDtExp objData = new IbrDtExp();
			objData.tRecBuffer = _datFile.Record.ValueRaw;
			return objData;
		}
		
		/// <summary>
		/// Executes a "Get" type operation and returns a BtrStatus.
		/// </summary>
		/// <param name="operation">The Btrieve get operation to execute.</param>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">The key index number to use.</param>
		/// <returns>The result BtrStatus.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrDtExp commonObject, short keyNumber = 0)
		{
			// pass the record..
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// switch..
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

			// Populate or clear common object..
			if (_btrStatus == BtrStatus.Success)
			{
				// On success the caller gets the stored record. On any other status the buffer is
				// cleared, so the search values are lost after a miss.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			// return..
			return _btrStatus;
		}
		
		#endregion
		#region Method(s) (set record methods)

		/// <summary>
		/// Executes a BtrOpCode.Delete method and returns <c>true</c> or <c>false</c>.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">The key index number to use.</param>
		/// <returns><c>true</c> or <c>false</c>.</returns>
		public bool Delete(IbrDtExp commonObject, short keyNumber = 0)
		{
            // Find record byKey for it's position only..
			if (Exists(ref commonObject, keyNumber))
			{
				// DeleteLast removes the record the cursor sits on, and the Exists call just above
				// placed it there. Keep these two calls together.
				_btrStatus =  DeleteLast();
				// False covers both "not found" and "delete failed". Check _btrStatus to tell them
				// apart.
				if (_btrStatus == BtrStatus.Success)
				{
					// return..
					return true;
				}
				else
				{
					// return..
					return false;
				}		
			}
		
            // return..
            return false;
		}	
		
		/// <summary>
		/// Inserts an IbrDtExp record.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus Insert(ref IbrDtExp commonObject)
		{           
			// Insert..
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The caller's buffer is replaced only on success, so after a failed insert the object
			// still holds what was passed in.
			_btrStatus = _datFile.InsertRecord();
			
			if (_btrStatus == BtrStatus.Success)
			{
				// Return new values (from audit data..)..
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			// return..
			return _btrStatus;
		}
		
		/// <summary>
		/// Executes a BtrieveUpdateOrInsert.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">The key index number to use.</param>
		/// <returns><c>true</c> or <c>false</c>.</returns>
		public bool InsertOrUpdate(IbrDtExp commonObject, short keyNumber = 0)
		{
			// objData takes the caller's values before Exists runs, because Exists replaces or
			// clears commonObject's buffer.
			IbrDtExp objData = new IbrDtExp();
			objData.tRecBuffer = commonObject.tRecBuffer;
			
            // If matches key number field..
			if (Exists(ref commonObject, keyNumber))			
			{
				// Update..
				if (Update(ref objData) == BtrStatus.Success)
				{
					// Update writes to the record that Exists positioned on, so the two calls must
					// stay in this order.
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				// Insert..
				if (Insert(ref objData) == BtrStatus.Success)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Executes a BtrOpCode.SaveAndLockMulti method and returns a BtrStatus.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key number to use for locking purposes.</param>
		/// <returns>The result BtrStatus.</returns>
		public BtrStatus SaveAndLockMulti(IbrDtExp commonObject, short keyNumber = 0)
		{
			// The public wrappers always pass a lock type, so Save never runs without one from
			// outside.
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
		}

		/// <summary>
		/// Executes a BtrOpCode.SaveAndLockSingle method and returns a BtrStatus.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">Optional key number to use for locking purposes.</param>
		/// <returns>The result BtrStatus.</returns>
		public BtrStatus SaveAndLockSingle(IbrDtExp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
		}

		/// <summary>
		/// Updates an IbrDtExp record.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <returns>The result of the operation.</returns>
		public BtrStatus Update(ref IbrDtExp commonObject)
		{
			// Update..
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The update goes to the current cursor record, so a successful Get, Exists or lock
			// must come before it on this instance.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Success)
			{
				// Return new values (from audit data..)..
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			// return..
			return _btrStatus;
		}
		
		/// <summary>
		/// Saves/Updates/Inserts the specified object maintaining any specified locking requirements.
		/// </summary>
		/// <param name="commonObject">The IbrDtExp instance.</param>
		/// <param name="keyNumber">The Btrieve Key Number to use when locking.</param>
		/// <param name="lockType">The lock to intiate BtrOpCode.SaveAndLockMulti or BtrOpCode.SaveAndLockSingle.</param>
		/// <returns>The result of the save/update/insert operation.</returns>
		private BtrStatus Save(IbrDtExp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			// Undefined is allowed and means save without locking.
			if ((lockType != BtrOpCode.Undefined) 
				&& (lockType != BtrOpCode.SaveAndLockSingle) 
				&& (lockType != BtrOpCode.SaveAndLockMulti))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			
			// setup..
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// marked as existing..
			if (_btrStatus == BtrStatus.Success)
			{
				// Update or insert is chosen from the status left by the previous call on this
				// instance, not from a lookup made here. Run a Get or Exists for the same record
				// just before saving.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{	
				// Insert..
				_btrStatus = _datFile.InsertRecord();
				// Only a freshly inserted record is locked. The update path takes no lock.
				if (_btrStatus == BtrStatus.Success)
				{
					// Lock?..
					switch (lockType)
					{
						case BtrOpCode.SaveAndLockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.SaveAndLockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

            // The status returned is from the insert or update. A failed lock after an insert
            // either throws or is only visible through the lock methods.
            return _btrStatus;
		}

		/// <summary>
		/// Locks an existing record marked as BtrMode.Multi.
		/// </summary>
		public bool LockMultiRecord(ref IbrDtExp commonObject, short keyNumber)
		{
			// Assign the common object to the record structure..
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The buffer is written back whatever the status, so the caller's object reflects the
			// file after the lock attempt.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if(RecordWasLocked)
			{
				// A record held elsewhere is reported by this exception, not by a false return
				// value.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}

		/// <summary>
		/// Locks an existing record marked as BtrMode.Single.
		/// </summary>
		public bool LockSingleRecord(ref IbrDtExp commonObject, short keyNumber)
		{
			// Assign the common object to the record structure..
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The buffer is written back whatever the status, so the caller's object reflects the
			// file after the lock attempt.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if(RecordWasLocked)
			{
				// A record held elsewhere is reported by this exception, not by a false return
				// value.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}

		#endregion
	}
	
	#endregion
}	
