using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for the Civcheck DAT file. Every operation stores its result in _btrStatus and
	/// moves the engine's position. Update, Delete and Save act on that position and status, so
	/// call order on one instance matters.
	/// </summary>
	public class CivcheckDALC : _BaseDALC
	{
		/// <summary>
		/// Lock type value meaning that no lock should be applied.
		/// </summary>
		private const BtrOpCode NoLock = BtrOpCode.None;

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <remarks>Creates a "default" instance of this data access layer.</remarks>
		public CivcheckDALC()
		{
		}

		/// <summary>
		/// Constructor, where you can specify the data access procedure
		/// </summary>
		/// <param name="datFileName">The fully qualified path and filename (without the filename extension!) for the .DAT file used for data access</param>
		/// <param name="userId" default=" ">The user id to accompany any (write) database transactions</param>
		/// <param name="enableTimestamp" default="true">[Optional] Whether timestamps are enabled for this Data Access</param>
		/// <param name="accessMode" default="BtrFileMode.NormalMode">[Optional] Sets the File Access Mode for this file (Normal, Accelerated, Write-Thru)</param>
		/// <param name="cacheTimeout" default="-1">[Optional] Sets the number of miliseconds that a query cache should be retained (if caching is needed), -1 means no cache</param>
		/// <exception cref="System.IO.IOException">This exception will be thrown if the file cannot be found or it cannot be opened with the specified mode.</exception>
		public CivcheckDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Only Ok lets construction finish. A missing file raises FileNotFoundException, and
			// every other status raises IOException carrying the status name.
			switch (_btrStatus)
			{
				// success: do nothing
				case BtrStatus.Ok:
					break;

				// DAT file was not found
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				
				// unknown error
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		/// <summary>
		/// Attempts to OpenFile the DAT file for this DALC
		/// </summary>
		/// <param name="datFileName">The fully qualified path and filename (without the filename extension!) for the .DAT file used for data access</param>
		/// <param name="accessMode" default="BtrFileMode.NormalMode">[Optional] Sets the File Access Mode for this file (Normal, Accelerated, Write-Thru)</param>
		/// <param name="cacheTimeout" default="-1">[Optional] Sets the number of miliseconds that a query cache should be retained (if caching is needed), -1 means no cache</param>
		/// <param name="enableTimestamp" default="true">[Optional] Whether timestamps are enabled for this Data Access</param>
		/// <returns>Returns QuaveVik.Common.QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok on success.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
			bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The result is kept in _btrStatus as well as returned, so the constructor and later
			// Save calls see it.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 89, 97, 101, -1, 70, 78, 82, -1);
			return (_btrStatus);
		}


		#region Get methods (GetFirst, GetLast, GetNext, GetPrev, etc.)

		/// <summary>
		/// Performs a GetEqual operation based on the specified search value in the index specified by keynum
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">A database record being searched for.</param>
		/// <param name="keyNumber" default="0">[Optional] The index the the provided search values should be used for.</param>
		/// <returns>Returns true if successful</returns>
		public bool Exists(ref Civcheck commonObject, short keyNumber = 0)
		{
			// Not a side-effect-free test. It reads the record into commonObject, clearing it on a
			// miss, and moves the file position and _btrStatus that later Update, Delete and Save
			// depend on.
			return (Get(ref commonObject, keyNumber));
		}

		/// <summary>
		/// Performs a GetEqual operation based on the specified search value in the index specified by keynum
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">A database record being searched for.</param>
		/// <param name="keyNumber" default="0">[Optional] The index the the provided search values should be used for.</param>
		/// <returns>Returns true if successful</returns>
		public bool Get(ref Civcheck commonObject, short keyNumber = 0)
		{
			// Any status other than Ok, not only not-found, gives false.
			return ((GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok) ? true : false);
		}

		/// <summary>
		/// Performs a GetEqual operation based on the specified search value in the index specified by keynum
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">A database record being searched for.</param>
		/// <param name="keyNumber" default="0">[Optional] The index the the provided search values should be used for.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GetEqual(ref Civcheck commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieves the FIRST record in the key index.
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">This object will be modified to reflect the state of the record. Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <param name="keyNumber" default="0">[Optional] The index that should be used to view the first record the the provided search values should be used for.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GetFirst(ref Civcheck commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the next record greater than the last one requested (assuming the record is sorted by the index specified by keynum)
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">The "last" record that was read to set the bounds for what the next record should be.
		/// This object is also modified to reflect the state of the new record.
		/// Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <param name="keyNumber" default="0">[Optional] The index that should be used as the bounds for what the next record should be.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GetGreater(ref Civcheck commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the next record greater than or equal to the last one requested based on the specified search value (assuming the record is sorted by the index specified by keynum)
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">The "last" record that was read to set the bounds for what the next record should be.
		/// This object is also modified to reflect the state of the new record.
		/// Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <param name="keyNumber" default="0">[Optional] The index that should be used as the bounds for what the next record should be.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GetGreaterOrEqual(ref Civcheck commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieves the LAST record in the key index.
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">This object will be modified to reflect the state of the record. Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <param name="keyNumber" default="0">[Optional] The index that should be used to view the first record the the provided search values should be used for.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GetLast(ref Civcheck commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the next record less than the last one requested based on the specified search value (assuming the record is sorted by the index specified by keynum)
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">The "last" record that was read to set the bounds for what the next record should be.
		/// This object is also modified to reflect the state of the new record.
		/// Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <param name="keyNumber" default="0">[Optional] The index that should be used as the bounds for what the next record should be.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GetLess(ref Civcheck commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the next record less than or equal to the last one requested based on the specified search value (assuming the record is sorted by the index specified by keynum)
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">The "last" record that was read to set the bounds for what the next record should be.
		/// This object is also modified to reflect the state of the new record.
		/// Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <param name="keyNumber" default="0">[Optional] The index that should be used as the bounds for what the next record should be.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GetLessOrEqual(ref Civcheck commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets a list of Civchecks that match the query defined by the search provided.
		/// </summary>
		/// <param name="commonObject" type="QuaveVik.Zalvero.Common.Objects.Civcheck">The Civcheck and corresponding search criteria for which other Civchecks should be returned.</param>
		/// <param name="keyNumber" type="short">The index number for the index that corresponds to the desired search criteria.</param>
		/// <returns>Returns a list of the Civchecks that match the search criteria.</returns>
		/// <remarks>For all key indexes, a search will be performed using the key index value and a root comparison. Only key index -1 will return all records where the comparison is based on the entire index's length.</remarks>
		public List<Civcheck> GetList(Civcheck commonObject, short keyNumber)
		{
			// -1 means the whole file and anything below it is rejected here. Key numbers above 10
			// are only rejected once a record has been read inside the loop. If the opening
			// positioning finds nothing, the list comes back empty with no exception.
			if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

			List<Civcheck> list = new List<Civcheck>();
			bool addRecord = true;
			
			// if we're returning the whole list, just use GetFirst, else start the search based on the specified key number and matching criteria
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				// The search object is needed only when searching by an index. With keyNumber -1
				// it is never touched and may be null.
				if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

				// The caller's field values become the search key. GetGreaterOrEqual then
				// positions on the first record whose key on this index is at or above them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// loop through the available records, comparing each one to the criteria specified in commonObject
			while (
				_btrStatus == BtrStatus.Ok
				&& addRecord == true
			)
			{
				// Used only to compare the current record's field against the search value.
				using(Civcheck data = new Civcheck())
				{
					data.tRecBuffer = _datFile.Record.ValueRaw;

					switch( keyNumber )
					{
						// return the entire collection for keyNumber -1
						case -1:
							list.Add(GetRecordData());
							break;

							
						// AK0
						case 0:
							// Both sides are trimmed and upper-cased, so padding and case
							// differences still match; for example "ab " matches "AB". Records
							// arrive in key order after GetGreaterOrEqual, so every match is
							// contiguous and the first mismatch ends the scan. If the very first
							// record does not match, the list is empty.
							if (data.CheckNumber.Trim().ToUpper() == commonObject.CheckNumber.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK1
						case 1:
							if (data.NeedsToPrintY.Trim().ToUpper() == commonObject.NeedsToPrintY.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK2
						case 2:
							if (data.VoidedDate.Trim().ToUpper() == commonObject.VoidedDate.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK3
						case 3:
							if (data.ClearedDate.Trim().ToUpper() == commonObject.ClearedDate.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK4
						case 4:
							if (data.IssuedDate.Trim().ToUpper() == commonObject.IssuedDate.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK5
						case 5:
							if (data.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK6
						case 6:
							if (data.NeedsToClearY.Trim().ToUpper() == commonObject.NeedsToClearY.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK7
						case 7:
							if (data.PrintedDate.Trim().ToUpper() == commonObject.PrintedDate.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK8
						case 8:
							if (data.CivilNum.Trim().ToUpper() == commonObject.CivilNum.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK9
						case 9:
							if (data.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// AK10
						case 10:
							if (data.Business.Trim().ToUpper() == commonObject.Business.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								// the remaining records match an index value that has already been queried for.  no reason to grab the rest of the keys...
								addRecord = false;
							}
							break;
							
						// Reached only when a record was read, so an unknown key number throws
						// only on a file position that returned Ok.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");

					}
				}

				// get the next record before looping again
				if (keyNumber == -1)
				{
					// The whole-file walk continues without a key. Index searches continue on the
					// same key so that records keep coming in the order the match test relies on.
					_btrStatus = _datFile.GetNext();
				}
				else
				{
		       		_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return (list);
		}

		/// <summary>
		/// Gets the next record after the last one read based on the specified key index that was used to retrieve the last record
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">The "last" record that was read to set the bounds for what the next record should be.
		/// This object is also modified to reflect the state of the new record.
		/// Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <param name="keyNumber" default="0">[Optional] The index that should be used to determine the next record.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GetNext(ref Civcheck commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the next record prior to the last one read based on the specified key index that was used to retrieve the last record
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">The "last" record that was read to set the bounds for what the next record should be.
		/// This object is also modified to reflect the state of the new record.
		/// Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <param name="keyNumber" default="0">[Optional] The index that should be used to determine the previous record.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GetPrevious(ref Civcheck commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the record from the file at the bookmark (position) maintained by the Btrieve engine
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">This object will be modified to reflect the state of the record. Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus GoToBookMark(ref Civcheck commonObject)
		{
			// Without a bookmark nothing is read, commonObject is left as it was, and _btrStatus
			// becomes Invalid. That also sends a following Save down the insert path.
			if (_datFile.BookmarkIsSet)
			{
				// The key the bookmark was taken with is passed along, so positioning is restored
				// on that index for later next/previous calls.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
	            if (_btrStatus == BtrStatus.Ok)
	           {
	               commonObject.tRecBuffer = _datFile.Record.ValueRaw;
	           }
	           else
	           {
	               commonObject.tClearRec();
	            }

	            return(_btrStatus);
	        }
	        
	        _btrStatus = BtrStatus.Invalid;
	        return(_btrStatus);
		}

		/// <summary>
		/// Gets the first record in the data table sorted by its physical position in the DAT file
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">This object will be modified to reflect the state of the record. Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus StepFirst(ref Civcheck commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
		}

		/// <summary>
		/// Gets the last record in the data table sorted by its physical position in the DAT file
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">This object will be modified to reflect the state of the record. Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus StepLast(ref Civcheck commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
		}

		/// <summary>
		/// Gets the next record in the data table from the last one read sorted by its physical position in the DAT file
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">This object will be modified to reflect the state of the record. Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus StepNext(ref Civcheck commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
		}

		/// <summary>
		/// Gets the previous record in the data table (from the last one read) sorted by its physical position in the DAT file
		/// </summary>
		/// <param name="commonObject" type="[in, out] QuaveVik.Zalvero.Common.Objects.Civcheck">This object will be modified to reflect the state of the record. Make sure the caller checks the Btrstatus before trusting the values in this object.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus StepPrevious(ref Civcheck commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
		}

		/// <summary>
		/// Builds a Civcheck from whatever is currently in the record buffer, that is, the record
		/// last read.
		/// </summary>
		private Civcheck GetRecordData()
		{
			Civcheck data = new Civcheck();
			data.tRecBuffer = _datFile.Record.ValueRaw;
			return( data );
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Civcheck commonObject, short keyNumber = 0)
		{
			// The object's buffer is loaded first because the get operations read their search
			// values from the record buffer. On any status other than Ok, the object is cleared so
			// stale values are not mistaken for a found record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// execute the get operation(s) based on the data access operation being performed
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

				// Step operations follow physical order and ignore keyNumber.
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


			// if success (e.g. Btrieve/Sql.StatusCode.Ok, then get the data, otherwise clear the object in preparation...
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return(_btrStatus);
		}
#endregion

        #region Modifying Methods (Insert, Update, and Delete)

		/// <summary>
		/// Deletes the last record that was retrieved from the database.
		/// </summary>
		/// <param name="commonObject" type="[in]QuaveVik.Zalvero.Common.Objects.Civcheck">The data to used to locate the record that should be deleted</param>
		/// <param name="keyNumber">[Optional]The index that should be used to locate the record that should be deleted</param>
		/// <returns>Returns true if the record was successfully deleted, else false</returns>
		public bool Delete(Civcheck commonObject, short keyNumber = 0)
		{
			// since the txRelease statement deletes the last record retrieved, we'll need to ensure the record is actually what was last retrieved...
			if (Exists(ref commonObject, keyNumber) == true)
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok) { return(true); }

				return (false);
			}

			// record wasn't found to delete
			return (false);
		}

		/// <summary>
		/// Inserts the new record into Civcheck file (ensure MyTransaction is OPEN first!!)
		/// </summary>
		/// <param name="commonObject" type="[in, out]QuaveVik.Zalvero.Common.Objects.Civcheck">The data to use for inserting a new database record.
		/// This object is modified to reflect the status of the data stored in the database. Make sure the
		/// caller checks the Btrstatus before trusting the values in this object.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus Insert(ref Civcheck commonObject)
		{
            // On failure the object keeps the values passed in; it is not cleared as the get
            // operations clear it. On success it takes the buffer as the engine left it after the
            // insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // If the insert was successful, return the updated record data
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return (_btrStatus);
		}

		/// <summary>
		/// Performs an Insert if the record doesn't exist or an Update if it does
		/// </summary>
		/// <param name="commonObject" type="[in]QuaveVik.Zalvero.Common.Objects.Civcheck">The data to use for inserting a new database record or updating an existing one.</param>
		/// <param name="keyNumber">[Optional]The index that should be used to locate the record that should be updated.</param>
		/// <returns>Returns true if the Update or Insert was successful, else false</returns>
		public bool InsertOrUpdate(Civcheck commonObject, short keyNumber = 0)
		{
			// create a temporary copy so we don't look up the "exists" values for the update...
			Civcheck tempData = new Civcheck();
			// tempData is filled before Exists runs because Exists replaces commonObject's buffer
			// with the stored record, or clears it on a miss. Writing tempData keeps the caller's
			// values instead of those just read.
			tempData.tRecBuffer = commonObject.tRecBuffer;

			// if this is an update, perform the update, else do the insert...
			if (Exists(ref commonObject, keyNumber) == true)
			{
				// Update writes the record the engine is positioned on, which is the one Exists
				// just found. Nothing may run between the two calls.
				return((Update(ref tempData) == BtrStatus.Ok) ? true : false);
			}

			return((Insert(ref tempData) == BtrStatus.Ok) ? true : false);
		}

		/// <summary>
		/// Saves any given inserts/updates to the connected Civcheck database and locks it for muli-user (wait) access
		/// </summary>
		/// <param name="commonObject" type="[in]QuaveVik.Zalvero.Common.Objects.Civcheck">The data to use for inserting a new database record or updating an existing one.</param>
		/// <param name="keyNumber">[Optional]The index that should be used to locate the record that should be updated.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus SaveAndLockMulti(Civcheck commonObject, short keyNumber = 0)
		{
			// Locks after an insert only; see Save.
			return (Save(commonObject, keyNumber, BtrOpCode.SingleLockMulti));
		}
		
		/// <summary>
		/// Saves any given inserts/updates to the connected Civcheck database and locks it for single-user (no wait) access
		/// </summary>
		/// <param name="commonObject" type="[in]QuaveVik.Zalvero.Common.Objects.Civcheck">The data to use for inserting a new database record or updating an existing one.</param>
		/// <param name="keyNumber">[Optional]The index that should be used to locate the record that should be updated.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus SaveAndLockSingle(Civcheck commonObject, short keyNumber = 0)
		{
			// Locks after an insert only; see Save.
			return(Save(commonObject, keyNumber, BtrOpCode.SingleLockSingle));
		}

		/// <summary>
		/// Updates the connected Civcheck database table with the data specified
		/// </summary>
		/// <param name="commonObject" type="[in, out]QuaveVik.Zalvero.Common.Objects.Civcheck">The data to update an existing database record.
		/// This object is modified to reflect the status of the data stored in the database. Make sure the
		/// caller checks the Btrstatus before trusting the values in this object.</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		public BtrStatus Update(ref Civcheck commonObject)
		{
            // Writes over the record the engine is currently positioned on, so a get for this
            // record must come first on this instance.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            // If the update was successful, return the updated record data
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return (_btrStatus);
		}
#endregion

		#region Private Methods
		/// <summary>
		/// Sends an Update or Insert Btrieve operation depending on the last status.  Optionally locks on a successful insert
		/// </summary>
		/// <param name="commonObject" type="[in, out]QuaveVik.Common.Objects.Civcheck">The data to use for inserting a new database record or updating an existing one.
		/// This object is modified to reflect the status of write operation (as per BtrStatus).</param>
		/// <param name="keyNumber">[Optional]The index that should be used to lock the record.</param>
		/// <param name="lockType">[Optional]The locktype that should be used on a successful insert operation</param>
		/// <returns>Returns the last Btrieve status code.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">Thrown if the lockType parameter is not -1 (no lock), QuaveVik.Common.Enumerations.BtrOpCode.SingleLockSingle or QuaveVik.Common.Enumerations.BtrOpCode.SingleLockMulti.</exception>
		private BtrStatus Save(Civcheck commonObject, short keyNumber = 0, BtrOpCode lockType = NoLock)
		{
			// Whether this updates or inserts is decided by _btrStatus as the last operation on
			// this instance left it, with no lookup of its own. Call a get, such as Exists or
			// GetEqual, for the same record just before Save. Any other call in between, including
			// GoToBookMark with no bookmark set (which leaves Invalid), changes which path runs.
			if (lockType != NoLock && lockType != BtrOpCode.SingleLockSingle && lockType != BtrOpCode.SingleLockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Ok)
            {
            	_btrStatus = _datFile.UpdateRecord();
            }
            else
            {
            	_btrStatus = _datFile.InsertRecord();
            	
            	// lock the inserted record if we were able to insert it successfully and lock was specified
            	if (_btrStatus == BtrStatus.Ok)
            	{
		            // A lock is taken only after a successful insert; the update path never locks,
		            // whatever lockType says. The lock call overwrites _btrStatus, so when a lock
		            // is requested Save returns the lock's status rather than the insert's. A
		            // RecordLockedException from the lock leaves the inserted record in the file.
		            switch (lockType)
		            {
		            	case BtrOpCode.SingleLockSingle:
		            		LockSingleRecord(ref commonObject, keyNumber);
		            		break;

		            	case BtrOpCode.SingleLockMulti:
		            		LockMultiRecord(ref commonObject, keyNumber);
		            		break;
		            }
            	}
            }

            return (_btrStatus);
		}

		/// <summary>
		/// Locks the current record for exclusive use by wating (for unlock) other users
		/// </summary>
		/// <param name="keyNumber">the index to search for the key for which you want to lock</param>
		/// <returns>Returns true on success, false otherwise</returns>
		public bool LockMultiRecord(ref Civcheck commonObject, short keyNumber)
		{
            // The buffer supplies the key of the record to lock. It is copied back whatever the
            // status, so unlike the get operations a failure does not clear the object.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock held elsewhere surfaces as a RecordLockedException rather than a false
			// return. False therefore means some other non-Ok status.
			if(RecordWasLocked == true)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return ((_btrStatus == BtrStatus.Ok) ? true : false);
		}

		/// <summary>
		/// Locks the current record for exclusive use by rejecting (i.e. returning "status 84") other users
		/// </summary>
		/// <param name="keyNumber">the index to search for the key for which you want to lock</param>
		/// <returns>Returns true on success, false otherwise</returns>
		public bool LockSingleRecord(ref Civcheck commonObject, short keyNumber)
		{
            // The buffer supplies the key of the record to lock, and it is copied back whatever
            // the status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

        	_btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

           	// Same rule as LockMultiRecord: a lock held elsewhere throws, and any other failure
           	// returns false.
           	if(RecordWasLocked == true)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return ((_btrStatus == BtrStatus.Ok) ? true : false);
		}
#endregion
	}
}
