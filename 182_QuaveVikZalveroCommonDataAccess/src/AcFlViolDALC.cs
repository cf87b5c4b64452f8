using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// ORM Data Access Layer Class wrapping ZALVERO AcFlViol table.
    /// </summary>
	public class AcFlViolDALC : _BaseDALC
    {
		/// <summary>
        /// Base Constructor
        /// </summary>
        public AcFlViolDALC() : base()
        {
        }

        /// <summary>
        /// Alternate Constructor with defaulted parameters which can be overridden
        /// </summary>
        /// <remarks>
		/// In general, it is a far more stable programming model to create an instance of an _BaseDALC,
        /// perform operations & Dispose resources whenever the DAL function is executed, rather than creating an instance of a _BaseDALC and 
        /// holding it during the life of the application. 
		/// When you leave the file open, opportunities for data corruption increase measurably.  Each open also adds memory overhead to the system.
        /// </remarks>
        /// <param name="datFileName">Database File Name with Full Path</param>
        /// <param name="userId">Key used by the atomic timestamp</param>
        /// <param name="enableTimestamp">Disable atomic timestamp</param>
        /// <param name="accessMode">Data Access Mode</param>
        /// <param name="cacheTimeout">controls when an old file handle will be removed from cache</param>
        /// <param name="systemId">ZALVERO System Instance</param>
		public AcFlViolDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile reports failure only through the status, so the constructor turns it into
            // exceptions. Construction therefore completes only when the open returned BtrNoError.
            switch (_btrStatus)
            {
                case BtrStatus.BtrNoError:
                    break;
                case BtrStatus.BtrFileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens a Database table
        /// </summary>
        /// <param name="datFileName">Database table name with full path</param>
        /// <param name="accessMode">Enumeration indicating either BtrNormal or BtrSpeedUp access</param>
        /// <param name="cacheTimeout">time in seconds for the open file to remain in the cache.  -1 for infinity.</param>
        /// <param name="enableTimestamp">True enables time stamps and indices, false does not.</param>
        /// <param name="userId">Used to generate time stamps (if enabled)</param>
        /// <param name="systemId">Used to generate time stamps (if enabled)</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
			// The status is kept in _btrStatus as well as returned, because the constructor and
			// Save read the field rather than the return value.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 129, 137, 141, -1, 148, 156, 160, -1);

            return _btrStatus;
        }
        #region Get Methods (Exists, Get, GetList, GetNext, GetPrevious, GetFirst, GetLast, etc.)
        /// <summary>
        /// Determines if a record exists for a passed partial Common Object
        /// </summary>
        /// <param name="commonObject">Common Object Instance with contents ready to access the database.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>True on record found, otherwise returns false</returns>
		public bool Exists (ref AcFlViol commonObject, short keyNumber = 0)
        {
            // Exists is a full GetEqual: the object is overwritten with the found record or
            // cleared on a miss, so it is not a read-only check.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Simplified version of GetEqual.  Utilized for boolean checks to avoid the status code evaluation
        /// </summary>
        /// <param name="commonObject">Common Object Instance with contents ready to access the database.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>True on record found, otherwise returns false</returns>
		public bool Get (ref AcFlViol commonObject, short keyNumber = 0)
        {
            // Any status other than BtrNoError, not only record-not-found, yields false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.BtrNoError;
        }

        /// <summary>
        /// Get a record from the AcFlViol table with matching contents in the common object.
        /// </summary>
        /// <param name="commonObject">Common Object Instance with contents ready to access the database.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GetEqual (ref AcFlViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record from the AcFlViol table ordered by the index named as the keyNumber
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GetFirst (ref AcFlViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a record from the AcFlViol table with content greater than that populated in the common object instance.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GetGreater (ref AcFlViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a record from the AcFlViol table with content greater than or equal to the Beginning portion
        /// of the criteria set up by the Common Object.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GetGreaterOrEqual (ref AcFlViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the last record from the AcFlViol table ordered by the index named as the keyNumber
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GetLast (ref AcFlViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a record from the AcFlViol table with content less than that populated in the common object instance.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GetLess (ref AcFlViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a record from the AcFlViol table with content less than or equal to the Beginning portion
        /// of the criteria set up by the Common Object.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GetLessOrEqual (ref AcFlViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a List of AcFlViol records from the database with content equal to the passed common object.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <param name="keyNumber">Specific key to match fields.  -1 Requests all records.</param>
        /// <returns>Positive List on records found, otherwise the list will be empty.</returns>
		public List<AcFlViol> GetList (AcFlViol commonObject, short keyNumber)
        {
            // -1 requests every record; anything lower is rejected before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // An empty list is returned whenever the first read fails, including on an empty file.
            List<AcFlViol> returnRecordList = new List<AcFlViol>();
            bool acquire = true;

            // With -1, commonObject is never read and may be null. Every other key needs it for
            // both the start position and the comparisons.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter's buffer supplies the start value, so the walk begins at the first
                // record whose key is equal to or above it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

			while (_btrStatus == BtrStatus.BtrNoError)
            {
				// This copy is used only for the comparisons; the list receives separate objects
				// built by GetRecordData.
				using (AcFlViol localCommonObject = new AcFlViol())
                {
                    localCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            returnRecordList.Add(GetRecordData());
                            break;
                        case 0:
                            // Case numbers are compared trimmed and upper-cased, so " a1" matches
                            // "A1 ". The first record with a different case number ends the walk.
                            if (localCommonObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                // A blank SequenceNo in the filter means every sequence of the
                                // case. A non-blank one stops the walk at the first record of the
                                // case whose sequence differs, so only the run of matching records
                                // from the start position is returned.
                                if (localCommonObject.SequenceNo.Trim().ToUpper() != commonObject.SequenceNo.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SequenceNo.Trim()))
                                {
                                    acquire = false;
                                    // This break leaves only the switch; the while loop is ended
                                    // by the acquire check after the next read.
                                    break;
                                }
                                returnRecordList.Add(GetRecordData());
                            }
                            else
                            {
                                acquire = false;
                            }
                            break;
                        // Only keys -1 and 0 are supported, but this is reached only once a record
                        // has been read. A key above 0 whose GreaterOrEqual finds nothing returns
                        // an empty list instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The next read uses the same form as the starting read, keyless for -1 and keyed
                // otherwise, so the walk stays in the order it started in.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // A stop requested through acquire takes effect only after one more successful
                // read, so the file position ends one record beyond the last one examined. A
                // failed read, end of file included, ends the loop through the while condition
                // instead.
                if (_btrStatus == BtrStatus.BtrNoError)
                {
                    if (acquire == false)
                    {
                        break;
                    }
                }
            }

            return returnRecordList;
        }

        /// <summary>
        /// Get the record from the AcFlViol table which contains the next key value from the one in the common object instance.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GetNext (ref AcFlViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record from the AcFlViol table which contains the previous key value from the one in the common object instance.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GetPrevious (ref AcFlViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the last record from the file using a Direct GoTo on the file location pointer previously set and saved
        /// for that record. The pointer saved by this table.
        /// </summary>
        /// <remarks>
        /// If pointer is not set, or the record has been deleted, this function WILL FAIL.
        /// </remarks>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus GoToBookMark(ref AcFlViol commonObject)
        {
            // Without a saved bookmark no read is made: BtrInvalidPositionBlock is returned and
            // the object is left as passed.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.BtrNoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the object, as the keyed reads do.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.BtrInvalidPositionBlock;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Get the first record from the file using the STEP access method defined by the core database.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus StepFirst(ref AcFlViol commonObject)
        {
            // Step reads ignore keyNumber, so the 0 passed here has no effect on the order.
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the last record from the file using the STEP based on the index supporting the 
        /// business use of the file.  This function uses the ZALVERO Standard index.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus StepLast(ref AcFlViol commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the next record from the file using the STEP based on the index supporting the 
        /// business use of the file.  This function uses the ZALVERO Standard index.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus StepNext(ref AcFlViol commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the previous record from the file using the STEP based on the index supporting the 
        /// business use of the file.  This function uses the ZALVERO Standard index.
        /// </summary>
        /// <param name="commonObject">Common Object Instance containing the data populated if found.</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus StepPrevious(ref AcFlViol commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Create a common object matching the data found in the database and return it to the calling program.
        /// </summary>
        /// <returns>A Common Object as defined for this LogicalFile Class.</returns>
		private AcFlViol GetRecordData()
        {
			AcFlViol localCommonObject = new AcFlViol();
            localCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return localCommonObject;
        }
        #endregion

        #region Execute Btrieve Operation
        /// <summary>
        /// Performs a Get operation based on the key number passed, and the criteria in the partial Common Object
        /// </summary>
        /// <remarks>
        /// This command can be easily wrapped in custom search functions.  If you implement those, do not publish this one outside the BLL.
        /// </remarks>
        /// <param name="operation">An enumeration which specifies the operation to be executed.</param>
        /// <param name="commonObject">A partial Common Object which contains enough contents to define the request.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>0 for record found, otherwise returns BtrieveErrors enumeration.  The Common Object will then be populated with the results and saved to the primary parameter.</returns>
		private BtrStatus ExecuteBtrieveGetOperation (BtrOpCode operation, ref AcFlViol commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first because the keyed reads take their search values
            // from it. The Step cases ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.BtrGetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.BtrGetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.BtrGetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.BtrGetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.BtrGetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.BtrGetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.BtrGetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.BtrGetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.BtrGetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.BtrStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.BtrStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.BtrStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.BtrStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            if (_btrStatus == BtrStatus.BtrNoError)
            {
                // On success the whole buffer is replaced with the record read, so fields the
                // caller set may change to the stored values. For example, GetGreaterOrEqual with
                // case "A1" can return case "A2".
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the object is cleared, so the search values the caller put in it
                // are lost. Rebuild them before retrying, or before calling GetNext or GetPrevious
                // with the same object.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes the current record from the AcFlViol table provided that the record in the database matches the criteria supported
        /// by the common object.  Fails and returns error codes on mismatch or if no record is found.  Used to make sure the Common object
        /// and the record in the database match to avoid accidental deletes.
        /// </summary>
        /// <param name="commonObject">Common Object which needs to be deleted.  Pattern match to ensure it will be modified if it exists and nothing else.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>True if the delete succeeded.  False if it did not.</returns>
		public bool Delete (AcFlViol commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matched record and also overwrites the caller's
            // object with it, or clears it on a miss. The delete relies on that position, so
            // nothing may run between the two. A miss returns false without deleting.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.BtrNoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion
        #region InsertOrUpdate
        /// <summary>
        /// Attempts to insert a new record into the file.  If it fails, it exits, leaving the 
        /// common object unchanged.  If it succeeds, the common object is repopulated with the information in the database.
        /// </summary>
        /// <param name="commonObject">Common Object Instance, pre-populated and ready to add to the database.</param>
        /// <returns>BtrStatus - 0 for no error, otherwise returns BtrieveErrors enumeration</returns>
        public BtrStatus Insert(ref AcFlViol commonObject)
        {
            // The record is written from the object's buffer. On failure the object keeps its
            // contents; on success it receives the buffer as it stands after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.BtrNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// A NoSql save which attempts to create new data in the file if the criteria is not met.
        /// Does a Find operation first in the database and replaces the existing
        /// record if it matches a previous record by the keyNumber or first key.
        /// </summary>
        /// <param name="commonObject">Common Object Instance, pre-populated and ready to add to the database.</param>
        /// <param name="keyNumber">Specific key to match fields</param>
        /// <returns>True if save succeeded, false if it did not.</returns>
		public bool InsertOrUpdate (AcFlViol commonObject, short keyNumber = 0)
        {
            AcFlViol tempACFlViol = new AcFlViol();
            // The caller's values are copied before Exists runs, because Exists overwrites
            // commonObject with the stored record on a hit and clears it on a miss. Without the
            // copy, Update and Insert would write the stored or empty record instead of the new
            // data.
            tempACFlViol.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record the Exists lookup just positioned on, so no other file
                // call may be placed between them. The caller's object ends holding the record as
                // it was found, or cleared, and not as saved; only the copy receives the saved
                // values.
                return Update(ref tempACFlViol) == BtrStatus.BtrNoError;
            }
            else
            {
                return Insert(ref tempACFlViol) == BtrStatus.BtrNoError;
            }
        }

        #endregion

        #region Save & Lock
		/// <summary>
		/// Convenience method to insert a record and put a lock on it. 
		/// No need to call LockSingleRecord after this operation.
		/// </summary>
		/// <param name="commonObject">Common Object Instance, pre-populated and ready to add or update the database.</param>
		/// <param name="keyNumber">Index to be used for the lock</param>
		/// <returns>0 for no error, otherwise returns BtrieveErrors enumeration</returns>
	    public BtrStatus SaveAndLockMulti(AcFlViol commonObject, short keyNumber = 0)
		{
			// This updates rather than inserts when the last operation on this instance succeeded,
			// and the multi-record lock is taken only on the insert path.
			return Save(commonObject, keyNumber, BtrOpCode.BtrGetLockMulti);
		}

		/// <summary>
		/// Convenience method to insert a record and put a lock on it.
		/// No need to call LockSingleRecord after this operation.
		/// </summary>
		/// <param name="commonObject">Common Object Instance, pre-populated and ready to add or update the database.</param>
		/// <param name="keyNumber">Index to be used for the lock</param>
		/// <returns>0 for no error, otherwise returns BtrieveErrors enumeration</returns>
		public BtrStatus SaveAndLockSingle(AcFlViol commonObject, short keyNumber = 0)
		{
			// This updates rather than inserts when the last operation on this instance succeeded,
			// and the single-record lock is taken only on the insert path.
			return Save(commonObject, keyNumber, BtrOpCode.BtrGetLock);
		}

        /// <summary>
        /// Attempts to update a record in the file with the contents matching the key.
		/// If it fails, it exits, leaving the contents of the common object unchanged.  
		/// If it succeeds, the common object is repopulated with the information in the database.
        /// </summary>
        /// <param name="commonObject">Common Object Instance, pre-populated and ready to add to the database.</param>
        /// <returns>0 for no error, otherwise returns BtrieveErrors enumeration</returns>
        public BtrStatus Update(ref AcFlViol commonObject)
        {
            // Update writes to the record the file is currently positioned on, so a read of that
            // record must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.BtrNoError) 
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to update or add a record in the file with the contents passed.  If it fails, it exits, returning the error code.
        /// </summary>
		/// <param name="commonObject">Common Object Instance, pre-populated and ready to add or update the database.</param>
        /// <param name="keyNumber">Index to be used for the lock</param>
        /// <param name="lockType">optional, seldom used value to lock the record after a save.  Default is BtrOpcode minus one which means no lock execution.</param>
        /// <returns>0 for no error, otherwise returns BtrieveErrors enumeration</returns>
		private BtrStatus Save(AcFlViol commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only three lock values are accepted: BtrOpCode.None for no lock, BtrGetLock and
            // BtrGetLockMulti. Any other opcode is rejected before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.BtrGetLock && lockType != BtrOpCode.BtrGetLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts is chosen from the status left by whatever operation
            // last ran on this instance. After a successful read the positioned record is
            // replaced; after any failed call, a missed lookup included, a new record is inserted.
            if (_btrStatus == BtrStatus.BtrNoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.BtrNoError)
                {
                    // A lock is taken only after an insert; the update path returns without
                    // locking even when a lock type was requested. When a lock is taken, the
                    // returned status is the lock result, because both lock methods overwrite
                    // _btrStatus.
                    switch (lockType)
                    {
                        case BtrOpCode.BtrGetLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.BtrGetLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Locking Methods
		/// <summary>
		/// Locks the first record found during a GetEqual pass using the standard ZALVERO index.  
		/// If no values are populated in the common object, the system locks the first record in the database.
		/// </summary>
		/// <remarks>
		/// Call this method before modifying data.  It graps a multi-record lock on the server.  
		/// With multi-locks, the record remains locked until the client specifies a new
		/// position so you do not need to refetch the record after a lock.
		/// Locks are ignored by the BLL since all logic should be in the DAL.
		/// </remarks>
		/// <param name="commonObject">Fully populated commonObject used to repopulate the passed object with the record from the database.</param>
		/// <param name="keyNumber">Index to be used for the match</param>
		/// <returns>Query Result - True if a record is locked, or false if it is not.</returns>
		public bool LockMultiRecord(ref AcFlViol commonObject, short keyNumber)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status, unlike the Get methods, which
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported by RecordLockedException, not by a false return, so
            // callers that test the bool must also catch the exception.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.BtrNoError);
		}

		/// <summary>
		/// Locks the first record found during a GetEqual pass using the standard ZALVERO index.  
		/// If no values are populated in the common object, the system locks the first record in the database.
		/// </summary>
		/// <remarks>
		/// Call this method before modifying data.  It gets a single record lock on the server.  
		/// This lock must be reasserted after every Btrieve operation.  
		/// Locks are ignored by the BLL since all logic should be in the DAL.
		/// </remarks>
		/// <param name="commonObject">Fully populated commonObject used to repopulate the passed object with the record from the database.</param>
		/// <param name="keyNumber">Index to be used for the match</param>
		/// <returns>Query Result - True if a record is locked, or false if it is not.</returns>
		public bool LockSingleRecord(ref AcFlViol commonObject, short keyNumber)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a record already locked raises RecordLockedException rather
            // than returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.BtrNoError);
		}

        #endregion
	}
}
