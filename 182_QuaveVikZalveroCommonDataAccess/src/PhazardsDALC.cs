using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// A class that provides for the standardized access of Btrieve records.
    /// </summary>
    public class PhazardsDALC : _BaseDALC
    {
        #region Initialization

        /// <summary>
        /// Creates a disconnected instance of CommonObject([pre-existing name]).
        /// </summary>
        /// <remarks>The CommonObject([pre-existing name]).OpenFile() method must be called.</remarks>
        public PhazardsDALC()
            : base()
        {
        }

        /// <summary>
        /// Creates a connected instance of CommonObject([pre-existing name]).
        /// </summary>
        /// <param name="datFileName">The name of the PAD file to be opened.</param>
        /// <remarks>The CommonObject([pre-existing name]) object is created and the PAD file opened.</remarks>
        /// <exception cref="FileNotFoundException">Thrown when the PAD file could not be found.</exception>
        public PhazardsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // OpenFile records its result in _btrStatus, which the switch below inspects.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    {
                        break;
                    }
                // A missing file becomes FileNotFoundException. Every other non-NoError status
                // becomes IOException carrying the status name.
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
                    }
            } // switch
        }

        #endregion // Initialization

        #region Overrides

        /// <summary>
        /// Opens a PAD file.
        /// </summary>
        /// <returns>The status of the operation.</returns>
        /// <remarks>This method is a duplicate of the base OpenFile, but it is overridden to set the action object status.</remarks>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is stored in _btrStatus as well as returned, so the constructor and later
            // status checks see the open's outcome.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion // Overrides

        #region Get/Exists Methods

        /// <summary>
        /// Determines if a record exists in the database.
        /// </summary>
        /// <param name="commonObject">A PAD record object.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns><b>True</b> if a record with the specified value was found.</returns>
        /// <remarks>Calls the equivalent to the VB6 bGetPhazards function.</remarks>
        public bool Exists(ref Phazards commonObject, short keyNumber = 0)
        {
            // Identical to Get, including the side effect: on a match commonObject is refilled
            // with the stored record, otherwise it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempt to read a Phazards record with the specified values.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns><b>True</b> if a record with the specified value was found.</returns>
        /// <remarks>Calls the equivalent to the VB6 bGetPhazards function.</remarks>
        public bool Get(ref Phazards commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Every other status, not just a missing key, yields
            // false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Attempt to read a Phazards record with the specified values.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetEqual(ref Phazards commonObject, short keyNumber = 0)
        {
            // commonObject must already hold the key value for the chosen index. That buffer is
            // what the file seeks on.
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object that contains the first record in a table based on the requested sort order.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetFirst(ref Phazards commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object that contains the next record in a table based on the requested sort order.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object that contains a value for the key that the seek is done on.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreater(ref Phazards commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempt to read a Phazards record with the specified values.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Phazards commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object that contains the last record in a table based on the requested sort order.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object that contains the last record in a table based on the requested sort order.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLast(ref Phazards commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object that contains the previous record in a table based on the requested sort order.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object that contains a value for the key that the seek is done on.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLess(ref Phazards commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempt to read a Phazards record with the specified values.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref Phazards commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object that contains a List of one or more records that match the search criteria.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object that contains values that match the criteria if it was changed from the default value.</param>
        /// <param name="keyNumber">The key number used to retrieve the table records.  Use -1 to return all records.</param>
        /// <returns>A List of Btrieve record objects for the specific records that were read.</returns>
        public List<Phazards> GetList(Phazards commonObject, short keyNumber)
        {
            // -1 means a full scan. Lower values are rejected here. Values above 0 pass this check
            // and are only rejected at the default case, and only once a record has been found, so
            // a seek that finds nothing returns an empty list without throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Phazards> list = new List<Phazards>();
            // Use a Boolean to tell if a returned record should be added to the list.
            // This is set to False if retrieved records do not match the Jur, Sitenum
            // and NOAA fields.
            Boolean matchFound = true;

            // If the specified keyNumber is set to return the entire dataset, then
            // call GetFirst to read the first record of the table.
            if (keyNumber == -1)
            {
                // The full-scan path never reads commonObject, so it may be null here.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // A filtered search seeds the seek key from commonObject, so it is required on
                // this path only.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Set the buffer equal to the object record buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Find the first record in the file, equal to or after the criteria specified.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails any filter or at the first non-NoError
            // status, so only the leading run of matches from the seek position is returned. For
            // example, criteria Jur "A" with Sitenum "S1" stop at the first record under "A" whose
            // Sitenum differs, even if later "A" records have "S1".
            while (_btrStatus == BtrStatus.NoError && matchFound == true)
            {
                // This object is used only for comparing fields. List entries come from
                // GetRecordData.
                using (Phazards record = new Phazards { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    // Validate the primary key value specified is valid for the number of
                    // search criteria fields to be compared.
                    // Index0: Jur
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                list.Add(GetRecordData());
                                break;
                            }
                        // All comparisons trim and upper-case both sides, so a stored "ab "
                        // matches criteria "AB". Unlike Sitenum and NOAA, Jur is compared even
                        // when the criteria value is blank, so blank criteria only match records
                        // whose Jur is also blank.
                        case 0:
                            {
                                // The specified search fields are Jur.  Note that if the Jur
                                // field was not specified then the search argument will be
                                // blank and will therefore match as the Btrieve status
                                // would be set to 'NoError' in the GetNext operation.  So
                                // there is really no need to test if the search field in the
                                // table record is blank, since it will have just been found
                                // and return control to the NoError block.

                                if (record.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper())
                                {
                                    matchFound = false;
                                    // This break leaves the switch, not the loop. GetNext below
                                    // still runs once more before the loop condition ends the
                                    // scan, so the file position and _btrStatus reflect the record
                                    // after the first mismatch.
                                    break;
                                }

                                // Blank or whitespace-only Sitenum criteria switch this filter
                                // off. Any other value must match after trimming and upper-casing.
                                if ((record.Sitenum.Trim().ToUpper() != commonObject.Sitenum.Trim().ToUpper())
                                    && !String.IsNullOrEmpty(commonObject.Sitenum.Trim()))
                                {
                                    matchFound = false;
                                    break;
                                }

                                // Same rule as Sitenum: blank NOAA criteria accept any station.
                                if ((record.NOAA.Trim().ToUpper() != commonObject.NOAA.Trim().ToUpper())
                                    && !String.IsNullOrEmpty(commonObject.NOAA.Trim()))
                                {
                                    matchFound = false;
                                    break;
                                }

                                // Add the object to the return list.
                                list.Add(GetRecordData());
                                break;
                            }
                        default:
                            {
                                // Only key 0 has filter rules. Any other index number throws on
                                // the first record found.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }

                // Get the next record in the specified index.
                if (keyNumber == -1)
                {
                    // A full scan started with GetFirst(0), so it must keep advancing on index 0.
                    // -1 is not an index number to pass to the file.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // Empty when the file has no records, or when no record sorts at or after the
            // criteria.
            return list;
        }

        /// <summary>
        /// Gets an object that contains the next record in a table based on the requested sort order.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object that contains a value for the key that the seek is done on.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetNext(ref Phazards commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object that contains the previous record in a table based on the requested sort order.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object that contains a value for the key that the seek is done on.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetPrevious(ref Phazards commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record object by directly accessing a bookmark.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <returns>
        /// The status of the operation; InvalidPosition when no bookmark is set.
        /// </returns>
        public BtrStatus GoToBookMark(ref Phazards commonObject)
        {
            // If the bookmark is set, then get the record, otherwise return
            // an invalid position status.
            if (_datFile.BookmarkIsSet)
            {
                // Position comes only from the stored bookmark and its key. The incoming contents
                // of commonObject play no part in finding the record.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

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
            else
            {
                // With no bookmark, commonObject is left untouched, not cleared as it is after a
                // failed direct read.
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the physically first record of the associated file.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepFirst(ref Phazards commonObject)
        {
            // Step operations follow physical order and use no index, so no key number is taken.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the physically last record of the associated file.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepLast(ref Phazards commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the physically next record of the associated file.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepNext(ref Phazards commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the physically previous record of the associated file.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepPrevious(ref Phazards commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a separate Phazards from the current record buffer, so each list entry is
        /// independent of the object used for comparison in the loop.
        /// </summary>
        private Phazards GetRecordData()
        {
            Phazards returnObject = new Phazards();
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;
            return returnObject;
        }

        /// <summary>
        /// Executes a defined Btrieve 'Get' type operation.
        /// </summary>
        /// <param name="operation">The Btrieve operation to execute.</param>
        /// <param name="commonObject">A Btrieve record object that contains a value for the key that the seek is done on.</param>
        /// <param name="keyNumber">The index number to use for the find operation.</param>
        /// <returns>The status of the operation.</returns>
        /// <remarks>The StepLast operation may not be available based on the connection used.  If that is the case, this operation should not be used.</remarks>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Phazards commonObject, short keyNumber = 0)
        {
            // Set the buffer equal to the object record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Opcodes without a case leave _btrStatus at the previous operation's value. The
            // callers in this class only pass the opcodes listed here.
            switch (operation)
            {
                case BtrOpCode.Equal:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GreaterThan:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GreaterThanOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.LessThan:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.LessThanOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // On failure the caller's object is cleared, not left holding the key it was seeked
            // with. A caller that wants to retry or continue after a failed seek must set the key
            // again.
            if (_btrStatus == BtrStatus.NoError)
            {
                // If the operation was successful, set the object buffer to the object record buffer.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Clear the value of the Btrieve record object.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion // Get/Exists Methods

        #region Insert/Update and Delete methods

        /// <summary>
        /// Deletes the last matched record, using the new naming convention for Btrieve delete operations.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object that contains a value for the key that the seek is done on.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns><b>True</b> if the record was successfully deleted, otherwise <b>False</b>.</returns>
        /// <remarks>Calls the equivalent to the VB6 bDeletePhazards function.</remarks>
        public bool Delete(Phazards commonObject, short keyNumber = 0)
        {
            // Exists reads through the ref, so the caller's object is refilled from the file or
            // cleared. DeleteLast acts on the position that read established, so no other file
            // operation may run between the two calls.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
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

        /// <summary>
        /// Inserts a record, using the new naming convention for Btrieve insert operations.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <returns>The status of the operation.</returns>
        /// <remarks>Calls the equivalent to the VB6 bInsertPhazards function.</remarks>
        public BtrStatus Insert(ref Phazards commonObject)
        {
            // Set the buffer equal to the object record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // If the operation was successful, set the object buffer to the object record buffer.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts a record, or updates the record if the index exists, using the new naming convention for Btrieve insert operations.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The index number to use to verify that an entry already exists.
        /// This value is used only when attempting to verify a key's existence.</param>
        /// <remarks>Calls the equivalent to the VB6 bInsertOrUpdatePhazards function.</remarks>
        public bool InsertOrUpdate(Phazards commonObject, short keyNumber = 0)
        {
            // Declare and create a temp object to use since we pass by reference, but do not want to be actually update the original object.
            Phazards tempObject = new Phazards();
            // The copy must be taken before Exists runs. Exists overwrites commonObject's buffer
            // with the stored record, or clears it when nothing matches, so tempObject is what
            // keeps the caller's values for the write.
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            // Besides choosing the branch, the Exists read leaves the file positioned on the
            // matching record, which is the record Update then rewrites.
            if (Exists(ref commonObject, keyNumber))
            {
                // tempObject, not commonObject, receives the stored result, so the caller's object
                // ends up holding what Exists read.
                return (Update(ref tempObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Updates an existing record in multi-record lock mode.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The index number to use to find the record.</param>
        /// <remarks>Calls the equivalent to the VB6 bUpdateExistingPhazardsMulti function.
        /// <para>If you intend to wrap the Update operation with a Begin/End Transaction (recommended), you must lock the record using a single
        /// record lock prior to starting the transaction.  Then, you may update the record with or without the record lock.</para>
        /// </remarks>
        public BtrStatus SaveAndLockMulti(Phazards commonObject, short keyNumber = 0)
        {
            // Shares Save's precondition: the record must have just been read or locked, or Save
            // inserts instead of updating.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLockSingleWait);
        }

        /// <summary>
        /// Updates an existing record in single-record lock mode.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The index number to use to find the record.</param>
        /// <remarks>Calls the equivalent to the VB6 bUpdateExistingPhazardsSingle function.
        /// <para>If you intend to wrap the Update operation with a Begin/End Transaction (recommended), you must lock the record with this function
        /// prior to starting the transaction.  Then, you may update the record with or without the record lock.</para>
        /// </remarks>
        public BtrStatus SaveAndLockSingle(Phazards commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLockSingleWait);
        }

        /// <summary>
        /// Updates a record, using the new naming convention for Btrieve update operations.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <returns>The status of the operation.</returns>
        /// <remarks>Calls the equivalent to the VB6 bUpdatePhazards function.</remarks>
        public BtrStatus Update(ref Phazards commonObject)
        {
            // Set the buffer equal to the object record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // UpdateRecord rewrites the record the file is currently positioned on. A successful
            // read or lock of the target record must precede this call, or the write lands
            // elsewhere or fails.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                // If the operation was successful, set the object buffer to the object record buffer.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates an existing record in <paramref name="lockType"/> record lock mode.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The index number to use to find the record.</param>
        /// <param name="lockType">The lock type to use to wait to lock a record in order to update it.</param>
        /// <remarks>Common location for trapping update logic.</remarks>
        private BtrStatus Save(Phazards commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Nothing)
        {
            // Nothing is accepted: the record is saved without taking any lock. Other opcodes are
            // refused before anything is written.
            if ((lockType != BtrOpCode.Nothing) && (lockType != BtrOpCode.SingleLockSingleWait) && (lockType != BtrOpCode.MultiLockSingleWait))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Set the buffer equal to the object record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No read happens here. The choice between update and insert rests on the _btrStatus
            // left by whatever operation last ran on this instance. Callers must read or lock the
            // target record just before calling, so that NoError means the file is positioned on
            // it.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Call Update if it already exists.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Call Insert as fall-back.
                _btrStatus = _datFile.InsertRecord();
                // Only a newly inserted record is locked here. The update path takes no lock. The
                // lock's return value is ignored, so _btrStatus ends up holding the lock's status,
                // and a lock conflict surfaces as RecordLockedException.
                if (_btrStatus == BtrStatus.NoError)
                {
                    // This is a new record.  We need to also lock it per the lock type specified.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockSingleWait:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }

                        case BtrOpCode.MultiLockSingleWait:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempt to read and lock a record in Multiple Record Lock mode.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>true: Success, the record is multi-record locked
        /// <para>false:  Failure, either another operation is in progress, or another client has blocked the file.</para></returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public Boolean LockMultiRecord(ref Phazards commonObject, short keyNumber)
        {
            // Set the buffer equal to the object record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Get the specified record, using the specified index, and lock it.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the get methods, which clear
            // the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as an exception instead of returning false. False is
            // returned only for other non-NoError statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Attempt to read and lock a record in Single Record Lock mode.
        /// </summary>
        /// <param name="commonObject">A Btrieve record object.</param>
        /// <param name="keyNumber">The key number for the index to use to find the record.</param>
        /// <returns>true: Success, the record is single record locked.
        /// <para>false:  Failure, either another operation is in progress, or another client has blocked the file.</para></returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public Boolean LockSingleRecord(ref Phazards commonObject, short keyNumber)
        {
            // Set the buffer equal to the object record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Get the specified record, using the specified index, and lock it for this client only.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As in LockMultiRecord, the object receives the buffer even when the lock failed.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same contract as LockMultiRecord: a conflict throws, and any other failure returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion // Insert/Update Delete methods
    }
}
