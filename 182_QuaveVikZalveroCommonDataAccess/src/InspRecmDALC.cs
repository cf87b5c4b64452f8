using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
/// <summary>
/// Data access component for InspRecm records stored in a btrieve DAT file.
/// </summary>
/// <seealso cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/>
/// <seealso cref="QuaveVik.Zalvero.Common.Objects.InspRecm"/>
    public class InspRecmDALC : _BaseDALC
    {
    	private enum shortKeyNumber : short { Zero }
		/// <summary>
		/// Unlike the other constructor, this opens no file, so OpenFile has to succeed before the
		/// other members have a file to work on.
		/// </summary>
		public InspRecmDALC() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="InspRecmDALC" /> class.
		/// </summary>
		/// <param name="datFileName">The name of the data file.</param>
		/// <param name="userId">The user id associated with this transaction.</param>
		/// <param name="enableTimestamp">if set to <c>true</c> permit timestamping of this record when it is modified.</param>
		/// <param name="accessMode">The access mode.</param>
		/// <param name="cacheTimeout">The cache timeout.</param>
		/// <param name="systemId">The system id associated with this transaction.</param>
		public InspRecmDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, 
			int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Only OK returns normally. FileNotFound becomes FileNotFoundException and every other
			// status an IOException naming it, so no instance is constructed over a file that
			// failed to open.
			switch (_btrStatus)
			{
				case BtrStatus.OK:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Opens a btrieve DAT file.
		/// </summary>
		/// <param name="datFileName">Name of the btrieve DAT file.</param>
		/// <param name="accessMode">Flag indicating how the file should be opened.</param>
		/// <returns>
		/// The status of the open operation.
		/// </returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") 
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
				521, 
				529, 
				533, 
				-1, 
				540, 
				548, 
				552, 
				-1);
			// Unlike the constructor, this returns the failure status instead of throwing. The
			// status also stays in _btrStatus, which Save branches on if it is called next.
			return _btrStatus;
		}


		/// <summary>
		/// Determines if the record exists in the database.
		/// </summary>
		/// <param name="commonObject">SpecificObject to locate in the database.</param>
		/// <param name="keyNumber">The index key number to search on.</param>
		/// <returns>
		/// <c>true</c> if the record exists within the database; otherwise, <c>false</c>.
		/// </returns>
		public bool Exists(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			// This is not a read-only check: a hit writes the stored record into commonObject and
			// a miss clears it.
			return Get(ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets a specific InspRecm object.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key to search on.</param>
		/// <returns>
		/// <c>true</c> if the requested object was found; otherwise, <c>false</c>.
		/// </returns>
		public bool Get(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK; 
		}


		/// <summary>
		/// Gets a specific InspRecm object.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key to search on.</param>
		/// <returns>The status of the operation; the object is cleared if it was not found.</returns>
		public BtrStatus GetEqual(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets the first record available with this object.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key number to search on.</param>
		/// <returns>The status of the operation; the object is cleared if it was not found.</returns>
		public BtrStatus GetFirst(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets the nearest record greater than that specified to the row specified by the key number.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key to search on.</param>
		/// <returns>The status of the operation; the object is cleared if it was not found.</returns>
		public BtrStatus GetGreater(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets the record greater than or equal to the value specified by the set key number.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The key number to search on.</param>
		/// <returns>The status of the operation; the object is cleared if it was not found.</returns>
		public BtrStatus GetGreaterOrEqual(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets the last record available with this object.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key number to search on.</param>
		/// <returns>The status of the operation; the object is cleared if it was not found.</returns>
		public BtrStatus GetLast(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets the nearest record less than that specified by the index.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key to search on.</param>
		/// <returns>The status of the operation; the object is cleared if it was not found.</returns>
		public BtrStatus GetLess(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets  the record less than or equal to the index specified.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key to search on.</param>
		/// <returns>The status of the operation; the object is cleared if it was not found.</returns>
		public BtrStatus GetLessOrEqual(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets a list of objects within the result set.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key number to search on; -1 reads all records.</param>
		/// <returns>A list of objects from the result set.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
		/// <exception cref="System.ArgumentNullException">commonObject</exception>
		/// <exception cref="System.ArgumentException">The key number is not supported.</exception>
		public List<InspRecm> GetList(InspRecm commonObject, short keyNumber)
		{
			// Values below -1 are rejected before any read. 0 and above pass here, but only 0 is
			// handled by the loop.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<InspRecm> commonList = new List<InspRecm>();
			bool keepReading = true;

			// With -1, commonObject is not read, so null is accepted only in this mode. The whole
			// file is listed in key 0 order.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst((short)shortKeyNumber.Zero);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Starts at the first record on this key not less than the search values in the
				// caller's buffer. The loop then keeps only the records of that inspection.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Ends on the first non-OK status, such as running off the end of the key, or when a
			// record falls outside the requested group.
			while (_btrStatus == BtrStatus.OK && keepReading)
			{
				using (InspRecm iCompare = new InspRecm())
				{
					iCompare.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							commonList.Add(GetRecordData());
							break;

						case (short)shortKeyNumber.Zero:
							// The comparison is trimmed and upper-cased, so an InspectionNum of
							// "ab12 " on file matches "AB12" in commonObject.
							if (iCompare.InspectionNum.Trim().ToUpper() == commonObject.InspectionNum.Trim().ToUpper())
							{
								// A blank Seq in commonObject collects every sequence of the
								// inspection. A non-blank Seq stops at the first record whose Seq
								// differs, so only a run of equal Seq values is returned.
								if (iCompare.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									keepReading = false;
								}
								else
								{
									commonList.Add(GetRecordData());
								}
							}
							else
							{
								keepReading = false;
							}
							break;

						default:
							// Keys other than -1 and 0 fail here, but only once the first read has
							// found a record. If it finds none, an empty list is returned without
							// an error.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext((short)shortKeyNumber.Zero);
				}
				else
				{
					// The next read stays on the key the scan started on; -1 walks key 0, so it
					// continues on key 0. This read still runs after keepReading is cleared, so
					// _btrStatus on return holds its status, not the status of the record that
					// ended the group.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return commonList;
		}


		/// <summary>
		/// Gets the next value greater than that specified by the index
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key to search on.</param>
		/// <returns>The status of the operation; the object is cleared if it was not found.</returns>
		public BtrStatus GetNext(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets the previous record from the result set.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key to search on.</param>
		/// <returns>The status of the operation; the object is cleared if it was not found.</returns>
		public BtrStatus GetPrevious(ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Goes to the bookmarked record.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <returns>The status of the operation, or <see cref="BtrStatus.BookmarkNotSet"/> if the bookmark is not set.</returns>
		public BtrStatus GoToBookMark(ref InspRecm commonObject)
		{
			// Reads by the stored bookmark position and key, not by the buffer, so commonObject is
			// only written here. Without a bookmark no read happens and commonObject is left as it
			// was, unlike the other reads, which clear it on failure.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.OK)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
			}
			else
			{
				_btrStatus = BtrStatus.BookmarkNotSet;
			}

			return _btrStatus;
		}


		/// <summary>
		/// Gets the first record in physical order.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		public BtrStatus StepFirst(ref InspRecm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}


		/// <summary>
		/// Gets the last record in physical order.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		public BtrStatus StepLast(ref InspRecm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}


		/// <summary>
		/// Gets the next record in physical order.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		public BtrStatus StepNext(ref InspRecm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}


		/// <summary>
		/// Gets the previous record in physical order.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		public BtrStatus StepPrevious(ref InspRecm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}


		/// <summary>
		/// Gets the record data.
		/// </summary>
		/// <returns>An InspRecm object containing the results of the GetOperation.</returns>
		private InspRecm GetRecordData()
		{
			InspRecm iRecord = new InspRecm();
			iRecord.tRecBuffer = _datFile.Record.ValueRaw;
			return iRecord;
		}


        /// <summary>
        /// Executes the Btrieve GET operation.
        /// </summary>
        /// <param name="operation">The operation to perform.</param>
        /// <param name="commonObject">SpecificObject containing index data.</param>
        /// <param name="keyNumber">The index key number to search on.</param>
        /// <returns>The results of the GetOperation based on the operation requested.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)		{
            // The caller's buffer is loaded for every operation. The keyed reads take their search
            // values from it, while the Step reads go by physical position.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Do a "Get Record By Key X"
            switch (operation)
            {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }

            // On failure the caller's object is cleared, so its search values are gone. Callers
            // that need them afterwards must keep them elsewhere first, as InsertOrUpdate does.
            if (_btrStatus == BtrStatus.OK)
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
		/// Deletes the specified InspRecm object.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key number to search on.</param>
		/// <returns>
		///   <c>true</c> to indicate success; otherwise false.
		/// </returns>
        public bool Delete(InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
            if (Exists(ref commonObject, keyNumber))
			{
                // No other file operation runs between the GetEqual inside Exists and this delete.
                // On a miss the caller's object is cleared and false is returned.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK)
				{
					return true;
				}
                
                return false;
			}
            
            return false;
		}


		/// <summary>
		/// Inserts the specified InspRecm object.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <returns>
		/// An <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus" /> instance indicating the status of the operation.
		/// </returns>
		public BtrStatus Insert(ref InspRecm commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// On success the caller receives the buffer as it stands after the insert. On failure
			// commonObject is left as passed, unlike the reads, which clear it.
			if (_btrStatus == BtrStatus.OK)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}


			return _btrStatus;
		}
		

		/// <summary>
		/// Inserts or Updates the specified InspRecm object.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key number to search on.</param>
		/// <returns>
		///   <c>true</c> to indicate success; otherwise false.
		/// </returns>
		public bool InsertOrUpdate(InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			InspRecm iRecord = new InspRecm();
			// iRecord is filled before the lookup because Exists replaces commonObject's buffer
			// with the stored record on a hit and clears it on a miss. The caller's object
			// therefore ends up holding the old record or nothing, not the data written.
			iRecord.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				// Update follows Exists directly, so it acts on the record the GetEqual inside
				// Exists has just positioned on.
				return Update(ref iRecord) == BtrStatus.OK;
			}

			return Insert(ref iRecord) == BtrStatus.OK;
		}


		/// <summary>
		/// Saves and locks the InspRecm object
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key number to search on.</param>
		/// <returns>
		/// An <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus" /> instance indicating the status of the operation.
		/// </returns>
		public BtrStatus SaveAndLockMulti(InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
		}


		/// <summary>
		/// Saves and locks the InspRecm object
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key number to search on.</param>
		/// <returns>
		/// An <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus" /> instance indicating the status of the operation.
		/// </returns>
		public BtrStatus SaveAndLockSingle(InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
		}


		/// <summary>
		/// Updates the specified InspRecm object.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <returns>
		/// An <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus" /> instance indicating the status of the operation.
		/// </returns>
		public BtrStatus Update(ref InspRecm commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Changes the record the file is currently positioned on, so that record must have
			// been read just before. commonObject is refreshed only on success.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.OK)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}


		/// <summary>
		/// Saves the specified InspRecm object and optionally locks the record within the database.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The index key number to search on.</param>
		/// <param name="lockType">Type of the lock on the record.</param>
		/// <returns>
		/// An <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus" /> instance indicating the status of the operation.
		/// </returns>
		/// <exception cref="System.ArgumentOutOfRangeException">lockType</exception>
		private BtrStatus Save(InspRecm commonObject, short keyNumber = (short)shortKeyNumber.Zero, BtrOpCode lockType = BtrOpCode.None)
		{
			// Make sure the calling program is looking for the lock and not any other
			// associated btrieve flag.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
			{
				// Only None, SingleLock and MultiLock are accepted. Any other op code is rejected
				// before the record buffer is loaded.
				throw new ArgumentOutOfRangeException("lockType");
			}
			
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// If the object is'nt new, update the record.
			if (_btrStatus == BtrStatus.OK)
			{
				// Update or insert is chosen from _btrStatus as the last operation on this
				// instance left it, not from a lookup here. A Get or Exists for this record must
				// be the call just before Save. After a failed read, Save inserts.
				_btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
			
				if (_btrStatus == BtrStatus.OK) 
				{
					// Locking follows only a successful insert; the update path returns without a
					// lock. The lock call replaces _btrStatus, so the status returned is the
					// lock's, and RecordLockedException from the lock method passes straight out
					// of Save.
					switch (lockType)
					{
  						case BtrOpCode.SingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		
		
		/// <summary>
		/// Locks this instance with multiple lock in the database.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The key number to search on.</param>
		/// <returns>
		///   <c>true</c> if this row was successfully locked; otherwise, <c>false</c>.
		/// </returns>
		public bool LockMultiRecord(ref InspRecm commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// Grab the value in the buffer to be returned to the
			// calling routine when the function is done.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// The buffer is handed back before this check, so the caller's object holds what the
			// lock call left even when it throws. When RecordWasLocked is set this throws rather
			// than returning false; false covers any other non-OK status.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.OK;
		}


		/// <summary>
		/// Locks this instance with a single lock.
		/// </summary>
		/// <param name="commonObject">SpecificObject containing index data.</param>
		/// <param name="keyNumber">The key number to search on.</param>
		/// <returns>
		///   <c>true</c> if this row was successfully locked; otherwise, <c>false</c>.
		/// </returns>
		public bool LockSingleRecord(ref InspRecm commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// Grab the value in the buffer to be returned to the
			// calling routine when the function is done.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// Same order as LockMultiRecord: the buffer is returned first, then RecordWasLocked is
			// turned into an exception.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.OK;
		}


    }
}
