namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	/// <summary>
	/// This class is to handle retrieving and setting ChemCtrl data
	/// </summary>
	public class ChemCtrlDALC : _BaseDALC
	{
		/// <summary>
		/// Initializes a new instance of the ChemCtrlDALC class.
		/// </summary>
		public ChemCtrlDALC()
		{
		}


		/// <summary>
		/// Initializes a new instance of the ChemCtrlDALC class and opens an existing ChemCtrl DAT file in read-write mode using default isolation values.
		/// </summary>
		/// <param name="datFileName">
		/// <para>The full path and the name of the ChemCtrl DAT file including the DAT extension.</para>
		/// </param>
		/// <param name="userId">
		/// <para>Current logged on user or string.Empty.</para>
		/// </param>
		/// <param name="enableTimestamp">
		/// <para>True to enable time stamping of record updates, otherwise false to disable time stamping.</para>
		/// </param>
		/// <param name="accessMode">
		/// <para>One of the <c>BtrFileMode</c> enumerations specifying how the file is initially opened for access.</para>
		/// </param>
		/// <param name="cacheTimeout">
		/// <para>Specified number of milliseconds to cache DAT file record.
		/// Specify 0 to disable file caching.  Specify -1 to keep the currently set value.</para>
		/// </param>
		/// <param name="systemId">
		/// <para>CAD system id for ISAM.sli file.</para>
		/// </param>
		/// <exception cref="System.IO.FileNotFoundException">Specified DAT file not found on system.</exception>
		/// <exception cref="System.IO.IOException">Unable to open DAT file.</exception>
		public ChemCtrlDALC(string datFileName,
							string userId = " ",
							bool enableTimestamp = true,
							BtrFileMode accessMode = BtrFileMode.Read,
							int cacheTimeout = -1,
							string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Any status other than Success makes construction fail, so a constructed instance
			// always has its file open. A missing file is reported separately from every other
			// open failure.
			switch (_btrStatus)
			{
				case BtrStatus.Success:

					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException(string.Concat("Unable to open file '", datFileName, "'.  LastStatus = '", _btrStatus.ToString(), "'"));
			}
		}


		/// <summary>
		/// This function opens an existing ChemCtrl Btrieve DAT file.
		/// </summary>
		/// <remarks>
		/// This method also initializes user information for the DAT file within ISAM.SLI
		/// and allows for updating of the date and time stamps on the ChemCtrl DAT file.
		/// <para>OpenFile() must be called before performing any database IO.</para>
		/// </remarks>
		/// <param name="datFileName">
		/// <para>The full path and the name of the ChemCtrl DAT file including the DAT extension.</para>
		/// </param>
		/// <param name="accessMode">
		/// <para>One of the <c>BtrFileMode</c> enumeratuion specifying how the file is initially opened for access.</para>
		/// </param>
		/// <param name="cacheTimeout">
		/// <para>Specified number of milliseconds to cache DAT file record.</para>
		/// <para>Specify 0 to disable file caching.  Specify -1 to keep the currently set value.</para>
		/// </param>
		/// <param name="enableTimestamp">
		/// <para>True to enable time stamping of record updates, otherwise false to disable time stamping.</para>
		/// </param>
		/// <param name="userId">
		/// <para>Current logged on user or string.Empty.</para>
		/// </param>
		/// <param name="systemId">
		/// <para>CAD system id for ISAM.sli file.</para>
		/// </param>
		/// <returns>
		/// <para>Last Btrieve status as reported by last executed Btrieve file operation.</para>
		/// </returns>
		public new BtrStatus OpenFile(string datFileName,
										BtrFileMode accessMode = BtrFileMode.Read,
										int cacheTimeout = -1,
										bool enableTimestamp = true,
										string userId = " ",
										string systemId = " ")
		{
			// We're using non-standard field lengths, so we need to use the overload that accepts a field length override.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 238, 246, 250, -1);

			// The status is also kept in _btrStatus, which Save and the lock checks later read.
			return _btrStatus;
		}


		#region Exists Methods

		/// <summary>
		/// This function tests to see if a specific record exists in the ChemCtrl Btrieve DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object with record buffer data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>True if the Btrieve DAT file record for the passed object exists, otherwise false.</para>
		/// </returns>
		public bool Exists(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			// This also loads the stored record into the object, or clears it when the lookup
			// fails, because it runs the same GetEqual read.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// This function tests to see if a specific record exists in the ChemCtrl Btrieve DAT file.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object with record buffer data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>True if the Btrieve DAT file record for the passed object exists, otherwise false.</para>
		/// </returns>
		public bool Get(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			// A false result means the lookup did not succeed for any reason, not only that no
			// record matched. The object has been cleared in that case.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		#endregion


		#region Get Methods

		/// <summary>
		/// This function obtains an existing ChemCtrl Btrieve DAT file record and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GetEqual(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This function obtains the first ChemCtrl Btrieve DAT file record and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GetFirst(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This function obtains a ChemCtrl Btrieve DAT file record greater than the passed ChemCtrl object and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GetGreater(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This function obtains a ChemCtrl Btrieve DAT file record greater than or equal to the passed ChemCtrl object and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GetGreaterOrEqual(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// This function obtains the last ChemCtrl Btrieve DAT file record and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GetLast(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}


		/// <summary>
		/// This function obtains a ChemCtrl Btrieve DAT file record less than the passed ChemCtrl object and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GetLess(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This function obtains a ChemCtrl Btrieve DAT file record less than or equal to the passed ChemCtrl object and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GetLessOrEqual(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// This function returns a List(of ChemCtrl) containing all ChemCtrl Btrieve DAT file records matching the search criteria.
		/// </summary>
		/// <remarks>
		/// This method returns all ChemCtrl Btrieve DAT file records matching the specified value in the specified key.
		/// <para>Users of this method are responsible for disposing of the each ChemCtrl object.</para>
		/// </remarks>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to match data.</para>
		/// <para>Specify -1 as the keyNumber value to also specify NULL for this parameter.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number to use when matching the fields in the specified ChemCtrl object.</para>
		/// <para>Specifying -1 for this parameter will return every record in the ChemCtrl Btrieve DAT file.</para>
		/// </param>
		/// <returns>
		/// <para>List of ChemCtrl objects matching the search criteria.</para>
		/// </returns>
		/// <exception cref="System.ArgumentOutOfRangeException">Invalid keyNumber parameter specified.</exception>
		/// <exception cref="System.ArgumentNullException">Specified ChemCtrl object is NULL.</exception>
		public List<ChemCtrl> GetList(ChemCtrl commonObject, short keyNumber)
		{
			// -1 means the whole file; 0 to 3 are the keys handled below.
			if ((keyNumber < -1))
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			// The list only ever gains records, so an empty file or no match gives an empty list,
			// not null.
			List<ChemCtrl> commonList = new List<ChemCtrl>();
			bool match = true;

			// Key Index:  Primary Index
			if ((keyNumber == -1))
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if ((commonObject == null))
				{
					throw new ArgumentNullException("commonObject");
				}

				// The search values are taken from the caller's buffer, so every key field used by
				// the chosen key must be filled in before calling.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The scan relies on records coming back in key order, so the first record whose key
			// field differs ends the search. The first record read may already differ, because
			// GetGreaterOrEqual lands on the nearest key at or above the search value. That record
			// is not added and the loop stops after one more read.
			while (_btrStatus == BtrStatus.Success)
			{
				using (ChemCtrl record = new ChemCtrl())
				{
					record.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						// Key Index:  Primary Index
						case -1:
							commonList.Add(GetRecordData());
							break;
						case 0:
							// Key Index:  Primary Index
							if ((record.NOAA.Trim().ToUpper() == commonObject.NOAA.Trim().ToUpper()))
							{
								commonList.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;
						case 1:
							// Key Index:  ChemName
							if ((record.ChemName.Trim().ToUpper() == commonObject.ChemName.Trim().ToUpper()))
							{
								commonList.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;
						case 2:
							// Key Index:  DOT
							if ((record.DOT.Trim().ToUpper() == commonObject.DOT.Trim().ToUpper()))
							{
								commonList.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;
						case 3:
							// Key Index:  ModifiedDate, ModifiedTime
							if ((record.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()))
							{
								if ((record.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
								{
									match = false;
									// This break leaves the switch, not the while loop. The loop
									// then ends through the match flag after the next read.
									break;
								}
								commonList.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;
						// Keys above 3 are rejected only once a record has been read. If the first
						// read fails, an empty list is returned without an exception.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				if (keyNumber == -1)
				{
					// -1 is not a real key number, so key 0 is used to step through the file.
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}

				// Lets see if we still have records that match our search criteria.
				if (_btrStatus == BtrStatus.Success)
				{
					if (!match)
					{
						break;
					}
				}
			}

			return commonList;
		}

		/// <summary>
		/// This function obtains the next ChemCtrl Btrieve DAT file record and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GetNext(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This function obtains the previous ChemCtrl Btrieve DAT file record and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GetPrevious(ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This function obtains the ChemCtrl Btrieve DAT file record previously bookmarked and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus GoToBookMark(ref ChemCtrl commonObject)
		{
			// Have we set out bookmark yet?
			if (_datFile.BookmarkIsSet)
			{
				// The bookmark holds its own key number, so the positioning key is restored with
				// the record and does not depend on keyNumber.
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
				// Return an invalid record address.
				_btrStatus = BtrStatus.InvalidRecordAddress;
				return _btrStatus;
			}
		}


		/// <summary>
		/// This function obtains the first ChemCtrl Btrieve DAT file record in a step operation and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus StepFirst(ref ChemCtrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// This function obtains the last ChemCtrl Btrieve DAT file record in a step operation and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus StepLast(ref ChemCtrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// This function obtains the next ChemCtrl Btrieve DAT file record in a step operation and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus StepNext(ref ChemCtrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// This function obtains the previous ChemCtrl Btrieve DAT file record in a step operation and places it in the passed ChemCtrl object.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus StepPrevious(ref ChemCtrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}


		private ChemCtrl GetRecordData()
		{
			ChemCtrl commonObject = new ChemCtrl();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			// Get operations read their key values from the record buffer, so the caller's buffer
			// must be loaded before the call. Step operations ignore both the buffer contents and
			// keyNumber.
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

			// On failure the object is cleared rather than left as it was. After a miss, callers
			// see an empty record, not their search values or a stale record.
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
		#endregion

		#region basic database actions
		/// <summary>
		/// This function deletes a ChemCtrl Btrieve DAT file record.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>True if record was deleted successfully, otherwise false..</para>
		/// </returns>
		public bool Delete(ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{			
			// The delete depends on the position set by the lookup just before it, so no other
			// operation may run on this file between the two calls. A record that cannot be found
			// returns false without any delete being attempted.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}

				return false;
			}

			return false;
		}


		/// <summary>
		/// This function inserts a ChemCtrl Btrieve DAT file record.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus Insert(ref ChemCtrl commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			// The buffer is copied back only on success, so on failure the object keeps the values
			// the caller tried to insert.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}


		/// <summary>
		/// This function inserts a new record if it doesn't exist and updates an existing record if it does exist.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>True if inserted/updated successfully, otherwise false.</para>
		/// </returns>
		public bool InsertOrUpdate(ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			// The write uses a separate object because Exists replaces the passed object's record
			// with the stored one, or clears it when no match is found. Writing from commonObject
			// after that would lose the caller's values.
			ChemCtrl myCommonObject = new ChemCtrl();
			myCommonObject.tRecBuffer = commonObject.tRecBuffer;

			// When the record exists, the successful lookup leaves the file positioned on it, and
			// Update writes at that position.
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref myCommonObject) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref myCommonObject) == BtrStatus.Success);
			}
		}


		/// <summary>
		/// This function saves a ChemCtrl Btrieve DAT file record.
		/// </summary>
		/// <remarks>
		/// Saving a record will leave it locked thru multi mode.
		/// It is up to the calling application to unlock the file when building the record/object is completed.
		/// </remarks>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus SaveAndLockMulti(ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			// The multi lock is applied only when Save inserts. An update through this method
			// leaves the record without a new lock.
			return Save(commonObject, keyNumber, BtrOpCode.GetFirstAndMultiLock);
		}

		/// <summary>
		/// This function saves a ChemCtrl Btrieve DAT file record.
		/// </summary>
		/// <remarks>
		/// Saving a record will leave it locked in single mode.
		/// It is up to the calling application to unlock the file when building the record/object is completed.
		/// </remarks>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus SaveAndLockSingle(ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0)
		{
			// The single lock is applied only when Save inserts. An update through this method
			// leaves the record without a new lock.
			return Save(commonObject, keyNumber, BtrOpCode.GetFirstAndLock);
		}


		/// <summary>
		/// This function updates an existing ChemCtrl Btrieve DAT file record.
		/// </summary>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <returns>
		/// <para>Btrieve status from last Btrieve DAT file operation.</para>
		/// </returns>
		public BtrStatus Update(ref ChemCtrl commonObject)
		{
			// This update writes at the current file position, so the record must have been read
			// successfully just before this call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);

			// The buffer is copied back only on success, so on failure the object keeps the values
			// the caller tried to write.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}


		/// <summary>
		/// Save picks update or insert from the status left by the last operation on this instance,
		/// not from the record itself. A lookup of the same record must run just before it; if that
		/// lookup succeeded, the record is updated, otherwise it is inserted. The lock is taken
		/// only on the insert path.
		/// </summary>
		private BtrStatus Save(ChemCtrl commonObject, short keyNumber = _BaseDALC.KEYNUM_0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None and the two lock opcodes are accepted. Any other opcode is rejected before
			// anything is written.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetFirstAndLock && lockType != BtrOpCode.GetFirstAndMultiLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					switch (lockType)
					{
						case BtrOpCode.GetFirstAndLock:
							// Locking right after insert relies on the insert leaving the file
							// positioned on the new record. A lock conflict raises
							// RecordLockedException out of Save.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetFirstAndMultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}


		/// <summary>
		/// This function locks the current Btrieve DAT file record in multi mode.
		/// </summary>
		/// <remarks>
		/// This method must be called while a Btrieve cursor is positioned on a Btrieve DAT file record.
		/// </remarks>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>True if locked successfully, otherwise false.</para>
		/// </returns>
		/// <exception cref="RecordLockedException">Record or file is in use and cannot be locked.</exception>
		public bool LockMultiRecord(ref ChemCtrl commonObject, short keyNumber)
		{
			// The lock acts on the current position, so a successful read of this record must come
			// right before this call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the outcome, so the object reflects what the lock
			// call left in the record buffer even when locking fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record already held elsewhere raises an exception instead of returning false. A
			// false return therefore means some other failure status.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}

		/// <summary>
		/// This function locks the current Btrieve DAT file record in single mode.
		/// </summary>
		/// <remarks>
		/// This method must be called while a Btrieve cursor is positioned on a Btrieve DAT file record.
		/// </remarks>
		/// <param name="commonObject">
		/// <para>ChemCtrl business object to load data.</para>
		/// </param>
		/// <param name="keyNumber">
		/// <para>Zero based key number.  Can be between KEYNUM_0 (0) and KEYNUM_LAST.  Defaults to KEYNUM_0.</para>
		/// </param>
		/// <returns>
		/// <para>True if locked successfully, otherwise false.</para>
		/// </returns>
		/// <exception cref="RecordLockedException">Record or file is in use and cannot be locked.</exception>
		public bool LockSingleRecord(ref ChemCtrl commonObject, short keyNumber)
		{
			// The lock acts on the current position, so a successful read of this record must come
			// right before this call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record already held elsewhere raises an exception instead of returning false. A
			// false return therefore means some other failure status.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}
		#endregion
	}
}
