namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    #endregion Using Directives

    /// <summary>
    /// Class for working with the VerLst.dat file
    /// </summary>
    /// <CreatedBy>Generator</CreatedBy>
    /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
    /// <CreatedUsing>1.0</CreatedUsing>
    public class VerLstDALC : _BaseDALC
    {
        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="VerLstDALC"/> class.
        /// </summary>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public VerLstDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerLstDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name and path of the main .DAT file</param>
        /// <param name="userId">User identifier passed when opening the file</param>
        /// <param name="enableTimestamp">Specify if the file should support time stamps</param>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public VerLstDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Construction succeeds only when the file opens with NoError. A missing file gets its
            // own exception type so callers can tell it apart from other open failures.
            switch (this._btrStatus)
            {
                case BtrStatus.NoError:

                    // Good and ready
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The status name is included in the message because it is the only detail
                    // available about why the open failed.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion Construction and Destruction

        #region Public Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The open status is stored in _btrStatus. Save later reads that field to choose
            // between update and insert, so a NoError open counts as a prior success until another
            // call replaces it.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return this._btrStatus;
        }

        /// <summary>
        /// Checks if an exact match for the current commonObject exists in the data store
        /// </summary>
        /// <param name="commonObject">Object must contain a data to test</param>
        /// <param name="keyNumber">Index path for the query</param>
        /// <returns>
        /// True if the entity was found in the data store, false otherwise.
        /// </returns>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public bool Exists(ref VerLst commonObject, short keyNumber = 0)
        {
            // Exists is a plain exact-match read. It positions the file and overwrites or clears
            // commonObject just like Get.
            return this.Get(commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Query for an exact match for the entity using the specified index path
        /// </summary>
        /// <param name="commonObject">Object must contain a data to test</param>
        /// <param name="keyNumber">Index Path to be used in the query</param>
        /// <returns>
        /// True if a matching entity is found, false otherwise
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is relatively expensive.  A logical seek will happen once for each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public bool Get(ref VerLst commonObject, short keyNumber = 0)
        {
            // Every status other than NoError, such as not found or a lock conflict, becomes false
            // here. The exact status stays in _btrStatus.
            return this.GetEqual(commonObject: ref commonObject, keyNumber: keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Query for an exact match for the entity using the specified index path
        /// </summary>
        /// <param name="commonObject">Object must contain a data to test</param>
        /// <param name="keyNumber">Index Path to be used in the query</param>
        /// <returns>
        /// A BtrStatus indicating the result of the operation
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is relatively expensive.  A logical seek will happen once for each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GetEqual(ref VerLst commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.GetEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Query for the first VerLst based on the index
        /// </summary>
        /// <param name="commonObject">VerLst object that will receive the data</param>
        /// <param name="keyNumber">Index path to be used in the query</param>
        /// <returns>
        /// A BtrStatus indicating the result of the operation
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is relatively expensive.  A logical seek will happen once for each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GetFirst(ref VerLst commonObject, short keyNumber = 0)
        {
            // GetFirst and GetLast ignore the key values in commonObject and only use keyNumber to
            // choose the index whose ends are read.
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.GetFirst, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Query for the matching entity in the data store.
        /// </summary>
        /// <param name="commonObject">Entity to be tested in the query</param>
        /// <param name="keyNumber">Index path to be used in the query</param>
        /// <returns>
        /// A BtrStatus indicating the result of the operation
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is expensive.  A logical seek will happen once per each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GetGreater(ref VerLst commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreater, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Query for the matching entity in the data store.
        /// </summary>
        /// <param name="commonObject">Entity to be tested in the query</param>
        /// <param name="keyNumber">Index path to be used in the query</param>
        /// <returns>
        /// A BtrStatus indicating the result of the operation
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is expensive.  A logical seek will happen once per each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GetGreaterOrEqual(ref VerLst commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreaterOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Query for the last VerLst based on the index
        /// </summary>
        /// <param name="commonObject">VerLst object that will receive the data</param>
        /// <param name="keyNumber">Index path to be used in the query</param>
        /// <returns>
        /// A BtrStatus indicating the result of the operation
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is relatively expensive.  A logical seek will happen once for each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GetLast(ref VerLst commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLast, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Query for the matching entity in the data store.
        /// </summary>
        /// <param name="commonObject">Entity to be tested in the query</param>
        /// <param name="keyNumber">Index path to be used in the query</param>
        /// <returns>
        /// A BtrStatus indicating the result of the operation
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is expensive.  A logical seek will happen once per each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GetLess(ref VerLst commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLess, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Query for the matching entity in the data store.
        /// </summary>
        /// <param name="commonObject">Entity to be tested in the query</param>
        /// <param name="keyNumber">Index path to be used in the query</param>
        /// <returns>
        /// A BtrStatus indicating the result of the operation
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is expensive.  A logical seek will happen once per each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GetLessOrEqual(ref VerLst commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLessOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        public List<VerLst> GetList(VerLst commonObject, short keyNumber)
        {
            // Key -1 asks for a full scan. Keys 0 and 1 filter by their key fields. Anything below
            // -1 is refused here. Keys above 1 pass this check but throw inside the loop, and only
            // once a first record has been read. On an empty file, or when no record is at or
            // after the search key, they return an empty list instead.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var returnValue = new List<VerLst>();

            // A flag to indicate that the Get can continue and won't exceed the criteria.
            var keepGoing = true;

            // Explicit table scan.
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search values must be in the record buffer before GetGreaterOrEqual, because
                // the key is taken from there. The file is then positioned on the first entry
                // whose key is at or after commonObject's key.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails the criteria, so only the unbroken run
            // of matches starting at the positioned entry is returned. One more GetNext is still
            // issued after that record, so _btrStatus afterwards reflects that read or end of
            // file.
            while (this._btrStatus == BtrStatus.NoError && keepGoing)
            {
                using (var tempRecord = new VerLst())
                {
                    // tempRecord is only used to compare fields. The entry added to the list is
                    // built separately from the same record buffer.
                    tempRecord.tRecBuffer = this._datFile.Record.ValueRaw;

                    // We're going to continue grabbing rows that meet the specified criteria as long as the key matches.
                    // The false condition of each case will cause the loop to end when the data no longer matches.
                    switch (keyNumber)
                    {
                        case -1:
                            returnValue.Add(this.GetRecordData());

                            break;
                        case 0:
                            // Comparison ignores surrounding spaces and letter case. For example,
                            // " ab12 " matches "AB12".
                            if (tempRecord.KBItemID.Trim().ToUpper() == commonObject.KBItemID.Trim().ToUpper())
                            {
                                returnValue.Add(this.GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }

                            break;
                        case 1:
                            // MajorVer must always match. MinorVer and Revision are compared only
                            // when commonObject has a non-blank value for them. For example,
                            // MajorVer "2" with blank MinorVer returns every "2" record in the
                            // run, while MinorVer "1" ends the scan at the first "2" record whose
                            // MinorVer is not "1".
                            if (tempRecord.MajorVer.Trim().ToUpper() == commonObject.MajorVer.Trim().ToUpper())
                            {
                                // Check for optional fields
                                if (tempRecord.MinorVer.Trim().ToUpper() != commonObject.MinorVer.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.MinorVer.Trim()))
                                {
                                    keepGoing = false;
                                    // This break leaves the switch, not the loop. The loop ends
                                    // because keepGoing is now false.
                                    break;
                                }

                                if (tempRecord.Revision.Trim().ToUpper() != commonObject.Revision.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Revision.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                returnValue.Add(this.GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }

                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Continue along the same index used to position the scan, with key 0 standing in
                // for the full scan.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Query for the next VerLst based on the index
        /// </summary>
        /// <param name="commonObject">The key that we are basing the next on.  Initially, this could be a partial.</param>
        /// <param name="keyNumber">Index path to be used in the query</param>
        /// <returns>
        /// SUCCESS if there are additional records, ENDOFFILE if EOF has been reached, FAILURE upon any errors
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is relatively expensive.  A logical seek will happen once for each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GetNext(ref VerLst commonObject, short keyNumber = 0)
        {
            // GetNext and GetPrevious move from the current position on keyNumber. The file must
            // already be positioned on that same index by an earlier Get.
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.GetNext, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Query for the previous VerLst based on the index
        /// </summary>
        /// <param name="commonObject">The key that we are basing the previous on.  Initially, this could be a partial.</param>
        /// <param name="keyNumber">Index path to be used in the query</param>
        /// <returns>
        /// SUCCESS if there are additional records, ENDOFFILE if EOF has been reached, FAILURE upon any errors
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is relatively expensive.  A logical seek will happen once for each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GetPrevious(ref VerLst commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.GetPrevious, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets the record that was referenced by the book mark
        /// </summary>
        /// <param name="commonObject">The object to receive the data</param>
        /// <returns>
        /// Status of the read operation <see cref="BtrStatus"/>
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is relatively expensive.  A logical seek will happen once for each call
        /// and there is a high probability of a significant amount of I/O.  When in a concurrent access environment
        /// records will be locked for a very short amount of time for each call.</para>
        /// <para>Each time a bookmark is "set" it will overlay the last bookmark.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:17 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus GoToBookMark(ref VerLst commonObject)
        {
            // Without a bookmark this returns InvalidPosition without reading the file and leaves
            // commonObject untouched.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed bookmark read clears the object, so it never holds data from an
                    // earlier record.
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.InvalidPosition;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Step to the first VerLst in the data store based on the physical order of records in the data file.
        /// </summary>
        /// <param name="commonObject">VerLst object that will receive the data</param>
        /// <returns>
        /// SUCCESS if there are records in the file, FAILURE upon any errors
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is very expensive.  The logical seek to get the first record will force new
        /// blocks to be loaded into the cache meaning a significant amount of I/O and cache utilization.  In a concurrent
        /// environment the data access components will not lock the record, the buffer is populted then released to
        /// prevent resource locking issues.  Once the first record is accessed, the other retrieval operations are less
        /// expensive.
        /// </para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:17 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus StepFirst(ref VerLst commonObject)
        {
            // Step operations ignore keys and walk physical order, so keyNumber is fixed at 0 and
            // has no effect.
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.StepFirstUnlocked, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Step to the last VerLst in the data store based on the physical order of records in the data file.
        /// </summary>
        /// <param name="commonObject">VerLst object that will receive the data</param>
        /// <returns>
        /// SUCCESS if there are records in the file, FAILURE upon any errors
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This query is very expensive.  The logical seek to get the last record will force new blocks
        /// to be loaded into the cache meaning a significant amount of I/O and cache utilization.  Once the last record is accessed,
        /// the other retrieval operations are less expensive.
        /// </para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:17 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus StepLast(ref VerLst commonObject)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.StepLastUnlocked, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Step to the next VerLst in the data store based on the physical order of records in the data file.
        /// </summary>
        /// <param name="commonObject">VerLst object that will receive the data</param>
        /// <returns>
        /// SUCCESS if there are records in the file, FAILURE upon any errors
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This is the least expensive step operation in that the next logical step is likely already in
        /// the cache.</para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:17 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus StepNext(ref VerLst commonObject)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.StepNextUnlocked, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Step to the previous VerLst in the data store based on the physical order of records in the data file.
        /// </summary>
        /// <param name="commonObject">VerLst object that will receive the data</param>
        /// <returns>
        /// SUCCESS if there are additional records, ENDOFFILE if EOF has been reached, FAILURE upon any errors
        /// </returns>
        /// <remarks>
        /// <para>System Resource Impact: This is the least expensive step operation in that the previous logical step is likely already in
        /// the cache.
        /// </para>
        /// </remarks>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:17 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus StepPrevious(ref VerLst commonObject)
        {
            return this.ExecuteBtrieveGetOperation(operation: BtrOpCode.StepPreviousUnlocked, commonObject: ref commonObject, keyNumber: 0);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Copies the data out of the Btrieve FIELD  into the internal class. We do this so that the DataRows don't need to be locked when they are being used for a while.
        /// The user can then call SaveAndLockSingle or Multi when they are ready to save the changes.
        /// </summary>
        /// <returns>
        /// The object with all the data copied over.
        /// </returns>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:21 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        private VerLst GetRecordData()
        {
            var latestObject = new VerLst();
            latestObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return latestObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VerLst commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the Get operations read their search key
            // from it. The Step operations ignore its contents and overwrite it with the record
            // found.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirstUnlocked:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLastUnlocked:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNextUnlocked:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPreviousUnlocked:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }

            // On success the caller's object receives the whole record. On any other status it is
            // cleared, which also wipes the key it held. For example, after a failed GetNext the
            // same object cannot be used to resume from the old position.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        #endregion Private Methods

        #region Data Modification Methods

        /// <summary>
        /// Deletes the record from the data store
        /// </summary>
        /// <param name="commonObject">Object must contain a data to delete</param>
        /// <param name="keyNumber">Index path for the query</param>
        /// <returns>
        /// True if the record was successfully deleted from the data store, false if an error occurred.
        /// </returns>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public bool Delete(VerLst commonObject, short keyNumber = 0)
        {
            // DeleteLast runs only right after a successful exact match on the same key, so it
            // follows that read. When no match is found, commonObject has been cleared by the
            // lookup and _btrStatus holds the lookup's status, not a delete status.
            if (this.Exists(ref commonObject, keyNumber: keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.NoError)
                {
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Insert a new row into the data store.
        /// </summary>
        /// <param name="commonObject">Object that will receive the data</param>
        /// <returns>
        /// The status of the insert operation
        /// </returns>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus Insert(ref VerLst commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Execute the insert itself
            this._btrStatus = this._datFile.InsertRecord();

            // The buffer is copied back only on success. A failed insert leaves commonObject as
            // the caller passed it, and the status explains why.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        public bool InsertOrUpdate(VerLst commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists, because Exists overwrites commonObject with the
            // stored record on a match and clears it on a miss. Writing writeObject keeps the
            // caller's new values. The caller's object is still changed by the lookup.
            var writeObject = new VerLst();
            writeObject.tRecBuffer = commonObject.tRecBuffer;

            // The exact-match read also positions the file on the found record, which the Update
            // that follows relies on.
            if (this.Exists(ref commonObject, keyNumber))
            {
                return this.Update(ref writeObject) == BtrStatus.NoError;
            }
            else
            {
                return this.Insert(ref writeObject) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// This method saves the current data and locks it on multiple records.
        /// </summary>
        /// <param name="commonObject">The object containing the new data.</param>
        /// <param name="keyNumber">The key number to lock on.  The idea here is that we want to lock only certain fields while others may have been abandoned.</param>
        /// <returns>The status of the save operation.</returns>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus SaveAndLockMulti(VerLst commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// This method saves the current data and locks it on a single record.
        /// </summary>
        /// <param name="commonObject">The object containing the new data.</param>
        /// <param name="keyNumber">The key number to lock on.  The idea here is that we want to lock only certain fields while others may have been abandoned.</param>
        /// <returns>The status of the save operation.</returns>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus SaveAndLockSingle(VerLst commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Update the record in the file.
        /// </summary>
        /// <param name="commonObject">Object that contains the update.</param>
        /// <returns>
        /// The status of the update operation.
        /// </returns>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public BtrStatus Update(ref VerLst commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Execute the update itself
            this._btrStatus = this._datFile.UpdateRecord(-1);

            // A failed update leaves commonObject holding the caller's values, so the same object
            // can be saved again.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        #endregion Data Modification Methods

        #region Helper methods for Save*

        /// <summary>
        /// A lockType of -1 means save without locking. Any other value besides LockSingleRecord or
        /// LockMultiRecord is rejected before the file is touched.
        /// </summary>
        private BtrStatus Save(VerLst commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // do the update first as it should be faster
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends on the status left in _btrStatus by the
            // previous call on this instance, not on a fresh lookup. For example, a successful
            // GetEqual just before makes this an update, while a NotFound or end-of-file status
            // from the last read makes it an insert.
            if (this._btrStatus == BtrStatus.NoError)
            {
                // Btrieve updates the record at the current position, so the record being saved
                // should be the one the last successful read on this instance landed on.
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                // The lock is taken only on the insert path and only after the insert succeeded.
                // The update path returns without locking, whatever lockType was given.
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRecord:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Locks multiple records.  Useful when using keys that can have duplicates..
        /// </summary>
        /// <param name="commonObject">Object containing the data to be used to lock.</param>
        /// <param name="keyNumber">The key to use to lock on.</param>
        /// <returns>True if succeeded; false otherwise</returns>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public bool LockMultiRecord(ref VerLst commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the buffer
            // as the lock call left it even when the lock failed.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record or file held by someone else is reported by throwing RecordLockedException
            // rather than by a false return. false is returned only for other failed statuses.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return this._btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Locks a single record.  Useful when using unique keys and for locking the table.
        /// </summary>
        /// <param name="commonObject">Object containing the data to be used to lock.</param>
        /// <param name="keyNumber">The key to use to lock on.</param>
        /// <returns>True if succeeded; false otherwise</returns>
        /// <CreatedBy>Generator</CreatedBy>
        /// <CreatedOn>6/9/2017 11:55:18 AM</CreatedOn>
        /// <CreatedUsing>1.0</CreatedUsing>
        public bool LockSingleRecord(ref VerLst commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // As in LockMultiRecord, the buffer comes back to the caller before the lock check,
            // even on failure.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Lock contention throws instead of returning false. Callers that only test the return
            // value will not see it.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return this._btrStatus == BtrStatus.NoError;
        }

        #endregion Helper methods for Save*
    }
}
