using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Table access for LogonAns records. Every operation stores its outcome in _btrStatus, and
    /// several members depend on the value an earlier call left there.
    /// </summary>
    public class LogonAnsDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file, unlike the overload below, which opens one and throws if it cannot.
        /// </summary>
        public LogonAnsDALC() {}

        /// <summary>
        /// Creates a new instance of the table class
        /// </summary>
        /// <param name="datFileName">(Optional) File to open</param>
        /// <param name="userId">(Optional) Id used when creating an audit log entry. (See: _Audit[udId] field)</param>
        /// <param name="enableTimestamp">(Optional) Controls whether TimeStamp and UserId parameters are ignored.</param>
        /// <param name="accessMode">(Optional) Specifies whether the disk pages are fixed or floating.</param>
        /// <param name="cacheTimeout">(Optional) Timeout value for the returned data from GetFirst(), GetLast(), GetEqual(), GetLess(), etc.</param>
        /// <param name="systemId">(Optional) Database name if Pervasive SQL.</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when filename is not found</exception>
        /// <exception cref="ArgumentException">Thrown when filename does not end with ".dat"</exception>
        public LogonAnsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Open File
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A FileNotFound status becomes FileNotFoundException, and any other non-zero status
            // becomes IOException with the status text. The object is therefore never returned
            // with a failed open.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #region LogonAns Members

        /// <summary>
        /// Opens the specified file
        /// </summary>
        /// <param name="datFileName">(Required) File to open.</param>
        /// <param name="accessMode">Specifies whether the disk pages are fixed or floating.</param>
        /// <param name="cacheTimeout">(Optional) Timeout value for the returned data from GetFirst(), GetLast(), GetEqual(), GetLess(), etc.</param>
        /// <param name="enableTimestamp">(Optional) Controls whether TimeStamp and UserId parameters are ignored.</param>
        /// <param name="userId">(Optional) Id used when creating an audit log entry. (See: _Audit[udId] field)</param>
        /// <param name="systemId">(Optional) Database name if Pervasive SQL.</param>
        /// <returns>BtrStatus</returns>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when filename is not found</exception>
        /// <exception cref="ArgumentException">Thrown when filename does not end with ".dat"</exception>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                  bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored in _btrStatus as well as returned, because the constructor
            // reads the field rather than the return value.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  46, 54, 39,
                                  -1, 65, 73,
                                  58, -1);
            return _btrStatus;
        }

        #region Get

        /// <summary>
        /// Checks if a record exists in the database
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>bool</returns>
        public bool Exists(ref LogonAns commonObject, short keyNumber = 0)
        {
            // A miss clears commonObject's buffer, because the check runs through GetEqual with
            // the object passed by ref.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the database with keynumber 0 matching the specified fields
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>bool</returns>
        public bool Get(ref LogonAns commonObject, short keyNumber = 0)
        {
            // The status is reduced to a bool, so a missing record and a read error cannot be told
            // apart here. Read _btrStatus to distinguish them.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets the record matching the specified non-empty fields and integers, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetEqual(ref LogonAns commonObject, short keyNumber = 0)
        {
            // Which fields must be filled depends on the segments of keyNumber, since the lookup
            // takes its key from the record buffer.
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the database with the specified keynumber, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetFirst(ref LogonAns commonObject, short keyNumber = 0)
        {
            // The caller's buffer is still loaded first but does not affect the result. Only the
            // key order matters.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record in the database with the specified keynumber, greater than the specified filters, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreater(ref LogonAns commonObject, short keyNumber = 0)
        {
            // Positions strictly after the key values in commonObject along keyNumber.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record in the database with the specified keynumber, greater than or equal to the specified filters, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref LogonAns commonObject, short keyNumber = 0)
        {
            // Positions at the key values in commonObject, or at the next higher ones if no record
            // has those values.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the database with the specified keynumber, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLast(ref LogonAns commonObject, short keyNumber = 0)
        {
            // The caller's buffer is still loaded first but does not affect the result. Only the
            // key order matters.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record in the database with the specified keynumber, less than the specified filters, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLess(ref LogonAns commonObject, short keyNumber = 0)
        {
            // Positions strictly before the key values in commonObject along keyNumber.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record in the database with the specified keynumber, less than or equal to the specified filters, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLessOrEqual(ref LogonAns commonObject, short keyNumber = 0)
        {
            // Positions at the key values in commonObject, or at the next lower ones if no record
            // has those values.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a List of objects or empty List if none are contained within the database.
        /// </summary>
        /// <param name="commonObject">(Optional) Used to specify matching fields or desired start of key position if just key-specified</param>
        /// <param name="keyNumber">(Required) The desired index number defined in the DAT file.</param>
        /// <returns>Returns a List of LogonAns matching the specified key and optional common object parameters.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when keyNumber is less than -1</exception>
        /// <exception cref="ArgumentNullException">Thrown when commonObject is null and keyNumber is not -1</exception>
        /// <exception cref="ArgumentException">Thrown when specified keyNumber is an invalid keynumber (other than -1).</exception>
        public List<LogonAns> GetList(LogonAns commonObject, short keyNumber)
        {
            // Only -1 and the keys handled below are accepted. A key above 1 is rejected only once
            // a record has been read, so an empty file or a failed first positioning returns an
            // empty list without throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var objectList = new List<LogonAns>();
            var isNumeric = true;

            // Position File
            if (keyNumber == -1)
            {
                // With -1 there is no filter, so commonObject is never read and may be null. The
                // walk uses key 0 from its first record.
                _btrStatus = _datFile.GetFirst(0); // default key
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's field values are loaded into the shared record buffer so
                // GetGreaterOrEqual can position at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); // used specified record
            }

            // The loop ends on the first non-zero status from positioning or GetNext, which
            // includes reaching the end of the file.
            while (_btrStatus == BtrStatus.NoError)
            {
                // currentRecord wraps the buffer just read, so the filter fields can be compared
                // as LogonAns properties.
                using (var currentRecord = new LogonAns())
                {
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            objectList.Add(GetRecordData());
                            break;
                        case 0: // _Logton[LogonId] & _Logton[QuestionIndex]
                            // Comparisons are trimmed and case-insensitive. For example, "abc "
                            // matches "ABC".
                            if (currentRecord.LogonID.Trim().ToUpper() == commonObject.LogonID.Trim().ToUpper())
                            {
                                // If record question is equal to specified question OR if the question in 
                                // commonObject q is empty, save all questions.
                                if (currentRecord.QuestionIndex.Trim().ToUpper() == commonObject.QuestionIndex.Trim().ToUpper()
                                    || string.IsNullOrEmpty(commonObject.QuestionIndex.Trim()))
                                {
                                    objectList.Add(GetRecordData());
                                }
                                else
                                {
                                    // Clearing isNumeric stops the scan after this record. The
                                    // scan relies on key order to keep matching records together,
                                    // so the first mismatch ends the list.
                                    isNumeric = false;
                                }
                            }
                            else
                            {
                                isNumeric = false;
                            }
                            break;
                        case 1: // _Logton[ModifiedDate] & _Logton[ModifiedTime] 
                            // This works like key 0, with ModifiedDate as the required match and
                            // an empty ModifiedTime acting as a wildcard.
                            if (currentRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // If passed time is not empty, check if it equals 'ModifiedTime' as well
                                // If matches, or empty, save all results
                                if (currentRecord.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper()
                                    || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    objectList.Add(GetRecordData());
                                }
                                else
                                {
                                    isNumeric = false;
                                }
                            }
                            else
                            {
                                isNumeric = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Key -1 walks key 0 because the file was positioned with key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0); // default key
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber); // alpha or numeric key
                }

                // The loop continues only while both the read succeeds and every record so far has
                // matched. Any other case leaves through the break below.
                if (_btrStatus == BtrStatus.NoError)
                {
                    if (isNumeric == true)
                    {
                        continue;
                    }
                }
                break;
            }
            return objectList;
        }

        /// <summary>
        /// Gets the next record in the database past the last used record, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetNext(ref LogonAns commonObject, short keyNumber = 0)
        {
            // Moves from the file's current position. A Get on the same keyNumber must have
            // succeeded before this call.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the random access previous in the database past the last used record, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetPrevious(ref LogonAns commonObject, short keyNumber = 0)
        {
            // Moves backward from the file's current position. A Get on the same keyNumber must
            // have succeeded before this call.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the bookmarked record found in a random/direct access operation, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GoToBookMark(ref LogonAns commonObject)
        {
            // Without a bookmark, NoCurrency is returned and commonObject is left untouched. A
            // failed GetDirect, by contrast, clears it.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the key stored with the bookmark, not a caller-supplied key.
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

            _btrStatus = BtrStatus.NoCurrency;
            return _btrStatus;
        }

        /// <summary>
        /// Steps to the first physical record of the file
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepFirst(ref LogonAns commonObject)
        {
            // Physical order ignores all keys, so the sequence may differ from any Get ordering.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Steps to the last physical record of the file
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepLast(ref LogonAns commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Steps to the next physical record in the file
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepNext(ref LogonAns commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps to the previous physical record in the file
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepPrevious(ref LogonAns commonObject)
        {
            // Moves backward from the current physical position, so a Step or Get must have
            // positioned the file first.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region GetXXX() Support Methods

        /// <summary>
        /// Fill common object with returned data from Btrieve
        /// </summary>
        /// <returns>LogonAns</returns>
        private LogonAns GetRecordData()
        {
            // A fresh object receives a copy of the current record buffer, so list entries do not
            // share one instance.
            var commonObject = new LogonAns();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Gets the specified record using the specified operation and fills the common object with the returned data if successful.  If unable, 
        /// the specified CommonObject will have the associated fields cleared.
        /// </summary>
        /// <param name="operation">(Required) Returns a record using the specified operation.</param>
        /// <param name="commonObject">(Required) Fields used to identify returned record and cleared on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LogonAns commonObject, short keyNumber = 0)
        {
            // Put common object data in an array of bytes to pass to Btrieve ocx
            // Update the buffer object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Step operations ignore keyNumber and move in physical order. All other operations
            // navigate the given key.
            switch (operation)
            {
                case BtrOpCode.Equal:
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

            // On success the caller's object takes the record just read. On failure it is cleared,
            // so the search values the caller put in are lost either way.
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

        #endregion GetXXX() Support Methods

        #endregion Get

        /// <summary>
        /// Removes a record from the database
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to locate record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The index of the desired key in the array of keys.</param>
        /// <returns>bool</returns>
        public bool Delete(LogonAns commonObject, short keyNumber = 0)
        {
            // Exists performs a GetEqual that positions the file on the matching record before
            // DeleteLast runs. A miss returns false without deleting anything.
            if (!Exists(ref commonObject, keyNumber)) return false;
                
            _btrStatus = DeleteLast();

            return (_btrStatus == BtrStatus.NoError ? true : false);
        }

        /// <summary>
        /// Adds a new record to the database
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to insert new record and clear the record buffer on failure.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Insert(ref LogonAns commonObject)
        {
            // Update the buffer object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // On failure commonObject is left as passed, unlike the Get operations, which clear
            // it.
            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back after a successful insert so the caller holds the record
            // as stored.
            if (_btrStatus == BtrStatus.NoError) commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Inserts a new record or updates an existing record.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to insert new record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The index of the desired key in the array of keys.</param>
        /// <returns>bool</returns>
        public bool InsertOrUpdate(LogonAns commonObject, short keyNumber = 0)
        {
            // The copy is taken first because Exists overwrites commonObject through ref: it is
            // filled with the stored record on a hit and cleared on a miss. Insert or Update must
            // still write the caller's original data.
            var co = new LogonAns();
            co.tRecBuffer = commonObject.tRecBuffer;

            // A hit leaves the file positioned on the existing record, which Update then rewrites.
            // A miss inserts co instead.
            return (Exists(ref commonObject, keyNumber) ? (Update(ref co) == BtrStatus.NoError) : (Insert(ref co) == BtrStatus.NoError));
        }

        /// <summary>
        /// Locks the record indicated by the specified fields and associated parameters when updating one or more records, or returns a non-zero 
        /// status if unable.  If a record does not already exist, the record will be created as a locked record.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to update, insert, and lock the specified record.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(LogonAns commonObject, short keyNumber = 0)
        {
            // Save decides between update and insert from the status left by the previous
            // operation. Run a Get or Exists for this record immediately before calling it.
            return Save(commonObject, keyNumber, BtrOpCode.CreateMultiLock);
        }

        /// <summary>
        /// Locks the record indicated by the specified fields and associated parameters when updating a single record, or returns a non-zero status 
        /// if unable.  If a record does not already exist, the record will be created as a locked record.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to update, insert, and lock the specified record.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(LogonAns commonObject, short keyNumber = 0)
        {
            // Save decides between update and insert from the status left by the previous
            // operation. Run a Get or Exists for this record immediately before calling it.
            return Save(commonObject, keyNumber, BtrOpCode.CreateSingleLock);
        }

        /// <summary>
        /// Updates the locked record associated with the field values in the associated common object, or returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to update and fill the record buffer with the updated data returned from btrieve.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref LogonAns commonObject)
        {
            // Update the buffer object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // UpdateRecord works from the shared record buffer, which is loaded with the caller's
            // data just above.
            _btrStatus = _datFile.UpdateRecord(-1);
            // On failure commonObject is not cleared and still holds the data the caller supplied.
            if (_btrStatus == BtrStatus.NoError) commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Used to update an existing record or insert a new record when updating one or more records using a locking strategy, or 
        /// returns a non-zero status if unable.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to insert new record and clear the record buffer on failure.</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <param name="lockType">(Optional) The desired locking strategy to use (where applicable).</param>
        /// <returns>BtrStatus</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when lockType is not a supported locking strategy.</exception>
        private BtrStatus Save(LogonAns commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOp)
        {
            // NoOp is accepted and means insert or update without taking a lock. Any other opcode
            // is rejected before the file is touched.
            if (lockType != BtrOpCode.NoOp && lockType != BtrOpCode.CreateSingleLock && lockType != BtrOpCode.CreateMultiLock)
                throw new ArgumentOutOfRangeException("lockType");

            // Update the buffer object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Record exists
            if (_btrStatus == BtrStatus.NoError)
            {
                // Update and Exit
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Insert
                _btrStatus = _datFile.InsertRecord();
                // If success, request a locked version
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is requested only after a successful insert. The update path takes no
                    // lock here. On this path the returned status is the lock's, because the lock
                    // call overwrites _btrStatus. An already-locked record throws
                    // RecordLockedException out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.CreateSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record indicated by the specified fields and associated parameters, or returns a non-zero status if unable when updating
        /// one or more records.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to identify record and set the record buffer to the locked record data</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>bool</returns>
        /// <exception cref="RecordLockedException">Thrown when the record is already locked by another user.</exception>
        public bool LockMultiRecord(ref LogonAns commonObject, short keyNumber)
        {
            // Update the buffer object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Key values for the lock come from the record buffer loaded just above, so
            // commonObject must carry the key fields for keyNumber.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the buffer contains rather than being cleared.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When the record is held elsewhere, the caller gets an exception instead of false.
            // False is returned only for other non-zero statuses.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks the record indicated by the specified fields and associated parameters, or returns a non-zero status if unable when updating
        /// a single record.
        /// </summary>
        /// <param name="commonObject">(Required) Fields are used to identify record and set the record buffer to the locked record data</param>
        /// <param name="keyNumber">(Optional) The desired index number defined in the DAT file.</param>
        /// <returns>bool</returns>
        /// <exception cref="RecordLockedException">Thrown when the record is already locked by another user.</exception>
        public bool LockSingleRecord(ref LogonAns commonObject, short keyNumber)
        {
            // Update the buffer object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Key values for the lock come from the record buffer loaded just above, so
            // commonObject must carry the key fields for keyNumber.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the buffer contains rather than being cleared.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When the record is held elsewhere, the caller gets an exception instead of false.
            // False is returned only for other non-zero statuses.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion
    }
}
