using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data Access Layer Class ContInfT
	/// </summary>
	public class ContInfTDALC : _BaseDALC
	{
		#region Constructors

		
		/// <summary>
		/// Creates a ContInfTDALC instance without opening a file.
		/// </summary>
		public ContInfTDALC()
			:base()
		{
		}

		/// <summary>
		/// Creates a ContInfTDALC instance and opens the specified file.
		/// </summary>
		/// <param name="datFileName">Specifies the name of the data file to open.</param>
		/// <param name="userId">Specifies the user identifier to be used if using timestamp.</param>
		/// <param name="enableTimestamp">Specifies whether or not to allow timestamping.</param>
		/// <param name="accessMode">Specifies the file mode to use while opening the file.</param>
		/// <param name="cacheTimeout">Specifies the number of minutes to keep the file cached.</param>
		/// <param name="systemId">Specifies the system identifier to be used if using timestamp.</param>
		/// <exception cref="FileNotFoundException">If the specified data file can not be found.</exception>
		/// <exception cref="IOException">If the data file could not be otherwise opened.</exception>
		public ContInfTDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, string systemId = " ")
			:base()
		{
			// userId and systemId default to a single space, which is what is recorded on insert
			// or modification when timestamping is on and no ids are given.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// OpenFile stores its result in _btrStatus. Only OK lets the constructor finish; a
			// missing file throws FileNotFoundException and any other status throws IOException
			// that names the status.
			switch(_btrStatus)
			{
				case BtrStatus.OK:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file." , datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		#region File Access Methods

		/// <summary>
		/// Opens the specified file, using the specified mode, cacheTimeout,
		/// and timestamp settings.
		/// </summary>
		/// <param name="datFileName">Name of the ContInfT file to open.  This name can be
		/// a local file name e.g:"ContInfT.Dat", a fully qualified local path
		/// or a fully qualified UNC path.</param>
		/// <param name="accessMode">The mode to open the file in.  The default is BtrFileMode.Normal.</param>
		/// <param name="cacheTimeout">Number of minutes to keep the file loaded in the engine's file list.
		/// The default value is -1.</param>
		/// <param name="enableTimestamp">Specify this flag to control whether or not the Sequence#
		/// and the LastModifiedTime/Date fields are automatically updated when you insert or
		/// modify records in this file.  The default value is true.</param>
		/// <param name="userId">The userId maintained in the ContInfT file on insert or modification of a
		/// record.  The default value is " ".</param>
		/// <param name="systemId">The systemId maintained in the ContInfT file on insert or
		/// modification of a record.  The default value is " ".</param>
		/// <returns>Returns a BtrStatus value indicating the success or failure of the file open operation.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The fixed integer arguments are specific to this file and are passed by position to
			// the base overload, so their order must be kept.
			_btrStatus = OpenFile(datFileName,
				accessMode,
				cacheTimeout,
				enableTimestamp,
				userId,
				systemId,
				177,
				185,
				189,
				-1,
				196,
				204,
				208,
				-1);

			return _btrStatus;
		}

		#endregion

		#region Get Methods

		/// <summary>
		/// Returns a value indicating whether the record exists in the current file
		/// usng the specified parameters.
		/// </summary>
		/// <param name="commonObject">ContInfT object to lookup.</param>
		/// <param name="keyNumber">Btrieve key number to use for the lookup.</param>
		/// <returns>Returns true if the record exists; Otherwise, false.</returns>
		public Boolean Exists(ref ContInfT commonObject, short keyNumber = 0)
		{
			// Not a read-only check: on success commonObject is replaced by the stored record, on
			// failure it is cleared, and the file position moves to the record found.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns a value indicating whether the record exists and, if exist,
		/// the corresponding record information is returned in the commonObject.
		/// </summary>
		/// <param name="commonObject">ContInfT object to lookup.</param>
		/// <param name="keyNumber">Btrieve key number to use for the lookup.</param>
		/// <returns>Returns true if the record exists; Otherwise, false.</returns>
		public Boolean Get(ref ContInfT commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK); 
		}
		
		/// <summary>
		/// Retrieves the first record in the current file that matches the specified
		/// ContInfT object and key number.
		/// </summary>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus GetEqual(ref ContInfT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record in the current file for the specified key number.
		/// Changes position of file to first record.
		/// </summary>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus GetFirst(ref ContInfT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Retrieves the next record in the current file that is greater than 
		/// the supplied ContInfT object and key number.
		/// </summary>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus GetGreater(ref ContInfT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the first record in the current file that is greater than
		/// or equal to the supplied ContInfT object and key number.
		/// </summary>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref ContInfT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the last record in the current file for the specified key number.
		/// </summary>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus GetLast(ref ContInfT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record in the current file that is less than the specified
		/// ContInfT object and key number.
		/// </summary>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus GetLess(ref ContInfT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record in the current file that is less than or equal
		/// to the index ContInfT object and key number.
		/// </summary>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus GetLessOrEqual(ref ContInfT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns a list of ContInfT objects retrieved first
		/// from the commonObject supplied and then the subsequent objects retrieved
		/// using the supplied keynumber.  If -1 is supplied as the key number then
		/// the find retrieves the entire file from the begining; The supplied commonObject
		/// is ignored.
		/// </summary>
		/// <param name="commonObject">ContInfT object to retrieve or null is ignored if keyNumber is -1.</param>
		/// <param name="keyNumber">Key to use for the lookup, or -1 to read the entire file.</param>
		/// <returns>Returns a list of objects; The list will be empty if no objects can be retrieved or ignored.</returns>
		/// <exception cref="ArgumentNullException">If commonObject object is null and keyNumber not -1.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If keyNumber is invalid.</exception>
		public List<ContInfT> GetList(ContInfT commonObject, short keyNumber)
		{
			// -1 selects the whole file; other negative numbers are rejected. Numbers above 2 pass
			// this check and only fail once a record is found, so a lookup that finds nothing
			// returns an empty list instead of throwing.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<ContInfT> retVal = new List<ContInfT>();

			bool addRecord = true;

			if (keyNumber == -1)
			{
				// Whole-file reads start at the first record in key 0 order and never look at
				// commonObject, so it may be null.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new System.ArgumentNullException("commonObject");
				}
					
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Positions on the first record whose key is greater than or equal to the supplied
				// values; the loop below then keeps records while they still match.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends on the first non-OK status, such as end of file, or on the first
			// record that fails the match. Records arrive in key order, so matching records are
			// contiguous and the first mismatch means no more follow.
			while ((_btrStatus == BtrStatus.OK) && (addRecord == true))
			{
				using (ContInfT temporaryContInfT = new ContInfT())
				{
					temporaryContInfT.tRecBuffer = _datFile.Record.ValueRaw;

					switch(keyNumber)
					{
						case -1:
							// Whole-file mode adds every record without any filtering.
							retVal.Add(GetRecordData());
						break;
						case 0:
							// Key 0 match: LinkType must always be equal, while Link, SubLink and
							// Seq are compared only when the supplied value is not blank.
							// Comparisons ignore case and surrounding spaces. Example: LinkType
							// "c" with a blank Link returns every record whose LinkType trims to
							// "C". A blank field followed by a set one stops at the first record
							// that differs in the set field rather than skipping it.
							if (temporaryContInfT.LinkType.Trim().ToUpper() == commonObject.LinkType.Trim().ToUpper())
							{
								if (temporaryContInfT.Link.Trim().ToUpper() != commonObject.Link.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Link.Trim()))
								{
									addRecord = false;
									// This break leaves the switch, not just the if, so the
									// current record is not added.
									break;
								}

								if (temporaryContInfT.SubLink.Trim().ToUpper() != commonObject.SubLink.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SubLink.Trim()))
								{
									addRecord = false;
									break;
								}

								if (temporaryContInfT.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									addRecord = false;
									break;
								}

								retVal.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
						break;
						case 1:
							// Key 1 follows the same rule as key 0, with InfoType in place of Seq.
							if (temporaryContInfT.LinkType.Trim().ToUpper() == commonObject.LinkType.Trim().ToUpper())
							{
								if (temporaryContInfT.Link.Trim().ToUpper() != commonObject.Link.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Link.Trim()))
								{
									addRecord = false;
									break;
								}

								if (temporaryContInfT.SubLink.Trim().ToUpper() != commonObject.SubLink.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SubLink.Trim()))
								{
									addRecord = false;
									break;
								}

								if (temporaryContInfT.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.InfoType.Trim()))
								{
									addRecord = false;
									break;
								}

								retVal.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
						break;
						case 2:
							// Key 2 requires ModifiedDate to match and compares ModifiedTime only
							// when one is supplied.
							if (temporaryContInfT.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (temporaryContInfT.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									addRecord = false;
									break;
								}

								retVal.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
						break;
						default:
							// Only reached when at least one record was found.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// The next read must use the same key as the positioning call so that records keep
				// coming in that key's order.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}	
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return retVal;

		}

		/// <summary>
		/// Retrieves the next record in the current file that matches the specified
		/// ContInfT object and key number.
		/// </summary>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus GetNext(ref ContInfT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the previous record in the current file that matches the specified
		/// ContInfT object and key number.
		/// </summary>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus GetPrevious(ref ContInfT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record (if any) that matches the requested bookmark.
		/// </summary>
		/// <param name="commonObject">ContInfT object used to return the record data.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.  If there is no bookmark
		/// then a manditory return value BtrStatus.CurrencyRequired is returned.</returns>
		public BtrStatus GoToBookMark(ref ContInfT commonObject)
		{
			// Without a bookmark nothing is read and commonObject is left as it was, not cleared.
			if (_datFile.BookmarkIsSet)
			{
				// Reads the bookmarked record directly by its stored position and key.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.OK)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();
				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.CurrencyRequired;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Retrieves the first record in the current file.  Changes position to this first record.
		/// </summary>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus StepFirst(ref ContInfT commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);	
		}

		/// <summary>
		/// Retrieves the last record in the current file.
		/// </summary>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus StepLast(ref ContInfT commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);	
		}
		
		/// <summary>
		/// Retrieves the next record in the current file.
		/// </summary>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus StepNext(ref ContInfT commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);	
		}

		/// <summary>
		/// Retrieves the previous record in the current file.
		/// </summary>
		/// <param name="commonObject">ContInfT object.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus StepPrevious(ref ContInfT commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);	
		}

		/// <summary>
		/// Retrieves a record from the current opened file and returns
		/// an instance of ContInfT holding the required data.
		/// </summary>
		/// <returns>ContInfT containing the record's data.</returns>
		private ContInfT GetRecordData()
		{
			ContInfT tmpRec = new ContInfT();
			tmpRec.tRecBuffer = _datFile.Record.ValueRaw;
			return tmpRec;
		}

		/// <summary>
		/// Executes one of the approved get operations and returns the
		/// result of the operation.
		/// </summary>
		/// <param name="operation">BtrOpCode value indicating the get operation to perform.</param>
		/// <param name="commonObject">ContInfT to find.</param>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <returns>BtrStatus value indicating the result of the operations</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ContInfT commonObject, short keyNumber = 0)
		{	//  Execute the Btrieve operation.  Return valid record data.
			// The Get operations take their key value from the record buffer, so the caller's
			// search values are loaded first. Step operations ignore the key and move in physical
			// record order, so keyNumber has no effect for them.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// An opcode not listed here leaves _btrStatus as the previous call set it.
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
				case BtrOpCode.GetGreaterThanOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLessThan:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessThanOrEqual:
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

			// On failure the object is cleared, so the caller's search values are lost and must be
			// set again before another lookup.
			if (_btrStatus == BtrStatus.OK)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
		}

		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes the record from the current file pointed that 
		/// matches the supplied ContInfT object and key number, 
		/// if it exists (returns true); otherwise, false is returned
		/// and no record is deleted.
		/// </summary>
		/// <param name="commonObject">ContInfT object to look for in
		/// the current file.</param>
		/// <param name="keyNumber">Key to use for the lookup.</param>
		/// <returns>True if record is deleted; Otherwise, false.</returns>
		public Boolean Delete(ContInfT commonObject, short keyNumber = 0)
		{	//  Execute the delete operation.  Return true if/when successful,
			//  false otherwise.

			if (Exists(ref commonObject, keyNumber))
			{
				// DeleteLast is called straight after the lookup so that it works on the record
				// Exists just found; no other file operation should run between the two. Because
				// Exists rewrites commonObject, the caller's object afterwards holds the deleted
				// record's data, or is cleared when nothing matched.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.OK)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		#endregion

		#region Insert Methods

		/// <summary>
		/// Inserts a new ContInfT into the currently opened datafile, 
		/// using the supplied ContInfT object.
		/// </summary>
		/// <param name="commonObject">ContInfT object to insert.  This reference object is 
		/// updated with the DAL's copy of the object on successful operation.</param>
		/// <returns>BtrStatus value indicating if the insert was successful or not.</returns>
		public BtrStatus Insert(ref ContInfT commonObject)
		{	//  Execute the Btrieve operation.

			// The insert takes its data from the record buffer, so the caller's values are loaded
			// first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// The engine's copy is taken back only on success, so the caller sees fields filled in
			// during the write, such as the timestamp fields when timestamping is enabled; on
			// failure the caller's object is left unchanged.
			if (_btrStatus == BtrStatus.OK)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus ;
		}

		/// <summary>
		/// Inserts or updates a ContInfT object depending on whether
		/// or not the record exists in the current file.
		/// </summary>
		/// <param name="commonObject">ContInfT object to use for the modification(s).</param>
		/// <param name="keyNumber">Key to use for modification.</param>
		/// <returns>True if operation is successful; Otherwise, false.</returns>
		public Boolean InsertOrUpdate(ContInfT commonObject, short keyNumber = 0)
		{
			// Exists below overwrites commonObject with the stored record when one is found and
			// clears it when not, so the data to write is copied out first. Without the copy,
			// Update would write the stored record back unchanged and Insert would add a cleared
			// record.
			ContInfT objectToSave = new ContInfT();
			objectToSave.tRecBuffer = commonObject.tRecBuffer;

			// The lookup also positions the file on the matching record, which Update relies on.
			// Afterwards the caller's commonObject holds the stored record or a cleared buffer,
			// never the data that was saved.
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref objectToSave) == BtrStatus.OK);
			else
				return (Insert(ref objectToSave) == BtrStatus.OK);
		}

		#endregion

		#region Lock Methods

		/// <summary>
		/// Saves the record (update or insert, depending on the last operation's
		/// status) and then locks a newly inserted record (multi-locked record).
		/// </summary>
		/// <param name="commonObject">ContInfT object to save.</param>
		/// <param name="keyNumber">Key to use for the lock operation.</param>
		/// <returns>BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus SaveAndLockMulti(ContInfT commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetDirectMultiLock);
		}

		/// <summary>
		/// Saves the record (update or insert, depending on the last operation's
		/// status) and then locks a newly inserted record (single-locked record).
		/// </summary>
		/// <param name="commonObject">ContInfT object to save.</param>
		/// <param name="keyNumber">Key to use for the lock operation.</param>
		/// <returns>BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus SaveAndLockSingle(ContInfT commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetDirectSingleLock);
		}
		#endregion

		#region Update Methods

		/// <summary>
		/// Updates the row pointed to by the current cursor position with
		/// the contents of the supplied ContInfT object.
		/// </summary>
		/// <param name="commonObject">ContInfT object used to update the table.  This
		/// reference object is update with the DAL's copy of the object on
		/// successful operation.</param>
		/// <returns>A BtrStatus value indicating the result of the operation.</returns>
		public BtrStatus Update(ref ContInfT commonObject)
		{	//  Execute the update operation.
			// Update writes over the record the file is currently positioned on, so a Get for that
			// record must come first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			// As with Insert, the buffer is copied back only on success.
			if (_btrStatus == BtrStatus.OK)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		#endregion

		#region Helper Methods
		
		private BtrStatus Save(ContInfT commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only no lock, single lock or multi lock is accepted; any other opcode throws before
			// the file is touched.
			if ((lockType != BtrOpCode.None) &&
				(lockType != BtrOpCode.GetDirectSingleLock) &&
				(lockType != BtrOpCode.GetDirectMultiLock))
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update or insert is chosen from the status left by the previous operation on this
			// instance, not from this record. Call this right after a successful Get so the
			// positioned record is updated; any non-OK status, such as a failed lookup or end of
			// file, leads to an insert.
			if (_btrStatus == BtrStatus.OK)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.OK)
				{
					// Locking only follows an insert; the update branch never locks. The lock call
					// replaces _btrStatus, so after an insert the returned status is the lock
					// result, and a locked record throws RecordLockedException even though the
					// insert has already gone through.
					switch (lockType)
					{
						case BtrOpCode.GetDirectSingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetDirectMultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Locks the current record in multi-record mode.
		/// The multi-locked record is associated with the supplied keyNumber.
		/// </summary>
		/// <param name="commonObject">ContInfT object to lock.</param>
		/// <param name="keyNumber">Key number to associate the record with.</param>
		/// <returns>True if operation is successful; Otherwise, false</returns>
		public Boolean LockMultiRecord(ref ContInfT commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The buffer is copied back whatever the lock status is.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// When the record is reported as locked, this throws RecordLockedException instead of
			// returning false; other failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.OK);
		}

		/// <summary>
		/// Locks the current record in single-record mode.
		/// The single-locked record is associated with the supplied keyNumber.
		/// </summary>
		/// <param name="commonObject">ContInfT object to lock.</param>
		/// <param name="keyNumber">Key number to associate the record with.</param>
		/// <returns>True if operation is successful; Otherwise, false</returns>
		public Boolean LockSingleRecord(ref ContInfT commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as the multi-record lock: a locked record throws, other failures return
			// false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			}

			return (_btrStatus == BtrStatus.OK);
		}
		#endregion
	}
}
