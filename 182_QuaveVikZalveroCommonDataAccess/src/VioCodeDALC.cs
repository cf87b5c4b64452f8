using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

using BaseDatFile = QuaveVik.Zalvero.Database.BaseDATFile;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /*
     * This file is generated. Do not modify this code. Any changes will be lost.
     * 
     * NOTE: Since this file is generated you should not modify this file. 
     *       Any modifications you make will be lost.
     * 
     */

    public class VioCodeDALC : _BaseDALC
    {
        private static class BaseDatFile { internal const short NoIndex = -1, PrimaryKey = 0; }
        private static class VioCodeIndex { internal const short ViolationSeq = 0, RegRefNum = 1; }
        #region Constructors and Destructors 

        /// <summary>
        /// No file is opened by this constructor, so OpenFile must succeed before any read, write
        /// or lock method is used.
        /// </summary>
        public VioCodeDALC()
        {
        }

        /// <summary>
        /// DataAccess Layer Component for system file "VIO_CODE.DAT".
        /// </summary>
        /// <param name="datFileName">Physical name of file (with path).</param>
        /// <param name="userId">Default username to use when row locked and enableTimestamp is true.</param>
        /// <param name="enableTimestamp">When false the TIMESTAMP field is not updated.</param>
        /// <param name="accessMode">Specifies the access mode for the file being opened.</param>
        /// <param name="cacheTimeout">Brings a system file into memory for faster reads.</param>
        /// <param name="systemId">System Id used when participating in a transaction.</param>
        public VioCodeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // A failed open never returns a half-built object: the constructor throws, and only a
            // missing file maps to FileNotFoundException. Every other status goes into the
            // IOException message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.stsOK)
            {
                if (_btrStatus == BtrStatus.stsFileNotFound)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }
                throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region DataAccess Properties and Methods 
        /// <summary>
        ///  Opens the specified database file.  File is opened in normal processing mode by default.
        /// </summary>
        /// <param name="datFileName">Name of data file to open/create.</param>
        /// <param name="accessMode">Access mode for opening file</param>
        /// <param name="cacheTimeout">If not NULL (-1), the time (in seconds) to hold file in memory</param>.
        /// <param name="enableTimestamp">If true TimeStamp field is updated with each record access, otherwise TimeStamp field is not updated.</param>
        /// <param name="systemId">The system id used in a transaction.</param>
        /// <param name="userId">The default username to use when a record is locked during an update, delete, or insert</param>
        /// <returns>BtrStatus[Integer] Status code.  Zero denotes success.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 66, 74, 78, -1, 85, 93, 97, -1);
            return _btrStatus;
        }


        /// <summary>
        /// Depricated: Use the Get* methods instead.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            // Positions the file on the match and overwrites the caller's object with it. On a
            // miss the object is cleared, so the key values passed in are lost.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Equivalent to Get Equal.  Positions on the exact key in the DataFile that matches all the specified fields provided in the CommonObject
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns></returns>
        public Boolean Get(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            // Any status other than stsOK gives false, end of file included. The exact status
            // stays in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.stsOK;
        }

        /// <summary>
        /// Positions on the first key in the DataFile that matches all the specified fields provided in the CommonObject.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions on the first key in the DataFile for the specified index.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns>BtrStatus[Enumeration] Database Status Code.  Zero denotes success</returns>
        public BtrStatus GetFirst(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions on the first key in the DataFile that is greater than all the specified fields provided in the CommonObject.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions on the first key in the DataFile that matches all the specified fields provided in the CommonObject or the first key in the DataFile that is greater than all the specified fields provided in the CommonObject.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions on the last key in the DataFile for the specified index.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns>BtrStatus[Enumeration] Database Status Code.  Zero denotes success</returns>
        public BtrStatus GetLast(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions on the first key in the DataFile that is less than all the specified fields provided in the CommonObject.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions on the first key in the DataFile that matches all the specified fields provided in the CommonObject or the first key in the DataFile that is less than all the specified fields provided in the CommonObject.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a List of VioCode objects based on key fields provided in the commonObject.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in and which provides the key fields to use when querying the database.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query.</param>
        /// <returns></returns>
        public List<VioCode> GetList(VioCode commonObject, short keyNumber)
        {
            // Only values below NoIndex are rejected here. An unsupported index above it is caught
            // by the switch default, and only once a first record has been read.
            if (keyNumber < BaseDatFile.NoIndex)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<VioCode> recs = new List<VioCode>();
            var keyOK = true;
            /*
             *  In the case of NoIndex a command Get(First) followed by 
             * a series of Get(Next) commands is sufficient to collect all the rows 
             * requested in the optimal amount of time.  For all other indexes the 
             * Get(GreaterOrEqual) followed by a series of Get(Next) commands is needed.
            */
            if (keyNumber == BaseDatFile.NoIndex)
            {
                // With NoIndex, commonObject is never read and may be null. The walk runs on key 0
                // from its first entry and returns every record.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // Loads the caller's key fields into the record buffer, so GetGreaterOrEqual
                // starts at the first record whose key is not below them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order, so the first one outside the requested range ends the
            // scan. The loop also ends on any failed read, such as end of file.
            while (_btrStatus == BtrStatus.stsOK && keyOK)
            {
                // curItem is used only to compare key fields. The records added to the list come
                // from GetRecordData.
                using (var curItem = new VioCode())
                {
                    curItem.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case BaseDatFile.NoIndex:
                            recs.Add(GetRecordData());
                            break;
                        case VioCodeIndex.ViolationSeq:
                            // Fields are compared trimmed and upper-cased, so " a1" matches "A1".
                            // All records with the same ViolationNum are taken when the caller's
                            // Seq is blank. Otherwise only those whose Seq also matches are taken,
                            // e.g. ViolationNum "A1", Seq "2" returns only the A1/2 rows.
                            if (curItem.ViolationNum.Trim().ToUpper() == commonObject.ViolationNum.Trim().ToUpper())
                            {
                                if(curItem.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    keyOK = false;
                                    // This break leaves the switch, not the while loop. The
                                    // GetNext below still runs, so the file ends up positioned one
                                    // record past the first mismatch.
                                    break;
                                }
                                recs.Add(GetRecordData());
                            }
                            else
                            {
                                keyOK = false;
                            }
                            break;
                            
                        case VioCodeIndex.RegRefNum:
                            // Same rule as ViolationSeq: RegBook must match, and RegulationRefNum
                            // narrows the result only when the caller gives a non-blank value.
                            if (curItem.RegBook.Trim().ToUpper() == commonObject.RegBook.Trim().ToUpper())
                            {
                                if(curItem.RegulationRefNum.Trim().ToUpper() != commonObject.RegulationRefNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.RegulationRefNum.Trim()))
                                {
                                    keyOK = false;
                                    break;
                                }
                                recs.Add(GetRecordData());
                            }
                            else
                            {
                                keyOK = false;
                            }
                            break;
 

                        // Reached only when the first GetGreaterOrEqual succeeded. If that read
                        // fails, an unsupported index returns an empty list without throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // The next read must use the same index as the first one, or the scan would jump
                // to a different ordering. NoIndex therefore keeps to key 0.
                if (keyNumber == BaseDatFile.NoIndex)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // Empty when the file is empty or nothing matches. _btrStatus keeps the status of the
            // read that ended the loop.
            return recs;
        }
        /// <summary>
        /// Positions on the next key in the DataFile that matches the keyNumber and / or the specified fields provided in the CommonObject.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in and which provides the key fields to use when querying the database.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions on the previous key in the DataFile that matches the keyNumber and / or the specified fields provided in the CommonObject.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query in and which provides the key fields to use when querying the database.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Repositions on the record saved as the bookmark of the data file, if one is set.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query into.</param>
        /// <returns>BtrStatus[Enumeration] Database Status Code.  Zero denotes success</returns>
        public BtrStatus GoToBookMark(ref VioCode commonObject)
        {
            // Without a bookmark no read is made, the caller's object is left untouched, and
            // stsInvalidRecordAddress is reported.
            if (_datFile.BookmarkIsSet)
            {
                // Reads by the saved record address and key, so the same record is found even if
                // its key fields changed since the bookmark was taken.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.stsOK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // Unlike the no-bookmark case, a failed direct read clears the caller's
                    // object.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.stsInvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the file based on physical order on disk.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query into.</param>
        /// <returns>BtrStatus[Enumeration] Database Status Code.  Zero denotes success</returns>
        public BtrStatus StepFirst(ref VioCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        /// <summary>
        /// Gets the last record in the file based on physical order on disk.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query into.</param>
        /// <returns>BtrStatus[Enumeration] Database Status Code.  Zero denotes success</returns>
        public BtrStatus StepLast(ref VioCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        /// <summary>
        /// Gets the next record in the file based on physical order on disk.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query into.</param>
        /// <returns>BtrStatus[Enumeration] Database Status Code.  Zero denotes success</returns>
        public BtrStatus StepNext(ref VioCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        /// <summary>
        /// Gets the previous record in the file based on physical order on disk.
        /// </summary>
        /// <param name="commonObject">The object to store the results of the query into.</param>
        /// <returns>BtrStatus[Enumeration] Database Status Code.  Zero denotes success</returns>
        public BtrStatus StepPrevious(ref VioCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        /// <summary>
        /// Generically extracts the row data from the _datFile and returns a complete VioCode object.
        /// </summary>
        /// <returns>VioCode object.</returns>
        private VioCode GetRecordData()
        {
            var curItem = new VioCode();
            curItem.tRecBuffer = _datFile.Record.ValueRaw;
            return curItem;
           
        }
        /// <summary>
        /// Executes the correct method on the data file based on the operation provided.
        /// </summary>
        /// <param name="operation">Type of Get operation to execute.</param>
        /// <param name="commonObject">The object to store the results of the query in and which provides the key fields to use when querying the database.</param>
        /// <param name="keyNumber">Contains the index to use when executing the query</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            // Key-based reads take their search values from the record buffer, so it must hold the
            // caller's key fields before the operation runs.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here makes no call. _btrStatus then keeps the value from the
            // previous call, and the result below is judged on that stale status.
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

            // On success the caller's object receives the record read. On any failure it is
            // cleared, so callers that need their key values afterwards must keep a copy.
            if (_btrStatus == BtrStatus.stsOK)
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
        /// Deletes the requested object if found.
        /// </summary>
        /// <param name="commonObject">The commonObject to use for deletion and the object to store retrieved rows in.</param>
        /// <returns>Boolean: true for success</returns>
        public Boolean Delete(VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            // Exists overwrites or clears the caller's object. DeleteLast then relies on the
            // position that this lookup just established, so nothing may run between the two.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.stsOK)
                {
                    return true;
                }
                // The record was found but could not be deleted. _btrStatus holds the reason.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts the requested object into the data file.
        /// </summary>
        /// <param name="commonObject">commonObject to use for the insert.</param>
        /// <returns>BtrStatus[Enumeration]: Database Status Code.</returns>
        public BtrStatus Insert(ref VioCode commonObject)
        {
            // The caller's object is copied back only on success. After a failed insert it stays
            // as given.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.stsOK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }


            return _btrStatus;
        }

        /// <summary>
        /// Provides a wrapper for update and insert functionality.  First checks to see if object exists, then executes either insert or update.
        /// </summary>
        /// <param name="commonObject">commonObject to use for the insert or update.</param>
        /// <param name="keyNumber">index to use for the exists check.</param>
        /// <returns>boolean: True for success.</returns>
        public bool InsertOrUpdate(VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            // The copy is taken before Exists, because Exists overwrites or clears commonObject.
            // The update or insert therefore writes the caller's data, not what was read back.
            var tmpObj = new VioCode();
            tmpObj.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the position left by the Exists lookup just above, on the given
                // keyNumber.
                return Update(ref tmpObj) == BtrStatus.stsOK;
            }
            return Insert(ref tmpObj) == BtrStatus.stsOK;
        }

        /// <summary>
        /// Updates the requested object on the data file and returns a lock on the record such that multiple users can be reading it at once.
        /// </summary>
        /// <param name="commonObject">The object to use to find the record to Save Over.</param>
        /// <param name="keyNumber">The index used to find the record to Save Over.</param>
        /// <returns>BtrStatus[Enumeration]: Btrive Status Code.</returns>
        public BtrStatus SaveAndLockMulti(VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMulti);
        }

        /// <summary>
        /// Updates the requested object on the data file and returns a lock on the record such that other users attempting to access that record will encounter an error.
        /// </summary>
        /// <param name="commonObject">The object to use to find the record to Save Over.</param>
        /// <param name="keyNumber">The index used to find the record to Save Over.</param>
        /// <returns>BtrStatus[Enumeration]: Btrive Status Code.</returns>
        public BtrStatus SaveAndLockSingle(VioCode commonObject, short keyNumber = BaseDatFile.PrimaryKey)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
        }


        /// <summary>
        /// Updates the requested object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus[Enumeration] Status code.  Zero denotes success</returns>
        public BtrStatus Update(ref VioCode commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Writes over the record the file is currently positioned on, so a successful read or
            // lock of that record must come first.
            _btrStatus = _datFile.UpdateRecord(-1); 

            if (_btrStatus == BtrStatus.stsOK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from whatever _btrStatus the previous call on this
        /// instance left, not from a lookup made here. keyNumber is used only for locking after an
        /// insert.
        /// </summary>
        private BtrStatus Save(VioCode commonObject, short keyNumber= BaseDatFile.PrimaryKey, BtrOpCode lockType=BtrOpCode.InvalidOp)
        {
            // InvalidOp means save without locking. Any other operation code besides the two lock
            // kinds is rejected before anything is written.
            if (lockType != BtrOpCode.InvalidOp && lockType != BtrOpCode.GetEqualAndLockSingle && lockType != BtrOpCode.GetEqualAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.stsOK) 
            {
                // No lock is taken on this path, whatever lockType was asked for.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.stsOK)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualAndLockSingle:
                            // The lock methods can throw RecordLockedException even though the
                            // insert has already succeeded. In that case the new record stays in
                            // the file.
                            LockSingleRecord(ref commonObject, keyNumber); 
                            break;
                        case BtrOpCode.GetEqualAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber); 
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the requested record such that multiple users can be reading it at once.
        /// </summary>
        /// <param name="commonObject">The object to use to find the record to lock.</param>
        /// <param name="keyNumber">The index to use when looking for the record to lock.</param>
        /// <returns>boolean: True for success.</returns>
        public bool LockMultiRecord(ref VioCode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back to the caller whether or not the lock succeeded.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Another user's lock is reported by throwing. Every other failure, such as no
            // matching record, returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.stsOK;
        }
        
        /// <summary>
        /// Locks the requested record such that other users attempting to access that record will encounter an error.
        /// </summary>
        /// <param name="commonObject">The object to use to find the record to lock.</param>
        /// <param name="keyNumber">The index to use when looking for the record to lock.</param>
        /// <returns>boolean: True for success.</returns>
        public bool LockSingleRecord(ref VioCode commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same rules as LockMultiRecord: the buffer is always copied back, a record held by
            // another user throws, and other failures return false.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.stsOK;
        }

        #endregion

    }
}
