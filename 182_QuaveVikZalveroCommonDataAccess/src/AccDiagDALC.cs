#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// The root collection class for the ACCDIAG data file.
    /// </summary>
    public class AccDiagDALC : _BaseDALC
    {
        /// <summary>
        /// Implicit Constructor 
        /// </summary>
        public AccDiagDALC()
        {
        }
        
        /// <summary>
        /// Constructor that opens the specified file with the indicated access mode.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="userId"></param>
        /// <param name="systemId"></param>
        public AccDiagDALC(string datFileName, string userId = " ",
                           bool enableTimestamp = true,
                           BtrFileMode accessMode = default(BtrFileMode),
                           int cacheTimeout = -1,
                           string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only a missing DAT file produces FileNotFoundException. Every other non-Ok open
            // status becomes an IOException naming the status, so construction succeeds only when
            // the open returned Ok.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.ExDatDoesNotExist:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the file specified by datFileName in the provided filemode.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="userId"></param>
        /// <param name="systemId"></param>
        /// <returns>The (ushort)btrStatus code for the operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, and Save later branches on
            // that field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 41,
                                  49,
                                  53,
                                  -1,
                                  22,
                                  30,
                                  34, -1);
            return _btrStatus;
        }
        
        #region Vetted Get Operations

        /// <summary> Determines if a record with the provided primary key exists.
        /// <para>NOTE:  The key segment values for the disk record MUST match the key segment values
        /// for the provided object exactly.</para>
        /// <para>NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.</para>
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the index key</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>True on success, false otherwise.</returns>
        public bool Exists(ref AccDiag commonObject, short keyNumber = 0)
        {
            // This is not read-only. It overwrites commonObject's buffer with the record found, or
            // clears it when the lookup fails, so callers that need their original values must
            // copy them first. Any non-Ok status, not only a missing record, gives false.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a persistent record into the provided commonObject's record buffer.  The data
        /// is populated based on the current INDEX and the primary key ReferenceCode.
        /// <para>NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.</para>
        /// </summary>
        /// <remarks>NOTE:  This operation uses an exact key match.</remarks>
        /// <param name="commonObject">The common record object to be populated.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>True on success, false otherwise.</returns>
        public bool Get(ref AccDiag commonObject, short keyNumber = 0)
        {
            // Any non-Ok status maps to false; the detailed status stays in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }
        
        /// <summary>
        /// Retrieves a persistent record into the provided commonObject's record buffer.  The data
        /// is populated based on the current INDEX and the primary key ReferenceCode.
        /// <para>NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.</para>
        /// </summary>
        /// <remarks>NOTE:  This operation uses an exact key match.</remarks>
        /// <param name="commonObject">The common record object to be populated.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GetEqual(ref AccDiag commonObject, short keyNumber = 0)
        {
            // Exact key match. A miss clears commonObject rather than leaving its key values in
            // place.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record that meets the key parameter criteria on the indicated index if any exist.  Populates the provided commonObject with the value found in the file.
        /// </summary>
        /// <param name="commonObject">The common record object to be populated.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GetFirst(ref AccDiag commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a persistent record into the provided commonObject's record buffer.  The data
        /// is populated based on the current INDEX and the primary key ReferenceCode where the value
        /// of the current INDEX is GREATER than the primary key.
        /// <para>NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.</para>
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the index key</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GetGreater(ref AccDiag commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a persistent record into the provided commonObject's record buffer.  The data
        /// is populated based on the current INDEX and the primary key ReferenceCode where the value
        /// of the current INDEX is GREATER THAN OR EQUAL TO the primary key.
        /// NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the index key</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation. BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GetGreaterOrEqual(ref AccDiag commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record that meets the key parameter criteria on the indicated index if any exist.  Populates the provided commonObject with the value found in the file.
        /// </summary>
        /// <param name="commonObject">The common record object to be populated.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GetLast(ref AccDiag commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a persistent record into the provided commonObject's record buffer.  The data
        /// is populated based on the current INDEX and the primary key ReferenceCode where the value
        /// of the current INDEX is LESS THAN to the primary key.
        /// <para>NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.</para>
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the index key</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GetLess(ref AccDiag commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a persistent record into the provided commonObject's record buffer.  The data
        /// is populated based on the current INDEX and the primary key ReferenceCode where the value
        /// of the current INDEX is LESS THAN OR EQUAL TO the primary key.
        /// <para>NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.</para>
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the index key</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GetLessOrEqual(ref AccDiag commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary> Returns a list of records matching the input criteria.
        /// <para>NOTE:  This is actually a GetEqual operation returning multiple matches instead of just one.</para>
        /// <para>NOTE:  The keyNumber can be -1, in which case the commonObject can be null.</para>
        /// <para>NOTE:  If the keyNumber is -1 the commonObject input is ignored entirely in the query and all records will be returned.</para>
        /// </summary>
        /// <param name="commonObject">The common object to use as search criteria (EQUAL TO THIS) - can be null when keyNumber = -1.</param>
        /// <param name="keyNumber">The key to search on.</param>
        /// <returns>A list of all matching AccDiag objects.</returns>
        public List<AccDiag> GetList(AccDiag commonObject, short keyNumber)
        {
            // Values below -1 are rejected here. Values above 0 pass this check but reach the
            // default branch below, which throws once the first record is found. If no record is
            // found they return an empty list.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var list = new List<AccDiag>();
            // Cleared on the first non-matching record to end the walk; records after it are not
            // examined.
            var criteriaIsMatch = true;
            // Key -1 walks every record in key 0 order. commonObject is never read on this path
            // and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record whose key is at or above the given key. For key 0
                // the loop then stops at the first record whose AccidentNum differs, so only the
                // run of matching records starting here is collected.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The walk ends on the first non-Ok status, such as running past the last record. A
            // failure part way through returns the records gathered so far without throwing, and
            // _btrStatus keeps that final status.
            while (_btrStatus == BtrStatus.Ok && criteriaIsMatch)
            {
                using (var newObject = new AccDiag())
                {
                    newObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            // Built from the file's current record buffer, the same bytes just
                            // given to newObject.
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            // Both sides are trimmed and upper-cased before comparing, so " ab12 "
                            // on disk matches "AB12" in the criteria.
                            if (newObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                criteriaIsMatch = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // Continues on the key used for positioning, with -1 mapped to key 0 as at the
                // start of the walk.
                _btrStatus = keyNumber == -1 ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
            }
            return list;
        }

        /// <summary>
        /// Retrieves the record that follows, on the indicated key, the record represented by the provided commonObject.
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the anchor point for retrieving the subsequent record.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation. BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GetNext(ref AccDiag commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record that comes before, on the indicated key, the record represented by the provided commonObject.
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the anchor point for retrieving the record previous to it.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation. BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GetPrevious(ref AccDiag commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the persistent record into the provided commonObject's record buffer.  The data
        /// is populated based on the current BookmarkKey position and the primary key ReferenceCode.
        ///
        /// NOTE:  The bookmark position MUST be set to a valid position before calling this operation.
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the index key</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus GoToBookMark(ref AccDiag commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Reads by the stored bookmark and its key number. commonObject's buffer is not
                // loaded into the file record and plays no part in locating the record.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            // With no bookmark set, no file operation runs and commonObject is left as it was,
            // whereas a failed GetDirect clears it.
            _btrStatus = BtrStatus.EDataBufferLengthOverrun;
                // incorrect positioning, so we'll just set the status to out of range!
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first record stored on the physical data page represented by the provided commonObject.
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the anchor point for retrieving the first record on its data page.</param>
        /// <returns>The (ushort)btrStatus code for the operation. BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus StepFirst(ref AccDiag commonObject)
        {
            // Step operations take no key number. The caller's buffer is still loaded into the
            // file record before the call, and on failure the object is cleared.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the last record stored on the physical data page represented by the provided commonObject.
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the anchor point for retrieving the last record on its data page.</param>
        /// <returns>The (ushort)btrStatus code for the operation. BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus StepLast(ref AccDiag commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next record stored on the physical data page following the record represented by the provided commonObject.
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the anchor point for retrieving the record subsequent to it.</param>
        /// <returns>The (ushort)btrStatus code for the operation. BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus StepNext(ref AccDiag commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the record stored on the physical data page preceeding the record represented by the provided commonObject.
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the anchor point for retrieving the record prior to it.</param>
        /// <returns>The (ushort)btrStatus code for the operation. BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        public BtrStatus StepPrevious(ref AccDiag commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary> Retrieves the data from the Record into an AccDiag.
        /// </summary>
        /// <returns>The data as an AccDiag type object.</returns>
        private AccDiag GetRecordData()
        {
            var objRecord = new AccDiag();
            objRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return objRecord;
        }

        /// <summary>
        /// Executes the requested Btrieve GET operation on the DAT file and updates the commonObject's record buffer.
        /// </summary>
        /// <param name="operation">The Btrieve operation to execute</param>
        /// <param name="commonObject">The object whose properties specify the parameters for retrieving the record.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation. BtrEnumBtrStatus.Ok if the record was successfully fetched, otherwise the error code providing detail.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AccDiag commonObject,
                                                     short keyNumber = 0)
        {
            // The caller's buffer is loaded into the file record first because the object's
            // properties supply the key values for the lookup.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Every caller in this class passes one of the codes handled here.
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

            // After a failed lookup the caller's object is cleared, so the key values it carried
            // are lost. A retry must set them again.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Get Operations

        #region Vetted Common Write Operations (REQUIRING At Least SINGLE_WAIT Locking)

        #region Deletion

        /// <summary>
        /// Deletes from disk the record with the provided primary key if it exists.
        /// <para>NOTE:  The key segment values for the disk record MUST match the key segment values
        /// for the provided object exactly.</para>
        /// <para>NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.</para>
        /// </summary>
        /// <param name="commonObject">The object whose properties specify the key to delete.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>True if deleted, false otherwise.</returns>
        public bool Delete(AccDiag commonObject, short keyNumber = 0)
        {
            // commonObject is not passed by ref here, yet Exists still changes its buffer. The
            // caller's object afterwards holds the fetched record, or is cleared if nothing
            // matched.
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs only after the exact-match lookup in Exists has succeeded, with no other
                // file operation in between. The method returns false both when nothing matched
                // and when the delete failed; _btrStatus tells the two apart.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        
        #endregion Deletion

        #region Insertion

        /// <summary>
        /// Inserts the provided commonObject into the database.
        /// <para>NOTE:  If the record being inserted is fixed length, it MUST match the actual database file definition EXACTLY!
        /// A mismatch will generate a DataBufferLengthOverrun error from the Btrieve engine.</para>
        /// </summary>
        /// <param name="commonObject">The object to be inserted into the database.</param>
        /// <returns>The Btrieve engine's response code on the attempted operation.  BtrEnumBtrStatus.Ok if the record was successfully inserted, otherwise the error code providing detail.</returns>
        public BtrStatus Insert(ref AccDiag commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // On success the caller receives the buffer as it stands after the insert. On
                // failure the caller's object is left unchanged.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        
        /// <summary>
        /// Checks to see if record exists for the provided commonObject.
        /// If record exists, it attempts an Update operation and returns the Update status.
        /// If not, it attempts an Insert operation and returns the Insert status.
        /// NOTE:  This function copies the provided input object's data before the existence check
        /// and writes that copy.
        /// </summary>
        /// <param name="commonObject">The object whose data you wish to insert or update.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>True on success, false otherwise.</returns>
        public bool InsertOrUpdate(AccDiag commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists replaces commonObject's buffer with
            // the disk record on a hit and clears it on a miss. Writing commonObject after that
            // would store the disk data or an empty record instead of the caller's data. The
            // caller's object therefore ends up holding the lookup result, not the record that was
            // written.
            var objCommon = new AccDiag { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                // Relies on the position left by the exact-match lookup inside Exists, which runs
                // just before this call with no other file operation between them.
                return Update(ref objCommon) == BtrStatus.Ok;
            }
            return Insert(ref objCommon) == BtrStatus.Ok;
        }
        
        #endregion Insertion

        #region Updates

        /// <summary>
        /// Locks all records associated to the currently positioned key of the the provided commonObject.
        /// <para>NOTE:  The key segment values for the disk record MUST match the key segment values
        /// for the provided object exactly.</para>
        /// <para>NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.</para>
        ///
        /// PRECONDITIONS:  If the last operation did not succeed, an insert operation is triggered.
        ///                 Otherwise, the currently positioned record is updated.
        ///                 An inserted record is LOCKED for editing as described!
        ///
        /// NOTE: After calling this method, callers MUST call Update to commit and persist
        /// any changes made to the data record.  Not doing so could leave the associated data record(s) in a locked state.
        ///
        /// WARNING:
        /// If the wrong key reference number is passed then the wrong Btrieve record could be updated
        /// or worse!  It is the CALLER's responsibility to maintain the correct key ReferenceCode and pass
        /// it in during these two-step operations.
        /// </summary>
        /// <param name="commonObject">The object whose properties represent the key on which to save the record.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the operation succeeds, otherwise the error code providing detail.</returns>
        public BtrStatus SaveAndLockMulti(AccDiag commonObject, short keyNumber = 0)
        {
            // The multi-record lock is applied only when Save takes the insert branch; an update
            // leaves nothing locked by this call.
            return Save(commonObject, keyNumber, BtrOpCode.BeginTransAndLockMulti);
        }

        /// <summary>
        /// Locks the record associated to the currently positioned key of the the provided commonObject.
        /// <para>NOTE:  The key segment values for the disk record MUST match the key segment values
        /// for the provided object exactly.</para>
        /// <para>NOTE:  All key lengths (for exact key length matching), keyPaths (for key indexing),
        /// and other buffer parameters MUST match the actual database file definition exactly.
        /// Code outside this class CANNOT simply pass a record buffer pulled from another BtrDatFile object into this operation.</para>
        ///
        /// PRECONDITIONS:  If the last operation did not succeed, an insert operation is triggered.
        ///                 Otherwise, the currently positioned record is updated.
        ///                 An inserted record is LOCKED for editing as described!
        ///
        /// NOTE: After calling this method, callers MUST call Update to commit and persist
        /// any changes made to the data record.  Not doing so could leave the associated data record(s) in a locked state.
        ///
        /// WARNING:
        /// If the wrong key reference number is passed then the wrong Btrieve record could be updated
        /// or worse!  It is the CALLER's responsibility to maintain the correct key ReferenceCode and pass
        /// it in during these two-step operations.
        /// </summary>
        /// <param name="commonObject">The object whose properties represent the key on which to save the record.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the operation succeeds, otherwise the error code providing detail.</returns>
        public BtrStatus SaveAndLockSingle(AccDiag commonObject, short keyNumber = 0)
        {
            // The single-record lock is applied only on Save's insert branch; an update leaves
            // nothing locked by this call.
            return Save(commonObject, keyNumber, BtrOpCode.BeginTransAndLockSingle);
        }
        
        /// <summary>
        /// Performs an Update operation that stores the provided commonObject's data onto the record stored at its key's
        /// current position.
        /// </summary>
        /// <param name="commonObject">The object to be updated containing the update values.</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the operation succeeds, otherwise the error code providing detail.</returns>
        public BtrStatus Update(ref AccDiag commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes over the record at the file's current position. A successful get or lock on
            // the intended record must therefore come just before this call. The buffer is copied
            // back only on success.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Executes a Btrieve Update if the last operation succeeded, or an Insert if it did not.
        /// Returns the Btrieve status indicating the result of the operation.
        /// </summary>
        /// <param name="commonObject">The object whose properties identify the key.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <param name="lockType">The record lock type to enable when performing the save operation.</param>
        /// <returns>The (ushort)btrStatus code for the operation.  BtrEnumBtrStatus.Ok if the operation succeeds, otherwise the error code providing detail.</returns>
        private BtrStatus Save(AccDiag commonObject, short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.None)
        {
            // Any opcode other than these three lock choices is rejected before the file record is
            // touched.
            switch (lockType)
            {
                case BtrOpCode.None:
                case BtrOpCode.BeginTransAndLockSingle:
                case BtrOpCode.BeginTransAndLockMulti:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from _btrStatus as the last operation of any kind on this
            // instance left it, not from a lookup made here. Right after the constructor it holds
            // the OpenFile result, so a first Save on an open file takes the update branch. After
            // a GetList walk that ran to its end, or a missed Exists, it takes the insert branch.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // When the insert succeeds and a lock type was given, the lock call overwrites
                // _btrStatus. The status returned is then the lock's result. A lock conflict
                // throws RecordLockedException out of Save instead of returning. The update branch
                // never locks.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.BeginTransAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.BeginTransAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        
        #endregion Updates

        #endregion VETTED Common Write Operations...

        #region Explicit Locking Operations

        #region Multiple Record Transactions

        /// <summary> For locking the currently positioned and persistent record for editing.
        /// WARNING:  If the keyNumber refers to a non-unique index, it is possible for
        /// multiple records to be locked for editing by this operation.
        /// <para>NOTE:  Locked just means we're ABLE to edit and update a record.  It doesn't
        /// mean that the record is locked for the rectification of informational consistency between
        /// records in other tables!</para>
        /// </summary>
        /// <param name="commonObject">On success, populates commonObject with the values of the record locked for editing.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>True on success, false otherwise.</returns>
        public bool LockMultiRecord(ref AccDiag commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the get operations, which
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict is reported by exception rather than by the return value. Every
            // other failure returns false, with the status kept in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
        
        #endregion Multiple Record Transactions

        #region Single Record Transactions

        /// <summary>
        /// For locking the currently positioned and persistent record for editing.
        /// <para>NOTE:  Locked just means we're ABLE to edit and update a record.  It doesn't
        /// mean that the record is locked for the rectification of informational consistency between
        /// records in other tables!</para>
        /// </summary>
        /// <param name="commonObject">On success, populates commonObject with the values of the record locked for editing.</param>
        /// <param name="keyNumber">(1) key owner, -1 for physical owner, 0 for primary key</param>
        /// <returns>True on success, false otherwise.</returns>
        public bool LockSingleRecord(ref AccDiag commonObject, short keyNumber)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Copied back regardless of the status, so on failure commonObject holds whatever the
            // file record buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same rule as the multi-record lock: a conflict throws, and any other failure returns
            // false with the status in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
        
        #endregion Single Record Transactions

        #endregion Explicit Locking Operations
    }
}
