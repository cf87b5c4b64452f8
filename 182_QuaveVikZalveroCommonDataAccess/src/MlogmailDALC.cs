using System;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for Mlogmail records. Each call shares one file position and one record buffer,
	/// so the last read or lock decides which record Update and Delete act on. _btrStatus always
	/// holds the status of the last file operation.
	/// </summary>
	public class MlogmailDALC : _BaseDALC
	{
		public MlogmailDALC()
		{
		}


		/// <summary>
		///		Automatically opens the file.  If the file open command fails, an exception is thrown.
		/// </summary>
		/// <param name="datFileName">File name to open.</param>
		/// <param name="accessMode">File access mode.  Defaults to 'Normal'.</param>
		/// <param name="cacheTimeout">Timeout in seconds to hold the cache map.</param>
		/// <param name="enableTimestamp">Constructor should add UpdateTime, UpdateDate, and ServerId information to records should those fields exist in the schema?</param>
		/// <param name="userId">User Logon for logging.</param>
		/// <param name="systemId">System ID to associate with record updates.</param>
		public MlogmailDALC(string datFileName, string userId = " ", bool enableTimestamp = true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile stores its status in _btrStatus, which the switch below reads.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Only Success keeps the object. A missing file raises FileNotFoundException and every
			// other status raises IOException, so a constructed instance always has an open file.
			switch (base._btrStatus)
			{
                case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
				case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success:
					// Okay - not an error
					break;
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}


		/// <summary>
		/// This hides the base OpenFile so the status is also kept in _btrStatus. Calls made
		/// through a _BaseDALC reference reach the base version instead.
		/// </summary>
		public new QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(string datFileName, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			return _btrStatus;
		}


		/// <summary>
		///		Returns a boolean value indicating if an object exists.  This method DOES ALTER the file position.
		/// </summary>
		/// <param name="commonObject">Common object populated with search criteria.</param>
		/// <param name="keyNumber">Btrieve key to be searched by.  This parameter is optional and defaults to the primary key specified by the schema.</param>
		public bool Exists(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
            // Exists only forwards to Get. On success commonObject holds the stored record and the
            // file is positioned on it. On failure commonObject is cleared.
            return this.Get(ref commonObject, keyNumber);
		}


		/// <summary>
		///		Returns a boolean value indicating if an object exists.  This method DOES ALTER the file position.
		/// </summary>
		/// <param name="commonObject">Common object populated with search criteria.</param>
		/// <param name="keyNumber">Btrieve key to be searched by.  This parameter is optional and defaults to the primary key specified by the schema.</param>
		public bool Get(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			// Any status other than Success, including errors other than "not found", is reported
			// as false.
			return this.GetEqual(ref commonObject, keyNumber) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success;
		}


		/// <summary>
		///		Retrieves the first record equal to the search criteria specified in the passed in common object.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetEqual(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetEqual, ref commonObject, keyNumber);
		}



		/// <summary>
		///		Retrieves the first record from the current index.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			// As with GetLast, only keyNumber decides which record is returned.
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetFirst, ref commonObject, keyNumber);
		}


		/// <summary>
		///		Retrieves the first record greater than the search criteria specified in the passed in common object.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreater(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetGreater, ref commonObject, keyNumber);
		}


		/// <summary>
		///		Retrieves the first record greater than or equal to the search criteria specified in the passed in common object.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetGreaterThanOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		///		Retrieves the last record from the current index.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
            // The key values in the object are loaded but do not affect which record is returned;
            // only keyNumber does.
            return this.ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetLast, ref commonObject, keyNumber);
		}


		/// <summary>
		///		Retrieves the first record less than the search criteria specified in the passed in common object.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLess(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetLess, ref commonObject, keyNumber);
		}


		/// <summary>
		///		Retrieves the first record less than or equal to the search criteria specified in the passed in common object.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetLessThanOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		///		Returns a collection of common objects matching the search criteria specified in the passed in common object
		/// </summary>
		/// <param name="commonObject">Common object populated with search criteria.</param>
		/// <param name="keyNumber">Key used to search on.  Specify -1 to return all objects.</param>
		/// <returns>Collection of objects matching search criteria.</returns>
		public new List<QuaveVik.Zalvero.Common.Objects.Mlogmail> GetList(QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber)
		{
			// Valid values are -1 through 4. A larger key number throws only after a record has
			// been read. If positioning fails first, an empty list is returned instead.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			var cols = new List<QuaveVik.Zalvero.Common.Objects.Mlogmail>();
			bool matchesCriteria = true;

			// With -1 every record is returned in primary-key order, and commonObject is not read,
			// so it may be null.
			if (keyNumber == -1)
			{
				// Primary index
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// Secondary index
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Positions on the first record at or after the criteria in the chosen key's
				// order. Reading then continues from there with GetNext on the same key.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The scan reads forward in key order and ends at the first record that fails the
			// criteria. Records that match again later in the index are not reached.
			while (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success && matchesCriteria)
			{
                using (var tempObj = new QuaveVik.Zalvero.Common.Objects.Mlogmail())
                {
                    // tempObj is filled from the current file buffer only to compare against the
                    // criteria. The list receives separate objects built by GetRecordData.
                    tempObj.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // Primary key - always matches
                            cols.Add(this.GetRecordData());
                            break;

                        case 0:
                            // The server ID must always match, even when the criterion is blank; a
                            // blank criterion matches only blank stored IDs. All comparisons trim
                            // and upper-case both sides, so " ab" and "AB" are equal.
                            if ((tempObj.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper()))
                            {
                                // A blank criterion field acts as a wildcard. A filled field that
                                // differs ends the scan, not just this record.
                                if ((tempObj.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else
                                {
                                    cols.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                matchesCriteria = false;
                            }
                            break;

                        case 1:
                            if ((tempObj.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper()))
                            {
                                if ((tempObj.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.PersonnelID.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else
                                {
                                    cols.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                matchesCriteria = false;
                            }
                            break;

                        case 2:
                            if ((tempObj.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper()))
                            {
                                if ((tempObj.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.DeviceIDFrom.Trim().ToUpper() != commonObject.DeviceIDFrom.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.DeviceIDFrom.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else
                                {
                                    cols.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                matchesCriteria = false;
                            }
                            break;

                        case 3:
                            if ((tempObj.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper()))
                            {
                                if ((tempObj.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.MessageType.Trim().ToUpper() != commonObject.MessageType.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MessageType.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else if ((tempObj.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    matchesCriteria = false;
                                }
                                else
                                {
                                    cols.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                matchesCriteria = false;
                            }
                            break;

                        case 4:
                            // Key 4 compares only AutoIncID, and this check has no wildcard: a
                            // blank criterion matches only blank stored values.
                            if ((tempObj.AutoIncID.Trim().ToUpper() == commonObject.AutoIncID.Trim().ToUpper()))
                            {
                                cols.Add(this.GetRecordData());
                            }
                            else
                            {
                                matchesCriteria = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

				// Get next record
				if (keyNumber == -1)
				{
					// The next read must use the same key the scan was positioned with, or the
					// order would change mid-scan.
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return cols;
		}


		/// <summary>
		///		Retrieves the next record from the current index.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetNext, ref commonObject, keyNumber);
		}


		/// <summary>
		///		Retrieves the previous record from the current index.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetPrevious(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetPrevious, ref commonObject, keyNumber);
		}


		/// <summary>
		///		Uses the currently set bookmark to locate the corresponding record.  Be sure to call 'SetBookmark' after successfully retrieving a position otherwise this method will always report an error status.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GoToBookMark(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject)
		{
			// Move to the bookmark position
			if (_datFile.BookmarkIsSet)
			{
                // Reads by the stored position using the key saved with the bookmark, so later
                // Next/Previous calls follow that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed bookmark read clears the object, like the other get operations do.
					commonObject.tClearRec();
				}
			}
			else
			{
				// Without a bookmark the file is not read and the object is left as passed in. The
				// caller gets KeyValueNotFound.
				_btrStatus = QuaveVik.Zalvero.Common.Enumerations.BtrStatus.KeyValueNotFound;
			}

			return _btrStatus;
		}


		/// <summary>
		///		Steps to the first record in the physical file.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepFirst(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject)
		{
			// Step operations walk physical order and do not use keyNumber or the criteria in the
			// object.
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveStepFirst, ref commonObject);
		}


		/// <summary>
		///		Steps to the last record in the physical file.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepLast(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveStepLast, ref commonObject);
		}


		/// <summary>
		///		Steps forward by one record in the physical file.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepNext(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveStepNext, ref commonObject);
		}


		/// <summary>
		///		Steps backwards by one record in the physical file.
		/// </summary>
		/// <param name="commonObject">Common object to populate when record is found.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepPrevious(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject)
		{
			return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveStepPrevious, ref commonObject);
		}


        /// <summary>
        ///		Packages data from the current record into a common object.
        /// </summary>
        private QuaveVik.Zalvero.Common.Objects.Mlogmail GetRecordData()
        {
            // The object is filled from the current file buffer, so the file must be positioned on
            // the wanted record before the call.
            var commonObject = new QuaveVik.Zalvero.Common.Objects.Mlogmail();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }


		/// <summary>
		///		Executes the specified BTRV method
		/// </summary>
		/// <param name="operation">Btrieve operation to execute.</param>
		private QuaveVik.Zalvero.Common.Enumerations.BtrStatus ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
            // Get operations take their key values from the record buffer, so the criteria are
            // loaded before the call. Step operations ignore both the buffer contents and
            // keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetGreaterThanOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetLessThanOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveGetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveStepFirst:
                    _btrStatus = _datFile.StepFirst();
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveStepLast:
                    _btrStatus = _datFile.StepLast();
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveStepNext:
                    _btrStatus = _datFile.StepNext();
					break;

				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
					break;
			}

			// On success the object takes the fetched record. On failure it is cleared, so the
			// search criteria the caller passed in are lost.
			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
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
		///		Retrieves then attempts to delete the first record specified (attempts delete even if object already loaded as common object - common object may NOT be corresponding object to record being deleted).
		/// </summary>
		/// <param name="commonObject">Common object that it presently loaded.</param>
		/// <param name="keyNumber">Btrieve key to retrieve by.</param>
		public bool Delete(QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
            // A successful Exists leaves the file positioned on the matching record, and the
            // delete below acts on that position. It also overwrites commonObject with the record
            // found.
            if (Exists(ref commonObject, keyNumber))
			{
				// Reaching this branch means the record was found; a failure here is a delete
				// failure, not a missing record.
				_btrStatus = DeleteLast();

				if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
				{
					// Record was successfully found and deleted.
					return true;
				}
				else
				{
					// Record was found but could not be deleted.
					return false;
				}
			}
			else
			{
				// Record could not be found, therefore not deleted.
				return false;
			}
		}


		/// <summary>
		///		Inserts a new record based upon the common object passed in.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject)
		{
            // The record is inserted from the object's buffer as it stands. No existence check is
            // made first, so a duplicate key is reported only by the returned status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
			{
                // The buffer is copied back only on success, so the object reflects the record as
                // stored. On failure the object keeps the caller's data.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}


		/// <summary>
		///		Attempts to load an existing record based upon the keynumber passed in.  If the record exists, an update is performed using the information from the common object.
		///		If the record does not exist, an insert is performed.
		/// </summary>
		/// <param name="commonObject">Common object containing data to save.</param>
		/// <param name="keyNumber">Btrieve key to use when performing the comparison.</param>
		public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			// Make a copy of the Common Object
			// Ruins Reference Copy in the object if passed in
			var copyOfCommonObject = new QuaveVik.Zalvero.Common.Objects.Mlogmail();
			// Exists below overwrites commonObject's buffer with the found record, or clears it
			// when nothing matches. The data to save is copied first so that Update or Insert
			// writes the caller's values.
			copyOfCommonObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update acts on the record the file is positioned on, so it relies on Exists
				// having just found and positioned that record.
				return (this.Update(ref copyOfCommonObject) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success);
			}
			else
			{
				return (this.Insert(ref copyOfCommonObject) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success);
			}
		}


		/// <summary>
		///		Attempts to load an existing record based upon the keynumber passed in.  If the record exists, an update is performed using the information from the common object.
		///		If the record does not exist, an insert is performed.
		/// </summary>
		/// <param name="commonObject">Common object containing data to save.</param>
		/// <param name="keyNumber">Btrieve key to use when performing the comparison.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockMulti(QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveSaveAndLockMulti);
		}


		/// <summary>
		///		Attempts to load an existing record based upon the keynumber passed in.  If the record exists, an update is performed using the information from the common object.
		///		If the record does not exist, an insert is performed.
		/// </summary>
		/// <param name="commonObject">Common object containing data to save.</param>
		/// <param name="keyNumber">Btrieve key to use when performing the comparison.</param>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockSingle(QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveSaveAndLockSingle);
		}


		/// <summary>
		///		Updates the record pointed to by the file to reflect the changes made to the passed in common object
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes over the record the file is currently positioned on. A Get, Exists, lock or
            // bookmark read must position the file first.
            _btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
			{
                // On failure the object keeps the caller's changes, so the update can be retried.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}


		/// <summary>
		///		Attempts to load an existing record based upon the keynumber passed in.  If the record exists, an update is performed using the information from the common object.
		///		If the record does not exist, an insert is performed.
		/// </summary>
		/// <param name="commonObject">Common object containing data to save.</param>
		/// <param name="keyNumber">Btrieve key to use when performing the comparison.</param>
		/// <param name="lockType">Type of record lock to perform on save.</param>
		private QuaveVik.Zalvero.Common.Enumerations.BtrStatus Save(QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber = 0, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode lockType = (QuaveVik.Zalvero.Common.Enumerations.BtrOpCode)(-1))
		{
			// The value -1 cast to BtrOpCode means "no lock". Any opcode other than it and the two
			// save-and-lock codes is rejected before the file is touched.
			if (lockType != (QuaveVik.Zalvero.Common.Enumerations.BtrOpCode)(-1) && lockType != QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveSaveAndLockMulti && lockType != QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveSaveAndLockSingle)
				throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.GetEqual(keyNumber);
            // GetEqual overwrote the record buffer with the stored record, so the caller's data is
            // loaded again; the update or insert below must write the caller's values, not the
            // ones just read.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Did the record exist?
			if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
			{
                // The GetEqual passed
                _btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
                // The GetEqual failed.  Insert a new record.
                _btrStatus = _datFile.InsertRecord();

                // Lock this record after an insert as directed by the user
				if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
				{
					// A lock is taken only after a fresh insert; the update branch never locks.
					// The lock call sets _btrStatus again, so after a locking insert the status
					// returned is the lock's status, not the insert's.
					switch (lockType)
					{
						case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveSaveAndLockSingle:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;

						case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.BtrieveSaveAndLockMulti:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}


		/// <summary>
		///		Performs a multi record lock the the specified key (leaving file positioned on the record).
		/// </summary>
		/// <param name="commonObject">Common object to use when locking.  Used when the key is not the primary key.</param>
		/// <param name="keyNumber">Key number to lock.</param>
		public bool LockMultiRecord(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber)
		{
            // The key values for the lock come from the object's buffer, so it must hold the
            // criteria for keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds whatever the file buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file held by another user is raised as RecordLockedException rather than
			// returned as false. Other failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success);
		}


		/// <summary>
		///		Performs a single record lock the the specified key (leaving file positioned on the record).
		/// </summary>
		/// <param name="commonObject">Common object to use when locking.  Used when the key is not the primary key.</param>
		/// <param name="keyNumber">Key number to lock.</param>
		public bool LockSingleRecord(ref QuaveVik.Zalvero.Common.Objects.Mlogmail commonObject, short keyNumber)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file held by another user is raised as RecordLockedException; other
			// failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success);
		}
	}
}
