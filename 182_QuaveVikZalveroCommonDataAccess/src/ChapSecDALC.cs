using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

//*************************************************
// NOTES:
//            TO REBUILD FILES OR PARTIAL FILES: 
//				  ChapSec.DAT
//*************************************************
namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for ChapSec records in one .DAT file. Every call stores its outcome in the
    /// shared status, and Save reads that status to choose between update and insert.
    /// </summary>
    public class ChapSecDALC : _BaseDALC
    {
        /// <summary>
        /// Instantiate a new ChapSecDALC object.
        /// </summary>
        public ChapSecDALC()
        {
        }

        /// <summary>
        /// Instantiate a new ChapSecDALC object with an open connection to the specified .DAT file.
        /// </summary>
        public ChapSecDALC(
            string datFileName,
            string userId          = " ",
            bool enableTimestamp   = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout       = -1,
            string systemId        = " "
        )
        {
            // Any status other than Ok makes construction fail. With the parameterless
            // constructor, the caller opens the file and checks the status OpenFile returns.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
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

        /// <summary>
        /// Open a connection to the specified .DAT file.
        /// </summary>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
        )
        {
            //                                        1*   1**    2*   2**    3*   3**    4*   4**  
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 151, 159, 163, 170);
            return _btrStatus;
        }

        /// <summary>
        /// Indicates whether or not the current index (by Primary Key) exists in the datafile.
        /// </summary>
        /// <param name="commonObject">The object containing data to search for.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        /// <returns>True if a match is found, otherwise false.</returns>
        public bool Exists(ref ChapSec commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name. It moves the file position and overwrites or
            // clears the object, and Delete, InsertOrUpdate and Update rely on that.
            return Get(ref commonObject, keyNumber);

        }

        /// <summary>
        /// Retrieves a record from the datafile by the specified key.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        /// <returns>True if a record is successfully retrieved, otherwise false.</returns>
        public bool Get(ref ChapSec commonObject, short keyNumber = 0)
        {
            // Any status other than Ok gives false, not only not-found. The exact code stays in
            // the stored status.
            return (GetEqual(ref commonObject, keyNumber)) == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets the first record with a key value matching the current datafile record position.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        public BtrStatus GetEqual(ref ChapSec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the datafile matching the provided key
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        public BtrStatus GetFirst(ref ChapSec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the datafile with a key value greater than the current datafile record position.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        public BtrStatus GetGreater(ref ChapSec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the datafile with a key value greater or equal to the current datafile record position.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        public BtrStatus GetGreaterOrEqual(ref ChapSec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the datafile based on the provided key.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        public BtrStatus GetLast(ref ChapSec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the datafile with a key value less than the current datafile record position.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        public BtrStatus GetLess(ref ChapSec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the datafile with a key value less than or equal to the current datafile record position.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        public BtrStatus GetLessOrEqual(ref ChapSec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets all records based on the provided key and index values.
        /// </summary>
        /// <param name="commonObject">The object containing data to search on.</param>
        /// <param name="keyNumber">The datafile index to search on. -1 Indicates all records.</param>
        public List<ChapSec> GetList(ChapSec commonObject, short keyNumber)
        {
            // Values above 5 are rejected only in the default branch, which is reached only when
            // the starting GetGreaterOrEqual succeeds. Otherwise an empty list comes back without
            // an exception.
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            List<ChapSec> objList = new List<ChapSec>();

            bool goodData = true;  //' Cleared once a record no longer matches, which ends the scan.

            // Key -1 lists the whole file in key 0 order, starting from the first record.
            // commonObject is not read on this path and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Only keyed scans read commonObject, so null is rejected here rather than failing
                // at the first comparison.
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }
                // Keyed scans load the search values into the buffer and start at the first record
                // whose key is greater than or equal to them. For example, with key 1 and court
                // code "A" the scan starts at the first "A" record and runs until the court code
                // changes.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && goodData)
            {
                using (ChapSec tmpObj = new ChapSec())
                {
                    tmpObj.tRecBuffer = _datFile.Record.ValueRaw;
                    // Comparisons trim and ignore case. The first field of each key must match,
                    // and later fields left blank in commonObject match anything. The first record
                    // that fails ends the whole scan, not just that record, so only the unbroken
                    // run after the start position is returned.
                    switch (keyNumber)
                    {
                        case -1:  // All records
                            objList.Add(GetRecordData());
                            break;
                        case 0:  // CourtCode, Chapter, Section, Seq, SmartCode
                            if (tmpObj.CourtCode.Trim().ToUpper() == commonObject.CourtCode.Trim().ToUpper())
                            {
                                if (tmpObj.Chapter.Trim().ToUpper() != commonObject.Chapter.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.Chapter.Trim()))
                                    {
                                        goodData = false;
                                        // This break leaves the switch only. The loop stops
                                        // because goodData is now false.
                                        break;
                                    }
                                }
                                if (tmpObj.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.Section.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                if (tmpObj.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                if (tmpObj.SmartCode.Trim().ToUpper() != commonObject.SmartCode.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.SmartCode.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                goodData = false;
                            }
                            break;
                        case 1:  // CourtCode
                            if (tmpObj.CourtCode.Trim().ToUpper() == commonObject.CourtCode.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                goodData = false;
                            }
                            break;
                        // Chapter must match. A blank Section or Seq matches any value.
                        case 2:  // Chapter, Section, Seq,  
                            if (tmpObj.Chapter.Trim().ToUpper() == commonObject.Chapter.Trim().ToUpper())
                            {
                                if (tmpObj.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.Section.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                if (tmpObj.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                goodData = false;
                            }
                            break;
                        // ModifiedDate must match. A blank ModifiedTime lists every record of that
                        // date.
                        case 3:  // Last Modified Date/Time D\B
                            if (tmpObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (tmpObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                goodData = false;
                            }
                            break;
                        case 4:  // SmartCode
                            if (tmpObj.SmartCode.Trim().ToUpper() == commonObject.SmartCode.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                goodData = false;
                            }
                            break;
                        // LawType must match. CourtCode, Chapter, Section and Seq are optional
                        // filters, each ignored when blank.
                        case 5:  // Crime Type, CourtCode, Chapter, Section, Seq,  
                            if (tmpObj.LawType.Trim().ToUpper() == commonObject.LawType.Trim().ToUpper())
                            {
                                if (tmpObj.CourtCode.Trim().ToUpper() != commonObject.CourtCode.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.CourtCode.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                if (tmpObj.Chapter.Trim().ToUpper() != commonObject.Chapter.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.Chapter.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                if (tmpObj.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.Section.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                if (tmpObj.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                    {
                                        goodData = false;
                                        break;
                                    }
                                }
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                goodData = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Advancing must use the same index that positioned the scan, so records come in
                // that key's order. -1 is not an index, so key 0 is used, as with GetFirst above.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return objList;
        }

        /// <summary>
        /// Moves the current datafile position forward to the next datafile record.  Fills the object with data from the newly positioned record.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        public BtrStatus GetNext(ref ChapSec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves the current datafile position backward to the previous datafile record.  Fills the object with data from the newly positioned record.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        /// <param name="keyNumber">The key to find the record by.  Must be within the range of 0-5</param>
        public BtrStatus GetPrevious(ref ChapSec commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from a previously established bookmark.  If no bookmark exists, an error status will be returned.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        public BtrStatus GoToBookMark(ref ChapSec commonObject)
        {
            // Without a bookmark the file is not touched and the object is left unchanged. Only
            // the status is set.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // As with the Get methods, a failed fetch clears the object.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first record from the datafile.  Used when only a few fields of the object need to be filled.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        public BtrStatus StepFirst(ref ChapSec commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);

        }

        /// <summary>
        /// Retrieves the last record from the datafile.  Used when only a few fields of the object need to be filled.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        public BtrStatus StepLast(ref ChapSec commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the next record from the datafile.  Used when only a few fields of the object need to be filled.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        public BtrStatus StepNext(ref ChapSec commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the previous record from the datafile.  Used when only a few fields of the object need to be filled.
        /// </summary>
        /// <param name="commonObject">The object to fill with file data after the operation has been performed.</param>
        public BtrStatus StepPrevious(ref ChapSec commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        // Creates an object filled with the data of the current datafile record.
        private ChapSec GetRecordData()
        {
            // Reads the record at the current file position, so it must be called before the scan
            // moves on.
            ChapSec obj = new ChapSec();
            obj.tRecBuffer = _datFile.Record.ValueRaw;
            return obj;
        }

        // Shared code for all of the Get methods.  Calls the actual Btrieve Get method and fills or clears the object.
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ChapSec commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first because the keyed Gets search by the key values
            // held in the record buffer. The Step calls take no key number, so keyNumber has no
            // effect for them.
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
            // On failure the object is cleared rather than left holding the search values. A
            // failed lookup therefore never leaves data that looks like a hit.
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

        /// <summary>
        /// Deletes the last active record positioned in the datafile.
        /// <param name="commonObject">The object identifying the record to delete.</param>
        /// <param name="keyNumber">The datafile index to search for a match on.</param>
        /// <returns>True is the record deletion was successfull, otherwise false.</returns>
        /// </summary>
        public bool Delete(ChapSec commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the match that DeleteLast removes. It also refills the
            // caller's object on a hit and clears it on a miss, even though this parameter is not
            // ref.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Ok);
            }
            return false;
        }

        /// <summary>
        /// Inserts the contents of specified object into the datafile.
        /// <param name="commonObject">The object data to insert.</param>
        /// </summary>
        public BtrStatus Insert(ref ChapSec commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // On success the object is refreshed from the file buffer. On failure it keeps the
                // caller's data, unlike the Get methods, which clear it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts the record specified in the common object if it didn't exist, updates it if it did.
        /// <param name="commonObject">The object to insert or replace in the existing record.</param>
        /// <param name="keyNumber">The datafile index to search for a match on.</param>
        /// <returns>True if the update or insertion was successful, otherwise false.</returns>
        /// </summary>
        public bool InsertOrUpdate(ChapSec commonObject, short keyNumber = 0)
        {
            // Send a copy so we don't corrupt the original object.
            ChapSec commonObjCopy = new ChapSec();
            // Exists refills the object it is given with the stored record on a hit and clears it
            // on a miss, so it gets the copy. The original still holds the caller's data for the
            // update or insert.
            commonObjCopy.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObjCopy, keyNumber))
            {
                // Update relies on the file position Exists has just set, so no other file call
                // may come between them.
                return (Update(ref commonObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref commonObject) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Saves a record.  If the last operation positioned on a record, that record will be updated with the specified data.  If not, the provided data will be inserted.  This method will also enable a multi-record lock on a successful insertion.
        /// </summary>
        /// <param name="commonObject">The object data to save.</param>
        /// <param name="keyNumber">The key to lock the record by.  Must be within the range of 0-5</param>
        public BtrStatus SaveAndLockMulti(ChapSec commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Saves a record.  If the last operation positioned on a record, that record will be updated with the specified data.  If not, the provided data will be inserted.  This method will also enable a single-record lock on a successful insertion.
        /// </summary>
        /// <param name="commonObject">The object data to save.</param>
        /// <param name="keyNumber">The key to lock the record by.  Must be within the range of 0-5</param>
        public BtrStatus SaveAndLockSingle(ChapSec commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// Updates the data of the current record (positioned from a previous Exists call).  This method will cause a file error if there is no current record loaded from Exists.
        /// </summary>
        /// <param name="commonObject">The object data to save.</param>
        public BtrStatus Update(ref ChapSec commonObject)
        {
            // UpdateRecord rewrites the record at the current file position. A successful Get or
            // Exists for this record must come right before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Private method that carries out the actual Btrieve action of saving a record.
        /// </summary>
        /// <param name="commonObject">The object data to save.</param>
        /// <param name="keyNumber">The key to lock the record by.  Must be within the range of 0-5</param>
        /// <param name="lockType">BtrOpCode.NoLock (-1), BtrOpCode.SingleLock (200), or BtrOpCode.MultiLock (400)</param>
        /// <returns>The status of the save operation.</returns>
        private BtrStatus Save(ChapSec commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // Only the three lock codes are accepted. Any other BtrOpCode would otherwise pass
            // through the switch below with no lock and no error.
            if ((lockType != BtrOpCode.NoLock) && (lockType != BtrOpCode.SingleLock) && (lockType != BtrOpCode.MultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update versus insert is decided by the status left by the previous call on this
            // object, not by a new lookup. After a successful Get or Exists the positioned record
            // is overwritten; after any failed call, including a failed Save, the data is inserted
            // as a new record. Call a positioning Get right before saving.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else // not found.  Insert it.
            {
                _btrStatus = _datFile.InsertRecord();
                // The requested lock is taken only on this insert path; the update branch above
                // returns without locking.
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            // The lock result is not returned, so Save reports the insert status.
                            // A RecordLockedException thrown by the lock leaves the newly inserted
                            // record in the file.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Places a multi-record lock on the record matching the specified object.
        /// </summary>
        /// <param name="commonObject">The object data of the record to lock.</param>
        /// <param name="keyNumber">The key to lock the record by.</param>
        /// <returns>True if the record was locked, otherwise false.</returns>
        public bool LockMultiRecord(ref ChapSec commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back before the lock check, so the object holds the file's
            // record data even when the exception below is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // When RecordWasLocked is set, the method throws instead of returning false. Other
            // failing statuses return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Places a single-record lock on the record matching the specified object.
        /// </summary>
        /// <param name="commonObject">The object data of the record to lock.</param>
        /// <param name="keyNumber">The key to lock the record by.</param>
        /// <returns>True if the record was locked, otherwise false.</returns>
        public bool LockSingleRecord(ref ChapSec commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
    }
}
