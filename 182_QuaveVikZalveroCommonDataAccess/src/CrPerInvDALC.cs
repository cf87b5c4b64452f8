using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Provides a Data Access Layer (DAL) object for accessing the CrPerInv table.
	/// </summary>
	public class CrPerInvDALC : _BaseDALC
	{
		/// <summary>
		/// Default constructor.  It is assumed that the developer will follow up this call with a call to the <see cref="OpenFile"/> method.
		/// </summary>
		public CrPerInvDALC()
		{
		}

		/// <summary>
		/// Parameterized constructor that calls the <see cref="OpenFile"/> method and opens the table specified by the <paramref name="datFileName"/> parameter.
		/// </summary>
		public CrPerInvDALC(String datFileName, String userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// This constructor turns the open status into exceptions. The default constructor
			// instead leaves the caller to check the status that OpenFile returns.
			switch (base._btrStatus)
			{
				case BtrStatus.Success:
					break;
				// Missing files are reported separately so callers can tell an absent file from
				// other open failures.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#region Business Logic Methods
		/// <summary>
		/// Opens the file with the specified access settings.
		/// </summary>
		public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, String userId = " ", String systemId = " ")
		{
			// The status is kept in _btrStatus as well as returned, since later methods such as
			// Save branch on the last status.
			base._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 585, 593, 597, -1, 604, 612, 616, -1);
			return base._btrStatus;
		}

		/// <summary>
		/// Determines if a CrPerInv record exists in the database.
		/// </summary>
		/// <param name="commonObject">
		/// Matching values to be provided for all segments of the identified key.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies whiich key that will be used to determine if the record exists.
		/// </param>
		/// <returns>
		/// A value indicating whether the CrPerInv record exists in the database.
		/// </returns>
		public bool Exists(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			// This is a full GetEqual, not a read-only test. On success commonObject is replaced
			// by the stored record and the file is positioned on it; on failure commonObject is
			// cleared.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first (equal to) occurrence in the database where all values 
		/// match the values in the provided object.
		/// </summary>
		/// <param name="commonObject">
		/// Matching values to be provided for all segments of the identified key.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used for the search.
		/// </param>
		/// <returns>
		/// True/False indicating whether the record was retrieved (and also the EditMode).
		/// </returns>
		public bool Get(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		/// <summary>
		/// Retrieves the first (equal to) occurrence in the database where all values 
		/// match the values in the provided object.
		/// </summary>
		/// <param name="commonObject">
		/// Matching values to be provided for all segments of the identified key.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used for the search.
		/// </param>
		/// <returns>
		/// A condition code of BtrStatus.Success indicates that a record equal to the 
		/// specified values has been returned.
		/// </returns>
		public BtrStatus GetEqual(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqualTo, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Moves the pointer to the first record in the database, considering the sort sequence 
		/// of the specified key number, and returns that record in the object.
		/// </summary>
		/// <param name="commonObject">
		/// Used to return the contents of the first record in the database.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the index to be used to determine "first".
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus GetFirst(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first occurrence in the database where the FIRST segment of the 
		/// index is greater than, but not equal to, the corresponding values in the provided 
		/// object.  The Get Greater function does not compare beyond the first segment of an 
		/// index which is defined over multiple segments
		/// </summary>
		/// <param name="commonObject">
		/// Used as the lower value in the search.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used for the search.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus GetGreater(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first occurrence in the database where the FIRST segment of the 
		/// index is greater than or equal to the corresponding values in the provided 
		/// object.  The Get Greater or Equal function does not compare beyond the first 
		/// segment of an index which is defined over multiple segments.
		/// </summary>
		/// <param name="commonObject">
		/// Used as the lower value in the search.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used for the search.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus GetGreaterOrEqual(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the last record in the file using the sort sequence of the 
		/// key specified.
		/// </summary>
		/// <param name="commonObject">
		/// Used to return the last record from the database.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used to determine "last".
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus GetLast(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the last record in the database where the FIRST segment of the 
		/// index is less than, but not equal to, the corresponding values in the provided 
		/// object.  The Get Less function does not compare beyond the first segment of 
		/// an index which is defined over multiple segments
		/// </summary>
		/// <param name="commonObject">
		/// Used as the comparison value in the search.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used for the search.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus GetLess(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the last record in the database where the FIRST segment of the 
		/// index is less than or equal to the corresponding values in the provided 
		/// object.  The Get Less or Equal function does not compare beyond the first 
		/// segment of an index which is defined over multiple segments.
		/// </summary>
		/// <param name="commonObject">
		/// Used as the comparison value in the search.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used for the search.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus GetLessOrEqual(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a list of items from the database based on the supplied filter criteria.
		/// </summary>
		/// <param name="commonObject">
		/// An instance of the CommonObject that should be used to establish the key values for the filter criteria.
		/// </param>
		/// <param name="keyNumber">
		/// Indicates which key in the database should be used for the filter criteria.  A value of -1 returns all records.
		/// </param>
		/// <returns>
		/// A list of CommonObjects.  If no items were found in the database, an empty list is returned.  NULL is
		/// never be returned by this method.
		/// </returns>
		public List<CrPerInv> GetList(CrPerInv commonObject, Int16 keyNumber)
		{
			// -1 means "all records"; 0 to 3 select a filter. Lower values are rejected before any
			// file access.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<CrPerInv> list = new List<CrPerInv>();
			bool keepReading = true;
			// With -1 the walk follows key 0 from the first record and applies no filter, so
			// commonObject may be null in this case only.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// The search values come from commonObject's buffer. The records that follow are
				// compared field by field below, not by the whole key.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The walk stops at the first record that fails the filter. It relies on the index
			// order to keep all matching records together, starting at the GetGreaterOrEqual
			// position. One further GetNext still runs after keepReading turns false, so the file
			// ends up past the last record examined.
			while (_btrStatus == BtrStatus.Success && keepReading)
			{
				//	Determine whether the record matches the pattern being used.
				using (CrPerInv tmpRec = new CrPerInv())
				{
					// tmpRec is used only to read the fields being compared; the record added to
					// the list is built separately by GetRecordData.
					tmpRec.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							list.Add(GetRecordData());
							break;
						case 0:
							// All comparisons trim and upper-case both sides, so padding and
							// letter case are ignored. For example, "ab " matches "AB".
							if (tmpRec.CrPersonGUID.Trim().ToUpper() == commonObject.CrPersonGUID.Trim().ToUpper())
							{
								// A blank type code or unit GUID in the filter acts as "any". A
								// non-blank one that differs ends the walk rather than skipping
								// the record.
								if (tmpRec.PersonInvolvementTypeCode.Trim().ToUpper() != commonObject.PersonInvolvementTypeCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PersonInvolvementTypeCode.Trim()))
									keepReading = false;
								else if (tmpRec.CrUnitGUID.Trim().ToUpper() != commonObject.CrUnitGUID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CrUnitGUID.Trim()))
									keepReading = false;
								else
								{
									list.Add(GetRecordData());
								}
							}
							else
								keepReading = false;
							break;
						case 1:
							if (tmpRec.CrUnitGUID.Trim().ToUpper() == commonObject.CrUnitGUID.Trim().ToUpper())
							{
								if (tmpRec.PersonInvolvementTypeCode.Trim().ToUpper() != commonObject.PersonInvolvementTypeCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PersonInvolvementTypeCode.Trim()))
									keepReading = false;
								else
								{
									list.Add(GetRecordData());
								}
							}
							else
								keepReading = false;
							break;
						case 2:
							// Keys 2 and 3 filter on a single field only; every following record
							// with the same value is collected.
							if (tmpRec.NonMotrStrikingCrUnitGUID.Trim().ToUpper() == commonObject.NonMotrStrikingCrUnitGUID.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
								keepReading = false;
							break;
						case 3:
							if (tmpRec.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
								keepReading = false;
							break;
						// A key number above 3 is rejected only here, after a record has been
						// read. If the positioning call finds nothing, an empty list is returned
						// instead of an exception.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				//	Retrieve the next item for the next loop through.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}
			return list;
		}

		/// <summary>
		/// Moves the pointer to the next record in the database, considering the sort sequence 
		/// of the specified key number, and returns that record in the object.
		/// </summary>
		/// <param name="commonObject">
		/// Must contain the current record.  Used to return the next record from the database.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the sort sequence.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus GetNext(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Moves the pointer to the previous record in the database, considering the sort sequence 
		/// of the specified key number, and returns that record in the object.
		/// </summary>
		/// <param name="commonObject">
		/// Must contain the current record.  Used to return the previous record.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the sort sequence.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus GetPrevious(ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record that was indicated by the Bookmark properties.
		/// </summary>
		/// <param name="commonObject">
		/// The common object to be used to store the retrieved record's data.
		/// If the record can't be retrieved, then the object is cleared of any
		/// preexisting values.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		/// <remarks>
		/// The user must specifically set the bookmark values before calling this method.  This
		/// is typically done by issuing a get 'call' and then setting the data file's bookmark,
		/// prior to calling this (<see cref="GoToBookMark"/>) method.
		/// </remarks>
		public BtrStatus GoToBookMark(ref CrPerInv commonObject)
		{
			// With no bookmark set, no file call is made; commonObject is left untouched and
			// InvalidPositionBlock is returned.
			if (_datFile.BookmarkIsSet)
			{
				// GetDirect repositions on the bookmarked record using the key recorded with the
				// bookmark. Later Next and Previous calls then follow that key's order.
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
				_btrStatus = BtrStatus.InvalidPositionBlock;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Moves to the first record in the file (ignoring any indexes), and returns that record in the object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The object used to return the record.  If no command objects are found, the object is initialized.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus StepFirst(ref CrPerInv commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Moves to the last record in the file (ignoring any indexes), and returns that record in the object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The object used to return the record.  If no command objects are found, the object is initialized.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus StepLast(ref CrPerInv commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Moves to the next physical record in the file (ignoring any indexes) and returns that record in the object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The object used to return the record.  If no command objects are found, the object is initialized.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus StepNext(ref CrPerInv commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Moves to the previous physical record in the file (ignoring any indexes) and returns that record in the object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The object used to return the record.  If no command objects are found, the object is initialized.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus StepPrevious(ref CrPerInv commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Retrieves the data for the current record in the buffer and returns it in an object.
		/// </summary>
		/// <returns>
		/// The contents of the data file's Record buffer in a copy of 
		/// the file's object class.
		/// </returns>
		private CrPerInv GetRecordData()
		{
			// Each call builds a new object from the current record buffer, so repeated calls do
			// not share one object.
			CrPerInv commonObject = new CrPerInv();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}
		/// <summary>
		/// Executes the a Btrieve operation and updates the common object based on the results.
		/// </summary>
		/// <param name="operation">
		/// Specifies which action to execute.
		/// </param>
		/// <param name="commonObject">
		/// The common object to be updated with the retrieved data.
		/// </param>
		/// <param name="keyNumber">
		/// The key number to be used for the retrieval operation.
		/// </param>
		/// <returns>
		/// The execution code of the operation.
		/// </returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrPerInv commonObject, Int16 keyNumber = 0)
		{
			// Get operations take their key values from the record buffer, so it is loaded from
			// commonObject first. For GetNext and GetPrevious this is why commonObject must hold
			// the current record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// An operation code not listed here makes no file call and leaves _btrStatus from the
			// previous operation. That stale status then decides whether commonObject is filled or
			// cleared.
			switch (operation)
			{
				case BtrOpCode.GetEqualTo:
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
				// On any failure, including end of file and key not found, the object is cleared.
				// Callers cannot reuse its key values for a retry.
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion

		#region Relational Methods
		/// <summary>
		/// Deletes a CrPerInv record in the database where all values 
		/// match the values in the provided object.
		/// </summary>
		/// <param name="commonObject">
		/// Matching values to be provided for all segments of the identified key.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used for the search.
		/// </param>
		/// <returns>
		/// True/False indicating whether the record was deleted.
		/// </returns>
		public bool Delete(CrPerInv commonObject, Int16 keyNumber = 0)
		{
			// Exists both tests for the record and makes it the current one; DeleteLast acts on
			// that current record. As a side effect the caller's object is filled with the stored
			// record, or cleared if nothing matched.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// Adds a new item to the database.
		/// </summary>
		/// <param name="commonObject">
		/// The object that represents the data to be added to the database.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus Insert(ref CrPerInv commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				// The object is refreshed only on success; after a failed insert it still holds
				// the caller's values.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts a new record or updates an existing record in the database based on
		/// whether a record that matches the supplied key already exists in the database.
		/// </summary>
		/// <param name="commonObject">
		/// The business object to be saved to the database.
		/// </param>
		/// <param name="keyNumber">
		/// The key number that should be used for the insert (default) or update operation.
		/// </param>
		/// <returns>
		/// True/False indicating whether the record was saved.
		/// </returns>
		public bool InsertOrUpdate(CrPerInv commonObject, Int16 keyNumber = 0)
		{
			// The copy is taken before Exists because Exists overwrites commonObject with the
			// stored record on a match and clears it on a miss. Either way the caller's new values
			// would be lost before they are written.
			CrPerInv objCpy = new CrPerInv();
			objCpy.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				// Exists has just made the matching record the current one, and Update writes over
				// that current record. Any other file call placed between the two would change
				// what gets overwritten.
				return (Update(ref objCpy) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref objCpy) == BtrStatus.Success);
			}
		}

		/// <summary>
		/// Saves the data in the supplied object to the file.
		/// </summary>
		/// <param name="commonObject">
		/// The business object to be saved to the database.
		/// </param>
		/// <param name="keyNumber">
		/// The key number to match if the record already exists and needs
		/// to be updated in the database.
		/// </param>
		/// <returns>
		/// Any execution codes returned by the database lock action.
		/// </returns>
		public BtrStatus SaveAndLockMulti(CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLockOperation);
		}

		/// <summary>
		/// Saves the data in the supplied object to the file.
		/// </summary>
		/// <param name="commonObject">
		/// The business object to be saved to the database.
		/// </param>
		/// <param name="keyNumber">
		/// The key number to match if the record already exists and needs
		/// to be updated in the database.
		/// </param>
		/// <returns>
		/// Any execution codes returned by the database lock action.
		/// </returns>
		public BtrStatus SaveAndLockSingle(CrPerInv commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.AcquireSingleLock);
		}

		/// <summary>
		/// Modifies an existing item in the database.
		/// </summary>
		/// <param name="commonObject">
		/// The object that contains the data to be updated in the database.
		/// </param>
		/// <returns>
		/// The execution code that was returned by the database action.
		/// </returns>
		public BtrStatus Update(ref CrPerInv commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update writes over the current record, so a Get or lock on the same record must come
			// right before it.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				// The object is refreshed only on success; after a failed update it still holds
				// the caller's values.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Saves the data in the supplied object to the file.
		/// </summary>
		/// <param name="commonObject">
		/// The business object to be saved to the database.
		/// </param>
		/// <param name="keyNumber">
		/// The key number to match if the record already exists and needs
		/// to be updated in the database.
		/// </param>
		/// <param name="lockType">
		/// The type of lock to acquire on the record, if applicable.
		/// </param>
		/// <returns>
		/// Any execution codes returned by the database lock action.
		/// </returns>
		private BtrStatus Save(CrPerInv commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Uninitialized)
		{
			// Only Uninitialized, AcquireSingleLock and MultiLockOperation get past these nested
			// checks; any other code throws before the record buffer is touched.
			if (lockType != BtrOpCode.Uninitialized)
				if (lockType != BtrOpCode.AcquireSingleLock)
					if (lockType != BtrOpCode.MultiLockOperation)
						throw new ArgumentOutOfRangeException("lockType");

			//	If the record doesn't exist, add it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save does no lookup of its own. It branches on whatever status the previous file
			// call left, so callers must run a Get or Exists on the target key first. A successful
			// Get means the record is current and is overwritten; any other status leads to an
			// insert.
			if (_btrStatus == BtrStatus.Success)
				_btrStatus = _datFile.UpdateRecord(-1);
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// Locks are taken only after a fresh insert, never on the update path. The
					// lock methods store their own status in _btrStatus, so a failed lock replaces
					// the insert's Success in the returned value. A lock held elsewhere raises
					// RecordLockedException even though the row was already inserted.
					switch (lockType)
					{
						case BtrOpCode.AcquireSingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultiLockOperation:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Acquires a multiple-record lock on the record that matches the supplied object.
		/// </summary>
		/// <param name="commonObject">
		/// Matching values for the identified key.  Used to return the locked record.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used for the lock.
		/// </param>
		/// <returns>
		/// True/False indicating whether the record was locked.
		/// </returns>
		public bool LockMultiRecord(ref CrPerInv commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// Unlike the Get methods, the buffer is copied back whatever the status, so on failure
			// commonObject holds the buffer as the file call left it.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record or file locked by someone else raises an exception. Other failures only
			// return false, with the status available in _btrStatus.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// Acquires a single-record lock on the record that matches the supplied object.
		/// </summary>
		/// <param name="commonObject">
		/// Matching values for the identified key.  Used to return the locked record.
		/// </param>
		/// <param name="keyNumber">
		/// Specifies the key to be used for the lock.
		/// </param>
		/// <returns>
		/// True/False indicating whether the record was locked.
		/// </returns>
		public bool LockSingleRecord(ref CrPerInv commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the status, as in LockMultiRecord.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record or file locked by someone else raises an exception. Other failures only
			// return false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.Success;
		}
		#endregion
	}
}
