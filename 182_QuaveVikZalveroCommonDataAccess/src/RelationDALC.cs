using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Contains data access operations and functionality
    /// specific to the Relation file.
    /// </summary>
    public class RelationDALC : _BaseDALC
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        public RelationDALC()
        {
        }

        /// <summary>
        /// Opens the specified file and prepares it for access with ZALVERO.
        /// </summary>
        /// <param name="datFileName">The full path and file name of the file to open.</param>
        /// <param name="accessMode">Specifies the access mode to be used when opening the file.</param>
        /// <param name="cacheTimeout">Specifies a cache timeout length in milliseconds that the open file will be monitored.  If -1 then for the lifetime of the client.</param>
        /// <param name="enableTimestamp">Specifies whether timestamp will be updated for any records that are updated.</param>
        /// <param name="userId">User account ID information used when opening the file for auditing purposes.</param>
        /// <param name="systemId">Client computer ID information used when opening the file for auditing purposes.</param>
        /// <exception cref="System.IO.IOException" />
        /// <exception cref="System.IO.FileNotFoundException" />
        public RelationDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The open status is kept in _btrStatus, so the checks below and LastStatus both see
            // it.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (this._btrStatus != BtrStatus.NoError)
            {
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures. Any other failure status is included in the IOException
                // message.
                if (this._btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus + "'");
                }
            }
        }

        /// <summary>
        /// Attempts to open the specified file and updates cache handle and cache expiration if necessary.
        /// </summary>
        /// <param name="datFileName">The full path and file name of the file to open.</param>
        /// <param name="accessMode">Specifies the access mode to be used when opening the file.</param>
        /// <param name="cacheTimeout">Specifies a cache timeout length in milliseconds that the open file will be monitored.  If -1 then for the lifetime of the client.</param>
        /// <param name="enableTimestamp">Specifies whether timestamp will be updated for any records that are updated.</param>
        /// <param name="userId">User account ID information used when opening the file for auditing purposes.</param>
        /// <param name="systemId">Client computer ID information used when opening the file for auditing purposes.</param>
        /// <returns></returns>
        /// <remarks>
        /// If the attempt to open the file fails then the LastStatus property returns the BtrStatus error code.
        /// </remarks>
        /// <seealso cref="LastStatus" />
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is stored as well as returned, so a later LastStatus check reflects this
            // open attempt.
            this._btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 29, 37, 41, -1, 48, 56, 60, -1);
            return this._btrStatus;
        }

        /// <summary>
        /// This is not a read-only check. On a hit the file is positioned on the record and
        /// commonObject is replaced by the stored record; on a miss commonObject is cleared.
        /// </summary>
        public bool Exists(ref Relation commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Relation commonObject, short keyNumber = 0)
        {
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref Relation commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Relation commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Relation commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Relation commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Relation commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Relation commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Relation commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a List of all Relation that match the specified criteria.  Use -1 as the keyNumber and pass a null Relation for "GetAll", otherwise those parameters are required.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"> </param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <returns></returns>
        public List<Relation> GetList(Relation commonObject, short keyNumber)
        {
            // -1 lists every record in the file; 0 and 1 filter on a key. Values below -1 are
            // rejected here, before any file access.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Relation> retRelationList = new List<Relation>();
            bool addRelation = true;

            if (keyNumber == -1)
            {
                _btrStatus = this._datFile.GetFirst();
            }
            else // Filter by possibly partial beginning key.
            {
                // A filter object is only needed for the keyed scan. For -1 it is never read and
                // may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter's buffer serves as the starting key. GetGreaterOrEqual positions on
                // the first record at or after it, so a partly filled key starts the scan at the
                // first matching prefix.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            // addRelation turns false at the first record that fails the filter. The scan then
            // ends instead of skipping that record.
            while (_btrStatus == BtrStatus.NoError && addRelation)
            {
                using (var retRelation = new Relation())
                {
                    // This copy is only used to test the filter. The listed item is built
                    // separately from the file's current buffer.
                    retRelation.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // All Relations
                            retRelationList.Add(GetRecordData());
                            break;
                        case 0: // Incidentnum+SuspectSeq+VictimSeq
                            // Fields are trimmed and upper-cased, so padding and case differences
                            // still match. For example, "ab12  " matches "AB12".
                            if (retRelation.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                // An empty SuspectSeq or VictimSeq in the filter matches any
                                // value. Only IncidentNum is always compared.
                                if (retRelation.SuspectSeq.Trim().ToUpper() != commonObject.SuspectSeq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SuspectSeq.Trim()))
                                {
                                    addRelation = false;
                                }
                                else if (retRelation.VictimSeq.Trim().ToUpper() != commonObject.VictimSeq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.VictimSeq.Trim()))
                                {
                                    addRelation = false;
                                }
                                else
                                {
                                    retRelationList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                addRelation = false;
                            }
                            break;
                        // Same filter as key 0, but VictimSeq is checked before SuspectSeq to
                        // follow this key's field order.
                        case 1: // Incidentnum+VicSeq+SusSeq
                            if (retRelation.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                if (retRelation.VictimSeq.Trim().ToUpper() != commonObject.VictimSeq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.VictimSeq.Trim()))
                                {
                                    addRelation = false;
                                }
                                else if (retRelation.SuspectSeq.Trim().ToUpper() != commonObject.SuspectSeq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SuspectSeq.Trim()))
                                {
                                    addRelation = false;
                                }
                                else
                                {
                                    retRelationList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                addRelation = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // The keyed scan must advance along the same key it was positioned on. The unkeyed
                // scan uses the same call style as GetFirst() above.
                if (keyNumber == -1)
                {
                    _btrStatus = this._datFile.GetNext();
                }
                else
                {
                    _btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return retRelationList;
        }

        public BtrStatus GetNext(ref Relation commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Relation commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record referenced by the currently stored bookmark without changing the currently locked record.  Used for stepping through all records in the database.
        /// </summary>
        /// <param name="commonObject">The common object in which to return the data.  If no record was returned the object will have been cleared.</param>
        /// <returns></returns>
        /// <remarks>
        /// Gets a record directly based on the internal bookmark.
        /// </remarks>
        public BtrStatus GoToBookMark(ref Relation commonObject)
        {
            // Without a bookmark, InvalidPosition is returned and commonObject is left as it was,
            // not cleared.
            if (this._datFile.BookmarkIsSet)
            {
                _btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, so the caller never keeps data from
                    // an earlier record.
                    commonObject.tClearRec();
                }
                return this._btrStatus;
            }

            this._btrStatus = BtrStatus.InvalidPosition;
            return this._btrStatus;
        }

        /// <summary>
        /// Retrieves the first physical record in the database.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref Relation commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the last physical record in the database.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepLast(ref Relation commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next physical record in the database.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepNext(ref Relation commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the previous physical record in the database.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref Relation commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private Relation GetRecordData()
        {
            Relation retRelation = new Relation();
            retRelation.tRecBuffer = this._datFile.Record.ValueRaw;
            return retRelation;
        }

        /// <summary>
        /// Executes a Btrieve "Get" operation as specified in the method call and updates the buffer of the specified object.
        /// This is a private method that is designed to allow the
        /// Public <see cref="GetFirst"/>, etc methods to share
        /// the internal Get functionality.
        /// </summary>
        /// <param name="operation">The type of operation to be performed by the "Get" call to Btrieve.</param>
        /// <param name="commonObject">The <see cref="Relation"/> object used as a reference for the record to find and the return value of the record if found.</param>
        /// <param name="keyNumber">The number of the key path to use in the operation.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Relation commonObject, short keyNumber = 0)
        {
            // Setup the DAT file's record buffer before any Get operations.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    _btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    _btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = this._datFile.StepPrevious();
                    break;
            }

            // On failure the object is cleared rather than left holding the search key. An empty
            // object therefore means nothing was found.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Returns false both when no record matches and when the delete itself fails. _btrStatus
        /// holds the status that tells the two apart.
        /// </summary>
        public bool Delete(Relation commonObject, short keyNumber = 0)
        {
            // Exists positions on the record and fills the buffer.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast removes the record that Exists has just positioned on, so no other
                // file call may come between the two.
                this._btrStatus = DeleteLast();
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
        /// Inserts a new Relation into the database.  If the record is successfully inserted, the object's buffer is refreshed from the newly saved record.
        /// </summary>
        /// <param name="commonObject">The Relation to be inserted into the database.</param>
        /// <returns>The status of the insert operation.</returns>
        public BtrStatus Insert(ref Relation commonObject)
        {
            // The buffer is copied back only on success, so the object matches the record as the
            // file stored it. On failure it keeps the caller's values.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


		/// <summary>
        /// Saves the specified Relation by either inserting the record if it doesn't exists or updating the record if it does.
		/// </summary>
		/// <param name="commonObject">The common object to save.</param>
		public bool InsertOrUpdate(Relation commonObject, short keyNumber = 0)
		{
            // The caller's data is copied out first. Exists overwrites commonObject with the
            // stored record on a hit and clears it on a miss, so refObject is the only copy of the
            // values to write.
            Relation refObject = new Relation();
            refObject.tRecBuffer = commonObject.tRecBuffer;

			// A hit leaves the file positioned on the stored record, which Update then overwrites
			// with refObject's buffer.
			if (Exists(ref commonObject, keyNumber))
			{
                return (Update(ref refObject) == BtrStatus.NoError);
			}

            return (Insert(ref refObject) == BtrStatus.NoError);
		}

        /// <summary>
		/// Saves the specified  object by either inserting the record if it doesn't exists or updating the record if it does and places a multiple record lock on the saved record if it is inserted.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <returns>
        /// BtrStatus.NoError - The record was successfully saved.
        /// BtrStatus.Conflict - A conflict occurred when trying to save or lock the record, it is possible the record wasn't saved but was locked.
        /// </returns>
        public BtrStatus SaveAndLockMulti(Relation commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.NormalWaitMulti);
        }

        /// <summary>
        /// Saves the specified Relation by either inserting the record if it doesn't exists or updating the record if it does.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Any one of the records updated are being updated by someone else.</exception>
        /// <remarks>
        /// This function is the equivalent of calling Save with LockType=[BtrOpCode].NormalWaitSingle which will lock the record once inserted.  Which is preferred when more updating is to follow the save operation.
        /// </remarks>
        public BtrStatus SaveAndLockSingle(Relation commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.NormalWaitSingle);
        }

        /// <summary>
        /// Updates the specified Relation without modifying the lock or instantiated object state in the database.  The record for the specified object must already exist.
        /// </summary>
        /// <param name="commonObject">The Relation to be updated.</param>
        /// <returns></returns>
        public BtrStatus Update(ref Relation commonObject)
        {
            // The update applies to the record the file is currently positioned on, so a Get or
            // lock of that record must come first.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Update or insert is chosen from the status left by the previous call on this instance,
        /// not by a lookup here. A Get of the same record must come right before, so that NoError
        /// means the file is positioned on the record to update. The lock is only taken after an
        /// insert, and its status becomes the returned status.
        /// </summary>
        private BtrStatus Save(Relation commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means "save without locking". Any lock type other than the two
            // NormalWait codes is rejected before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.NormalWaitSingle && lockType != BtrOpCode.NormalWaitMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = this._datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.NormalWaitSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.NormalWaitMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the last queried or dirty record in this database.  Throws the RecordLockedException if the record was already locked.
        /// </summary>
        /// <param name="commonObject">The Relation object to be locked</param>
        /// <param name="keyNumber">Number of the key to which to reference the record when locking.</param>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException" />
        /// <returns></returns>
        public bool LockMultiRecord(ref Relation commonObject, short keyNumber)
        {
            // The buffer is refreshed after the lock call whatever its status, so the object holds
            // the stored record rather than the caller's copy.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw; // Retrieve what the actual record was.

            // An already-locked record raises RecordLockedException instead of returning false.
            // False covers every other failure status.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks the last queried or dirty record in this database.  Throws the RecordLockedException if the record was already locked.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException" />
        /// <returns></returns>
        public bool LockSingleRecord(ref Relation commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // The buffer is refreshed after the lock call whatever its status, so the object holds
            // the stored record rather than the caller's copy.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw; // Retrieve what the actual record was.

            // An already-locked record raises RecordLockedException instead of returning false.
            // False covers every other failure status.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
