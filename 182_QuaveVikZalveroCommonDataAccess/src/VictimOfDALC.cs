using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// DALC Class for the VictimOf Business Object
	/// </summary>
	public class VictimOfDALC : _BaseDALC
	{
		#region constructors

		/// <summary>
		/// This constructor opens no file. OpenFile has to succeed before any record method is
		/// used.
		/// </summary>
		public VictimOfDALC()
		{
		}

		/// <summary>
		/// Constructs a new VictimOfDalc object with a DAT filename.
		/// </summary>
		public VictimOfDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile stores its status in _btrStatus, which the switch below reads.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				case BtrStatus.Ok:
					break;
				// Any status other than Ok or FileNotFound raises an IOException that names the
				// file and the status.
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion constructors

		/// <summary>
		/// Utility method for opening a Btrieve file.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Kept in _btrStatus so that callers and the constructor can inspect the open result.
			_btrStatus = base.OpenFile(
			datFileName,
			accessMode,
			cacheTimeout,
			enableTimestamp,
			userId,
			systemId);

			return _btrStatus;
		}

		/// <summary>
		/// Determines if a record exists based on the key value.  The default is to use key 0.
		/// This method is analogous to the Btrieve GetEqual function call.
		/// </summary>
		public bool Exists(ref VictimOf commonObject, short keyNumber = 0)
		{
			// This is a full GetEqual. It moves the file position and replaces commonObject with
			// the found record, or clears it on a miss.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a record using the default btrieve key.  This method is analogous to the
		/// GetEqual btrieve request. 
		/// </summary>
		/// <param name="commonObject">A reference to the VictimOf object.</param>
		/// <param name="keyNumber">key to search on</param>
		/// <returns>TRUE = Success, FALSE = Failure</returns>
		public bool Get(ref VictimOf commonObject, short keyNumber = 0)
		{
			// Only Ok counts as success. Not found, locked and error statuses all read as false.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		/// <summary>
		/// Gets the record with the value in the buffer at the default index (key) 
		/// and does not acquire a lock.
		/// </summary>
		/// <param name="commonObject">A reference to the VictimOf object.</param>
		/// <param name="keyNumber">key to search on</param>
		/// <returns>Enumerated value indicating success or possible failure reasons.</returns>
		public BtrStatus GetEqual(ref VictimOf commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record in the index (key) with the default index
		/// and does not lock the record.  GetFirst is analogous to doing a GetEqual
		/// and setting the record buffer to all hex zeros.  In this case, the first
		/// record in the database would be returned.
		/// </summary>
		public BtrStatus GetFirst(ref VictimOf commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record with the value in the buffer greater than the value of the 
		/// record buffer at the default index (key).  This method is  analogous 
		/// to the Btrieve GetGreater operation.
		/// </summary>
		public BtrStatus GetGreater(ref VictimOf commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record with the value in the buffer greater than or equal to 
		/// the value of the record buffer at the default index (key).  This method  
		/// is basically equivalent to the Btrieve GetGreaterOrEqual operation except that the record buffer
		/// is not filled with the return results of the operation.  Instead, the record buffer
		/// of VictimOf, which is accessible through a call to GetRecord() contains the
		/// result of the btrieve operation.
		/// </summary>
		public BtrStatus GetGreaterOrEqual(ref VictimOf commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the last record in the index (key) with the default index
		/// and does not lock the record.  GetLast is analogous to doing so as a
		/// GetEqual but filling the record buffer with hex F's.  In this case, the
		/// last record in the database would be returned.
		/// </summary>
		public BtrStatus GetLast(ref VictimOf commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record with the value in the buffer less than the value of the 
		/// record buffer at the default index (key).  This method is  analogous 
		/// to the Btrieve GetLess operation.
		/// </summary>
		public BtrStatus GetLess(ref VictimOf commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record with the value in the buffer less than or equal to 
		/// the value of the record buffer at the default index (key).  This 
		/// method is basically equivalent to the Btrieve GetLessOrEqual 
		/// operation except that the record buffer is not filled with the 
		/// return results of the operation.  Instead, the record buffer
		/// of VictimOf, which is accessible through a call to GetRecord() contains the
		/// result of the btrieve operation.
		/// </summary>
		public BtrStatus GetLessOrEqual(ref VictimOf commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

        /// <summary>
        /// This method will execute a GetList operation using the indexes
        /// described below.
        /// 
        /// Index Name              KeyNum  Segmented  Unique?  Descending?
        ///                                  (Col #'s)
        /// Prim:                     0        No       Yes       No          0-627
        /// IncidentNum              
        /// VictimSeq                
        /// OffenseSeq               
        /// 
        /// Im:                       1        No       Yes       No          0-627
        /// IncidentNum              
        /// OffenseSeq               
        /// VictimSeq                
        /// </summary>
        /// <param name="commonObject">
        /// The record that you wish to match the list searching on.  The
        /// corresponding fields based on the keyNumber that you choose will
        /// be the criteria.
        /// </param>
        /// <param name="keyNumber">
        /// key number to use, use index = -1 to retrieve all records and the
        /// common object is unused.
        /// </param>
        public List<VictimOf> GetList(VictimOf commonObject, short keyNumber)
        {
            // -1 lists the whole file in key 0 order and ignores commonObject. Values below -1 are
            // rejected before any file access.
            if (keyNumber < -1)
            { throw new System.ArgumentOutOfRangeException("keyNumber"); }
            List<VictimOf> vals = new List<VictimOf>();

            //start search based on key value
            bool isFound = true;
            switch (keyNumber)
            {
                default:
                    if (commonObject == null)
                    { throw new System.ArgumentNullException("commonObject"); }
                    // The template's buffer supplies the key value. GetGreaterOrEqual positions on
                    // the first record at or after it, and the loop reads forward in that key's
                    // order from there.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);  //position that record
                    break;

                case -1:  //use key number 0
                    _btrStatus = _datFile.GetFirst(0);
                    break;
            }

            //Get records 
            while ((_btrStatus == BtrStatus.Ok) && (isFound))
            {
                //test to see if record should be
                //included based on match criteria
                using (VictimOf tempCommonObject = new VictimOf())
                {
                    // This copy is only used for matching. What gets added comes from the current
                    // record buffer.
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // In the -1 case every record is taken with no field checks, until the
                        // file runs out.
                        case -1:
                            vals.Add(GetRecordData());
                            break;

                        case 0:
                            // Key 0 orders by IncidentNum, VictimSeq, OffenseSeq, so the checks
                            // follow that order. Matching ignores padding and case: "  a1 "
                            // matches "A1". A blank VictimSeq or OffenseSeq on the template
                            // matches any value. Example: template A1/2/blank returns every
                            // offense of victim 2 in A1 and stops at the first record for victim
                            // 3.
                            if (tempCommonObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                if (tempCommonObject.VictimSeq.Trim().ToUpper() != commonObject.VictimSeq.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.VictimSeq.Trim()))
                                {
                                    // The scan ends at the first record that fails a given field,
                                    // so only the contiguous run starting at the positioned record
                                    // is returned.
                                    isFound = false;
                                    break;
                                }
                                if (tempCommonObject.OffenseSeq.Trim().ToUpper() != commonObject.OffenseSeq.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OffenseSeq.Trim()))
                                {
                                    isFound = false;
                                    break;
                                }
                                vals.Add(GetRecordData());

                            }
                            else
                            {
                                isFound = false;
                            }
                            break;

                        case 1:
                            // Key 1 orders by IncidentNum, OffenseSeq, VictimSeq. Example:
                            // template A1, OffenseSeq 1, blank VictimSeq returns every victim of
                            // offense 1 in A1.
                            if (tempCommonObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                if (tempCommonObject.OffenseSeq.Trim().ToUpper() != commonObject.OffenseSeq.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.OffenseSeq.Trim()))
                                {
                                    isFound = false;
                                    break;
                                }
                                if (tempCommonObject.VictimSeq.Trim().ToUpper() != commonObject.VictimSeq.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.VictimSeq.Trim()))
                                {
                                    isFound = false;
                                    break;
                                }
                                vals.Add(GetRecordData());

                            }
                            else
                            {
                                isFound = false;
                            }
                            break;

                        // Keys other than -1, 0 and 1 throw here once the first record has been
                        // found. If nothing is found at or after the template, an empty list is
                        // returned instead.
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key["
                                + keyNumber.ToString() + "]");

                    }
                }  //using (VictimOf tempCommonObject = new VictimOf())

                // Stepping must use the same key that positioned the scan. For -1 that is key 0,
                // matching GetFirst(0).
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return vals;
        }

		/// <summary>
		/// Returns the next record in the index (key) with the default index,
		/// and does not lock the record.  GetNext is function to do a sequential
		/// or ISAM read in btrieve.  You may locate a record using something
		/// like GetEqual then move forward record by record calling GetNext.
		/// GetNext effectively moves the 'curser' to the next record in the 
		/// index (key) with the default index.
		/// </summary>
		public BtrStatus GetNext(ref VictimOf commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the previous record in the index (key) with the default index
		/// and does not lock the record. GetPrevious is function to do a sequential
		/// or ISAM read in btrieve in reverse order.  You may locate a record using
		/// something like GetEqual then move forward record by record calling
		/// GetPrevious.  GetPrevious effectively moves the 'curser' to the previous
		/// record in the index (key) with the default index.
		/// </summary>
		public BtrStatus GetPrevious(ref VictimOf commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Move the cursor to the bookmarked record in the record buffer. Note that this 
		/// function does not return a record, it simply moves the cursor or position
		/// pointer in the file to the last bookmarked record. If no record has been 
		/// 'bookmarked' you may use GetPosition to do so.  This function will also 
		/// retrieve a new CommonObject object from the file(s).
		/// </summary>
		public BtrStatus GoToBookMark(ref VictimOf commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				// The bookmark is re-read through its own key, so later GetNext or GetPrevious
				// calls continue in that key's order.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed direct read clears the object, the same as the Get methods do.
					commonObject.tClearRec();
				}
				return _btrStatus;
			}

			// Without a bookmark no file call is made, and commonObject is left untouched.
			_btrStatus = BtrStatus.InvalidPosition;
			return _btrStatus;
		}

		/// <summary>
		/// Returns the first record in the file regardless of key being used in the index (key)
		/// and does not lock the record.  This function is functionally equivalent to
		/// GetFirst except it does not position using key 0.
		/// </summary>
		public BtrStatus StepFirst(ref VictimOf commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Returns the last record in the file regardless of key being used in the index (key)
		/// with the default index
		/// and does not lock the record.  This function is functionally equivalent to
		/// GetLast except it does not position using key 0.
		/// </summary>
		public BtrStatus StepLast(ref VictimOf commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Sets the record memeber field 'VictimOf' to the next record in the file
		/// in physical order.  This function is functionally equivalent to GetNext
		/// except it does not position using key 0.
		/// </summary>
		public BtrStatus StepNext(ref VictimOf commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Sets the record memeber field 'VictimOf' to the previous record in the file
		/// in physical order.  This function is functionally equivalent to
		/// GetPrevious except it does not position using key 0.
		/// </summary>
		public BtrStatus StepPrevious(ref VictimOf commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#region additional methods

		/// <summary>
		/// Returns the data for a single record.  This method does not advance the position of the file.
		/// </summary>
		private VictimOf GetRecordData()
		{
			VictimOf tempCommonObject = new VictimOf();
			// This copies whatever the record buffer holds at the moment. The file position is
			// not touched.
			tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return tempCommonObject;
		}

		/// <summary>
		/// Performs the overworked job of executing the Get[...] methods.
		/// </summary>
		/// <param name="operation">
		/// The Btrieve operation to execute.
		/// </param>
		/// <param name="commonObject">A reference to the VictimOf object.</param>
		/// <param name="keyNumber">
		/// key number to search on.
		/// </param>
		/// <returns>status code</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VictimOf commonObject, short keyNumber = 0)
		{
			// Key-based operations take their key value from the record buffer, so the object's
			// buffer is loaded before the call. The step operations run with it loaded as well.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				default:
					break;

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

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On any failing status the object is cleared. For example, a GetNext past the
				// last record leaves it blank rather than holding the previous record.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
		#endregion

		/// <summary>
		/// Deletes the specified record.
		/// </summary>
		/// <param name="commonObject">The VictimOf object to delete.</param>
		/// <param name="keyNumber">The key used to determine if the record exists.</param>
		public bool Delete(VictimOf commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record before the delete. With no match
			// nothing is deleted and false is returned. In both cases commonObject now holds the
			// stored record or is cleared.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Ok)
				{
					return true;
				}

				return false;
			}
			return false;
		}

		/// <summary>
		/// Inserts a new record.  The record buffer must not have duplicate key values
		/// on any unique index.
		/// </summary>
		/// <param name="commonObject">The VictimOf object to insert.</param>
		public BtrStatus Insert(ref VictimOf commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// On success the object is refreshed from the file buffer. On failure it keeps the
			// caller's data unchanged.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Inserts a new record or update an existing one, if the specified record exists.
		/// </summary>
		/// <param name="commonObject">The VictimOf object to insert or update.</param>
		/// <param name="keyNumber">The key used to determine if the record exists.</param>
		public bool InsertOrUpdate(VictimOf commonObject, short keyNumber = 0)
		{
			VictimOf templateCommonObject = new VictimOf();
			// This is a separate object, so it keeps the caller's buffer while Exists rewrites
			// commonObject.
			templateCommonObject.tRecBuffer = commonObject.tRecBuffer;
			// Exists overwrites commonObject with the stored record, or clears it when there is no
			// match. The caller's data survives only in the copy made on the line above, and that
			// copy is what gets written.
			if (Exists(ref commonObject, keyNumber))
			{
				// The update relies on the position Exists just set on the matching record.
				return Update(ref templateCommonObject) == BtrStatus.Ok;
			}
			else
			{
				return Insert(ref templateCommonObject) == BtrStatus.Ok;
			}
		}

		/// <summary>
		/// Updates an existing record, or inserts a new one, if the specified record does not 
		/// exist. An implied lock is taken on the record(s) after the save.
		/// If a lock request on record update cannot be acquired, either due to the record being in use,
		/// or the file being locked, then a RecordLockedException is thrown.
		/// </summary>
		/// <param name="commonObject">The VictimOf object to save.</param>
		/// <param name="keyNumber">The key used to determine if the record exists.</param>
		public BtrStatus SaveAndLockMulti(VictimOf commonObject, short keyNumber = 0)
		{
			// Delegates to Save with a multi-record lock. The lock is taken only when the save
			// ends up inserting.
			return Save(commonObject, keyNumber, BtrOpCode.RetrieveLockMulti);
		}

		/// <summary>
		/// Updates an existing record, or inserts a new one, if the specified record does not 
		/// exist. An implied lock is taken on the record after the save.
		/// If a lock request on record update cannot be acquired, either due to the record being in use,
		/// or the file being locked, then a RecordLockedException is thrown.
		/// </summary>
		/// <param name="commonObject">The VictimOf object to save.</param>
		/// <param name="keyNumber">The key used to determine if the record exists.</param>
		public BtrStatus SaveAndLockSingle(VictimOf commonObject, short keyNumber = 0)
		{
			// Delegates to Save with a single-record lock. The lock is taken only when the save
			// ends up inserting.
			return Save(commonObject, keyNumber, BtrOpCode.RetrieveLockSingle);
		}

		/// <summary>
		/// Updates a record.  The record data passed to this method must already be read 
		/// using Retrieve Lock(multi) or Retrieve Lock(single).
		/// After the update, an implied lock will still be held on this record.
		/// </summary>
		/// <param name="commonObject">The VictimOf object to update.</param>
		public BtrStatus Update(ref VictimOf commonObject)
		{
			// As with any Btrieve update, the file must already be positioned on this record by an
			// earlier get or lock.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			// On failure the object keeps the caller's data, unlike the Get methods, which clear
			// it.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Updates an existing record, or inserts a new one, if the specified record does not 
		/// exist. Depending on the specified lock type, a lock may also be taken on the record(s) 
		/// after the save.
		/// A RecordLockedException will be thrown if a lock was requested and could not be acquired,
		/// mainly if the record is already locked, by another process or data-station, or 
		/// the file is locked .
		/// </summary>
		/// <param name="commonObject">The VictimOf object to save.</param>
		/// <param name="keyNumber">The key used to determine if the record exists.</param>
		/// <param name="lockType">Type of lock to acquire on the record after the save.</param>
		private BtrStatus Save(VictimOf commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// BtrOpCode.None is the default and requests no lock. Only the two retrieve-lock
			// codes are accepted besides it.
			if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.RetrieveLockSingle) && (lockType != BtrOpCode.RetrieveLockMulti))
			{
				throw new System.ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update or insert is chosen from the status left by the previous operation on this
			// accessor, not by a lookup here. Call Exists or a Get for the same record first, so
			// that Ok means the file is positioned on a stored record.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				// A lock is requested only after a successful insert. The update path returns
				// without calling a lock method.
				if (_btrStatus == BtrStatus.Ok)
				{
					//lock the record that was just inserted/updated
					switch (lockType)
					{
						case BtrOpCode.RetrieveLockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.RetrieveLockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		#region locking methods

		/// <summary>
		/// Locks the record for editing based on the key value using multiple lock.  This method is 
		/// analogous to doing a retrieve lock multi.  You do not have to do a 
		/// GetEqual followed by a Lock, really.  Locking exclusive a record
		/// in btrieve will also move the position pointer for that client
		/// to the desired record.  Locks are released on commit and rollback operations 
		/// as well as on unlock operations
		/// </summary>
		/// <param name="commonObject">The VictimOf object to lock.</param>
		/// <param name="keyNumber">key value</param>
		public bool LockMultiRecord(ref VictimOf commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back before the status is checked, so the object reflects the
			// file buffer even when the lock failed.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file in use raises RecordLockedException rather than returning a status.
			// Any other failure, such as no matching key, returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return _btrStatus == BtrStatus.Ok;
		}

		/// <summary>
		/// Locks the record for editing based on the key value using single lock.  This method is 
		/// analogous to doing a retrieve lock single.  You do not have to do a 
		/// GetEqual followed by a Lock, really.  Locking exclusive a record
		/// in btrieve will also move the position pointer for that client
		/// to the desired record.  Locks are released on commit and rollback operations 
		/// as well as on unlock operations
		/// </summary>
		/// <param name="commonObject">The VictimOf object to lock.</param>
		/// <param name="keyNumber">key value</param>
		public bool LockSingleRecord(ref VictimOf commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return _btrStatus == BtrStatus.Ok;
		}

		#endregion
	}
}
