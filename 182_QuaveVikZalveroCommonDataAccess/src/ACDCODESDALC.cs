using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access layer for the ACDCODES object type.  Represents the underlying data
    /// store for objects of type ACDCODESDALC.
    /// </summary>
    public class ACDCODESDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new ACDCODESDALC.
        /// </summary>
        public ACDCODESDALC() : base() { }

        /// <summary>
        /// Initializes a new ACDCODESDALC and opens the required DAT file.
        /// </summary>
        /// <param name="datFileName">Complete physical path to DAT file.</param>
        public ACDCODESDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file gets its own exception type so callers can tell it apart from other
            // open failures. Any other non-success status is carried in the IOException message.
            if (_btrStatus == BtrStatus.FileNotFound)
            {
                throw new FileNotFoundException("Could not find DAT file.", datFileName);
            }
            else if (_btrStatus != BtrStatus.Success)
            {
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens an existing DAT file for operations by the specified FileId.  Any existing
        /// open BtrieveFile object will be closed automatically.
        /// </summary>
        /// <param name="datFileName">Complete path to the physical file to open.</param>
        /// <param name="accessMode">Specifies the mode to open the file in.</param>
        /// <param name="cacheTimeout">Number of seconds to wait before timing out the record and key cache (-1 [default] indicates the value should not be updated).</param>
        /// <returns>Status of the operation.</returns>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
            )
        {
            // The status is stored so the constructor and later calls can read the outcome of the
            // open.
            _btrStatus = base.OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                63,
                71,
                75,
                -1,
                82,
                90,
                94,
                -1
            );
            return _btrStatus;
        }

        /// <summary>
        /// Determine if a record exists in the database corresponding to the specified object.
        /// </summary>
        /// <param name="commonObject">Object containing values to evaluate.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>true if record was found; else false.</returns>
        public bool Exists(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            // This is not read-only. On a hit, commonObject is replaced by the stored record and
            // the file is positioned on it. On a miss, commonObject is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record that corresponds to the object whose value have been set.
        /// </summary>
        /// <param name="commonObject">Object containing values to evaluate.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>true if record was found; else false.</returns>
        public bool Get(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = GetEqual(ref commonObject, keyNumber);
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Retrieves first record with key number that is equal to the parameter object.
        /// </summary>
        /// <param name="commonObject">Object containing values to evaluate.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus GetEqual(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves first record found in database using the specified key number.
        /// </summary>
        /// <param name="commonObject">Object in memory that will contain the retrieved values.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus GetFirst(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the record that comes after the specified object based on the specified key number.
        /// </summary>
        /// <param name="commonObject">Object containing values to retrieve values for.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus GetGreater(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the record that is equal to or comes after the specified object based on the specified key number.
        /// </summary>
        /// <param name="commonObject">Object containing values to retrieve values for.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus GetGreaterOrEqual(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves last record found in database using the specified key number.
        /// </summary>
        /// <param name="commonObject">Object in memory that will contain the retrieved values.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        public BtrStatus GetLast(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the record that comes before the specified object based on the specified key number.
        /// </summary>
        /// <param name="commonObject">Object containing values to retrieve values for.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus GetLess(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the record that is equal to or comes before the specified object based on the specified key number.
        /// </summary>
        /// <param name="commonObject">Object containing values to retrieve values for.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus GetLessOrEqual(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Gets the list of all ACDCODES elements which match the specified ACDCODES element based on the specified index.
        /// </summary>
        /// <param name="commonObject">The ACDCODES element used to build the list.</param>
        /// <param name="keyNumber">The index number.</param>
        /// <returns>List of matching elements.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1", Justification = "Validation is with in the switch statement.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "2", Justification = "Validation is with in the switch statement.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "3", Justification = "Validation is with in the switch statement.")]
        public List<ACDCODES> GetList(
            ACDCODES commonObject,
            short keyNumber
            )
        {
            // Only -1 through 2 are handled. Values below -1 throw here. Values above 2 throw
            // ArgumentException from the switch, but only if the seek succeeds; otherwise an empty
            // list comes back.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<ACDCODES> returnList = new List<ACDCODES>();
            bool resultsMatch = true;

            // A keyNumber of -1 means every record. The walk starts at the first record of key 0
            // and follows key 0, and commonObject is never read, so it may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The seek uses the probe's values on the chosen key. The walk therefore starts at
                // the first record at or after the probe, and only the run of matching records
                // that follows is collected.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // An empty file, a seek past the last record, or reaching the end of the file all end
            // the loop with whatever has been collected. The returned list is never null.
            while (_btrStatus == BtrStatus.Success && resultsMatch)
            {
                using (ACDCODES tempElement = new ACDCODES())
                {
                    // tempElement holds the current record only so its fields can be compared with
                    // the probe. The list receives separate objects from GetRecordData.
                    tempElement.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // In the all-records walk, each record is added without any comparison.
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        case 0:
                            {
                                // Key 0 match rule: CourtCode must equal the probe's. Chapter,
                                // Section, Seq and ACDcode are compared only when the probe's
                                // value is non-blank. All comparisons are trimmed and
                                // case-insensitive. The first record that fails ends the whole
                                // scan rather than being skipped. For example, a probe with
                                // CourtCode "AB" and every other field blank returns each
                                // consecutive "AB" record from the seek point on.
                                if (tempElement.CourtCode.Trim().ToUpper() == commonObject.CourtCode.Trim().ToUpper())
                                {
                                    if (tempElement.Chapter.Trim().ToUpper() != commonObject.Chapter.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.Chapter.Trim()) )
                                    {
                                        resultsMatch = false;
                                        // This break leaves the switch, not the while loop. The
                                        // loop ends at its next test because resultsMatch is
                                        // false, after one more GetNext below has moved the
                                        // position past the failing record.
                                        break;
                                    }
                                    if (tempElement.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.Section.Trim()) )
                                    {
                                        resultsMatch = false;
                                        break;
                                    }
                                    if (tempElement.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.Seq.Trim()) )
                                    {
                                        resultsMatch = false;
                                        break;
                                    }
                                    if (tempElement.ACDcode.Trim().ToUpper() != commonObject.ACDcode.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.ACDcode.Trim()) )
                                    {
                                        resultsMatch = false;
                                        break;
                                    }

                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    resultsMatch = false;
                                    break;
                                }
                            }
                            break;

                        case 1:
                            {
                                // Key 1 match rule: ModifiedDate must equal the probe's, and
                                // ModifiedTime narrows the match only when the probe's value is
                                // non-blank. Comparisons are trimmed and case-insensitive, and the
                                // first failure stops the scan.
                                if (tempElement.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    if (tempElement.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()) )
                                    {
                                        resultsMatch = false;
                                        break;
                                    }

                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    resultsMatch = false;
                                    break;
                                }
                            }
                            break;

                        case 2:
                            {
                                // Key 2 match rule: ACDcode alone, trimmed and case-insensitive.
                                // The first different record stops the scan.
                                if (tempElement.ACDcode.Trim().ToUpper() == commonObject.ACDcode.Trim().ToUpper())
                                {
                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    resultsMatch = false;
                                    break;
                                }
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // This also runs after a mismatch, so on return the file is positioned one record
                // past the last one examined, not on the last match.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Retrieves the record that comes after the specified object, based on the record's clustered key path.
        /// </summary>
        /// <param name="commonObject">Object containing values to retrieve values for.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        public BtrStatus GetNext(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the record that comes before the specified object, based on the record's clustered key path.
        /// </summary>
        /// <param name="commonObject">Object containing values to retrieve values for.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus GetPrevious(
            ref ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Moves to position in DAT file that was previously bookmarked (via a Get operation).  It is only
        /// necessary to use this method if you need to move away from this bookmarked position and
        /// then later return to it without using the Key field.
        /// </summary>
        /// <param name="commonObject">Object to contain the record values.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus GoToBookMark(ref ACDCODES commonObject)
        {
            // Without a bookmark, this returns NoCurrentPosition without making a file call and
            // leaves commonObject untouched.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the object, as the Get operations do.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.NoCurrentPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the first record in the database based on the current ordering being used.  The
        /// return object contains the values for the found record, if any.
        /// </summary>
        /// <param name="commonObject">Object to contain the record values.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus StepFirst(ref ACDCODES commonObject)
        {
            // Step operations follow the file's physical order rather than any key, so the key
            // number passed has no effect.
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the last record in the database based on the current ordering being used.  The
        /// return object contains the values for the found record, if any.
        /// </summary>
        /// <param name="commonObject">Object to contain the record values.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus StepLast(ref ACDCODES commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the record that comes after the currently positioned record based on the
        /// current ordering being used.  The return object contains the values for the found record, if any.
        /// </summary>
        /// <param name="commonObject">Object to contain the record values.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus StepNext(ref ACDCODES commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the record that comes before the currently positioned record based on the
        /// current ordering being used.  The return object contains the values for the found record, if any.
        /// </summary>
        /// <param name="commonObject">Object to contain the record values.</param>
        /// <returns>btrStatus code indicating state of search operation.</returns>
        public BtrStatus StepPrevious(ref ACDCODES commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Creates a new ACDCODES element and populates it with the current record data.
        /// </summary>
        /// <returns>ACDCODES element initialized with record data.</returns>
        private ACDCODES GetRecordData()
        {
            ACDCODES record = new ACDCODES();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Executes the specified BtrOpCode that uses a ACDCODES element.
        /// </summary>
        /// <param name="operation">Operation to execute.</param>
        /// <param name="commonObject">Object element to use as parameter to Btrieve operation.</param>
        /// <param name="keyNumber">Index to operate on.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ACDCODES commonObject, short keyNumber = 0)
        {
            // The probe's buffer goes in first because the Get operations read their key value
            // from it. The Step operations use neither the buffer nor the key.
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

            // On any miss or error the object is cleared, so a caller's search values do not
            // survive a failed lookup.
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

        /// <summary>
        /// Deletes the specified object from the database.
        /// </summary>
        /// <param name="commonObject">Object containing values of record to be deleted.</param>
        /// <param name="keyNumber">Key number to use for evaluation.</param>
        /// <returns>true if record was deleted; else false.</returns>
        public bool Delete(
            ACDCODES commonObject,
            short keyNumber = 0
            )
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // This is reached only when the lookup on keyNumber succeeded. A missing record
                // and a failed delete both return false, and _btrStatus tells them apart. As with
                // any Get, commonObject now holds the stored record.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Inserts a new record using the values specified in the specified object.
        /// </summary>
        /// <param name="commonObject">Object containing values to populate record for insert.</param>
        /// <returns>btrStatus code indicating state of the insert operation.</returns>
        public BtrStatus Insert(ref ACDCODES commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On success the object takes the buffer as the file now holds it. On failure it keeps
            // the caller's values.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        /// <summary>
        /// Determines if the specified record exists and either inserts or updates it accordingly.
        /// </summary>
        /// <param name="commonObject">Object to use for insert or update.</param>
        /// <param name="keyNumber">Key number to use for evaluation.</param>
        /// <returns>true if operation was successful; else false.</returns>
        public bool InsertOrUpdate(
            ACDCODES commonObject,
            short keyNumber = 0)
        {
            ACDCODES updateObject = new ACDCODES();
            // The caller's values are taken into a separate object first, because Exists
            // overwrites commonObject with the stored record on a hit and clears it on a miss.
            // Update or Insert then writes the caller's values.
            updateObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record that Exists has just positioned on, so no other file
                // call may come between them.
                return (Update(ref updateObject) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref updateObject) == BtrStatus.Success);
            }
        }
        /// <summary>
        /// Attempts to save a record to the database using the values in the specified object and placing a
        /// Multi lock.
        /// </summary>
        /// <param name="commonObject">Object containing record values.</param>
        /// <param name="keyNumber">Key number to use for saving.</param>
        public BtrStatus SaveAndLockMulti(ACDCODES commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Attempts to save a record to the database using the values in the specified object and placing a
        /// Single lock.
        /// </summary>
        /// <param name="commonObject">Object containing record values.</param>
        /// <param name="keyNumber">Key number to use for saving.</param>
        public BtrStatus SaveAndLockSingle(ACDCODES commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates the current record using the values specified in the specified object.
        /// </summary>
        /// <param name="commonObject">Object containing values to update database with.</param>
        /// <returns>btrStatus code indicating state of the update operation.</returns>
        public BtrStatus Update(ref ACDCODES commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This acts on the current position, so a Get or Exists on the target record must come
            // first; no key is used to find it. On success the stored buffer is copied back into
            // the object.
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Attempts to save a record to the database using the values in the specified object and placing a
        /// lock of the specified type.
        /// </summary>
        /// <param name="commonObject">Object containing record values.</param>
        /// <param name="keyNumber">Key number to use for saving.</param>
        /// <param name="lockType">Lock type to use.</param>
        private BtrStatus Save(ACDCODES commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Unknown is accepted and means the record is saved without a lock.
            if (lockType != BtrOpCode.Unknown
                && lockType != BtrOpCode.LockSingle
                && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from whatever status the previous call on this instance
            // left in _btrStatus, not from a fresh lookup. Call Get or Exists with the same key
            // right before saving. A Success from that call means the record is positioned and
            // gets updated. Any other status, including one left by an unrelated call, leads to an
            // insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Only a newly inserted record is locked; the update branch places no lock.
                    // The lock call overwrites _btrStatus, so Save then returns the lock's status
                    // rather than the insert's. A RecordLockedException thrown from here leaves
                    // the inserted record in place.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                            }
                            break;
                        case BtrOpCode.LockMulti:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                            }
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        //--------------------------
        //Multi/Single lock functions
        //--------------------------

        /// <summary>
        /// Locks current record for multi-user access.
        /// </summary>
        /// <param name="commonObject">Object to contain the record values.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>true if lock was successful; false indicates existing lock on record.</returns>
        public bool LockMultiRecord(ref ACDCODES commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // An existing lock is reported by throwing RecordLockedException, not by returning
            // false. False covers the other non-success statuses. commonObject has already taken
            // the buffer back, whatever the outcome.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks current record for single-user access.
        /// </summary>
        /// <param name="commonObject">Object to contain the record values.</param>
        /// <param name="keyNumber">Key number to use for searching.</param>
        /// <returns>true if lock was successful; false indicates existing lock on record.</returns>
        public bool LockSingleRecord(ref ACDCODES commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same rule as LockMultiRecord: a lock reported by RecordWasLocked throws, and false
            // means some other non-success status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

    }
}
