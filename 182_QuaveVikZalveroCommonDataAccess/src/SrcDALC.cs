using System;
using System.Collections.Generic;
using QuaveVik.Zalvero;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
/// <summary>
/// Wraps one Btrieve file of Src records. Each call stores its status in _btrStatus, which later
/// calls such as Save read.
/// </summary>
public class SrcDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuaveVik.Zalvero.Common.DataAccess.SrcDALC"/> class
        /// which is NOT connected to any file.  To connect it, call the OpenFile method.
        /// </summary>
        public SrcDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuaveVik.Zalvero.Common.DataAccess.SrcDALC"/> class.
        /// The dat file is opened with the specified settings.
        /// </summary>
        /// <param name="datFileName">dat file name.</param>
        /// <param name="userId">User I.D.</param>
        /// <param name="enableTimestamp">Turns timestamp on record changes on or off</param>
        /// <param name="accessMode">Access mode</param>
        /// <param name="cacheTimeout">Timeout, in seconds, for the FRL cache.</param>
        /// <param name="systemId">System I.D.</param>
        public SrcDALC( string datFileName,
                        string userId = " ",
                        bool enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.Normal,
                        Int32 cacheTimeout = -1,
                        string systemId = " ")
        {
            //Errors are communicated through the _btrStatus member var.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A constructor cannot return a status, so the status from OpenFile becomes an
            // exception; only file not found gets its own exception type.
            switch (_btrStatus)
            {
                case BtrStatus.NoError: break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
		/// Opens data file via Btrieve
		/// </summary>
		/// <param name="datFileName">Name of data file to open</param>
        /// <param name="accessMode">Normal, Accelerated, Read Only or Exclusive</param>
        /// <param name="cacheTimeout">Timeout, in seconds, for the FRL cache.</param>
        /// <param name="enableTimestamp">Turns timestamp on record changes on or off</param>
        /// <param name="userId">User name that will be written to time stamp field</param>
        /// <param name="systemId">System Id that  will be written to time stamp field</param>
        public BtrStatus OpenFile(  string datFileName, 
                                    BtrFileMode accessMode = BtrFileMode.Normal, 
                                    Int32 cacheTimeout = -1,
                                    bool enableTimestamp = true,
                                    string userId = " ",
                                    string systemId = " ")
        {
            // This overload only fixes the timestamp field arguments for this record type. The
            // status is kept in _btrStatus, which the constructor reads.
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 869, 877, 862, -1, 850, 858, 772, -1); //Timestamp Fields
            return _btrStatus;
        }

            //Standard Get methods (those that start with GetXYZ)
            //----------------------------------------------------------------------------------

                /// <summary>
                /// Checks to see if the specified record exists in the Dat file
                /// via a call to GetEqual using the specified key.
                /// </summary>
                /// <param name="commonObject">commonObject</param>
                /// <param name="keyNumber">Key index on which to search record.</param>
                /// <returns></returns>
                public bool Exists(ref Src commonObject, Int16 keyNumber = 0)
                {
                    // Beyond testing, this loads the found record into commonObject, or clears it
                    // when none matches, and moves the file position.
                    return Get(ref commonObject, keyNumber);
                }

                /// <summary>
                /// Gets the single Src that matches the commonObject Key.
                /// </summary>
                /// <param name="commonObject">commonObject</param>
                /// <param name="keyNumber">Key index on which to search record.</param>
                /// <returns></returns>
                public bool Get(ref Src commonObject, Int16 keyNumber = 0)
                {
                    // Every status but NoError gives false, so not found and other errors look the
                    // same.
                    return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
                }

                public BtrStatus GetEqual(ref Src commonObject, Int16 keyNumber = 0)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
                }

                public BtrStatus GetFirst(ref Src commonObject, Int16 keyNumber = 0)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
                }

                public BtrStatus GetGreater(ref Src commonObject, Int16 keyNumber = 0)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
                }

                public BtrStatus GetGreaterOrEqual(ref Src commonObject, Int16 keyNumber = 0)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
                }

                public BtrStatus GetLast(ref Src commonObject, Int16 keyNumber = 0)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
                }

                public BtrStatus GetLess(ref Src commonObject, Int16 keyNumber = 0)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
                }

                public BtrStatus GetLessOrEqual(ref Src commonObject, Int16 keyNumber = 0)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
                }

                /// <summary>
                /// Gets a list of Src objects based on the parameters included in the Src object.
                /// You can search by casenum or use Btrieve filter expressions.
                /// If searching via filters, pass -1 in for keyNumber.
                /// </summary>
                /// <param name="commonObject"></param>
                /// <param name="keyNumber">Key number to use when searching.  Valid values: -1, 0</param>
                /// <returns></returns>
                public List<Src> GetList(Src commonObject, Int16 keyNumber)
                {
                    // Values below -1 are refused here; values above 0 are refused inside the
                    // loop.
                    if (keyNumber < -1)
                        throw new ArgumentOutOfRangeException("keyNumber");


                    List<Src> result = new List<Src>();
                    bool keySelectionMatchesAllRecords = true;

                    //No KeyNumber specified, Get records via Btrieve Filter.
                    if (keyNumber == -1)
                    {
                        // With -1 the whole file is walked in key 0 order from the first record,
                        // every record is returned and commonObject may be null.
                        _btrStatus = _datFile.GetFirst(0);
                    }

                    //Get records that match the Key in the commonObject
                    else
                    {
                        if (commonObject == null)
                            throw new ArgumentNullException("commonObject");

                        // The caller's buffer supplies the key value that GetGreaterOrEqual starts
                        // from.
                        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    }

                    //Read all records in the file (or in the btrieve batch) that match our criteria.
                    while (_btrStatus == BtrStatus.NoError && keySelectionMatchesAllRecords)
                    {
                        using (Src foundCommonObject = new Src())
                        {
                            // This copy exists only to read Casenum for the stop test and is
                            // disposed each pass.
                            foundCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                            switch (keyNumber)
                            {
                                case -1:
                                    Src newCommonObjectAssignment = GetRecordData();
                                    {
                                        result.Add(newCommonObjectAssignment);
                                    }
                                    break;
                                case 0:
                                    // Matches must sit next to each other in key 0 order, because
                                    // the loop stops at the first record whose Casenum differs.
                                    // The comparison ignores case and surrounding blanks, so "ab "
                                    // matches "AB".
                                    if (foundCommonObject.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
                                    {
                                        Src matchedCommonObjectAssignment = GetRecordData();
                                        {
                                            result.Add(matchedCommonObjectAssignment);
                                        }
                                    }
                                    else
                                    {
                                        keySelectionMatchesAllRecords = false;
                                    }
                                    break;
                                // Keys above 0 throw only once a record has been read; if the
                                // first read fails, an empty list comes back with no exception.
                                default:
                                    throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                        }

                        // The -1 path keeps walking key 0, the path GetFirst set up above.
                        if (keyNumber == -1)
                            _btrStatus = _datFile.GetNext(0);
                        else
                            _btrStatus = _datFile.GetNext(keyNumber);
                    }

                    return result;
                }

                public BtrStatus GetNext(ref Src commonObject, Int16 keyNumber = 0)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
                }

                public BtrStatus GetPrevious(ref Src commonObject, Int16 keyNumber = 0)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
                }

                /// <summary>
                /// Move the position to the currently bookmarked record.
                /// 
                /// If the bookmark has not been set, or the underlying Btrieve call fails, the common
                /// object returned will be cleared.
                /// 
                /// This method does not change the current key path.
                /// </summary>
                /// <param name="commonObject"></param>
                /// <returns></returns>
                public BtrStatus GoToBookMark(ref Src commonObject)
                {
                    if (_datFile.BookmarkIsSet)
                    {
                        // The bookmark's own key is passed, so the current key path stays the
                        // same.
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
                        // On this path commonObject is left as it was and no file call is made.
                        _btrStatus = BtrStatus.ZalveroCde_BookmarkNotSet;
                        return _btrStatus;
                    }
                }

                public BtrStatus StepFirst(ref Src commonObject)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
                }

                public BtrStatus StepLast(ref Src commonObject)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
                }

                public BtrStatus StepNext(ref Src commonObject)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
                }

                public BtrStatus StepPrevious(ref Src commonObject)
                {
                    return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
                }

                
                #region Private Methods

                    private Src GetRecordData()
                    {
                        Src newCommonObjectAssignment = new Src();
                        {
                            newCommonObjectAssignment.tRecBuffer = _datFile.Record.ValueRaw;
                            return newCommonObjectAssignment;
                        }
                    }

                    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Src commonObject, Int16 keyNumber = 0)
                    {
                        // The caller's buffer is loaded first so the Get operations have a key
                        // value to search on; the Step operations ignore it and keyNumber.
                        _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                        // An opcode not listed here makes no file call, so the status from the
                        // previous operation is returned and decides the copy back or clear below.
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

                        if (_btrStatus == BtrStatus.NoError)
                        {
                            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                        }
                        else
                        {
                            // On any failure the object is cleared, so callers cannot see stale
                            // data from an earlier read.
                            commonObject.tClearRec();
                        }

                        return _btrStatus;
                    }

                #endregion


            //Saving type methods (that start with Delete/Insert/Lock/Update)
            //----------------------------------------------------------------------------------
                public bool Delete(Src commonObject, Int16 keyNumber = 0)
                {
                    // DeleteLast runs right after the GetEqual inside Exists, so no other file
                    // operation may come between them.
                    if (Exists(ref commonObject, keyNumber))
                    {
                        _btrStatus = DeleteLast();
                        if (_btrStatus == BtrStatus.NoError)
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        return false;
                    }
                }

                public BtrStatus Insert(ref Src commonObject)
                {
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.InsertRecord();
                    if (_btrStatus == BtrStatus.NoError)
                    {
                        // The buffer is copied back only on success, since the insert may change
                        // the record buffer; on failure the object keeps the values it was given.
                        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    }
                    return _btrStatus;
                }

                /// <summary>
                /// Performs an Update or Insert of the specified record.  Insert or Update 
                /// operations return a bool to indicate success.
                /// 
                /// On an Insert, the DaLCommonObject is updated with any changes to the underlying
                /// record buffer as a result of the insert.
                /// </summary>
                /// <param name="commonObject">DaLCommonObject to Update or Insert</param>
                /// <param name="keyNumber">
                /// Key to use when checking whether the record exists before insert or update.
                /// Defaults to 0.
                /// </param>
                /// <returns>True if Update or Insert is successful; false otherwise.</returns>
                public bool InsertOrUpdate(Src commonObject, Int16 keyNumber = 0)
                {
                    // The copy is taken before Exists because Exists overwrites the caller's
                    // buffer with the stored record or clears it, which would lose the values to
                    // be written.
                    Src newCommonObject = new Src();
                    newCommonObject.tRecBuffer = commonObject.tRecBuffer;

                    // Afterwards the caller's object holds the result of this lookup, not the
                    // written record; the written values stay in newCommonObject.
                    if (Exists(ref commonObject, keyNumber))
                    {
                        // Update runs right after the GetEqual inside Exists, with nothing else
                        // touching the file in between.
                        return Update(ref newCommonObject) == BtrStatus.NoError;
                    }
                    else
                    {
                        return Insert(ref newCommonObject) == BtrStatus.NoError;
                    }
                }

                public BtrStatus SaveAndLockMulti(Src commonObject, Int16 keyNumber = 0)
                {
                    // keyNumber is used only by the lock taken after an insert.
                    return this.Save(commonObject, keyNumber, BtrOpCode.GetDirectWithMultipleLocks);
                }

                public BtrStatus SaveAndLockSingle(Src commonObject, Int16 keyNumber = 0)
                {
                    return this.Save(commonObject, keyNumber, BtrOpCode.GetDirectForUpdate);
                }

                public BtrStatus Update(ref Src commonObject)
                {
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.UpdateRecord();
                    if (_btrStatus == BtrStatus.NoError)
                    {
                        // The buffer is copied back only on success; on failure the object keeps
                        // the values passed in.
                        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    }
                    return _btrStatus;
                }

                /// <summary>
                /// Saves a record.
                /// </summary>
                /// <param name="commonObject">Common object containing a field to check, record values etc.</param>
                /// <param name="keyNumber">KeyNumber to use for update test.</param>
                /// <param name="lockType">Type of lock to use on a record</param>
                /// <returns></returns>
                /// <remarks>
                /// Acceptable locking strategies are Single Record Wait Lock or Multiple Record Wait Lock.
                /// </remarks>
                private BtrStatus Save(Src commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
                {
                    // Only no lock, a single record lock or a multiple record lock is accepted.
                    if (lockType != BtrOpCode.Undefined &&
                        lockType != BtrOpCode.GetDirectForUpdate && 
                        lockType != BtrOpCode.GetDirectWithMultipleLocks)
                    {
                        throw new ArgumentOutOfRangeException("lockType");
                    }

                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                    //Update other instances of record(s)
                    if (_btrStatus == BtrStatus.NoError)
                        _btrStatus = _datFile.UpdateRecord();
                    else
                    {
                        _btrStatus = _datFile.InsertRecord();
                        if (_btrStatus == BtrStatus.NoError)
                        {
                            // Locking happens only on the insert path; an update never takes a
                            // lock here.
                            switch (lockType)
                            {
                                case BtrOpCode.GetDirectForUpdate:
                                    // The lock methods overwrite _btrStatus, so after a successful
                                    // insert Save returns the lock status, not the insert status,
                                    // and a RecordLockedException from the lock passes out of
                                    // Save.
                                    LockSingleRecord(ref commonObject, keyNumber);
                                    break;
                                case BtrOpCode.GetDirectWithMultipleLocks:
                                    LockMultiRecord(ref commonObject, keyNumber);
                                    break;
                                default:
                                    //No locking
                                    break;
                            }
                        }
                    }

                    return _btrStatus;
                }

                /// <summary>
                /// Locks all instances of a record.
                /// 
                /// Instances of a record are all records with the same key values.
                /// 
                /// If the physical record is locked by another process, an exception is 
                /// thrown.
                /// </summary>
                /// <param name="commonObject">Common Object</param>
                /// <returns>True if record is locked, false if it is not (i.e.: no matching record found)</returns>
                /// <exception cref="RecordLockedException">Physical record is locked.</exception>
                /// <remarks>
                /// Because the lock command loads the first 
                /// record that matches the Key Value in the Common object into the record
                /// buffer, the Common object is also updated with that record.
                /// </remarks>
                public bool LockMultiRecord(ref Src commonObject, Int16 keyNumber)
                {
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.LockMultiRecord(keyNumber);
                    // The buffer is copied back whatever the status, so the object holds whatever
                    // the lock call left in the buffer.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // A record held by someone else raises an exception; false is returned only
                    // for other failures, such as no matching record.
                    if (this.RecordWasLocked == true)
                    {
                        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                    }

                    return (_btrStatus == BtrStatus.NoError);
                }

                public bool LockSingleRecord(ref Src commonObject, Int16 keyNumber)
                {
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.LockSingleRecord(keyNumber);
                    // The object gets the buffer back even when the lock fails.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    // Same rule as LockMultiRecord: an existing lock throws, any other failure
                    // returns false.
                    if (this.RecordWasLocked == true)
                    {
                        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                    }

                    return (_btrStatus == BtrStatus.NoError);
                }
    }
}
