using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Provides a data access layer to access data stored in a Btrieve DAT file and returns it
	/// as a <see cref="Restrain"/> object.
	/// </summary>
	public class RestrainDALC : _BaseDALC
	{
        /// <summary>
        /// constructor
        /// </summary>
        public RestrainDALC(){}
        
        /// <summary>
		/// Constructor that opens the specified btrieve file.
		/// </summary>
		/// <param name="datFileName">Name of the file to open</param>
		/// <param name="userId">Optional, the user id of the person using the file.  Default is blank.</param>
		/// <param name="enableTimestamp">Optional, whether to include a timestamp when updating records.  Default is true.</param>
		/// <param name="accessMode">Optional, the mode in which to access the file.  Default is Normal.</param>
		/// <param name="cacheTimeout">Optional, the length of time, in seconds, in which the file will be opened by the Cache Manager.</param>
        /// <param name="systemId">Optional, the system id of the computer accessing the file.</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown if the data file could not be found.</exception>
        /// <exception cref="System.IO.IOException">Thrown if the data file could otherwise not be opened.</exception>
        public RestrainDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
            string systemId = " ")
		{
            // OpenFile leaves its result in _btrStatus, which the switch below reads.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only NoError leaves the constructor normally. A missing file gets its own exception
            // type, and every other status becomes an IOException whose message names the status.
            switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Specifically used by the Cache Manager to open a closed file.
		/// </summary>
		/// <param name="datFileName">Name of the file to open</param>
        /// <param name="accessMode">Optional, the mode in which to access the file.  Default is Normal.</param>
        /// <param name="cacheTimeout">Optional, the length of time, in seconds, in which the file will be opened by the Cache Manager.</param>
        /// <param name="enableTimestamp">Optional, whether to include a timestamp when updating records.  Default is true.</param>
		/// <param name="userId">Optional, the user id of the person using the file.  Default is blank.</param>
		/// <param name="systemId">Optional, the system id of the computer accessing the file.</param>
		/// <returns>The status of the operation</returns>
		public BtrStatus OpenFile(
			string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
		{
			// The result is stored as well as returned, so that both the constructor and later
			// callers can inspect it through _btrStatus.
			_btrStatus = this.OpenFile(
				datFileName, 
				accessMode,
				cacheTimeout, 
				enableTimestamp, 
				userId, 
				systemId,
				213,
				221,
				225,
				-1,
				232,
				240,
				244,
				-1
				);

			return _btrStatus;

		}

        #region -- Get methods

        /// <summary>
        /// Gets the specified record without updating the passed in object's record data.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria. For search key 0, if the Restraint Number is left blank, the first record in the file is returned.  Searches are NOT case sensitive.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>True if the get operation returned data, otherwise false.</returns>
        public bool Exists(ref Restrain commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name. Both reduce every status other than NoError,
            // not-found or otherwise, to false.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified record without updating the passed in object's record data.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria. For search key 0, if the Restraint Number is left blank, the first record in the file is returned.  Searches are NOT case sensitive.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>True if the get operation returned data, otherwise false.</returns>
        public bool Get(ref Restrain commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. The full status is still available in _btrStatus.
            return GetEqual(ref commonObject, keyNumber)==BtrStatus.NoError;
        }

        /// <summary>
        /// Gets the specified record, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria. For search key 0, if the Restraint Number is left blank, the first record in the file is returned.  Searches are NOT case sensitive.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetEqual(ref Restrain commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the file, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">Ignored on input, the object that contains the starting point for the search.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetFirst(ref Restrain commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record greater than the specified record, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreater(ref Restrain commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record greater than or equal to the specified record, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Restrain commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the file, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">Ignored on input, the object that contains the starting point for the search.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLast(ref Restrain commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record less than the specified record, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLess(ref Restrain commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record less than or equal to the specified record, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref Restrain commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Searches the DAT file for all matching records using the based on the specified search object and key and returns the data.
        /// </summary>
        /// <param name="commonObject">The object that contains the search criteria.  Search key 0 can be searched on by Restraint Number and/or Order Effective Date.  Search key 1 can be searched on by Restraint Number, Order Effective Date, Call Number, Arrest Number, Incident Number, Served YN, and Order Type.</param>
        /// <param name="keyNumber">The Btrieve key number on which the search operation is based.</param>
        /// <returns>A list of records that match the search criteria.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if the object or the key is null.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the specified key is out of the expected range or if the object is null for an operation that requires it.</exception>
        public List<Restrain> GetList(Restrain commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted and means walk the whole file. 0 to 7 select
            // a key, and anything above 7 reaches the default case below.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var returnedItems = new List<Restrain>();
            var shouldAdd = true;

            // Start where requested or start at the beginning if keyNumber = -1
            if (keyNumber == -1)
            {
                // With -1 no key is given and commonObject is never read, so null is allowed only
                // here.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's buffer supplies the key value, so the walk starts at the first
                // record whose key is greater than or equal to the search value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If successful, walk the rest of the list until you've reached the end or the based on search criteria
            while (_btrStatus == BtrStatus.NoError && shouldAdd)
            {
                using (var criteria = new Restrain())
                {
                    // Store off the search criteria as the _datFile's ValueBuffer will change.
                    criteria.tRecBuffer = _datFile.Record.ValueRaw;

                    // Records come back in key order, so all matches for a key value sit next to
                    // each other. The first record that fails the test ends the walk. The current
                    // record (criteria) is compared with commonObject after Trim and ToUpper, so
                    // "ab " matches "AB".
                    switch (keyNumber)
                    {
                        case -1:
                            returnedItems.Add(GetRecordData());
                            break;
                        case 0: // Restraint Num
                            if (criteria.RestraintNum.Trim().ToUpper() == commonObject.RestraintNum.Trim().ToUpper())
                            {
                                returnedItems.Add(GetRecordData());
                            }
                            else
                            {
                                // Once there are no more matches, stop the loop since it is no longer useful
                                shouldAdd = false;
                            }
                            break;
                        case 1: // Order Effective Date
                            if (criteria.OrderEffectiveDate.Trim().ToUpper() == commonObject.OrderEffectiveDate.Trim().ToUpper())
                            {
                                returnedItems.Add(GetRecordData());
                            }
                            else
                            {
                                // Once there are no more matches, stop the loop since it is no longer useful
                                shouldAdd = false;
                            }
                            break;
                        case 2: // Troop
                            if (criteria.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                // A blank Barracks in the search object accepts any barracks. A
                                // non-blank one that differs ends the whole walk rather than
                                // skipping just this record.
                                if (criteria.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    shouldAdd = false;
                                    // This break leaves the switch, not the while loop. The loop
                                    // stops at its next test because shouldAdd is now false.
                                    break;
                                }
                                // The same rule as Barracks applies to the effective date: blank
                                // accepts any date, and a different non-blank date ends the walk.
                                if (criteria.OrderEffectiveDate.Trim().ToUpper() != commonObject.OrderEffectiveDate.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.OrderEffectiveDate.Trim()))
                                {
                                    shouldAdd = false;
                                    break;
                                }
                                returnedItems.Add(GetRecordData());
                            }
                            else
                            {
                                // Once there are no more matches, stop the loop since it is no longer useful
                                shouldAdd = false;
                            }
                            break;
                        case 3: // Call Num
                            if (criteria.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                            {
                                returnedItems.Add(GetRecordData());
                            }
                            else
                            {
                                // Once there are no more matches, stop the loop since it is no longer useful
                                shouldAdd = false;
                            }
                            break;
                        case 4: // Arrest Num
                            if (criteria.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
                            {
                                returnedItems.Add(GetRecordData());
                            }
                            else
                            {
                                // Once there are no more matches, stop the loop since it is no longer useful
                                shouldAdd = false;
                            }
                            break;
                        case 5: // Incident Num
                            if (criteria.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                returnedItems.Add(GetRecordData());
                            }
                            else
                            {
                                // Once there are no more matches, stop the loop since it is no longer useful
                                shouldAdd = false;
                            }
                            break;
                        case 6: // Served YN
                            if (criteria.ServedYN.Trim().ToUpper() == commonObject.ServedYN.Trim().ToUpper())
                            {
                                returnedItems.Add(GetRecordData());
                            }
                            else
                            {
                                // Once there are no more matches, stop the loop since it is no longer useful
                                shouldAdd = false;
                            }
                            break;
                        case 7: // Order Type
                            if (criteria.OrderType.Trim().ToUpper() == commonObject.OrderType.Trim().ToUpper())
                            {
                                returnedItems.Add(GetRecordData());
                            }
                            else
                            {
                                // Once there are no more matches, stop the loop since it is no longer useful
                                shouldAdd = false;
                            }
                            break;
                        // The default case runs only if the first read on that key succeeded. When
                        // that read fails, the loop body never runs and an empty list is returned
                        // without this exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Move to the next record
                _btrStatus = keyNumber == -1 ? _datFile.GetNext() : _datFile.GetNext(keyNumber);
            }

            // The list is empty when the first read fails or the first record does not match. The
            // final status stays in _btrStatus.
            return returnedItems;
        }

        /// <summary>
        /// Gets the next record from the last get operation, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetNext(ref Restrain commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record from the last get operation, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria.  On output, the object containing the data the was searched for.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetPrevious(ref Restrain commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Goes to the bookmarked record from the last get operation, updating the passed in object's record data.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria.  On output, the object containing the data the was searched for.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GoToBookMark(ref Restrain commonObject)
        {
            // Without a bookmark, no Btrieve call is made, the caller's object is left unchanged,
            // and NoCurrency_GoToBookmark is returned.
            if (_datFile.BookmarkIsSet)
            {
                // The read goes back to the bookmarked position using the key that was current
                // when the bookmark was set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the caller's object, as the other get operations
                    // do.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.NoCurrency_GoToBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the file based on the specified step key, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">Ignored on input, the object that contains the starting point for the search.  On output, the object containing the data the was searched for.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepFirst(ref Restrain commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in the file based on the specified step key, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">Ignored on input, the object that contains the starting point for the search.  On output, the object containing the data the was searched for.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepLast(ref Restrain commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record from the last get operation based on the specified step key, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria.  On output, the object containing the data the was searched for.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepNext(ref Restrain commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record from the last get operation based on the specified step key, updating the passed in object's record data as well as setting the bookmark.
        /// Please note that the passed in object can be updated even if the search failed.
        /// </summary>
        /// <param name="commonObject">On input, the object that contains the search criteria.  On output, the object containing the data the was searched for.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepPrevious(ref Restrain commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

		/// <summary>
		/// Gets the current record data into a <see cref="Restrain"/> object.
		/// </summary>
		/// <returns>A Restrain object with the data from the specified file record.</returns>
		private Restrain GetRecordData()
		{
			var data = new Restrain();
			data.tRecBuffer = _datFile.Record.ValueRaw;
			return data;
		}

		/// <summary>
		/// Performs the Btrieve operation on the specified key, updating the specified object's record buffer.
		/// </summary>
		/// <param name="operation">The operation to perform.</param>
		/// <param name="commonObject">On input, the Restrain object to use as criteria.  On output, the updated Restrain object.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the operation is based.</param>
		/// <returns>The status of the operation.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Restrain commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because the Get*Equal, Greater and Less
			// operations read their key value from it. The First, Last and Step operations ignore
			// it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch(operation)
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
				// Step operations move in physical order and take no key number.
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
			// On any failure, including end of file, the caller's object is cleared. So the search
			// criteria do not survive a failed call.
			if (_btrStatus == BtrStatus.NoError)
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

        #region -- File management methods - Delete, Insert, Update

		/// <summary>
		/// Deletes the specified record from the file.
		/// </summary>
		/// <param name="commonObject">The record to delete.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
		/// <returns>True if the deletion was successful, otherwise false</returns>
		public bool Delete(Restrain commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record, and DeleteLast then removes that
			// current record. The order matters: DeleteLast acts on whatever record the last read
			// left current. Exists also overwrites commonObject's buffer with the found record, or
			// clears it when nothing matches.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.NoError;
			}
			return false;
		}

		/// <summary>
		/// Inserts the specified Restrain object into the file.  Sucessful insertions will
		/// have the Restrain object's buffer updated with generated data.
		/// </summary>
		/// <param name="commonObject">On input, the Restrain object containing the data to be inserted and the file positioned where the last read took place.  On output, the Restrain object updated with timestamped data and file position at the inserted record.</param>
		/// <returns>The status of the operation</returns>
		public BtrStatus Insert(ref Restrain commonObject)
		{
			// On failure the caller's object keeps its own data. On success it receives the buffer
			// as written, including any generated values.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

        /// <summary>
        /// Inserts or updates the specified record from the file based on the specified key
        /// </summary>
        /// <param name="commonObject">The record to insert or update.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>True if the insertion or update was successful, otherwise false</returns>
        public bool InsertOrUpdate(Restrain commonObject, short keyNumber = 0)
        {
            // We don't want to change any of the data while searching to see if it exists,
            // so create a clone of the record.
            var clone = new Restrain
            {
                tRecBuffer = commonObject.tRecBuffer
            };
            // Exists is given the clone, so only the clone's buffer is replaced by the stored
            // record or cleared. The caller's object keeps its original data for the write that
            // follows.
            if (Exists(ref clone, keyNumber))
            {
                // Update applies to the record that Exists just positioned on, written with the
                // caller's data.
                return (Update(ref commonObject) == BtrStatus.NoError);
            }
            return (Insert(ref commonObject) == BtrStatus.NoError);
        }

        /// <summary>
        /// Inserts or updates the specified Restrain object into the file.
        /// </summary>
        /// <param name="commonObject">The Restrain object containing the data to be inserted and the file positioned where the last read took place.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation</returns>
        public BtrStatus SaveAndLockMulti(Restrain commonObject, short keyNumber = 0)
        {
            // A multiple lock is taken only when Save inserts a new record. An update leaves locks
            // as they were.
            return Save(commonObject, keyNumber, BtrOpCode.ModifyMultiple);
        }

        /// <summary>
        /// Inserts or updates the specified Restrain object into the file.
        /// </summary>
        /// <param name="commonObject">The Restrain object containing the data to be inserted and the file positioned where the last read took place.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>The status of the operation</returns>
        public BtrStatus SaveAndLockSingle(Restrain commonObject, short keyNumber = 0)
        {
            // A single lock is taken only when Save inserts a new record. An update leaves locks
            // as they were.
            return Save(commonObject, keyNumber, BtrOpCode.ModifySingle);
        }

		/// <summary>
		/// Updates the specified Restrain object into the file.  Sucessful updates will
		/// have the Restrain object's buffer updated with generated data.
		/// </summary>
		/// <param name="commonObject">On input, the Restrain object containing the data to be updated and the file positioned where the last read took place.  On output, the Restrain object updated with timestamped data and file position at the inserted record.</param>
		/// <returns>The status of the operation</returns>
		public BtrStatus Update(ref Restrain commonObject)
		{
			// The update is applied to the record the last read positioned on. The caller's object
			// is refreshed only when the update succeeds.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts or updates the specified Restrain object into the file.
		/// </summary>
		/// <param name="commonObject">The Restrain object containing the data to be inserted and the file positioned where the last read took place.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <param name="lockType">Optional, the type of lock to apply on Insert.</param>
		/// <returns>The status of the operation</returns>
		private BtrStatus Save(Restrain commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// The lock type is checked before the record buffer is loaded, so a bad value throws
			// without touching the file. BtrOpCode.None means save without locking.
			switch (lockType)
			{
				case BtrOpCode.None:
				case BtrOpCode.ModifySingle:
				case BtrOpCode.ModifyMultiple:
					break;
				default:
					throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save chooses between update and insert from the status of whatever Btrieve call ran
			// last on this instance. It updates only when that call succeeded, so the caller must
			// read the target record just before saving. Any failed earlier call, not only a
			// not-found result, leads to an insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
                    // Only a fresh insert is locked afterwards; the update branch above applies no
                    // lock. If the lock attempt throws RecordLockedException, the inserted record
                    // stays in the file.
                    switch (lockType)
                    {
                        case BtrOpCode.ModifySingle:
							LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.ModifyMultiple:
							LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Locks the specified record in the file.
		/// </summary>
		/// <param name="commonObject">The Restrain object containing the data to be locked.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>True if able to lock the record, otherwise false</returns>
        /// <exception cref="RecordLockedException">Thrown if the specified record is currently locked by another user.</exception>
		public bool LockMultiRecord(ref Restrain commonObject, short keyNumber)
		{
            // The buffer is copied back whatever the status, unlike in Insert and Update.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held by another user is reported by exception, not by a false return. False
			// is left for other failure statuses.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// Locks the specified record in the file.
		/// </summary>
		/// <param name="commonObject">The Restrain object containing the data to be locked.</param>
        /// <param name="keyNumber">Optional, the Btrieve key number on which the search operation is based.</param>
        /// <returns>True if able to lock the record, otherwise false</returns>
        /// <exception cref="RecordLockedException">Thrown if the specified record is currently locked by another user.</exception>
		public bool LockSingleRecord(ref Restrain commonObject, short keyNumber)
		{
            // The buffer is copied back whatever the status, unlike in Insert and Update.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         
			// A record held by another user is reported by exception, not by a false return. False
			// is left for other failure statuses.
			if (RecordWasLocked)
            	throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.NoError;
		}

        #endregion
	}
}
