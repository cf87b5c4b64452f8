using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This is the data-access class for the DiagCIcn file. Every operation records its result in
    /// _btrStatus, which later calls such as Save read. Each instance therefore carries cursor
    /// position and last status, and one instance should not be shared across unrelated sequences
    /// of calls.
    /// </summary>
    public class DiagCIcnDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Default constructor that invokes the base class to perform default processing.
        /// </summary>
        public DiagCIcnDALC()
        { }

        /// <summary>
        /// Constructor that creates a new instance of the DiagCIcnDALC class and opens the DiagCIcn file for processing.
        /// </summary>
        /// <param name="datFileName">The path and file name of the DiagCIcn DAT file.</param>
        /// <param name="userId">The user that is making the initial connection to the database.</param> 
        /// <param name="enableTimestamp">True if timestamping is to be enabled.</param>
        /// <param name="accessMode">The value of the QuaveVik.Zalvero.Common.Enumerations.BtrFileMode enumeration that represents the requested access mode for the file.</param>
        /// <param name="cacheTimeout">The amount of time in minutes to maintain the index blocks for the file.</param>
        /// <param name="systemId">The system that is making the initial connection to the database.</param>
        public DiagCIcnDALC(string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.ReadOnlyBuffered,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // Opening happens here, and the status it leaves decides the outcome: FileNotFound
            // becomes FileNotFoundException, and any other non-zero status becomes IOException
            // carrying that status. On success the instance stays open for use. The parameterless
            // constructor does not call OpenFile.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
            }
        }

        #endregion Constructors

        #region Open file methods

        /// <summary>
        /// Opens the DiagCIcn DAT file using the specified access mode.
        /// </summary>
        /// <param name="datFileName">The path and file name of the DiagCIcn DAT file.</param>
        /// <param name="accessMode">The value of the QuaveVik.Zalvero.Common.Enumerations.BtrFileMode enumeration that represents the requested access mode for the file.</param>
        /// <param name="cacheTimeout">The amount of time in minutes to maintain the index blocks for the file.</param>
        /// <param name="enableTimestamp">True if timestamping is to be enabled.</param>
        /// <param name="userId">The user that is making the initial connection to the database.</param>
        /// <param name="systemId">The system that is making the initial connection to the database.</param>
        /// <returns>The resulting status of the open.</returns>
        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.ReadOnlyBuffered,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The numeric arguments are passed through unchanged to the base class open. The
            // status is kept in _btrStatus as well as returned, so the constructor can inspect it.
            _btrStatus = OpenFile(datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                153,
                161,
                165,
                -1,
                172,
                180,
                184,
                -1);

            return _btrStatus;
        }

        #endregion Open file methods

        #region Primary Get methods

        /// <summary>
        /// Returns a value indicating whether or not the specified QuaveVik.Zalvero.Common.Objects.DiagCIcn object exists within the database.
        /// </summary>
        /// <param name="commonObject">The DiagCIcn object to search for based on the key set within the object.</param>
        /// <param name="keyNumber">The index key to use when accessing the data in the file.</param>
        /// <returns>True if the record exists.</returns>
        public bool Exists(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            // commonObject is passed by ref and its buffer is changed by the call. A hit replaces
            // it with the stored record, and a miss clears it.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a value indicating whether or not the record exists in the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>True if the record exists.</returns>
        public bool Get(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, not only "not found", yields false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Issues a GetEqual operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GetEqual(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Issues a GetFirst operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GetFirst(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Issues a GetGreater operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GetGreater(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Issues a GetGreaterOrEqual operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Issues a GetLast operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GetLast(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Issues a GetLess operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GetLess(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Issues a GetLessOrEqual operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns all matching records (provided in the commonObject parameter) from the DiagCIcn data file.
        /// </summary>
        /// <param name="commonObject">The DiagCIcn record containing the common values to search for.</param>
        /// <param name="keyNumber">The index key used to search the database.</param>
        /// <returns>The list of matching records.</returns>
        public List<DiagCIcn> GetList(DiagCIcn commonObject, short keyNumber)
        {
            // Only -1 and the defined key numbers are meaningful. Values below -1 are rejected
            // before any file access.
            if (keyNumber < -1)
            { throw new System.ArgumentOutOfRangeException("keyNumber"); }

            List<DiagCIcn> results = new List<DiagCIcn>();
            bool addResult = true;

            // For -1 every record is read in order,
            // otherwise it's a GetGreaterOrEqual --> GetNext(s).
            if (keyNumber == -1)
            {
                // With -1 there is no filter, and every record is returned in key 0 order, so
                // commonObject may be null here.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // For a filtered lookup, commonObject supplies both the starting key and the
                // comparison values, so null is rejected.
                if (commonObject == null)
                { throw new System.ArgumentNullException("commonObject"); }

                // The caller's buffer supplies the starting key values. GetGreaterOrEqual
                // therefore positions on the first record whose key is at or after them, and the
                // field tests below decide where the run ends.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Reading stops on the first non-zero status, such as end of file, or once a record
            // fails the filter.
            while (_btrStatus == BtrStatus.NoError && addResult)
            {
                using (DiagCIcn diagCIcn = new DiagCIcn())
                {
                    diagCIcn.tRecBuffer = _datFile.Record.ValueRaw;

                    // After the first record has been read, a key other than -1, 0 or 1 reaches
                    // the default case and throws. When the starting read finds nothing, the loop
                    // never runs, so such a key returns an empty list without throwing.
                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());
                            break;

                        // For key 0, LibraryName must always match. Category, SubCategory, Name
                        // and Seq act as filters only when non-blank in commonObject, and blank
                        // means any value. Each comparison ignores case and surrounding spaces.
                        // The scan ends at the first record that fails any test.
                        case 0:
                            if (diagCIcn.LibraryName.Trim().ToUpper() != commonObject.LibraryName.Trim().ToUpper())
                            {
                                addResult = false;
                                // This break leaves the switch, not the loop. The loop ends on the
                                // next check of addResult.
                                break;
                            }
                            else
                            {
                                if (diagCIcn.Category.Trim().ToUpper() != commonObject.Category.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Category.Trim()))
                                {
                                    addResult = false;
                                    break;
                                }
                                else
                                {
                                    if (diagCIcn.SubCategory.Trim().ToUpper() != commonObject.SubCategory.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SubCategory.Trim()))
                                    {
                                        addResult = false;
                                        break;
                                    }
                                    else
                                    {
                                        if (diagCIcn.Name.Trim().ToUpper() != commonObject.Name.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Name.Trim()))
                                        {
                                            addResult = false;
                                            break;
                                        }
                                        else
                                        {
                                            if (diagCIcn.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                            {
                                                addResult = false;
                                                break;
                                            }
                                            else
                                            {
                                                results.Add(GetRecordData());
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                        // For key 1, ModifiedDate must always match, and ModifiedTime filters only
                        // when non-blank. As with key 0, the first failing record ends the scan.
                        case 1:
                            if (diagCIcn.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                addResult = false;
                                break;
                            }
                            else
                            {
                                if (diagCIcn.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    addResult = false;
                                    break;
                                }
                                else
                                {
                                    results.Add(GetRecordData());
                                    break;
                                }
                            }

                        default:
                            throw new System.ArgumentException(string.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber));
                    }
                }

                // Scanning continues on the same key used for positioning. With -1 that is key 0,
                // so the sequence matches the GetFirst above.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return results;
        }

        /// <summary>
        /// Issues a GetNext operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GetNext(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Issues a GetPrevious operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GetPrevious(ref DiagCIcn commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Issues a GetDirectRecord operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus GoToBookMark(ref DiagCIcn commonObject)
        {
            // The bookmark carries its own key number, and GetDirect repositions on that key.
            // Without a bookmark, ArgRangeInvalid is returned and commonObject is left as it was.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A successful direct read copies the record into the caller's object. On
                    // failure the object is cleared, so the caller never keeps stale data.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return (_btrStatus);
            }
            else
            {
                _btrStatus = BtrStatus.ArgRangeInvalid;
                return (_btrStatus);
            }
        }

        /// <summary>
        /// Issues a StepFirst operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus StepFirst(ref DiagCIcn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Issues a StepLast operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus StepLast(ref DiagCIcn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Issues a StepNext operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus StepNext(ref DiagCIcn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Issues a StepPrevious operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus StepPrevious(ref DiagCIcn commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Primary Get methods

        #region Dependent Get methods

        /// <summary>
        /// Returns the current record.
        /// </summary>
        /// <returns>The current record in memory.</returns>
        private DiagCIcn GetRecordData()
        {
            DiagCIcn commonObject = new DiagCIcn();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Executes a Btrieve operation on the database to retrieve data from the DiagCIcn table.
        /// </summary>
        /// <param name="operation">The operation to issue to the database (i.e. GetEqual, GetNext, GetPrevious, GetFirst, GetLast, StepFirst, StepNext, StepPrevious, StepLast, GetGreater, GetLess, GetGreaterOrEqual, GetLessOrEqual)</param>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DiagCIcn commonObject, short keyNumber = 0)
        {
            // Copy the DTO buffer into the record that the Btrieve API is expecting.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The base data file object assumes that we're dealing with raw byte arrays.
            // So the Record.ValueRaw is the best property to work with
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

                // Step operations move in physical order and ignore keyNumber.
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

            // On success the buffer is copied back, so the caller's object always reflects the
            // record just read.
            if (_btrStatus == BtrStatus.NoError)
            {
                // If the operation was a success, populate the passed-in
                // object with the data returned by the database.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Otherwise, clear the common object buffer, so nothing
                // gets returned to the caller.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Dependent Get methods

        #region Write methods

        /// <summary>
        /// Deletes the record from the database after locating it via the specified key.
        /// </summary>
        /// <param name="commonObject">An instance of QuaveVik.Zalvero.Common.Objects.DiagCIcn used to locate the record to delete.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>True if the record was deleted successfully.</returns>
        public bool Delete(DiagCIcn commonObject, short keyNumber = 0)
        {
            // Exists both tests for the record and positions the file on it. DeleteLast then
            // removes that positioned record, so nothing may be read between the two calls. The
            // lookup also overwrites or clears commonObject's buffer.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Issues a Btrieve Insert operation to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map inserted values to the database.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus Insert(ref DiagCIcn commonObject)
        {
            // The caller's buffer is copied in whole. On success it is copied back, so the
            // caller's object holds the record as the file returned it after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Issues a Btrieve Insert or a Btrieve Update to the database based on whether or not the record currently exists.
        /// </summary>
        /// <param name="commonObject">The object that is used to determine whether the record already exists and used as the data for existing records that require an insert or update.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>True if the operation was successful.</returns>
        public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.DiagCIcn commonObject, short keyNumber = 0)
        {
            // Exists takes commonObject by ref and overwrites its buffer. A hit replaces it with
            // the stored record, and a miss clears it. The caller's values are copied first so
            // that Update or Insert writes what the caller supplied, not what was read or cleared.
            DiagCIcn amConObject = new QuaveVik.Zalvero.Common.Objects.DiagCIcn();
            amConObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // The lookup in Exists positions the file on the matching record. Update relies on
                // that position, so the lookup must stay directly before it.
                return (Update(ref amConObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref amConObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Issues a multi-record lock and a Btrieve Insert or Update to the database.
        /// </summary>
        /// <param name="commonObject">The object that is used to determine whether the record already exists and used as the data for existing records that require an insert or update.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus SaveAndLockMulti(DiagCIcn commonObject, short keyNumber = 0)
        {
            // This passes MultiLock to Save, which applies the lock only when Save inserts.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Issues a single-record lock and a Btrieve Insert or Update to the database.
        /// </summary>
        /// <param name="commonObject">The object that is used to determine whether the record already exists and used as the data for existing records that require an insert or update.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus SaveAndLockSingle(DiagCIcn commonObject, short keyNumber = 0)
        {
            // This passes SingleLock to Save, which applies the lock only when Save inserts.
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// Issues a Btrieve Update to the database.
        /// </summary>
        /// <param name="commonObject">The object used to map updated values to the database.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        public BtrStatus Update(ref DiagCIcn commonObject)
        {
            // Update applies to the record the file is currently positioned on. It must follow a
            // successful read of that record on this instance, with no other positioning call in
            // between.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                // On failure the caller's object keeps the values it was given, so it can be
                // retried.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Issues a Btrieve Insert or Update to the database.  Provides the option of performing a single or multi-record lock after an insert.
        /// </summary>
        /// <param name="commonObject">The object that is used to determine whether the record already exists and used as the data for existing records that require an insert or update.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <param name="lockType">The lock type to perform on the record.</param>
        /// <returns>The value of the QuaveVik.Zalvero.Common.Enumerations.BtrStatus enumeration indicating the result of the operation.</returns>
        private BtrStatus Save(DiagCIcn commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Only Invalid (meaning no lock), MultiLock and SingleLock are accepted. Any other
            // opcode is rejected before the record buffer is touched.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.MultiLock && lockType != BtrOpCode.SingleLock)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on the status left by the last operation
            // on this instance, not on a lookup made here. For example, a preceding GetEqual that
            // returned NoError leads to an update, and any other status leads to an insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking happens only after a successful insert, never after an update. The
                    // lock methods assign _btrStatus, so when a lock is requested the returned
                    // status is the lock's result, not the insert's. They may also throw
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion Write methods

        #region Lock Methods

        /// <summary>
        /// Locks a record within the database with a multi-record lock based on the currently loaded record.
        /// </summary>
        /// <param name="commonObject">The object used to map inserted/updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>True if the record lock was successful.</returns>
        public bool LockMultiRecord(ref DiagCIcn commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the outcome. A lock conflict reported by
            // RecordWasLocked throws RecordLockedException, and any other failure returns false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks a single record within the database based on the currently loaded record.
        /// </summary>
        /// <param name="commonObject">The object used to map inserted/updated values to the database.</param>
        /// <param name="keyNumber">The index key used for record comparison.</param>
        /// <returns>True if the record lock was successful.</returns>
        public bool LockSingleRecord(ref DiagCIcn commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the outcome. A lock conflict reported by
            // RecordWasLocked throws RecordLockedException, and any other failure returns false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion Lock Methods
    }
}
