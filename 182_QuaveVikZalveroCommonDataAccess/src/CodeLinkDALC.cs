using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Encapsulates all database functionality related to CodeLink.
    /// </summary>
    public class CodeLinkDALC : _BaseDALC
    {
        /// <summary>
        /// This constructor opens no file. Call OpenFile before using the record methods.
        /// </summary>
        public CodeLinkDALC() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeLinkDALC" /> class.
        /// </summary>
        /// <param name="datFileName">Full path to the dat file.</param>
        /// <param name="userId">
        ///     Server/Context information for determining who performed
        ///     an action on a record (used in conjunction with EnableTimestamp).
        /// </param>
        /// <param name="enableTimestamp">
        ///     Indicates if the timestamp/audit trail information should be maintained
        ///     for action performed (i.e. inserts, updates, deletes).
        /// </param>
        /// <param name="accessMode">One of the BtrFileMode values.</param>
        /// <param name="cacheTimeout">Overrides the default Btrieve cacheTimeout.</param>
        /// <param name="systemId">
        ///     Server/Context information for determining the source system causing an
        ///     action on a record (used in conjunction with EnableTimestamp).
        /// </param>
        public CodeLinkDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than NoError aborts construction. A missing file becomes
            // FileNotFoundException, and every other status becomes IOException naming that
            // status.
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
        /// Opens the CodeLink .DAT file.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ",
            string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName,
                accessMode, cacheTimeout,
                enableTimestamp, userId, systemId,
                33, 41,
                45, -1,
                52, 60,
                64, -1);

            // The status is also kept in _btrStatus. Save reads it later to choose between update
            // and insert.
            return _btrStatus;
        }
        /// <summary>
        /// Returns true if a record matching the key value of commonObject for the given index exists.
        /// When found, commonObject receives the stored record; otherwise it is cleared.
        /// </summary>
        /// <param name="commonObject"> Common Object used for lookup value, and to return results. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public bool Exists(ref CodeLink commonObject, short keyNumber = 0)
        {
            // This is a plain Get, so it moves the file position and overwrites or clears
            // commonObject. Callers such as Delete and InsertOrUpdate rely on both effects.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetEqual operation.  The key for the Get operation is taken from commonObject.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        /// <returns> True if file contains results, false otherwise. </returns>
        public bool Get(ref CodeLink commonObject, short keyNumber = 0)
        {
            // Only success or failure is reported here. The exact status remains in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetEqual operation.  The key for the Get operation is taken from commonObject.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public BtrStatus GetEqual(ref CodeLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetFirst operation.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public BtrStatus GetFirst(ref CodeLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetGreater operation.  The key for the Get operation is taken from commonObject.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public BtrStatus GetGreater(ref CodeLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetGreaterOrEqual operation.  The key for the Get operation is taken from commonObject.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public BtrStatus GetGreaterOrEqual(ref CodeLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetLast operation.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public BtrStatus GetLast(ref CodeLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetLess operation.  The key for the Get operation is taken from commonObject.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public BtrStatus GetLess(ref CodeLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetLessOrEqual operation.  The key for the Get operation is taken from commonObject.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public BtrStatus GetLessOrEqual(ref CodeLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a List&lt;CodeLink&gt; containing CodeLink records
        /// from the .DAT file.  The CommonObject parameter contains the BLOB info used
        /// for the Get operation only.
        /// </summary>
        /// <param name="commonObject"> commonObject containing information used for the GetGreaterOrEqual operation.  commonObject is not evaluated as a CodeLink record. </param>
        /// <param name="keyNumber"> Index used for the lookup, or -1 for all records. </param>
        /// <remarks> Passing in an object and key combination (other than -1) has the effect of only returning CodeLink records whose key matches the parameter data; the search stops at the first record that does not match. </remarks>
        public List<CodeLink> GetList(CodeLink commonObject, short keyNumber)
        {
            // A keyNumber of -1 lists every record. Any other value below that is rejected here.
            // Values above 2 are only rejected inside the loop, so if the first read finds nothing
            // they return an empty list instead of throwing.
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            List<CodeLink> list = new List<CodeLink>();

            // Initialize the record loop control variable
            bool addRecordToList = true;

            switch (keyNumber)
            {
                case -1:
                    // The -1 path walks key 0 from its first record and applies no filter.
                    _btrStatus = _datFile.GetFirst(0);
                    break;
                default:
                    // Only the keyed path needs a search key, so a null commonObject is accepted
                    // when keyNumber is -1.
                    if (commonObject == null)
                    {
                        throw new System.ArgumentNullException("commonObject");
                    }
                    // The search key is seeded from commonObject, so GetGreaterOrEqual starts at
                    // the first record at or after the partial key.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }

            // Records arrive in key order, so the first record that fails the filter ends the
            // scan. Records after it are never read, even if some of them would match.
            while (_btrStatus == BtrStatus.NoError && addRecordToList)
            {
                // dataRecord is used only to compare fields. The record added to the list is built
                // separately from the current buffer.
                using (CodeLink dataRecord = new CodeLink())
                {
                    dataRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    // Determine the filtering to use based on the keyNumber parameter
                    switch (keyNumber)
                    {
                        case -1:
                            addRecordToList = true;
                            list.Add(GetRecordData());
                            break;
                        // For key 0, TableFromType must always match, trimmed and compared without
                        // case. Each later field acts as a wildcard when it is blank in
                        // commonObject. For example, TableFromType "item" with every other field
                        // blank returns each consecutive record whose TableFromType trims to
                        // "ITEM".
                        case 0:
                            if (dataRecord.TableFromType.Trim().ToUpper() != commonObject.TableFromType.Trim().ToUpper())
                            {
                                addRecordToList = false;
                            }
                            else
                            {
                                if (dataRecord.TableFrom.Trim().ToUpper() != commonObject.TableFrom.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.TableFrom.Trim()))
                                {
                                    addRecordToList = false;
                                }
                                else
                                {
                                    if (dataRecord.KeyCodeFrom.Trim().ToUpper() != commonObject.KeyCodeFrom.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.KeyCodeFrom.Trim()))
                                    {
                                        addRecordToList = false;
                                    }
                                    else
                                    {
                                        if (dataRecord.TableToType.Trim().ToUpper() != commonObject.TableToType.Trim().ToUpper() &&
                                            !string.IsNullOrEmpty(commonObject.TableToType.Trim()))
                                        {
                                            addRecordToList = false;
                                        }
                                        else
                                        {
                                            if (dataRecord.TableTo.Trim().ToUpper() != commonObject.TableTo.Trim().ToUpper() &&
                                                !string.IsNullOrEmpty(commonObject.TableTo.Trim()))
                                            {
                                                addRecordToList = false;
                                            }
                                            else
                                            {
                                                if (dataRecord.KeyCodeTo.Trim().ToUpper() != commonObject.KeyCodeTo.Trim().ToUpper() &&
                                                    !string.IsNullOrEmpty(commonObject.KeyCodeTo.Trim()))
                                                {
                                                    addRecordToList = false;
                                                }
                                                else
                                                {
                                                    addRecordToList = true;
                                                    list.Add(GetRecordData());
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case 1:
                            // For key 1, ModifiedDate must match. ModifiedTime is only compared
                            // when it is not blank in commonObject.
                            if (dataRecord.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                addRecordToList = false;
                            }
                            else
                            {
                                if (dataRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    addRecordToList = false;
                                }
                                else
                                {
                                    addRecordToList = true;
                                    list.Add(GetRecordData());
                                }
                            }
                            break;
                        case 2:
                            // For key 2, TableToType must match. TableTo and KeyCodeTo are each
                            // compared only when they are not blank in commonObject.
                            if (dataRecord.TableToType.Trim().ToUpper() != commonObject.TableToType.Trim().ToUpper())
                            {
                                addRecordToList = false;
                            }
                            else
                            {
                                if (dataRecord.TableTo.Trim().ToUpper() != commonObject.TableTo.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.TableTo.Trim()))
                                {
                                    addRecordToList = false;
                                }
                                else
                                {
                                    if (dataRecord.KeyCodeTo.Trim().ToUpper() != commonObject.KeyCodeTo.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.KeyCodeTo.Trim()))
                                    {
                                        addRecordToList = false;
                                    }
                                    else
                                    {
                                        addRecordToList = true;
                                        list.Add(GetRecordData());
                                    }
                                }
                            }
                            break;
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }

                    // Get the next record from the .DAT file
                    if (keyNumber == -1)
                    {
                        // Continuing on key 0 keeps the -1 path in the same order that GetFirst(0)
                        // began with.
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        // Reading on the same key the scan started with keeps records in that
                        // key's order, which the early stop depends on.
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetNext operation.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public BtrStatus GetNext(ref CodeLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the GetPrevious operation.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        /// <param name="keyNumber"> Index for lookup </param>
        public BtrStatus GetPrevious(ref CodeLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the .DAT file using an existing page number and physical record offset pair (i.e. bookmark).
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        public BtrStatus GoToBookMark(ref CodeLink commonObject)
        {
            // Make sure that a bookmark is set prior to attempting to use it,
            //	otherwise the GetDirect operation will fail.
            if (_datFile.BookmarkIsSet)
            {
                // The stored bookmark and its key restore both the record and the key path used by
                // later Next/Previous calls.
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
                // No bookmark is set, so the file is not touched. Unlike a failed read, this path
                // leaves commonObject as it was instead of clearing it.
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Gets a record from the .DAT file using the StepFirst operation.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        public BtrStatus StepFirst(ref CodeLink commonObject)
        {
            // Step operations take no key number and move in physical record order, not key order.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the StepLast operation.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        public BtrStatus StepLast(ref CodeLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the StepNext operation.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        public BtrStatus StepNext(ref CodeLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets a record from the .DAT file using the StepPrevious operation.
        /// </summary>
        /// <param name="commonObject"> Input/Output parameter passed to common functionality. </param>
        public BtrStatus StepPrevious(ref CodeLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns a common object with information from the current position in the .DAT file.
        /// </summary>
        private CodeLink GetRecordData()
        {
            CodeLink commonObject = new CodeLink();
            // The record is built from the file's current buffer, so it reflects the last
            // successful positioning operation.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Performs the requested Get operation and assigns the resulting BLOB contents to the common object.
        /// </summary>
        /// <param name="operation"> The operation to perform (i.e. GetFirst, GetLast, etc.). </param>
        /// <param name="commonObject"> The object used for BLOB input and output. </param>
        /// <param name="keyNumber"> The key number (index) used for operations that are key specific. </param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CodeLink commonObject, short keyNumber = 0)
        {
            // The key-based operations read their search key from this buffer, so commonObject
            // must hold the key fields before the call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here leaves _btrStatus as the previous call set it, and the
            // copy-back below then follows that earlier status.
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

            // On failure commonObject is cleared, so a caller never sees an earlier record's data.
            // Check the returned status, not the object's contents.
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

        /// <summary>
        /// Deletes record from database.
        /// </summary>
        /// <returns> False if record does not exist, true if deletion was successful. </returns>
        public bool Delete(CodeLink commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record. It also overwrites the caller's
            // object with the stored record, or clears it on a miss. Keep the lookup directly
            // before DeleteLast so that the positioned record is the one deleted.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }

                // Delete failed
                return false;
            }

            // Entry not found.  Nothing to delete.
            return false;
        }

        /// <summary>
        /// Inserts a record into the .DAT file.
        /// A successful insert returns the record as stored in the .dat file.
        /// </summary>
        /// <param name="commonObject"> Insert values and data. </param>
        public BtrStatus Insert(ref CodeLink commonObject)
        {
            // Put the contents of the BLOB to be inserted into the record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Insert the record BLOB into the .DAT file
            _btrStatus = _datFile.InsertRecord();

            // The stored form is copied back only on success. On failure commonObject keeps the
            // caller's values, unlike the Get methods, which clear it.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Return the dereferenced record to the client
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record in the .DAT file.  An existence check is made using commonObject and keyNumber. 
        /// Then an insert or update is performed as necessary.
        /// </summary>
        /// <returns> True if the insert or update succeeded. </returns>
        public bool InsertOrUpdate(CodeLink commonObject, short keyNumber = 0)
        {
            // Create NEW processing buffers to operate the insert and update Btrieve APIs
            CodeLink insertUpdateObject = new CodeLink();
            // The values to write are taken here, before Exists runs. Exists replaces
            // commonObject's contents with the stored record on a hit and clears them on a miss.
            // Without this step the update would write back the stored record unchanged, and the
            // insert would write an empty record.
            insertUpdateObject.tRecBuffer = commonObject.tRecBuffer;

            // Determine if the .DAT file contains a record corresponding to the specified key.
            if (this.Exists(ref commonObject, keyNumber) == true)
            {
                // Update the existing record
                return Update(ref insertUpdateObject) == BtrStatus.NoError;
            }
            else
            {
                // Insert the new record
                return Insert(ref insertUpdateObject) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Updates the current record if the last operation succeeded; otherwise inserts it and, when successful, locks it for multi-record access.
        /// </summary>
        /// <returns> Requested operation result/status. </returns>
        public BtrStatus SaveAndLockMulti(CodeLink commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Updates the current record if the last operation succeeded; otherwise inserts it and, when successful, locks it for single access.
        /// </summary>
        /// <returns> Requested operation result/status. </returns>
        public BtrStatus SaveAndLockSingle(CodeLink commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Updates the current record in the database.
        /// </summary>
        /// <param name="commonObject"> Updated record's data, returned as stored in the .DAT file. </param>
        public BtrStatus Update(ref CodeLink commonObject)
        {
            // Put the contents of the BLOB to be updated into the record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update the record BLOB in the .DAT file
            _btrStatus = _datFile.UpdateRecord(-1);

            // The stored form is copied back only on success. On failure commonObject keeps the
            // caller's values, unlike the Get methods, which clear it.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Return the dereferenced record to the client
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the current record if the last operation succeeded.  Otherwise the record is inserted and,
        /// when successful, locked as requested (single record or multi-record).
        /// </summary>
        /// <returns> Requested operation result/status. </returns>
        /// <param name="lockType"> The type of lock to perform after an insert, i.e. LockSingleRecord or LockMultiRecord.  If not specified, no lock is performed. </param>
        private BtrStatus Save(CodeLink commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means no lock. Any other value besides the two lock codes is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.None
                && lockType != BtrOpCode.LockSingleRecord
                && lockType != BtrOpCode.LockMultiRecord)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            // The buffer is written before the branch so that both UpdateRecord and InsertRecord
            // store the caller's data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether to update or insert depends only on the status left by the previous
            // operation on this instance, usually a Get that positioned on the record. Any failed
            // earlier call sends the save down the insert path, including a failed read or lock. A
            // successful update is never followed by a lock; the lock applies only after an
            // insert.
            if (this._btrStatus == BtrStatus.NoError)
            {
                // Update the record in the .DAT file
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Insert the record into the .DAT file
                _btrStatus = _datFile.InsertRecord();

                // The lock methods assign _btrStatus themselves, so after a successful insert the
                // returned status is the lock's status, not the insert's. A lock can also throw
                // RecordLockedException after the record has already been inserted.
                if (_btrStatus == BtrStatus.NoError)
                {
                    // If necessary, lock the record in the database
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRecord:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record for multi-record access.
        /// </summary>
        /// <param name="commonObject"> The new locked record, with updated audit trail. </param>
        /// <param name="keyNumber"> The operation's keyNumber to use to get the record. </param>
        public bool LockMultiRecord(ref CodeLink commonObject, short keyNumber)
        {
            // Set the DAT file's record to the incoming common object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock the record
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Return the now modified/locked record
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // commonObject has already received the buffer by this point, so it holds whatever the
            // lock call left even when this throws.
            if (RecordWasLocked)
            {
                // Record wasn't locked, AND it wasn't a timeout...it was explicitly locked.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            // Other lock failures return false, and the status stays in _btrStatus for the caller
            // to inspect.
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks the record for single-entry access.
        /// </summary>
        /// <param name="commonObject"> The new locked record, with updated audit trail. </param>
        /// <param name="keyNumber"> The operation's keyNumber to use to get the record. </param>
        public bool LockSingleRecord(ref CodeLink commonObject, short keyNumber)
        {
            // Set the DAT file's record to the incoming common object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock the record
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Return the now modified/locked record
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // commonObject has already received the buffer by this point, so it holds whatever the
            // lock call left even when this throws.
            if (RecordWasLocked)
            {
                // Record wasn't locked, AND it wasn't a timeout...it was explicitly locked.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            // Other lock failures return false, and the status stays in _btrStatus for the caller
            // to inspect.
            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
