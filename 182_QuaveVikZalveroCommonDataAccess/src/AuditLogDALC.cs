using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AuditLogDALC : _BaseDALC
    {
        #region Constructor

        /// <summary>
        /// constructor matches the DAL interface and provides default behavior
        /// </summary>
        public AuditLogDALC() { }

        /// <summary>
        /// constructor adapter: DAL functionality established through the BaseBtrieveClass
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="systemId"></param>
        public AuditLogDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The constructor never returns an object whose file failed to open. A missing file is
            // reported separately from every other non-Ok status.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion


        #region Btrieve


        /// <summary>
        /// OpenFile
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="userId"></param>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored as well as returned, because later calls such as Save read
            // _btrStatus.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Convenience method to determine if a record representing the commonObject
        ///   exists in the datFile.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref AuditLog commonObject, short keyNumber = 0)
        {
            // Same call as Get, so a successful check also loads the stored record into
            // commonObject, and a failed one clears it.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Convenience method to retreive a record from the datFile based on the specified commonObject.
        ///   Returns true if a record was found, false if no record was found.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(ref AuditLog commonObject, short keyNumber = 0)
        {
            // Any non-Ok status gives false, whether the key was not found or the read itself
            // failed. Use GetEqual to tell these apart.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

		/// <summary>
		/// Returns BtrStatus.Ok if record is retrieved.
		/// Returns the btrieve status of the read otherwise.
		/// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref AuditLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetFirst operation.  Returns BtrStatus.Ok if record is retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref AuditLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetGreater operation.  Returns BtrStatus.Ok if record is retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref AuditLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetGreaterOrEqual operation.  Returns BtrStatus.Ok if record is retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref AuditLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetLast operation.  Returns BtrStatus.Ok if record is retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLast(ref AuditLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetLess operation.  Returns BtrStatus.Ok if record is retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLess(ref AuditLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetLessOrEqual operation.  Returns BtrStatus.Ok if record is retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref AuditLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a list of all matching records in the DAT file.  Sorted by key.  If keyNumber is -1, then all records are returned.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<AuditLog> GetList(AuditLog commonObject, short keyNumber)
        {
            // -1 means the whole file. Lower values are rejected before any read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<AuditLog> rtnList = new List<AuditLog>();
            bool recMatch = true;
            // With -1 the file is walked from its first record with no key and no field checks.
            // commonObject is never read on this path and may be null.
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
                // The search object's buffer supplies the key value where the GetGreaterOrEqual
                // starts. The same object is then compared field by field against each record
                // read.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Records come back in key order from the starting point. The first mismatch therefore
            // ends the whole scan rather than skipping one record. This holds for the optional
            // filters below too.
            while (_btrStatus == BtrStatus.Ok && recMatch)
            {
                using (AuditLog rec = new AuditLog())
                {
                    rec.tRecBuffer = _datFile.Record.ValueRaw;
                    // A keyNumber above 3 throws only once a first record has been read. On an
                    // empty file or a key with nothing at or after the start, the method returns
                    // an empty list instead.
                    switch (keyNumber)
                    {
                        case -1:    //ALL records in DAT file. DO NOT CHECK ANY FIELDS
                            rtnList.Add(GetRecordData());
                            break;
                        case 0://AuditLogID
                            // All comparisons trim and upper-case both sides, so "abc " matches
                            // "ABC". An AuditLogID of null on either side throws rather than
                            // failing the match.
                            if (rec.AuditLogID.Trim().ToUpper() != commonObject.AuditLogID.Trim().ToUpper())
                            {
                                recMatch = false;
                                break;
                            }
                            rtnList.Add(GetRecordData());
                            break;
                        case 1://UserAction
                            // On key 1 the UserID must always match. ComputerName, UserAction and
                            // ActionDate act as filters only when the search object holds a
                            // non-blank value; blank means any value is accepted.
                            if (rec.UserID.Trim().ToUpper() != commonObject.UserID.Trim().ToUpper())
                            {
                                recMatch = false;
                                break;
                            }
                            if (rec.ComputerName.Trim().ToUpper() != commonObject.ComputerName.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.ComputerName.Trim()) == false)
                            {
                                recMatch = false;
                                break;
                            }
                            if (rec.UserAction.Trim().ToUpper() != commonObject.UserAction.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.UserAction.Trim()) == false)
                            {
                                recMatch = false;
                                break;
                            }
                            if (rec.ActionDate.Trim().ToUpper() != commonObject.ActionDate.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.ActionDate.Trim()) == false)
                            {
                                recMatch = false;
                                break;
                            }
                            rtnList.Add(GetRecordData());
                            break;
                        case 2://LogDetails
                            // On key 2 the TableName must always match. A blank PrimaryKey accepts
                            // every record for that table.
                            if (rec.TableName.Trim().ToUpper() != commonObject.TableName.Trim().ToUpper())
                            {
                                recMatch = false;
                                break;
                            }
                            if (rec.PrimaryKey.Trim().ToUpper() != commonObject.PrimaryKey.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.PrimaryKey.Trim()) == false)
                            {
                                recMatch = false;
                                break;
                            }
                            rtnList.Add(GetRecordData());
                            break;
						case 3://TableName
							// On key 3 the TableName must always match. Each of date, time,
							// seconds and milliseconds filters only when non-blank. For example, a
							// TableName with only ActionDate set lists that table's entries for
							// that one date.
							if (rec.TableName.Trim().ToUpper() != commonObject.TableName.Trim().ToUpper())
							{
								recMatch = false;
								break;
							}
							if (rec.ActionDate.Trim().ToUpper() != commonObject.ActionDate.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.ActionDate.Trim()) == false)
							{
								recMatch = false;
								break;
							}
							if (rec.ActionTime.Trim().ToUpper() != commonObject.ActionTime.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.ActionTime.Trim()) == false)
							{
								recMatch = false;
								break;
							}
							if (rec.ActionSeconds.Trim().ToUpper() != commonObject.ActionSeconds.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.ActionSeconds.Trim()) == false)
							{
								recMatch = false;
								break;
							}
							if (rec.ActionMilliseconds.Trim().ToUpper() != commonObject.ActionMilliseconds.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.ActionMilliseconds.Trim()) == false)
							{
								recMatch = false;
								break;
							}
							rtnList.Add(GetRecordData());
							break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Key -1 continues with the keyless GetNext so the walk follows the same order
                // GetFirst started in. Other keys continue along their own key.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return rtnList;
        }

        /// <summary>
        /// Executes a GetNext operation.  Returns BtrStatus.Ok if record is retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetNext(ref AuditLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetPrevious operation.  Returns BtrStatus.Ok if record is retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref AuditLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetDirect operation.  Returns BtrStatus.Ok if record is retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref AuditLog commonObject)
        {
            // Without a bookmark, InvalidPosition is returned and commonObject is left untouched.
            // The clear below happens only when the direct read itself fails.
            if (_datFile.BookmarkIsSet)
            {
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
            else
            {
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

		/// <summary>
		/// Executes a StepFirst operation.  Returns BtrStatus.Ok if record is retrieved.
		/// </summary>
		/// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref AuditLog commonObject)
        {
            // Step operations walk physical record order with no key, so 0 is passed only to fill
            // the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

		/// <summary>
		/// Executes a StepLast operation.  Returns BtrStatus.Ok if record is retrieved.
		/// </summary>
		/// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepLast(ref AuditLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

		/// <summary>
		/// Executes a StepNext operation.  Returns BtrStatus.Ok if record is retrieved.
		/// </summary>
		/// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepNext(ref AuditLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

		/// <summary>
		/// Executes a StepPrevious operation.  Returns BtrStatus.Ok if record is retrieved.
		/// </summary>
		/// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref AuditLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Helper function to copy the buffer of the _datFile into the commonObject
        /// </summary>
        /// <returns></returns>
        private AuditLog GetRecordData()
        {
            AuditLog rtnVal = new AuditLog();
            rtnVal.tRecBuffer = _datFile.Record.ValueRaw;
            return rtnVal;
        }

		/// <summary>
		/// Performs a get operation appropriate for the specified BtrOpCode.
		/// Returns BtrStatus.Ok if record was successfully retrieved.  Returns
		/// the associated btrieve error code from the last transaction if the read was not successful.
		/// Expects BtrOpCode.GetEqual, BtrOpCode.GetFirst, BtrOpCode. BtrOpCode.GetGreater,
		///   BtrOpCode.BtrOpCode.GetGreaterOrEqual, BtrOpCode.BtrOpCode.GetLast,BtrOpCode. BtrOpCode.GetLess,
		///   BtrOpCode.BtrOpCode.GetLessOrEqual, BtrOpCode.BtrOpCode.GetNext, BtrOpCode.BtrOpCode.GetPrevious,
		///   BtrOpCode.BtrOpCode.StepFirst, BtrOpCode.BtrOpCode.StepLast, BtrOpCode.BtrOpCode.StepNext, or BtrOpCode.BtrOpCode.StepPrevious
        ///   and no other.
		/// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AuditLog commonObject, short keyNumber = 0)
        {
            // The get operations read their key value from the record buffer, so the caller's
            // object is loaded first. Step operations ignore the key and the buffer contents.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Only the op codes listed here issue a call. Any other value leaves _btrStatus as the
            // previous call set it, and the buffer is then copied or cleared on that basis.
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

            // On failure the object is cleared rather than left with the search key. A caller that
            // wants to retry or continue must reload its key values.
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

		#endregion

        #region INSERT, UPDATE, DELETE; and helper methods

        /// <summary>
        /// Lock type used by Save when the record is saved without locking it.
        /// </summary>
        private const BtrOpCode NoLock = BtrOpCode.None;


        /// <summary>
        /// Convenience method to delete a record from the database.
        /// Returns true if the commonObject is deleted.  Returns false otherwise.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Delete(AuditLog commonObject, short keyNumber = 0)
        {
            // Exists both positions the file and loads or clears commonObject. DeleteLast then
            // removes the record that read just landed on, so nothing may run between the two
            // calls.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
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
        /// Inserts a record into the database based on the specified commonObject.
        /// Returns BtrStatus.Ok if successful.  Returns the most recent Btrieve status code otherwise.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Insert(ref AuditLog commonObject)
        {
            // After a successful insert the buffer is copied back so the object reflects what the
            // file stored. On failure the object keeps the caller's values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        /// <summary>
        /// do an insert or an update on the record
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(AuditLog commonObject, short keyNumber = 0)
        {
            AuditLog db = new AuditLog();
            // The caller's values are copied into db first because Exists overwrites
            // commonObject's buffer with the stored record, or clears it when nothing is found.
            // Only db carries the data to write.
            db.tRecBuffer = commonObject.tRecBuffer;
            // Update relies on the position set by the GetEqual inside Exists. The caller's
            // commonObject comes back holding the stored record or a cleared buffer, not the
            // written values.
            if (this.Exists(ref commonObject, keyNumber))
            {
                //do update
                return Update(ref db) == BtrStatus.Ok;
            }
            else
            {
                //do insert
                return Insert(ref db) == BtrStatus.Ok;
            }
        }


        /// <summary>
        /// Saves the record to the database.
        /// Takes care of inserting the record if it doesn't exist or
        ///   updating the record if it does exist.
        /// This method locks the record for multiple client access prior to updating it, so
        ///   that the record can be unlocked before the data form is closed.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        public BtrStatus SaveAndLockMulti(AuditLog commonObject, short keyNumber = 0)
        {
            // The lock is taken only when Save inserts a new record; an existing record is updated
            // without being locked.
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Saves the record to the database.
        /// Takes care of inserting the record if it doesn't exist or
        ///   updating the record if it does exist.
        /// This method locks the record for single client access prior to updating it, so
        ///   that the record can be unlocked after updates are made and before the data form is
        ///   closed.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        public BtrStatus SaveAndLockSingle(AuditLog commonObject, short keyNumber = 0)
        {
            // The lock is taken only when Save inserts a new record; an existing record is updated
            // without being locked.
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }


        /// <summary>
        /// Updates a record in the database based on the specified commonObject.
        /// Returns BtrStatus.Ok if successful.  Returns the most recent Btrieve status code otherwise.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Update(ref AuditLog commonObject)
        {
            // Writes to the record the file is currently positioned on, so a read of that record
            // has to come first. On failure the object keeps the caller's values.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.UpdateRecord();
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

		/// <summary>
		/// Helper method to perform the Save operation
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <param name="lockType"></param>
        /// <returns></returns>
		private BtrStatus Save(AuditLog commonObject, short keyNumber = 0, BtrOpCode lockType = NoLock)
        {
            // Only the no-lock marker and the two lock op codes are accepted. The marker is never
            // passed to the file.
            if (lockType != NoLock && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left in _btrStatus by whatever call last
            // ran on this instance. Ok means update, anything else means insert. The buffer loaded
            // just above is what gets written either way.
            if (_btrStatus == BtrStatus.Ok)
            {
                // record existed so update
                _btrStatus = _datFile.UpdateRecord();
            }
			else
			{
				// record did not exist so insert
                _btrStatus = _datFile.InsertRecord();
                // Locking happens only after a successful insert, never on the update path. The
                // lock's bool result is ignored, but a RecordLockedException from it still
                // propagates even though the insert has already succeeded.
                if (_btrStatus == BtrStatus.Ok)
                {
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMulti:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							//nothing special to do here
							break;
					}
				}
			}
            return _btrStatus;
        }

		#endregion

        #region Locks

        /// <summary>
        /// Locks the record in a multiple client environment.  Use the IsInUse property to determine 
        ///   if this record is currently locked.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockMultiRecord(ref AuditLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on a failed lock the object holds
            // whatever the file left in the buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another client surfaces as RecordLockedException, not as a false
            // return. False covers every other non-Ok status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
		/// Locks the record in a single client environment.  Use the IsInUse property to determine 
        ///   if this record is currently locked.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockSingleRecord(ref AuditLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, as in the multi-client lock.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another client surfaces as RecordLockedException, not as a false
            // return.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        #endregion
    }
}
