using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Each instance owns one open data file and one current position in it. Every call moves that
	/// position and overwrites _btrStatus, which later calls such as Save depend on.
	/// </summary>
	public class PLetterDALC : _BaseDALC
	{
		/// <summary>
		/// This leaves the file unopened. OpenFile must be called before any other member.
		/// </summary>
		public PLetterDALC()
		{
		}

		/// <summary>
		/// Instantate a new instance of PLetterDALC with a reference to the underlying DAT file.
		/// </summary>
		/// <param name="datFileName">Name of the DAT file (including file extension) if placed in YourApplication\ directory, or full path if placed somewhere else.</param>
		/// <param name="userId">UserId to be used when opening the file.  This param defaults to blank if not specified.</param>
		/// <param name="enableTimestamp">Sets the field's property indicating whether or not a timestamp should be updated on every insert/update.  This param defualts to true if not specified.</param>
		/// <param name="accessMode">Specifies the opening mode of the DAT file.</param>
		/// <param name="cacheTimeout">Specifies the cache time-out of the DAT file.</param>
		/// <param name="systemId">The system Id (if applicable).  This param defaults to blank if not specified.</param>
        public PLetterDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1, string systemId = " ")
        {
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Only Success returns normally. A missing file raises FileNotFoundException, and
			// every other status raises IOException with the status in the message.
			switch (_btrStatus)
			{
				case BtrStatus.Success: //Success.  The most common status when opening a file.
					break;
				case BtrStatus.FileNotFound: //The most common reason(s) for this status are: Supplied incorrect file name or path...
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus + "'");
			}
		}

		/// <summary>
		/// Opens the dat file for this field.  An exception is thrown upon failure.  If there is a reason why you do not want 
		/// an exception thrown, use this method instead of the constructor to open the file(s) later in your code by checking
		/// the return results of the method.
		/// </summary>
		/// <param name="datFileName">Name of the DAT file (including file extension) if placed in YourApplication\ directory, or full path if placed somewhere else.</param>
		/// <param name="accessMode">Specifies the opening mode of the DAT file.</param>
		/// <param name="cacheTimeout">Specifies the cache time-out of the DAT file.</param>
		/// <param name="enableTimestamp">Sets the field's property indicating whether or not a timestamp should be updated on every insert/update.  This param defualts to true if not specified.</param>
		/// <param name="userId">UserId to be used when opening the file.  This param defaults to blank if not specified.</param>
		/// <param name="systemId">The system Id (if applicable).  This param defaults to blank if not specified.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the result of the open file attempt.</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                                                  bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
			// The status is kept in _btrStatus so the constructor and Save can read it afterward.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Checks to see if the supplied commonObject exists within the corresponding DAT file for this DALC.
		/// </summary>
		/// <param name="commonObject">An object of type PLetter.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>True if the record exists.  False if the record does not exist.</returns>
		public bool Exists(ref PLetter commonObject, short keyNumber = 0)
		{
			// This has the side effects of Get. commonObject is overwritten with the stored record
			// when it is found and cleared when it is not.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record that matches the criteria given for the search type corresponding to your dal component.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>True or False value indicating the success of the retrieval Get call.</returns>
		public bool Get(ref PLetter commonObject, short keyNumber = 0)
		{
            // Any non-success status gives false, so not found, a locked record and other errors
            // all look the same here.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		/// <summary>
		/// Retrieves the first record whose key value equals the key value of the given object.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetEqual(ref PLetter commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record in the order of the given key.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref PLetter commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record whose key value is greater than the key value of the given object.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreater(ref PLetter commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record whose key value is greater than or equal to the key value of the given object.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref PLetter commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the last record in the order of the given key.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLast(ref PLetter commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record whose key value is less than the key value of the given object.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLess(ref PLetter commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record whose key value is less than or equal to the key value of the given object.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref PLetter commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns a list of the data objects that match the criteria for this DALC.  Pass in -1 for the keyNumber argument to retrieve all
		/// of the records within the DAT file.
		/// </summary>
		/// <param name="commonObject">The object holding the key values to match.  Required unless keyNumber is -1.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.
		/// Also note that if index number is -1 then a Full Table Scan will be performed and the file's records
		/// will be returned in whatever order that Btrieve determines.</param>
		/// <returns>A List of DataObjects.</returns>
		public List<PLetter> GetList(PLetter commonObject, short keyNumber)
		{
			bool loopCriteriaMet;

			// Values below -1 are rejected before any file access. Values of 2 or more get through
			// to the switch below.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<PLetter> items = new List<PLetter>();
			loopCriteriaMet     = true;

			// A keyNumber of -1 reads every record through key 0 and never looks at commonObject,
			// so it may be null. Any other key needs commonObject to hold the values to match.
			if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
			else
			{
				if (commonObject == null) { throw new ArgumentNullException("commonObject");}
				
				// The search key is read from the record buffer, so the caller's values must be
				// copied in before GetGreaterOrEqual positions on the first record at or after
				// them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

			// The loop stops at the first record that does not match instead of skipping it. Only
			// the unbroken run that starts at the GetGreaterOrEqual position is returned.
			while (_btrStatus == BtrStatus.Success && loopCriteriaMet)
			{
				// dataObjectTemp holds a copy of the current record so its fields can be compared
				// with the search values.
				using (PLetter dataObjectTemp = new PLetter())
				{
					dataObjectTemp.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1: //full table scan
							items.Add(GetRecordData());
							break;
						case 0:
					// Comparisons ignore case and surrounding spaces. Jur must always match. A
					// blank SiteNum or Seq in commonObject matches any value, so Jur "ab" with a
					// blank SiteNum lists every record under that Jur from the start position on.
					if (dataObjectTemp.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
					{
						if (dataObjectTemp.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SiteNum.Trim()))
						{
							loopCriteriaMet = false;
							// This break leaves only the switch. Setting loopCriteriaMet to false
							// is what ends the while loop.
							break;
						}
						if (dataObjectTemp.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
						{
							loopCriteriaMet = false;
							break;
						}
						items.Add(GetRecordData());
					}
					else
					{
						loopCriteriaMet = false;
					}
							break;
						case 1:
					// Key 1 matches on LetterDate alone, compared the same way as the key 0
					// fields.
					if (dataObjectTemp.LetterDate.Trim().ToUpper() == commonObject.LetterDate.Trim().ToUpper())
					{
						items.Add(GetRecordData());
					}
					else
					{
						loopCriteriaMet = false;
					}
							break;
						default:
							// This is reached only after the first read succeeds. With an empty
							// file or no record at or after the key, an unsupported key returns an
							// empty list instead of throwing.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Every later read uses the same key as the first read, so the order of records
				// follows that key.
				if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
				{
                    _btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			
			return items;
		}

		/// <summary>
		/// Retrieves the next record in the order of the given key.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetNext(ref PLetter commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the previous record in the order of the given key.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetPrevious(ref PLetter commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Retrieves (from the current bookmark for this DALC object) the associated record if the record still exists.
        /// </summary>
        /// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
        /// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GoToBookMark(ref PLetter commonObject)
        {
            // With no bookmark set, NoBookMark is returned and commonObject is left as it was.
            // Only a failed GetDirect clears it.
            if (_datFile.BookmarkIsSet)
            {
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

            _btrStatus = BtrStatus.NoBookMark;
            return _btrStatus;
        }
		
		/// <summary>
		/// Retrieves the physically first record in the file, without using an index.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepFirst(ref PLetter commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Retrieves the physically last record in the file, without using an index.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepLast(ref PLetter commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Retrieves the physically next record in the file, without using an index.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepNext(ref PLetter commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Retrieves the physically previous record in the file, without using an index.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepPrevious(ref PLetter commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private PLetter GetRecordData()
		{
			PLetter resultObject = new PLetter();
			resultObject.tRecBuffer = _datFile.Record.ValueRaw;
			return resultObject;
		}

		/// <summary>
		/// Private method used to execute a Btrieve operation.  This method will take care of proper exception handling and
		/// populate the result set.
		/// </summary>
		/// <param name="operation">The Btrieve operation to be performed.</param>
		/// <param name="commonObject">A reference to the common object.  This object will be populated with any resulting data.</param>
		/// <param name="keyNumber">Key number to utilize in the seach.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		private QuaveVik.Zalvero.Common.Enumerations.BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PLetter commonObject, short keyNumber = 0)
		{
            // Get operations read their key from the record buffer, so the object's values are
            // copied in first. Step operations ignore the key, and the key number is not used for
            // them.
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
				// On any non-success status the object is cleared, so the key values it held are
				// lost. A caller that retries or falls back to Insert must set them again.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// Deletes the record from the file if it exists.
		/// </summary>
		/// <param name="commonObject">An object of type PLetter.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>True if the record was deleted.  False if the record does not exist.</returns>
		public bool Delete(PLetter commonObject, short keyNumber = 0)
		{
			// Exists fetches the matching record first, and DeleteLast is called only after that
			// fetch succeeds. Exists also changes commonObject: it is filled with the stored
			// record on a hit and cleared on a miss.
			if(Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if(_btrStatus == BtrStatus.Success)
				{
					return true;
				}

				return false;
			}

			return false;
		}

		/// <summary>
		/// Performs an insert on the associated record.  Note that if a duplicate key error occurs on this operation
		/// it will have to be handled in the client side by checking the value of CommonObjectLastStatus.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Insert(ref PLetter commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Unlike the Get operations, a failed insert leaves commonObject unchanged. A
            // duplicate key comes back only as the returned status.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
			
			return _btrStatus;
		}

		/// <summary>
		/// Checks to see if the object exists.  If it exists, it performs an update.  If it doesn't exist, it performs an insert.
		/// </summary>
		/// <param name="commonObject">An object of type PLetter.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>True if the insert or update was successful, false otherwise.</returns>
		public bool InsertOrUpdate(PLetter commonObject, short keyNumber = 0)
		{
			// The record that gets saved is updatedCommonObject, not commonObject. Exists
			// overwrites commonObject with the stored record when it finds one and clears it when
			// it does not. Either way the caller's commonObject no longer holds the values it
			// passed in.
			PLetter updatedCommonObject = new PLetter();
			updatedCommonObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update acts on the record that Exists has just retrieved.
				return (Update(ref updatedCommonObject) == BtrStatus.Success);
			}

			return (Insert(ref updatedCommonObject) == BtrStatus.Success);
		}

		/// <summary>
		/// If record exists, then record will be updated, else record will be inserted.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockMulti(PLetter commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLockPerUser);
		}

		/// <summary>
		/// If record exists, then record will be updated, else record will be inserted.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <param name="keyNumber">The index(key) number in which to search the file.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockSingle(PLetter commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleWait);
		}

		/// <summary>
		/// If the record was previously retrieved, this will update the associated record previously fetched.
		/// </summary>
		/// <param name="commonObject">A reference parameter of type PLetter DataObject.</param>
		/// <returns>A value from the BtrStatus enumeration indicating the status of the operation.</returns>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Update(ref PLetter commonObject)
        {
            // Update has no key argument. It writes to the record positioned on by the last
            // successful retrieval.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            // On failure commonObject keeps the values the caller passed in.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
			
			return _btrStatus;
		}

		/// <summary>
		/// Save does not look the record up itself. It picks update or insert from the status left
		/// by the last operation on this instance, so the caller must first fetch the record with
		/// the same key. After a successful fetch it updates the record positioned on; after any
		/// other status, such as not found, it inserts. A lock is applied only after an insert,
		/// never after an update, and keyNumber is used only for that lock.
		/// </summary>
		private QuaveVik.Zalvero.Common.Enumerations.BtrStatus Save(PLetter commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Normal)
		{
			// Only the no-lock, single and multiple lock modes are accepted. Any other op code is
			// rejected before the file is touched.
			if(lockType != BtrOpCode.Normal && lockType != BtrOpCode.SingleWait && lockType != BtrOpCode.MultiLockPerUser)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if(_btrStatus == BtrStatus.Success)
			{
				//Update
                _btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				//Insert
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
				{
					switch(lockType)
					{
						case BtrOpCode.SingleWait:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultiLockPerUser:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			
			return _btrStatus;
		}

        public bool LockMultiRecord(ref PLetter commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Only a record or file that is already locked raises an exception. Any other failure
            // comes back as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        public bool LockSingleRecord(ref PLetter commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Only a record or file that is already locked raises an exception. Any other failure
            // comes back as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }
	}
}
