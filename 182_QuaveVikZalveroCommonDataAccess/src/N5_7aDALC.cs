using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    ///<summary>
    /// N5_7a Data Access Layer Object
    ///</summary>
    public class N5_7aDALC : _BaseDALC
    {
        private const short KeyNumber_0 = 0;
        ///<summary>
        /// Main Constructor for this object
        ///</summary>
        public N5_7aDALC()
        {
        }

        ///<summary>
        /// Main Constructor for this object to accept an arbitrary filename (mainly used for scraper processing)
        ///</summary>
        public N5_7aDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            Enumerations.BtrFileMode accessMode = Enumerations.BtrFileMode.Absolute_Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // Only Success lets construction complete. File-not-found and every other status
            // become exceptions, so a constructed object always has its file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case Enumerations.BtrStatus.Success:
                    //normal result (don't throw any exceptions)
                    break;
                case Enumerations.BtrStatus.FileNotFound:
                    //unable to find specified operational .DAT file
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The status name is included in the message because it is the only detail of
                    // the failure that reaches the caller.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        ///<summary>
        /// OpenFile
        ///</summary>
        public Enumerations.BtrStatus OpenFile(string datFileName,
            Enumerations.BtrFileMode accessMode = Enumerations.BtrFileMode.Absolute_Normal, int cacheTimeout = -1,
            Boolean enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed integer list is passed unchanged to the base overload along with the
            // caller's options. The resulting status is kept in _btrStatus, which the constructor
            // checks.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                               291, 299, 303, -1, 310, 318, 322, -1);
            return _btrStatus;
        }

        ///<summary>
        /// Determines whether or not a requested record exists.
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to query about.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to query against.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public bool Exists(ref Objects.N5_7a commonObject, short keyNumber = 0)
        {
            // This is a full retrieval, not a probe. On success commonObject is replaced by the
            // stored record, and on failure it is blanked.
            return Get(ref commonObject, keyNumber);
        }

        ///<summary>
        /// Retrieves an existing record in read only fashion (effectively an alias to GetEqual in Read only mode, suitable for populating grids)
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to retrieve.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve against.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public bool Get(ref Objects.N5_7a commonObject, short keyNumber = 0)
        {
            // The specific status is dropped here; _btrStatus still holds it after the call.
            return (GetEqual(ref commonObject, keyNumber) == Enumerations.BtrStatus.Success);
        }

        ///<summary>
        /// GetEqual - Locate first record equal to commonObject (based on the keyBuffer if specified).  After this call, the niave Contact will point to whatever record the data was retrieved from (and cannot be modified).
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to retrieve.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve against.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GetEqual(ref Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        ///<summary>
        /// GetFirst - Retrieves the first N5_7a record in the ordering defined by keyNumber.
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve against.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GetFirst(ref Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        ///<summary>
        /// GetGreater - Retrieves the next N5_7a record in the ordering defined by the commonObject and keyNumber (relative to the currently selected record according to key definition defined).
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve and sort by.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GetGreater(ref Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        ///<summary>
        /// GetGreaterOrEqual - Retrieves the next N5_7a record regardless of if there is a match in the ordering defined by the commonObject and keyNumber (relative to the currently selected record according to key definition defined).
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve and sort by.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GetGreaterOrEqual(ref Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        ///<summary>
        /// GetLast - Retrieves the last N5_7a record in the ordering defined by keyNumber.
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve against.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GetLast(ref Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        ///<summary>
        /// GetLess - Retrieves the prior N5_7a record in the ordering defined by the commonObject and keyNumber (relative to the currently selected record according to key definition defined).
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve and sort by.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GetLess(ref Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        ///<summary>
        /// GetLessOrEqual - Retrieves the prior N5_7a record regardless of if there is a match in the ordering defined by the commonObject and keyNumber (relative to the currently selected record according to key definition defined).
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve and sort by.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GetLessOrEqual(ref Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

         ///<summary>
        /// GetList
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data. If left null, it will iterate through the entire collection.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Key number to retrieve against. (Use keyNumber - 1 to iterate through the entire collection)<para/></param>
        ///<returns></returns>
        public List<Objects.N5_7a> GetList(Objects.N5_7a commonObject, short keyNumber)
        {
            // Only -1 and 0 are handled below. A larger key number passes this check and throws
            // ArgumentException only once a record is read; if the initial positioning fails, it
            // returns an empty list instead.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
            var records = new List<Objects.N5_7a>();
            bool matched = true;

            // With -1, commonObject is not read and may be null; the scan starts at the first
            // record by key 0.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // The filter's buffer supplies the key value that GetGreaterOrEqual seeks from, so
                // the scan starts at the first record whose key is not lower than the filter.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // An empty file or a failed first positioning yields an empty list rather than an
            // exception.
            while (_btrStatus == Enumerations.BtrStatus.Success && matched)
            {
                using (var recordActual = new Objects.N5_7a())
                {
                    recordActual.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                records.Add(GetRecordData());
                                break;
                            }
                        case 0:
                            {
                                // Key 0 scanning requires DeptState to match. Values are trimmed
                                // and upper-cased so padding and case don't affect the comparison.
                                if (recordActual.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                                {
                                    // A blank DeptFDID, IncidentNum or Exposure in the filter acts
                                    // as a wildcard for that field. A non-blank one ends the whole
                                    // scan at the first record that differs. For example, with
                                    // state "NY", FDID blank and incident "0001", the scan stops
                                    // at the first NY record whose incident is not 0001, even if
                                    // later NY records under another FDID would match.
                                    if (recordActual.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                                    {
                                        // These breaks leave the switch, not the while loop.
                                        // Setting matched to false is what ends the loop after the
                                        // next-record call below.
                                        matched = false; //done retrieving this key populated record
                                        break;
                                    }
                                    if (recordActual.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                                    {
                                        matched = false; //done retrieving this key populated record
                                        break;
                                    }
                                    if (recordActual.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
                                    {
                                        matched = false; //done retrieving this key populated record
                                        break;
                                    }
                                    records.Add(GetRecordData());
                                }
                                else
                                {
                                    matched = false; //done retrieving this key populated record
                                }
                                break;
                            }
                        default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // This runs even after a mismatch, so the file position ends one record past the
                // first non-matching record. When keyNumber is -1, the whole file is walked in key
                // 0 order.
                if (keyNumber == -1) { _btrStatus = _datFile.GetNext(0); }
                else { _btrStatus = _datFile.GetNext(keyNumber); }
            }

            return records;
        }

        ///<summary>
        /// GetNext - Retrieves the next N5_7a record in the ordering defined by the commonObject and keyNumber (relative to the currently selected record according to key definition defined).
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve and sort by.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GetNext(ref Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        ///<summary>
        /// GetPrevious - Retrieves the prior N5_7a record in the ordering defined by the commonObject and keyNumber (relative to the currently selected record according to key definition defined).
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to retrieve and sort by.  Default is keynumber 0.<para/></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GetPrevious(ref Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        ///<summary>
        /// GoToBookMark
        ///</summary>
        ///<param name="commonObject">Common Object used to retrieve the record (via bookmark).<para/><Browsable(False)></param>
        ///<returns></returns>
        public Enumerations.BtrStatus GoToBookMark(ref Objects.N5_7a commonObject)
        {
            // With no bookmark set, this returns BookmarkNotFound and leaves commonObject
            // untouched. Once a direct read has been tried, a failure blanks the object.
            if (_datFile.BookmarkIsSet)
            {
                // The read returns to the bookmarked record along with the key it was saved under,
                // so later Next/Previous calls follow that key's ordering.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == Enumerations.BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw; //populate the reference
                }
                else
                {
                    commonObject.tClearRec(); //status unknown - force record to blank
                }
                return _btrStatus;
            }
            _btrStatus = Enumerations.BtrStatus.BookmarkNotFound;
            return _btrStatus;
        }

        ///<summary>
        /// StepFirst - Retrieves the first N5_7a record in the ordering defined by keyNumber 0.
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<returns></returns>
        public Enumerations.BtrStatus StepFirst(ref Objects.N5_7a commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepFirst, ref commonObject);
        }

        ///<summary>
        /// StepLast - Retrieves the last N5_7a record in the ordering defined by keyNumber 0.
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<returns></returns>
        public Enumerations.BtrStatus StepLast(ref Objects.N5_7a commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepLast, ref commonObject);
        }

        ///<summary>
        /// StepNext - Retrieves the next N5_7a record in the ordering defined by keyNumber 0 (from the current position).
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<returns></returns>
        public Enumerations.BtrStatus StepNext(ref Objects.N5_7a commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepNext, ref commonObject);
        }

        ///<summary>
        /// StepPrevious - Retrieves the prior N5_7a record in the ordering defined by keyNumber 0 (from the current position).
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to populate with retrieved data.<para/><Browsable(False)></param>
        ///<returns></returns>
        public Enumerations.BtrStatus StepPrevious(ref Objects.N5_7a commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepPrevious, ref commonObject);
        }

        private Objects.N5_7a GetRecordData()
        {
            var recordActual = new Objects.N5_7a
            {
                tRecBuffer = _datFile.Record.ValueRaw
            };
            return recordActual;
        }

        private Enumerations.BtrStatus ExecuteBtrieveGetOperation( 
            Enumerations.BtrOpCode operation, ref Objects.N5_7a commonObject,
            short keyNumber = KeyNumber_0)
        {
            // The caller's buffer is loaded first so key-based operations take their search key
            // from it. The Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case Enumerations.BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case Enumerations.BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case Enumerations.BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case Enumerations.BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case Enumerations.BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case Enumerations.BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case Enumerations.BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case Enumerations.BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case Enumerations.BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                case Enumerations.BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case Enumerations.BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case Enumerations.BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case Enumerations.BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }
            // On any non-success status, including end-of-file, the object is blanked. Its
            // contents must not be relied on unless the returned status is Success.
            if (_btrStatus == Enumerations.BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw; //populate the reference
            }
            else
            {
                commonObject.tClearRec(); //status unknown - force record to blank
            }
            return _btrStatus;
        }

        ///<summary>
        /// Removes a specific record defined from the commonObject and keyNumber (not dependent upon selected row).
        ///</summary>
        ///<param name="commonObject">Common object as defined by native Btrieve structure to query against for delete.</param>
        ///<param name="keyNumber">Optional - Key number to query against.  Default is keynumber 0.</param>
        ///<returns></returns>
        public bool Delete(Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            // Exists both checks for the record and makes it the current position, so DeleteLast
            // removes the record just found. commonObject's buffer is overwritten or blanked by
            // that lookup.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == Enumerations.BtrStatus.Success) {
                    return true;
                }
                return false;
            }
            return false; //not found
        }

        ///<summary>
        /// InsertRecord - attempt to insert the record
        ///</summary>
        public Enumerations.BtrStatus Insert(ref Objects.N5_7a commonObject)
        {
            // Insert does not check for an existing record. A duplicate key surfaces only as the
            // returned status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == Enumerations.BtrStatus.Success) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw; //update to reflect timestamp updates
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to update a record (else insert it if the record pointed to does not exist).  Behavior similar to SQL upsert statement
        /// </summary>
        public bool InsertOrUpdate(Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject's buffer with
            // the stored record when found, or blanks it when not, which would lose the caller's
            // data.
            var copyOfRecord = new Objects.N5_7a {tRecBuffer = commonObject.tRecBuffer}; //preserve a copy of the raw record data
            // A successful Exists also positions the file on the matching record, which the
            // following Update relies on.
            if (Exists(ref commonObject, keyNumber))
            {
                // The copy, not commonObject, receives any timestamp written back by Update or
                // Insert.
                return (Update(ref copyOfRecord) == Enumerations.BtrStatus.Success);
            }
            return (Insert(ref copyOfRecord) == Enumerations.BtrStatus.Success);
        }

        ///<summary>
        /// Save the record (use locking mechanism to preserve record state)
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to save to the underlying data file.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to save against.  Default is keynumber 0.<para/></param>
        public Enumerations.BtrStatus SaveAndLockMulti(Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            // This passes MultiLocked, so a newly inserted record is locked afterwards. The update
            // path takes no lock.
            return Save(commonObject, keyNumber, Enumerations.BtrOpCode.MultiLocked);
        }

        ///<summary>
        /// Save the record (use locking mechanism to preserve record state)
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to save to the underlying data file.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Optional - Key number to save against.  Default is keynumber 0.<para/></param>
        public Enumerations.BtrStatus SaveAndLockSingle(Objects.N5_7a commonObject, short keyNumber = KeyNumber_0)
        {
            // This passes WaitLocked, so a newly inserted record takes a single-record lock. The
            // update path takes no lock.
            return Save(commonObject, keyNumber, Enumerations.BtrOpCode.WaitLocked);
        }

        ///<summary>
        /// UpdateRecord
        ///</summary>
        public Enumerations.BtrStatus Update(ref Objects.N5_7a commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This updates whichever record the file is currently positioned on, so a successful
            // get for this record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == Enumerations.BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw; //update to reflect timestamp updates
            }

            return _btrStatus;
        }

        private Enumerations.BtrStatus Save(
            Objects.N5_7a commonObject, short keyNumber = KeyNumber_0,
            Enumerations.BtrOpCode lockType = Enumerations.BtrOpCode.NoWaitLocked)
        {
            switch (lockType)
            {
                case Enumerations.BtrOpCode.NoWaitLocked:
                case Enumerations.BtrOpCode.WaitLocked:
                case Enumerations.BtrOpCode.MultiLocked:
                    break;
                default:
                    // Only the three locking opcodes are valid here. The check runs before the
                    // buffer is touched, so a bad lockType changes nothing.
                    throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This branch keys off the status left by whatever call ran last on this object, not
            // off a lookup made here. Callers should run Exists, Get or GetEqual for this record
            // immediately before saving: success there means update, any other status means
            // insert.
            if (_btrStatus == Enumerations.BtrStatus.Success)
            {
                //update everything
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                //insert record
                _btrStatus = _datFile.InsertRecord();

                //lock as requested (if insert successful)
                if (_btrStatus == Enumerations.BtrStatus.Success)
                {
                    // Only a successful insert is followed by a lock; NoWaitLocked falls through
                    // here and leaves the new record unlocked.
                    switch (lockType)
                    {
                        case Enumerations.BtrOpCode.WaitLocked:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case Enumerations.BtrOpCode.MultiLocked:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        ///<summary>
        /// Obtain a Multi-lock on the specified record
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to obtain a multi-lock on in the underlying data file.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Key number to lock against.<para/></param>
        public bool LockMultiRecord(ref Objects.N5_7a commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file layer left in its record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws RecordLockedException instead of returning false. False means
            // some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == Enumerations.BtrStatus.Success);
        }

        ///<summary>
        /// Obtain a Single-lock on the specified record
        ///</summary>
        ///<param name="commonObject">Common Object based on N5_7a fields to obtain a single-lock on in the underlying data file.<para/><Browsable(False)></param>
        ///<param name="keyNumber">Key number to lock against.<para/></param>
        public bool LockSingleRecord(ref Objects.N5_7a commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file layer left in its record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws RecordLockedException instead of returning false. False means
            // some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == Enumerations.BtrStatus.Success);
        }
    }
}
