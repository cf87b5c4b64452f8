using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides data access functions specific to the AcFlEnty structure object.
    /// </summary>
    public class AcFlEntyDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AcFlEntyDALC"/> class.
        /// </summary>
        public AcFlEntyDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AcFlEntyDALC"/> class.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file to connect to.</param>
        /// <param name="userId">The current user ID</param>
        /// <param name="enableTimestamp">Determines if timestamp info. should be saved with each record.</param>
        /// <param name="accessMode">Determines how the btrieve file will be opened</param>
        /// <param name="cacheTimeout">If connected to a ClientDatabase this setting can extend the cache timeout setting.  -1 indicates the use of the client database's current cache timeout setting.</param>
        /// <param name="systemId">Identifies the system making an update</param>
        public AcFlEntyDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor throws rather than returning a status. A failed open never yields an
            // instance.
            BtrStatus status = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (status)
            {
            case BtrStatus.NoError:
                break;

            case BtrStatus.FileNotFound:
                throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

            default:
                // _btrStatus was set by OpenFile, so the message carries the status returned by
                // the open.
                throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Opening and closing DAT files

        /// <summary>
        /// Sets the accessMode to use when opening a DAT file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The BtrFileMode access mode to open the file in.</param>
        /// <param name="cacheTimeout">The amount of time (in minutes) that the record needs to be untouched before it is allowed to be flushed from cache.</param>
        /// <param name="userId">The current user ID</param>
        /// <param name="enableTimestamp">Determines if timestamp info. should be saved with each record.</param>
        /// <param name="systemId">Identifies the system making an update</param>
        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is also kept in _btrStatus so that the constructor can report it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 40, 48, 52, -1, 59, 67, 71, -1);

            return _btrStatus;
        }

        #endregion

        #region Public DAT Methods

        /// <summary>
        /// Checks whether this data exists within the data file by using the helper GetEqual function.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>True if make a match, false otherwise.</returns>
        public bool Exists(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            // Like Get, this replaces commonObject with the found record, or clears it on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses the key number and specified commonObject to match a record in the data file.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>True if a record is found, false otherwise.</returns>
        public bool Get(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, not only a missing record. The exact
            // status can still be read from _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets the first record in the file based upon the keyNumber specified.  Uses the GetEqual function to acquire information.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GetEqual(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the file based upon the keyNumber specified. Uses the GetFirst function instead of GetEqual like the other helper functions.  This function is useful for accessing all data within the file.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GetFirst(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the file based upon the keyNumber specified. Uses the GetGreater function instead of GetEqual like the other helper functions.  This function is useful for accessing all data after a specified value contained in the common object and within the keyNumber.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GetGreater(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the file based upon the keyNumber specified. Uses the GetGreaterOrEqual function instead of GetEqual like the other helper functions.  This function is useful for accessing all data after a specified value contained in the common object and within the keyNumber.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GetGreaterOrEqual(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the file based upon the keyNumber specified. Uses the GetLast function instead of GetEqual like the other helper functions.  This function is useful for accessing all data within the file.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GetLast(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the file based upon the keyNumber specified. Uses the GetLess function instead of GetEqual like the other helper functions.  This function is useful for accessing all data before a specified value contained in the common object and within the keyNumber.s
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GetLess(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the file based upon the keyNumber specified. Uses the GetLessOrEqual function instead of GetEqual like the other helper functions.  This function is useful for accessing all data before and including a specified value contained in the common object and within the keyNumber.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GetLessOrEqual(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list by function.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>List&lt;AcFlEnty&gt;.</returns>
        /// <exception cref="System.ArgumentNullException">commonObject</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
        /// <exception cref="System.ArgumentException">keyNumber</exception>
        public List<AcFlEnty> GetList(AcFlEnty commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed. It lists every record in key 0 order and
            // ignores commonObject, which may then be null.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var returnData = new List<AcFlEnty>();

            bool keepLooping = true;

            #region Prime the first GetNext command so we can get our initial case number and entity number information.  This will place the DAT file's cursor position at the start of records with a case number of the selected case

            // If our passed in keyNumber is -1, tell Btrieve this is a GetFirst function with a keyNumber of 0
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // If our passed in keyNumber is any other allowed key value, set the DAT file's record buffer to match the incoming common object
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // GetGreaterOrEqual takes its key value from the record buffer. It positions on
                // the first record at or after the caller's case or entity number.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            #endregion

            #region While the records keep matching the common object, add them to the list and get the next record

            // The loop also ends on any non-success status, such as reaching the end of the file.
            // That status stays in _btrStatus for the caller.
            while ((_btrStatus == BtrStatus.NoError) && (keepLooping))
            {
                using (var commonData = new AcFlEnty())
                {
                    commonData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            returnData.Add(GetRecordData());

                            break;

                        case 0:
                            // The comparison is trimmed and upper-cased, so " ab12" and "AB12 "
                            // count as the same case number. The loop stops at the first mismatch,
                            // so it assumes that matching records sit next to each other in key 0
                            // order.
                            if (commonData.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                // A blank entity number lists every entity for the case. A
                                // non-blank one ends the list at the first record whose entity
                                // number differs.
                                if ((commonData.EntityNumber.Trim().ToUpper() != commonObject.EntityNumber.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.EntityNumber.Trim()))
                                {
                                    keepLooping = false;
                                }
                                else
                                {
                                    returnData.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                keepLooping = false;
                            }

                            break;

                        case 1:
                            // Key 1 has no blank-means-all rule. A blank entity number matches
                            // only records whose entity number is blank after trimming.
                            if (commonData.EntityNumber.Trim().ToUpper() == commonObject.EntityNumber.Trim().ToUpper())
                            {
                                returnData.Add(GetRecordData());
                            }
                            else
                            {
                                keepLooping = false;
                            }

                            break;

                        // This is reached only if GetGreaterOrEqual returned a record. For an
                        // unsupported key where that call fails, the method returns an empty list
                        // without throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Key -1 started on key 0, so it must keep stepping on key 0 to stay in the same
                // order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            #endregion

            return returnData;
        }

        /// <summary>
        /// Gets the next record in the DAT file based upon the keyNumber specified.  This function assumes you have properly setup the DAT file's current record position.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GetNext(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record in the DAT file based upon the keyNumber specified.  This function assumes you have properly setup the DAT file's current record position.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GetPrevious(ref AcFlEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Goes to a previously set bookmark.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus GoToBookMark(ref AcFlEnty commonObject)
        {
            // With no bookmark set, the method returns InvalidRecordAddress and leaves
            // commonObject untouched.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the caller's object, matching the behaviour of the Get
                    // methods.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Gets the first step record in the file.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus StepFirst(ref AcFlEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last step record in the file.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus StepLast(ref AcFlEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next step record in the DAT file based upon the keyNumber specified.  This function assumes you have properly setup the DAT file's current record position.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus StepNext(ref AcFlEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous step record in the DAT file based upon the keyNumber specified.  This function assumes you have properly setup the DAT file's current record position.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus StepPrevious(ref AcFlEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region Private Helper Methods

        /// <summary>
        /// Gets the currently positioned record's data.
        /// </summary>
        private AcFlEnty GetRecordData()
        {
            var commonData = new AcFlEnty();
            commonData.tRecBuffer = _datFile.Record.ValueRaw;

            return commonData;
        }

        /// <summary>
        /// Executes a non-treating Btrieve Get operation using the supplied commonObject, keyNumber, and Btrieve Op Code.
        /// </summary>
        /// <param name="operation">Btrieve operation to execute.</param>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during Get operation.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcFlEnty commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed Get operations read their
            // search value from it. Step operations ignore it.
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

            default:
                break;
            }

            // On a failed call the caller's object is cleared, so the key values it held are lost
            // and must be set again before a retry.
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

        #endregion

        /// <summary>
        /// Performs the Btrieve delete function of the last retrieved record.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>True if it is able to perform the delete, false otherwise.</returns>
        public bool Delete(AcFlEnty commonObject, short keyNumber = 0)
        {
            // Exists both positions the file and overwrites or clears the caller's object, because
            // the method writes into the object the caller passed. DeleteLast then removes the
            // record Exists found.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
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
        /// Performs a Btrieve Insert into the file using the given information in the commonObject.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus Insert(ref AcFlEnty commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // On failure the caller's object is left as passed, unlike the Get methods, which
            // clear it.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs an Update or Insert into the file using the given information in the commonObject.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <returns>True if the update or insert succeeded, false otherwise.</returns>
        public bool InsertOrUpdate(AcFlEnty commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists runs, because Exists writes the found record into
            // commonObject, or clears it on a miss. Update and Insert then work from the caller's
            // original values, not from what was read.
            var tmpCommonObject = new AcFlEnty();
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record that Exists just positioned on, so nothing may touch
                // the file between these two calls.
                return (Update(ref tmpCommonObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tmpCommonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Performs a save operation of stored data within the commonObject.  Locks the record using BtrOpCode.MultiNoWaitLock.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        public BtrStatus SaveAndLockMulti(AcFlEnty commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }

        /// <summary>
        /// Performs a save operation of stored data within the commonObject.  Locks the record using BtrOpCode.SingleNoWaitLock.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        public BtrStatus SaveAndLockSingle(AcFlEnty commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Performs an Update of the last record found and locked using BtrOpCode.GetEqual.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <returns>0 if no error, various non-zero codes for various problems.</returns>
        public BtrStatus Update(ref AcFlEnty commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Like the other updates, this acts on the record the file is currently positioned on,
            // so a successful Get should come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs a save operation of stored data within the commonObject.  Updates instead of inserting for a previously saved record.
        /// </summary>
        /// <param name="commonObject">Populated AcFlEnty object.</param>
        /// <param name="keyNumber">Btrieve key number to use during GetEqual.</param>
        /// <param name="lockType">Determines the type of locking to perform after inserting a record.  Default is for no lock (200 for single, 400 for multi)</param>
        private BtrStatus Save(AcFlEnty commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            #region Sanity Checks

            // BtrOpCode.None means no lock. Any other value must be one of the two no-wait lock
            // codes, or the call throws before anything is written.
            if (lockType != BtrOpCode.None)
            {
                if ((lockType != BtrOpCode.SingleNoWaitLock) && (lockType != BtrOpCode.MultiNoWaitLock))
                {
                    throw new ArgumentOutOfRangeException("lockType");
                }
            }

            #endregion

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The branch depends on _btrStatus left by whatever call ran last on this instance. If
            // the last call succeeded, the record is updated in place; any other status causes an
            // insert. A Get or Exists for the same record should come directly before a Save.
            // Otherwise a successful but unrelated call turns a new record into an update of the
            // wrong one.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking happens only after an insert, never after an update. The lock call
                    // overwrites _btrStatus, so after a successful insert Save returns the lock's
                    // status rather than the insert's.
                    switch (lockType)
                    {
                    case BtrOpCode.SingleNoWaitLock:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;

                    case BtrOpCode.MultiNoWaitLock:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if the record was locked, <c>false</c> otherwise.</returns>
        public bool LockMultiRecord(ref AcFlEnty commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so the caller's object always
            // reflects what the file returned.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user throws RecordLockedException instead of returning
            // false. False is returned only for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if the record was locked, <c>false</c> otherwise.</returns>
        public bool LockSingleRecord(ref AcFlEnty commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion
    }
}
