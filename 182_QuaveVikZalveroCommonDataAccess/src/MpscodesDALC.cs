namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	/// <summary>
	/// Summary description for the MpscodesDALC class.
	/// This class is the required database access layer object for direct access to
	/// MPS_Codes.dat
	/// </summary>
	public class MpscodesDALC : _BaseDALC
	{
		#region MpscodesDALC Constructors
		
		/// <summary>
		/// Initializes MpscodesDALC. Must be followed by OpenFile().
		/// </summary>
		public MpscodesDALC() {}

		/// <summary>
		/// Initializes MpscodesDALC and opens MPS_Codes.dat.
		/// </summary>
		/// <param name="datFileName">Required. Filename.</param>
        /// <param name="enableTimestamp">Optional. Should the timestamp be auto-generated [default = true]</param>
		/// <param name="accessMode">Optional. BtrFileMode parameter [default = BtrFileMode.Normal]</param>
		/// <param name="cacheTimeout">Optional. TimeSpan for the cache timeout.</param>
		/// <param name="userId">Optional. UserClientId for the file. </param>
		/// <param name="systemId">Optional. SystemId for the file.</param>
		/// <exception cref="System.IO.FileNotFoundException"></exception>
		/// <exception cref="System.IO.IOException"></exception>
		public MpscodesDALC(string datFileName,
                string userId = " ",
                bool enableTimestamp = true,
                BtrFileMode accessMode = BtrFileMode.Normal,
                int cacheTimeout = -1,
                string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// OpenFile stores its result in _btrStatus, and this switch reads that field. If the
			// result is only returned, the check breaks. A missing file gets its own exception
			// type, and every other failure becomes IOException.
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion
		
		#region Filename Methods
		
		/// <summary>
		/// Opens MPS_Codes.dat and sets the filename appropriately.
		/// </summary>
		/// <param name="datFileName">Required. Filename.</param>
		/// <param name="accessMode">Optional. BtrFileMode parameter. [default = BtrFileMode.Normal]</param>
		/// <param name="cacheTimeout">Optional. TimeSpan for the cache timeout. [default = -1]</param>
        /// <param name="enableTimestamp">Optional. Should the timestamp be auto-generated [default = true]</param>
		/// <param name="userId">Optional. UserClientId for the file. </param>
		/// <param name="systemId">Optional. SystemId for the file.</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus OpenFile(string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ",
			string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 178, 186, 190, -1, 111, 119, 123, 130);
			return _btrStatus;

        }
		#endregion

		#region Get Methods		
		
		/// <summary>
		/// Calls GetEqual and determines if the record exists.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>Boolean</returns>
		/// <seealso cref="GetEqual"/>
        public bool Exists(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
            // This is the same as Get, including moving the record pointer and overwriting or
            // clearing commonObject.
            return Get(ref commonObject, keyNumber);
        }

		/// <summary>
		/// Calls GetEqual and determines if the record successfully got data.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// If you call Get, you can expect that the record pointer may have moved.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>Boolean</returns>
		/// <seealso cref="GetEqual"/>
		public bool Get(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			// Any status other than NoError gives false, so a read error cannot be told apart from
			// a missing record here. Use GetEqual when the status matters.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}
		
		/// <summary>
		/// Retrieves a record via GetEqual based on the commonObject.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GetEqual(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GetFirst(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves a record whose number is greater than the record.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GetGreater(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves a record whose number is greater than or equal to the record.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GetGreaterOrEqual(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the last record.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GetLast(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves a record whose number is less than the record.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GetLess(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves a record whose number is less than or equal to the record.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GetLessOrEqual(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// A valid record found in commonObject and keyNumber is used to setup searching parameters.
		/// If keyNumber is -1, then the commonObject can be empty.
		/// <para>The list of Mpscodes contains keys: Table, KeyCode, Jur, Troop, Barracks, C1, A6, E1, ModifiedDate and ModifiedTime.</para>
		/// <para>The 1st parameter Table is used for MProtection</para>
		/// <para>Key = -1 : This will return a complete list of all MPSCODES at all keys.</para>
		/// <para>Key = 0  : This will return a list of MPSCODES with Table = User Input.Table</para>
		/// <para>Key = 1  : This will return a list of MPSCODES with Table = User Input.Table, Jur = User Input.Jur</para>
		/// <para>Key = 2  : This will return a list of MPSCODES with Table = User Input.Table, Troop = User Input.Troop, Barracks = User Input.Barracks</para>
		/// <para>Key = 3  : This will return a list of MPSCODES with Table = User Input.Table, C1 = User Input.C1, Jur = User Input.Jur, A6 = User Input.A6, E1 = User Input.E1</para>
		/// <para>Key = 4  : This will return a list of MPSCODES with ModifiedDate = User Input.ModifiedDate, ModifiedTime = User Input.ModifiedTime</para>
		/// <para>Key = 5  : This will return a list of MPSCODES with Table = User Input.Table, D = User Input.D, Jur = User Input.Jur, A6 = User Input.A6, E1 = User Input.E1</para>
		/// <para>Where the user input is the valued commonObject.PROPERTY as compared with each commonObject in the DAT.</para>
		/// <para>Note that a blank value will not factor in query.</para>
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES</param>
		/// <param name="keyNumber">Required. Valid Key Number</param>
		/// <returns>List of Mpscodes</returns>
		public List<Mpscodes> GetList(Mpscodes commonObject, Int16 keyNumber)
		{
			// Only values below -1 are rejected here. A key above 5 gets through and throws
			// ArgumentException only after a record has been read, so on an empty file, or when
			// the first read fails, it returns an empty list instead.
			if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");
			var response = new List<Mpscodes>();
            
			bool add = true;
			// Key -1 reads from the start without a key, so commonObject is ignored and may be
			// null. Every other key needs it, for the starting position and the comparisons.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                // Loading the search values into the buffer lets GetGreaterOrEqual start at the
                // first record whose key is not below them. Blank fields in the buffer therefore
                // still affect where the scan begins.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The scan stops at the first record that fails a check. It does not skip that record
			// and carry on. Records come back in key order from the starting position, so the
			// matching records must form one unbroken run along the chosen key. When add turns
			// false, one more GetNext still runs before the loop condition ends the scan.
			while (_btrStatus == BtrStatus.NoError && add)
			{
				// The buffer of each record read is wrapped for comparison only, and it is
				// disposed at the end of every pass.
				using (var compareCommonObject = new Mpscodes 
				{
					tRecBuffer = _datFile.Record.ValueRaw
				})
				{
					switch (keyNumber)
					{
						case(-1):
							// Key -1 adds every record without any check, so it also ignores the
							// blank-field rule.
							// Just add it since -1 retrieves the whole list and does not need to be filtered
							response.Add(GetRecordData());
							break;
						case(0):
							// Fields are trimmed and compared without regard to case. A blank
							// field in commonObject is skipped, so it matches any value. Table is
							// never skipped: a blank Table matches only records whose Table is
							// blank.
							if (compareCommonObject.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
							{
								if (compareCommonObject.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
									// This break leaves only the switch, not the while loop. The
									// loop then ends through add being false.
									add = false; break;
								}
								// Add the MPSCODES if contains the defined keys
								response.Add(GetRecordData());
							} else add = false;
							break;
						case(1):
							if (compareCommonObject.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
							{
								if (compareCommonObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
									add = false; break;
								}
								// Add the MPSCODES if contains the defined keys
								response.Add(GetRecordData());
							} else add = false;
							break;
						case(2):
							if (compareCommonObject.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
							{
								if (compareCommonObject.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Troop.Trim()))
                                {
									add = false; break;
								}
								if (compareCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
									add = false; break;
								}
								// Add the MPSCODES if contains the defined keys
								response.Add(GetRecordData());
							} else add = false;
							break;
						case(3):
							if (compareCommonObject.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
							{
								if (compareCommonObject.C1.Trim().ToUpper() != commonObject.C1.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.C1.Trim()))
                                {
									add = false; break;
								}
								if (compareCommonObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
									add = false; break;
								}
								if (compareCommonObject.A6.Trim().ToUpper() != commonObject.A6.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.A6.Trim()))
                                {
									add = false; break;
								}
								if (compareCommonObject.E1.Trim().ToUpper() != commonObject.E1.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.E1.Trim()))
                                {
									add = false; break;
								}
								// Add the MPSCODES if contains the defined keys
								response.Add(GetRecordData());
							} else add = false;
							break;
						case(4):
							// Key 4 checks no Table. ModifiedDate is always compared, even when
							// blank, and ModifiedTime is skipped when blank.
							if (compareCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (compareCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
									add = false; break;
								}
								// Add the MPSCODES if contains the defined keys
								response.Add(GetRecordData());
							} else add = false;
							break;
						case(5):
							if (compareCommonObject.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
							{
								if (compareCommonObject.D.Trim().ToUpper() != commonObject.D.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.D.Trim()))
                                {
									add = false; break;
								}
								if (compareCommonObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
									add = false; break;
								}
								if (compareCommonObject.A6.Trim().ToUpper() != commonObject.A6.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.A6.Trim()))
                                {
									add = false; break;
								}
								if (compareCommonObject.E1.Trim().ToUpper() != commonObject.E1.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.E1.Trim()))
                                {
									add = false; break;
								}
								// Add the MPSCODES if contains the defined keys
								response.Add(GetRecordData());
							} else add = false;
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				// The next read must use the same kind of positioning as the first one: no key
				// after GetFirst(), and the given key after GetGreaterOrEqual. Otherwise the walk
				// would follow a different order from the one the checks assume.
				if (keyNumber == -1)
				{
					// Just GetNext if -1
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					// Follow key path
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			// Nothing shows whether the scan ended at the end of the file or on an error.
			// _btrStatus keeps the status of the last read, which is NoError when a failed check
			// ended the scan.
			return response;
		}
		
		/// <summary>
		/// Retrieves the next record.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GetNext(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the previous record.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GetPrevious(ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the record pointed to by the bookmark if it is set.
		/// Otherwise, returns BtrStatus.InvalidPositioning.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus GoToBookMark(ref Mpscodes commonObject)
		{
			// Without a bookmark, commonObject is left as it was, not cleared. Only a failed
			// GetDirect clears it.
			if (_datFile.BookmarkIsSet)
			{
				// GetDirect goes back to the bookmarked position using the key that was active
				// when the bookmark was set. Later keyed Next or Previous calls then follow that
				// key.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else commonObject.tClearRec();
				return _btrStatus;
			}
			_btrStatus = BtrStatus.InvalidPositioning;
			return _btrStatus;
		}
		
		/// <summary>
		/// STEP retrieves the first record.  It does not use an index, but instead retrieves records in the order they are stored in the physical file.
		/// STEP is applied only to data (not pre-allocated) pages.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus StepFirst(ref Mpscodes commonObject)
		{
			// Step operations move in physical order, so mixing them with keyed reads changes
			// which record the next keyed Next or Previous works from.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		
		/// <summary>
		/// STEP retrieves the last record.  It does not use an index, but instead retrieves records in the order they are stored in the physical file.
		/// STEP is applied only to data (not pre-allocated) pages.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus StepLast(ref Mpscodes commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// STEP retrieves the next record relative to the current position.  It does not use an index, 
		/// instead retrieving records in the order they are stored in the physical file.
		/// STEP is applied only to data (not pre-allocated) pages.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus StepNext(ref Mpscodes commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		
		/// <summary>
		/// STEP retrieves the previous record relative to the current position.  It does not use an index, 
		/// instead retrieving records in the order they are stored in the physical file.
		/// STEP is applied only to data (not pre-allocated) pages.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus StepPrevious(ref Mpscodes commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		
		#endregion
		
		#region Private Methods
				
		/// <summary>
		/// Utility method to return the current record.
		/// </summary>
		/// <returns>MPSCODES</returns>
		private Mpscodes GetRecordData()
		{
			var commonObject = new Mpscodes
				{ 
					tRecBuffer = _datFile.Record.ValueRaw
				};
            return commonObject;
		}

		/// <summary>
		/// Utility method used to handle Btrieve Get* methods.
		/// If the data is valid, commonObject.tRecBuffer will be updated; otherwise, tClearRec is called.
		/// </summary>
		/// <param name="operation">Required. Btrieve Operation</param>
		/// <param name="commonObject">Required. MPSCODES</param>
		/// <param name="keyNumber">Optional. Key Number</param>
		/// <returns>BtrStatus Object</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mpscodes commonObject, Int16 keyNumber = 0)
		{
			// The buffer is loaded first because the keyed searches take their key values from the
			// record buffer. The Step operations ignore keyNumber. An opcode not listed leaves
			// _btrStatus as the previous operation set it, and the result handling below then acts
			// on that older status.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case(BtrOpCode.GetEqual):
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case(BtrOpCode.GetFirst):
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case(BtrOpCode.GetGreater):
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case(BtrOpCode.GetGreaterOrEqual):
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case(BtrOpCode.GetLast):
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case(BtrOpCode.GetLess):
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case(BtrOpCode.GetLessOrEqual):
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case(BtrOpCode.GetNext):
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case(BtrOpCode.GetPrevious):
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case(BtrOpCode.StepFirst):
					_btrStatus = _datFile.StepFirst();
					break;
				case(BtrOpCode.StepLast):
					_btrStatus = _datFile.StepLast();
					break;
				case(BtrOpCode.StepNext):
					_btrStatus = _datFile.StepNext();
					break;
				case(BtrOpCode.StepPrevious):
					_btrStatus = _datFile.StepPrevious();
					break;
			}
			// When a read fails, commonObject is cleared, so the caller loses the key values it
			// searched with. Keep a copy of them if the search is to be retried.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else commonObject.tClearRec();
			return _btrStatus;
		}
		#endregion

		#region Delete Methods
		
		/// <summary>
		/// Calls GetEqual and then _datFile.DeleteRecord if a record is retrieved.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>Boolean</returns>
		/// <seealso cref="DeleteLast()"/>
		/// <seealso cref="Exists(ref Mpscodes,System.Int16)"/>
		public bool Delete(Mpscodes commonObject, Int16 keyNumber = 0)
		{
			// Exists must succeed immediately before DeleteLast so that the current record is the
			// one just found. Any operation placed between them would change which record is
			// deleted. commonObject receives the stored record, or is cleared if none is found.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.NoError;
            }
			return false;
		}
		#endregion

		#region Insert Methods
		
		/// <summary>
		/// Attempts to add a new Mpscodes to the database file.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus Insert(ref Mpscodes commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.NoError)
			{
				// The buffer is copied back only on success, so commonObject picks up whatever the
				// insert left in the record buffer. On failure it keeps the caller's values.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		
		/// <summary>
		/// Attempts to insert a new record if it doesn't exist, otherwise updates any non-empty values to the database file.
		/// This method is overloaded, with the ability to specify a keyNumber other than 0.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES</param>
		/// <param name="keyNumber">Optional. The record's key number. Set if you wish to use a key number other that 0. [default = 0]</param>
		/// <returns>Boolean</returns>
		public bool InsertOrUpdate(Mpscodes commonObject, Int16 keyNumber = 0)
		{
			// The caller's values are kept in backup because Exists overwrites commonObject: it
			// gets the stored record when found and is cleared when not. Update must come straight
			// after Exists, since it acts on the record Exists just positioned on.
			var backup = new Mpscodes() { tRecBuffer = commonObject.tRecBuffer };
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref backup) == BtrStatus.NoError);
			}
			else
			{
				return (Insert(ref backup) == BtrStatus.NoError);
			}
		}
		#endregion

		#region Save Methods
		
		/// <summary>
		/// Calls either Insert, or Update.
		/// <para>Calling SaveAndLockMulti will always leave you with MultiRecord = true.</para>
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES.</param>
		/// <param name="keyNumber">Optional. Key Number [default = 0].</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus SaveAndLockMulti(Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiUpdate);
        }
		
		/// <summary>
		/// Calls either Insert, or Update.
		/// <para>Calling SaveAndLockSingle will always leave you with MultiRecord = false.</para>
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES.</param>
		/// <param name="keyNumber">Optional. Key Number [default = 0].</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus SaveAndLockSingle(Mpscodes commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleUpdate);
        }
		
		#endregion

		#region Update Methods
		
		/// <summary>
		/// Attempts to update MPS_Codes.dat with updated information.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES as reference.</param>
		/// <returns>BtrStatus Object</returns>
		public BtrStatus Update(ref Mpscodes commonObject)
		{
			// Update writes over whichever record the file is currently positioned on. Position it
			// first with a Get or a lock on the same record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Saves a record to the database. Multirecord (BtrOpCode.MultiUpdate) and Single Record (BtrOpCode.SingleUpdate) are supported, otherwise lockType has no affect.
		/// <para>If the most recent Btrieve operation succeeded, the record is updated; otherwise it is inserted and then locked.</para>
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES.</param>
		/// <param name="keyNumber">Required. Key Number [default = 0].</param>
		/// <param name="lockType">Required. BtrOpCode value for setting the file's lock type.</param>
		/// <returns>BtrStatus</returns>
		private BtrStatus Save(Mpscodes commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.DatMode)
		{
			// DatMode is accepted as well as the two lock opcodes. Any other opcode throws before
			// the file is touched.
			if (lockType != BtrOpCode.DatMode && lockType != BtrOpCode.SingleUpdate && lockType != BtrOpCode.MultiUpdate)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save chooses between update and insert from whatever status the last operation on
			// this instance left behind. Call Get or Exists for the same record just before Save,
			// so that NoError means the record exists and the file is positioned on it. Any failed
			// status, not only not-found, leads to an insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
            }
			else
			{
			    // The insert uses the buffer loaded above, so the record written is exactly
			    // commonObject's buffer.
			    _btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
				    // After a successful insert the lock call overwrites _btrStatus, so Save
				    // returns the lock's status, not the insert's. If the record is held
				    // elsewhere, RecordLockedException is thrown even though the insert has
				    // already been written. DatMode inserts without locking, and the update path
				    // never locks.
				    switch (lockType)
				    {
				        case BtrOpCode.SingleUpdate:
			                // Lock failures other than a held record are not reported here except
			                // through the returned status.
			                LockSingleRecord(ref commonObject, keyNumber);
				            break;
				        case BtrOpCode.MultiUpdate:
				            LockMultiRecord(ref commonObject, keyNumber);
				            break;
				    }
				}
			}
			return _btrStatus;
        }
		
		/// <summary>
		/// Tries to lock the record with a multi-record lock.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES.</param>
		/// <param name="keyNumber">Required. Key Number.</param>
		/// <returns>Boolean</returns>
		public bool LockMultiRecord(ref Mpscodes commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject always holds the
			// file's buffer after the call.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record held elsewhere raises RecordLockedException instead of returning false. A
			// false result means some other failure.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, String.Empty, 0);
			}
			return _btrStatus == BtrStatus.NoError;
        }
		
		/// <summary>
		/// Tries to lock the record with a single-record lock.
		/// </summary>
		/// <param name="commonObject">Required. MPSCODES.</param>
		/// <param name="keyNumber">Required. Key Number.</param>
		/// <returns>Boolean</returns>
		public bool LockSingleRecord(ref Mpscodes commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, String.Empty, 0);
			}
			return _btrStatus == BtrStatus.NoError;
        }
		#endregion
	}
}
