/*
 * Reads and writes Vendor records in a Btrieve DAT file by moving each Vendor's raw buffer
 * (tRecBuffer) into and out of the record buffer of the inherited _datFile. The single-record
 * reads all go through ExecuteBtrieveGetOperation, which loads the caller's buffer as the key
 * source, runs one file operation, and then copies the found record back or clears the object.
 * GetList seeks on a key and walks forward while the key fields still match, collecting a separate
 * Vendor for each record it accepts. The inherited _btrStatus field holds the status of the latest
 * operation, and several methods read it afterwards, so the order of calls matters. Save, for
 * example, updates or inserts depending on what the preceding call left in _btrStatus.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Binds the record operations of _BaseDALC to the Vendor type; each public method also leaves
    /// its outcome in _btrStatus, whether it returns that status or only a bool.
    /// </summary>
    public class VendorDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file, unlike the other constructor, so an instance built this way gets its DAT
        /// file through OpenFile before any record call.
        /// </summary>
        public VendorDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than Success into an exception:
        /// FileNotFound becomes FileNotFoundException, and every other status becomes an
        /// IOException whose message carries the status name. Its parameter order differs from
        /// OpenFile's (userId and enableTimestamp come first here), so positional arguments do not
        /// carry over between the two.
        /// </summary>
        public VendorDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
            )
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // _btrStatus is read here rather than a returned value; OpenFile stores its result
            // there before returning, so the two agree.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #region public members

        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
            )
        {
            // Forwards to the base overload with fixed numeric arguments for the Vendor file; the
            // result is kept in _btrStatus for later callers as well as returned.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 462, 470, 474, -1, 481, 489, 493, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Same as Get. A found record overwrites commonObject and a miss clears it, so callers
        /// lose the values they passed in either way.
        /// </summary>
        public bool Exists(ref Vendor commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Vendor commonObject, short keyNumber = 0)
        {
            // True only on Success; any other status, including not found, yields false, with the
            // detail left in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref Vendor commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Vendor commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Vendor commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Vendor commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Vendor commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Vendor commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Vendor commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the Vendor records that match commonObject on the chosen key. keyNumber -1
        /// returns every record with no filter and allows a null commonObject. Keys 0 to 8 seek
        /// with GetGreaterOrEqual from commonObject's buffer, then walk with GetNext on that key,
        /// comparing fields after trimming and upper-casing. The walk stops at the first record
        /// that fails a test, so the result is the unbroken run that starts at the seek point.
        /// </summary>
        public List<Vendor> GetList(Vendor commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Vendor> result = new List<Vendor>();
            Boolean include;
            // -1 uses the parameterless GetFirst and GetNext rather than a keyed path.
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

                // The caller's buffer supplies the key value the seek starts from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            include = true;

            // Ends when the file reports any non-Success status, such as running past the last
            // record, or when a record fails the match.
            while (_btrStatus == BtrStatus.Success && include)
            {
                // ditem only serves to read the fields of the current record for the tests;
                // records added to the result come from GetRecordData as separate Vendor objects.
                using(Vendor ditem = new Vendor())
                {
                    ditem.tRecBuffer = _datFile.Record.ValueRaw;

                    // A keyNumber above 8 passes the range check but throws only here, and only if
                    // the first read succeeded; when the seek fails, the method returns an empty
                    // list instead.
                    switch (keyNumber)
                    {
                        case -1:
            {
                              result.Add(GetRecordData());
                            } 
                            break;

                        case 0: // VendorID
                            if (ditem.VendorID.Trim().ToUpper() == commonObject.VendorID.Trim().ToUpper())
                            {
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else include = false;
                            break;
                        // Key 1 pairs VendorType with ActiveYN: a blank ActiveYN in commonObject
                        // accepts any value, while a non-blank one must match. A record whose
                        // ActiveYN differs ends the walk rather than being skipped. For example,
                        // type A with ActiveYN Y over records A/Y, A/N, A/Y yields only the first.
                        case 1: // VendorType
                            if (ditem.VendorType.Trim().ToUpper() == commonObject.VendorType.Trim().ToUpper())
                            {
                                if ((ditem.ActiveYN.Trim().ToUpper() != commonObject.ActiveYN.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ActiveYN.Trim()))
                                {
                                    include = false;
                                }
                                else
                                {
                                    {
                                        result.Add(GetRecordData());
                                    }
                                }
                            }
                            else include = false;
                            break;
                        case 2: // Name
                            if (ditem.Name.Trim().ToUpper() == commonObject.Name.Trim().ToUpper())
                            {
                                if ((ditem.ActiveYN.Trim().ToUpper() != commonObject.ActiveYN.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ActiveYN.Trim()))
                                {
                                    include = false;
                                }
                                else
                                {  
                                    {
                                        result.Add(GetRecordData());
                                    }
                                }
                            }
                            else include = false;
                            break;
                        case 3: // SiteNumber
                            if (ditem.SiteNumber.Trim().ToUpper() == commonObject.SiteNumber.Trim().ToUpper())
                            {
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else include = false;
                            break;
                        // Key 4 compares ModifiedDate first and then ModifiedTime, the second only
                        // when commonObject's ModifiedTime is non-blank.
                        case 4: // ModifiedDT
                            if (ditem.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if ((ditem.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    include = false;
                                }
                                else
                                {    
                                    {
                                        result.Add(GetRecordData());
                                    }
                                }
                            }
                            else include = false;
                            break;
                        case 5: // StreetName
                            if (ditem.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper())
                            {
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else include = false;
                            break;
                        // Key 6 matches Jur first, then SiteNumber only when commonObject gives
                        // one.
                        case 6: // JurSite
                            if (ditem.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {
                                if ((ditem.SiteNumber.Trim().ToUpper() != commonObject.SiteNumber.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SiteNumber.Trim()))
                                {
                                    include = false;
                                }
                                else
                                {    
                                    {
                                        result.Add(GetRecordData());
                                    }
                                }
                            }
                            else include = false;
                            break;
                        // Key 7 matches Jur, then checks StreetNum, StreetName and StreetSuf in
                        // turn, each only when commonObject's value is non-blank; the first one
                        // that differs ends the walk.
                        case 7: // JurStreet
                            if (ditem.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {
                                if ((ditem.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.StreetNum.Trim()))
                                {
                                    include = false;
                                }
                                else if((ditem.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                                {
                                    include = false;
                                }
                                else if ((ditem.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                                {
                                    include = false;
                                }
                                else
                                {    
                                    {
                                        result.Add(GetRecordData());
                                    }
                                }
                            }
                            else include = false;
                            break;
                        case 8: // Location
                            if (ditem.Location.Trim().ToUpper() == commonObject.Location.Trim().ToUpper())
                            {
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else include = false;
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The advance uses the same path as the first read, parameterless for -1 and keyed
                // otherwise, so the walk continues in the order the seek started in.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return result;
        }

        public BtrStatus GetNext(ref Vendor commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Vendor commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark stored on _datFile, using its saved key. Without a
        /// bookmark it reports NotLocated and leaves commonObject untouched; with one it fills or
        /// clears commonObject just as the get operations do.
        /// </summary>
        public BtrStatus GoToBookMark(ref Vendor commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if(_btrStatus == BtrStatus.Success)
                {
                   commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                   commonObject.tClearRec();
                }
                
                return _btrStatus;
            }

            _btrStatus = BtrStatus.NotLocated;

            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key; 0 only fills the parameter of the shared helper.
        /// </summary>
        public BtrStatus StepFirst(ref Vendor commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Vendor commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Vendor commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Vendor commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Wraps the current contents of the file's record buffer in a new Vendor; GetList calls it
        /// once per accepted record so that each list entry is its own object.
        /// </summary>
        private Vendor GetRecordData()
        {
            Vendor ditem = new Vendor();
            ditem.tRecBuffer = _datFile.Record.ValueRaw;

            return ditem;
        }

        /// <summary>
        /// Loads the caller's buffer into the file record first, since the keyed gets take their
        /// key value from it. Afterwards the object receives the found record on Success or is
        /// cleared by tClearRec otherwise. An opcode not listed in the switch runs nothing and
        /// leaves _btrStatus as the previous call set it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Vendor commonObject, short keyNumber = 0)
        {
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
            }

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
        #endregion public members

        #region public update functions
        /// <summary>
        /// Deletes the record found by an equal-key lookup on keyNumber. DeleteLast is reached only
        /// after that lookup succeeded, so it follows directly after the positioning read; a
        /// missing record and a failed delete both return false. The lookup also overwrites or
        /// clears the object passed in.
        /// </summary>
        public bool Delete(Vendor commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public BtrStatus Insert(ref Vendor commonObject)
        {
            // On failure the object keeps its own buffer, unlike the get operations, which clear
            // it; on Success it takes back the file's buffer after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(Vendor commonObject, short keyNumber = 0)
        {
            // ltmpTable takes commonObject's buffer before Exists runs, because that lookup
            // replaces commonObject's contents with the stored record or clears them; ltmpTable is
            // what gets written afterwards. Update runs right after the lookup that located the
            // record.
            Vendor ltmpTable = new Vendor();

            ltmpTable.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref ltmpTable) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref ltmpTable) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Writes over the record the file is currently positioned on, so a get that locates that
        /// record must come first; on Success the object takes back the file's buffer.
        /// </summary>
        public BtrStatus Update(ref Vendor commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status the previous call left in _btrStatus rather
        /// than from a lookup of its own: Success updates the record, and anything else inserts it.
        /// Only an insert is followed by the requested lock on keyNumber. In that case the returned
        /// status is the lock's, because the lock call overwrites _btrStatus. Any lockType other
        /// than None or the two GetEqual wait codes throws before anything is written.
        /// </summary>
        private BtrStatus Save(Vendor commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None
               && lockType != BtrOpCode.GetEqualWithSingleWait
               && lockType != BtrOpCode.GetEqualWithMultiWait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualWithSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualWithMultiWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Variant of Save that takes a multi-record lock after an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Vendor commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiWait);
        }

        /// <summary>
        /// Variant of Save that takes a single-record lock after an insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(Vendor commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleWait);
        }
        #endregion public update functions

        #region public locking functions

        /// <summary>
        /// The file buffer is copied back into commonObject whatever the status. When
        /// RecordWasLocked reports the record in use, a RecordLockedException is thrown instead of
        /// returning false; otherwise true means Success.
        /// </summary>
        public bool LockMultiRecord(ref Vendor commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but through the file's single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref Vendor commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }
        #endregion public locking functions
    }
}
