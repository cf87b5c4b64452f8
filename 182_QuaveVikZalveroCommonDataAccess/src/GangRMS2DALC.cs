/*
 * Wraps the record type GangRMS2 in typed read, write and lock calls over the base data-access
 * class. Most calls copy the object's raw buffer (tRecBuffer) into the shared _datFile record, run
 * one file operation, store the result in _btrStatus and then copy the record back into the object
 * or clear it. Because the file position in _datFile and the last status in _btrStatus are shared
 * by every call, call order matters: a read sets the position that GetNext and Delete follow, and
 * the status that Save uses to choose between update and insert. GetList walks one key forward
 * from a start record and keeps collecting while the key fields still match the probe object.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Instances keep one open file handle and one status value between calls, so a single instance
    /// should be driven one operation at a time.
    /// </summary>
    public class GangRMS2DALC : _BaseDALC
    {

        //============================================================
        /// <summary>
        /// This constructor is used when no parameters are passed.
        /// </summary>
        //============================================================
        public GangRMS2DALC()
        {
            // Leaves the object without an open file; OpenFile must be called before any read or
            // write, since every other member uses _datFile.
            return;
        }

        //============================================================
        /// <summary>
        /// This constructor is used when the the constructor is passed
        /// <see cref="GangRMS2DALC">RMS2List.DAT</see>
        /// </summary>
        //============================================================
        public GangRMS2DALC(string datFileName, string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1,
                            string systemId = " ")
        {
            // Opening is done here so that a constructed instance is either usable or has thrown;
            // any status other than OK or FileNotFound becomes an IOException carrying the status
            // name.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile has already stored its result in _btrStatus, so the switch reads the field
            // rather than a return value.
            switch (_btrStatus)
            {
                case BtrStatus.OK:
                    break;
                case BtrStatus.FileNotFound:
		            throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        //============================================================
        /// <calltype segment="Data Access Layer Control">Open</calltype>
        /// <summary>
        /// Opens a DAT file at the specified location for reading and writing.
        /// </summary>
        /// <param name="datFileName">
        /// The path and name of the DAT file to be opened.
        /// </param>
        /// <returns>
        /// Returns the Btrieve Status of the open operation.
        /// </returns>
        //============================================================
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The fixed integer arguments are passed straight to the base OpenFile and their
            // meaning is defined there. The status is also kept in _btrStatus, which Save later
            // reads.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 209, 217, 221, -1, 228, 236, 240, -1);
            return _btrStatus;
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">Exists</calltype>
        //============================================================
        public bool Exists(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // Same as Get: a hit leaves the found record in commonObject and the file positioned
            // on it, and a miss clears commonObject through tClearRec.
            return this.Get(ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">Get</calltype>
        //============================================================
        public bool Get(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // Collapses the status to a bool, so callers cannot tell "not found" from other
            // failures; use GetEqual when the exact status is needed.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetEqual</calltype>
        //============================================================
        public BtrStatus GetEqual(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // The search key is taken from the fields already set in commonObject, because
            // ExecuteBtrieveGetOperation loads its buffer into the file record before the call.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetFirst</calltype>
        //============================================================
        public BtrStatus GetFirst(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // For GetFirst, GetLast and the other positioning reads, the loaded buffer is still
            // overwritten on success or cleared on failure, so any unsaved edits in commonObject
            // are lost.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetGreater</calltype>
        //============================================================
        public BtrStatus GetGreater(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // Strictly greater than the key value in commonObject, in the order of the chosen key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetGreaterOrEqual</calltype>
        //============================================================
        public BtrStatus GetGreaterOrEqual(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetLast</calltype>
        //============================================================
        public BtrStatus GetLast(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // Reads the record that sorts last on the chosen key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetLess</calltype>
        //============================================================
        public BtrStatus GetLess(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // Strictly less than the key value in commonObject, in the order of the chosen key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetLessOrEqual</calltype>
        //============================================================
        public BtrStatus GetLessOrEqual(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetList</calltype>
        //============================================================
        public List<GangRMS2> GetList(GangRMS2 commonObject, short keyNumber)
        {
            // A keyNumber of -1 means "every record in key 0 order". Values above 2 pass this
            // check and are only rejected inside the loop once a record has been read, so an empty
            // result can come back without an exception.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<GangRMS2> list = new List<GangRMS2>();
            // Cleared by the first record whose key fields stop matching. Because records arrive
            // in key order, nothing later can match again.
            Boolean include = true;

            // For the -1 case commonObject is never read, so it may be null.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                else
                {
                    // The probe object's buffer becomes the search value. GetGreaterOrEqual starts
                    // at the first record not below it, which may not match at all and is then
                    // rejected in the loop.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }
            }

            // Stops at the first non-OK status, such as end of file, or at the first mismatch.
            while (_btrStatus == BtrStatus.OK && include)
            {
                // Used only to decode the current record for comparison and disposed each pass.
                // The list receives separate copies made by GetRecordData.
                using (GangRMS2 result = new GangRMS2())
                {
                    // Assigning the raw buffer lets the typed properties compared below read the
                    // current record.
                    result.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            // Every record is added with no filtering.
                            list.Add(GetRecordData());
                            break;
                        //////////////////////////////////////////////////////////////////////////////////
                        // Key= 0  GangRMS2GUID                                                         //
                        //////////////////////////////////////////////////////////////////////////////////
                        case 0:
                            // Comparison ignores surrounding spaces and letter case, so a probe of
                            // "ab12 " matches a stored "AB12".
                            if (result.GangRMS2GUID.Trim().ToUpper() == commonObject.GangRMS2GUID.Trim().ToUpper())
                                list.Add(GetRecordData());
                            else
                                include = false;
                            break;
                        //////////////////////////////////////////////////////////////////////////////////
                        // Key= 1  Topic  /  Code                                                       //
                        //////////////////////////////////////////////////////////////////////////////////
                        case 1:
                            if (result.Topic.Trim().ToUpper() == commonObject.Topic.Trim().ToUpper())
                            {
                                // A blank Code in the probe matches every Code. For example, Topic
                                // "X" with Code "" returns all records under Topic "X", while
                                // Topic "X" with Code "A" stops at the first record whose Code is
                                // not "A".
                                if (result.Code.Trim().ToUpper() == commonObject.Code.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.Code.Trim()))
                                    list.Add(GetRecordData());
                                else
                                    include = false;
                            }
                            else
                                include = false;
                            break;
                        //////////////////////////////////////////////////////////////////////////////////
                        // Key= 2  ModifiedDate  /  ModifiedTime                                        //
                        //////////////////////////////////////////////////////////////////////////////////
                        case 2:
                            if (result.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // Same rule as key 1: a blank ModifiedTime in the probe returns
                                // every record with the given ModifiedDate.
                                if (result.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    list.Add(GetRecordData());
                                else
                                    include = false;
                            }
                            else
                                include = false;
                            break;
                        default:
                            // Thrown on the first record read, after the list has been started;
                            // the partial list is discarded.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    } // switch(keyNumber)
                }

                // Advances along the same key that was used to start, keeping the walk in that
                // key's sort order.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            // Empty when the starting read fails or the first record already mismatches.
            return list;
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetNext</calltype>
        //============================================================
        public BtrStatus GetNext(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // Follows the key order from the file's current position, so it depends on an earlier
            // positioning read on the same instance and key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GetPrevious</calltype>
        //============================================================
        public BtrStatus GetPrevious(ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // Like GetNext, but moves backward from the current position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">GoToBookMark</calltype>
        //============================================================
        public BtrStatus GoToBookMark(ref GangRMS2 commonObject)
        {
            // A bookmark is only usable after one has been set on _datFile. Otherwise the call
            // reports InvalidPositioning and leaves commonObject unchanged.
            if (_datFile.BookmarkIsSet)
            {
                // Jumps straight to the bookmarked record and re-establishes the key that was
                // stored with the bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
                _btrStatus = BtrStatus.InvalidPositioning;

            return _btrStatus;
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">StepFirst</calltype>
        //============================================================
        public BtrStatus StepFirst(ref GangRMS2 commonObject)
        {
            // Step operations read records in the file's physical order and take no key, so
            // keyNumber keeps its default and is ignored.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">StepLast</calltype>
        //============================================================
        public BtrStatus StepLast(ref GangRMS2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">StepNext</calltype>
        //============================================================
        public BtrStatus StepNext(ref GangRMS2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">StepPrevious</calltype>
        //============================================================
        public BtrStatus StepPrevious(ref GangRMS2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        //============================================================
        /// <calltype segment="Data Access Layer Common Routine">GetRecordData</calltype>
        //============================================================
        private GangRMS2 GetRecordData()
        {
            // A new object per record gives each list entry its own copy, separate from the shared
            // _datFile record.
            GangRMS2 result = new GangRMS2();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Utility">ExecuteBtrieveGetOperation</calltype>
        //============================================================
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GangRMS2 commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first is what supplies the key value to the Get
            // operations that search by key.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation without a case here leaves _btrStatus at its previous value, and the
            // copy-back below then acts on that stale status.
            switch (operation)
            {
                //============================================================
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                //============================================================
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                //============================================================
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                //============================================================
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                //============================================================
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                //============================================================
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                //============================================================
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                //============================================================
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                //============================================================
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                //============================================================
                case BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                //============================================================
                case BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                //============================================================
                case BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                //============================================================
                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            } // switch(operation)

            // On failure the caller's object is cleared instead of keeping old data, so a failed
            // read cannot pass for a found record.
            if (_btrStatus == BtrStatus.OK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">Delete</calltype>
        //============================================================
        public Boolean Delete(GangRMS2 commonObject, short keyNumber = 0)
        {
            // Locates the record by the key fields in commonObject first. DeleteLast is reached
            // only after that read succeeds, with the file positioned on the found record.
            if (Exists(ref commonObject, keyNumber))
            {
                // The result is kept in _btrStatus as well as being returned, so a following Save
                // sees it.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK)
                    return true;
                else
                    return false;
            }

            // Also returned when the record was not found; callers cannot tell this apart from a
            // failed delete.
            return false;
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">Insert</calltype>
        //============================================================
        public BtrStatus Insert(ref GangRMS2 commonObject)
        {
            // The insert writes whatever is in the object's buffer, including its key fields.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Copying back only on success lets the object pick up the stored form of the record,
            // while a failed insert leaves the caller's data untouched.
            if (_btrStatus == BtrStatus.OK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">InsertOrUpdate</calltype>
        //============================================================
        public Boolean InsertOrUpdate(GangRMS2 commonObject, short keyNumber = 0)
        {
            // A copy is taken first because Exists below overwrites commonObject, and clears it on
            // a miss. The copy keeps the caller's intended values for the write.
            GangRMS2 obj = new GangRMS2();
            obj.tRecBuffer = commonObject.tRecBuffer;

            // Update relies on the position set by the successful Exists read just before it.
            // Insert is used when no record matches the key.
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref obj) == BtrStatus.OK);
            else
                return (Insert(ref obj) == BtrStatus.OK);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">SaveAndLockMulti</calltype>
        //============================================================
        public BtrStatus SaveAndLockMulti(GangRMS2 commonObject, short keyNumber = 0)
        {
            // Applies a multi-record lock, but only when Save takes the insert path.
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">SaveAndLockSingle</calltype>
        //============================================================
        public BtrStatus SaveAndLockSingle(GangRMS2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Modal">Update</calltype>
        //============================================================
        public BtrStatus Update(ref GangRMS2 commonObject)
        {
            // Writes the object's buffer over the record the file is currently positioned on, so a
            // read of that record must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.OK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Common Routine">Save</calltype>
        //============================================================
        private BtrStatus Save(GangRMS2 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.AboveStepNext)
        {
            // AboveStepNext is the default and means "no lock"; any other lock type is rejected
            // before the file is touched.
            if (lockType != BtrOpCode.AboveStepNext && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice depends on the status left by the previous call on this instance. After a
            // successful Get it updates the record just read; after a miss or a failed call it
            // inserts a new one.
            if (_btrStatus == BtrStatus.OK)
                _btrStatus = _datFile.UpdateRecord();
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    // A lock is taken only for a newly inserted record; the update path returns
                    // without locking.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            // The bool result is discarded, and _btrStatus now holds the lock
                            // status, which is what Save returns.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    } // switch(lockType)
                }
            }

            return _btrStatus;
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Utility">LockMultiRecord</calltype>
        //============================================================
        public Boolean LockMultiRecord(ref GangRMS2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Re-reads the record by the key in the loaded buffer while taking a lock that can be
            // held alongside others.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status is, so on failure commonObject holds
            // whatever the file record contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record already held elsewhere raises RecordLockedException instead of returning
            // false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.OK);
        }

        //============================================================
        /// <calltype segment="Data Access Layer GangRMS2 Utility">LockSingleRecord</calltype>
        //============================================================
        public Boolean LockSingleRecord(ref GangRMS2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same flow as LockMultiRecord, but takes a single-record lock.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record already locked elsewhere raises RecordLockedException, as in
            // LockMultiRecord.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.OK);
        }

    }
}
