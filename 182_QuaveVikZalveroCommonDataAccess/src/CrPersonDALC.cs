using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Contains logic to retrieve the CrPerson tables
    /// in the CrPerson.dat Btrieve file and transfer
    /// the data to a CrPerson struct.
    /// </summary>
    public class CrPersonDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrPersonDALC"/> class.
        /// </summary>
        public CrPersonDALC()
        {
            // This constructor does not call OpenFile. A caller using it must call OpenFile before
            // any get, insert, update or lock.
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrPersonDALC"/> class.
        /// </summary>
        /// <param name="datFileName">The DAT file to open.</param>
        /// <param name="userId">User id to record with any operation</param>
        /// <param name="enableTimestamp"><b>True</b> means that TMS will automatically update the MM timestamps of insert and update records,
        /// <b>False</b> means that the MM timestamps of insert and update records will remain unchanged.</param>
        /// <param name="accessMode">The file access mode.</param>
        /// <param name="cacheTimeout">The cache timeout period in minutes (from 1 to 120).  Enter -1 for no caching.</param>
        /// <param name="systemId">The sytem ID to record with any operation</param>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        public CrPersonDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus. The constructor returns only when that
            // result is Ok, and throws otherwise.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                // A missing file gets its own exception type, so callers can tell it apart from
                // other open failures. Those other failures carry the status in the message.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the Btrieve file using specified file name an optional parameters.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The file access mode.</param>
        /// <param name="cacheTimeout">The cache timeout period in minutes (from 1 to 120).  Enter -1 for no caching.</param>
        /// <param name="enableTimestamp"><b>True</b> means that TMS will automatically update the MM timestamps of insert and update records,
        /// <b>False</b> means that the MM timestamps of insert and update records will remain unchanged.</param>
        /// <param name="userId">User id to record with any operation</param>
        /// <param name="systemId">The sytem ID to record with any operation</param>
        /// <returns>The resultant BtrIeve file's status code.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // These are byte indexes into the CrPerson record buffer and must follow its layout.
            // If the record layout changes, these values must change with it. The multi-terminal
            // lock timestamp starts at 427 and the terminal id at 435, leaving at most 8 bytes for
            // the timestamp. The terminal id and the single-terminal timestamp at 439 leave 4
            // bytes for the id.
            _btrStatus =
                base.OpenFile
                (
                    datFileName,
                    accessMode,
                    cacheTimeout,
                    enableTimestamp,
                    userId,
                    systemId,
                    408,
                    416,
                    420,
                    -1,
                    427,
                    435,
                    439
                )
            ;

            return _btrStatus;
        }

        #region Btrieve Get Operations

        /// <summary>
        /// Determines if a matching CrPerson record exists by initializing it with the passed CrPerson object and then searching the specified key number.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public bool Exists(ref CrPerson commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name. It has the same side effect: commonObject is
            // overwritten with the found record, or cleared on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Initializes a CrPerson object with the passed CrPerson object and searches the specified key number until it finds the first matching record or EOF.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public bool Get(ref CrPerson commonObject, short keyNumber = 0)
        {
            // Only Ok counts as found. Not-found, end-of-file and every error return false, and
            // the actual code stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Initializes a CrPerson object with the passed CrPerson object and searches the specified key number until it finds the first matching record or EOF.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref CrPerson commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:  BtrOpCode.GetEqual,
                commonObject:   ref commonObject,
                keyNumber:  keyNumber
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the results of the first record in the DAT file using the specified key number.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref CrPerson commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.GetFirst,
                commonObject:   ref commonObject,
                keyNumber:      keyNumber
            )
            ;

        }

        /// <summary>
        /// Initializes a CrPerson object with the results of the first subsequent record beyond the
        /// position of the specified key number.  Some duplicate records with the same value in
        /// the indexed fields may be bypassed.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref CrPerson commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.GetGreater,
                commonObject:   ref commonObject,
                keyNumber:      keyNumber
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the results of the record matching or
        /// first subsequent to the specified key number criteria.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref CrPerson commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.GetGreaterOrEqual,
                commonObject:   ref commonObject,
                keyNumber:      keyNumber
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the results of the last record in the DAT file using the specified key number.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref CrPerson commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.GetLast,
                commonObject:   ref commonObject,
                keyNumber:      keyNumber
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the results of the first subsequent record before the
        /// position of the specified key number.  Some duplicate records with the same value in
        /// the indexed fields may be bypassed.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref CrPerson commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.GetLess,
                commonObject:   ref commonObject,
                keyNumber:      keyNumber
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the results of the record matching or
        /// first subsequent to the specified key number criteria.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref CrPerson commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.GetLessOrEqual,
                commonObject:   ref commonObject,
                keyNumber:      keyNumber
            )
            ;
        }

        /// <summary>
        /// Gets a subset list of CrPerson table records
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>List</returns>
        /// <exception cref="System.ArgumentNullException">Invalid commonObject parameter specified.  Value = 'commonObject'</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The keyNumber parameter must be greater than or equal to -1.</exception>
        /// <exception cref="System.ArgumentException">Invalid keyNumber parameter specified.</exception>
        /// <remarks>This operation is done in memory.  The operation will not use a secondary or temporary Btrieve file.</remarks>
        public List<CrPerson> GetList(CrPerson commonObject, short keyNumber)
        {
            // -1 lists every record in key 0 order with no filtering. Values above 6 pass this
            // check and throw ArgumentException only once a record is found. With an empty file,
            // or no record at or above the key, an empty list is returned instead.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // List to hold the results.
            List<CrPerson> results = new List<CrPerson>();
            // useData turns false at the first record that does not match. This ends the scan
            // without reading further records, so only one contiguous run of matches is returned.
            bool useData = true;

            // Get the first record.
            // ---------------------
            if (keyNumber == -1)
            {
                // With -1, commonObject is never read, so it may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is required only for keyed searches, because its buffer supplies
                // the search key.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search key comes from the caller's record buffer. GetGreaterOrEqual
                // positions on the first record whose key is equal to or above it. The loop then
                // relies on index order keeping all matching records next to each other.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Get the next records and add them to the list.
            // ----------------------------------------------
            while (_btrStatus == BtrStatus.Ok && useData)
            {
                // Get the record data from the file and create a CrPerson
                // object out of it to check for matching data.
                // -------------------------------------------------------
                using (CrPerson o = new CrPerson())
                {
                    // o is a comparison copy of the current record, used only to test the chosen
                    // key's fields.
                    o.tRecBuffer = _datFile.Record.ValueRaw;

                    // Match the data.
                    // ---------------
                    switch (keyNumber)
                    {
                        case -1: // Get chronological table records list.

                            results.Add(GetRecordData());
                            break;

                        case 0:  // CrPersonGUID

                            // Both sides are trimmed and upper-cased, so case and surrounding
                            // spaces are ignored. For example, " ab " matches "AB".
                            if (o.CrPersonGUID.Trim().ToUpper() == commonObject.CrPersonGUID.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                useData = false;
                                break;
                            }

                        case 1: // CaseNum

                            if (o.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                useData = false;
                                break;
                            }

                        case 2: // PersonID

                            if (o.PersonID.Trim().ToUpper() == commonObject.PersonID.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                useData = false;
                                break;
                            }

                        case 3: // SSN

                            if (o.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                useData = false;
                                break;
                            }

                        case 4: // Duplicate Key on SoundexKey

                            if (o.SoundexKey.Trim().ToUpper() == commonObject.SoundexKey.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                useData = false;
                                break;
                            }

                        // The last name must match. First name, middle name and qualifier are
                        // compared only when the search value is not blank, so a blank part acts
                        // as a wildcard. A mismatch in any given part ends the whole scan instead
                        // of skipping that record.
                        case 5: // LastName,FirstName,MiddleName,NameQual

                            if (o.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                // IsNullOrEmpty is applied to the trimmed value, so a search part
                                // made only of spaces also counts as blank.
                                if (o.FirstName.Trim().ToUpper() != commonObject.FirstName.Trim().ToUpper() &&
                                         !string.IsNullOrEmpty(commonObject.FirstName.Trim()))
                                {
                                    useData = false;
                                    break;
                                }

                                if (o.MiddleName.Trim().ToUpper() != commonObject.MiddleName.Trim().ToUpper() &&
                                         !string.IsNullOrEmpty(commonObject.MiddleName.Trim()))
                                {
                                    useData = false;
                                    break;
                                }

                                if (o.NameQual.Trim().ToUpper() != commonObject.NameQual.Trim().ToUpper() &&
                                         !string.IsNullOrEmpty(commonObject.NameQual.Trim()))
                                {
                                    useData = false;
                                    break;
                                }

                                results.Add(GetRecordData());
                            }
                            else
                            {
                                useData = false;
                                break;
                            }

                            // Reached only after a match. useData stays true and the scan
                            // continues.
                            break;

                        // The license state must match. The license number is compared only when
                        // the search value is not blank.
                        case 6: // LicenseStateLicenseNum

                            if (o.LicenseState.Trim().ToUpper() == commonObject.LicenseState.Trim().ToUpper())
                            {
                                if (o.LicenseNum.Trim().ToUpper() != commonObject.LicenseNum.Trim().ToUpper() &&
                                         !string.IsNullOrEmpty(commonObject.LicenseNum.Trim()))
                                {
                                    useData = false;
                                    break;
                                }

                                results.Add(GetRecordData());
                            }
                            else
                            {
                                useData = false;
                                break;
                            }

                            break;

                        default:
                            // Reached only when a first record was found, because the switch runs
                            // inside the loop.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get the next record.
                // -------------------
                if (keyNumber == -1)
                {
                    // -1 walks key 0, the same key that GetFirst used to position. Each later call
                    // moves along the same index that did the positioning.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The loop ends on any non-Ok status as well as on the first mismatch. An empty list
            // therefore covers both "no match" and a failed read.
            return results;
        }

        /// <summary>
        /// Initializes a CrPerson object with the results of the next record or first matching record
        /// using the specified key.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref CrPerson commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.GetNext,
                commonObject:   ref commonObject,
                keyNumber:      keyNumber
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the results of the previous record or first matching
        /// record using the specified key.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref CrPerson commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.GetPrevious,
                commonObject:   ref commonObject,
                keyNumber:      keyNumber
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the record data at the last bookmarked record.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <returns></returns>
        /// <remarks>Btrieve Bookmarks are not reliable.  Do not use.</remarks>
        public BtrStatus GoToBookMark(ref CrPerson commonObject)
        {
            // Without a bookmark, NoCurrentPosition is returned and commonObject is left
            // unchanged. No file call is made.
            if (_datFile.BookmarkIsSet)
            {
                // The record is fetched by the stored bookmark position along the key that was
                // current when the bookmark was set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // As with the other gets, a failed fetch clears the caller's object.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.NoCurrentPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Initializes a CrPerson object with the data at the first record in the
        /// currently active key or physical index order.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref CrPerson commonObject)
        {
            // keyNumber is passed only to satisfy the shared helper. Step operations move in the
            // order of the current key or the physical order, not by key value.
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.StepFirst,
                commonObject:   ref commonObject,
                keyNumber:      0
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the data at the last record in the
        /// currently active key or physical index order.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref CrPerson commonObject)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.StepLast,
                commonObject:   ref commonObject,
                keyNumber:      0
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the data at the next record in the
        /// currently active key or phyiscal index order.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref CrPerson commonObject)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.StepNext,
                commonObject:   ref commonObject,
                keyNumber:      0
            )
            ;
        }

        /// <summary>
        /// Initializes a CrPerson object with the data at the previous record in the
        /// currently active key or phyiscal index order.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref CrPerson commonObject)
        {
            return ExecuteBtrieveGetOperation
            (
                operation:      BtrOpCode.StepPrevious,
                commonObject:   ref commonObject,
                keyNumber:      0
            )
            ;
        }

        /// <summary>
        /// Gets the data at the currently set position in the DAT file and creates a new CrPerson from it.
        /// </summary>
        /// <returns></returns>
        /// <remarks>You are responsible for disposing the memory of the returned object.
        /// When finished with the object, call it's "Dispose()" method or wrap it using the "using" code block.</remarks>
        private CrPerson GetRecordData()
        {
            // Copies whatever record the last positioning call left in the file buffer. It is
            // meaningful only right after a successful get or next.
            CrPerson result = new CrPerson();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }

        /// <summary>
        /// Performes a Btrieve Get operation after first decoding the data in the passed CrPerson object.
        /// </summary>
        /// <param name="operation">The Btrieve operation code to use.</param>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrPerson commonObject, short keyNumber = 0)
        {
            // Prepare Btrieve query.
            // ----------------------
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The record buffer was loaded just before this switch because the keyed get
            // operations take their search values from it. Step operations ignore both the
            // buffer's key and keyNumber.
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

            // Transfer results
            // ----------------
            if (_btrStatus == BtrStatus.Ok)
            {
                // On success the found record is copied back, replacing the search criteria the
                // caller passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the caller's object is cleared. The search criteria it held are
                // lost and must be rebuilt before retrying.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Btrieve Get Operations

        #region Deletion / Drop

        /// <summary>
        /// Performs a delete operation on the indicated record.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the record data.  Does not get altered during the operation.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        /// <remarks>If getting an error on the delete, make sure that you are specifying the correct key number.
        /// If the key number is still incorrect, then you may need to use the raw keyBuffer pointer.</remarks>
        public bool Delete(CrPerson commonObject, short keyNumber = 0)
        {
            // The lookup must come first, because it positions the file on the matching record.
            // Only a found record leads to DeleteLast. On a miss nothing is deleted and false is
            // returned.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Ok);
            }
            else
            {
                return false;
            }
        }
        #endregion Deletion / Drop

        #region Insert

        /// <summary>
        /// Inserts the record in the specified CrPerson into the Btrieve DAT file.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the data to insert.</param>
        /// <returns>The result of the operation in Btrieve status code format.</returns>
        public BtrStatus Insert(ref CrPerson commonObject)
        {
            // The buffer is copied back only on success, so fields set during the insert reach the
            // caller. These include the timestamps when enableTimestamp was true at open. On
            // failure the caller's object keeps its own data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the record indicated by the specified CrPerson data using the indicated key number.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns>True if the operation was successful, otherwise false.</returns>
        public bool InsertOrUpdate(CrPerson commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the found record, or clears it when nothing
            // matches. This copy keeps the caller's new values so that Update or Insert writes
            // them and not the looked-up or cleared data.
            CrPerson o = new CrPerson();
            o.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record that the Exists lookup just positioned on. No other
                // file call may come between the lookup and this line.
                return (Update(ref o) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref o) == BtrStatus.Ok);
            }
        }
        #endregion Insert

        #region Save

        /// <summary> 
        /// Tries to update the specified CrPerson record.
        /// If that record does not exist, then the specified CrPerson is inserted into the DAT file and the specified lock is obtained.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns>The status indicating the results of the operation.</returns>
        /// <remarks>A multi record lock can be obtained for an insert.</remarks>
        public BtrStatus SaveAndLockMulti(CrPerson commonObject, short keyNumber = 0)
        {
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Tries to update the specified CrPerson record.
        /// If that record does not exist, then the specified CrPerson is inserted into the DAT file and the specified lock is obtained.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        /// <remarks>A single record lock can be obtained for an insert.</remarks>
        public BtrStatus SaveAndLockSingle(CrPerson commonObject, short keyNumber = 0)
        {
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockSingleRecord);
        }
        #endregion Save

        #region Update

        /// <summary>
        /// Updates the record in the corresponding Btrieve CrPerson DAT file if the record exists
        /// based on the key field values of the passed CrPerson object.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the data to update.</param>
        /// <returns>The result of the operation in Btrieve status code format.</returns>
        public BtrStatus Update(ref CrPerson commonObject)
        {
            // Same pattern as Insert. The caller's object is refreshed only when the update
            // succeeds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Tries to update the specified CrPerson record.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <param name="lockType">Lock type to get after the update.</param>
        /// <returns></returns>
        private BtrStatus Save(CrPerson commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // lockType must be BtrOpCode.None, which means take no lock, or one of the two lock
            // opcodes. Any other value is rejected before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockMultiRecord && lockType != BtrOpCode.LockSingleRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Whether this updates or inserts depends on _btrStatus left by the previous operation
            // on this instance, not on a lookup made here. Ok selects update, and any other status
            // selects insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Insert a new record.
                // --------------------
                _btrStatus = _datFile.InsertRecord();

                // Do not lock if there is an issue with the insert.
                // ------------------------------------------------
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is taken only after a successful insert, never after an update. Each
                    // lock method overwrites _btrStatus, so the status returned is the lock's
                    // result, not the insert's. A RecordLockedException raised here leaves the
                    // inserted record in the file.
                    switch (lockType)
                    {
                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion Update

        #region Lock


        /// <summary>
        /// Performs a multi terminal lock operation on the specified CrPerson record using the indicated key.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public bool LockMultiRecord(ref CrPerson commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the outcome, so the caller sees the lock bytes
            // the file now holds.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false. A
            // false return therefore means some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Performs a single terminal lock operation on the specified CrPerson record using the indicated key.
        /// </summary>
        /// <param name="commonObject">ZALVERO object containing the search criteria in it's internal record buffer.  The information in the CrPerson struct is overwritten with the search results.</param>
        /// <param name="keyNumber">The index number of the key segment to use for the search.</param>
        /// <returns></returns>
        public bool LockSingleRecord(ref CrPerson commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record is reached through keyNumber, so the buffer must hold that key's values
            // before the lock.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi-terminal lock. A record in use throws, and any other failure
            // returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }
        #endregion Lock
    }
}
