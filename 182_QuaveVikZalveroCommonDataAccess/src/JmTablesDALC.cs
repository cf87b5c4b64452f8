// ReSharper disable CheckNamespace
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
// ReSharper restore CheckNamespace

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// <para>This source file was generated using BtrSingleDALCGen !!!</para>
    /// Provides data access methods for the <see cref="JmTables"/> class.
    /// </summary>
    public class JmTablesDALC : _BaseDALC
    {
        /// <summary>
        /// Creates a default instance of the <see cref="JmTablesDALC"/> class.
        /// </summary>
        /// <remarks>
        /// Note: This constructor ONLY creates an instance and DOES NOT open the associated BTRIEVE database file.
        /// </remarks>
        public JmTablesDALC()
        {
        }

        /// <summary>
        /// Creates an instance of the <see cref="JmTablesDALC"/> class and opens the associated BTRIEVE database file.
        /// </summary>
        /// <param name="datFileName">The full path and file name of the database file to open OR The name of the file in the registered data share folder to open.</param>
        /// <param name="userId">The sign in user id used to update the sign in ID and mod sequence fields in the dat file.  DEFAULT: " "</param>
        /// <param name="enableTimestamp">If true, the sign in user ID, modified sequence, and last modified date and time fields in the database file will be updated with the current user and timestamp values. [DEFAULT: true]</param>
        /// <param name="accessMode">Specifies the access mode that will be used to open the database file.  [DEFAULT: <see cref="BtrFileMode.Normal"/>]</param>
        /// <param name="cacheTimeout">Sets how long (in hours) if table caching is enabled should the dat file be allowed to stay in the cache once the file has been opened by any process.  DEFAULT: -1 (No expiration).</param>
        /// <param name="systemId">The sourcecode identifier to apply whenever the dat file is opened, created or updated.  DEFAULT: " "</param>
        /// <exception cref="System.IO.FileNotFoundException"/>
        /// <exception cref="System.IO.IOException"/>
        public JmTablesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile stores its result in _btrStatus, and the constructor throws on any status
            // other than NoError. A caller therefore never receives an instance whose file failed
            // to open.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    return;
                case BtrStatus.InvalidFileSpec2:
                    // This status is mapped to FileNotFoundException so callers can tell a missing
                    // file apart from other open failures.
                    throw new System.IO.FileNotFoundException(@"Could not find DAT file.", datFileName);
                default:
                    // Any other status is reported with its name in the message.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the associated DAT file.
        /// </summary>
        /// <param name="datFileName">The full path and file name of the database file to open OR The name of a file in the registered data share folder to open.</param>
        /// <param name="accessMode">Specifies the access mode that will be used to open the database file.  [DEFAULT: <see cref="BtrFileMode.Normal"/>]</param>
        /// <param name="cacheTimeout">Sets how long (in hours) if table caching is enabled should the dat file be allowed to stay in the cache once the file has been opened by any process.  DEFAULT: -1 (No expiration).</param>
        /// <param name="enableTimestamp">If true, the sign in user ID, modified sequence, and last modified date and time fields in the database file will be updated with the current user and timestamp values. [DEFAULT: true]</param>
        /// <param name="userId">The sign in user id used to update the sign in ID and mod sequence fields in the dat file.  DEFAULT: " "</param>
        /// <param name="systemId">The sourcecode identifier to apply whenever the dat file is opened, created or updated.  DEFAULT: " "</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the constructor and
            // Save read it after this call.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 309, 317, 321, -1, 280, 288, 292, -1);

            return _btrStatus;
        }
        /// <summary>
        /// Checks if the specified <paramref name="commonObject"/> exists in the database file based on the specified <paramref name="keyNumber"/> as a key for data retrieval.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> object to use as primarykeyIndicator for locating a record in the associated database file.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record duplicate check or retrieval.  [DEFAULT: PrimaryKey]</param>
        public bool Exists(ref JmTables commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. On a match the object is overwritten with the stored
            // record, and on no match it is cleared.
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Retrieves the first incidence where the specified <paramref name="commonObject"/> contains a <paramref name="keyNumber"/> value equal to the specified value.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> object to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public bool Get(ref JmTables commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, so a missing record and a read error
            // cannot be told apart here. _btrStatus holds the actual status.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }
        /// <summary>
        /// Retrieves the first incidence where the specified <paramref name="commonObject"/> contains a <paramref name="keyNumber"/> value equal to the specified value.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> object to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public BtrStatus GetEqual(ref JmTables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the first record of the file from the specified <see cref="JmTables"/> object using the <paramref name="keyNumber"/>
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public BtrStatus GetFirst(ref JmTables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the record with a <paramref name="keyNumber"/> value greater than that of the specified <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public BtrStatus GetGreater(ref JmTables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the record in the file where its effective 'Primary Key' is greater than or equal to (closest to) the specified <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public BtrStatus GetGreaterOrEqual(ref JmTables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the last record of the file from the specified <see cref="JmTables"/> object using the <paramref name="keyNumber"/>
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public BtrStatus GetLast(ref JmTables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the record with a <paramref name="keyNumber"/> value less than that of the specified <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public BtrStatus GetLess(ref JmTables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the record with a <paramref name="keyNumber"/> value less than or equal to that of the specified <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public BtrStatus GetLessOrEqual(ref JmTables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Retrieves a list of records based on the values of the specified <see cref="JmTables"/> and <paramref name="keyNumber"/> values.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to use for key matching.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  If the keynum is set to -1 ALL records will be retrieved.</param>
        public List<JmTables> GetList(JmTables commonObject, short keyNumber)
        {
            // -1 means all records. Other negative values are rejected here, while values above 1
            // are only rejected inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<JmTables> objList = new List<JmTables>();
            bool keepGoing = true;
            if (keyNumber == -1)
            {
                // All records come back in key 0 order, and commonObject is not read on this path,
                // so it may be null.
                _btrStatus = _datFile.GetFirst(0); // Move to first record in order to get all records
            }
            else
            {
                // Null is rejected only when filtering, because the key comparisons below read
                // commonObject.
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search value comes from commonObject's buffer, so the list starts at the
                // first record at or after it in keyNumber order.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); // Move to the first record with a matching key specified in the common object
            }

            // The loop also ends on any non-NoError status, such as end of file. That status stays
            // in _btrStatus, so an empty list can mean no match or a read failure.
            while (_btrStatus == BtrStatus.NoError && keepGoing)
            {
                using (JmTables jmTablesRecord = new JmTables())
                {
                    // Each record's values are loaded into a temporary object, which is used only
                    // for the key comparisons.
                    jmTablesRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber )
                    {
                        case -1:
                            // With key -1 every record is added with no filtering, until the reads
                            // end.
                            objList.Add(GetRecordData());
                            break;
                        case 0:
                            // The match is trimmed and case-insensitive, so a stored "x  " matches
                            // "X". Collection stops at the first record whose Table differs, so
                            // only the run that is contiguous in key order starting at the search
                            // value is returned.
                            if (jmTablesRecord.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
                            {
                                // A blank KeyCode in commonObject returns every record of the
                                // Table. A non-blank KeyCode keeps only records whose KeyCode
                                // matches it and stops at the first one that differs. For example,
                                // Table "X" with KeyCode "" gives all "X" rows, while KeyCode "A1"
                                // gives only the "A1" rows found in a run.
                                if (jmTablesRecord.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    keepGoing = false;
                                    // This break only leaves the switch. The loop still runs
                                    // GetNext once more and then stops on keepGoing, so the file
                                    // position ends one record past the last one examined.
                                    break;
                                }
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 1:
                            // Key 1 follows the same scheme as key 0, with ModifiedDate as the
                            // outer match and ModifiedTime as the optional inner match; a blank
                            // ModifiedTime returns the whole date.
                            if (jmTablesRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (jmTablesRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        default:
                            // This is reached only when the first positioning succeeded. With no
                            // record at or after the search value, an unsupported key number
                            // returns an empty list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // move to next record so long as the status is still no error and the variable keep going is still true
                if (keyNumber == -1)
                {
                    // Key -1 pages through key 0, the key used by the GetFirst above.
                    _btrStatus = _datFile.GetNext(0); // Move to next record
                }
                else
                {
                    // Reading on the same key keeps the results in keyNumber order.
                    _btrStatus = _datFile.GetNext(keyNumber); // Move to the next record with a matching key specified in the common object
                }
            }
            return objList;
        }
        /// <summary>
        /// Gets the next record relative to the current record position in the file using the record relative to the specified <paramref name="commonObject"/> and <paramref name="keyNumber"/>
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
         // ReSharper disable once InconsistentNaming
        public BtrStatus GetNext(ref JmTables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the previous record relative to the current record position in the file using the record relative to the specified <paramref name="commonObject"/> and <paramref name="keyNumber"/>
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public BtrStatus GetPrevious(ref JmTables commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Consider this method deprecated!!!
        /// Gets the <see cref="JmTables"/> record associated with the based on the last bookmark pointer if a bookmark has been set.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve to previously bookmarked record into.</param>
        /// <remarks>
        /// IMPORTANT!!! THIS METHOD IS BASED ON THE BROKEN GetPosition() API FUNCTION THAT HAS LINGERING UNRESOLVED ISSUES.
        /// !!!NEVER USE BOOKMARKS FOR RETRIEVING RECORDS!!!
        /// </remarks>
        public BtrStatus GoToBookMark(ref JmTables commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // A bookmark read that fails clears the object, just as the other reads do.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Convert the data from the base class into the "effective" common object class.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            // This acts like the file is at the end since there was no bookmark to return to!
            _btrStatus = BtrStatus.EndOfFile;
            return _btrStatus;
        }
        /// <summary>
        /// Gets the first incidence of the specified record type based on physical location within the file.  Executes a step first (33) operation on the underlying BTRIEVE database file.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <remarks>
        /// <para>
        /// This method can significantly speed up retrieval time if there is not a fixed order of by key queries required based on the business logic to which the query pertains.
        /// In other-words If the order of your records doesn't really matter and disk read speed is crucial then you should consider using the specifically designed Step NNNN methods.
        /// </para>
        /// </remarks>
        public BtrStatus StepFirst(ref JmTables commonObject)
        {
            // The object's buffer is still loaded into the record first, but no key value is used.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        /// <summary>
        /// Gets the last incidence of the specified record type based on physical location within the file.  Executes a step last (34) operation on the underlying BTRIEVE database file.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <remarks>
        /// <para>
        /// This method can significantly speed up retrieval time if there is not a fixed order of by key queries required based on the business logic to which the query pertains.
        /// In other-words If the order of your records doesn't really matter and disk read speed is crucial then you should consider using the specifically designed Step NNNN methods.
        /// </para>
        /// </remarks>
        public BtrStatus StepLast(ref JmTables commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
         // ReSharper disable once InconsistentNaming
        /// <summary>
        /// Gets the next incidence of the specified record type based on physical location within the file.  Executes a step next (24) operation on the underlying BTRIEVE database file.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <remarks>
        /// <para>
        /// This method can significantly speed up retrieval time if there is not a fixed order of by key queries required based on the business logic to which the query pertains.
        /// In other-words If the order of your records doesn't really matter and disk read speed is crucial then you should consider using the specifically designed Step NNNN methods.
        /// </para>
        /// </remarks>
        public BtrStatus StepNext(ref JmTables commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        /// <summary>
        /// Gets the previous incidence of the specified record type based on physical location within the file.  Executes a step previous (35) operation on the underlying BTRIEVE database file.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <remarks>
        /// <para>
        /// This method can significantly speed up retrieval time if there is not a fixed order of by key queries required based on the business logic to which the query pertains.
        /// In other-words If the order of your records doesn't really matter and disk read speed is crucial then you should consider using the specifically designed Step NNNN methods.
        /// </para>
        /// </remarks>
        public BtrStatus StepPrevious(ref JmTables commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        /// <summary>
        /// Returns a newly created instance of the JmTables object and initializes all properties to the current record's values.
        /// </summary>
        private JmTables GetRecordData()
        {
            JmTables commonObject = new JmTables();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Executes the specified Btrieve database operation code to locate the first matching record with the criteria specified in the <see cref="JmTables"/> object and <paramref name="keyNumber"/>
        /// </summary>
        /// <param name="operation">The Btrieve database operation code.</param>
        /// <param name="commonObject">The <see cref="JmTables"/> to retrieve and into which the data should be placed.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref JmTables commonObject, short keyNumber = 0)
        {
            // Convert the data from the specified common object into the DATABASE structure.
            // USING A "REFERENCE" TO THE MESSAGE/RECORD BUFFER VS. COPY THE TO PREVENT A MEMORY LEAK.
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
                case BtrOpCode.GetGreaterThanOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessThanOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    // Step operations are physical-order reads, and keyNumber is ignored for them.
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
            if (_btrStatus == BtrStatus.NoError)
            {
                // Convert the data from the DATABASE structure into the "effective" common object class
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // A failed read clears the object, so it never keeps the previous record's values.
                // Callers must check the returned status before using its fields.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        /// <summary>
        /// Deletes a single record from the associated Btrieve file based on the values of the specified <see cref="JmTables"/> and <paramref name="keyNumber"/> parameter.
        /// </summary>
        /// <param name="commonObject">The associated <see cref="JmTables"/> to use to locate a matching record in the current file to delete.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public bool Delete(JmTables commonObject, short keyNumber = 0)
        {
            // The lookup by keyNumber writes into the caller's object, leaving it holding the
            // found record or cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete runs only after the lookup found a match, so nothing is deleted when
                // the key is absent.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                   return true;
                }
                // Both false returns are possible, for no match and for a failed delete;
                // _btrStatus tells them apart.
                return false;
            }
            return false;
        }
        /// <summary>
        /// Inserts a single record to the associated database file using the data held in the specified <see cref="JmTables"/> parameter
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to use to insert a new record in the current associated file with.</param>
        public BtrStatus Insert(ref JmTables commonObject)
        {
            // Convert the data from the specified common object into the DATABASE structure.
            // USING A "REFERENCE" TO THE MESSAGE/RECORD BUFFER VS. COPY THE TO PREVENT A MEMORY LEAK.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // On failure the object keeps the values passed in, so the caller can retry or report
            // them.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Convert the inserted record back into the common object
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Inserts a record in to the database file if no matching record is found or if a matching record already exists then it is updated with the associated <see cref="JmTables"/> record.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> which contains the data to either insert or update into the file.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        public bool InsertOrUpdate(JmTables commonObject, short keyNumber = 0)
        {
            // create a copy of the data to write, since the existence check overwrites the common object
            JmTables localObject = new JmTables();
            localObject.tRecBuffer = commonObject.tRecBuffer;
            // pass the call by reference copy!
            if (Exists(ref commonObject, keyNumber))
            {
                // Update rewrites the record that Exists just located, so no other file call may
                // come between them.
                return Update(ref localObject) == BtrStatus.NoError;
            }
            // When no match is found, commonObject has already been cleared by Exists, and the new
            // record is written from localObject.
            return Insert(ref localObject) == BtrStatus.NoError;
        }
        /// <summary>
        /// Updates or inserts based on the last status of this instance. A record that gets
        /// inserted is then given a multi no-wait lock on keyNumber. The status returned is the
        /// lock's status when a lock was attempted.
        /// </summary>
        public BtrStatus SaveAndLockMulti(JmTables commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }
        /// <summary>
        /// Same as SaveAndLockMulti, but an inserted record gets a single no-wait lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(JmTables commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }
        /// <summary>
        /// Updates the currently located record in the database file which matches the <see cref="JmTables"/> parameter
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to use to update the currentlylocated database record.</param>
        public BtrStatus Update(ref JmTables commonObject)
        {
            // Convert the data from the specified common object into the DATABASE structure.
            // USING A "REFERENCE" TO THE MESSAGE/RECORD BUFFER VS. COPY THE TO PREVENT A MEMORY LEAK.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This rewrites the record at the file's current position rather than locating one by
            // key, so a successful Get or lock on this instance must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            // On failure the object keeps the values passed in. It is not cleared the way a failed
            // read clears it.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Convert the updated record back into the common object
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Updates the current record if the last operation succeeded, otherwise inserts the <see cref="JmTables"/> record as a new one.
        /// Sets a lock on a newly inserted record in the file.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> which contains the data to either insert or update into the file.</param>
        /// <param name="keyNumber">Identifies the key number to use as a criteria for the record retrieval.  [DEFAULT: PrimaryKey]</param>
        /// <param name="lockType">The <see cref="BtrOpCode"/> lock value to apply to a newly inserted record.  Defaults to no lock.</param>
        private BtrStatus Save(JmTables commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BtrInvalidOp)
        {
            // Check the specified lock type
            if (lockType != BtrOpCode.BtrInvalidOp && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultipleNoWaitLock)
            {
                // Only the two no-wait locks or BtrInvalidOp (no lock) are accepted. The check
                // runs before the record buffer is touched, so a bad lock type leaves the file
                // state unchanged.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Convert the data from the specified common object into the DATABASE structure.
            // USING A "REFERENCE" TO THE MESSAGE/RECORD BUFFER VS. COPY THE TO PREVENT A MEMORY LEAK.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save chooses update or insert from the status left by the previous call on this
            // instance, not from a lookup of its own. It must follow directly after a Get or
            // Exists on the same record. Any earlier failure leads to an insert, not only a record
            // that was not found.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Only this insert path takes a lock. The update branch never locks, whatever
                // lockType is.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Lock the inserted record so that later updates can be made.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            // The lock call replaces the insert status in _btrStatus, so Save
                            // returns the lock result rather than the insert result. If another
                            // user holds the record, RecordLockedException escapes even though the
                            // insert has already been written.
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleNoWaitLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        /// <summary>
        /// Locks the currently located record in the database file for updating, re-writing, changing, or modifying and puts it in "multi" mode.  Multi mode locks allow other database users to read the locked record
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to return the lock record values in.</param>
        /// <param name="keyNumber">The key number to use to "re-acquire" the record in the database file if necessary.  "Re-acquisition" happens when another database user jumps in and modifies the record metabytes.</param>
         // ReSharper disable once InconsistentNaming
        public bool LockMultiRecord(ref JmTables commonObject, short keyNumber)
        {
            // Put the data into the DATABASE structure
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // execute the requested lock
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Put the data from the DATABASE structure into the common object (always done after calling Get(Position) methods)
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held by another user is reported by exception, not by a false return; other
            // lock failures return false. The object has already been refreshed from the record
            // buffer by this point, even when the lock failed.
            if (RecordWasLocked == true)
            {
                // Specify the exception message and error type
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                // return the result of the locking process
                return _btrStatus == BtrStatus.NoError;
            }
        }
        /// <summary>
        /// Locks the currently located record in the database file for updating, re-writing, changing, or modifying and puts it in "single" mode.  Single mode locks lock the record completely, no other database user can operate on it.
        /// </summary>
        /// <param name="commonObject">The <see cref="JmTables"/> to return the lock record values in.</param>
        /// <param name="keyNumber">The key number to use to "re-acquire" the record in the database file if necessary.  "Re-acquisition" happens when another database user jumps in and modifies the record metabytes.</param>
         // ReSharper disable once InconsistentNaming
        public bool LockSingleRecord(ref JmTables commonObject, short keyNumber)
        {
            // Put the data into the DATABASE structure
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // execute the requested lock
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Put the data from the DATABASE structure into the common object (always done after calling Get(Position) methods)
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As in LockMultiRecord, a lock held by another user throws, while any other failure
            // returns false. The object is refreshed before either outcome.
            if (RecordWasLocked)
            {
                // Specify the exception message and error type
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            // return the result of the locking process
            return _btrStatus == BtrStatus.NoError;
        }
    }
}
