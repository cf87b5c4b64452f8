using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class PEvacsDALC : _BaseDALC
    {
        /// <summary>
        /// This opens no file, so OpenFile must be called before any other member.
        /// </summary>
        public PEvacsDALC()
            : base()
        { }

        public PEvacsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any status other than NoError leaves the component unusable, so it is turned into an
            // exception. FileNotFound is reported separately with the path.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:                    
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// This method allows you to change the file being used by this data access layer component.
        /// </summary>
        /// <param name="datFileName">A <see cref="string"/> containing the full path to the DAT file.</param>
        /// <param name="accessMode">A <see cref="BtrFileMode"/> which specifies the desired open mode.  <see cref="BtrFileMode.Normal"/>,
        /// <see cref="BtrFileMode.Serialized"/> or <see cref="BtrFileMode.Accelerated"/>.</param>
        /// <param name="cacheTimeout">An <see cref="int"/> specifying how long the open file should be cached for later re-use. 
        /// This value applies to both accelerated and serialized open modes.
        /// Specify -1 to disable caching.  Specify 0 to default to 5 seconds.  MaxValue is 30 seconds.</param>
        /// <returns>A <see cref="BtrStatus"/> indicating the result of the file open call.</returns>
        /// <remarks>
        /// The open file can be cached for a specified amount of time.
        /// Caching is enabled by specifying a <paramref name="cacheTimeout" /> >= 0.
        /// Specifying -1 disables the caching mechanism.  
        /// Specifying 0 enables caching and defaults to 5 seconds.  Max timeout is 30 seconds.
        /// When caching is enabled, the next attempt to open this same file (generally by another thread) can reuse
        /// this open file instead of creating a new btrieve handle.  As a result, a new file isn't opened.
        /// This reduces the amount of overhead needed accessing btrieve.
        /// </remarks>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            // The status is kept because Save later chooses between update and insert based on it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            return _btrStatus;
        }

        /// <summary>
        /// This is the same call as Get, so on a hit it also overwrites commonObject and moves the
        /// file position.
        /// </summary>
        public bool Exists(ref PEvacs commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref PEvacs commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Any other status, a locked record included, gives
            // false.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref PEvacs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref PEvacs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PEvacs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PEvacs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PEvacs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PEvacs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PEvacs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function retrieves a List of data transfer objects of type <see cref="PEvacs" />.
        /// </summary>
        /// <param name="commonObject">A <see cref="PEvacs"/> component containing the data transfer object to use for comparison.</param>
        /// <param name="keyNumber">An <see cref="short"/> specifying the index into the DAT file to use or -1 for no index.</param>
        /// <returns>A <see cref="List{PEvacs}"/> containing any matching records from the file.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="commonObject" /> is Nothing when <paramref name="keyNumber" />
        /// >= 0 is specified.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if <paramref name="keyNumber" /> is &lt; -1.</exception>
        public List<PEvacs> GetList(PEvacs commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed, and it means no index.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");
            List<PEvacs> lstPEvacs = new List<PEvacs>();
            bool isRequestedRecord = true;
            // With -1 the scan starts at the first record with no key and returns every record in
            // the file. An empty file gives an empty list.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst();   //No compare object, just get all records.
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                // The start position comes from the key fields in commonObject's buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.NoError && isRequestedRecord)
            {
                using (PEvacs objFile = new PEvacs())
                {
                    objFile.tRecBuffer = _datFile.Record.ValueRaw;
                    if (keyNumber == -1)
                    {
                        lstPEvacs.Add(this.GetRecordData());
                    }
                    else
                    {
                        switch (keyNumber)
                        {
                            case 0: //PrimaryKey
                                // Only key 0 is filtered. Jur must match, and an empty SiteNum,
                                // SpecialNeedsJur or SpecialNeedsSiteNum in commonObject matches
                                // anything. Comparisons trim and ignore case, so a Jur of "ab "
                                // matches a stored "AB".
                                if (objFile.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                                {
                                    if (objFile.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.SiteNum.Trim()))
                                    {
                                        // The scan stops at the first record that does not match,
                                        // so no later record is examined.
                                        isRequestedRecord = false;
                                        // This break leaves only the switch. The loop ends through
                                        // isRequestedRecord after the GetNext below has run once
                                        // more.
                                        break;
                                    }
                                    if (objFile.SpecialNeedsJur.Trim().ToUpper() != commonObject.SpecialNeedsJur.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.SpecialNeedsJur.Trim()))
                                    {
                                        isRequestedRecord = false;
                                        break;
                                    }
                                    if (objFile.SpecialNeedsSiteNum.Trim().ToUpper() != commonObject.SpecialNeedsSiteNum.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.SpecialNeedsSiteNum.Trim()))
                                    {
                                        isRequestedRecord = false;
                                        break;
                                    }
                                    lstPEvacs.Add(this.GetRecordData());
                                }
                                else
                                {
                                    isRequestedRecord = false;
                                    break;
                                }
                                break;
                            default:
                                // Any key other than 0 throws here, and only after the first read
                                // has succeeded. A miss on that read returns an empty list
                                // instead.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }
                    // The next read must use the same key as the first one, or the scan would
                    // follow a different order.
                    if (keyNumber == -1)    //No compare object, just get all records.
                        _btrStatus = _datFile.GetNext();
                    else
                        _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return lstPEvacs;
        }

        public BtrStatus GetNext(ref PEvacs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PEvacs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method retrieves a single record from the file via it's alternatively stored position pointer,
        /// it's bookmark.
        /// </summary>
        /// <param name="commonObject">A <see cref="PEvacs"/> component containing the data transfer object that corresponds
        /// to this file.</param>
        /// <returns>A <see cref="BtrStatus"/> indicating the result of the operation.</returns>
        /// <remarks>If bookmarking operations are used when querying the dat file, this function may be used
        /// to quickly retrieve a specific record from the file.</remarks>
        public BtrStatus GoToBookMark(ref PEvacs commonObject)
        {
            // Without a bookmark no read is made, commonObject is left unchanged, and
            // InvalidRecordAddress is returned.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read by its stored position and the key that was current when the
                // bookmark was taken.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key and move through the file by physical position rather than
        /// index order.
        /// </summary>
        public BtrStatus StepFirst(ref PEvacs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref PEvacs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref PEvacs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref PEvacs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private PEvacs GetRecordData()
        {
            PEvacs objFile = new PEvacs();
            objFile.tRecBuffer = _datFile.Record.ValueRaw;
            return objFile;
        }

        /// <summary>
        /// This utility method is used to consolidate the logic used for all get operations in this file.
        /// </summary>
        /// <param name="operation">A <see cref="BtrOpCode"/> specifying the specific get operation.</param>
        /// <param name="commonObject">A <see cref="PEvacs"/> component containing the data transfer object to
        /// use for the database operation.</param>
        /// <param name="keyNumber">An <see cref="short"/> specifying the index to use for the operation.</param>
        /// <returns>A <see cref="BtrStatus"/> containing the result of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PEvacs commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because keyed gets read their key values from
            // the record buffer.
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
                // An unlisted operation makes no call, so the previous _btrStatus decides whether
                // the buffer is copied back or cleared.
                default:
                    break;
            }
            // On success the caller's object is replaced by the record found. On any failure it is
            // cleared, so callers cannot reuse their search values after a miss.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }

        public bool Delete(PEvacs commonObject, short keyNumber = 0)
        {
            // Nothing is deleted when the lookup misses, and false is returned. On a hit,
            // commonObject now holds the stored record.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            }
            return false;
        }

        public BtrStatus Insert(ref PEvacs commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back only on success. After a failure commonObject keeps the
            // values it was passed.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        public bool InsertOrUpdate(PEvacs commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record on a hit and clears it on a
            // miss. The caller's values are copied into tEvacs first so that Update or Insert
            // writes them and not the lookup result.
            PEvacs tEvacs = new PEvacs();
            tEvacs.tRecBuffer = commonObject.tRecBuffer;
            // On a hit the lookup also positions the file on the stored record, which Btrieve
            // needs before an update.
            if (this.Exists(ref commonObject, keyNumber))
                return (this.Update(ref tEvacs) == BtrStatus.NoError);
            else
                return (this.Insert(ref tEvacs) == BtrStatus.NoError);
        }

        public BtrStatus SaveAndLockMulti(PEvacs commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualMulti);
        }

        public BtrStatus SaveAndLockSingle(PEvacs commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualSingle);
        }

        public BtrStatus Update(ref PEvacs commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record the file is currently positioned on, so a get of the same
            // record has to come first.
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        private BtrStatus Save(PEvacs commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // -1 means save without locking. Any other value must be GetEqualSingle or
            // GetEqualMulti.
            if ((int)lockType != -1 && lockType != BtrOpCode.GetEqualSingle && lockType != BtrOpCode.GetEqualMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save does not look the record up. It updates when the last operation on this
            // component left NoError and inserts otherwise. For example, a successful GetEqual
            // just before makes this an update of that record, while a failed one makes it an
            // insert.
            if (_btrStatus == BtrStatus.NoError)
                _btrStatus = _datFile.UpdateRecord();
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // A lock is taken only after a successful insert. The update path and a failed
                // insert return without locking.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetEqualMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        default:
                            break;
                    }
                }
            }
            return _btrStatus;
        }


        public bool LockMultiRecord(ref PEvacs commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back even when the lock fails, so commonObject may not hold the
            // values it was passed.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record locked by someone else raises RecordLockedException instead of returning
            // false. False is left for the other failures.
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty,
                    string.Empty, 0);
            return _btrStatus == BtrStatus.NoError;
        }

        public bool LockSingleRecord(ref PEvacs commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record locked by someone else raises RecordLockedException instead of returning
            // false.
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty,
                    string.Empty, 0);
            return _btrStatus == BtrStatus.NoError;
        }
    }
}
