using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System.Diagnostics.CodeAnalysis;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// JRNLPRSNDALC class contains code for the basic common operations and
	/// seek operations including:
	///		Exists, Get set of functions,
	///		Insert, Update, Delete,
	///		Lock, GetList.
	/// </summary>
	public class JRNLPRSNDALC : _BaseDALC
	{
		
		#region Constructors
		/// <summary>
		/// Default Constructor.
		/// PRECONDITION:
		///		The user must call the OpenFile method before performing 
		///		any DAL function.
		/// </summary>
		public JRNLPRSNDALC()
			:
			base()
		{
			return;
		}
		
		/// <summary>
		/// Shortcut Constructor - opens specified file on creation.
		/// </summary>
		/// <param name="datFileName"></param>		
		/// <param name="userId"></param>
		/// <param name="enableTimestamp"></param>		
		/// <param name="accessMode"></param>
		/// <param name="cacheTimeout"></param>
		/// <param name="systemId"></param>		
		public JRNLPRSNDALC(string datFileName
							, string userId = " "
							, bool enableTimestamp = true
							, BtrFileMode accessMode = BtrFileMode.Normal
							, int cacheTimeout = -1
							, string systemId = " "
						)
			:
			base()
		{
			// Opens DAT file for general operations - ie seek, update, etc.	
			OpenFile(datFileName
						, accessMode
						, cacheTimeout
						, enableTimestamp
						, userId
						, systemId
					);
			// A constructed instance is always open. Any failed open throws, and a missing file is
			// reported apart from other errors.
			if (_btrStatus != BtrStatus.Ok)
			{
				switch (_btrStatus)
				{
					case BtrStatus.FileNotFound :
						throw new FileNotFoundException("Could not find DAT file."
	                                                    , datFileName
	                                    );
					default :
						throw new IOException("Unable to open file '"
	                                              + datFileName
	                                              + "'.  LastStatus = '"
	                                              + _btrStatus.ToString()
	                                              + "'"
	                        );
				}
			}
		}

		#endregion Constructors
		
		
		/// <summary>
		/// Opens the Btrieve file.  DAT file only.
		/// </summary>
		/// <param name="datFileName"></param>		
		/// <param name="userId"></param>
		/// <param name="enableTimestamp"></param>		
		/// <param name="accessMode"></param>
		/// <param name="cacheTimeout"></param>
		/// <param name="systemId"></param>		
		public BtrStatus OpenFile(	
									string datFileName
									, BtrFileMode accessMode = BtrFileMode.Normal
									, int cacheTimeout = -1
									, bool enableTimestamp = true
									, string userId = " "
									, string systemId = " "
								)
		{
			_btrStatus = this.OpenFile(datFileName
										 , accessMode
										, cacheTimeout
										, enableTimestamp
										, userId
										, systemId
										, 50
										, 58
										, 62
										, -1
										, 69
										, 77
										, 81
										, -1
										);
			return _btrStatus;
		}

        public bool Exists(ref JRNLPRSN commonObject, short keyNumber = 0)
        {
            // This is a full GetEqual seek, so on success the file is positioned on the record and
            // commonObject holds its stored values. On failure commonObject is cleared.
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref JRNLPRSN commonObject, short keyNumber = 0)
        {
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }
		
		/// <summary>
		/// Gets the row that matches the specified key value.
		/// </summary>
		/// <param name="commonObject">commonObject to qualify the key on.</param>
		/// <param name="keyNumber">index key number.  Defaults to the first key.</param>
		public BtrStatus GetEqual(ref JRNLPRSN commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
				
        /// <summary>
		/// Gets the first row matching the specified key.
		/// </summary>
		/// <param name="commonObject">commonObject to qualify the key on.</param>
		/// <param name="keyNumber">index key number.  Defaults to the first key.</param>
		public BtrStatus GetFirst(ref JRNLPRSN commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Gets the first row greater than the specified key.
		/// </summary>
		/// <param name="commonObject">commonObject to qualify the key on.</param>
		/// <param name="keyNumber">index key number.  Defaults to the first key.</param>
		public BtrStatus GetGreater(ref JRNLPRSN commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Gets the first row greater than or equal to the specified key.
		/// </summary>
		/// <param name="commonObject">commonObject to qualify the key on.</param>
		/// <param name="keyNumber">index key number.  Defaults to the first key.</param>
		public BtrStatus GetGreaterOrEqual(ref JRNLPRSN commonObject, short keyNumber = 0)
		{						
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Gets the last row matching the specified key.
		/// </summary>
		/// <param name="commonObject">commonObject to qualify the key on.</param>
		/// <param name="keyNumber">index key number.  Defaults to the first key.</param>
		public BtrStatus GetLast(ref JRNLPRSN commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first row less than the specified key.
		/// </summary>
		/// <param name="commonObject">commonObject to qualify the key on.</param>
		/// <param name="keyNumber">index key number.  Defaults to the first key.</param>
		public BtrStatus GetLess(ref JRNLPRSN commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Gets the first row less than or equal to the specified key.
		/// </summary>
		/// <param name="commonObject">commonObject to qualify the key on.</param>
		/// <param name="keyNumber">index key number.  Defaults to the first key.</param>
		public BtrStatus GetLessOrEqual(ref JRNLPRSN commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a list of rows from the current position. Uses the specified key number and values as a filter.
		/// </summary>
		/// <param name="commonObject">Sets the values to qualify in the key. Must not be null.</param>
		/// <param name="keyNumber">Index key number. Must be an index key only. -1 to use first key.</param>
		/// <returns>A list of records. Empty if no records were found.</returns>
		public List<JRNLPRSN> GetList(JRNLPRSN commonObject, short keyNumber)
		{
			// -1 is the only negative key accepted. It means the whole file is read.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			
			List<JRNLPRSN> commonObjects = new List<JRNLPRSN>();
			bool useGetNext = true;
			
			// With -1 the whole file is read in key 0 order and commonObject is not used, so it
			// may be null.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// The filter object is required only when a key is given.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// GetGreaterOrEqual seeks on the key values placed in the record buffer.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			
			// The loop ends on the first status other than Ok, such as the end of the file, or
			// when the filter stops matching.
			while (_btrStatus == BtrStatus.Ok && (useGetNext))
			{
				// shallow copy the rec buffer
				using (JRNLPRSN tempJRNLPRSN = new JRNLPRSN())
				{
					tempJRNLPRSN.tRecBuffer = _datFile.Record.ValueRaw;
				
					if (keyNumber == -1)
					{
						commonObjects.Add(GetRecordData());
					}
					else if (keyNumber == 0)
					{
						// The walk starts at the first record not below the filter on key 0 and
						// ends at the first record whose JournalID differs. The comparison ignores
						// surrounding spaces and case.
						if (tempJRNLPRSN.JournalID.Trim().ToUpper() == commonObject.JournalID.Trim().ToUpper())
						{
							// A blank PersonnelID in the filter matches every personnel of the
							// journal. Otherwise the walk ends at the first record of that journal
							// with another PersonnelID.
							if ((tempJRNLPRSN.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper())
							    &&
							    (!string.IsNullOrEmpty(commonObject.PersonnelID.Trim())))
							
							{
								useGetNext = false;
						    }
							else
							{
							    commonObjects.Add(GetRecordData());
							}
						}
						else
						{
						    useGetNext = false;		// Out of range condition
						}
					}
					else
					{
						// Keys above 0 are rejected only once a record has been read, so such a
						// key returns an empty list without an exception when the first seek finds
						// nothing.
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key["
						                            + keyNumber.ToString()
						                            + "]");
					}
				}
				
				if (keyNumber == -1)
				{
					// The next call must use the same key that positioned the cursor, which is key
					// 0 for the whole-file read.
					_btrStatus = _datFile.GetNext(0);	// We have to specify the first index
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}		// wend

			return commonObjects;
		}

		/// <summary>
		/// Gets the next row after the specified key value.
		/// </summary>
		/// <param name="commonObject">JRNLPRSN object to qualify the key on. Must not be null.</param>
		/// <param name="keyNumber">Index key number.  Defaults to the first key.</param>
		/// <returns>The Btrieve operation status.</returns>
		public BtrStatus GetNext(ref JRNLPRSN commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
			
		/// <summary>
		/// Gets the previous row matching the specified key.
		/// </summary>
		/// <param name="commonObject">commonObject to qualify the key on.</param>
		/// <param name="keyNumber">index key number.  Defaults to the first key.</param>
		public BtrStatus GetPrevious(ref JRNLPRSN commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Gets the row at the current bookmark.
		/// </summary>
		/// <param name="commonObject">commonObject to get the bookmark on.  Must not be null.</param>
		public BtrStatus GoToBookMark(ref JRNLPRSN commonObject)
		{
			// The bookmark is reread with the key it was taken on, so later GetNext or GetPrevious
			// calls go on in that key's order.
			if (_datFile.BookmarkIsSet)
			{
				// We just move the to bookmark
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
					
				// Get the recordBuffer and put it into the common object
				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			// Without a bookmark the file is not touched and commonObject keeps its values.
			_btrStatus = BtrStatus.InvalidRecordAddress;
			return _btrStatus;
		}
		/// <summary>
		/// Moves the cursor to the first record in the file.
		/// </summary>
		/// <param name="commonObject">Returns the record information</param>	
		public BtrStatus StepFirst(ref JRNLPRSN commonObject)
		{			
			// Step operations follow physical order and ignore keys, so the 0 passed here has no
			// effect.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		
		/// <summary>
		/// Moves the cursor to the last record in the file.
		/// </summary>
		/// <param name="commonObject">Returns the record information</param>	
		public BtrStatus StepLast(ref JRNLPRSN commonObject)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// Steps to the next row in the file.
		/// </summary>
		/// <param name="commonObject">JRNLPRSN object to return with the record's data. Must not be null.</param>
		/// <returns>The Btrieve operation status.</returns>
		public BtrStatus StepNext(ref JRNLPRSN commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		
		/// <summary>
		/// Steps to the previous row in the file.
		/// </summary>
		/// <param name="commonObject">Returns the record information</param>
		public BtrStatus StepPrevious(ref JRNLPRSN commonObject)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Retrieves the new record data. Should be invoked after all seeking operations.
		/// </summary>
		/// <returns></returns>
		private JRNLPRSN GetRecordData()
		{
      		JRNLPRSN tempJRNLPRSN = new JRNLPRSN();
			tempJRNLPRSN.tRecBuffer = _datFile.Record.ValueRaw;
			return tempJRNLPRSN;
		}

		/// <summary>
		/// Executes the specified operation and returns the requested record.
		/// </summary>
		/// <param name="operation">The operation to perform</param>
		/// <param name="commonObject">The common object dto to use for finding the appropriate record.
		/// The record data is also returned using this common object.</param>
		/// <param name="keyNumber">The key number. Must be 0 (zero) or greater.</param>
		/// <returns>Returns the BTRV operation status code</returns>		
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref JRNLPRSN commonObject, short keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer; // A seek operations needs a qualifier in the record buffer
			switch (operation)
			{
				case BtrOpCode.GetEqual :
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst :
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater :
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual :
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast :
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLess :
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessOrEqual :
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GetNext :
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.GetPrevious :
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.StepFirst :
					_btrStatus = _datFile.StepFirst();
					break;
				case BtrOpCode.StepLast :
					_btrStatus = _datFile.StepLast();
					break;
				case BtrOpCode.StepNext :
					_btrStatus = _datFile.StepNext();
					break;
				case BtrOpCode.StepPrevious :
					_btrStatus = _datFile.StepPrevious();
					break;
			}

			// On success the object holds the record that was found, not the values it was sent
			// with.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// A failed operation clears the object, so the key values the caller set are lost
				// and must be set again before a retry.
				commonObject.tClearRec();
			}
			
			return _btrStatus;
		}


		public bool Delete(JRNLPRSN commonObject, short keyNumber = 0)
		{
			// Check to see if the record exists
			if (Exists(ref commonObject, keyNumber) == true)
			{
				// DeleteLast acts on the record positioned by the Exists seek just above. Any file
				// operation placed between them would move that position.
				_btrStatus = this.DeleteLast();
		
				if (_btrStatus == BtrStatus.Ok)
					return true;
				else
					return false;
			}
			else
				return false;
		}
		
		/// <summary>
		/// Inserts a new row based on the specified commonObject.
		/// </summary>
		/// <param name="commonObject">commonObject to insert.  Must not be null.</param>
		public BtrStatus Insert(ref JRNLPRSN commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// Insert the record
			_btrStatus = _datFile.InsertRecord();
		
			// On failure commonObject keeps the values that were sent, so the insert can be
			// retried as is.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return _btrStatus;
		}
		
		/// <summary>
		/// Updates or inserts the row with the specified commonObject.
		/// </summary>
		/// <param name="commonObject">commonObject to update.  Must not be null.</param>
		/// <param name="keyNumber">The key to use to find the record.</param>
		public bool InsertOrUpdate(JRNLPRSN commonObject, short keyNumber = 0)
		{
		  	// Exists rewrites commonObject with the stored record when found and clears it
		  	// otherwise. The update or insert therefore uses NewJRNLPRSN, whose buffer is taken
		  	// before the seek.
		  	JRNLPRSN NewJRNLPRSN = new JRNLPRSN();
			NewJRNLPRSN.tRecBuffer = commonObject.tRecBuffer;

			if (this.Exists(ref commonObject
			                , keyNumber
			               ) == true)
			{
				// Update writes at the position set by the Exists seek.
				return this.Update(ref NewJRNLPRSN) == BtrStatus.Ok;
			}
			else
			{
				return this.Insert(ref NewJRNLPRSN) == BtrStatus.Ok;
			}
		}

		/// <summary>
		/// Saves and locks multiple rows based on the specified commonObject.
		/// </summary>
		/// <param name="commonObject">commonObject to save.  Must not be null.</param>
		/// <param name="keyNumber">The key to lock after an insert.</param>
		public BtrStatus SaveAndLockMulti(JRNLPRSN commonObject, short keyNumber = 0)
		{
			// The lock is applied only when Save inserts a new record.
			return this.Save(commonObject
			                 , keyNumber
			                 , BtrOpCode.LockMultiNoWait
			                );
		}
		
		/// <summary>
		/// Saves and locks a single row based on the specified commonObject.
		/// </summary>
		/// <param name="commonObject">commonObject to save.  Must not be null.</param>
		/// <param name="keyNumber">The key to lock after an insert.</param>
		public BtrStatus SaveAndLockSingle(JRNLPRSN commonObject, short keyNumber = 0)
		{
			// The lock is applied only when Save inserts a new record.
			return this.Save(commonObject
			                 , keyNumber
			                 , BtrOpCode.LockSingleNoWait
			                );
		}

		/// <summary>
		/// Updates the row based on the specified commonObject.
		/// </summary>
		/// <param name="commonObject">The common object dto to update</param>
		public BtrStatus Update(ref JRNLPRSN commonObject)
		{
			// The record is written at the current file position, so a seek or lock of that record
			// must come first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// Update the record
			_btrStatus = _datFile.UpdateRecord(-1);
			
			// On failure the object keeps the values that were sent, unlike the get operations,
			// which clear it.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return _btrStatus;
		}

		/// <summary>
		/// Hidden method.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <param name="lockType"></param>
		[SuppressMessage("Microsoft.Design", 
		                 "CA1061:Do not hide base class methods", 
		                 Justification="Hidden in anticipation of async record locking methods."
		                )]
		private BtrStatus Save(JRNLPRSN commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotInitialized)
		{
			// Only the two no-wait locks, or no lock, are accepted.
			if (lockType != BtrOpCode.NotInitialized
			    && lockType != BtrOpCode.LockSingleNoWait
			    && lockType != BtrOpCode.LockMultiNoWait)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// Whether to update or insert is decided by the status left by the previous operation
			// on this object, so a successful seek of the same record must be the last call before
			// Save. Any other status, including a failed seek, leads to an insert.
			if (_btrStatus == BtrStatus.Ok)				
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					// A lock is taken only after a new insert. The update branch takes no lock,
					// and NotInitialized inserts without locking.
					switch (lockType)
					{
						case BtrOpCode.LockSingleNoWait :
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMultiNoWait :
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		
		
		/// <summary>
		/// Locks the row based on the specified commonObject. Locks multiple rows.
		/// </summary>
		/// <param name="commonObject">Common Object of the row in which to lock.</param>
		/// <param name="keyNumber">The key to lock.</param>
		/// <returns>
		/// Record lock status.
		/// <paramref name="commonObject"/> receives the current record buffer.
		/// </returns>
		public bool LockMultiRecord(ref JRNLPRSN commonObject, short keyNumber /* non optional */)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The object receives the file buffer whether or not the lock succeeded.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			// A record or file held by someone else raises RecordLockedException. Every other
			// failure returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing."
				                                , ""
				                                , ""
				                                , 0
				                        );
			}
			
			return (_btrStatus == BtrStatus.Ok);
		}
		
		/// <summary>
		/// Locks the row based on the specified commonObject.
		/// </summary>
		/// <param name="commonObject">Common Object of the row in which to lock.</param>
		/// <param name="keyNumber">The key to lock.</param>
		/// <returns>
		/// Record lock status.
		/// <paramref name="commonObject"/> receives the current record buffer.
		/// </returns>
		public bool LockSingleRecord(ref JRNLPRSN commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;						
			
			// A record or file held by someone else raises RecordLockedException. Every other
			// failure returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing."
				                                , ""
				                                , ""
				                                , 0
				                        );
			}
			
			return (_btrStatus == BtrStatus.Ok);
			
		}

		
	} // END CLASS DEFINITION JRNLPRSNDALC
}
