using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for Nibrs records held in one indexed record file. Each instance keeps one file
    /// position and the status of its most recent operation in _btrStatus. Later calls read both of
    /// them: Delete and Update act on the current position, and Save chooses between update and
    /// insert from the last status. Calls made on the same instance therefore affect each other.
    /// </summary>
    public class NibrsDALC : _BaseDALC
    {
        private const short _keyNumberDefault = 0, KeyNumberAllValue = -1;
        private const BtrOpCode LockTypeDefault = BtrOpCode.None;
        #region - Constructors -
        /// <summary>
        /// Initializes a new instance of the NibrsDALC class. 
        /// </summary>
        public NibrsDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the NibrsDALC class, opens the specified file and sets the specified
        /// file access mode.
        /// </summary>
        /// <param name="datFileName">Full path and filename to open.</param>
        /// <param name="userId">The user id that will be assigned to TIMESTAMP_1.</param>
        /// <param name="enableTimestamp">True to enable TIMESTAMP_1 for Insert and Update operations.</param>
        /// <param name="accessMode">Sets the file access mode to NORMAL, READONLY, or ACCELERATED. Defaults to NORMAL.</param>
        /// <param name="cacheTimeout">The number of seconds records stored in the cache are to be kept.  Only applies if
        /// the value of accessMode is BtrFileMode.Accelerated.</param>
        /// <param name="systemId">The system id that identifies where the transaction originated. Defaults to " ".
        /// The value is a maximum of 3 characters long.</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when the DAT files is not found.</exception>
        /// <exception cref="System.IO.IOException">Thrown when the DAT file is not able to be opened.</exception>
        public NibrsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Every status other than StatusOK throws, so a constructed instance always has an
            // open file. A missing file gets its own exception type so callers can tell it from
            // other open failures.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.StatusOK:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Format(@"Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }

        #endregion - Constructors -

        #region - File Methods -

        /// <summary>
        /// Open datFileName for the current instance of this class.
        /// </summary>
        /// <param name="datFileName">Required.  The fully qualified DAT filename to be opened. Also, must reside in the
        /// datapath set in the Btrieve (.ini) file.</param>
        /// <param name="accessMode">Optional.  The default value is BtrFileMode.Normal.  Note: Accelerated access mode can
        /// only be used in Client-Server mode.  Client will also fail.</param>
        /// <param name="cacheTimeout">Optional.  Sets the number of seconds any record is held in accelerated mode. Only
        /// applies when accessMode is BtrFileMode.Accelerated.</param>
        /// <param name="enableTimestamp">Optional.  The default value is true.  Update the TIMESTAMP_1 fields when Inserting
        /// or Updating records using this instance.</param>
        /// <param name="userId">Optional.  This is the user id to be set into the TIMESTAMP_1(User ID) field. Defaults to " ".
        /// The value is a maximum of 20 characters long.</param>
        /// <param name="systemId">Optional.  This is the system id that identifies where the transaction originated.
        /// Defaults to " ". The value is a maximum of 3 characters long.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            // The result is also kept in _btrStatus. A Save called right after opening therefore
            // sees StatusOK and takes its update branch.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp,
                userId, systemId,
                //Do not change the following values, matching controls will cause
                //trig's and triggered tables may not match on an Insert, Update or Delete.  They need to be the same
                //across all DALC classes.
                207, 215, 219,
                -1,
                226, 234, 238,
                -1
                );

            return _btrStatus;
        }
        #endregion - File Methods -

        #region - Record Search Methods -

        /// <summary>
        /// For the current instance of this class.  Retrieves the record in the specified file where the value of the
        /// indexed key is equal to the value of the object passed in.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through 9 ) that is being searched when locating
        /// the indexed key.</param>
        /// <returns>True if Exists otherwise false.</returns>
        public bool Exists(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            // This is not a read-only check. On success it loads the stored record into
            // commonObject and positions the file on it, which Delete and InsertOrUpdate rely on.
            // On failure it clears commonObject.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// For the current instance of this class.  Retrieves the record in the specified file where the value of the
        ///  indexed key is equal to the value of the object passed in.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through 9 ) that is being searched when locating
        /// the indexed key.</param>
        /// <returns>True if Equal match.</returns>
        public bool Get(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            // Every status other than StatusOK, including not-found and I/O errors, becomes false.
            // The exact reason stays in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOK;
        }

        /// <summary>
        /// Find a record where the appropriately indexed value of the specified table is equal to the
        /// value of the Key# command parameter.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) that is being searched when locating
        /// the indexed key. Defaults to the 1st index.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetEqual(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find the first record where the appropriately indexed value of the specified table is equal to
        /// the value of the Key# command parameter. This method should match the Get method.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) that is being searched when locating
        /// the indexed key. Defaults to the 1st index.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetFirst(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find a record where the appropriately indexed value of the specified table is greater than the
        /// value of the Key# command parameter.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) that is being searched when locating
        /// the indexed key. Defaults to the 1st index.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreater(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find a record where the appropriately indexed value of the specified table is greater than or equal to the
        /// value of the Key# command parameter.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) that is being searched when locating
        /// the indexed key. Defaults to the 1st index.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find the last record where the appropriately indexed value of the specified table is equal to
        /// the value of the Key# command parameter.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) that is being searched when locating
        /// the indexed key. Defaults to the 1st index.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLast(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find a record where the appropriately indexed value of the specified table is less than the
        /// value of the Key# command parameter.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) that is being searched when locating
        /// the indexed key. Defaults to the 1st index.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLess(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find a record where the appropriately indexed value of the specified table is less than or
        /// equal to the value of the Key# command parameter.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) that is being searched when locating
        /// the indexed key. Defaults to the 1st index.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// For the current instance of this class.  Retrieves a list of records.  The value of keyNumber
        /// tells this method what records to return.  The list will be ordered by the indexed value of the key
        /// <para>When keyNumber = -1, the next key column(s) are not used.  <seealso cref="KeyNumberAllValue"/>.</para>
        /// <para>When keyNumber = 0, the next key column(s) is NibrsKey.TableId and NibrsKey.KeyCode.</para>
        /// <para>When keyNumber = 1, the next key column(s) are NibrsKey.ModifyDate and NibrsKey.ModifyTime</para>
        /// <para>When keyNumber = 2, the next key column(s) is NibrsKey.FedTable and NibrsKey.FedCode</para>
        /// <para>When keyNumber = 3, the next key column(s) is NibrsKey.StateTable and NibrsKey.StateCode</para>
        /// <para>If using a character(s) instead of string you might have to Trim them.</para>
        /// </summary>
        /// <param name="commonObject">Required.  The object instance who values are to be used as the search criteria.</param>
        /// <param name="keyNumber">Required.  The index number ( 0 through keyNumberMax, or -1 ) that contains the list of records requested.
        /// <para>When keyNumber = -1, the next key column(s) are not used.  <seealso cref="KeyNumberAllValue"/>.</para>
        /// <para>When keyNumber = 0, the next key column(s) is NibrsKey.TableId and NibrsKey.KeyCode.</para>
        /// <para>When keyNumber = 1, the next key column(s) are NibrsKey.ModifyDate and NibrsKey.ModifyTime</para>
        /// <para>When keyNumber = 2, the next key column(s) is NibrsKey.FedTable and NibrsKey.FedCode</para>
        /// <para>When keyNumber = 3, the next key column(s) is NibrsKey.StateTable and NibrsKey.StateCode</para>
        /// </param>
        /// <returns>A list of objects that contain records from the data file.  If no records found then
        /// the list is empty.</returns>
        public List<Nibrs> GetList(Nibrs commonObject, short keyNumber)
        {
            // Values below -1 are rejected here. Values above 3 pass this check and only fail
            // inside the loop once a record has been found; with no record found, the caller gets
            // an empty list and no exception. The switch below handles the all-records case as -1,
            // so KeyNumberAllValue and that case label must stay equal.
            if (keyNumber < KeyNumberAllValue)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Nibrs> data = new List<Nibrs>();

            // This turns false at the first record that no longer matches, and the list ends
            // there. Records are never skipped. The walk also stops on any status other than
            // StatusOK, so end of file and a read error both return the list collected so far.
            // _btrStatus tells them apart.
            bool currentRecordIsGood = true;

            //Need to position where we want to start collecting records.  -1 = GetFirst, 0 or greater is GetGreatOrEqual
            if (keyNumber == KeyNumberAllValue)
            {
                // For the all-records case, the walk starts at the first record on the default
                // index and commonObject is ignored. It may be null here.
                _btrStatus = _datFile.GetFirst(_keyNumberDefault);
            }
            else
            {
                // A search object is required only for keyed lists, because its buffer supplies
                // the starting key.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // Loading the caller's buffer supplies the key values that GetGreaterOrEqual
                // starts from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //While we have a good status and the records still match.
            while (_btrStatus == BtrStatus.StatusOK && currentRecordIsGood)
            {
                // This object is used only to read the current record's key columns for the
                // comparison. The list receives separate objects from GetRecordData.
                using (Nibrs bo = new Nibrs())
                {
                    bo.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: //all records
                            data.Add(GetRecordData());
                            break;
                        // The first key column must always match; the second is compared only when
                        // the caller filled it in. Both sides are trimmed and upper-cased, so
                        // padding and letter case are ignored. For example, TableId "ab " with a
                        // blank KeyCode lists every record whose TableId is "AB". TableId "ab"
                        // with KeyCode "x1" lists only records whose key code is "X1".
                        case 0: //_tableId_cidx1
                            if (bo.TableId.Trim().ToUpper() != commonObject.TableId.Trim().ToUpper())
                            {
                                currentRecordIsGood = false;
                            }
                            else //tableId is same, check key code
                            {
                                if (bo.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    currentRecordIsGood = false;
                                }
                                else
                                {
                                    data.Add(GetRecordData());
                                }
                            }
                            break;
                        // Dates and times are compared as trimmed, upper-cased strings. A blank
                        // ModifiedTime lists every record with the given ModifiedDate.
                        case 1: //_modifiedDateCidx2
                            if (bo.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                currentRecordIsGood = false;
                            }
                            else //Dates are same, check time
                            {
                                if (bo.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    currentRecordIsGood = false;
                                }
                                else
                                {
                                    data.Add(GetRecordData());
                                }
                            }
                            break;
                        // A blank FedCode lists every record with the given FedTable.
                        case 2: //_fedtable_cidx3
                            if (bo.FedTable.Trim().ToUpper() != commonObject.FedTable.Trim().ToUpper())
                            {
                                currentRecordIsGood = false;
                            }
                            else //tableId is same, check fed code
                            {
                                if (bo.FedCode.Trim().ToUpper() != commonObject.FedCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.FedCode.Trim()))
                                {
                                    currentRecordIsGood = false;
                                }
                                else
                                {
                                    data.Add(GetRecordData());
                                }
                            }
                            break;
                        // A blank StateCode lists every record with the given StateTable.
                        case 3: //_statetable_cidx4
                            if (bo.StateTable.Trim().ToUpper() != commonObject.StateTable.Trim().ToUpper())
                            {
                                currentRecordIsGood = false;
                            }
                            else //tableId is same, check state code
                            {
                                if (bo.StateCode.Trim().ToUpper() != commonObject.StateCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StateCode.Trim()))
                                {
                                    currentRecordIsGood = false;
                                }
                                else
                                {
                                    data.Add(GetRecordData());
                                }
                            }
                            break;
                        default:
                            // This is reached only when positioning found a record for an
                            // unsupported key number. With no record found, the loop never runs.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString(CultureInfo.CurrentCulture) + "]");
                    }
                }//end using

                // The walk advances along the same index it started on. The all-records case
                // started on the default index, so it continues on that index.
                if (keyNumber == KeyNumberAllValue)
                {
                    _btrStatus = _datFile.GetNext(_keyNumberDefault);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // An empty list means that either no record matched or positioning failed. _btrStatus
            // holds the status that ended the walk.
            return data;
        }

        /// <summary>
        /// Find the next record where the specified keyNumber is equal to the currently established position within the
        /// file and/or indexed value.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax, or -1 ) that is being searched
        /// when locating of next record.  Defaults to the 1st index which is 0.</param>
        /// <returns>Status of the operation.</returns>
        public BtrStatus GetNext(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find the previous record where the specified keyNumber is equal to the currently established position within
        /// the file and/or indexed value.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax, or -1 ) that is being searched
        /// when locating of previous record.  Defaults to the 1st index which is 0.</param>
        /// <returns>Status of the operation.</returns>
        public BtrStatus GetPrevious(ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// For the current instance of this class.  Retrieves the record using the bookmark that is cached in this
        /// instance.  To set this instance's current bookmark, you can use an accelerated file mode and search for a
        /// record.  The bookmark is set and updated after successful search.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GoToBookMark(ref Nibrs commonObject)
        {
            //Make sure the bookmark is set.  It is set when we are in accelerated access mode.
            if (_datFile.BookmarkIsSet)
            {
                //Get the record using the cached BookMark and keyNumber property values.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // The bookmark read follows the same rule as the other searches: the record is
                // loaded on success and the object is cleared on failure.
                if (_btrStatus == BtrStatus.StatusOK)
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
                // With no bookmark set, no read is attempted and commonObject is left unchanged,
                // unlike the failure branch above. Only the returned status shows the failure.
                _btrStatus = BtrStatus.InvalidPositionBlock;
            }

            return _btrStatus;

        }

        /// <summary>
        /// For the current instance of this class.  Navigates the file by returning the first record in the index
        /// order in which the file was opened.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <returns>The status of the operation.  A status of StatusOK means the first record was returned.
        /// StatusEOF means we past the end of the file.  StatusNotStarted means someone forgot to do a GetFirst
        /// sometime back.  Otherwise, a code that is not zero (0).</returns>
        public BtrStatus StepFirst(ref Nibrs commonObject)
        {
            // StepFirst, StepLast, StepNext and StepPrevious move in the order the file was opened
            // with, not by a key. The default keyNumber passed through here is never used by them.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// For the current instance of this class.  Navigates the file by returning the last record in the index
        /// order in which the file was opened.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <returns>The status of the operation. A status of StatusOK means the last record was returned.
        /// StatusEOF means we past the end of the file.  StatusNotStarted means someone forgot to do a GetFirst
        /// sometime back.  Otherwise, a code that is not zero (0).</returns>
        public BtrStatus StepLast(ref Nibrs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// For the current instance of this class. Navigates the file by returning the next record in the index order
        /// in which the file was opened.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <returns>The status of the operation.  1st record to query after using StepFirst, etc.</returns>
        public BtrStatus StepNext(ref Nibrs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// For the current instance of this class. Navigates the file by returning the previous record in the index
        /// order in which the file was opened.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <returns>The status of the operation.  1st record to query before using StepFirst, etc.</returns>
        public BtrStatus StepPrevious(ref Nibrs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region - Private Record Search Methods -
        /// <summary>
        /// Builds a new Nibrs from the record currently held in the file buffer, so each list entry
        /// gets its own object rather than sharing the comparison object.
        /// </summary>
        private Nibrs GetRecordData()
        {
            Nibrs newData = new Nibrs();
            newData.tRecBuffer = _datFile.Record.ValueRaw;
            return newData;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            // The caller's buffer is loaded first because the Get operations take their search key
            // from it. The Step operations ignore both the buffer and keyNumber.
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

            // On success the object takes the record that was read. On failure it is cleared, so a
            // failed call never leaves values from an earlier record in it. Every caller in this
            // class passes one of the codes listed above.
            if (_btrStatus == BtrStatus.StatusOK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion - Private Record Search Methods -

        #endregion - Record Search Methods -

        #region - Record Maintenance Methods -

        /// <summary>
        /// Deletes the record associated with the object passed in.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that will contain the retrieved record's data.  If
        /// the record is not found then the object will have the status as to why the search failed and all of its
        /// properties reset to defaults.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through 9 ) that is being searched when deleting
        /// record.</param>
        /// <returns>True if deleted.</returns>
        public bool Delete(Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            // Exists replaces commonObject's buffer with the stored record on success and clears
            // it on failure. The caller's object is changed either way.
            if (Exists(ref commonObject, keyNumber))
            {
                // This delete takes no record argument, so it depends on Exists having just
                // positioned the file on the matching record. Any call placed between the two
                // would change which record is removed.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.StatusOK)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For the current instance of this class. Inserts a record built from the object's properties into the file.
        /// </summary>
        /// <param name="commonObject">Required.  The object containing the values used to insert a new record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus Insert(ref Nibrs commonObject)
        {
            // The object's buffer is inserted as it stands. Duplicate or invalid keys come back as
            // a status other than StatusOK, not as an exception.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.StatusOK)
            {
                // The buffer is copied back only on success, so the object reflects the record as
                // stored. On failure it keeps the caller's values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Save a record with the current instance of this class to the data file.  A record is saved if it is new or changes
        /// are made to it.  The BTRIEVE only writes the record if it has itemss in the transaction buffer, and if there are,
        /// sends all of the items to the server to be written.
        /// </summary>
        /// <param name="commonObject">The object which will be inserted or updated to the file.</param>
        /// <param name="keyNumber">The key to use when checking whether the record exists.</param>
        /// <returns>True if saved.</returns>
        public bool InsertOrUpdate(Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            //We want to clone the commonObject, don't want to mess it up.
            Nibrs data = new Nibrs();
            // The buffer is taken before Exists runs. Exists replaces commonObject's buffer with
            // the stored record on success and clears it on failure. The values written below are
            // therefore the ones the caller supplied.
            data.tRecBuffer = commonObject.tRecBuffer;

            //if we already got this record, update
            if (Exists(ref commonObject, keyNumber))
            {
                // Update replaces the record Exists has just positioned on. Exists must stay
                // directly before it.
                return Update(ref data) == BtrStatus.StatusOK;
            }
            else
            {
                return Insert(ref data) == BtrStatus.StatusOK;
            }
        }

        /// <summary>
        /// Saves the specified commonObject using the specified keyNumber and LockMode.LockMulti.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that is to be saved.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) to use when saving.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus SaveAndLockMulti(Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockRecordMultiple);
        }

        /// <summary>
        /// Saves the specified commonObject using the specified keyNumber and LockMode.LockSingle.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that is to be saved.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) to use when saving.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus SaveAndLockSingle(Nibrs commonObject, short keyNumber = _keyNumberDefault)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockRecordSingle);
        }

        /// <summary>
        /// For the current instance of this class.  Updates in progress records modified, replaces the current record with the
        /// values that are in the object passed in.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that contains the data that is to be updated on
        /// the datafile for the current record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus Update(ref Nibrs commonObject)
        {
            // The current record of the file is replaced. The caller must have positioned on it,
            // for example with Get, and no other operation on this instance may run in between.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.StatusOK)
            {
                // On failure the object keeps the caller's values, so the update can be retried
                // without rebuilding them.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #region - Private Record Maintenance Methods -
        /// <summary>
        /// Saves the specified commonObject using the specified keyNumber and lock type.
        /// </summary>
        /// <param name="commonObject">Required.  The object instance that is to be saved.</param>
        /// <param name="keyNumber">Optional.  The index number ( 0 through keyNumberMax ) to use when saving.</param>
        /// <param name="lockType">Optional.  The type of lock to use when saving and locking.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus Save(Nibrs commonObject, short keyNumber = _keyNumberDefault, BtrOpCode lockType = LockTypeDefault)
        {
            // Only the default, single and multiple lock codes are accepted. With LockTypeDefault
            // the switch below matches nothing, so the record is saved without a lock.
            if (lockType != LockTypeDefault && lockType != BtrOpCode.LockRecordSingle && lockType != BtrOpCode.LockRecordMultiple)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice depends only on the status left by whatever call last ran on this
            // instance, not on this object. A successful Get, Exists or even OpenFile leads to an
            // update of the current position. Any failed call, such as a not-found search, leads
            // to an insert. Callers must search for the record immediately before calling Save.
            if (_btrStatus == BtrStatus.StatusOK) //a record was previously found, so update it
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.StatusOK)
                {
                    // A lock is taken only after a successful insert; the update branch never
                    // locks. When a lock runs, its result replaces the insert status in
                    // _btrStatus. The value returned then reports the lock, or the lock call
                    // throws RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.LockRecordSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockRecordMultiple:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks and re-gets the record, replace the data object with the new record.
        /// </summary>
        /// <param name="commonObject">Required.  The object containing the values used to update the requested table.</param>
        /// <param name="keyNumber">Required.  The alternate index to use when locking the record.  </param>
        /// <returns>The status of the operation.</returns>
        public bool LockMultiRecord(ref Nibrs commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock uses the key values in the caller's buffer to find the record.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status. After a failed lock, the object holds
            // whatever the file buffer returned rather than a cleared record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record locked by someone else is reported by exception, not by a false return. Any
            // other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return _btrStatus == BtrStatus.StatusOK;
        }

        /// <summary>
        /// Locks and re-gets the record, replace the data object with the new record.
        /// </summary>
        /// <param name="commonObject">Required.  The object containing the values used to update the requested table.</param>
        /// <param name="keyNumber">Required.  The alternate index to use when locking the record.  </param>
        /// <returns>The status of the operation.</returns>
        public bool LockSingleRecord(ref Nibrs commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock uses the key values in the caller's buffer to find the record.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status. After a failed lock, the object holds
            // whatever the file buffer returned rather than a cleared record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record locked by someone else is reported by exception, not by a false return. Any
            // other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return _btrStatus == BtrStatus.StatusOK;
        }
        #endregion - Private Record Maintenance Methods -

        #endregion - Record Maintenance Methods -

    }
}
