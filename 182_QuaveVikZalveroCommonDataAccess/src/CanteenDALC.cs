using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data-access wrapper for Canteen records. Every operation stores its result in _btrStatus and
	/// moves the file position, and Save and Update depend on both, so the order of calls on one
	/// instance matters.
	/// </summary>
	public class CanteenDALC : _BaseDALC
	{
		#region --- Constructors -----------------------------------------------------------------

		/// <summary>
		/// Default constructor.  The DAT file must be opened with OpenFile() before this
		/// instance is used.
		/// </summary>
		public CanteenDALC() : base()
		{
			//No implementation required
		}

		/// <summary>
		/// Constructor definition that accepts parameters to open a specific DAT file.  
		/// Throws when the file cannot be found or opened.
		/// </summary>
		/// <param name="datFileName">Path and file name to the data file.  When no directory 
		/// is specified, the system will use the search sequence (in order) ->
		/// local directory, search path, and finally the PATH environment variable. Only
		/// applicable to local or CAD.</param>
		/// <param name="userId">4-character Btrieve session user Id.</param>
		/// <param name="enableTimestamp">Will have the DLL stamp the USR_ID field if one is present in the 
		/// file and the number of bytes in the field is greater than or equal to 4.</param>
		/// <param name="accessMode">Determines whether file will be open as READ_ONLY or in 
		/// READ_WRITE mode.</param>
		/// <param name="cacheTimeout">Time in minutes after which the cache is refreshed.  If less than 0
		/// then the cache is never refreshed.</param>
		/// <param name="systemId">(Optional) 4-character namespace Id that 
		/// identifies the system environment under which the file was opened.</param>
        public CanteenDALC(string datFileName, string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.BTRV_SINGLE_USER,
            int cacheTimeout = -1,
            string systemId = " ")
            : base()
		{
			//Open the file
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			//File not found
			if (_btrStatus == BtrStatus.FILE_NOT_FOUND)
			{
				// A missing file is checked before any other failure so that callers can catch it
				// apart from other open errors, which surface as IOException carrying the status.
				throw new FileNotFoundException("Could not find DAT file.", datFileName);
			}

			//Could not open file
			else if (_btrStatus != BtrStatus.SUCCESS)
			{
				throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		#region ---- OpenFile ------------------------------------------------------------------------

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.BTRV_SINGLE_USER, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is stored in _btrStatus as well as returned, because the parameterised
			// constructor reads _btrStatus straight after this call to decide whether to throw.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                231,
                239,
                243,
				-1,
                250,
                258,
                154,
                -1
			);

			return _btrStatus;
		}
		#endregion

		#region --- Exists -----------------------------------------------------------------------
		/// <summary>
		/// This method determines whether or not a specific record exists in the 
		/// datFile based upon the Primary Key specified as the KeyNumber parameter.
		/// </summary>
		/// <param name="commonObject">The Common Object that should contain all the 
		/// key information needed to seek the desired data record.</param>
		/// <param name="keyNumber">(Optional) The Id of the Btrieve Index (key) to be 
		/// utilized for this operation.</param>
		/// <returns>Boolean</returns>
		public bool Exists(ref Canteen commonObject, short keyNumber = 0)
		{
			// This is a full GetEqual, not a read-only test. On success commonObject is
			// overwritten with the stored record, on failure it is cleared, and the file position
			// moves either way.
			return this.Get(ref commonObject, keyNumber);
		}
		#endregion

		#region --- Get --------------------------------------------------------------------------
		/// <summary>
		/// This method calls the GetEqual() method using the specified Btrieve Key to return 
		/// a boolean result.  If GetEqual() is successful a true indicator is returned.
		/// </summary>
		/// <param name="commonObject">The Common Object intialized with the necessary data
		/// to return the correct matching data record. If processing is successful the Common 
		/// Object is subsequently populated with the data of the returned record.</param>
		/// <param name="keyNumber">(Optional) The Id of the Btrieve Index to be used for this 
		/// operation.  Key numbers begin at 0.</param>
		/// <returns>True if the method executes successfully, false if not.</returns>
		public bool Get(ref Canteen commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.SUCCESS);
		}
		#endregion

		#region --- GetEqual ---------------------------------------------------------------------
		/// <summary>
		/// This method utilizes the supplied (in order) Common Object's Value 
		/// and Key Index properties to attempt to locate a matching record in the database.  If 
		/// successful, the matching record is returned as the return parameter and the result code
		/// from the operation returned to the caller of the function.
		/// </summary>
		/// <param name="commonObject">The Common Object which contains the requisite field values 
		/// used to locate a matching record within the database.  If the Common Object screen 
		/// references a child object, only the root object level instance will be updated with 
		/// the matching record when the method completes successfully.</param>
		/// <param name="keyNumber">(Optional) The Id of the Key (Index) in the database that should 
		/// be used when performing the operation.  All Key Id's are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetEqual(ref Canteen commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
		}
		#endregion

		#region --- GetFirst ---------------------------------------------------------------------
		/// <summary>
		/// This method attempts to locate the first matching record of a database based upon the 
		/// Key used.  This method will utilize (in order) the Common Object's Value, KeyIndex 
		/// KeyValue and ForeignKeyOverride properties to attempt to locate a matching record.
		/// 
		/// If no Common Object value is specified it will attempt to find the first record 
		/// in the database based upon the specified Key.  The ForeignKeyOverride property should
		/// be set TRUE when you want to identify a record by its foreign key.
		/// 
		/// The matching record will be populated to the supplied Common Object when 
		/// the operation is successful.
		/// </summary>
		/// <param name="commonObject">(Optional) The Common Object which contains the 
		/// field values used to locate a matching record (if one exists) within the database.
		/// If provided the record returned, if successful, will be the first record according to the
		/// key order specified.  If defined <paramref name="commonObject"/>'s stored values 
		/// will be overwritten as a result of the call to this method.  If a Common Object
		/// is not supplied the expected return value should be discarded in 
		/// favor of instantiating a new Common Object of the same type using
		/// CreateFromBuffer() as necessary.
		/// </param>
		/// <param name="keyNumber">(Optional) The key number/index used to perform
		/// the operation.  If not supplied it will utilize the 0 key index.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetFirst(ref Canteen commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
		}
		#endregion

		#region --- GetGreater -------------------------------------------------------------------	
		/// <summary>
		/// This method attempts to locate the next matching record in the database that 
		/// satisfies the 'greater than' condition specified by the Common Object value and
		/// Btrieve Index (Key) provided. Will return the matching record in the 
		/// Common Object on success if the Common Object is supplied.
		/// </summary>
		/// <param name="commonObject">This method utilizes (in order) the Common Object's Value, 
		/// KeyNumber and commonObject properties to attempt to locate a matching record 
		/// in the database.  If the commonObject screen references a child object, only the
		/// root object level instance will be updated with the matching record when the method 
		/// completes successfully.</param>
		/// <param name="keyNumber">(Optional) The Key (Index) number of the key index 
		/// to be used when performing the operation.  Key Id's are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetGreater(ref Canteen commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber);
		}
		#endregion

		#region --- GetGreaterOrEqual ------------------------------------------------------------
		/// <summary>
		/// This method utilizes the specified values in the Common Object and the Btrieve 
		/// Index (Key) number specified or default (if not) to attempt to locate a matching 
		/// record in the database.  If successful, the matching record is returned as the return 
		/// parameter.
		/// </summary>
		/// <param name="commonObject">The Common Object which contains the requisite field values 
		/// used to locate a matching record within the database.  If the Common Object 
		/// references a child object, only the root object level instance will be updated with 
		/// the matching record when the method completes successfully.</param>
		/// <param name="keyNumber">(Optional) The Key (Index) number of the key index 
		/// to be used when performing the operation.  Key Id's are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetGreaterOrEqual(ref Canteen commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
		}
		#endregion

		#region --- GetLast ----------------------------------------------------------------------
		/// <summary>
		/// This method attempts to locate the last matching record in 
		/// a database based upon the Key used.  If no Common Object value is specified it will 
		/// attempt to find the last record in the database based upon the specified Key.  The 
		/// ForeignKeyOverride property should be set TRUE when you want to identify a record by 
		/// its foreign key.
		/// 
		/// The matching record will be populated to the supplied Common Object when 
		/// the operation is successful.
		/// </summary>
		/// <param name="commonObject">(Optional) The Common Object which contains the 
		/// field values used to locate a matching record (if one exists) within the database.
		/// If provided the record returned, if successful, will be the last record according to the
		/// key order specified.  If defined <paramref name="commonObject"/>'s stored values 
		/// will be overwritten as a result of the call to this method.  If a Common Object
		/// is not supplied the expected return value should be discarded in 
		/// favor of instantiating a new Common Object of the same type using
		/// CreateFromBuffer() as necessary.
		/// </param>
		/// <param name="keyNumber">(Optional) The key number/index used to perform
		/// the operation.  If not supplied it will utilize the 0 key index.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetLast(ref Canteen commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
		}
		#endregion

		#region --- GetLess ----------------------------------------------------------------------

		/// <summary>
		/// This method attempts to locate the next matching record in the database that 
		/// satisfies the 'less than' condition specified by the Common Object value and
		/// Btrieve Index (Key) provided. Will return the matching record in the 
		/// Common Object for the call on success for the Common Object is supplied.
		/// </summary>
		/// <param name="commonObject">(Optional) The Common Object which contains the field 
		/// values used to locate a matching record within the database.  
		/// If the Common Object screen references a child object, only the root object 
		/// level instance will be updated with the matching record when the method completes 
		/// successfully.</param>
		/// <param name="keyNumber">(Optional) The Key (Index) number of the key index to be
		/// used when performing the operation.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetLess(ref Canteen commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber);
		}
		#endregion

		#region --- GetLessOrEqual ---------------------------------------------------------------

		/// <summary>
		/// This method utilizes the values specified in the Common Object 
		/// and the Btrieve Index (Key) number provided to attempt to locate a matching record in the 
		/// database.  If successful, the matching record is returned in the Common Object 
		/// for the call if the object is not null.
		/// </summary>
		/// <param name="commonObject">(Optional) The Common Object which contains the field values 
		/// used to locate a matching record within the database.  If the common object 
		/// references a child object, only the root object level instance will be updated 
		/// with the matching record when the method completes successfully.</param>
		/// <param name="keyNumber">(Optional) The Key (Index) number of the key index to be 
		/// used when performing the operation.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetLessOrEqual(ref Canteen commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
		}
		#endregion

		#region --- GetList ----------------------------------------------------------------------

		/// <summary>Returns a full list of the data off the dat file using the specified key 
		/// index and the Common object passed in.  If the Common Object has its Value 
		/// properties populated, the resulting list will be filtered based upon the search criteria
		/// specified.
		/// </summary>
		/// <param name="commonObject">(Optional) The Common Object to use as the basis for the 
		/// results being requested.  Should the Common Object Value be set to something other
		/// than the default, the resulting list will be filtered against the set value.</param>
		/// <param name="keyNumber">Index of the key to use for the list operation.
		/// Pass in -1 to specify no specific key.  When specifying no key the list
		/// will be returned unordered.</param>
		public List<Canteen> GetList(Canteen commonObject, short keyNumber)
		{
			// -1 means every record with no filter. Any other negative value is rejected here,
			// before the file is touched.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<Canteen> myList = new List<Canteen>();
			// Starts true and becomes false at the first record that fails the filter. It is never
			// set back, so one mismatch ends the scan.
			bool addMatchingCommonObjectValue = true;

			if (keyNumber == -1)
			{
				// With no key the walk still follows key 0 from its first entry. commonObject is
				// never read on this path, so it may be null.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				//Common Object __cannot__ be null when looking for > = index * Never a case for this to occur *
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				// The caller's key fields seed the seek. GetGreaterOrEqual lands on the first
				// record whose key is equal to or after them, so matching records follow on from
				// there.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.SUCCESS)
			{
				using (Canteen myRecord = new Canteen())
				{
					// This copy of the current record is only used to compare against the filter.
					// The copy that goes into the list is built separately by GetRecordData.
					myRecord.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							myList.Add(GetRecordData());
							break;

						case 0:
							// Trim and ToUpper make the match ignore padding and case, so a stored
							// "ab  " matches a filter of "AB".
							if (myRecord.CanteenCode.Trim().ToUpper() == commonObject.CanteenCode.Trim().ToUpper())
							{
								myList.Add(GetRecordData());
							}

							else
							{
								addMatchingCommonObjectValue = false;
							}
							break;
                        case 1:
                            if (myRecord.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                // A blank or empty Barracks in the filter accepts every barracks
                                // within the troop. A non-blank one that differs counts as a
                                // mismatch and ends the scan, even though the troop matches.
                                if (myRecord.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    addMatchingCommonObjectValue = false;
                                }
                                else
                                {
                                    myList.Add(GetRecordData());
                                }
                            }

							else
							{
								addMatchingCommonObjectValue = false;
							}
                            break;
						case 2:
							// Dates are compared as trimmed, upper-cased strings, so only an exact
							// text match counts. No date parsing is done.
							if (myRecord.StockChangeDate.Trim().ToUpper() == commonObject.StockChangeDate.Trim().ToUpper())
							{
								myList.Add(GetRecordData());
							}
							else
							{
								addMatchingCommonObjectValue = false;
							}

							break;
                        case 3:
                            if (myRecord.InventoryCheckedDate.Trim().ToUpper() == commonObject.InventoryCheckedDate.Trim().ToUpper())
                            {
                                myList.Add(GetRecordData());
                            }
                            else
                            {
                                addMatchingCommonObjectValue = false;
                            }

                            break;

					    default:
                            // An unsupported key number throws only once a first record has been
                            // found. If the seek fails straight away, an empty list is returned
                            // instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// The walk continues on the same key used for the first fetch so that records come
				// back in that key's order.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}

				// The loop ends after a mismatch, or when GetNext fails at the end of the file.
				// The record that failed the filter is never added, and the file is left
				// positioned one record past it.
				if (_btrStatus == BtrStatus.SUCCESS && !addMatchingCommonObjectValue)
				{
					break;
				}
			}

			// An empty list means the seek found nothing or the first record found did not match.
			// This method never returns null.
			return myList;
		}
		#endregion

		#region --- GetNext ----------------------------------------------------------------------
		/// <summary>
		/// This method attempts to locate the next matching record in the 
		/// database based upon the Key used.  This method will utilize (in order) 
		/// the Common Object's Value, KeyIndex KeyValue and commonObject properties to attempt to 
		/// locate a matching record.
		/// </summary>
		/// <param name="commonObject">The Common Object which contains the field 
		/// values used to locate a matching record within the database.  If the Common Object 
		/// references a child object, only the root object level instance will be updated with the 
		/// matching record when the method completes successfully.</param>
		/// <param name="keyNumber">(Optional) The Id of the key to be used to perform the operation.
		/// Left blank, the method will utilize the 0 key Id.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetNext(ref Canteen commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
		}
		#endregion

		#region --- GetPrevious ------------------------------------------------------------------
		/// <summary>
		/// This method attempts to locate the previous matching record in the database that 
		/// satisfies the parameters set by the common object and the btrieve key index.
		/// </summary>
		/// <param name="commonObject">The Common Object which contains the field values used to 
		/// locate the previous record to the one held by the common object within the database.  
		/// If the Common Object references a child object, only the root object level instance 
		/// will be updated with the matching record when the method completes successfully.</param>
		/// <param name="keyNumber">(Optional) The Btrieve Key Index (Id) to be used for the 
		/// operation.  If none is supplied the method will set the key to zero.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetPrevious(ref Canteen commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
		}
		#endregion

		#region --- GoToBookMark -----------------------------------------------------------------
		/// <summary>
		/// This method attempts to utilize the last saved bookmarked position to retrieve a specific
		/// record in the database.  This method also requires that the caller supply a valid common
		/// object that contains the key neccessary to do the seek.
		/// </summary>
		/// <param name="commonObject">The Common Object which contains the field values 
		/// used to locate the bookmarked record. 
		/// If the Common Object references a child object, only the root object level instance 
		/// will be updated with the matching record when the method completes successfully.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GoToBookMark(ref Canteen commonObject)
		{
			// The seek uses only the stored bookmark and its key. commonObject only receives the
			// result, so its current contents do not affect which record is read.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.SUCCESS)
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
				//No position has been bookmarked
				_btrStatus = BtrStatus.NOT_POSITIONED;
			}

			return _btrStatus;
		}
		#endregion

		#region --- StepFirst --------------------------------------------------------------------

		/// <summary>
		/// This method attempts to locate the next sequential matching record in the database based 
		/// upon the last database accessing method called. This method utilizes the first 
		/// record within the database as its starting record number.  If successful the 
		/// matching record will be populated to the supplied commonObject.
		/// </summary>
		/// <param name="commonObject">The Common Object to populate to upon successful 
		/// completion of the method.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepFirst(ref Canteen commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject, 0);
		}
		#endregion

		#region --- StepLast ---------------------------------------------------------------------
		/// <summary>
		/// This method attempts to locate the last matching record in 
		/// the database based upon the last database accessing method called. 
		/// This method does not require an specific key to be
		/// specified.
		/// 
		/// The matching record will be populated to the return Common Object argument when 
		/// the operation is successful.
		/// </summary>
		/// <param name="commonObject">The instantiated Common Object 
		/// to populate upon successful execution.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepLast(ref Canteen commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject, 0);
		}
		#endregion

		#region --- StepNext ---------------------------------------------------------------------
		/// <summary>
		/// This method attempts to locate the next sequential matching record in the 
		/// database based upon the last database accessing method called. This method utilizes the 
		/// next record within the database from the last fetched record.  If successful the 
		/// matching record will be populated to the supplied common Object.
		/// </summary>
		/// <param name="commonObject">The common Object to populate to upon successful 
		/// retrieval of data from the database.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepNext(ref Canteen commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject, 0);
		}
		#endregion

		#region --- StepPrevious -----------------------------------------------------------------
		/// <summary>
		/// This method attempts to locate the previous sequential matching record 
		/// in the database based upon the last database accessing method called.
		/// This method utilizes the previous record within the database from 
		/// the last fetched record.  If successful the matching record will 
		/// be populated to the supplied Common Object.
		/// </summary>
		/// <param name="commonObject">The Common Object to populate to upon successful 
		/// retrieval of data from the database.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepPrevious(ref Canteen commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject, 0);
		}
		#endregion

		#region --- Helper Methods ---------------------------------------------------------------

		/// <summary>
		/// Returns an easy to use data object from the tRecBuffer
		/// </summary>
		private Canteen GetRecordData()
		{
			Canteen myRecord = new Canteen();
			// Builds a new Canteen from the record buffer as it stands now, so it must be
			// called before the next fetch moves the file.
			myRecord.tRecBuffer = _datFile.Record.ValueRaw;
			return myRecord;
		}

		/// <summary>
		/// This method attempts to execute the specified type and performs the operation with the 
		/// passed in Btrieve Command, Key number and Common Object 
		/// </summary>
		/// <param name="operation">The Btrieve Operation.  Examples: STEP_NEXT, STEP_FIRST, GET_NEXT, GET_GREATER, 
		/// GET_LAST, etc…</param>
		/// <param name="commonObject">The Common Object associated with the the data being requested from the 
		/// DAL Component.</param>
		/// <param name="keyNumber">The key number to use.</param>
		/// <returns>BtrStatus</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Canteen commonObject, short keyNumber = 0)
		{
				// The buffer must be loaded before the call, because the key-based gets read their
				// search values from the record buffer. The step operations ignore keyNumber.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				// Every caller passes one of the listed codes. Any other code would leave
				// _btrStatus at the value from the previous call.
				switch (operation)
				{
					//BtrMethod = 5, 
					case BtrOpCode.GET_EQUAL:
						_btrStatus = _datFile.GetEqual(keyNumber);
						break;

					//BtrMethod = 12,
					case BtrOpCode.GET_FIRST:
						_btrStatus = _datFile.GetFirst(keyNumber);
						break;

					//BtrMethod = 8, 
					case BtrOpCode.GET_GREATER:
						_btrStatus = _datFile.GetGreater(keyNumber);
						break;

					//BtrMethod = 9, 
					case BtrOpCode.GET_GREATER_OR_EQUAL:
						_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
						break;

					//BtrMethod = 13, 
					case BtrOpCode.GET_LAST:
						_btrStatus = _datFile.GetLast(keyNumber);
						break;

					//BtrMethod = 10, 
					case BtrOpCode.GET_LESS:
						_btrStatus = _datFile.GetLess(keyNumber);
						break;

					//BtrMethod = 11, 
					case BtrOpCode.GET_LESS_OR_EQUAL:
						_btrStatus = _datFile.GetLessOrEqual(keyNumber);
						break;

					//BtrMethod = 6, 
					case BtrOpCode.GET_NEXT:
						_btrStatus = _datFile.GetNext(keyNumber);
						break;

					//BtrMethod = 7, 
					case BtrOpCode.GET_PREVIOUS:
						_btrStatus = _datFile.GetPrevious(keyNumber);
						break;

					//BtrMethod = 33, 	
					case BtrOpCode.STEP_FIRST:
						_btrStatus = _datFile.StepFirst();
						break;

					//BtrMethod = 34, 	
					case BtrOpCode.STEP_LAST:
						_btrStatus = _datFile.StepLast();
						break;

					//BtrMethod = 24, 	
					case BtrOpCode.STEP_NEXT:
						_btrStatus = _datFile.StepNext();
						break;

					//BtrMethod = 35, 	
					case BtrOpCode.STEP_PREVIOUS:
						_btrStatus = _datFile.StepPrevious();
						break;
				}

				// On success the object takes the fetched record. On failure it is cleared, so
				// after a miss its key values are gone and must be set again before a retry.
				if (_btrStatus == BtrStatus.SUCCESS)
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
		/// This method determines whether or not a specific record exists in the DAT
		/// file based upon the Primary Key specified.  If an instance of the data
		/// exists a boolean true will be returned and the record will be deleted.
		/// </summary>
		/// <param name="commonObject">The Common Object that should contain all the key information
		/// needed to seek the desired data record.</param>
		/// <param name="keyNumber">(Optional) The Id of the Btrieve Index (key) to be utilized for 
		/// this operation.</param>
		/// <returns>Boolean</returns>
		public bool Delete(Canteen commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record, and DeleteLast removes the record
			// at that position. The lookup must therefore come straight before the delete. The
			// caller's object is overwritten by the lookup, or cleared if nothing matches.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast();

				if (_btrStatus == BtrStatus.SUCCESS)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Inserts the current data into the DAT file.
		/// </summary>
		public BtrStatus Insert(ref Canteen commonObject)
		{
			// Insert does not check for an existing record first. Whether a duplicate key is
			// refused depends on the file's key definitions, and the result comes back as the
			// status.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.SUCCESS)
			{
				// The buffer is copied back only on success, so that the object holds the record
				// as the file left it. On failure the object keeps what the caller passed.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Accepts a data object and inserts or updates the data off the dat file.  If a specific
		/// record exists in the DAT file based upon the Primary Key specified an update operation
		/// will be issued.  If not the datFile will be appended with the data.  In either 
		/// operation a boolean indicator is returned.
		/// </summary>
		public bool InsertOrUpdate(Canteen commonObject, short keyNumber = 0)
		{
			// The caller's values are copied first, because Exists overwrites commonObject with
			// the stored record or clears it on a miss. Update and Insert then use this copy, so
			// the new values are written.
			Canteen myRecord = new Canteen();
			myRecord.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update writes at the position set by the GetEqual inside Exists, so nothing may
				// move the file between the two calls.
				return (Update(ref myRecord) == BtrStatus.SUCCESS);
			}
			else
			{
				return (Insert(ref myRecord) == BtrStatus.SUCCESS);
			}
		}

		/// <summary>
		/// Wrapper for the Save method that forces acquisition of a multi-record lock immediately
		/// after performing a record insert.
		/// </summary>
		/// <returns>BtrStatus</returns>
		public BtrStatus SaveAndLockMulti(Canteen commonObject, short keyNumber = 0)
		{
			// The lock is taken only when Save inserts. When Save takes the update path, no lock
			// is acquired.
			return Save(commonObject, keyNumber, BtrOpCode.GET_DIRECT_WITH_MULTI_RECORD_LOCK);
		}

		/// <summary>
		/// Wrapper for the Save method that forces acquisition of a single-record lock immediately
		/// after performing a record insert.
		/// </summary>
		/// <returns>BtrStatus</returns>
		public BtrStatus SaveAndLockSingle(Canteen commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GET_DIRECT_WITH_SINGLE_RECORD_LOCK);
		}

		/// <summary>
		/// Accepts a data object and updates the data within the DAT file.
		/// If the operation is successful then the incoming record 
		/// object will be populated with the updated data items.
		/// </summary>
		/// <returns>BtrStatus</returns>
		public BtrStatus Update(ref Canteen commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// UpdateRecord works on the record at the current position, so a get that lands on the
			// intended record must come first on this instance.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.SUCCESS)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Updates the current record data in the DAT file when the last operation succeeded,
		/// otherwise inserts it.  If the record is successfully inserted, the optional 
		/// pessimistic record locking may be enabled.
		/// </summary>
		private BtrStatus Save(Canteen commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.UNDEFINED)
		{
			// Bad operation was passed in
			if (lockType != BtrOpCode.UNDEFINED && lockType != BtrOpCode.GET_DIRECT_WITH_SINGLE_RECORD_LOCK
				&& lockType != BtrOpCode.GET_DIRECT_WITH_MULTI_RECORD_LOCK)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on the status of the previous operation
			// on this instance, not on a new lookup. A get that succeeded on the target record
			// must come straight before this call. Any failure, including an unrelated one, leads
			// to an insert.
			if (_btrStatus == BtrStatus.SUCCESS)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				// A lock is attempted only after a successful insert. Its boolean result is
				// discarded, but a RecordLockedException from the lock call still reaches the
				// caller.
				if (_btrStatus == BtrStatus.SUCCESS)
				{
					switch (lockType)
					{
						case BtrOpCode.GET_DIRECT_WITH_SINGLE_RECORD_LOCK:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.GET_DIRECT_WITH_MULTI_RECORD_LOCK:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;

					}

				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Attempts to lock the datfile record using a multi-user record locking strategy that allows
		/// each user to read and edit a current record that is in use.
		/// </summary>
		public bool LockMultiRecord(ref Canteen commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so on failure the object holds
			// whatever the lock call left in the record buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held by another user raises RecordLockedException instead of returning
			// false. Any other failure returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.SUCCESS);
		}

		/// <summary>
		/// Attempts to lock the datfile record using a single-user record locking strategy that locks the 
		/// current record data in the database from access by other processes.  The locking strategy 
		/// only allows the owner of the lock to read, edit and update the record.  No other process on 
		/// that machine or any other machine is allowed to change that specific record until the 
		/// lock is released.
		/// </summary>
		public bool LockSingleRecord(ref Canteen commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// As in LockMultiRecord, a record held elsewhere throws, while other failures only
			// return false. The object has already been refreshed from the buffer at this point.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.SUCCESS);
		}
		#endregion
	}
}
