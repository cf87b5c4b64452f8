namespace QuaveVik.Zalvero.Common.DataAccess
{
	#region Namespaces

	using System;
	using System.Collections.Generic;
	using System.IO;
	using QuaveVik.Zalvero.Database;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;

	#endregion

	/// <summary>
	/// The PersonsDALC class is a data access layer for adding, editing, deleting, and accessing records in the persons.dat file. This class is almost impossible to test as a standalone, thus testing should be performed from the ZALVERO applications themselves.
	/// </summary>
	public class PersonsDALC : _BaseDALC
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the PersonsDALC class.
		/// </summary>
		public PersonsDALC()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the PersonsDALC class.
		/// </summary>
		public PersonsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			// Any status other than Ok ends construction with an exception, so construction
			// succeeds only when the open reports Ok.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					return;
				// A missing file gets its own exception type carrying the path; every other status
				// is reported by name in the message.
				case BtrStatus.FileNotFound:
					throw (new FileNotFoundException("Could not find DAT file.", datFileName));
				default:
					throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'"));
			}
		}

		#endregion

		#region Data File Access Methods

		/// <summary>
		/// Opens the persons.dat data file.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is stored as well as returned because the constructor reads _btrStatus
			// after this call. The numeric arguments are passed through unchanged to the base
			// open.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,		
			355,
			363,
			367,
			-1,
			374,
			382,
			386,
			-1);
			return _btrStatus;
		}
		#endregion

		#region GetByKey Methods

		/// <summary>
		/// Returns true if the matching record is found.  If found, the passed object will be updated with data from database.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>True of the object was found, false otherwise</returns>
		public bool Exists(ref Persons commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns true if the matching record is found.  If found, the passed object will be updated with data from database.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>True of the object was found, false otherwise</returns>
		public bool Get(ref Persons commonObject, short keyNumber = 0)
		{
			// True only when GetEqual returns Ok. A miss clears commonObject, and the exact status
			// stays in _btrStatus.
			return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		/// <summary>
		/// Tests for equality of key field and record, and if found, updates commonObject and returns Ok.  Otherwise, returns an error specific to the failure.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A BtrStatus indicating the disposition of the function.  BtrStatus.Ok will be returned if found.</returns>
		public BtrStatus GetEqual(ref Persons commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record in the database and updates the passed object with database values.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the first record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A BtrStatus indicating the disposition of the function.  BtrStatus.Ok will be returned if found.</returns>
		public BtrStatus GetFirst(ref Persons commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Tests for next greater record containing matching key field and record, and if found, updates commonObject and returns Ok.  Otherwise, returns an error specific to the failure.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A BtrStatus indicating the disposition of the function.  BtrStatus.Ok will be returned if found.</returns>
		public BtrStatus GetGreater(ref Persons commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Tests for greater or equal record containing matching key field and record, and if found, updates commonObject and returns Ok.  Otherwise, returns an error specific to the failure.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A BtrStatus indicating the disposition of the function.  BtrStatus.Ok will be returned if found.</returns>
		public BtrStatus GetGreaterOrEqual(ref Persons commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last record in the database and updates the passed object with database values.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the last record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A BtrStatus indicating the disposition of the function.  BtrStatus.Ok will be returned if found.</returns>
		public BtrStatus GetLast(ref Persons commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Tests for next lesser record containing matching key field and record, and if found, updates commonObject and returns Ok.  Otherwise, returns an error specific to the failure.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A BtrStatus indicating the disposition of the function.  BtrStatus.Ok will be returned if found.</returns>
		public BtrStatus GetLess(ref Persons commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Tests for lesser or equal record containing matching key field and record, and if found, updates commonObject and returns Ok.  Otherwise, returns an error specific to the failure.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A BtrStatus indicating the disposition of the function.  BtrStatus.Ok will be returned if found.</returns>
		public BtrStatus GetLessOrEqual(ref Persons commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Return a list of all objects matching the provided object's key for the given btrieve index.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  This is used as the matching criteria for object inclusion.</param>
		/// <param name="keyNumber">An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A list of objects containing all objects matching commonObject's key field(s).  The list will be empty if no matching records are found.</returns>
		public List<Persons> GetList(Persons commonObject, short keyNumber)
		{
			//first some parameter checks

			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			// Stays empty when the first read fails, for example on an empty file or when no key
			// is greater than or equal to commonObject's.
			List<Persons> objects = new List<Persons>();
			bool bMatch = true;

			// keyNumber -1 lists every record in key 0 order and never reads commonObject, which
			// may then be null. Keys 0, 1 and 2 list the records whose case number, SSN or last
			// name equals commonObject's.
			if (keyNumber == -1)
			{
				this._btrStatus = this._datFile.GetFirst(0);
			}
			else
			{

				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Positioning at the first key greater than or equal to commonObject's key and
				// then reading forward on the same key makes the matches one contiguous run, so
				// the loop can stop at the first record that differs.
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			while (this._btrStatus == BtrStatus.Ok && bMatch)
			{
				//get a current instance of the object for comparison
				using (Persons recordObject = new Persons())
				{
					// The comparisons below use this copy of the current record. Both sides are
					// trimmed and upper-cased, so "smith " matches "SMITH".
					recordObject.tRecBuffer = this._datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							//add this record object to the list
							objects.Add(this.GetRecordData());
							break;
						case 0:
							if (recordObject.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								// A blank Seq in commonObject lists every sequence of the case
								// number; a non-blank Seq ends the walk at the first record with a
								// different Seq.
								if (recordObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									bMatch = false;
									break;
								}
								//add this record object to the list
								objects.Add(this.GetRecordData());
								break;
							}
							else
							{
								bMatch = false;
								break;
							}
						case 1:
							if (recordObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
							{
								//add this record object to the list
								objects.Add(this.GetRecordData());
								break;
							}
							else
							{
								bMatch = false;
								break;
							}
						case 2:
							if (recordObject.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
							{
								//add this record object to the list
								objects.Add(this.GetRecordData());
								break;
							}
							else
							{
								bMatch = false;
								break;
							}
						default:
							// Key numbers above 2 throw only once a record has been read; if the
							// first read fails, an empty list is returned instead.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					} //switch
				} //using

				//try to get the next matching record
				if (keyNumber == -1)
				{
					this._btrStatus = this._datFile.GetNext(0);
				}
				else
				{
					// Reads continue on the key used for positioning, so records come back in that
					// key's order.
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}
			} //while

			return objects;
		}

		/// <summary>
		/// Gets the next database object and updates the passed object with database values.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the next record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A BtrStatus indicating the disposition of the function.  BtrStatus.Ok will be returned if found.</returns>
		public BtrStatus GetNext(ref Persons commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous database object and updates the passed object with database values.
		/// </summary>
		/// <param name="commonObject">An initialized Persons object with its key field(s) set.  The object will be populated with the previous record's data, if found.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>A BtrStatus indicating the disposition of the function.  BtrStatus.Ok will be returned if found.</returns>
		public BtrStatus GetPrevious(ref Persons commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		#endregion

		#region Bookmark Methods

		/// <summary>
		/// Retreives the last bookmarked record, if it exists.
		/// </summary>
		/// <param name="commonObject">An uninitialized (but not null) instance of the object being bookmarked.</param>
		/// <returns>Ok if successful, BookmarkNotSet if the bookmark does not exist or EndOfFile if the record specified by the bookmark cannot be found.</returns>
		/// <remarks>A bookmark is only valid as long as the DAT file remains open.</remarks>
		public BtrStatus GoToBookMark(ref Persons commonObject)
		{
			// Without a bookmark, commonObject is left untouched and BookmarkIdentifierNotSet is
			// returned. With one, a failed read clears commonObject as the get methods do.
			if (this._datFile.BookmarkIsSet)
			{
				// Reads by the stored bookmark position together with the key number saved with
				// it.
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (this._btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return this._btrStatus;
			}
			else
			{
				this._btrStatus = BtrStatus.BookmarkIdentifierNotSet;
				return this._btrStatus;
			}
		}

		#endregion

		#region Navigational Methods

		/// <summary>
		/// Retreives the first matching record from the database, if it exists.
		/// </summary>
		/// <param name="commonObject">The object to be selected. The object must be initialized, even if it is matching all.</param>
		/// <returns>The matching object, through the commonObject parameter.</returns>
		/// <remarks>This method differs from GetFirst in that it retreives records sequentially from the current record location.  GetFirst moves the record pointer to the first record first.</remarks>
		public BtrStatus StepFirst(ref Persons commonObject)
		{

			// Step operations take no key, so commonObject's key fields do not choose the record
			// read. commonObject is still cleared if the step fails.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Retreives the last matching record from the database, if it exists.
		/// </summary>
		/// <param name="commonObject">The object to be selected. The object must be initialized, even if it is matching all.</param>
		/// <returns>The matching object, through the commonObject parameter.</returns>
		/// <remarks>This method differs from GetLast in that it retreives records sequentially from the current record location.  GetLast moves the record pointer to the last record first.</remarks>
		public BtrStatus StepLast(ref Persons commonObject)
		{

			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Retreives the Next matching record from the database, if it exists.
		/// </summary>
		/// <param name="commonObject">The object to be selected. The object must be initialized, even if it is matching all.</param>
		/// <returns>The matching object, through the commonObject parameter.</returns>
		/// <remarks>This method differs from GetNext in that it retreives records sequentially from the current record location.  GetNext moves the record pointer to the next record first.</remarks>
		public BtrStatus StepNext(ref Persons commonObject)
		{

			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Retreives the Previous matching record from the database, if it exists.
		/// </summary>
		/// <param name="commonObject">The object to be selected. The object must be initialized, even if it is matching all.</param>
		/// <returns>The matching object, through the commonObject parameter.</returns>
		/// <remarks>This method differs from GetPrevious in that it retreives records sequentially from the current record location.  GetPrevious moves the record pointer to the previous record first.</remarks>
		public BtrStatus StepPrevious(ref Persons commonObject)
		{

			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private Persons GetRecordData()
		{
			Persons newObject = new Persons();
			newObject.tRecBuffer = this._datFile.Record.ValueRaw;
			return newObject;
		}
		#endregion

		#region Common Private Methods

		/// <summary>
		/// Shared body of every get and step method: loads commonObject's buffer into the file
		/// record, runs the operation, then copies the result back. On any status other than Ok
		/// commonObject is cleared, so a failed lookup also wipes the key fields the caller set.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Persons commonObject, short keyNumber = 0)
		{
			//establish the record to be used to process this function
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Step operations take no key number, so keyNumber only matters for the Get codes.
			switch (operation)
			{
				case BtrOpCode.GetEqual:
					this._btrStatus = this._datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					this._btrStatus = this._datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater:
					this._btrStatus = this._datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual:
					this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					this._btrStatus = this._datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLess:
					this._btrStatus = this._datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessOrEqual:
					this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GetNext:
					this._btrStatus = this._datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.GetPrevious:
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

			//update the commonObject's data with what was retreived (or not) from the data file object
			if (this._btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return this._btrStatus;
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// Executes a delete operation. Returns true if the record is deleted, false otherwise.
		/// </summary>
		/// <param name="commonObject">A PersonsobjectName object of a matching record to be deleted.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>True or False.</returns>
		public bool Delete(Persons commonObject, short keyNumber = 0)
		{
			// Exists runs GetEqual on keyNumber, which makes the matching record current and
			// overwrites commonObject with it, and the delete that follows acts on that record. A
			// record that isn't found returns false without deleting anything.
			if (this.Exists(ref commonObject, keyNumber))
			{
				// Any status other than Ok returns false; the status itself stays in _btrStatus
				// for the caller to inspect.
				this._btrStatus = this.DeleteLast();

				if (this._btrStatus == BtrStatus.Ok)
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


		#region Insertion Methods

		/// <summary>
		/// Executes an insert operation.  Sets commonObject to the record actually inserted by Btrieve.
		/// </summary>
		/// <param name="commonObject">A PersonsobjectName object to be inserted.</param>
		/// <returns>The BtrStatus returned from the insert operation.</returns>
		/// <remarks>If using a Btrieve access mode, the commonObject parameter will be updated with the values actually inserted into the database. The calling procedure has the option to look at the returned values from the database and remove any superflous string data.  If using local data files, the record will be appended to the end of the data file, and the commonObject will remain unchanged.</remarks>
		public BtrStatus Insert(ref Persons commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();

			// commonObject is refreshed from the file record only on Ok. On failure it keeps the
			// caller's data, unlike the get methods, which clear it.
			if (this._btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}
		#endregion

		#region Save Methods

		/// <summary>
		/// Save the record, and match previously retreived data for the primary key if desired.
		/// </summary>
		/// <param name="commonObject">The Persons object with updated data that is to be saved.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>True if the record is inserted or updated by the Exists/Update/Insert methods accordingly,  False otherwise.</returns>
		/// <remarks>This method will return false if multiple copies of the same record are inserted due to the select key not being unique.  Care must be taken to only use the Save method on keys that are guaranteed to be unique or true, otherwise unpredictable results may occur.</remarks>
		public bool InsertOrUpdate(Persons commonObject, short keyNumber = 0)
		{
			// Exists writes the found record into the object it is given, or clears it on a miss,
			// so the lookup uses the copy newObject and commonObject is what gets written.
			Persons newObject = new Persons();
			newObject.tRecBuffer = commonObject.tRecBuffer;
			// Exists leaves the record it found as the current one, and the update that follows
			// acts on that record. A miss on keyNumber leads to an insert instead.
			if (this.Exists(ref newObject, keyNumber))
			{
				return (this.Update(ref commonObject) == BtrStatus.Ok);
			}
			else
			{
				return (this.Insert(ref commonObject) == BtrStatus.Ok);
			}

		}

		/// <summary>
		/// Save the record and locks it for modifications.
		/// </summary>
		/// <param name="commonObject">The object with updated fields to be saved.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>BtrStatus indicating the outcome of the operation.  Please see the BtrStatus enumeration for values that can be returned.</returns>
		/// <remarks>The record is updated if the last operation succeeded, otherwise it is inserted and then locked.</remarks>
		public BtrStatus SaveAndLockMulti(Persons commonObject, short keyNumber = 0)
		{
			// The lock is taken only when Save inserts; an update leaves the record unlocked.
			return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>
		/// Save the record.
		/// </summary>
		/// <param name="commonObject">The Persons object with updated fields to be saved.</param>
		/// <param name="keyNumber">Optional.  An Integer wrapper object used to specify a specific Btrieve Index for the query.  Use Index Zero (0) to use the Primary Index.</param>
		/// <returns>BtrStatus indicating the outcome of the operation.  Please see the BtrStatus enumeration for values that can be returned.</returns>
		/// <remarks>The record is updated if the last operation succeeded, otherwise it is inserted and then locked.</remarks>
		public BtrStatus SaveAndLockSingle(Persons commonObject, short keyNumber = 0)
		{
			// Same as SaveAndLockMulti, with a single-record lock after an insert.
			return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		#endregion

		#region Update Methods

		/// <summary>
		/// Executes an update operation.  This updates commonObject to the record actually updated by Btrieve.
		/// </summary>
		/// <param name="commonObject">A PersonsobjectName object to be updated.</param>
		/// <returns>The BtrStatus returned from the update operation.</returns>
		/// <remarks>If using a Btrieve access mode, the commonObject parameter will be updated with the values actually updated into the database. The calling procedure has the option to look at the returned values from the database and remove any superflous string data.  If using local data files, the record will be updated in place, and the commonObject will remain unchanged.</remarks>
		public BtrStatus Update(ref Persons commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.UpdateRecord(-1);

			// commonObject is refreshed only on Ok. On failure it keeps the caller's data and is
			// not cleared.
			if (this._btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}
		#endregion

		#region Common Private Methods

		/// <summary>
		/// Writes commonObject's buffer to the file and, after an insert only, locks the new record
		/// by keyNumber. lockType must be NOTAPPLICABLE, LockSingle or LockMulti, otherwise
		/// ArgumentOutOfRangeException is thrown before anything is written.
		/// </summary>
		private BtrStatus Save(Persons commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NOTAPPLICABLE)
		{
			if (lockType != BtrOpCode.NOTAPPLICABLE && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Update or insert is chosen from the status left by the previous operation on this
			// instance, not from a lookup done here. Run Get, GetEqual or a lock on the same key
			// just before calling Save, so that Ok means the record exists and is current.
			if (this._btrStatus == BtrStatus.Ok)
			{
				//The record was found, so update it.
				this._btrStatus = this._datFile.UpdateRecord(-1);
			}
			else
			{
				//Try to insert the record
				//The record was not found, so insert one
				this._btrStatus = this._datFile.InsertRecord();

				if (this._btrStatus == BtrStatus.Ok)
				{
					//IT'S INSERTED - NOW LOCK IT IF NECESSARY
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMulti:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return this._btrStatus;
		}
		#endregion

		#region Record Locking Methods

		/// <summary>
		/// Locks the specified record for multiple data base administrative purporses.
		/// </summary>
		/// <param name="commonObject">The object to be locked. A copy of the locked record is returned in this parameter.</param>
		/// <param name="keyNumber">The index to use when retreiving the matching record for locking.</param>
		/// <returns>True if the record is locked, false otherwise.</returns>
		/// <remarks>This is the personnel lock that other users data alteration requests in addition to normal data read requests are denied. This is the exclusive lock, which means that other users with the exclusive locks are denied all other access to the file while one user has this locked.</remarks>
		public bool LockMultiRecord(ref Persons commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject holds the file
			// record's contents even when the lock fails.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// A lock refused because the record or file is in use is thrown as
			// RecordLockedException rather than returned; other failures return false.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (this._btrStatus == BtrStatus.Ok);
		}

		/// <summary>
		/// Locks the specified record for single user use.
		/// </summary>
		/// <param name="commonObject">The object to be locked. A copy of the locked record is returned in this parameter.</param>
		/// <param name="keyNumber">The index to use when retreiving the matching record for locking.</param>
		/// <returns>True if the record is locked, false otherwise.</returns>
		/// <remarks>This is the single exclusive lock that is recommended for most applications.  Attempts to update a record that has been exclusively locked by another user are denied. The lock is active until all instances including the users own, of the update or write request are finished.</remarks>
		public bool LockSingleRecord(ref Persons commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// As in LockMultiRecord, an in-use refusal throws and other failures return false.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (this._btrStatus == BtrStatus.Ok);
		}
		#endregion
	} //class
} //namespace
