using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Accessor for MsgPage.Dat
    /// </summary>
    public class MsgPageDALC : _BaseDALC
    {
        #region constructors

        /// <summary>
        /// Default constructor for ad hoc operations that do not warrant instantiating new objects.
        /// </summary>
        public MsgPageDALC()
        {
            //
            // Only default constructor with no nested calls - this should not open an existing file.
            //
        }

        /// <summary>
        /// Creates an instance and opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName">File name for the file to open - base constructor assumes .dat extension</param>
        /// <param name="userId">User ID to write as audit for timestamp / history tracking</param>
        /// <param name="enableTimestamp">Enable timestamp / history tracking?</param>
        /// <param name="accessMode">Default is normal</param>
        /// <param name="cacheTimeout">Cache timeout in minutes, -1 by default.</param>
        /// <param name="systemId">System ID to write as audit for timestamp / history tracking</param>
        /// <exception cref="IOException">Thrown if the file cannot be opened for any reason other than the file not existing.</exception>
        /// <exception cref="FileNotFoundException">Thrown if the file cannot be opened because it does not exist.</exception>
        public MsgPageDALC(
            string datFileName,
            string userId               = " ",
            bool enableTimestamp        = true,
            BtrFileMode accessMode      = BtrFileMode.Normal,
            int cacheTimeout            = -1,
            string systemId             = " ")
        {
            // first, open the file
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // if the access was denied or another error occurred we need to abort
            switch (_btrStatus)
            {
                // Only Ok lets construction finish. A missing file is reported with its own
                // exception type, so callers can tell it apart from other open failures.
                case BtrStatus.Ok:
                    // all is well
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Btrieve methods

        /// <summary>
        /// Opens the DAT file.
        /// </summary>
        /// <param name="datFileName">File name for the file to open - base constructor assumes .dat extension.</param>
        /// <param name="accessMode">Default is normal read/write mode..</param>
        /// <param name="cacheTimeout">Cache timeout in minutes, defaults to -1.</param>
        /// <param name="enableTimestamp">Enable timestamp / last modified by comment tracking.</param>
        /// <param name="userId">User ID for last modified history.</param>
        /// <param name="systemId">System for last modified history.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // Storing the status matters beyond the return value: the constructor's check reads
            // it, and Save decides between update and insert from it.
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                -1, //extendSize
                -1,    //extenstions
                -1,    //newFlags
                -1,
                -1,
                -1,
                -1,
                -1);

            return _btrStatus;
        }

        /// <summary>
        /// Checks whether the record exists in a file using the result of <code>GetEqual</code>
        /// equality operator based on the specified key number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>Boolean.</returns>
        public bool Exists(ref MsgPage commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. Like every get here, it fills commonObject on a match
            // and clears it otherwise, so the key passed in is lost on a miss.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fills the common object with the data if <code>GetEqual</code>
        /// successfully filled the common object (data retrieved is equal to the data in the common object).
        /// The filled common object is passed in by reference.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>Boolean.</returns>
        public bool Get(ref MsgPage commonObject, short keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Retrieves the record whose key equals the key in commonObject, using key path 0 if keyNumber is not specified.
        /// Fills commonObject with the data on success; otherwise commonObject is cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus GetEqual(ref MsgPage commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record in the order of the given key path; the key in commonObject
        /// plays no part in positioning. Fills commonObject on success and clears it otherwise.
        /// </summary>
        public BtrStatus GetFirst(ref MsgPage commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record whose key is greater than the key in commonObject, using key path 0 if keyNumber is not specified.
        /// Fills commonObject with the data on success; otherwise commonObject is cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus GetGreater(ref MsgPage commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record whose key is greater than or equal to the key in commonObject, using key path 0 if keyNumber is not specified.
        /// Fills commonObject with the data on success; otherwise commonObject is cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus GetGreaterOrEqual(ref MsgPage commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record in the order of the given key path, using key path 0 if keyNumber is not specified.
        /// Fills commonObject with the data on success; otherwise commonObject is cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus GetLast(ref MsgPage commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record whose key is less than the key in commonObject, using key path 0 if keyNumber is not specified.
        /// Fills commonObject with the data on success; otherwise commonObject is cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus GetLess(ref MsgPage commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record whose key is less than or equal to the key in commonObject, using key path 0 if keyNumber is not specified.
        /// Fills commonObject with the data on success; otherwise commonObject is cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus GetLessOrEqual(ref MsgPage commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a list by key of similar items.
        /// 
        /// commonObject MUST be populated with the data with which to compare the objects!  (MessageID for key 0, MsgCreateDate and optionally MsgCreateTime for key 1)
        /// 
        /// If keyNumber is -1 all records are returned in file order.
        /// If keyNumber is 0, method will return the records matching MessageID.
        /// If keyNumber is 1, method will return the records matching MsgCreateDate and, if given, MsgCreateTime.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number telling the system how we should compare the records.</param>
        /// <returns>A list of MsgPage objects.</returns>
        public List<MsgPage> GetList(MsgPage commonObject, short keyNumber)
        {
            // Values above 1 are rejected only inside the loop, after a record has been read. If
            // positioning fails first, an empty list is returned without an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // setup our return object
            List<MsgPage> items = new List<MsgPage>();
            bool itemFound = true;

            // With -1, commonObject is never read, so null is allowed on this path.
            if (keyNumber == -1)
            {
                // random access mode doesn't care about compare items
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // by key number - use this because order is important later on
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // Positioning at the first key greater than or equal to the search value relies on
                // matching records being contiguous in key order. The loop stops at the first
                // record that differs.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // if we had a match keep going, if we didn't have a match this could also signal a fatal error preventing us from continuing
            while (_btrStatus == BtrStatus.Ok)
            {
                // tempRec serves only the comparison; each kept item is a separate copy made by
                // GetRecordData.
                using (MsgPage tempRec = new MsgPage())
                {
                    // populate our temp record
                    tempRec.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // random access mode
                            items.Add(GetRecordData());
                            break;
                        case 0:
                            // Matching ignores case and leading or trailing spaces, so " ab12 "
                            // matches "AB12".
                            if (tempRec.MessageID.Trim().ToUpper() == commonObject.MessageID.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                itemFound = false;
                            }
                            break;
                        case 1:
                            if (tempRec.MsgCreateDate.Trim().ToUpper() == commonObject.MsgCreateDate.Trim().ToUpper())
                            {
                                // A blank MsgCreateTime in commonObject means any time on the
                                // matching date is accepted. When a time is given, the first
                                // record with another time ends the list even if the date still
                                // matches.
                                if (tempRec.MsgCreateTime.Trim().ToUpper() != commonObject.MsgCreateTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MsgCreateTime.Trim()))
                                {
                                    itemFound = false;
                                }
                                else
                                {
                                    items.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                itemFound = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next record is always read before itemFound is checked, so after a non-match
                // the cursor sits one record past it. A list ended by the break leaves _btrStatus
                // at Ok, while a list ended by running out of records leaves the failing status.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                if (_btrStatus == BtrStatus.Ok)
                {
                    if (!itemFound)
                    {
                        // this is the first non-match inside the desired key range - stop
                        break;
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Move to the next record in the file based on current cursor position using the
        /// primary key or another specified keyNumber.
        /// If no records are returned then commonObject is cleared; otherwise commonObject is populated with the data.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus GetNext(ref MsgPage commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the previous record along the key path from the current position. Fills
        /// commonObject on success and clears it otherwise.
        /// </summary>
        public BtrStatus GetPrevious(ref MsgPage commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record at the current bookmark into the common object.  If no bookmark is set
        /// the status is set to InvalidPosition.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>An instance of <code>BtrStatus</code></returns>
        public BtrStatus GoToBookMark(ref MsgPage commonObject)
        {
            // Without a bookmark no file call is made, commonObject is left as passed rather than
            // cleared, and InvalidPosition is returned.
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
        /// Sets the common object to the first record in the file in physical order
        /// and sets that as the cursor position in the current file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref MsgPage commonObject)
        {
            // The key number passed is ignored by the step operations, since physical order
            // follows no key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Sets the common object to the last record in the file in physical order
        /// and sets that as the cursor position in the current file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepLast(ref MsgPage commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Advances the file position to the next record in physical order and fills the common object with it.
        /// If no record is returned then commonObject is cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus StepNext(ref MsgPage commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Moves the file position to the previous record in physical order and fills the common object with it.
        /// If no record is returned then commonObject is cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus StepPrevious(ref MsgPage commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion

        #region private methods
        /// <summary>
        /// Copies whatever record the last successful read left in the file buffer into a new
        /// MsgPage.
        /// </summary>
        private MsgPage GetRecordData()
        {
            MsgPage temp = new MsgPage();
            temp.tRecBuffer = _datFile.Record.ValueRaw;
            return temp;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgPage commonObject, short keyNumber = 0)
        {
            // The key operations read their search key from the record buffer, so the caller's
            // buffer is loaded before every call. The step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.LessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Previous:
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


                default:
                    break;
            }

            // On any non-Ok status, including running off either end of the file, the caller's
            // object is cleared rather than left holding its search key.
            if (_btrStatus == BtrStatus.Ok)
            {
                //
                // Copy the output buffer to the common object
                //
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;

        }

        #endregion

        #region DML

        /// <summary>
        /// Delete a record by key match on the specified key number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>True if the DELETE operation was successful; otherwise false.</returns>
        public bool Delete(MsgPage commonObject, short keyNumber = 0)
        {
            // The lookup must come first because it positions the file on the record to delete. It
            // also replaces the caller's commonObject contents with the stored record, or clears
            // them when nothing matches.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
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
        /// Inserts a common object into the DAT file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus Insert(ref MsgPage commonObject)
        {
            // The buffer is copied back only on Ok; on failure the object keeps the values passed
            // in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                //
                // Copy the output buffer to the common object
                //
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts a common object into the DAT file - or 
        /// updates the dat file if a key match exists on the 
        /// specified key number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>True if the Insert / Update operation was successful.</returns>
        public bool InsertOrUpdate(MsgPage commonObject, short keyNumber = 0)
        {
            // The buffer is copied before Exists because Exists rewrites commonObject: on a match
            // it is filled with the stored record, and on a miss it is cleared. Without the copy
            // the new values would be lost, and Update or Insert would write the stored or blank
            // record. The caller's commonObject is changed as a side effect either way.
            MsgPage temp = new MsgPage();
            temp.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the matching record, which Update then rewrites.
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref temp) == BtrStatus.Ok);
            }
            else
            {
                return (this.Insert(ref temp) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// If the status of the dat file is not 0 (ok) then this
        /// will insert the object and lock it with multiple record locking.
        /// Otherwise this will update the current record in the dat file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus SaveAndLockMulti(MsgPage commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetDirectWithMultipleLocks);
        }

        /// <summary>
        /// If the status of the dat file is not 0 (ok) then this
        /// will insert the object and lock it with single record locking.
        /// Otherwise this will update the current record in the dat file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus SaveAndLockSingle(MsgPage commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetDirectWithSingleLock);
        }

        /// <summary>
        /// Updates the current record in the DAT file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        public BtrStatus Update(ref MsgPage commonObject)
        {
            // Rewrites the record the file is currently positioned on, so a lookup or read must
            // come first. On failure the object keeps the values passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                //
                // Copy the output buffer to the common object
                //
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// If the status of the dat file is not 0 (ok) then this
        /// will insert the object and then either carry out
        /// multiple locking or single locking based on the lockType
        /// parameter (-1 requests no lock).
        /// Otherwise this will update the current record in the dat file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number defining equality - defaults to primary key.</param>
        /// <param name="lockType">This is the type of lock used by the appplication
        /// to lock the data so it cannot be updated by other programs - can be multiple or single.</param>
        /// <returns>An instance of <code>BtrStatus</code>.</returns>
        private BtrStatus Save(
            MsgPage commonObject,
            short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.None)
        {
            // Only -1 and the two values accepted here pass. Any other op code throws before the
            // record buffer or the file is touched.
            if ((int)lockType != -1 && (int)lockType != 200 && (int)lockType != 400)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Insert or update is chosen from the status left by whatever operation last ran on
            // this instance, not from a lookup made here. A caller must run a lookup such as
            // GetEqual just before. Ok means the file is positioned on the matching record, which
            // UpdateRecord then rewrites, and a failed lookup leads to an insert. A successful
            // open also leaves Ok, so a Save straight after opening takes the update path.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    //
                    // This is a mechanism that allows the caller to pass in a parameter
                    // that tells the class framework whether we should use
                    // multiple record locking or single record locking.
                    //
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirectWithMultipleLocks:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetDirectWithSingleLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            // no lock requested, just return
                            break;
                    }
                }
            }

            return _btrStatus;

        }

        #endregion

        #region locking

        /// <summary>
        /// Locks a multiple record via valid key match.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number to verify equality for locking criteria.</param>
        /// <returns>True if the lock operation successfully acquired a lock on the dat file for the specified commonObject using the
        /// specified keyNumber, otherwise false.  Throws a RecordLockedException if the record is in use.</returns>
        public bool LockMultiRecord(ref MsgPage commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status. This differs from the get methods,
            // which clear the object on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            
            //
            // Copy the output buffer to the common object
            //
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws instead of returning false; false means some other failing
            // status.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Locks a single record via valid key match.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Key number to verify equality for locking criteria.</param>
        /// <returns>True if the lock operation successfully acquired a lock on the dat file for the specified commonObject using the
        /// specified keyNumber, otherwise false.  Throws a RecordLockedException if the record is in use.</returns>
        public bool LockSingleRecord(ref MsgPage commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status. This differs from the get methods,
            // which clear the object on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            
            //
            // Copy the output buffer to the common object.
            //
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws instead of returning false; false means some other failing
            // status.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }

        #endregion
    }
}
