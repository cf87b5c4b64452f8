using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// data access class for the ncicodes.dat file
    /// </summary>
    public class NCICodesDALC : _BaseDALC
    {
        #region Constructor

        public NCICodesDALC()
        {

        }

        public NCICodesDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor throws instead of returning a status: FileNotFoundException for a
            // missing file, and IOException carrying the status for any other failure.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" +  datFileName + "'.  LastStatus = '" + _btrStatus.ToString()  + "'");
            } // switch
        }

        #endregion

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {

            // The fixed numeric arguments are passed unchanged to the base OpenFile. The status is
            // kept in _btrStatus as well as returned, so after a successful open, a first Save
            // takes its update branch.
            _btrStatus = OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                118, 126, 130, 
                -1, 97, 105,
                109, -1);
            
            return _btrStatus;
        }

        #region Exists
        /// <summary>
        /// Finds a record for the specified common object and key number.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">(Optional) The key number.</param>
        /// <returns>
        /// True if the record is found, false if not found.
        /// </returns>
        public bool Exists(ref NCICodes commonObject, short keyNumber = 0)
        {
            // This is a read: it repositions the file and replaces commonObject's contents with
            // the found record, or clears them when nothing matches.
            return Get(ref commonObject ,  keyNumber);
        }
        #endregion Exists

        #region Get
        /// <summary>
        /// Gets a record based on the specified key number.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">(Optional) The key number.</param>
        /// <returns>
        /// Boolean value indicating success or failure
        /// </returns>
        /// <remarks>
        /// This method performs a Get Equal on the record using the specified common object and 
        /// key number only returns a boolean value.
        /// </remarks>
        public bool Get(ref NCICodes commonObject, short keyNumber = 0)
        {
            // Every non-success status returns false, not only a missing record.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }
        
        public BtrStatus GetEqual(ref NCICodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref NCICodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref NCICodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref NCICodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref NCICodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref NCICodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref NCICodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<NCICodes> GetList(NCICodes commonObject, short keyNumber)
        {
            // Only -1 to 3 are handled: -1 lists every record, and 0 to 3 name a key. A larger key
            // number passes this check and throws in the switch below only once a record has been
            // read; if no record is read, the list is simply empty.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            } // if
            List<NCICodes> records = new List<NCICodes>();
            bool isMatch = true;
            /* Only get the data specified in the passed commonObject, but return a List
             * since there could be more than one NCICodes based on the NCIC Code and assigned
             * Key code, so we need to use a list to pass out the data. */
            /* the following code is taken almost verbatim from the native Zalvero.V4 project's,
             * ncic_exists procedure.  Another alternative  to this approach would be to perform
             * a getge/getlastde on the given data file, then build up a list of versions of that
             * NCIC code, until the criteria no longer matches.  At that point, stop looking
             * since we've already gotten all the possible data.*/

            if (keyNumber == -1)
            {
                // With -1, commonObject is never read and may be null.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                } // if
                /* because of the way we're doing this, we need to Set the datafile's
                 * record so it can properly use it below to determine the search
                 * criteria. */
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search key comes from commonObject's buffer. The file is positioned on the
                // first record at or after it, and the loop below walks forward while the fields
                // still match, relying on matching records being adjacent in the order of that
                // key.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first record that fails the filter, or on any non-success
            // status such as end of file. _btrStatus keeps that status afterwards, which steers a
            // following Save to its insert branch.
            while (_btrStatus == BtrStatus.Success && isMatch)
            {
                using (NCICodes ncicode = new NCICodes())
                {
                    /* ever since I refactored this to set the last read 
                     * record's buffer directly to the common
                     * object, the ToString of the records in the list would
                     * return the last record and not the current record.  
                     * This doesn't actually affect the processing, because
                     * it actuallystores and returns the proper records, but
                     * whenever debugging it would be confusing and appear
                     * that the list wasn't being populated correctly, so 
                     * setting it to retval here fixes that issue. */
                    ncicode.tRecBuffer = _datFile.Record.ValueRaw;
                    // Comparisons ignore case and surrounding spaces. In key 0, a blank Category
                    // or KeyCode in commonObject acts as a wildcard. For example, Table "abc "
                    // with Category "" keeps every record whose table is "ABC" and stops at the
                    // first record of another table. A set Category stops the walk at the first
                    // record in the table whose category differs.
                    switch (keyNumber)
                    {
                        case -1:
                            records.Add(GetRecordData());
                            break;
                        /* will return all matching table instances */
                        case 0:
                            if (ncicode.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
                            {
                                if (ncicode.Category.Trim().ToUpper() != commonObject.Category.Trim().ToUpper()
                                    && !String.IsNullOrEmpty(commonObject.Category.Trim()))
                                {
                                    isMatch = false;
                                    // This break leaves the switch only. isMatch = false ends the
                                    // while loop, but the next read below still runs first.
                                    break;
                                } // if
                                if (ncicode.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper()
                                    && !String.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                } // if
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // will only return instances for the given table and key
                        case 1:
                            // A blank KeyCode keeps every record of the table; the category is not
                            // compared for key 1.
                            if (ncicode.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
                            {
                                if (ncicode.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper()
                                    && !String.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                } // if
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 2:
                            // Key 2 groups records by ModifiedDate; a blank ModifiedTime matches
                            // any time on that date.
                            if (ncicode.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (ncicode.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
                                    && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 3:
                            // Key 3 keeps only records with an equal CodeAutoID, with no wildcard.
                            if (ncicode.CodeAutoID.Trim().ToUpper() == commonObject.CodeAutoID.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        default:
                            // Reached only for key numbers above 3, and only after a record was
                            // read.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    } // switch
                } // using

                /* read to the next record in sequence */
                if (keyNumber == -1)
                {
                    // The -1 walk continues without a key number, matching the keyless GetFirst
                    // that started it.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                } // if
            } // while
            return records;
        }

        /// <summary>
        /// Gets the next sequenced record for the file.
        /// </summary>
        /// <returns>
        /// BtrStatus response code.
        /// </returns>
        public BtrStatus GetNext(ref NCICodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous sequenced record for the file.
        /// </summary>
        /// <returns>
        /// BtrStatus response code.
        /// </returns>
        public BtrStatus GetPrevious(ref NCICodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record at the file's bookmarked location.
        /// </summary>
        /// <returns>
        /// BtrStatus response code.
        /// </returns>
        public BtrStatus GoToBookMark(ref NCICodes commonObject)
        {
            // Without a bookmark no file call is made and commonObject is left untouched; only the
            // status changes to InvalidPositioning.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmarked record is read back on the key number stored with the bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                } // if
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            } // if
        }

        /// <summary>
        /// Gets the first sequential record within a step move path.
        /// </summary>
        /// <returns>
        /// BtrStatus response code.
        /// </returns>
        public BtrStatus StepFirst(ref NCICodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last sequential record within a step move path.
        /// </summary>
        /// <returns>
        /// BtrStatus response code.
        /// </returns>
        public BtrStatus StepLast(ref NCICodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next sequential record within a step move path.
        /// </summary>
        /// <remarks>
        /// Requires a step move operation be first issued for the 
        /// requisite commonObject by its respective StepFirst method.
        /// </remarks>
        /// <returns>
        /// BtrStatus response code.
        /// </returns>
        public BtrStatus StepNext(ref NCICodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous sequential record within a step move path.
        /// </summary>
        /// <remarks>
        /// Requires a step move operation be first issued for the 
        /// requisite commonObject by its respective StepFirst method.
        /// </remarks>
        /// <returns>
        /// BtrStatus response code.
        /// </returns>
        public BtrStatus StepPrevious(ref NCICodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region private methods


        /// <summary>
        /// Returns a new object holding the file's current record buffer, so each list entry
        /// carries its own record.
        /// </summary>
        private NCICodes GetRecordData()
        {
            /* refactored this so that it doesn't return
             * a value type. */
            NCICodes commonObject = new NCICodes();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }
        #endregion

        #region Standard gets

        /// <summary>
        /// Call to the output file to take place of the btrieve get equal 0 type statement
        /// </summary>
        /// <param name="operation">BtrOpCode operation</param>
        /// <param name="commonObject"> Common.Objects.CommonObject as a parm for a calling function to compare to</param>
        /// <param name="keyNumber">Short</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NCICodes commonObject, short keyNumber = 0)
        {
            /* Sets the record to the commonObject's proxy buffer */
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Loading the buffer first lets the key fields already in commonObject act as the
            // search value for the Get operations. The Step operations take no key number, so
            // keyNumber is ignored for them.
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
            } // switch
            // On failure the object is cleared, so the key values the caller put in are lost and
            // must be set again before retrying a lookup.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        #endregion Standard gets

        #endregion get methods


        #region Delete


        public bool Delete(NCICodes commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the record just read by Exists, so no other file operation
                // may come between these two calls.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            } // if
            // record doesn't exist to delete
            return false;
        }
        #endregion    

        #region Insert / Update

        public BtrStatus Insert(ref NCICodes commonObject)
        {
            /* Sets the file's Record.ValueRaw value to the commonObject's proxy buffer (tRecBuffer) */
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // Unlike the Get operations, a failed insert leaves commonObject as it was.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(NCICodes commonObject, short keyNumber = 0)
        {
            NCICodes comObjCopy = new NCICodes();
            // The copy must be taken before Exists, because Exists overwrites commonObject with
            // the stored record on a hit and clears it on a miss. The copy keeps the caller's new
            // values for the write, and commonObject ends up holding the stored record or a
            // cleared buffer, not the values passed in.
            comObjCopy.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists left the file positioned on the matching record, which Update then
                // overwrites.
                _btrStatus = Update(ref comObjCopy);
            }
            else
            {
                _btrStatus = Insert(ref comObjCopy);
            } // if
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Saves the passed common object data and locks an inserted record with a multiple record lock.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">(Optional) The key number to use when locking the record.</param>
        /// <returns>
        /// BtrStatus response code.
        /// </returns>
        public BtrStatus SaveAndLockMulti(NCICodes commonObject, short keyNumber = 0)
        {
            // The lock is taken only when Save inserts; on the update branch no lock is taken.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        public BtrStatus SaveAndLockSingle(NCICodes commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        public BtrStatus Update(ref NCICodes commonObject )
        {
            /* Sets the file's Record.ValueRaw value to the commonObject's proxy buffer (tRecBuffer) */
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes over the record the file was last positioned on, so that record must be read
            // first; InsertOrUpdate does this through Exists. A failed update leaves commonObject
            // as it was.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #region private methods

        /// <summary>
        /// Saves the passed common object data. Updates the record when the last operation
        /// succeeded, otherwise inserts it and locks the inserted record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">(Optional) The key number to use when locking the record.</param>
        /// <param name="lockType">(Optional) One of the BtrOpCode types (see remarks).</param>
        /// <returns>
        /// BtrStatus response code.
        /// </returns>
        /// <remarks>
        /// Supported locking types (located in BtrOpCode) include:
        /// <ul>
        /// <li>Nothing</li>
        /// <li>SingleLock</li>
        /// <li>MultiLock</li>
        /// </ul>
        /// </remarks>
        private BtrStatus Save(NCICodes commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Nothing)
        {
            // Any other op code is rejected before the file buffer is touched.
            if (lockType != BtrOpCode.Nothing
                && lockType != BtrOpCode.SingleLock
                && lockType != BtrOpCode.MultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            } // if
            /* Sets the file's Record.ValueRaw value to the commonObject's proxy buffer (tRecBuffer) */
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Which branch runs depends on the _btrStatus left by the previous call on this
            // instance, not on commonObject. After a successful read, the record at the current
            // position is updated and no lock is taken. After any failure, including a GetEqual
            // that found nothing, the buffer is inserted and then locked. So the read that decides
            // between update and insert must be the last operation before Save.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            } // if
            else
            {
                // regular insert...
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock call replaces _btrStatus, so Save returns the lock status rather
                    // than the insert status. A lock refused because the record is in use surfaces
                    // as RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    } // switch
                } // if
            } // if
            return _btrStatus;
        }

        /// <summary>
        /// Locks the record with a multiple record lock.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// False if the internal call fails, otherwise true.
        /// </returns>
        public bool LockMultiRecord(ref NCICodes commonObject, short keyNumber)
        {
            /* Sets the file's Record.ValueRaw value to the commonObject's proxy buffer (tRecBuffer) */
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the file's
            // record after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock refused because the record or file is in use throws rather than returning
            // false; false is returned for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            } // if
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks the record with a single record lock.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// False if the internal call fails, otherwise true.
        /// </returns>
        public bool LockSingleRecord(ref NCICodes commonObject, short keyNumber)
        {
            /* Sets the file's Record.ValueRaw value to the commonObject's proxy buffer (tRecBuffer) */
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same rule as the multiple lock: the in-use case throws, and other failures return
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            } // if
            return _btrStatus == BtrStatus.Success;
        }
        #endregion
        #endregion
    }  // public class NCICodesDALC : _BaseDALC
} // namespace QuaveVik.Zalvero.Common.DataAccess
