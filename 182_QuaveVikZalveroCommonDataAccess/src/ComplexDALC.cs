using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	///     Data Access Layer Class for the <see cref="Complex">Complex</see> file.
	/// </summary>
	public class ComplexDALC : _BaseDALC
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="ComplexDALC">ComplexDALC</see> class.
		/// </summary>
		public ComplexDALC()
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="ComplexDALC">ComplexDALC</see> class.
		/// </summary>
		/// <param name="datFileName">The file name with the extension.</param>
		/// <param name="accessMode">The access mode the file is to be opened in. (defaults to Normal)</param>
		/// <param name="cacheTimeout">
		///     The amount of time in milliseconds that data in the cache is considered to be good and does not
		///     need to be updated from the disk. (default is -1).
		/// </param>
		/// <param name="enableTimestamp">
		///     Use true to enable client-side timestamping (default is true).  false will disable client-side
		///     timestamping of individual updated records.
		/// </param>
		/// <param name="systemId">Specify a 16 character systemId for use in the ActiveRecSchema field (defaults to " ").</param>
		/// <param name="userId">Specify a 16 character userId for use in the ActiveRecSchema field (defaults to " ").</param>
		public ComplexDALC(
			string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			string systemId = " ")
		{
			// OpenFile stores its result in _btrStatus, which the switch reads. A missing file
			// throws FileNotFoundException and any other non-OK status throws IOException naming
			// the status. The constructor therefore returns only after a successful open.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.StatusOk:
					break;
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
													_btrStatus + "'");
			}
		}

		/// <summary>
		///     Opens the specified file in the given <paramref name="accessMode">mode</paramref>.<br />
		///     Use the enumrator <see cref="BtrFileMode">BtrFileMode</see> for parameter accessMode.
		/// </summary>
		/// <param name="datFileName">The file name with the extension.</param>
		/// <param name="accessMode">The access mode the file is to be opened in (defaults to Normal).</param>
		/// <param name="cacheTimeout">
		///     The amount of time in milliseconds that data in the cache is considered to be good and does not
		///     need to be updated from the disk. (default is -1).
		/// </param>
		/// <param name="enableTimestamp">
		///     Use true to enable client-side timestamping (default is true).  false will disable client-side
		///     timestamping of individual updated records.
		/// </param>
		/// <param name="userId">Specify a 16 character userId for use in the ActiveRecSchema field (defaults to " ").</param>
		/// <param name="systemId">Specify a 16 character systemId for use in the ActiveRecSchema field (defaults to " ").</param>
		/// <returns>
		///     An enumrator of <see cref="BtrStatus">BtrStatus</see> that contains the Btrieve code for the status of the
		///     operation.<br />
		///     This operation updates the value of the variable <var>LastStatus</var> and returns the the same value.
		/// </returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
								  bool enableTimestamp = true, string userId = " ",
								  string systemId = " ")
		{
			// These are fixed per-file values passed on every open; canUse and embeddedIncrement
			// are given -1.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
								  438,
								  446,
								  450,
								  -1,
								  457,
								  465,
								  469,
								  -1);
			return _btrStatus;
		}

		/// <overloads>
		///     Check for the existence of an item in the Complex file.
		/// </overloads>
		/// <summary>This will search the index specified by the keyNumber for an exact match, using search values in
		/// the commonObject.</summary>
		/// <param name="commonObject">
		/// A <see cref="Complex">Complex</see> object
		/// to look for.
		/// </param>
		/// <param name="keyNumber"> The key number to search on (Defaults to 0).</param>
		/// <returns>True if found, otherwise returns False.</returns>
		public bool Exists(ref Complex commonObject, short keyNumber = 0)
		{
			// Exists is a full GetEqual: it moves the file position and overwrites or clears
			// commonObject. Delete and InsertOrUpdate rely on that position.
			return (Get(ref commonObject, keyNumber));
		}

		/// <summary>This will search the index specified by the keyNumber for an exact match, using search values in
		/// the commonObject.</summary>
		/// <param name="commonObject">
		/// A <see cref="Complex">Complex</see> object 
		/// to look for.
		/// </param>
		/// <param name="keyNumber"> The key number to search on (Defaults to 0).</param>
		/// <returns>True if found, otherwise returns False.</returns>
		public bool Get(ref Complex commonObject, short keyNumber = 0)
		{
			// Any non-OK status gives false, not only not found; the status stays in _btrStatus.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOk;
		}

		/// <overloads>
		///     Get an exact match from the Complex file.
		/// </overloads>
		/// <summary>
		///     Retrieves the first record in the specified index whose value matches the current contents of the prefix
		///     area of the specified interface's record buffer.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see> object  containing search values.</param>
		/// <param name="keyNumber">
		///     The key number to search on (Defaults to 0). If set to -2, then this method will function as a
		///     'GetDirect' method.
		/// </param>
		/// <returns>
		///     Returns a <see cref="BtrStatus">BtrStatus</see> enumraters status value.<br />
		///     This operation updates the value of the variable LastStatus.
		/// </returns>
		/// <remarks>
		///     If the requested record is not found the record buffer being passed to GetEqual is not updated
		///     and this method returns a status of 23 \ 4 \ or 8.
		/// </remarks>
		public BtrStatus GetEqual(ref Complex commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the first record in the specified index. The record buffer is updated with the contents of the record.
		///     If keyNumber is set to -1, then the records are retrieved in physical order.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see> object that will be updated with results.</param>
		/// <param name="keyNumber">The key number to search on (Defaults to 0).</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus" />enumerator status value. This operation updates the value of the variable
		///     LastStatus.
		/// </returns>
		/// <remarks>
		///     If the position within the file is already defined by a previous query, you may initialize the position to the
		///     first record by using Status 12.
		///     This sets the C1 variable.
		/// </remarks>
		public BtrStatus GetFirst(ref Complex commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the first record in the specified index whose value greater than the current contents of the prefix area
		///     of the specified interface's record buffer.
		///     The record buffer is updated with the contents of the record by reference.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex" /> object that will be updated with results.</param>
		/// <param name="keyNumber">The key number to search on (Defaults to 0).</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus" /> enumerator status value. This operation updates the value of the variable
		///     LastStatus.
		/// </returns>
		/// <remarks>
		///     Use 22 (B-Tree) to find the next record in a Btrieve index.
		///     Use 6 (Sequential) to find the next record in the physical order of the file.
		///     You are pre-positioned at the beginning of the file by a call of 12, order of the file normal order.
		///     If only keyNumber is specified, the operation starts at the beginning of the file and searches for the first
		///     materialization of a record with a key greater than the key number specified.<br />
		///     Should the specified key not accept duplicates, the status codes E and 4 are never returned.<br />If the position
		///     within the file is already defined by a previous query, you may initialize the position to the first record by using
		///     status 12.
		/// </remarks>
		public BtrStatus GetGreater(ref Complex commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the first record in the specified index whose value greater than the current contents of the prefix area
		///     of the specified interface's record buffer.
		///     The record buffer is updated with the contents of the record by reference.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex" /> object that will be updated with results.</param>
		/// <param name="keyNumber">The key number to search on (Defaults to 0).</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus" /> enumerator status value. This operation updates the value of the variable
		///     LastStatus.
		/// </returns>
		/// <remarks>
		///     GetGreaterOrEqual is the same as GetGreater, except that GetGreaterOrEqual returns records whose value matches the
		///     value of the previously positioned record as well as records with values greater than the previously positioned
		///     record. Typically, GetGreaterOrEqual is used with keyNumbers -1 or 0.<br />
		///     Using a keyNumber ensures that the records that match are returned in ascending order by that index.<br />
		///     If keyNumber is -1 then the position within the file is already defined by a previous query.
		/// </remarks>
		public BtrStatus GetGreaterOrEqual(ref Complex commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the last record in the specified index. The record buffer is updated with the contents of the record.
		///     If keyNumber is set to -1, then the records are retrieved in physical order.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex" /> object that will be updated with results.</param>
		/// <param name="keyNumber">The key number to search on (Defaults to 0).</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus" />enumerator status value. This operation updates the value of the variable
		///     LastStatus.
		/// </returns>
		/// <remarks>If the position within the file is already defined by a previous query, you may initialize the position to the last record by using Status 13. This sets the C1 variable.</remarks>
		public BtrStatus GetLast(ref Complex commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the first record in the specified index whose value less than the current contents of the prefix area of
		///     the specified interface's record buffer.
		///     The record buffer is updated with the contents of the record by reference.
		/// </summary>
		/// <remarks>
		///     <para>
		///         Use 21 (B-Tree) to find the previous record in a Btrieve index.
		///         Use 5 (Sequential) to find the previous record in the physical order of the file.
		///     </para>
		///     <para>
		///         You are pre-positioned at the end of the file by a call of 13 order of the file normal order.
		///         If only keyNumber is specified, the operation starts at the end of the file and searches for the first
		///         materialization
		///         of a record with a key less than the key number specified.
		///     </para>
		///     <para>
		///         Should the specified key not accept duplicates, the status codes E and 4 are never returned.
		///     </para>
		///     <para>If the position within the file is already defined by a previous query, you may initialize the position to
		///     the end of the file by using Status 13.</para>
		/// </remarks>
		/// <param name="commonObject">A <see cref="Complex" />&gt; object that will be updated with results.</param>
		/// <param name="keyNumber">The key number to search on (Defaults to 0).</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus" /> enumerator status value. This operation updates the value of the variable
		///     LastStatus.
		/// </returns>
		public BtrStatus GetLess(ref Complex commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the first record in the specified index whose value less than the current contents of the prefix area of
		///     the specified interface's record buffer.
		///     The record buffer is updated with the contents of the record by reference.
		/// </summary>
		/// <remarks>
		///     If keyNumber is one then the operation starts with the last record in the file and searches for the first
		///     materialization of a record with a key matching the value of the current record.
		///     GetLessOrEqual is the same as 10 (GetLess), except that GetLessOrEqual returns records whose value matches the
		///     value of the previously positioned record as well as records with values less than the previously positioned
		///     record. Typically, GetLessOrEqual is used with keyNumbers 0 or 1.
		///     Using keyNumber 0 ensures that the records that match are returned in descending order by the primary index.
		///     Using keyNumber 1 in the operations ensures that the records that match are returned in descending order by the
		///     secondary index.
		///     If keyNumber is -1 then the position within the file is already defined by a previous query.<br />
		/// </remarks>
		/// <param name="commonObject">A <see cref="Complex" /> object that will be updated with results.</param>
		/// <param name="keyNumber">The key number to search on (Defaults to 0).</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus" /> enumerator status value. This operation updates the value of the variable
		///     LastStatus.
		/// </returns>
		public BtrStatus GetLessOrEqual(ref Complex commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves a listing of records whose value matches the current contents of the prefix area of commonObject
		///     in the specified key.
		/// </summary>
		/// <param name="commonObject">
		///     A <see cref="Complex">Complex</see>  object used for searching.
		///     If keynumber is -1, then commonObject will be ignored.
		/// </param>
		/// <param name="keyNumber">
		///     The key number to search on.
		///     If keyNumber is -1, then the records are retrieved in physical order.
		/// </param>
		/// <returns>
		///     Returns a List of <see cref="Complex">Complex</see> objects, based on search criteria in commonObject.
		///     If keyNumber is -1, then the full list is returned.
		/// </returns>
		/// <remarks>
		///     ********Zero generation parameters will range inclusively from the beginning of the code to the
		///     ********End of that network.  For practical purposes, only use the two first key segments as
		///     ********the search paramter when calling this method.
		/// </remarks>
		public List<Complex> GetList(Complex commonObject, short keyNumber)
		{
			// Keys below -1 are rejected here. Keys above 0 pass this check and are rejected
			// inside the loop, but only once a record has been read. If the first search finds
			// nothing, such a key returns an empty list without an exception.
			if (keyNumber < -1)
			{
				throw (new ArgumentOutOfRangeException("keyNumber"));
			}

			var returnList = new List<Complex>();
			var isValid = true;

			if (keyNumber == -1)
			{
				// Key -1 walks key 0 from its first entry, so the whole file is listed in key 0
				// order. commonObject is not read and may be null in this case.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw (new ArgumentNullException("commonObject"));
				}

				// The search values position the scan at the first entry of keyNumber that is
				// equal to or greater than them. Whether a record matches is then decided by the
				// incident check below.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends on the first non-OK status, such as end of file, and that status stays
			// in _btrStatus. Records already collected are still returned.
			while (_btrStatus == BtrStatus.StatusOk)
			{
				// comp is used only for the key 0 comparison; the listed object is built
				// separately by GetRecordData from the same buffer.
				using (var comp = new Complex())
				{
					comp.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							returnList.Add(GetRecordData());
							break;
						case 0:
							// Incident numbers are compared ignoring case and surrounding spaces.
							// The first record with a different incident ends the scan, so only
							// the run of matches that follows the search position is listed.
							if (comp.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
							{
								// A blank search exposure number lists every exposure of the
								// incident; a set one stops at the first record whose exposure
								// differs. For example, searching incident A1 with a blank
								// exposure returns all A1 records. Searching with exposure 2
								// returns the A1 records with exposure 2 up to the first A1 record
								// with another exposure.
								if (comp.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper() &&
									string.IsNullOrEmpty(commonObject.ExposureNum.Trim()) == false)
								{
									isValid = false;
									// This break leaves only the switch. The loop ends at the
									// isValid check after GetNext has run once more.
									break;
								}
								returnList.Add(GetRecordData());
							}
							else
							{
								isValid = false;
							}
							break;
						default:
							// GetList supports only keys -1 and 0.
							throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
									keyNumber.ToString() + "]"));
					}
					// The scan advances along the same key that positioned it, which is key 0 for
					// the -1 listing.
					if (keyNumber == -1)
					{
						_btrStatus = _datFile.GetNext(0);
					}
					else
					{
						_btrStatus = _datFile.GetNext(keyNumber);
					}
					// The check comes after GetNext. On leaving, the file is already one record
					// past the last one examined, and _btrStatus holds that read's status.
					if (isValid == false) break;
				}
			}

			return returnList;
		}

		/// <summary>
		///     Retrieves the first record in the specified index which appears after the current position for the specified user.
		///     <para>
		///         The record buffer is updated with the contents of the record by reference. If keyNumber is set to -1, then the
		///         records
		///         are retrieved in physical order.
		///     </para>
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see>  object that will be updated with results.</param>
		/// <param name="keyNumber">The key number to search on (Defaults to 0).</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus">BtrStatus</see> enumerator status value. This operation updates the value of the
		///     variable <c>LastStatus</c> and <c>ApplicationCode</c>.
		/// </returns>
		/// <remarks>
		///     If the position within the file is already defined by a previous query, you may initialize the position to the
		///     first record by using 12 GetFirst.
		/// </remarks>
		public BtrStatus GetNext(ref Complex commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the first record in the specified index which appears prior to the current position for the specified
		///     user.
		///     The record buffer is updated with the contents of the record by reference.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see>  object that will be updated with results.</param>
		/// <param name="keyNumber">The key number to search on (Defaults to 0).</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus">BtrStatus</see> enumerator status value. This operation updates the value of the
		///     variable LastStatus.
		/// </returns>
		/// <remarks>If the position within the file is already defined by a previous query, you may initialize the position to the last record by using GetLast.</remarks>
		public BtrStatus GetPrevious(ref Complex commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Gets a Complex Record from the Master File, using the BookMark.
		/// </summary>
		/// <param name="commonObject">
		///     A <see cref="Complex">Complex</see>  instance set with values to use for a 'GetDirect' call.
		/// </param>
		/// <returns>
		///     Returns a <see cref="BtrStatus">BtrStatus</see> enumerator status value. This operation updates the value of the
		///     variable LastStatus.
		/// </returns>
		/// <remarks>
		///     Retrieves a record directly, given the value of its physical offset.<br /><br />
		///     The value of offset is returned by Status Code 22 (GetPosition) and is operating-system specific.
		/// </remarks>
		public BtrStatus GoToBookMark(ref Complex commonObject)
		{
			// Only a bookmark set earlier is used, read back with the key stored with it. On
			// success commonObject takes the record; on failure it is cleared.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.StatusOk)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}

			// With no bookmark, neither the file nor commonObject is touched; only the status is
			// set.
			_btrStatus = BtrStatus.GetDirectError;
			return _btrStatus;
		}

		/// <summary>
		///     Retrieves the first record in the file based on physical position.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see>  object that will be updated with results. </param>
		/// <returns>
		///     Returns a <see cref="BtrStatus">BtrStatus</see> enumerator status value. This operation updates the value of the
		///     variable LastStatus.
		/// </returns>
		/// <remarks>
		///     If the position within the file is already defined by a previous query, you may initialize the position to the
		///     first record by using this method.  This sets the Current Position variable.
		/// </remarks>
		public BtrStatus StepFirst(ref Complex commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject);
		}

		/// <summary>
		///     Retrieves the last record in the file based on physical position.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see>  object that will be updated with results.</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus">BtrStatus</see> enumerator status value. This operation updates the value of the
		///     variable LastStatus.
		/// </returns>
		/// <remarks>
		///     If the position within the file is already defined by a previous query, you may initialize the position to the
		///     last record by using this method.  This sets the Current Position variable.
		/// </remarks>
		public BtrStatus StepLast(ref Complex commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject);
		}

		/// <summary>
		///     Retrieves the next record in the file based on physical position.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see>  object that will be updated with results.</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus">BtrStatus</see> enumerator status value. This operation updates the value of the
		///     variable LastStatus.
		/// </returns>
		/// <remarks>The operation fails with the error code 9 End of File and the Current Position is set to the last record.</remarks>
		public BtrStatus StepNext(ref Complex commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject);
		}

		/// <summary>
		///     Retrieves the previous record in the file based on physical position.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see>  object that will be updated with results.</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus">BtrStatus</see> enumerator status value. This operation updates the value of the
		///     variable LastStatus.
		/// </returns>
		public BtrStatus StepPrevious(ref Complex commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject);
		}

		/// <summary>
		///     Builds a new *Complex* object from data read from the database.
		/// </summary>
		/// <returns>
		///     A <see cref="Complex">Complex</see> object.
		/// </returns>
		private Complex GetRecordData()
		{
			var comp = new Complex();
			comp.tRecBuffer = _datFile.Record.ValueRaw;

			return comp;
		}

		/// <summary>
		///     Performs the specified database operation and updates the supplied <paramref name="commonObject" /> with the
		///     results.
		/// </summary>
		/// <param name="operation">The <see cref="BtrOpCode">BtrOpCode</see> of the operation to execute.</param>
		/// <param name="commonObject">A <see cref="Complex">Complex</see>  object that will be updated with results.</param>
		/// <param name="keyNumber">The key number to search on (Defaults to 0).</param>
		/// <returns>
		///     Returns a <see cref="BtrStatus">BtrStatus</see> enumerator status value. This operation updates the value of the
		///     variable LastStatus.
		/// </returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Complex commonObject, short keyNumber = 0)
		{
			// Key-based gets read their search key from the record buffer, so the caller's values
			// are loaded first. Step operations ignore keyNumber. Only the op codes listed below
			// have a case, and the public methods of this class pass nothing else.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.BtrGetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.BtrGetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.BtrGetGreater:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.BtrGetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.BtrGetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.BtrGetLess:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.BtrGetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.BtrGetNext:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.BtrGetPrevious:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.BtrStepFirst:
					_btrStatus = _datFile.StepFirst();
					break;
				case BtrOpCode.BtrStepLast:
					_btrStatus = _datFile.StepLast();
					break;
				case BtrOpCode.BtrStepNext:
					_btrStatus = _datFile.StepNext();
					break;
				case BtrOpCode.BtrStepPrevious:
					_btrStatus = _datFile.StepPrevious();
					break;
			}

			// Any failure, including end of file or not found, clears commonObject, so the
			// caller's search values are lost after a miss. On success they are replaced by the
			// record read.
			if (_btrStatus == BtrStatus.StatusOk)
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
		///     Gets and then deletes the record from the database.
		/// </summary>
		/// <param name="commonObject">
		///     A commonObject to delete.  The values in this class will be used for the 'GetKey' method to
		///     find the correct record.
		/// </param>
		/// <param name="keyNumber">Defaults to 0.</param>
		/// <returns>True if successful.</returns>
		/// <remarks>
		///     <note type="caution">
		///         Use this method instead of 'GetNext' each time you want to Get the next record in order to delete the following
		///         record!
		///     </note>
		/// </remarks>
		public bool Delete(Complex commonObject, short keyNumber = 0)
		{
			// Exists is a GetEqual, which fills or clears commonObject. Because Complex is a
			// reference type, the caller's object holds the stored record after a hit and is empty
			// after a miss.
			if (Exists(ref commonObject, keyNumber))
			{
				// This must directly follow the successful GetEqual inside Exists, with no other
				// file call between, because that read sets the current position the delete acts
				// on.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.StatusOk)
					return true;

				return false;
			}

			return false;
		}

		/// <summary>
		///     Inserts the specified <paramref name="commonObject">commonObject</paramref> into the database.
		/// </summary>
		/// <param name="commonObject">
		///     The <see cref="Complex">Complex</see> object to insert.
		///     If possible, this object will be updated with the inserted values upon a successfful insert operation.
		/// </param>
		/// <returns>0 if successful, value greater then 0 if failed.</returns>
		public BtrStatus Insert(ref Complex commonObject)
		{
			// On failure commonObject keeps the caller's values. Only a successful insert copies
			// the buffer back, so whatever the insert leaves in the buffer reaches the caller.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.StatusOk)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		///     Uses the specified index to search for the the specified commonObject, which when found, updates the record with
		///     the commonObject, when not found, inserts the commonObject.
		/// </summary>
		/// <param name="commonObject">The <see cref="Complex">Complex</see> object to insert/update.</param>
		/// <param name="keyNumber">The Key to search on.  Defaults to 0.</param>
		/// <returns>True if successful.</returns>
		public bool InsertOrUpdate(Complex commonObject, short keyNumber = 0)
		{
			// Exists replaces commonObject's buffer with the stored record on a hit and clears it
			// on a miss. The buffer to write is therefore captured in complexCopy before the
			// search.
			var complexCopy = new Complex {tRecBuffer = commonObject.tRecBuffer};

			if (Exists(ref commonObject, keyNumber))
			{
				// The update relies on the position set by the GetEqual in Exists. Afterwards the
				// caller's commonObject holds the stored record or nothing, not the saved values;
				// only complexCopy receives the result.
				return Update(ref complexCopy) == BtrStatus.StatusOk;
			}

			return Insert(ref complexCopy) == BtrStatus.StatusOk;
		}

		/// <summary>
		///     Saves the <paramref name="commonObject" /> via update if the record already exists, or an insert if it doesn't yet
		///     exist, using the 'MultiLock' key number value of the <paramref name="keyNumber"></paramref>, and then finally
		///     locking the record.
		/// </summary>
		/// <param name="commonObject">
		///     A <see cref="Complex">Complex</see> object to save.
		///     The values in this object will be used to perform the insert/update.
		///     If successfull, the values for the 'MultiLock' key number will be used for the 'GetDirect' method call to lock the
		///     record.
		/// </param>
		/// <param name="keyNumber">The key to use for 'GetEqual' search.</param>
		/// <returns>0 if successful, else the status code related to the failure is returned.</returns>
		/// <remarks>See <see cref="Exists" />, <see cref="Insert" />, and <see cref="Update" /> methods.</remarks>
		/// <exception cref="ArgumentOutOfRangeException">
		///     Will be thrown if the LockType is something other then:<br />
		///     <br />
		///     Status 200:  Wait Lock on Single Record<br />
		///     Status 400:  Wait Lock on Multiple Record<br />
		///     <br />
		///     Custom Btrieve interface will accept any value from 100 to 999.
		/// </exception>
		public BtrStatus SaveAndLockMulti(Complex commonObject, short keyNumber = 0)
		{
			return (Save(commonObject, keyNumber, BtrOpCode.BtrInsertAndLockMulti));
		}

		/// <summary>
		///     Saves the <paramref name="commonObject">commonObject</paramref> via update if the record already exists, or an
		///     insert if it doesn't yet exist,
		///     using the 'SingleLock' key number value of the 'keyNumber' parameter.
		/// </summary>
		/// <param name="commonObject">
		///     A <see cref="Complex">Complex</see> object to save.<br />
		///     The values in this object will be used to perform the insert/update.<br />
		///     If successfull, the values for the 'SingleLock' key number will be used for the 'GetDirect' method call in order
		///     to lock the record.
		/// </param>
		/// <param name="keyNumber">The key to use for 'GetEqual' search.</param>
		/// <returns>0 if successful, else the status code related to the failure is returned.</returns>
		/// <remarks>See <see cref="Exists" />, <see cref="Insert" />, and <see cref="Update" /> methods.</remarks>
		/// <exception cref="ArgumentOutOfRangeException">
		///     Will be thrown if the LockType is something other then:<br />
		///     <br />
		///     Status 200:  Wait Lock on Single Record<br />
		///     Status 400:  Wait Lock on Multiple Record<br />
		///     <br />
		///     Custom Btrieve interface will accept any value from 100 to 999.
		/// </exception>
		public BtrStatus SaveAndLockSingle(Complex commonObject, short keyNumber = 0)
		{
			return (Save(commonObject, keyNumber, BtrOpCode.BtrUpdateAndLockSingle));
		}

		/// <summary>
		///     Performs an Update operation, after verifying that <paramref name="commonObject">commonObject</paramref> has been
		///     previously locked
		///     via a method which called the 'LockRecord' method.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see> object to modify.</param>
		/// <returns>0 if successful, else the status code related to the failure is returned.</returns>
		public BtrStatus Update(ref Complex commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This writes over the record the file is currently positioned on, so a successful get
			// or lock of the same record must come first. On failure commonObject is left
			// unchanged.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.StatusOk)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		///     Saves the <paramref name="commonObject">commonObject</paramref> via update if the record already exists, or an
		///     insert if it doesn't yet exist.
		///     If the value in lockType is <code>Status 200:  Wait Lock on Single Record</code> the 'LockSingleRecord' will be
		///     called.
		///     If the value in lockType is <code>Status 400:  Wait Lock on Multiple Record</code> the 'LockMultiRecord' will be
		///     called.
		/// </summary>
		/// <param name="commonObject">
		///     A <see cref="Complex">Complex</see> object to save, the values in this object will be used to
		///     perform the insert/update.  If successfull, the values for the specified 'keyNumber' will be
		///     used to lock the record.
		/// </param>
		/// <param name="lockType">The type of lock to use in this operation.</param>
		/// <param name="keyNumber">The key number of the key index to use for locking if specified by the 'lockType' parameter.</param>
		/// <returns>0 if successful, else the status code related to the failure is returned.</returns>
		/// <remarks>See <see cref="Exists" />, <see cref="Insert" />, and <see cref="Update" /> methods.</remarks>
		/// <exception cref="ArgumentOutOfRangeException">
		///     Will be thrown if the LockType is something other then:<br />
		///     <br />
		///     Status 200:  Wait Lock on Single Record<br />
		///     Status 400:  Wait Lock on Multiple Record<br />
		///     <br />
		///     Btrieve interface will accept any value from 100 to 999.
		/// </exception>
		private BtrStatus Save(Complex commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only three values pass this check: BtrOpCode.None, which saves without a lock,
			// BtrUpdateAndLockSingle and BtrInsertAndLockMulti. Any other value throws before the
			// file or _btrStatus is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.BtrUpdateAndLockSingle &&
				lockType != BtrOpCode.BtrInsertAndLockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			// The caller's values are loaded first because both the update and the insert write
			// from the record buffer. Save never searches: the branch below is chosen by the
			// status left in _btrStatus by the previous call on this instance. Only a successful
			// read just before, such as Exists or a get of the same record, leads to an update.
			// Any other leftover status, including a failed search, leads to an insert.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save the object
			if (_btrStatus == BtrStatus.StatusOk)
			{ // if the object already existed
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{ // if the record did not already exist
				// Only a successful insert is followed by a lock; the update path never locks. The
				// lock call replaces _btrStatus, so Save then returns the lock's status. If the
				// lock throws RecordLockedException, the new record stays inserted.
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.StatusOk)
				{
					// if the insert worked - also lock the RECORD
					switch (lockType)
					{
						case BtrOpCode.BtrUpdateAndLockSingle:
							// The bool result is not used; the outcome reaches the caller only
							// through _btrStatus.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.BtrInsertAndLockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				} // else the insert did not work
			}

			return _btrStatus;
		}

		/// <summary>
		///     Multi locks the record pointed at by this instance of *ComplexDALC* using <paramref name="keyNumber" />.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see> object to lock.</param>
		/// <param name="keyNumber">The primary key number.</param>
		/// <returns>True if successful.</returns>
		/// <exception cref="RecordLockedException">
		///     Record already locked.
		/// </exception>
		public bool LockMultiRecord(ref Complex commonObject, short keyNumber)
		{
			// The lock finds the record from the caller's buffer through keyNumber. Unlike the get
			// methods, this hands the buffer back to commonObject whatever the outcome. A record
			// reported as held throws instead of returning false.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "",
												"", 0);
			}
			return _btrStatus == BtrStatus.StatusOk;
		}

		/// <summary>
		///     Single locks the record pointed at by this instance of *ComplexDALC* using <paramref name="keyNumber" />.
		/// </summary>
		/// <param name="commonObject">A <see cref="Complex">Complex</see> object to lock.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>True if successful.</returns>
		/// <exception cref="RecordLockedException">
		///     Record already locked.
		/// </exception>
		public bool LockSingleRecord(ref Complex commonObject, short keyNumber)
		{
			// Same sequence as LockMultiRecord, using the single-record lock.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "",
												"", 0);
			}
			return _btrStatus == BtrStatus.StatusOk;
		}
	}
}
