namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;
	
	public class KeyWdLstDALC : _BaseDALC
	{
		#region Construction / Destruction
		public KeyWdLstDALC()
		{
		}
		
		/// <summary>
		/// The constructor throws unless the file opens with StatusOk. The parameterless
		/// constructor opens nothing, so OpenFile must be called before any read or write.
		/// </summary>
		public KeyWdLstDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.StatusOk:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion
		
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Execute the base class method to actually load the file.  
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			
			return _btrStatus;
		}
		
		/// <summary>
		/// This does the same read as Get, so on a match it also overwrites commonObject and moves
		/// the file position.
		/// </summary>
		public Boolean Exists(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}
		
		public Boolean Get(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOk);
		}
		
		///<summary>Performs an "EQUAL" comparison with the specified key value.</summary>
		public BtrStatus GetEqual(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		
		///<summary>Performs a "GetFirst" operation using the specified key value.</summary>
		public BtrStatus GetFirst(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		
		///<summary>Performs a "GetGreater" operation using the specified key value.</summary>
		public BtrStatus GetGreater(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		///<summary>Performs a "GetGreaterOrEqual" operation using the specified key value.</summary>
		public BtrStatus GetGreaterOrEqual(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		
		///<summary>Performs a "GetLast" operation using the specified key value.</summary>
		public BtrStatus GetLast(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		
		///<summary>Performs a "GetLess" operation using the specified key value.</summary>
		public BtrStatus GetLess(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		
		///<summary>Performs a "GetLessOrEqual" operation using the specified key value.</summary>
		public BtrStatus GetLessOrEqual(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Returns the records that share the caller's key value, read in key order from the first
		/// match onward. A keyNumber of -1 returns every record in key-0 order and ignores
		/// commonObject, which may then be null. Any other keyNumber needs a non-null commonObject.
		/// A file or key range with no records gives an empty list.
		/// </summary>
		public List<KeyWdLst> GetList(KeyWdLst commonObject, Int16 keyNumber)
		{
			//	1.	Validate parameter and setup variables as needed for beginning of seek.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<KeyWdLst> theList = new List<KeyWdLst>();
			Boolean wantList = true;

			switch (keyNumber)
			{
				case -1:
					_btrStatus = _datFile.GetFirst(0);
					break;

				default:
					if (commonObject == null)
						throw new ArgumentNullException("commonObject");

					// The search key is read from the record buffer, so the caller's values must
					// be loaded before the positioning read.
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
			}

			// A keyNumber other than -1, 0 or 1 throws only after a record has been read. If the
			// first read fails, an empty list is returned instead.
			while ((_btrStatus == BtrStatus.StatusOk) && (wantList == true))
			{
				using (KeyWdLst tempCommon = new KeyWdLst())
				{
					tempCommon.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							theList.Add(GetRecordData());

							break;

						case 0:
						    // Comparisons trim both sides and ignore case. The scan stops at the
						    // first record whose KBItemID differs, which relies on key 0 keeping
						    // equal KBItemIDs together.
						    if (tempCommon.KBItemID.Trim().ToUpper() == commonObject.KBItemID.Trim().ToUpper())
						    {
						        // A blank KeyWordID on the caller lists every keyword for the
						        // item. A non-blank one also ends the scan at the first keyword
						        // that differs.
						        if (tempCommon.KeyWordID.Trim().ToUpper() != commonObject.KeyWordID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyWordID.Trim()))
						        {
						            wantList = false;
						            // This break leaves only the switch, and the loop ends because
						            // wantList is now false.
						            break;
						        }
						        theList.Add(GetRecordData());
						    }
						    else
						        wantList = false;
						    break;

						case 1:
						    // This is the same rule as key 0 with the fields swapped. Equal
						    // KeyWordIDs must be adjacent under key 1, and a non-blank KBItemID
						    // narrows the list.
						    if (tempCommon.KeyWordID.Trim().ToUpper() == commonObject.KeyWordID.Trim().ToUpper())
						    {
						        if (tempCommon.KBItemID.Trim().ToUpper() != commonObject.KBItemID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KBItemID.Trim()))
						        {
						            wantList = false;
						            break;
						        }
						        theList.Add(GetRecordData());
						    }
						    else
						        wantList = false;
						    break;
                        
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				//	-	-	-	-	-	-	-	-	-	-	-	-	-	-	-	-	-
				//	Position to the next record and then loop back up..
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}

			return theList;
		}
		
		public BtrStatus GetNext(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		
		public BtrStatus GetPrevious(ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		
		///<summary>Performs a "GET DIRECT" operation using the file's internal bookmark value.</summary>
		public BtrStatus GoToBookMark(ref KeyWdLst commonObject)
		{
			// With no bookmark set, the status is NoCurrentPosition and commonObject is left
			// unchanged.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.StatusOk)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();

				return _btrStatus;
			}
			else
			{
                _btrStatus = BtrStatus.NoCurrentPosition;
				return _btrStatus;
			}
		}
		
		///<summary>Get the first record for the specified key value using Get Direct.</summary>
		public BtrStatus StepFirst(ref KeyWdLst commonObject)
		{
			// The Step reads follow physical order and use no key, so 0 is passed only to fill the
			// parameter.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		
		///<summary>Get the last record for the specified key value using Get Direct.</summary>
		public BtrStatus StepLast(ref KeyWdLst commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}
		
		///<summary>Get the next record for the specified key value using Get Direct.</summary>
		public BtrStatus StepNext(ref KeyWdLst commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		
		///<summary>Get the previous record for the specified key value using Get Direct.</summary>
		public BtrStatus StepPrevious(ref KeyWdLst commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		
		///<summary>This method handles creating a new class object instance and initializing it based on the current Record Buffer</summary>
		KeyWdLst GetRecordData()
		{
			KeyWdLst commonObject = new KeyWdLst();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}
		
		///<summary>This method handles the specific lowlevel DAT file access given the specified get operation.</summary>
		BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			// The caller's buffer is loaded first because the keyed reads take their key value
			// from it. After a failed read the caller's object is cleared, so its key values are
			// lost.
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

			if (_btrStatus == BtrStatus.StatusOk)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
		}
		
		///<summary>May only be called after a successfull Get.</summary>
		public Boolean Delete(KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			// Exists positions on the matching record, so DeleteLast removes exactly that record.
			// A miss deletes nothing and returns false.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.StatusOk)
				    return true;
			    return false;
			}

			return false;
		}
		
		///<summary>This method inserts the specified object into the current file.</summary>
		public BtrStatus Insert(ref KeyWdLst commonObject)
		{
            //Database Engineering prefers not to see try catch blocks in the Common DataAccess layer.

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.StatusOk)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		    return _btrStatus;
		}
		
		///<summary>Given the current commonObject instance, will either Update or Insert the record.  Most typically used by Configuration Files.</summary>
		public Boolean InsertOrUpdate(KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			//	Copy into a local object so that the record saved is not affected by the Exists lookup.
			KeyWdLst theObject = new KeyWdLst();
			theObject.tRecBuffer = commonObject.tRecBuffer;

			// The update writes to the record that Exists has just positioned on. A miss falls
			// through to an insert of the saved copy.
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref theObject) == BtrStatus.StatusOk);

		    return (Insert(ref theObject) == BtrStatus.StatusOk);
		}
		
		///<summary>This method inserts (if Get() failed) or updates (if Get() Passed) the specified object into the current file leaving the record locked in preparation for a potential Rollback.  This may only be called after a succesfull Get (status 0 or status 4).</summary>
		public BtrStatus SaveAndLockMulti(KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.InsertAndLockMulti);
		}
		
		///<summary>This method inserts (if Get() failed) or updates (if Get() Passed) the specified object into the current file leaving the record locked in preparation for a potential Rollback.  This may only be called after a succesfull Get (status 0 or status 4).</summary>
		public BtrStatus SaveAndLockSingle(KeyWdLst commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.InsertAndLockSingle);
		}
		
		///<summary>This method updates the specified object into the current file.</summary>
		public BtrStatus Update(ref KeyWdLst commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);

			// On failure the caller's object keeps the values it sent.
			if (_btrStatus == BtrStatus.StatusOk)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}
		
		///<summary>This method inserts (if Get() failed) or updates (if Get() Passed) the specified object into the current file leaving the record locked in preparation for a potential Rollback.  You must specify the LockType (either Single or Multi) as the third parameter</summary>
		BtrStatus Save(KeyWdLst commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// The default of -1 inserts without locking. Only the two InsertAndLock codes are
			// accepted besides that.
			if ((Int32) lockType != -1 && lockType != BtrOpCode.InsertAndLockSingle && lockType != BtrOpCode.InsertAndLockMulti)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// This branch depends on _btrStatus from the last operation on this instance, so the
			// matching Get must be the call just before. A success leads to an update, which takes
			// no lock here. Any failure, not only a missing record, leads to an insert.
			if (_btrStatus == BtrStatus.StatusOk)
			{
				//	The	Get commands	will	cause	this	method	to	perform	an	Update.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				//	The	Get commands	failed	and first will	perform	an	insert operation.
				_btrStatus = _datFile.InsertRecord();
				
				// A new record is locked only after a successful insert. A lock conflict raises
				// RecordLockedException, while the insert's status is still returned.
				if (_btrStatus == BtrStatus.StatusOk)
				{
					switch (lockType)
					{
						case BtrOpCode.InsertAndLockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.InsertAndLockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		
		///<summary>This method executes a Lock Multi Record using the supplied record.</summary>
		public Boolean LockMultiRecord(ref KeyWdLst commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			//	Update the source record buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// The caller's buffer has already been refreshed, even on failure. A held lock throws
			// instead of returning false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (_btrStatus == BtrStatus.StatusOk);
		}
		
		///<summary>This method executes a Lock Single Record using the supplied record.</summary>
		public Boolean LockSingleRecord(ref KeyWdLst commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			//	Update the source record buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// The caller's buffer has already been refreshed, even on failure. A held lock throws
			// instead of returning false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (_btrStatus == BtrStatus.StatusOk);
		}
	}
}
